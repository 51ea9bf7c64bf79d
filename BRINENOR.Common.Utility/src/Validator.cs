/*
 * Static user-input checks: an email pattern match, a six-character minimum length, and a
 * signed-number test.
 */
using System;
using System.Text.RegularExpressions;

namespace BRINENOR.Common.Utility
{
	/// <summary>
	/// This class provides various useful validators for user input.
	/// </summary>
	public sealed class Validator
	{
		private Validator()
		{
		}


		public static bool IsValidEmail(string email)
		{
			try
			{
				// Regex.IsMatch throws on a null input, and the catch turns that into false.
				return Regex.IsMatch(email, @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$");
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static bool HasMinimumLength(string password)
		{
			return (password.Length >= 6);
		}

		public static bool IsSignedNumber(string s)
		{
			if (s == null || s.Length == 0 || s == "-")
			{
				return false;
			}

			int n = 0;

			while (n < s.Length)
			{
				if (!Char.IsNumber(s[n]))
				{
					// A non-numeric character is allowed only as a leading '-'; "-12" passes,
					// while "1-2" and a lone "-" fail.
					if (n == 0)
					{
						if (s[n] != '-')
						{
							return false;
						}
					}
					else
					{
						return false;
					}
				}

				n++;
			}

			return true;
		}
	}
}
