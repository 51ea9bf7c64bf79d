using System;
using System.Text;
using System.Security.Cryptography;
namespace BRINENOR.Common.Utility
{
	/// <summary>
	/// A static class that generates an MD5-hash for a string
	/// </summary>
	public sealed class Md5Hash
	{
		private Md5Hash()
		{
		}
  
		/// <summary>
		/// Generates MD5-hash for a string
		/// </summary>
		/// <param name="txt">The text to generate the hash for</param>
		/// <param name="enc">The encoding to generate the hash for</param>
		/// <returns>The MD5-hash as a byte array</returns>
		public static byte[] GetHashBytes(string txt, Encoding enc)
		{
			MD5CryptoServiceProvider hasher  = new MD5CryptoServiceProvider();
			return hasher.ComputeHash(enc.GetBytes(txt));
		}
    
		/// <summary>
		/// Returns an MD5-hash as a string using Base64 convertion
		/// </summary>
		/// <param name="txt">The text to generate the hash for</param>
		/// <param name="enc">The encoding to generate the hash for</param>
		/// <returns>The MD5-hash as a string</returns>
		public static string HashString(string txt, Encoding enc)
		{
			return Convert.ToBase64String(GetHashBytes(txt, enc));
		}

		/// <summary>
		/// Returns an MD5-hash as a string using Base64 convertion.
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		public static string HashBytes(byte[] input)
		{
			MD5CryptoServiceProvider hasher  = new MD5CryptoServiceProvider();
			return Convert.ToBase64String(hasher.ComputeHash(input));
		}

	}
}
