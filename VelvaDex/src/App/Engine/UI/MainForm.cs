/*
 * Builds the main window: a small fixed-size form that shows a status line and a two-menu bar,
 * plus a tray icon that uses the same icon as the window. The constructor first runs the designer
 * layout, then loads the icon from resources, then fills every menu caption from the localized
 * strings and shows the logged-off status. The menu items are public so that outside code can
 * attach Click handlers and switch their Enabled state. The form itself handles Options, the relay
 * usage window and closing. The relay item copies the Transfers item's enabled state each time the
 * Actions menu opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Localization;

namespace App.Engine.UI
{
	/// <summary>
	/// The main window with its menu, and the tray icon. The start code hooks the engine's
	/// handlers to the items' Click events and to the tray icon's DoubleClick.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		public MenuItem AccountItem;
		public MenuItem ConnectItem;
		public MenuItem DisconnectItem;
		public MenuItem SharedFilesItem;
		public MenuItem SearchItem;
		public MenuItem TransfersItem;
		public MenuItem ChatItem;
		public MenuItem OptionsItem;
		public MenuItem AboutItem;
		public MenuItem ExitItem;
		/// <summary>
		/// This class never assigns these two windows; they are public so that outside code can set
		/// and use them.
		/// </summary>
		public ConnectForm ConnectWindow;
		public TransfersForm DownloadsWindow;

		private MainMenu mainMenu;
		private MenuItem fileMenu;
		private MenuItem actionsMenu;
		private MenuItem relayItem;
		/// <summary>
		/// Created on the first relay click and reused on later clicks.
		/// </summary>
		private RelayUsageForm relayWindow;
		private NotifyIcon trayIcon;
		private Label statusLabel;
		private System.ComponentModel.IContainer components;

		public MainForm()
		{
			InitializeComponent();

			// This must run after InitializeComponent, because trayIcon is created there and is
			// given the window's icon two lines below.
			ResourceManager resources = new ResourceManager(ResourceNames.Background, Assembly.GetExecutingAssembly());
			this.Icon = (Icon)resources.GetObject(ResourceNames.TrayIcon1);
			trayIcon.Icon = this.Icon;

			LocalizedStrings strings = LocalizedStrings.Instance();
			fileMenu.Text = strings.GetConsoleMenuFile();
			actionsMenu.Text = strings.GetConsoleMenuActions();
			AccountItem.Text = strings.AccountMenuText;
			ConnectItem.Text = strings.LoginButton;
			DisconnectItem.Text = strings.GetLogOffMenuText();
			OptionsItem.Text = strings.SD_TROUBLE_TEXT1;
			AboutItem.Text = strings.AboutMenuText;
			ExitItem.Text = strings.ExitMenuText;
			SharedFilesItem.Text = strings.GetMySharedFoldersMenuText();
			SearchItem.Text = strings.SearchMenuText;
			TransfersItem.Text = strings.SD_TRAY_MNU_TRANSFERS;
			relayItem.Text = strings.TrayMenuRelay;
			ChatItem.Text = strings.GetMyContactsMenuText();
			// Going through the property makes the tray tooltip start with the same text as the
			// label.
			StatusText = strings.SD_TRAY_TOOLTIP_OFF;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The status line of the window; the tray tooltip shows it too (a tooltip holds at most
		/// 63 characters).
		/// </summary>
		public string StatusText
		{
			get { return statusLabel.Text; }
			set
			{
				statusLabel.Text = value;
				// The label keeps the full text, but the tooltip is cut: a 70-character status
				// shows only its first 63 characters. The value must not be null, because Length
				// is read here.
				trayIcon.Text = value.Length > 63 ? value.Substring(0, 63) : value;
			}
		}

		public NotifyIcon GetTrayIcon()
		{
			return trayIcon;
		}

		public void ShowMainWindow()
		{
			// Show, then restore, then Activate: this brings a hidden or minimized window back to
			// normal size and in front.
			Show();
			WindowState = FormWindowState.Normal;
			Activate();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.fileMenu = new System.Windows.Forms.MenuItem();
			this.actionsMenu = new System.Windows.Forms.MenuItem();
			this.AccountItem = new System.Windows.Forms.MenuItem();
			this.ConnectItem = new System.Windows.Forms.MenuItem();
			this.DisconnectItem = new System.Windows.Forms.MenuItem();
			this.OptionsItem = new System.Windows.Forms.MenuItem();
			this.AboutItem = new System.Windows.Forms.MenuItem();
			this.ExitItem = new System.Windows.Forms.MenuItem();
			this.SharedFilesItem = new System.Windows.Forms.MenuItem();
			this.SearchItem = new System.Windows.Forms.MenuItem();
			this.TransfersItem = new System.Windows.Forms.MenuItem();
			this.ChatItem = new System.Windows.Forms.MenuItem();
			this.relayItem = new System.Windows.Forms.MenuItem();
			this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.statusLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] { this.fileMenu, this.actionsMenu });
			this.fileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.AccountItem, this.ConnectItem, this.DisconnectItem, new MenuItem("-"),
				this.OptionsItem, this.AboutItem, new MenuItem("-"), this.ExitItem });
			this.actionsMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.SharedFilesItem, this.SearchItem, this.TransfersItem, this.relayItem, this.ChatItem });
			this.actionsMenu.Popup += new System.EventHandler(this.OnActionsPopup);
			this.relayItem.Click += new System.EventHandler(this.OnRelayClick);
			// Logged off at start: the items that need a log-on are disabled.
			this.DisconnectItem.Enabled = false;
			this.SharedFilesItem.Enabled = false;
			this.SearchItem.Enabled = false;
			this.TransfersItem.Enabled = false;
			this.relayItem.Enabled = false;
			this.ChatItem.Enabled = false;
			this.OptionsItem.Click += new System.EventHandler(this.OnOptionsClick);
			// 
			// trayIcon
			// 
			this.trayIcon.Visible = true;
			// 
			// statusLabel
			// 
			this.statusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.ClientSize = new System.Drawing.Size(360, 96);
			this.Controls.Add(this.statusLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "VelvaDex";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
			this.ResumeLayout(false);
		}
		#endregion

		private void OnOptionsClick(object sender, System.EventArgs e)
		{
			PreferencesForm preferences = new PreferencesForm();
			// The dialog is modal; because a form shown with ShowDialog is not disposed when it
			// closes, it is disposed here.
			preferences.ShowDialog();
			preferences.Dispose();
		}

		// The relay usage is the logged-on user's, as the transfers are.
		private void OnActionsPopup(object sender, System.EventArgs e)
		{
			// The value is copied when the menu opens, so relayItem follows whatever outside code
			// has set on TransfersItem without a separate update.
			relayItem.Enabled = TransfersItem.Enabled;
		}

		private void OnRelayClick(object sender, System.EventArgs e)
		{
			if (relayWindow == null)
			{
				relayWindow = new RelayUsageForm();
			}
			// The view is refreshed before every show, so a reused window shows current data.
			relayWindow.RefreshView();
			relayWindow.Show();
			relayWindow.Activate();
		}

		// Closing the window by hand goes through Exit, so the engine shuts down as it does from
		// the menu (and the exit can still be declined).
		private void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			// Other close reasons, such as Windows shutdown or Application.Exit, are not cancelled
			// and close the form directly.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				ExitItem.PerformClick();
			}
		}
	}
}
