using System;

namespace BRINENOR.Common.Utility
{
	/// <summary>
	/// Conversion class between basic .NET types and byte arrays
	/// </summary>
	public sealed class ByteConverter
	{
		// No object creation
		private ByteConverter()
		{
		}

		public static byte[] GetBytes(long i)
		{
			byte[] b = new byte[8];
			b[0] = (byte)( i        & 0xFF);
			b[1] = (byte)((i >>  8) & 0xFF);
			b[2] = (byte)((i >> 16) & 0xFF);
			b[3] = (byte)((i >> 24) & 0xFF);
			b[4] = (byte)((i >> 32) & 0xFF);
			b[5] = (byte)((i >> 40) & 0xFF);
			b[6] = (byte)((i >> 48) & 0xFF);
			b[7] = (byte)((i >> 56) & 0xFF);

			return b;
		}

		public static byte[] GetBytes(int i)
		{
			byte[] b = new byte[4];
			b[0] = (byte)( i        & 0xFF);
			b[1] = (byte)((i >>  8) & 0xFF);
			b[2] = (byte)((i >> 16) & 0xFF);
			b[3] = (byte)((i >> 24) & 0xFF);

			return b;
		}


		public static long ToInt64(byte[] b)
		{
			if (b.Length != 8)
			{
				return 0;
			}
			uint l1 = (uint) b[0] | ((uint) b[1] << 8) | ((uint) b[2] << 16) | ((uint) b[3] << 24);
			ulong l2 = ((ulong) b[4] | ((ulong) b[5] << 8) | ((ulong) b[6] << 16) | ((ulong) b[7] << 24)) << 32;
			return (long) l2  | l1;
		}

		public static int ToInt32(byte[] b)
		{
			int l = b.Length;

			if (l != 4)
			{
				return 0;
			}
			uint i = (uint) b[0] | ((uint) b[1] << 8) | ((uint) b[2] << 16) | ((uint) b[3] << 24);
			return (int)i;
		}


		/// <summary>
		/// Convert Bytes to KB
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static long ToKilobytes(long bytes)
		{
			return (bytes >> 10);
		}


		/// <summary>
		/// Convert Bytes to MB
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static long ToMegabytes(long bytes)
		{
			float lMB = (float)bytes / (float)1024 / (float)1024;
			lMB = (float)System.Math.Round(lMB, 0);
			return System.Convert.ToInt64(lMB);
		}
		

		/// <summary>
		/// Convert Bytes to GB. 
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static long ToGigabytes(long bytes)
		{
			return (bytes >> 30);
		}
	}
}
