using System;

namespace Chat.Engine
{
	/// <summary>
	/// The paths opened while nobody is logged on, handled after the log-on.
	/// </summary>
	public sealed class WorkQueue
	{
		private WorkQueue()
		{
		}

		public static void Enqueue(string path)
		{
			throw new NotImplementedException("issue 8");
		}
	}

	/// <summary>
	/// Looks up an unknown remote user in the directory and adds it as a contact.
	/// </summary>
	internal sealed class UserRefreshTask
	{
		private Guid userId;

		public UserRefreshTask(Guid id)
		{
			userId = id;
		}

		public void Start()
		{
			throw new NotImplementedException("issue 7");
		}
	}

	/// <summary>
	/// Announces and hears the presence of contacts on the local network (their addresses go to
	/// SyncApplication.OnPeerAddress).
	/// </summary>
	public sealed class UdpListener
	{
		public void CloseAll()
		{
			throw new NotImplementedException("issue 7");
		}
	}
}
