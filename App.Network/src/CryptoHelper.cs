/*
 * Encrypts and decrypts whole buffers with a symmetric transform or an RSA provider, and picks and
 * hands out the session cipher for a peer handshake. On null input or any exception, Encrypt and
 * Decrypt return null and write the error through Trace. CreateAlgorithm weighs the peer's
 * preferred and allowed ciphers against the locally supported ones. AnswerHandshake uses it to
 * build the signed key exchange frame.
 */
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
		/// <summary>
		/// TransformFinalBlock handles the whole array in one call, so any final-block padding is
		/// applied here; the transform alone decides the direction.
		/// </summary>
		private static byte[] CryptToByteArray(byte[] toCrypt, ICryptoTransform crypto)
		{
			return crypto.TransformFinalBlock(toCrypt, 0, toCrypt.Length);
		}
		private static byte[] DecryptByteArray(byte[] toCrypt, ICryptoTransform crypto)
		{
			return crypto.TransformFinalBlock(toCrypt, 0, toCrypt.Length);
		}
		/// <summary>
		/// The result is a byte array typed as object, or null on null input or failure; callers
		/// cast it back to byte[].
		/// </summary>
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

		/// <summary>
		/// The false argument selects PKCS#1 v1.5 padding, matching the RSA Encrypt below.
		/// </summary>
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
		/// <summary>
		/// RSA takes only input shorter than its modulus, so this suits short values such as a
		/// session key or IV.
		/// </summary>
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
		/// <summary>
		/// Returns the preferred cipher when it is supported and can reach minKeylength. Otherwise
		/// it returns the first value from Enum.GetValues that is supported, allowed and reaches
		/// minKeylength, or null if none does. actualMethodUsed only means something with a
		/// non-null result, since it keeps the last candidate tried.
		/// </summary>
		public static SymmetricAlgorithm CreateAlgorithm(Common.SymmetricAlgorithmType requestedCryptoPreferred, Common.SymmetricAlgorithmType requestedCryptoAllowed, int minKeylength, out Common.SymmetricAlgorithmType actualMethodUsed)
		{
            actualMethodUsed = default(Common.SymmetricAlgorithmType);
			SymmetricAlgorithm _l_in_temp_sessionKeyGenerator = null;
			Common.SymmetricAlgorithmType _l_in_cryptoIndex = Common.CipherFactory.GetSupportedCiphers();
			// The break below makes this run at most once; it tests that every bit of the
			// preferred value is in the supported mask.
			while ((requestedCryptoPreferred & _l_in_cryptoIndex) == requestedCryptoPreferred)
			{
				_l_in_temp_sessionKeyGenerator = Common.CipherFactory.CreateAlgorithm(requestedCryptoPreferred);
				actualMethodUsed = requestedCryptoPreferred;
                // A short key is raised when the algorithm accepts the size: a 128-bit default
                // with minKeylength 256 becomes 256 if ValidKeySize(256) is true; otherwise the
                // candidate is dropped next.
                if (_l_in_temp_sessionKeyGenerator.KeySize < minKeylength && _l_in_temp_sessionKeyGenerator.ValidKeySize(minKeylength))
                {
                    _l_in_temp_sessionKeyGenerator.KeySize = minKeylength;
                }
                if (_l_in_temp_sessionKeyGenerator.KeySize < minKeylength)
                    _l_in_temp_sessionKeyGenerator = null;
				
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
                        {
                            _l_in_temp_sessionKeyGenerator.KeySize = minKeylength;
                            break;
                        }
                        _l_in_temp_sessionKeyGenerator = null;
                    }
                }
            }
        
			return _l_in_temp_sessionKeyGenerator;
		}

		/// <summary>
		/// Answers a peer's handshake, directly or through the relay: a session key for the best cipher
		/// both sides take, encrypted with the peer's public key and signed with ours, in a key exchange
		/// frame to the peer. Without a common cipher the frame is a refusal and the key null.
		/// </summary>
		public static SymmetricAlgorithm AnswerHandshake(Common.HandshakeMessage handshake, RSACryptoServiceProvider peerKey, out Common.SymmetricAlgorithmType used, out byte[] frame)
		{
			SymmetricAlgorithm sessionKey = CreateAlgorithm(handshake.Cipher, handshake.SupportedCiphers, handshake.MinKeyLength, out used);
			Common.KeyExchangeMessage keyMessage = new Common.KeyExchangeMessage();
			if (sessionKey == null)
			{
				keyMessage.Flag = Common.MessageFlag.Rejected;
			}
			else
			{
				keyMessage.Cipher = used;
				keyMessage.EncryptedKey = Encrypt(sessionKey.Key, peerKey);
				keyMessage.EncryptedIV = Encrypt(sessionKey.IV, peerKey);
				// Signing with the local private key lets the peer verify the message with the
				// public key it already holds.
				keyMessage.Sign(ConnectionManager.PrivateKey);
			}
			// Frame bytes 0-15 hold the peer's id as destination, 16-31 the local id, 32-47 the
			// message type, 48-55 the body length as a long, then the body; a 200-byte body gives
			// a 256-byte frame.
			byte[] keyBytes = keyMessage.Serialize(handshake.ProductVersion);
			frame = new byte[56 + keyBytes.Length];
			System.Array.Copy(handshake.UserId.ToByteArray(), 0, frame, 0, 16);
			System.Array.Copy(ConnectionManager.LocalUserId.ToByteArray(), 0, frame, 16, 16);
			System.Array.Copy(Common.MessageTypes.KeyExchange.ToByteArray(), 0, frame, 32, 16);
			System.Array.Copy(BRINENOR.Common.Utility.ByteConverter.GetBytes((long)keyBytes.Length), 0, frame, 48, 8);
			System.Array.Copy(keyBytes, 0, frame, 56, keyBytes.Length);
			return sessionKey;
		}
	}
}
