/*
 * Compares two byte arrays element by element. It returns false on a length mismatch or at the
 * first differing byte, and throws when either array is null.
 */
using System;

namespace BRINENOR.Common.Utility
{
	/// <summary>
	/// Implements various byte[] utility methods.
	/// </summary>
	public sealed class ByteArrays
	{
		// No creation
		private ByteArrays()
		{
		}

		public static bool AreEqual(byte[] ar1, byte[] ar2)
		{
			if (ar1 == null || ar2 == null)
			{
				throw (new ArgumentNullException());
			}

			if (ar1.Length != ar2.Length)
			{
				return false;
			}

			int i;

			for (i = 0; i < ar1.Length; i++)
			{
				if (ar1[i] != ar2[i])
				{
					return false;
				}
			}

			return true;

		}
	}
}
