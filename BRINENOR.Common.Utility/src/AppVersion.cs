/*
 * Parses a string like "1.1.4322 SP1" into a numeric Version plus an optional suffix. Equality,
 * hashing and ordering use only the numeric part, so the suffix never affects them.
 */
using System;

namespace BRINENOR.Common.Utility
{
	/// <summary>
	/// A version number with an optional compilation suffix, e.g. "1.1.4322 SP1".
	/// </summary>
	public class AppVersion : IComparable
	{
		private Version version;
		private string compilstring;
		public int MajorVersion
		{
			get
			{
				return this.version.Major;
			}
		}

		public int MinorVersion
		{
			get
			{
				return this.version.Minor;
			}
		}

		public int BuildVersion
		{
			get
			{
				return this.version.Build;
			}
		}

		public string CompilString
		{
			get
			{
				return this.compilstring;
			}
		}

		public AppVersion(string version)
		{
			if (version == null)
			{
				throw new ArgumentNullException();
			}
			// Only exactly two space-separated parts yield a suffix; "1.0  SP1" splits into three
			// parts (one empty), which leaves the suffix empty.
			string [] versions = version.Split(new char[]{' '});
			// Version throws unless this part holds two to four dot-separated numbers.
			this.version = new Version(versions[0]);
			if (versions.Length == 2)
			{
				compilstring = versions[1];
			}
			else
			{
				this.compilstring = string.Intern("");
			}
		}

		public override bool Equals(object obj)
		{
			return this.version.Equals(((AppVersion)obj).version);
		}

		public override int GetHashCode()
		{
			return this.version.GetHashCode();
		}

		#region IComparable Members
		public int CompareTo(object obj)
		{
			return this.version.CompareTo(((AppVersion)obj).version);
		}

		#endregion
	}
}
