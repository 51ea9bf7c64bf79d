/*
 * A COM-visible engine object that lets a COM client test whether a folder is shared, read the
 * logon state, and ask the engine to show views or join or leave a group. Each action sends one
 * IPC message addressed with empty guids. Every method catches any exception, traces it with its
 * own numeric prefix, and returns false or nothing, so no exception crosses back to the COM
 * caller.
 */
using System;
using System.Diagnostics;

using Engine.Config;
using BRINENOR.Common.Utility;
using App.Ipc;

namespace BRINENOR.COM
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CEngineCOM : IVelvaDexEngineCOM
	{
		public bool IsSDFolder(string Path)
		{
			try
			{
                // A folder counts only if it holds the file list named by
                // CFolderView.FileListName. A null path returns false, and a path Combine rejects
                // is caught below.
                if (Path != null && System.IO.File.Exists(System.IO.Path.Combine(Path, CFolderView.FileListName)))
                {
                    return true;
                }
			}
			catch (Exception ex)
			{
                Trace.WriteLine("7000: " + ex.ToString());		 
			}
			return false;
		}

		public void ManageFolders()
		{
            try
            {
                // The show requests carry an empty payload and expect no reply here.
                ConnectionManager.SendMessage(System.Guid.Empty, System.Guid.Empty, MessageTypes.ShowDownloads, new byte[0]);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("7001: " + ex.ToString());
            }
		}

		public void ManageMembers()
		{
            try
            {
                ConnectionManager.SendMessage(System.Guid.Empty, System.Guid.Empty, MessageTypes.ShowConnect, new byte[0]);
            }
            catch (Exception ex)
			{
                Trace.WriteLine("7002: " + ex.ToString());
			}
		}

		public void ShareFolder(string szFolderName)
		{
			try
			{
				// The serialized folder name is the whole payload; sharing and unsharing differ
				// only in message type.
				byte[] b = BinarySerializer.Serialize(szFolderName);

                ConnectionManager.SendMessage(System.Guid.Empty, System.Guid.Empty, MessageTypes.JoinGroup, b);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7003: " + ex.ToString());
			}
		}

		public void UnshareFolder(string szFolderName)
		{
            try
			{
				byte[] b = BinarySerializer.Serialize(szFolderName);

                ConnectionManager.SendMessage(System.Guid.Empty, System.Guid.Empty, MessageTypes.LeaveGroup, b);
			}
			catch (Exception ex)
			{
				 Trace.WriteLine("7004: " + ex.ToString());	 
			}
		}

		public bool IsLoggedOn()
		{
			try
			{
                // If Listener is null, the exception is caught and false is returned.
                if (ConnectionManager.Listener.IsLoggedOn == true)
				{
					return true;
				}
			}
            catch (Exception ex)
			{
                Trace.WriteLine("7005: " + ex.ToString());
			}
			return false;
		}
	}
}
