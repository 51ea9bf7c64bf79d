using System;
using System.Security.Cryptography;
using Common = BRINENOR.Network.Common;
using System.Diagnostics;

namespace App.Network
{
	internal sealed class CryptoHelper
	{
		private CryptoHelper()
		{}
		private static byte[] CryptToByteArray(byte[] toCrypt, ICryptoTransform crypto)
		{
			return crypto.TransformFinalBlock(toCrypt, 0, toCrypt.Length);
		}
		private static byte[] DecryptByteArray(byte[] toCrypt, ICryptoTransform crypto)
		{
			return crypto.TransformFinalBlock(toCrypt, 0, toCrypt.Length);
		}
		public static object Decrypt(byte[] toCrypt, ICryptoTransform crypto)
		{
			object result = null;
			try
			{
				if (toCrypt != null)
				{
					result = DecryptByteArray(toCrypt, crypto);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("7093: "+e.ToString());
			}
			return result;
		}

		public static object Decrypt(byte[] toCrypt, RSACryptoServiceProvider rsacsp)
		{
			object result = null;
			try
			{
				if (toCrypt != null)
				{
					return rsacsp.Decrypt(toCrypt, false);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("7094: " + e.ToString());
			}
			return result;
		}
		public static byte[] Encrypt(byte[] toCrypt, ICryptoTransform crypto)
		{
			byte[] result = null;
			try
			{
				if (toCrypt != null)
				{
					result = CryptToByteArray(toCrypt, crypto);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("7095: "+e.ToString());
			}
			return result;
		}
		public static byte[] Encrypt(byte[] toCrypt, RSACryptoServiceProvider rsacsp)
		{
			byte[] result = null;
			try
			{
				if (toCrypt != null)
				{
					result = rsacsp.Encrypt(toCrypt, false);
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine("7096: "+e.ToString());
			}
			return result;
		}
		public static SymmetricAlgorithm CreateAlgorithm(Common.SymmetricAlgorithmType requestedCryptoSurvived, Common.SymmetricAlgorithmType requestedCryptoAllowed, int minKeylength, out Common.SymmetricAlgorithmType actualMethodUsed)
		{
            actualMethodUsed = default(Common.SymmetricAlgorithmType);
			SymmetricAlgorithm _l_in_temp_sessionKeyGenerator = null;
			Common.SymmetricAlgorithmType _l_in_cryptoIndex = Common.CipherFactory.GetSupportedCiphers();
			while ((requestedCryptoSurvived & _l_in_cryptoIndex) == requestedCryptoSurvived)
			{
				_l_in_temp_sessionKeyGenerator = Common.CipherFactory.CreateAlgorithm(requestedCryptoSurvived);
				actualMethodUsed = requestedCryptoSurvived;
                if (_l_in_temp_sessionKeyGenerator.KeySize < minKeylength && _l_in_temp_sessionKeyGenerator.ValidKeySize(minKeylength))
                {
                    _l_in_temp_sessionKeyGenerator.KeySize = minKeylength;
                }
				
				break;
			}
            if (_l_in_temp_sessionKeyGenerator == null)
            {
                foreach (Common.SymmetricAlgorithmType md in Enum.GetValues(typeof(Common.SymmetricAlgorithmType)))
                {
                    if ((md & _l_in_cryptoIndex) == md && (md & requestedCryptoAllowed) == md)
                    {
                        _l_in_temp_sessionKeyGenerator = Common.CipherFactory.CreateAlgorithm(md);
                        actualMethodUsed = md;
                        if (_l_in_temp_sessionKeyGenerator.KeySize >= minKeylength)
                            break;
                        if (_l_in_temp_sessionKeyGenerator.ValidKeySize(minKeylength))
                            _l_in_temp_sessionKeyGenerator.KeySize = minKeylength;
                        break;
                    }
                }
            }
        
			return _l_in_temp_sessionKeyGenerator;
		}
	}
}
