using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using BRINENOR.Common.Utility;
using App.Ipc;

namespace BRINENOR.COM
{
	/// <summary>
	/// The view the Explorer extension places in a shared folder's window: a tab window, and a list
	/// container with the folder's files as the engine records them. A file is downloaded (and opened)
	/// or its download cancelled through the engine's IPC requests; the transfers show their progress.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
	public class CFolderView : IVelvaDexWindowHandles
	{
		// The engine's record of a shared folder's files, in the folder and the mark of a shared folder: one
		// file a line, tab-separated: file id, owner's id, name, path on the owner's computer, size in bytes,
		// last write time (UTC, "o").
		internal const string FileListName = "sd.dat";

		private TabControl _tabs;
		private Panel _container;
		private PBListView _list;
		private BorderedSplitter _splitter;
		private ListViewItemComparer _sorter;
		private Timer _timer;
		private SDCOM.LocalizedStrings _strings;
		private string _path;
		private Guid _callerId = Guid.Empty;
		private Hashtable _transfers = new Hashtable();		// file id -> TransferStatus
		private ArrayList _toOpen = new ArrayList();		// file ids to open once downloaded

		public CFolderView()
		{
			_strings = SDCOM.LocalizedStrings.GetInstance();
			_tabs = new TabControl();
			_tabs.TabPages.Add(new TabPage());

			_list = new PBListView();
			_list.View = View.Details;
			_list.FullRowSelect = true;
			_list.Dock = DockStyle.Top;
			_list.Height = 160;
			_list.Columns.Add("Name", 200, HorizontalAlignment.Left);
			_list.Columns.Add("Size", 80, HorizontalAlignment.Right);
			_list.Columns.Add("Status", 120, HorizontalAlignment.Left);
			_list.Columns.Add("Modified", 140, HorizontalAlignment.Left);
			_list.ContextMenu = new ContextMenu(new MenuItem[] {
				new MenuItem(_strings.MenuDownload, new EventHandler(OnDownload)),
				new MenuItem(_strings.MenuDownloadAndOpen, new EventHandler(OnDownloadAndOpen)),
				new MenuItem(_strings.MenuCancelDownload, new EventHandler(OnCancelDownload)) });
			_list.ColumnClick += new ColumnClickEventHandler(OnColumnClick);
			_list.Destroying += new SimpleCallback(UnregisterCaller);
			_sorter = new ListViewItemComparer();

			_splitter = new BorderedSplitter();
			_splitter.Dock = DockStyle.Top;
			_container = new Panel();
			_container.Controls.Add(_splitter);
			_container.Controls.Add(_list);
			_list.EnsureHandle();

			_timer = new Timer();
			_timer.Interval = 1000;
			_timer.Tick += new EventHandler(OnTimer);
		}

		#region IVelvaDexWindowHandles
		public IntPtr TabWindowHandle
		{
			get { return _tabs.Handle; }
		}

		public IntPtr ListContainerHandle
		{
			get { return _container.Handle; }
		}

		public void ResizeTabControl(int height, int width, int offset)
		{
			_tabs.SetBounds(0, offset, width, height);
			_container.Width = width;
		}

		public void ListViewRectangle(ref int height, ref int width)
		{
			height = _list.Height;
			width = _list.Width;
		}

		public void RegisterCaller()
		{
			_callerId = ConnectionManager.NewClientId();
			ConnectionManager.RegisterClient(_callerId, new ConnectionManager.ResponseHandler(OnResponse));
		}

		public void UnregisterCaller()
		{
			_timer.Stop();
			ConnectionManager.UnregisterClient(_callerId);
		}

		public void ConnectToEngine()
		{
			ConnectionManager.Connect();
		}

		public string Path
		{
			set
			{
				_path = value;
				_tabs.TabPages[0].Text = System.IO.Path.GetFileName(value);
				LoadFiles();
				RequestTransfers();
			}
		}
		#endregion

