using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;

using App.Directory.Common;
using App.Engine.UI;
using App.Network;
using BRINENOR.Network.Common;
using Engine.Config;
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
			entry.ProductVersion = ClientId;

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
			session.Version = entry.ProductVersion;
			session.LastChanged = DateTime.Now;
			session.Lease.Configure(result.Interval, result.Expiry, result.Limit, result.Token);
			AppState.Profiles = session;

			AppState.Network.Start(session.Id, _key, entry.ProductVersion, new IPEndPoint(IPAddress.Parse(host), entry.Port),
				relayHost, relayHost == null ? 0 : int.Parse(Environment.GetEnvironmentVariable("VELVADEX_RELAY_PORT")));
			AppState.IsLoggedOn = true;
			LoadContacts();
			ImPacketSender.SendSessionSnapshot();
			_asked.Clear();
			WorkQueue.Drain();
			return result;
		}

		/// <summary>
		/// Logs off: the peer network stops and the IPC clients learn it.
		/// </summary>
		public static void LogOff()
		{
			AppState.IsLoggedOn = false;
			AppState.Network.Stop();
			ImPacketSender.SendSessionSnapshot();
		}

		/// <summary>
		/// Shares the folder (the command line's Join).
		/// </summary>
		public static void AddGroup(string path)
		{
			ShareFolder(Guid.NewGuid(), path, 1, Guid.Empty);
		}

		/// <summary>
		/// Shares the folder (the share wizard, the Explorer extension), then asks which contacts to invite.
		/// </summary>
		public static void AddGroup(string path, bool resume)
		{
			InviteMembers(ShareFolder(Guid.NewGuid(), path, resume ? 2 : 1, Guid.Empty));
		}

		/// <summary>
		/// Stops sharing the folder (the command line's Leave).
		/// </summary>
		public static void RemoveGroup(string path)
		{
			RemoveGroup(path, true);
		}

		/// <summary>
		/// Stops sharing the folder: its group and its lists go, and the members learn it when notify is set.
		/// </summary>
		public static void RemoveGroup(string path, bool notify)
		{
			SharedGroup group;
			lock (SharedGroup.SyncRoot)
			{
				ArrayList groups = SharedGroup.Load();
				group = SharedGroup.Find(groups, Guid.Empty, FullPath(path));
				if (group == null)
				{
					return;
				}
				groups.Remove(group);
				SharedGroup.Save(groups);
				File.Delete(Path.Combine(group.Path, FileListName));
				File.Delete(Path.Combine(group.Path, SyncListName));
			}

			if (!notify)
			{
				return;
			}
			GroupChange change = new GroupChange();
			change.GroupId = group.Id;
			change.Joined = false;
			foreach (Guid member in group.Members)
			{
				PeerGateway.SendData(member, ObjectTypes.GroupChange, change);
			}
		}

		/// <summary>
		/// The command line's Import: copies the files (the parts after the first) into the shared folder
		/// (the first part), asking before a file of the folder is replaced.
		/// </summary>
		public static void ConfirmImport(ParsedMessage message)
		{
			LocalizedStrings strings = LocalizedStrings.Instance();
			bool replaceAll = false;
			for (int i = 1; i < message.Parts.Length; i++)
			{
				string name = Path.GetFileName(message.Parts[i]);
				string target = Path.Combine(message.Parts[0], name);
				if (!replaceAll && File.Exists(target))
				{
					MessageForm ask = new MessageForm(name, string.Format(strings.OverwriteExistingMessage, name), true);
					ask.AddButton(strings.CancelButton, DialogResult.Cancel, false, true);
					ask.AddButton(strings.GetOverwriteNo(), DialogResult.No, false, false);
					ask.AddButton(strings.OverwriteYesToAll, DialogResult.OK, false, false);
					ask.AddButton(strings.OverwriteYes, DialogResult.Yes, true, false);
					DialogResult answer = ask.ShowDialog();
					ask.Dispose();
					if (answer == DialogResult.Cancel)
					{
						return;
					}
					if (answer == DialogResult.No)
					{
						continue;
					}
					replaceAll = answer == DialogResult.OK;
				}
				File.Copy(message.Parts[i], target, true);
			}
		}

		/// <summary>
		/// Sends the peer our file lists of the folders shared with it, off the caller's thread.
		/// </summary>
		public static void QueueDirectoryUpload(Guid ownerId)
		{
			ThreadPool.QueueUserWorkItem(new WaitCallback(UploadDirectories), ownerId);
		}

		private static void UploadDirectories(object peerId)
		{
			UploadDirectories((Guid)peerId);
		}

		/// <summary>
		/// Sends a member (just connected, or just joined) our file lists of the folders shared with it.
		/// </summary>
		public static void UploadDirectories(Guid peerId)
		{
			foreach (SharedGroup group in Groups())
			{
				if (!group.Members.Contains(peerId))
				{
					continue;
				}
				FileBatch batch = new FileBatch();
				batch.GroupId = group.Id;
				lock (SharedGroup.SyncRoot)
				{
					batch.Files = Lines(ReadList(Path.Combine(group.Path, SyncListName)));
				}
				PeerGateway.SendData(peerId, ObjectTypes.FileBatch, batch);
			}
		}

		/// <summary>
		/// The sync timer's scan of the shared folders: the members learn the files added, changed and
		/// deleted since the last scan; then the offline copies of a member that left are asked about.
		/// </summary>
		public static void SyncLocalFiles()
		{
			foreach (SharedGroup group in Groups())
			{
				if (!Directory.Exists(group.Path))
				{
					continue;
				}
				ArrayList changed = new ArrayList();
				ArrayList deleted;
				lock (SharedGroup.SyncRoot)
				{
					deleted = Scan(group, changed);
				}

				foreach (Guid member in group.Members)
				{
					foreach (string[] file in changed)
					{
						FileInfoPacket info = new FileInfoPacket();
						info.GroupId = group.Id;
						info.File = string.Join("\t", file);
						PeerGateway.SendData(member, ObjectTypes.FileInfoPacket, info);
					}
					foreach (string[] file in deleted)
					{
						FileCommand command = new FileCommand();
						command.GroupId = group.Id;
						command.FileId = new Guid(file[0]);
						PeerGateway.SendData(member, ObjectTypes.FileCommand, command);
					}
				}
				CleanOfflineFiles(group);
			}
		}

		/// <summary>
		/// A member deleted a file: it leaves the folder's list, and our copy goes unless it is newer.
		/// </summary>
		public static void UpdateRemoteFiles(Guid peerId, FileCommand command)
		{
			SharedGroup group = MemberGroup(command.GroupId, peerId);
			if (group == null)
			{
				return;
			}

			string[] removed = null;
			lock (SharedGroup.SyncRoot)
			{
				ArrayList files = ReadList(Path.Combine(group.Path, FileListName));
				foreach (string[] file in files)
				{
					if (file[0] == command.FileId.ToString() && file[1] == peerId.ToString())
					{
						removed = file;
					}
				}
				files.Remove(removed);
				WriteList(Path.Combine(group.Path, FileListName), files);
			}
			if (removed != null && !IsNewer(group, removed, true))
			{
				File.Delete(Path.Combine(group.Path, removed[2]));
			}
		}

		/// <summary>
		/// A member's file list replaces its files in the folder's list.
		/// </summary>
		public static void UpdateRemoteFiles(Guid peerId, FileBatch batch)
		{
			StoreFiles(peerId, batch.GroupId, batch.Files, true);
		}

		/// <summary>
		/// A member added or changed a file: it goes into the folder's list.
		/// </summary>
		public static void StoreFileInfo(Guid peerId, FileInfoPacket info)
		{
			StoreFiles(peerId, info.GroupId, new string[] { info.File }, false);
		}

		/// <summary>
		/// A contact joined one of our shared folders (and gets our files), or left it or declined.
		/// </summary>
		public static void ApplyGroupChange(Guid peerId, GroupChange change)
		{
			lock (SharedGroup.SyncRoot)
			{
				ArrayList groups = SharedGroup.Load();
				SharedGroup group = SharedGroup.Find(groups, change.GroupId, null);
				if (group == null)
				{
					return;
				}
				group.Members.Remove(peerId);
				if (change.Joined)
				{
					group.Members.Add(peerId);
				}
				SharedGroup.Save(groups);
			}

			if (change.Joined)
			{
				UploadDirectories(peerId);
			}
		}

		/// <summary>
		/// Fetches a member's file into the shared folder through the network's transfers; the file
		/// takes its place once complete (SyncApplication.OnFileDownloaded).
		/// </summary>
		public static void DownloadFile(Guid peerId, FileDownload download)
		{
			SharedGroup group = MemberGroup(download.GroupId, peerId);
			if (group == null)
			{
				return;
			}

			string[] file = download.File.Split('\t');
			PeerInfo existing = TransferManager.FindTransfer(file[2], peerId, new Guid(file[0]));
			if (existing != null && (existing.Status == ItemState.Waiting || existing.Status == ItemState.Transferring))
			{
				return;
			}

			string target = Path.Combine(group.Path, file[2]);
			TransferDescriptor request = new TransferDescriptor();
			request.FileName = file[2];
			request.SourcePath = file[3];
			request.FileId = new Guid(file[0]);
			request.TransferId = Guid.NewGuid();
			request.Restart = group.Status == 2 && File.Exists(target);
			TransferManager.AddItem(peerId, request, request.TransferId, target);
			PeerGateway.SendData(peerId, BRINENOR.Network.Common.MessageTypes.TransferDescriptor, request);
		}

		/// <summary>
		/// A contact's invitation to a shared folder (run off the network's thread): the user picks where
		/// to keep it, or declines; the inviter learns the answer, and a folder accepted is shared with it.
		/// </summary>
		public static void HandleInvitation(Guid peerId, ChatRequest request)
		{
			try
			{
				SharedGroup group = SharedGroup.Find(Groups(), request.GroupId, null);
				if (group == null)
				{
					FolderPickerForm picker = new FolderPickerForm();
					picker.SetSource(NameOf(peerId), Path.GetFileName(request.Path), peerId);
					bool accepted = picker.ShowDialog() == DialogResult.OK;
					picker.Dispose();
					if (!accepted)
					{
						GroupChange decline = new GroupChange();
						decline.GroupId = request.GroupId;
						decline.Joined = false;
						PeerGateway.SendData(peerId, ObjectTypes.GroupChange, decline);
						return;
					}
					if (picker.ReturnDontAskAgain)
					{
						new UserSettings().SuppressFolderPrompt = true;
					}

					string folder = picker.SelectedFolder;
					if (picker.ReturnOption == FolderPickerForm.SourceMode.Remote)
					{
						folder = request.Path;
					}
					else if (picker.ReturnOption == FolderPickerForm.SourceMode.Local)
					{
						folder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "VelvaDex"), Path.GetFileName(request.Path));
					}
					Directory.CreateDirectory(folder);
					ShareFolder(request.GroupId, folder, 3, peerId);
				}

				GroupChange join = new GroupChange();
				join.GroupId = request.GroupId;
				join.Joined = true;
				PeerGateway.SendData(peerId, ObjectTypes.GroupChange, join);
				UploadDirectories(peerId);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("9090: " + ex.ToString());
			}
		}

		/// <summary>
		/// A file of a shared folder (the command line's Open): opened when it is here, else fetched from
		/// the member who has it.
		/// </summary>
		internal static void OpenFile(string path)
		{
			path = FullPath(path);
			if (File.Exists(path))
			{
				Process.Start(path);
				return;
			}

			SharedGroup group = SharedGroup.Find(Groups(), Guid.Empty, Path.GetDirectoryName(path));
			if (group == null)
			{
				return;
			}
			foreach (string[] file in ReadList(Path.Combine(group.Path, FileListName)))
			{
				if (file[2] == Path.GetFileName(path))
				{
					DownloadFile(new Guid(file[1]), Download(group, file));
					return;
				}
			}
		}

		#region Shared folders
		/// <summary>
		/// The folder's list of the members' files, and the marker of a shared folder.
		/// </summary>
		private const string FileListName = "sd.dat";

		/// <summary>
		/// The folder's list of our files as the last scan found them.
		/// </summary>
		private const string SyncListName = "sd.sync.dat";

		/// <summary>
		/// The members that left, whose offline copies were asked about during this log-on (group id + member id).
		/// </summary>
		private static ArrayList _asked = ArrayList.Synchronized(new ArrayList());

		private static ArrayList Groups()
		{
			lock (SharedGroup.SyncRoot)
			{
				return SharedGroup.Load();
			}
		}

		private static string FullPath(string path)
		{
			return Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
		}

		/// <summary>
		/// The group of the id, when the peer is one of its members; else null.
		/// </summary>
		private static SharedGroup MemberGroup(Guid groupId, Guid peerId)
		{
			SharedGroup group = SharedGroup.Find(Groups(), groupId, null);
			return group != null && group.Members.Contains(peerId) ? group : null;
		}

		/// <summary>
		/// Makes the folder a shared group with its marker and its first scan (a folder shared already
		/// keeps its group), with the member who shared it with us, if any. The marker comes first:
		/// a folder that cannot hold it (one that does not exist) saves no group.
		/// </summary>
		private static SharedGroup ShareFolder(Guid groupId, string path, int status, Guid member)
		{
			lock (SharedGroup.SyncRoot)
			{
				string folder = FullPath(path);
				ArrayList groups = SharedGroup.Load();
				SharedGroup group = SharedGroup.Find(groups, Guid.Empty, folder);
				if (!File.Exists(Path.Combine(folder, FileListName)))
				{
					File.WriteAllText(Path.Combine(folder, FileListName), "");
				}
				if (group == null)
				{
					group = new SharedGroup();
					group.Id = groupId;
					group.Path = folder;
					group.Status = status;
					if (member != Guid.Empty)
					{
						group.Members.Add(member);
					}
					groups.Add(group);
					SharedGroup.Save(groups);
				}
				Scan(group, new ArrayList());
				return group;
			}
		}

		/// <summary>
		/// The contacts chosen in the invite form are asked to join the shared folder.
		/// </summary>
		private static void InviteMembers(SharedGroup group)
		{
			BRINENOR.COM.InviteForm invite = new BRINENOR.COM.InviteForm();
			invite.GroupName = Path.GetFileName(group.Path);
			lock (AppState.Profiles.Aliases.SyncRoot)
			{
				foreach (ChannelInfo contact in AppState.Profiles.Aliases.Values)
				{
					invite.ApplyInviteData(new ArrayList(new object[] { contact.Id.ToString(), contact.Name }));
				}
			}
			invite.ShowDialog();
			invite.Dispose();
			if (invite.ChosenContacts == null)
			{
				return;
			}

			ChatRequest request = new ChatRequest();
			request.GroupId = group.Id;
			request.Path = group.Path;
			foreach (Guid contact in invite.ChosenContacts)
			{
				PeerGateway.SendData(contact, ObjectTypes.FolderInvitation, request);
			}
		}

		/// <summary>
		/// Reads the folder's files into its sync list (sd.sync.dat), each keeping its id; gives the files
		/// added or changed since the last scan in changed, and returns those deleted.
		/// </summary>
		private static ArrayList Scan(SharedGroup group, ArrayList changed)
		{
			string listPath = Path.Combine(group.Path, SyncListName);
			ArrayList known = ReadList(listPath);
			ArrayList files = new ArrayList();
			foreach (string path in Directory.GetFiles(group.Path))
			{
				string name = Path.GetFileName(path);
				if (name == FileListName || name == SyncListName || name.EndsWith(".tmp"))
				{
					continue;
				}

				string[] file = { Guid.NewGuid().ToString(), AppState.Profiles.Id.ToString(), name, path,
					new FileInfo(path).Length.ToString(), File.GetLastWriteTimeUtc(path).ToString("o") };
				string[] last = null;
				foreach (string[] old in known)
				{
					if (old[2] == name)
					{
						last = old;
					}
				}
				if (last != null)
				{
					file[0] = last[0];
					known.Remove(last);
				}
				if (last == null || last[4] != file[4] || last[5] != file[5])
				{
					changed.Add(file);
				}
				files.Add(file);
			}
			WriteList(listPath, files);
			return known;
		}

		/// <summary>
		/// Puts a member's files into the folder's list (in place of all its files when whole), and fetches
		/// those newer than our copies.
		/// </summary>
		private static void StoreFiles(Guid peerId, Guid groupId, string[] lines, bool whole)
		{
			SharedGroup group = MemberGroup(groupId, peerId);
			if (group == null)
			{
				return;
			}

			ArrayList fetch = new ArrayList();
			lock (SharedGroup.SyncRoot)
			{
				ArrayList files = ReadList(Path.Combine(group.Path, FileListName));
				foreach (string[] old in files.ToArray())
				{
					if (old[1] == peerId.ToString() && (whole || old[0] == lines[0].Split('\t')[0]))
					{
						files.Remove(old);
					}
				}
				foreach (string line in lines)
				{
					string[] file = line.Split('\t');
					file[1] = peerId.ToString();
					files.Add(file);
					if (IsNewer(group, file, false))
					{
						fetch.Add(file);
					}
				}
				WriteList(Path.Combine(group.Path, FileListName), files);
			}
			foreach (string[] file in fetch)
			{
				DownloadFile(peerId, Download(group, file));
			}
		}

		/// <summary>
		/// Whether the member's file is newer than our copy by more than a second (the times the file
		/// systems keep differ below it); with ours set, whether our copy is newer than the member's.
		/// </summary>
		private static bool IsNewer(SharedGroup group, string[] file, bool ours)
		{
			string path = Path.Combine(group.Path, file[2]);
			if (!File.Exists(path))
			{
				return !ours;
			}
			TimeSpan age = DateTime.Parse(file[5], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind) - File.GetLastWriteTimeUtc(path);
			return ours ? age.TotalSeconds < -1 : age.TotalSeconds > 1;
		}

		private static FileDownload Download(SharedGroup group, string[] file)
		{
			FileDownload download = new FileDownload();
			download.GroupId = group.Id;
			download.File = string.Join("\t", file);
			return download;
		}

		/// <summary>
		/// In a folder joined on an invitation, asks once a log-on, when the inviter no longer shares it,
		/// whether to remove our copies of its files (ChoiceDialog); removed, they leave the folder's list too.
		/// </summary>
		private static void CleanOfflineFiles(SharedGroup group)
		{
			if (group.Status != 3)
			{
				return;
			}
			foreach (string[] file in ReadList(Path.Combine(group.Path, FileListName)))
			{
				Guid owner = new Guid(file[1]);
				if (group.Members.Contains(owner) || _asked.Contains(group.Id.ToString() + file[1]))
				{
					continue;
				}
				_asked.Add(group.Id.ToString() + file[1]);

				ChoiceDialog dialog = new ChoiceDialog(NameOf(owner));
				dialog.ShowDialog();
				dialog.Dispose();
				if (dialog.State != ChoiceDialog.Choice.FirstOption)
				{
					continue;
				}

				lock (SharedGroup.SyncRoot)
				{
					ArrayList files = ReadList(Path.Combine(group.Path, FileListName));
					foreach (string[] left in files.ToArray())
					{
						if (left[1] == file[1])
						{
							if (!IsNewer(group, left, true))
							{
								File.Delete(Path.Combine(group.Path, left[2]));
							}
							files.Remove(left);
						}
					}
					WriteList(Path.Combine(group.Path, FileListName), files);
				}
			}
		}

		private static string NameOf(Guid peerId)
		{
			ChannelInfo contact = (ChannelInfo)AppState.Profiles.Aliases[peerId];
			return contact != null ? contact.Name : peerId.ToString();
		}

		/// <summary>
		/// A folder's list: one file a line, tab-separated: file id, owner's id, name, path on the owner's
		/// computer, size in bytes, last write time (UTC, round-trip format).
		/// </summary>
		private static ArrayList ReadList(string path)
		{
			ArrayList files = new ArrayList();
			if (File.Exists(path))
			{
				foreach (string line in File.ReadAllLines(path))
				{
					if (line.Split('\t').Length >= 6)
					{
						files.Add(line.Split('\t'));
					}
				}
			}
			return files;
		}

		private static void WriteList(string path, ArrayList files)
		{
			File.WriteAllLines(path, Lines(files));
		}

		private static string[] Lines(ArrayList files)
		{
			string[] lines = new string[files.Count];
			for (int i = 0; i < lines.Length; i++)
			{
				lines[i] = string.Join("\t", (string[])files[i]);
			}
			return lines;
		}
		#endregion
	}
}
