using System;

namespace Chat.Engine
{
	/// <summary>
	/// The contacts of the logged-on user.
	/// </summary>
	public sealed partial class SyncManager
	{
		public static void NotifyGroupChanged(ChannelInfo channel)
		{
			throw new NotImplementedException("issue 7");
		}

		public static void DeleteGroup(Guid personId)
		{
			throw new NotImplementedException("issue 7");
		}

		public static void SetGroupState(Guid personId, bool enabled)
		{
			throw new NotImplementedException("issue 7");
		}

		public static void MarkGroupDeleted(Guid personId)
		{
			throw new NotImplementedException("issue 7");
		}
	}
}
