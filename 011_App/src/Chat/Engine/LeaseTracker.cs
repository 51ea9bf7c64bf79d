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

		public long Limit;

		public string Token;

		public long DownloadedBytes;

		public void Configure(int interval, int expiry, long limit, string token)
		{
			Interval = interval;
			Expiry = expiry;
			Limit = limit;
			Token = token;
		}

		public bool IsExpired(long size)
		{
			throw new NotImplementedException("issue 9");
		}

		public long QuotaLimit
		{
			get { throw new NotImplementedException("issue 9"); }
		}

		public string PlanName
		{
			get { throw new NotImplementedException("issue 9"); }
		}

		public bool IsOverQuota()
		{
			throw new NotImplementedException("issue 9");
		}

		public int QuotaInMB
		{
			get { throw new NotImplementedException("issue 9"); }
		}

		public long AllocatedInBytes
		{
			get { throw new NotImplementedException("issue 9"); }
		}

		public int RenewalTimeInHours
		{
			get { throw new NotImplementedException("issue 9"); }
		}
	}
}