		private void LoadFiles()
		{
			foreach (ListViewItem item in _list.Items)
				((PBListViewSubItem)item.SubItems[2]).RemoveProgressBox();
			_list.Items.Clear();
			_transfers.Clear();
			try
			{
				string fileList = System.IO.Path.Combine(_path, FileListName);
				if (!File.Exists(fileList))
					return;

				foreach (string line in File.ReadAllLines(fileList))
				{
					string[] f = line.Split('\t');
					if (f.Length < 6)
						continue;
					ListViewItem item = new ListViewItem(f[2]);
					item.Tag = f;
					item.SubItems.Add(((long.Parse(f[4]) + 1023) / 1024).ToString("N0") + " KB");
					item.SubItems.Add(new PBListViewSubItem(item));
					item.SubItems.Add(DateTime.Parse(f[5], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime().ToString());
					_list.Items.Add(item);
					ShowState(item);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7006: " + ex.ToString());
			}
		}

		private string LocalPath(string[] f)
		{
			return System.IO.Path.Combine(_path, f[2]);
		}

		private static bool IsActive(TransferStatus t)
		{
			return t != null && (t.State == TransferState.Unknown || t.State == TransferState.Waiting ||
				t.State == TransferState.Transferring || t.State == TransferState.Scanning);
		}

		// The status column: the download's progress or state, else whether the file is here.
		private void ShowState(ListViewItem item)
		{
			string[] f = (string[])item.Tag;
			PBListViewSubItem status = (PBListViewSubItem)item.SubItems[2];
			TransferStatus t = (TransferStatus)_transfers[new Guid(f[0])];

			if (t != null && t.State == TransferState.Transferring)
			{
				long size = long.Parse(f[4]);
				int percent = size > 0 ? (int)Math.Min(100, t.BytesTransferred * 100 / size) : 0;
				status.Text = string.Format(_strings.FilesDownloadingPercent, percent);
				status.ShowProgress(percent);
				return;
			}
			status.RemoveProgressBox();
			if (t == null)
				status.Text = File.Exists(LocalPath(f)) ? _strings.FilesDownloaded : "";
			else if (t.State == TransferState.Unknown || t.State == TransferState.Waiting)
				status.Text = _strings.FilesPending;
			else if (t.State == TransferState.Completed)
				status.Text = _strings.FilesDownloaded;
			else if (t.State == TransferState.Scanning)
				status.Text = _strings.FilesVirusScan;
			else if (t.State == TransferState.Declined)
				status.Text = _strings.FilesVirusInfected;
			else
				status.Text = _strings.FilesCancelled;
		}

		#region Requests to the engine
		// The engine keeps the transfers by the owner of the file: ask for each owner in the list.
		private void RequestTransfers()
		{
			ConnectionListener engine = ConnectionManager.Listener;
			if (_callerId == Guid.Empty || engine == null || !engine.IsLoggedOn)
				return;

			ArrayList owners = new ArrayList();
			foreach (ListViewItem item in _list.Items)
			{
				Guid owner = new Guid(((string[])item.Tag)[1]);
				if (owners.Contains(owner))
					continue;
				owners.Add(owner);
				TransfersRequest request = new TransfersRequest();
				request.OwnerId = owner;
				ConnectionManager.SendMessage(Guid.Empty, _callerId, MessageTypes.TransfersRequest, request.Serialize());
			}
		}

		private void Download(bool open)
		{
			bool replaceAll = false;
			foreach (ListViewItem item in _list.SelectedItems)
			{
				string[] f = (string[])item.Tag;
				if (!replaceAll && File.Exists(LocalPath(f)))
				{
					MessageForm ask = new MessageForm(f[2], string.Format(_strings.OverwriteExisting, f[2]));
					ask.AddButton(_strings.OverwriteCancel, DialogResult.Cancel, false, true);
					ask.AddButton(_strings.OverwriteNo, DialogResult.No, false, false);
					ask.AddButton(_strings.OverwriteYesToAll, DialogResult.OK, false, false);
					ask.AddButton(_strings.OverwriteYes, DialogResult.Yes, true, false);
					DialogResult answer = ask.ShowDialog(_list);
					ask.Dispose();
					if (answer == DialogResult.Cancel)
						break;
					if (answer == DialogResult.No)
						continue;
					replaceAll = answer == DialogResult.OK;
				}

				FileRequest request = new FileRequest();
				request.FileId = new Guid(f[0]);
				request.PeerId = new Guid(f[1]);
				request.FileName = f[2];
				request.SourcePath = f[3];
				request.Size = long.Parse(f[4]);
				request.Directory = _path;
				ConnectionManager.SendMessage(Guid.Empty, _callerId, MessageTypes.FileTransfer, request.Serialize());

				TransferStatus pending = new TransferStatus();
				pending.FileId = request.FileId;
				pending.PeerId = request.PeerId;
				pending.State = TransferState.Waiting;
				_transfers[request.FileId] = pending;
				if (open && !_toOpen.Contains(request.FileId))
					_toOpen.Add(request.FileId);
				ShowState(item);
			}
			_timer.Start();
		}

		private void OnDownload(object sender, EventArgs e)
		{
			Download(false);
		}

		private void OnDownloadAndOpen(object sender, EventArgs e)
		{
			Download(true);
		}

		private void OnCancelDownload(object sender, EventArgs e)
		{
			foreach (ListViewItem item in _list.SelectedItems)
			{
				TransferStatus t = (TransferStatus)_transfers[new Guid(((string[])item.Tag)[0])];
				if (!IsActive(t))
					continue;
				CancelTransfer cancel = new CancelTransfer();
				cancel.TransferId = t.TransferId;
				cancel.PeerId = t.PeerId;
				ConnectionManager.SendMessage(Guid.Empty, _callerId, MessageTypes.CancelTransfer, cancel.Serialize());
				t.State = TransferState.Rejected;
				_toOpen.Remove(t.FileId);
				ShowState(item);
			}
		}
		#endregion

		#region Answers from the engine
		private void OnTimer(object sender, EventArgs e)
		{
			RequestTransfers();
		}

		private void OnResponse(Guid respType, byte[] arrBytes, long byteLength)
		{
			try
			{
				if (respType != MessageTypes.TransfersResponse)
					return;
				TransfersResponse response = new TransfersResponse();
				response.Deserialize(arrBytes);
				_list.BeginInvoke(new ObjectCallback(ShowTransfers), new object[] { response });
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7007: " + ex.ToString());
			}
		}

		private void ShowTransfers(object o)
		{
			TransfersResponse response = (TransfersResponse)o;
			foreach (ListViewItem item in _list.Items)
			{
				string[] f = (string[])item.Tag;
				if (new Guid(f[1]) != response.OwnerId)
					continue;

				Guid fileId = new Guid(f[0]);
				TransferStatus found = null;
				if (response.Transfers != null)
				{
					foreach (TransferStatus t in response.Transfers)
					{
						if (t.FileId == fileId)
							found = t;
					}
				}
				// a transfer that the engine no longer lists has ended
				if (found != null)
					_transfers[fileId] = found;
				else if (IsActive((TransferStatus)_transfers[fileId]))
					_transfers.Remove(fileId);
				ShowState(item);

				if (found != null && found.State == TransferState.Completed && _toOpen.Contains(fileId))
				{
					_toOpen.Remove(fileId);
					try
					{
						Process.Start(LocalPath(f));
					}
					catch (Exception ex)
					{
						Trace.WriteLine("7008: " + ex.ToString());
					}
				}
			}

			bool active = false;
			foreach (TransferStatus t in _transfers.Values)
				active |= IsActive(t);
			if (!active)
				_timer.Stop();
		}

		private void OnColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (_sorter.SortColumn == e.Column && _sorter.Order == SortOrder.Ascending)
				_sorter.Order = SortOrder.Descending;
			else
				_sorter.Order = SortOrder.Ascending;
			_sorter.SortColumn = e.Column;
			_list.ListViewItemSorter = _sorter;
			_list.Sort();

			// the progress boxes follow their rows
			foreach (ListViewItem item in _list.Items)
				ShowState(item);
		}
		#endregion
	}
}
