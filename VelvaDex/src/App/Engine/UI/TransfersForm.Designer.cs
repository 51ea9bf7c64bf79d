using System;
using System.Windows.Forms;
using Chat.Engine;

namespace App.Engine.UI
{
	public partial class TransfersForm
	{
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.uploadsTabPage = new System.Windows.Forms.TabPage();
			this.uploadsLabel = new System.Windows.Forms.Label();
			this.uploadsListView = new System.Windows.Forms.ListView();
			this.uploadsContextMenu = new System.Windows.Forms.ContextMenu();
			this.openUploadFolderMenuItem = new System.Windows.Forms.MenuItem();
			this.cancelUploadMenuItem = new System.Windows.Forms.MenuItem();
			this.downloadsTabPage = new System.Windows.Forms.TabPage();
			this.downloadsLabel = new System.Windows.Forms.Label();
			this.downloadsListView = new System.Windows.Forms.ListView();
			this.downloadsContextMenu = new System.Windows.Forms.ContextMenu();
			this.openDownloadFolderMenuItem = new System.Windows.Forms.MenuItem();
			this.removeDownloadMenuItem = new System.Windows.Forms.MenuItem();
			this.clearButton = new System.Windows.Forms.Button();
			this.closeButton = new System.Windows.Forms.Button();
			this.refreshTimer = new System.Windows.Forms.Timer(this.components);
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.tabControl.SuspendLayout();
			this.uploadsTabPage.SuspendLayout();
			this.downloadsTabPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.uploadsTabPage);
			this.tabControl.Controls.Add(this.downloadsTabPage);
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(584, 352);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.ResetMenuItems);
			// 
			// uploadsTabPage
			// 
			this.uploadsTabPage.Controls.Add(this.uploadsListView);
			this.uploadsTabPage.Controls.Add(this.uploadsLabel);
			this.uploadsTabPage.Name = "uploadsTabPage";
			this.uploadsTabPage.Size = new System.Drawing.Size(576, 326);
			// 
			// uploadsLabel
			// 
			this.uploadsLabel.Location = new System.Drawing.Point(8, 8);
			this.uploadsLabel.Name = "uploadsLabel";
			this.uploadsLabel.Size = new System.Drawing.Size(560, 16);
			// 
			// uploadsListView
			// 
			this.uploadsListView.ContextMenu = this.uploadsContextMenu;
			this.uploadsListView.FullRowSelect = true;
			this.uploadsListView.Location = new System.Drawing.Point(8, 28);
			this.uploadsListView.Name = "uploadsListView";
			this.uploadsListView.Size = new System.Drawing.Size(560, 290);
			this.uploadsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnUploadsColumnClick);
			this.uploadsListView.SelectedIndexChanged += new System.EventHandler(this.OnUploadsSelectedIndexChanged);
			this.uploadsListView.DoubleClick += new System.EventHandler(this.OnUploadsDoubleClick);
			// 
			// uploadsContextMenu
			// 
			this.uploadsContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.openUploadFolderMenuItem, this.cancelUploadMenuItem });
			this.uploadsContextMenu.Popup += new System.EventHandler(this.OnUploadsContextMenuPopup);
			this.openUploadFolderMenuItem.Enabled = false;
			this.openUploadFolderMenuItem.Click += new System.EventHandler(this.OnOpenUploadFolderClick);
			this.cancelUploadMenuItem.Enabled = false;
			this.cancelUploadMenuItem.Click += new System.EventHandler(this.OnCancelUploadClick);
			// 
			// downloadsTabPage
			// 
			this.downloadsTabPage.Controls.Add(this.downloadsListView);
			this.downloadsTabPage.Controls.Add(this.downloadsLabel);
			this.downloadsTabPage.Name = "downloadsTabPage";
			this.downloadsTabPage.Size = new System.Drawing.Size(576, 326);
			// 
			// downloadsLabel
			// 
			this.downloadsLabel.Location = new System.Drawing.Point(8, 8);
			this.downloadsLabel.Name = "downloadsLabel";
			this.downloadsLabel.Size = new System.Drawing.Size(560, 16);
			// 
			// downloadsListView
			// 
			this.downloadsListView.ContextMenu = this.downloadsContextMenu;
			this.downloadsListView.FullRowSelect = true;
			this.downloadsListView.Location = new System.Drawing.Point(8, 28);
			this.downloadsListView.Name = "downloadsListView";
			this.downloadsListView.Size = new System.Drawing.Size(560, 290);
			this.downloadsListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.OnDownloadsColumnClick);
			this.downloadsListView.SelectedIndexChanged += new System.EventHandler(this.OnDownloadsSelectedIndexChanged);
			this.downloadsListView.DoubleClick += new System.EventHandler(this.OnDownloadsDoubleClick);
			// 
			// downloadsContextMenu
			// 
			this.downloadsContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.openDownloadFolderMenuItem, this.removeDownloadMenuItem });
			this.openDownloadFolderMenuItem.Enabled = false;
			this.openDownloadFolderMenuItem.Click += new System.EventHandler(this.OpenDownloadFolder);
			this.removeDownloadMenuItem.Enabled = false;
			this.removeDownloadMenuItem.Click += new System.EventHandler(this.OnCancelDownloadClick);
			// 
			// clearButton
			// 
			this.clearButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.clearButton.Location = new System.Drawing.Point(8, 368);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(75, 23);
			this.clearButton.TabIndex = 1;
			this.clearButton.Click += new System.EventHandler(this.OnClearClick);
			// 
			// closeButton
			// 
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(517, 368);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 2;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.OnCloseClick);
			// 
			// refreshTimer
			// 
			this.refreshTimer.Tick += new System.EventHandler(this.OnRefreshTimerTick);
			// 
			// TransfersForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(600, 400);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.tabControl);
			this.Name = "TransfersForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnFormPaint);
			this.tabControl.ResumeLayout(false);
			this.uploadsTabPage.ResumeLayout(false);
			this.downloadsTabPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
