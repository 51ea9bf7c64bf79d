/*
 * Shows a window listing file uploads and downloads, which a timer refreshes from TransferManager
 * every 600 ms. Upload rows are kept between refreshes and updated in place, through a map from
 * transfer id to row index that must be rebuilt after every add or sort. Download rows are cleared
 * and rebuilt on each refresh, with the selection carried over by id. A static lock keeps a
 * refresh and the Clear button from touching the lists at the same time, and a refresh that finds
 * the lock held is skipped. Menu and double-click handlers open the folder of a row or send a
 * cancel message to the peer of each selected transfer.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Resources;
using System.Drawing.Text;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;

using Chat.Engine;
using Localization;
using BRINENOR.Network.Common;
using App.Network;

namespace App.Engine.UI
{
	public partial class TransfersForm : System.Windows.Forms.Form
	{
		#region private data

		/// <summary>
		/// Single shared window handed out by GetInstance; Dispose only hides it, so the same
		/// instance is reused.
		/// </summary>
		private static TransfersForm _instance;

		private System.Windows.Forms.Button closeButton;

		Bitmap bmpArrowUp;
		
		private System.Windows.Forms.Timer refreshTimer;

		private System.ComponentModel.IContainer components;

		LocalizedStrings _strings;

		/// <summary>
		/// Maps an upload's ServerId, as a string, to its row index in uploadsListView; the indexes
		/// are stale after any sort or insert until UpdateItemIndexes runs.
		/// </summary>
		Hashtable hatUploadItems;
		/// <summary>
		/// ServerId strings of every upload that has ever been given a row; Clear leaves this set
		/// intact, so cleared uploads at Port 100 are not added back.
		/// </summary>
		Hashtable _seenUploads;

		System.Windows.Forms.Button clearButton;

		/// <summary>
		/// Download names seen in the latest refresh; names missing from _currentDownloads are
		/// pruned at the end of each refresh.
		/// </summary>
		Hashtable _knownDownloads;

		private System.Windows.Forms.TabControl tabControl;

		private System.Windows.Forms.TabPage uploadsTabPage;

		private System.Windows.Forms.TabPage downloadsTabPage;

		private System.Windows.Forms.ListView downloadsListView;

		private System.Windows.Forms.ListView uploadsListView;

		private System.Windows.Forms.Label downloadsLabel;

		private System.Windows.Forms.Label uploadsLabel;

		/// <summary>
		/// Names from the current refresh only, refilled from scratch each time.
		/// </summary>
		Hashtable _currentDownloads;
		System.Windows.Forms.ContextMenu uploadsContextMenu;
		System.Windows.Forms.ContextMenu downloadsContextMenu;
		System.Windows.Forms.MenuItem openUploadFolderMenuItem;
		System.Windows.Forms.MenuItem cancelUploadMenuItem;
		System.Windows.Forms.MenuItem openDownloadFolderMenuItem;
		System.Windows.Forms.MenuItem removeDownloadMenuItem;

		/// <summary>
		/// Set by Clear and reset at the end of the next refresh, so for that one pass uploads
		/// whose Port is 100 are skipped before any other check.
		/// </summary>
		bool _cleared;
		ColumnSorter _uploadSorter;

		System.Windows.Forms.HelpProvider helpProvider;
		ColumnSorter _downloadSorter;

		/// <summary>
		/// Column chosen by the last header click, reapplied to the sorter before each sort in
		/// RefreshTransfers.
		/// </summary>
		int _downloadSortColumn;
		int _uploadSortColumn;
		/// <summary>
		/// Shared by RefreshTransfers, which uses a non-blocking TryEnter, and OnClearClick, which
		/// waits with Enter.
		/// </summary>
		private static Object _refreshLock = new Object();	
		#endregion
		/// <summary>
		/// Creates the window on the first call and returns that same window afterwards.
		/// </summary>
		public static TransfersForm GetInstance()
		{
			if (_instance == null){
				_instance = new TransfersForm();
			}
			return _instance;
		}
        /// <summary>
        /// Maps a transfer state to its localized label: Ready and Completed share the complete
        /// text, Cancelled and Rejected share the cancelled text, Declined gets the infected text,
        /// and the four error states all give the stopped text. Unknown and any unlisted value give
        /// the pending text.
        /// </summary>
        private string GetStateText(ItemState state)
		{
			string x = ""; 
			switch ( state ){
				case ItemState.Unknown:
				    x = _strings.GetTransferPending();
                    break;
				case ItemState.Waiting:
				    x = _strings.GetTransferQueued();
                    break;
				case ItemState.Transferring:
				    x = _strings.GetTransferInProgress();
                    break;
				case ItemState.Ready:
				case ItemState.Completed:
				    x = _strings.GetTransferComplete();
                    break;
				case ItemState.Cancelled:
				case ItemState.Rejected:
                    x = _strings.GetTransferCancelled();
					break;
				case ItemState.Declined:
                    x = _strings.GetTransferInfected();
					break;
				case ItemState.Error:
				case ItemState.NotAFile:
                    x = _strings.GetTransferStopped();
					break;
				case ItemState.InvalidCommand:
                    x = _strings.GetTransferStopped();
					break;
				case ItemState.InvalidFile:
                    x = _strings.GetTransferStopped();
					break;
                default:
                    x = _strings.GetTransferPending();
					break;
			}
			return x;
		}

		public TransfersForm()
		{
            _strings = LocalizedStrings.Instance();
			
			_cleared = false;	

			ResourceManager resMan = new ResourceManager(ResourceNames.ResourceBaseName,System.Reflection.Assembly.GetExecutingAssembly());
			this.Icon = (System.Drawing.Icon)resMan.GetObject(ResourceNames.FormIcon);

			bmpArrowUp = (Bitmap)resMan.GetObject(ResourceNames.ArrowUp);			
			
			// The tables are created before InitializeComponent and before the first
			// RefreshTransfers, which reads and fills them.
			hatUploadItems = new Hashtable();
			_knownDownloads = new Hashtable();
			_currentDownloads = new Hashtable();

			_seenUploads = new Hashtable();

			InitializeComponent();

			helpProvider.HelpNamespace = AppState.GetHelpUrl() + "004";

			helpProvider.SetShowHelp(this,true);

			// Sorters are attached before any rows exist, so both lists sort through them from the
			// first refresh.
			_uploadSorter = new ColumnSorter();
			_downloadSorter = new ColumnSorter();

			uploadsListView.ListViewItemSorter = _uploadSorter;
			downloadsListView.ListViewItemSorter = _downloadSorter;

			openUploadFolderMenuItem.Text = _strings.GetTransferMenuOpen();
			cancelUploadMenuItem.Text = _strings.GetTransferMenuCancelUp();
			openDownloadFolderMenuItem.Text = _strings.GetTransferMenuOpen();
			removeDownloadMenuItem.Text = _strings.GetTransferMenuCancelDown();
			this.Text = _strings.SD_TRANSFERS_TITLE;
			clearButton.Text = _strings.SD_TRANSFERS_BTN_CLEAR;
			uploadsTabPage.Text = _strings.SD_TRANSFERS_TAB_UPLOADS;
			downloadsTabPage.Text = _strings.SD_TRANSFERS_TAB_DOWNLOADS;
			uploadsLabel.Text = _strings.GetStaticUploads();
			downloadsLabel.Text = _strings.GetStaticDownloads();

			tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			uploadsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			downloadsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			clearButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			uploadsListView.View = View.Details;
			downloadsListView.View = View.Details;

			// Upload columns by subitem index are 0 file name, 1 folder, 2 state, 3 Port value and
			// 4 refresh time; RefreshTransfers and OpenUploadFolder rely on these positions.
			uploadsListView.Columns.Add(_strings.GetTransferColFile(), 150, HorizontalAlignment.Left);
			uploadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_PATH, 150, HorizontalAlignment.Left);
			uploadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_STATUS, 70, HorizontalAlignment.Left);
			uploadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_PERCENT, 120, HorizontalAlignment.Left);
			uploadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_DATETIME, 170, HorizontalAlignment.Left);

			// Downloads insert the peer column at index 3, which moves the Port value to 4 and the
			// time to 5.
			downloadsListView.Columns.Add(_strings.GetTransferColFile(), 150, HorizontalAlignment.Left);
			downloadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_PATH, 150, HorizontalAlignment.Left);
			downloadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_STATUS, 70, HorizontalAlignment.Left);
			downloadsListView.Columns.Add(_strings.GetTransferRemoteUserName(), 70, HorizontalAlignment.Left);
			downloadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_PERCENT, 120, HorizontalAlignment.Left);
			downloadsListView.Columns.Add(_strings.SD_TRANSFERS_LIST_TITLE_DATETIME, 170, HorizontalAlignment.Left);

			_downloadSortColumn = 0;
			_uploadSortColumn = 0;

			// Filling the lists once before the timer starts lets the window show data without
			// waiting for the first tick.
			RefreshTransfers();

			refreshTimer.Interval = 600;
			refreshTimer.Start();
		}
		#region methods

		/// <summary>
		/// Copies the alias values into an array under their SyncRoot, then searches the copy
		/// outside the lock. The first channel whose Id equals the record's ClientId is formatted
		/// as Title, a space, Subtitle, then Name in parentheses; for example "Ann", "Lee" and "al"
		/// give "Ann Lee(al)". No match returns an empty string.
		/// </summary>
		private string GetPeerName(PeerInfo record)
		{
			string x = "";
			object[] channels;
			lock (AppState.Profiles.Aliases.SyncRoot)
			{
				channels = new object[AppState.Profiles.Aliases.Count];
				AppState.Profiles.Aliases.Values.CopyTo(channels, 0);
			}
			foreach (ChannelInfo channel in channels)
			{
				if (record.ClientId == channel.Id)
				{
					x = channel.Title + " " + channel.Subtitle + "(" + channel.Name + ")";
					break;
				}
			}
			return x;
		}

		/// <summary>
		/// Returns the text after the last directory separator, so C:\dir\f.txt gives f.txt. With
		/// no separator, or one only at index 0, the whole path is returned; any exception, such as
		/// a null path, is traced with code 9041 and the input returned.
		/// </summary>
		private string GetFileName(string path)
		{
			string x = path;
			try
			{
				string separator = System.IO.Path.DirectorySeparatorChar.ToString();
				int index = path.LastIndexOf(separator,path.Length - 1); 

				if (index > 0)
				{
					x = path.Substring(index + 1,path.Length - 1 - index);
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9041: " + ex.ToString());
			}
			return x;
		}

		/// <summary>
		/// Returns the text before the last separator, so C:\dir\f.txt gives C:\dir and C:\f.txt
		/// gives C:. The same index rule as GetFileName applies, and exceptions are traced as 9042.
		/// </summary>
		private string GetFolder(string path)
		{
			string x = path;
			try
			{
				int index = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar , path.Length - 1);
				if (index > 0)
				{
					x = path.Substring(0 , index);
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9042: " + ex.ToString());
			}
			return x;
		}

        /// <summary>
        /// Called from the constructor and from each timer tick. TryEnter does not wait: if Clear
        /// or another refresh holds the lock, this whole refresh is skipped and the next tick tries
        /// again.
        /// </summary>
        internal void RefreshTransfers()
		{
			bool locked = false;
			try
			{
				Monitor.TryEnter(_refreshLock, ref locked);
				if (locked)
				{					
					{
                        ArrayList alFileUploads = TransferManager.GetPendingItems(); 
                        foreach (PeerInfo record in alFileUploads)
						{
							int index = 0;

                            // Port 100 marks an upload treated as finished; on the first pass
                            // after Clear, such uploads are left out.
                            if (_cleared && record.Port == 100)
							{
								continue;
							}

                            // A known upload only has its state, Port and time cells updated in
                            // place.
                            if (hatUploadItems.Contains(record.ServerId.ToString()))
							{
                                index = (int) hatUploadItems[record.ServerId.ToString()];
                                uploadsListView.Items[index].SubItems[2].Text = GetStateText(record.Status);
                                uploadsListView.Items[index].SubItems[3].Text = record.Port.ToString();
                                uploadsListView.Items[index].SubItems[4].Text = System.DateTime.Now.ToString();
							}
							else
							{
								// No new row is made for an upload that was already shown once and
								// is now at Port 100, nor for any upload in the InvalidFile state.
								if (_seenUploads.Contains(record.ServerId.ToString()) && record.Port == 100 ||
                                    record.Status == ItemState.InvalidFile)
								{
									continue;
								}
								_seenUploads[record.ServerId.ToString()] = 10;
                                // The row count is only a provisional index, because the sorter
                                // may place the row elsewhere; UpdateItemIndexes rewrites the map
                                // from the rows' tags.
                                index = this.uploadsListView.Items.Count;
                                
                                hatUploadItems[record.ServerId.ToString()] = index;

                                index = uploadsListView.Items.Add(GetFileName(record.Name.ToString())).Index;

								uploadsListView.Items[index].SubItems.Add(GetFolder(record.Name.ToString()));

								uploadsListView.Items[index].SubItems.Add(GetStateText( record.Status ));

                                uploadsListView.Items[index].SubItems.Add(record.Port.ToString());
                                uploadsListView.Items[index].SubItems.Add(System.DateTime.Now.ToString());
                                uploadsListView.Items[index].Tag = record;
                                // This must run after each add, because the lookup for the next
                                // record uses these indexes.
                                UpdateItemIndexes(this.uploadsListView, this.hatUploadItems);
                           }
			                // The row's tag is replaced with the latest record on every pass; the
			                // menu handlers and UpdateItemIndexes read this tag.
			                uploadsListView.Items[index].Tag = record;
                        }
                        
                        // Sorting moves rows, so the map is rebuilt again afterwards.
                        _uploadSorter.SortColumn = _uploadSortColumn;
                        uploadsListView.Sort();

                        UpdateItemIndexes(this.uploadsListView, this.hatUploadItems);                        
					}

					// Download rows are rebuilt from scratch, so the selected ServerIds are saved
					// first and restored on the new rows.
					ArrayList selected = new ArrayList();
					foreach (ListViewItem item in downloadsListView.SelectedItems)
					{
						selected.Add(((PeerInfo) item.Tag).ServerId);
					}
					downloadsListView.Items.Clear();
					_currentDownloads.Clear();

					ArrayList alFileDownloads = TransferManager.GetActiveItems();

					foreach (PeerInfo record in alFileDownloads)
					{
                        int index = 0;
						_currentDownloads[record.Name.ToString()]=true;
						
						if (!_knownDownloads.Contains(record.Name))
						{
							_knownDownloads[record.Name.ToString()] = true;
						}
						
                        index = downloadsListView.Items.Add(GetFileName(record.Name.ToString())).Index;

						downloadsListView.Items[index].SubItems.Add(GetFolder(record.Name.ToString()));

						downloadsListView.Items[index].SubItems.Add(GetStateText(record.Status));

						downloadsListView.Items[index].SubItems.Add(GetPeerName(record));

						downloadsListView.Items[index].SubItems.Add(record.Port.ToString());

						downloadsListView.Items[index].SubItems.Add(System.DateTime.Now.ToString());
						downloadsListView.Items[index].Tag = record;
						downloadsListView.Items[index].Selected = selected.Contains(record.ServerId);
					}						
					
					// Iterates over a copy of the keys, because removing from a Hashtable while
					// enumerating its Keys throws.
					foreach (string xd in new ArrayList(_knownDownloads.Keys))		
					{
						if (!_currentDownloads.Contains(xd))
						{
							_knownDownloads.Remove(xd);
						}
					}

					// The Clear pass ends once one full refresh has run.
					if (_cleared)
					{
						_cleared = false;
					}

                    _downloadSorter.SortColumn = _downloadSortColumn;
                    downloadsListView.Sort();
				}
			}
			catch (System.Exception ex)
			{
				// Any error ends the refresh early and is only traced; the finally block still
				// releases the lock if it was taken.
				System.Diagnostics.Trace.Write(ex.ToString());
			}
			finally
			{
				if (locked)
				{
					Monitor.Exit(_refreshLock);
				}
			}
		}

		/// <summary>
		/// Disposing only hides the window, so closing it leaves the instance from GetInstance
		/// ready to be shown again.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			this.Hide();
		}

		/// <summary>
		/// Disables all four transfer menu items whatever is selected; the selection and popup
		/// handlers enable them again.
		/// </summary>
		private void ResetMenuItems(object sender, System.EventArgs e)
		{
			openUploadFolderMenuItem.Enabled = false;
			cancelUploadMenuItem.Enabled = false;
			openDownloadFolderMenuItem.Enabled = false;			
			removeDownloadMenuItem.Enabled = false;
		}

		private void OnCloseClick(object sender, System.EventArgs e)
		{
			this.Close();	
		}

		/// <summary>
		/// Fills the client area with a vertical gradient; any drawing error is swallowed, so
		/// painting never throws.
		/// </summary>
		private void OnFormPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
            try
			{
				LinearGradientBrush brB;
				brB = new LinearGradientBrush( this.ClientRectangle, GradientColors.Yellow1, GradientColors.Yellow2,LinearGradientMode.Vertical);
				e.Graphics.FillRectangle(brB,this.ClientRectangle);
            }
			catch
			{
			}
		}

        private void OnRefreshTimerTick(object sender, System.EventArgs e)
		{
			this.RefreshTransfers();
		}

		/// <summary>
		/// Waits for any running refresh, then empties both lists and their tables and sets
		/// _cleared. _seenUploads is left alone, so cleared uploads at Port 100 stay hidden, while
		/// uploads still below 100 reappear on the next tick.
		/// </summary>
		private void OnClearClick(object sender, System.EventArgs e)
		{
			Monitor.Enter(_refreshLock);			
			this.hatUploadItems.Clear();

			this._knownDownloads.Clear();
			this._currentDownloads.Clear();
			this._cleared = true;

			uploadsListView.Items.Clear();
			downloadsListView.Items.Clear();

			Monitor.Exit(_refreshLock);
		}

		/// <summary>
		/// Opens the folder only when exactly one row is selected.
		/// </summary>
		private void OnUploadsDoubleClick(object sender, System.EventArgs e)
		{
			if (uploadsListView.SelectedItems.Count == 1)
			{
				OpenUploadFolder(sender, e);
			}
		}

		/// <summary>
		/// Clicking the current sort column flips between ascending and descending, and any other
		/// column sorts ascending. The upload map is rebuilt after sorting because rows have moved.
		/// </summary>
		private void OnUploadsColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				this._uploadSortColumn = e.Column;
				if (e.Column == this._uploadSorter.SortColumn)
				{
					if (this._uploadSorter.Order == System.Windows.Forms.SortOrder.Ascending)
					{
						this._uploadSorter.Order = System.Windows.Forms.SortOrder.Descending;
					}
					else
					{
						this._uploadSorter.Order = System.Windows.Forms.SortOrder.Ascending;
					}
				}
				else
				{
					this._uploadSorter.SortColumn = e.Column;
					this._uploadSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				}
				this.uploadsListView.Sort();

                this.UpdateItemIndexes(this.uploadsListView, this.hatUploadItems);
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9043: " + ex.ToString());
			}
		}

		/// <summary>
		/// Uses the same toggle as uploads; no index map is kept for downloads, because their rows
		/// are rebuilt on every refresh.
		/// </summary>
		private void OnDownloadsColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			try
			{
				this._downloadSortColumn = e.Column;
				if (e.Column == this._downloadSorter.SortColumn)
				{
                    if (this._downloadSorter.Order == System.Windows.Forms.SortOrder.Ascending)
					{
						this._downloadSorter.Order = System.Windows.Forms.SortOrder.Descending;
					}
					else
					{
						this._downloadSorter.Order = System.Windows.Forms.SortOrder.Ascending;
					}
				}
				else
				{
					this._downloadSorter.SortColumn = e.Column;
					this._downloadSorter.Order = System.Windows.Forms.SortOrder.Ascending;
				}
				this.downloadsListView.Sort();
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9044: " + ex.ToString());
			}
		}

		/// <summary>
		/// Cancel is always disabled here; only OnUploadsContextMenuPopup enables it.
		/// </summary>
		private void OnUploadsSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (uploadsListView.SelectedItems.Count > 0)
			{
				 openUploadFolderMenuItem.Enabled = true;
				 cancelUploadMenuItem.Enabled = false;
			}
			else
			{
				 openUploadFolderMenuItem.Enabled = false;
				 cancelUploadMenuItem.Enabled = false;
			}
		}

		private void OnDownloadsSelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (downloadsListView.SelectedItems.Count > 0)
			{
				openDownloadFolderMenuItem.Enabled = true;
				removeDownloadMenuItem.Enabled = true;
			}
			else
			{
				openDownloadFolderMenuItem.Enabled = false;
				removeDownloadMenuItem.Enabled = false;
			}
		}

		private void OnOpenUploadFolderClick(object sender, System.EventArgs e)
		{
			if (uploadsListView.SelectedItems.Count == 1)
			{
				OpenUploadFolder(sender, e);
			}
		}

		/// <summary>
		/// For each selected upload, cancels it locally by ServerId and sends a CancelTransfer
		/// message carrying that id to the peer named by ClientId.
		/// </summary>
		private void OnCancelUploadClick(object sender, System.EventArgs e)
		{
			foreach ( ListViewItem item in uploadsListView.SelectedItems)
			{
				PeerInfo record = (PeerInfo) item.Tag;

				TransferManager.CancelEntry(record.ServerId);

				ConnectionEntry entry = new ConnectionEntry();
                entry.TransferId = record.ServerId;
                PeerGateway.SendData(record.ClientId, ObjectTypes.CancelTransfer, entry);
			}		
        }

		/// <summary>
		/// Works like cancelling an upload, but stops the item through StopItem with false before
		/// notifying the peer.
		/// </summary>
		private void OnCancelDownloadClick(object sender, System.EventArgs e)
		{
			foreach ( ListViewItem item in downloadsListView.SelectedItems)
			{
				PeerInfo record = (PeerInfo) item.Tag;

				TransferManager.StopItem(record.ServerId, false);

				ConnectionEntry entry = new ConnectionEntry();
				entry.TransferId = record.ServerId;
				PeerGateway.SendData(record.ClientId, ObjectTypes.CancelTransfer, entry);
			}
		}

		private void OnRemoveDownloadClick(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Opens Explorer on the folder cell, subitem 1, of the single selected row, with a
		/// backslash appended to the folder text. Any error is traced as 9045 rather than shown.
		/// </summary>
		private void OpenUploadFolder(object sender, System.EventArgs e)
		{
			try
			{
				if (uploadsListView.SelectedItems.Count == 1)
				{
					ListViewItem.ListViewSubItem subItem = uploadsListView.SelectedItems[0].SubItems[1];
					string x = subItem.Text;
					System.Diagnostics.Process.Start("explorer.exe", x + "\\");
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9045: " + ex.ToString());
			}
		}

		/// <summary>
		/// Works like OpenUploadFolder for the downloads list, whose folder is also subitem 1;
		/// errors are traced as 9046.
		/// </summary>
		private void OpenDownloadFolder(object sender, System.EventArgs e)
		{
			try
			{
				if (downloadsListView.SelectedItems.Count == 1)
				{
				    ListViewItem.ListViewSubItem subItem = downloadsListView.SelectedItems[0].SubItems[1];
					string x = subItem.Text;
					System.Diagnostics.Process.Start("explorer.exe", x + "\\");
				}
			}
			catch (System.Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9046: " + ex.ToString());
			}
		}

		private void OnDownloadsDoubleClick(object sender, System.EventArgs e)
		{
			if (downloadsListView.SelectedItems.Count == 1)
			{
				OpenDownloadFolder(sender, e);
			}
        }

		/// <summary>
		/// Enables Cancel only if some selected upload has a Port from 0 to 99. For example,
		/// selected Ports 100 and 100 leave it disabled, while 40 and 100 enable it.
		/// </summary>
		private void OnUploadsContextMenuPopup(object sender, System.EventArgs e)
		{
			cancelUploadMenuItem.Enabled = false;
			foreach (ListViewItem item in uploadsListView.SelectedItems)
			{
				PeerInfo record = (PeerInfo) item.Tag;
				if ((record.Port >= 0) && (record.Port<100))
				{
					cancelUploadMenuItem.Enabled = true;
					break;
				}
			}
		}

		/// <summary>
		/// Rewrites each known ServerId's row index from that row's current position; rows whose id
		/// is not in the table are not added. Every row's Tag must hold a PeerInfo, or the cast
		/// throws.
		/// </summary>
		private void UpdateItemIndexes(System.Windows.Forms.ListView listView, System.Collections.Hashtable indexes)
		{
			foreach (ListViewItem item in listView.Items )
			{
                PeerInfo record = (PeerInfo) item.Tag;
                if (indexes.Contains(record.ServerId.ToString()))
                {
                    indexes[record.ServerId.ToString()] = item.Index;
                }
			}
		}

		#endregion
	}
}
