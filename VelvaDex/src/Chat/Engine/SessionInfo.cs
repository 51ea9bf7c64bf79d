using System;
using System.Collections;

namespace Chat.Engine
{
	/// <summary>
	/// The logged-on user: who it is, its contacts (Aliases: contact id -> ChannelInfo), its groups
	/// (Groups: group id -> name) and its relay lease. SyncManager.Login makes it.
	/// </summary>
	public class SessionInfo
	{
		public Guid Id;

		public string Name;

		public string Title;

		public string Subtitle;

		public string Version;

		public DateTime LastChanged;

		public Hashtable Aliases = Hashtable.Synchronized(new Hashtable());

		public Hashtable Groups;

		public LeaseTracker Lease = new LeaseTracker();

		public object[] GetGroupIds()
		{
			if (Groups == null)
			{
				return null;
			}
			object[] groups = new object[Groups.Count];
			Groups.Keys.CopyTo(groups, 0);
			return groups;
		}
	}
}
