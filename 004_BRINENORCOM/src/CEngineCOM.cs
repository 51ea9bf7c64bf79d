using System;
using System.Diagnostics;

using BRINENOR.Common;
using SD.Engine;
using SD.Engine.Config;
using BRINENOR.Common.Utility;
using SD.IPC;

namespace BRINENOR.COM
{
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CEngineCOM : IVelvaDexEngineCOM
	{
		public bool IsSDFolder(string Path)
		{
			try
			{
                if (Path != null && System.IO.File.Exists(System.IO.Path.Combine(Path, ConfigFiles.STRING_VELVADEX_SYSTEM_CONFIG_FILE_NAME)))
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
                IpcClient.SendRequest1(System.Guid.Empty, System.Guid.Empty, IpcCommand.ManageFoldersRequest, new byte[0]);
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
                IpcClient.SendRequest1(System.Guid.Empty, System.Guid.Empty, IpcCommand.ManageMembersRequest, new byte[0]);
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
				byte[] b = BRINENOR.Common.Utility.ArgumentEncoder.String2ByteArray(szFolderName);

                IpcClient.SendRequest1(System.Guid.Empty, System.Guid.Empty, IpcCommand.ShareFolderRequest, b);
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
				byte[] b = BRINENOR.Common.Utility.ArgumentEncoder.String2ByteArray(szFolderName);

                IpcClient.SendRequest1(System.Guid.Empty, System.Guid.Empty, IpcCommand.UnshareFolderRequest, b);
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
                if (IpcClient.LoginManager.IsLoggedOn == true)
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
