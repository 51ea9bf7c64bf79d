using System;
using System.Collections;
using System.Diagnostics;

namespace Chat.Engine
{
	/// <summary>
	/// The paths opened while nobody is logged on, handled after the log-on.
	/// </summary>
	public sealed class WorkQueue
	{
		private static ArrayList _paths = ArrayList.Synchronized(new ArrayList());

		private WorkQueue()
		{
		}

		/// <summary>
		/// Queues the path; it is handled at once while logged on.
		/// </summary>
		public static void Enqueue(string path)
		{
			_paths.Add(path);
			if (AppState.IsLoggedOn)
			{
				Drain();
			}
		}

		/// <summary>
		/// Handles the queued paths (the log-on calls it): each is opened, or fetched first.
		/// </summary>
		public static void Drain()
		{
			while (_paths.Count > 0)
			{
				string path = (string)_paths[0];
				_paths.RemoveAt(0);
				try
				{
					SyncManager.OpenFile(path);
				}
				catch (Exception ex)
				{
					Trace.WriteLine("9091: " + ex.ToString());
				}
			}
		}
	}
}
