using System;

namespace Chat.Engine
{
	/// <summary>
	/// The relay lease of the logged-on user, as the directory grants it at log-on and at each renewal.
	/// </summary>
	public class LeaseTracker
	{
		/// <summary>Seconds between renewals.</summary>
		public int Interval;

		/// <summary>Seconds the lease runs.</summary>
		public int Expiry;

		/// <summary>Megabytes the relay may carry to us in the lease; -1 = no limit.</summary>
		public long Limit;

		/// <summary>The plan that the lease belongs to.</summary>
		public string Token;

		/// <summary>Bytes received through the relay.</summary>
		public long DownloadedBytes;

		private DateTime _granted;

		public void Configure(int interval, int expiry, long limit, string token)
		{
			Interval = interval;
			Expiry = expiry;
			Limit = limit;
			Token = token;
			_granted = DateTime.Now;
		}

		/// <summary>True when a download of this size through the relay would go past the limit.</summary>
		public bool WouldExceedLimit(long size)
		{
			return Limit >= 0 && DownloadedBytes + size > Limit * 1024 * 1024;
		}

		public long QuotaLimit
		{
			get { return Limit; }
		}

		public string PlanName
		{
			get { return Token; }
		}

		public bool IsOverQuota()
		{
			return WouldExceedLimit(0);
		}

		public int QuotaInMB
		{
			get { return (int)Limit; }
		}

		public long AllocatedInBytes
		{
			get { return DownloadedBytes; }
		}

		/// <summary>Hours until the lease runs out.</summary>
		public int RenewalTimeInHours
		{
			get { return Math.Max(0, (int)(_granted.AddSeconds(Expiry) - DateTime.Now).TotalHours); }
		}
	}
}
