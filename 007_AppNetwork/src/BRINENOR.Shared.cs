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
		public static SymmetricAlgorithm CreateAlgorithm(Common.CipherFlags requestedCryptoSurvived, Common.CipherFlags requestedCryptoAllowed, int minKeylength, out Common.CipherFlags actualMethodUsed)
		{
            actualMethodUsed = default(Common.CipherFlags);
			SymmetricAlgorithm _l_in_temp_sessionKeyGenerator = null;
			Common.CipherFlags _l_in_cryptoIndex = Common.Config.GetSupportedCiphers();
			while ((requestedCryptoSurvived & _l_in_cryptoIndex) == requestedCryptoSurvived)
			{
				_l_in_temp_sessionKeyGenerator = Common.Config.CreateAlgorithm(requestedCryptoSurvived);
				actualMethodUsed = requestedCryptoSurvived;
                if (_l_in_temp_sessionKeyGenerator.KeySize < minKeylength && _l_in_temp_sessionKeyGenerator.ValidKeySize(minKeylength))
                {
                    _l_in_temp_sessionKeyGenerator.KeySize = minKeylength;
                }
				
				break;
			}
            if (_l_in_temp_sessionKeyGenerator == null)
            {
                foreach (Common.CipherFlags md in Enum.GetValues(typeof(Common.CipherFlags)))
                {
                    if ((md & _l_in_cryptoIndex) == md && (md & requestedCryptoAllowed) == md)
                    {
                        _l_in_temp_sessionKeyGenerator = Common.Config.CreateAlgorithm(md);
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
