using System;
using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;

using App.Directory.Common;
using Localization;

namespace Chat.Engine
{
	/// <summary>
	/// The log-on of the user and the shared folders of the logged-on user.
	/// </summary>
	public sealed partial class SyncManager
	{
		/// <summary>
		/// The node's key: its public half goes to the directory, the peers check our handshakes with it.
		/// </summary>
		private static RSACryptoServiceProvider _key = new RSACryptoServiceProvider();

		private SyncManager()
		{
		}

		/// <summary>
		/// The client's version, as the directory records it for a new account.
		/// </summary>
		public static string ClientId
		{
			get { return typeof(SyncManager).Assembly.GetName().Version.ToString(); }
		}

		/// <summary>
		/// Logs the account on: tells the directory the node's key, peer address (VELVADEX_PEER_HOST,
		/// VELVADEX_PEER_PORT) and version, then starts the peer network (and the relay at
		/// VELVADEX_RELAY_HOST / VELVADEX_RELAY_PORT when set). A failed log-on shows its error.
		/// </summary>
		public static ConfigRecord Login(DirectoryEntry entry)
		{
			string host = Environment.GetEnvironmentVariable("VELVADEX_PEER_HOST") ?? "127.0.0.1";
			string relayHost = Environment.GetEnvironmentVariable("VELVADEX_RELAY_HOST");

			entry.PublicKey = _key.ToXmlString(false);
			entry.Host = host;
			entry.Port = int.Parse(Environment.GetEnvironmentVariable("VELVADEX_PEER_PORT") ?? "2707");
			entry.NodeAttributes = ClientId;

			ConfigRecord result = AccountService.Login(entry);
			if (!result.Succeeded)
			{
				LocalizedStrings strings = LocalizedStrings.Instance();
				string text = strings.AppStrCRM048_newAccount_serverError;
				if (result.Result == ResultCode.InvalidPassword || result.Result == ResultCode.Unknown)
				{
					text = strings.InvalidPasswordTitle;
				}
				else if (result.Result == ResultCode.InvalidLicense)
				{
					text = strings.LogonErrorLicenseExpired;
				}
				MessageBox.Show(text, strings.SettingsTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return result;
			}

			SessionInfo session = new SessionInfo();
			session.Id = new Guid(entry.Key);
			session.Name = result.Nickname;
			session.Version = entry.NodeAttributes;
			session.LastChanged = DateTime.Now;
			session.Lease.Configure(result.Count, result.Offset, result.Limit, result.Token);
			AppState.Profiles = session;

			AppState.Network.Start(session.Id, _key, entry.NodeAttributes, new IPEndPoint(IPAddress.Parse(host), entry.Port),
				relayHost, relayHost == null ? 0 : int.Parse(Environment.GetEnvironmentVariable("VELVADEX_RELAY_PORT")));
			AppState.ShowWindows = true;
			ImPacketSender.SendSessionSnapshot();
			return result;
		}

		/// <summary>
		/// Logs off: the peer network stops and the IPC clients learn it.
		/// </summary>
		public static void StartSync()
		{
			AppState.ShowWindows = false;
			AppState.Network.Stop();
			ImPacketSender.SendSessionSnapshot();
		}

		public static void AddGroup(string path)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void AddGroup(string path, bool resume)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void RemoveGroup(string path)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void RemoveGroup(string path, bool notify)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void ConfirmImport(ParsedMessage message)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void QueueDirectoryUpload(Guid ownerId)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void UploadDirectories(Guid peerId)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void SyncLocalFiles()
		{
			throw new NotImplementedException("issue 8");
		}

		public static void UpdateRemoteFiles(Guid peerId, FileCommand command)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void UpdateRemoteFiles(Guid peerId, FileBatch batch)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void StoreFileInfo(Guid peerId, FileInfoPacket info)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void ApplyGroupChange(Guid peerId, GroupChange change)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void UploadFile(Guid peerId, UploadRequest request)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void DownloadFile(Guid peerId, FileDownload download)
		{
			throw new NotImplementedException("issue 8");
		}

		public static void rw(Guid peerId, ChatRequest request)
		{
			throw new NotImplementedException("issue 8");
		}
	}
}
