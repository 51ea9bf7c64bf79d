/*
 * Runs the tray engine of a chat and file-sync client. Main starts tracing, a named mutex and the
 * IPC server; if the server cannot start, it forwards its command line to the engine already
 * running and quits. Otherwise it wires the main form's menu, the IPC server, the peer network and
 * a UDP address listener to handlers on one instance, starts two timers, logs on with saved
 * settings and runs the message loop. Local IPC requests, peer packets and finished downloads
 * arrive through these handlers, which read and change the shared AppState and hand work to
 * SyncManager, TransferManager and PeerGateway. OnExit tears everything down in a fixed order and
 * ends the message loop.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.Serialization;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Microsoft.Win32;
using BRINENOR.Common.Utility;
using App.Directory.Common;
using Engine.Config;
using App.Engine.UI;
using App.Ipc;
using BRINENOR.Network.Common;
using App.Network;
using Localization;

namespace Chat.Engine
{
/// <summary>
/// Only Main creates the one instance, kept in _instance; the static timer helpers below reach the
/// timers through it and do nothing before it exists.
/// </summary>
public sealed class SyncApplication
{
					
	private static SyncApplication					_instance;
					/// <summary>
					/// Fires every 300000 ms, i.e. every 5 minutes, to force a collection and,
					/// while logged on, renew the account lease.
					/// </summary>
					private System.Timers.Timer								_gcTimer;
					/// <summary>
					/// Fires every 60000 ms, i.e. every minute, to sync local files; other code can
					/// pause it through StopSyncTimer and StartSyncTimer.
					/// </summary>
					private System.Timers.Timer								_syncTimer;
					/// <summary>
					/// Counts lease renewals that timed out in a row; any other answer resets it to
					/// 0.
					/// </summary>
					private int								_leaseRetries;
					private bool								_autoRun;
				private LocalizedStrings _strings;
				/// <summary>
				/// Static guard so that only one log-on form is open at a time; ShowOptions returns
				/// at once while it is set, and the Setup path of OnMessage sets it around its own
				/// form.
				/// </summary>
				private static bool				_settingsOpen;
				/// <summary>
				/// Handle from CreateMutex; it is closed both on the early return of Main and in
				/// OnExit.
				/// </summary>
				private static IntPtr				_mutex;

	private SyncApplication()
	{
						_strings	= LocalizedStrings.Instance();
						_settingsOpen	= false;
	}

	/// <summary>
	/// Starts the engine: the trace log; the mutex that tells the IPC clients the engine runs; the
	/// IPC server on this profile's port (taken while an engine of this profile runs, so a second one
	/// hands that engine its command line's message and ends here); the main window and its handlers;
	/// the peer network's handlers (it listens from the log-on); the virus scanner; the timers; then
	/// the saved log-on (but for Setup) and the command line's message.
	/// </summary>
	[STAThread]
	static void Main(string[] args)
	{
						// Every Trace line of the program, including the numbered error lines
						// below, goes to Applog.txt in the app data folder; AutoFlush writes each
						// line out at once instead of holding it in a buffer.
						Trace.Listeners.Add(new FileTraceListener(Path.Combine(AppStorage.AppDataFolder, "Applog.txt")));
						Trace.AutoFlush = true;

						// Created before the IPC server starts and owned by this thread from the
						// start; the name comes from StringDecoder and is interned.
						_mutex = NativeMethods.CreateMutex(IntPtr.Zero, true, string.Intern(App.Ipc.StringDecoder.Decode("", 1432214357)));

						_instance = new SyncApplication();
						// Unhandled exceptions on the UI thread are only logged by
						// OnThreadException, so the message loop keeps running.
						Application.ThreadException += new ThreadExceptionEventHandler(_instance.OnThreadException);
						// A Windows log-off or shutdown goes through OnExit without the exit
						// prompt; see the sender check there.
						SystemEvents.SessionEnding += new SessionEndingEventHandler(_instance.OnSessionEnding);

						App.Ipc.IpcServer server = App.Ipc.IpcServer.GetInstance();
						try
						{
							// Start throws while another engine of this profile holds the port,
							// and that failure is what sends this process down the forwarding
							// path.
							server.Start();
						}
						catch (Exception ex)
						{
							Trace.WriteLine("9001: " + ex.ToString());
							// A second start without a message just quits; one with a message
							// connects as a client and forwards its arguments.
							if (ParsedMessage.Parse(args) != null)
							{
								// The engine of this profile runs: it carries out the message.
								App.Ipc.ConnectionManager.Connect();
								// Waits at most 50 times 100 ms, about 5 seconds, for the client
								// connection's listener; the message is sent whether or not it
								// appeared.
								for (int i = 0; i < 50 && App.Ipc.ConnectionManager.Listener == null; i++)
								{
									Thread.Sleep(100);
								}
								// The raw argument array is serialized; the running engine parses
								// it again in OnIpcData under MessageTypes.CommandLine.
								App.Ipc.ConnectionManager.SendMessage(Guid.Empty, Guid.Empty, App.Ipc.MessageTypes.CommandLine, BinarySerializer.Serialize(args));
							}
							NativeMethods.CloseHandle(_mutex);
							return;
						}

						AppState.MainForm = new MainForm();
						// Account and Connect both open the log-on flow in ShowOptions, Search and
						// Chat both open the connect window, and a double click on the tray icon
						// opens both the connect and the downloads window.
						AppState.MainForm.AccountItem.Click += new EventHandler(_instance.ShowOptions);
						AppState.MainForm.ConnectItem.Click += new EventHandler(_instance.ShowOptions);
						AppState.MainForm.DisconnectItem.Click += new EventHandler(_instance.OnLogoff);
						AppState.MainForm.SharedFilesItem.Click += new EventHandler(_instance.ShowShareWizard);
						AppState.MainForm.SearchItem.Click += new EventHandler(_instance.ShowConnect);
						AppState.MainForm.ChatItem.Click += new EventHandler(_instance.ShowConnect);
						AppState.MainForm.TransfersItem.Click += new EventHandler(_instance.ShowDownloads);
						AppState.MainForm.AboutItem.Click += new EventHandler(_instance.ShowAbout);
						AppState.MainForm.ExitItem.Click += new EventHandler(_instance.OnExit);
						AppState.MainForm.GetTrayIcon().DoubleClick += new EventHandler(_instance.ShowConnectAndDownloads);

						// From here on, IPC data and new local connections come to this instance;
						// AppState.IpcHost lets OnExit and the transfer code reach the server.
						server.DataReceived += new App.Ipc.MessageReceivedHandler(_instance.OnIpcData);
						server.NewConnection += new App.Ipc.ConnectionAcceptedHandler(_instance.OnIpcConnected);
						AppState.IpcHost = server;

						// The peer network's events are wired before the log-on below, so the
						// handlers are in place when peers start sending.
						AppState.Network = App.Network.ConnectionManager.GetInstance();
						AppState.Network.DataReceived += new PeerDataHandler(_instance.OnPeerData);
						AppState.Network.ConnectionChanged += new PeerStateHandler(_instance.OnPeerConnected);
						AppState.Network.DownloadCompleted += new DownloadCompletedHandler(_instance.OnFileDownloaded);

						// The virus scanner of the downloads, then its update.
						try
						{
							// The scanner's location comes from a local-machine registry value. If
							// reading it or AVInitialize throws, the error is logged as 9013 and
							// the IsVirusScannerLoaded assignment never runs.
							BrowserRegistry registry = new BrowserRegistry();
							AppState.IsVirusScannerLoaded = NativeMethods.AVInitialize(registry.ReadLocalMachineValue());
						}
						catch (Exception ex)
						{
							Trace.WriteLine("9013: " + ex.ToString());
						}
						// The update thread starts after the scanner flag is set, because
						// RunAvUpdate does nothing unless it is true; as a background thread it
						// does not keep the process alive.
						Thread update = new Thread(new ThreadStart(RunAvUpdate));
						update.IsBackground = true;
						update.Start();
						AppState.LocalNetwork = new UdpListener();
						AppState.LocalNetwork.AddressReceived += new PeerAddressHandler(_instance.OnPeerAddress);

						// System.Timers.Timer raises Elapsed on thread-pool threads, so both
						// handlers run off the UI thread and stop their own timer while they work.
						_instance._gcTimer = new System.Timers.Timer(300000);
						_instance._gcTimer.Elapsed += new ElapsedEventHandler(_instance.OnGcTimerElapsed);
						_instance._gcTimer.Start();
						_instance._syncTimer = new System.Timers.Timer(60000);
						_instance._syncTimer.Elapsed += new ElapsedEventHandler(_instance.OnSyncTimerElapsed);
						_instance._syncTimer.Start();

						// The arguments are parsed again here. A Setup message skips the saved
						// log-on, because OnMessage then runs the account and log-on forms itself.
						ParsedMessage message = ParsedMessage.Parse(args);
						if (message == null || message.Type != MessageKind.Setup)
						{
							// The log-on runs before OnMessage, so a message other than Open finds
							// IsLoggedOn set whenever the saved settings worked.
							_instance.OnLogin(null, null);
						}
						if (message != null)
						{
							_instance.OnMessage(message);
						}

						// Blocks until OnExit calls Application.Exit.
						Application.Run(AppState.MainForm);
	}

	private void OnThreadException(Object sender, ThreadExceptionEventArgs e)
	{
		// Only logs, as 9003; the exception is not rethrown.
		Trace.WriteLine("9003: " + e.Exception.ToString());
	}

	private void OnSessionEnding(object sender, SessionEndingEventArgs e)
	{
		// Passing this as sender makes OnExit skip the exit confirmation while Windows ends the
		// session.
		OnExit(this, null);
	}
	
	// Garbage Collect Timer Tick
	private void OnGcTimerElapsed(object sender, ElapsedEventArgs e)
	{
						try
						{
							// Stopped while working so a slow lease call cannot overlap the next
							// tick; the finally block restarts it on every path, the early returns
							// included.
							_gcTimer.Stop();

							// reign in the guts and release some memory
							GC.Collect();
							
							// While logged off, the tick only collects memory.
							if (!AppState.IsLoggedOn)
							{
								return;
							}

							// Renew the lease.
							LeaseRequest request = new LeaseRequest();
							// The lease is renewed under the profile's Id in string form.
							request.Id = AppState.Profiles.Id.ToString();

							LeaseResponse response = AccountService.RenewLease( request );

							// A timeout is forgiven up to three times in a row. With _leaseRetries
							// at 0, 1 and 2 it is raised to 1, 2 and 3, and the tick returns
							// before the reset below. The fourth timeout in a row falls through
							// and, not being Success, logs off.
							if (response.Code == ResultCode.Timeout)
							{
								if (_leaseRetries < 3)
								{
									_leaseRetries++;
									return;
								}
							}
							
							// Any code other than Success, or a fourth timeout, logs off and puts
							// the menu in the logged-off state; a Success stores the new interval,
							// expiry, limit and token on the profile's lease.
							if (response.Code != ResultCode.Success)
							{
								SyncManager.LogOff();
								
								AppState.MainForm.DisconnectItem.Enabled = false;
								AppState.MainForm.ConnectItem.Enabled = true;
								AppState.MainForm.AccountItem.Enabled = true;
								
								// Clear all controls
								AppState.MainForm.SharedFilesItem.Enabled = false;
								AppState.MainForm.SearchItem.Enabled = false;
								AppState.MainForm.TransfersItem.Enabled = false;
								AppState.MainForm.ChatItem.Enabled = false;
								AppState.MainForm.OptionsItem.Enabled = true;

								LocalizedStrings strings = LocalizedStrings.Instance();
								AppState.MainForm.StatusText = strings.SD_TRAY_TOOLTIP_OFF;
								// The downloads window, if one exists, is closed along with the
								// session.
								if (AppState.MainForm.DownloadsWindow != null)
								{
									AppState.MainForm.DownloadsWindow.Close();
								}
							} 
							else
							{
								AppState.Profiles.Lease.Configure(
									response.Interval,
									response.Expiry,
									response.Limit,
									response.Token);
							}

							// Reached after a Success and after a logged-off failure, so the next
							// timeout starts counting from zero.
							_leaseRetries = 0;
						}
						catch (Exception ex)
						{
							// Errors, the lease call's included, are logged as 9004, and the timer
							// still restarts.
							Trace.WriteLine("9004: " + ex.ToString());
						}
						finally
						{
							_gcTimer.Start();
						}
	}
	
	// Configure tick
	public void ShowOptions(object sender, EventArgs e)
	{
					
						// Returns at once while a log-on form is already open.
						if (_settingsOpen)
						{
							return;
						}

						XmlConfigStore c = new XmlConfigStore();

						// With no backup folders configured, the account form comes first; if its
						// canClose is set afterwards, the log-on form is not shown.
						if (c.BackupFolderCount == 0)
						{
							// Display the account form if necessary.
							AccountForm account = new AccountForm();
							account.ShowDialog();
							account.Close();
							account.Dispose();

							if (account.canClose)
							{
								return;
							}
						}

						// The flag is set only around the modal log-on form, so a second call made
						// during it returns at the check above.
						_settingsOpen = true;
						LogOnForm settings = new LogOnForm();
						settings.ShowDialog();
						settings.Dispose();
						_settingsOpen = false;

						// After the form closes, its Cancel, PreviousResponse and RememberPassword
						// choose the menu state; a cancel re-enables Connect and Account and
						// leaves the other items as they were.
						if (settings.Cancel)
						{
							AppState.MainForm.ConnectItem.Enabled = true;
							AppState.MainForm.AccountItem.Enabled = true;
							return;
						}

						// After a successful log-on with a remembered password, the account item
						// stays visible but disabled and reads the log-on-as text plus the profile
						// name; otherwise it is hidden. The other items switch to the logged-on
						// state and the tooltip shows the name.
						if (settings.PreviousResponse != null && settings.PreviousResponse.Succeeded)
						{
							LocalizedStrings strings = LocalizedStrings.Instance();

							if (settings.RememberPassword)
							{
								AppState.MainForm.AccountItem.Enabled = false;
								AppState.MainForm.AccountItem.Visible = true;

								AppState.MainForm.AccountItem.Text = (strings.GetTrayLogOnAs() + AppState.Profiles.Name);
							}
							else
							{
								AppState.MainForm.AccountItem.Enabled = false;
								AppState.MainForm.AccountItem.Visible = false;
							}

							AppState.MainForm.SharedFilesItem.Enabled = true;
							AppState.MainForm.ConnectItem.Enabled = false;
							AppState.MainForm.AccountItem.Enabled = false;
							AppState.MainForm.DisconnectItem.Enabled = true;
							AppState.MainForm.SearchItem.Enabled = true;
							AppState.MainForm.TransfersItem.Enabled = true;
							AppState.MainForm.ChatItem.Enabled = true;
							AppState.MainForm.OptionsItem.Enabled = true;
							AppState.MainForm.StatusText = string.Format(strings.SD_TRAY_TOOLTIP_ON, AppState.Profiles.Name);
							MessageDialogs.ShowNotice();
							return;
						}

						// Neither cancelled nor successful: the menu goes to the logged-off state,
						// and the tooltip is left as it was.
						AppState.MainForm.SharedFilesItem.Enabled = false;
						AppState.MainForm.DisconnectItem.Enabled = false;
						AppState.MainForm.SearchItem.Enabled = false;
						AppState.MainForm.ConnectItem.Enabled = true;
						AppState.MainForm.AccountItem.Enabled = true;
						AppState.MainForm.TransfersItem.Enabled = false;
						AppState.MainForm.ChatItem.Enabled = false;
						AppState.MainForm.OptionsItem.Enabled = true;
	}
	
	// Log in tick.
	private void OnLogin(object sender, EventArgs e)
	{
						// Logs on with the saved settings; StaticFolder is null when none are
						// stored, and then the method changes nothing.
						XmlConfigStore c = new XmlConfigStore();

						Hashtable h = c.StaticFolder;
						if (h != null)
						{
							DirectoryEntry nd = new DirectoryEntry();
							// Key, text and password are read from the saved table under the
							// SettingKeys constants.
							nd.Key = (string) h[SettingKeys.SettingKey01];
							nd.Text = (string) h[SettingKeys.SettingKey02];
							nd.Password = (string) h[SettingKeys.Password];

							// On failure only the menu goes to the logged-off state; the tooltip
							// is left as it was and no dialog is shown.
							ConfigRecord result = SyncManager.Login(nd);
							if (!result.Succeeded)
							{
								// Login Failed.
								AppState.MainForm.DisconnectItem.Enabled = false;
								AppState.MainForm.SharedFilesItem.Enabled = false;
								AppState.MainForm.SearchItem.Enabled = false;
								AppState.MainForm.ConnectItem.Enabled = true;
								AppState.MainForm.AccountItem.Enabled = true;
								AppState.MainForm.TransfersItem.Enabled = false;
								AppState.MainForm.ChatItem.Enabled = false;
								AppState.MainForm.OptionsItem.Enabled = true;
								return;
							}

							LocalizedStrings n = LocalizedStrings.Instance();

							// The same logged-on state as after a successful ShowOptions, except
							// that the account item keeps its visibility.
							AppState.MainForm.ConnectItem.Enabled = false;
							AppState.MainForm.AccountItem.Enabled = false;
							AppState.MainForm.DisconnectItem.Enabled = true;
							AppState.MainForm.SharedFilesItem.Enabled = true;
							AppState.MainForm.SearchItem.Enabled = true;
							AppState.MainForm.TransfersItem.Enabled = true;
							AppState.MainForm.ChatItem.Enabled = true;
							AppState.MainForm.OptionsItem.Enabled = true;
							AppState.MainForm.StatusText = string.Format(n.SD_TRAY_TOOLTIP_ON, AppState.Profiles.Name);
							MessageDialogs.ShowNotice();
						}
	}

	// Log off tick
	private void OnLogoff(object sender, EventArgs e)
	{
						LocalizedStrings n = LocalizedStrings.Instance();
						IWin32Window parent = null;

						// The caption is a localized string, and only the No button cancels the
						// log-off.
						DialogResult dgr = MessageBox.Show(parent, n.GetLogOffPrompt(), string.Intern(Localizer.GetString("", 1718881852)), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
						if (dgr == DialogResult.No)
						{
							return;
						}

						// After SyncManager.LogOff, the menu, the tooltip and the downloads window
						// are set as after a failed lease renewal.
						SyncManager.LogOff();
								
						AppState.MainForm.DisconnectItem.Enabled = false;
						AppState.MainForm.ConnectItem.Enabled = true;
						AppState.MainForm.AccountItem.Enabled = true;
						AppState.MainForm.SharedFilesItem.Enabled = false;
						AppState.MainForm.SearchItem.Enabled = false;
						AppState.MainForm.TransfersItem.Enabled = false;
						AppState.MainForm.ChatItem.Enabled = false;
						AppState.MainForm.OptionsItem.Enabled = true;
						AppState.MainForm.StatusText = n.SD_TRAY_TOOLTIP_OFF;
						if (AppState.MainForm.DownloadsWindow != null)
						{
							AppState.MainForm.DownloadsWindow.Close();
						}
	}

	// Exit tick
	private void OnExit(object sender, EventArgs e)
	{
						// Only a call from outside, such as the Exit menu item, can prompt;
						// OnSessionEnding passes this and goes straight to shutdown. The prompt is
						// also skipped when the user settings hide it.
						if (sender != this)
						{
							UserSettings settings = new UserSettings();
							if (!settings.HideExitWarning)
							{
								// Confirm exit.
								ExitConfirmationForm x = new ExitConfirmationForm();
								DialogResult dr = x.ShowDialog();
								if (dr == DialogResult.No)
								{
									return;
								}
							}
						}

						// Local IPC clients are told first, while the IPC server still runs; it is
						// stopped further down.
						ImPacketSender.SendShutdownNotice();

						// The lease timer is closed so that no renewal starts during the teardown.
						if (_instance._gcTimer != null)
						{
							_instance._gcTimer.Close();
						}

						// The log-off comes before the IPC server, the UDP listener and the peer
						// network stop, and each of these is checked for null.
						if (AppState.IsLoggedOn)
						{
							SyncManager.LogOff();
						}

						if (AppState.IpcHost != null)
						{
							AppState.IpcHost.Stop();
						}

						if (AppState.LocalNetwork != null)
						{
							AppState.LocalNetwork.CloseAll();
						}

						if (AppState.Network != null)
						{
							AppState.Network.Stop();
						}

						if (AppState.MainForm != null)
						{
							// Hidden before Dispose so the icon leaves the notification area at
							// once.
							AppState.MainForm.GetTrayIcon().Visible = false;
							NotifyIcon trayIcon = AppState.MainForm.GetTrayIcon();
							trayIcon.Dispose();
						}

						try
						{
							// Errors from releasing the scanner are swallowed, so they cannot
							// block the exit.
							if (AppState.IsVirusScannerLoaded)
							{
								NativeMethods.AVRelease();
							}
						}
						catch
						{
						}

						// Runs only when _autoRun is set; a registry error is logged as 9005 and
						// the exit goes on.
						if (_autoRun)
						{
							// Release Auto Run
							try
							{
								BrowserRegistry c = new BrowserRegistry();
								c.SetUserValue(false, "");
							}
							catch (Exception x)
							{
								Trace.WriteLine("9005: " + x.ToString());
							}
						}

						// The mutex handle is closed last, just before ExitThread and Exit end the
						// message loop that Application.Run started in Main.
						NativeMethods.CloseHandle(_mutex);

						Application.ExitThread();
						Application.Exit();

	}

	private void ShowDownloads(object sender, EventArgs e)
	{
		try
		{
			// A visible downloads window is restored from minimized and brought forward; otherwise
			// DownloadsLauncher opens one.
			if (AppState.MainForm.DownloadsWindow != null && AppState.MainForm.DownloadsWindow.Visible)
			{
				// Setting TopMost around Show and Activate and then clearing it raises the window
				// above the others without keeping it on top.
				AppState.MainForm.DownloadsWindow.TopMost = true;
				AppState.MainForm.DownloadsWindow.WindowState = FormWindowState.Normal;
				AppState.MainForm.DownloadsWindow.Show();
				AppState.MainForm.DownloadsWindow.Activate();
				AppState.MainForm.DownloadsWindow.TopMost = false;
			}
			else
			{
				new DownloadsLauncher().Open();
			}
		}
		catch(Exception ex)
		{
			Trace.WriteLine("9006: " + ex.ToString());
		}
	}
	
	/// <summary>
	/// Used by the tray icon's double click; the two windows are opened in turn.
	/// </summary>
	private void ShowConnectAndDownloads(object sender, EventArgs e)
	{
		ShowConnect(sender, e);
		ShowDownloads(sender, e);
	}

	private void ShowConnect(object sender, EventArgs e)
	{
		try
		{
			ConnectForm ftv = AppState.MainForm.ConnectWindow;
			// A new ConnectForm is made only when none exists or it is hidden, and only while
			// logged on; while logged off, a Yes to the question opens ShowOptions.
			if (ftv == null || !AppState.MainForm.ConnectWindow.Visible)
			{
				if (AppState.IsLoggedOn)
				{
					AppState.MainForm.ConnectWindow = new ConnectForm();
				}
				else
				{
					DialogResult dgr = MessageBox.Show(null, _strings.ConsoleNotLoggedOn, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dgr == DialogResult.Yes)
					{
						ShowOptions(null, null);
					}
				}
			}

			// Checked again because ShowOptions may have logged on in between; if still logged
			// off, nothing is shown.
			if (!AppState.IsLoggedOn)
			{
				return;
			}

			AppState.MainForm.ConnectWindow.TopMost = true;
			AppState.MainForm.ConnectWindow.WindowState = FormWindowState.Normal;
			AppState.MainForm.ConnectWindow.Show();
			AppState.MainForm.ConnectWindow.Activate();
			AppState.MainForm.ConnectWindow.TopMost = false; // Mimic SetForegroundWindow();
		}
		catch(Exception ex)
		{
			Trace.WriteLine("9007: " + ex.ToString());
		}
		
	}

	// The share wizard: a folder becomes a shared folder.
	private void ShowShareWizard(object sender, EventArgs e)
	{
						// Modal; the form is disposed once it closes.
						ShareFolderForm wizard = new ShareFolderForm();
						wizard.ShowDialog();
						wizard.Dispose();
	}

	private void ShowAbout(object sender, EventArgs e)
	{
						// Modeless, so the call returns at once and the form lives on its own.
						AboutForm af = new AboutForm();
						af.Show();
	}

	// Handle messages passed to the application.
	private void OnMessage(ParsedMessage e)
	{
						try
						{
							// For Setup with backup folders already configured, StartupLauncher
							// runs and the log-on form is not shown.
							if (e.Type == MessageKind.Setup)
							{
								AppState.MainForm.ShowMainWindow();
									
								XmlConfigStore c = new XmlConfigStore();
								if(c.BackupFolderCount != 0)
								{
									new StartupLauncher().Run();
									return;
								}

								// Otherwise the account form runs and the settings are reloaded;
								// only if a folder exists now does the log-on form follow, guarded
								// by _settingsOpen as in ShowOptions.
								AccountForm account = new AccountForm();
								account.ShowDialog();
								account.Close();
								account.Dispose();
								c.Reload();
									
								if(c.BackupFolderCount <= 0)
								{
									// Try again later.
									return;
								}

								_settingsOpen = true;
								LogOnForm settings = new LogOnForm();
								settings.ShowDialog();
								settings.Dispose();
								_settingsOpen = false;
								return;
							}

							// Every kind but Open needs a log-on; while logged off, the user gets
							// the info dialog and the message is dropped.
							if (!AppState.IsLoggedOn && e.Type != MessageKind.Open)
							{
								MessageDialogs.ShowInfo();
								return;
							}

							// Import acts only when Parts has an entry, and Open, Leave and Join
							// only when its first entry is not null; any other kind ends without
							// effect.
							switch (e.Type)
							{
								case MessageKind.Import:
									if (e.Parts.Length > 0)
									{
										SyncManager.ConfirmImport( e );
									}
									return;

								case MessageKind.Open:
									if (e.Parts.Length > 0 && e.Parts[ 0 ] != null)
									{
										// Open is the only kind handled while logged off; its
										// first part is queued on WorkQueue.
										WorkQueue.Enqueue( e.Parts[ 0 ] );
									}
									return;

								case MessageKind.Leave:
									if (e.Parts.Length > 0 && e.Parts[ 0 ] != null)
									{
										SyncManager.RemoveGroup( e.Parts[ 0 ] );
									}
									return;
									
								case MessageKind.Join:
									if (e.Parts.Length > 0 && e.Parts[ 0 ] != null)
									{
										SyncManager.AddGroup( e.Parts[ 0 ] );
									}
									return;
							}
						}
						catch (Exception ex)
						{
							// Errors are logged as 9008 and the message is lost.
							Trace.WriteLine("9008: " + ex.ToString());
						}
	}

	// Handle Packets from IPC
	private void OnIpcData(Guid source, Guid target, Guid messageId, Byte[] data)
	{
						try
						{
							// Handled before the log-on check, so a second start can forward its
							// command line at any time.
							if (messageId == App.Ipc.MessageTypes.CommandLine)
							{
								// A second start of this profile hands on its command line.
								ParsedMessage message = ParsedMessage.Parse( (string[]) BinarySerializer.Deserialize( data ) );
								// BeginInvoke runs OnMessage on the main form's thread, where its
								// dialogs belong, and returns without waiting for it.
								AppState.MainForm.BeginInvoke( new SimpleCallback(delegate { OnMessage( message ); }) );
								return;
							}

							// While logged off, every other message shows the info dialog and is
							// answered only by a fresh session snapshot to the IPC clients.
							if (!AppState.IsLoggedOn)
							{
								MessageDialogs.ShowInfo();
								ImPacketSender.SendSessionSnapshot();
								return;
							}

							if (messageId == App.Ipc.MessageTypes.FileTransfer)
							{
								// File Transfer Request
								FileRequest request = new FileRequest();
								request.Deserialize( data );
								
								// The request is dropped without a message when the network does
								// not count the peer as connected.
								if (!AppState.Network.IsConnected(request.PeerId))
								{
									return;
								}

								// Check for sender quota
								if (!PeerGateway.IsOnline(request.PeerId) && AppState.Profiles.Lease.WouldExceedLimit(request.Size))
								{
									// The quota applies only when PeerGateway does not report the
									// peer online; when the lease says the size would pass its
									// limit, the user is shown the limit and the megabytes
									// downloaded, and the request ends.
									string quotaText = string.Format(_strings.RelayWillBeExceededError, AppState.Profiles.Lease.QuotaLimit, ByteConverter.ToMegabytes(AppState.Profiles.Lease.DownloadedBytes));
									MessageBox.Show(null, quotaText, string.Intern(Localizer.GetString("", 1862001299)), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
									return;
								}

								// Check free disk space
								if (NativeMethods.GetFreeDiskSpace(request.Directory) < (ulong) request.Size)
								{
									// The target directory has less free space than request.Size
									// bytes, so the request ends with a warning.
									IWin32Window owner = null;
									MessageBox.Show(owner, _strings.InsufficientDiskSpaceError, string.Intern(Localizer.GetString("", 1809941231)), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
									return;
								}

								// A known transfer with the same file name, peer and file id
								// blocks a new one unless it failed or completed with its file
								// gone. For example, an entry still running, or a Completed one
								// whose file still exists, makes the request return here.
								PeerInfo existing = TransferManager.FindTransfer(request.FileName, request.PeerId, request.FileId);
								if (existing != null &&
									(existing.Status != ItemState.Completed || File.Exists(existing.Name)) &&
									existing.Status != ItemState.Error)
								{
									return;
								}

								TransferDescriptor upload = new TransferDescriptor();
								upload.FileName = request.FileName;
								upload.SourcePath = request.SourcePath;
								upload.FileId = request.FileId;
								// Each request gets a new TransferId, under which TransferManager
								// keeps it below.
								upload.TransferId = Guid.NewGuid();
								upload.ReceivedBytes = 0L;
								
								String tempPathAndFile = Path.Combine( request.Directory, request.FileName );

								if (File.Exists( tempPathAndFile ))
								{
									// A partial file already at the directory plus file name is
									// resumed only when both its length and the requested size lie
									// within FILESIZEMIN and FILESIZEMAX; otherwise Restart stays
									// unset.
									long length = new FileInfo( tempPathAndFile ).Length;

									// Check File Size
									if (length >= (long) MITEVIO.SpeedSync.FILESIZEMIN &&
										length <= (long) MITEVIO.SpeedSync.FILESIZEMAX &&
										request.Size >= (long) MITEVIO.SpeedSync.FILESIZEMIN &&
										request.Size <= (long) MITEVIO.SpeedSync.FILESIZEMAX)
									{
										// Resume the partial file.
										upload.Restart = true;
									}
								}

								// The new transfer is registered before the descriptor goes to the
								// peer, and then every IPC client gets the full transfer list.
								TransferManager.AddItem( request.PeerId, upload, upload.TransferId, tempPathAndFile );
								PeerGateway.SendData( request.PeerId, BRINENOR.Network.Common.MessageTypes.TransferDescriptor, upload );
								AppState.IpcHost.Broadcast( App.Ipc.MessageTypes.TransfersChanged, BinarySerializer.Serialize( TransferManager.GetAllItems() ) );

								// A blocking entry that failed or lost its file is stopped only
								// now, after its replacement is registered.
								if (existing != null)
								{
									TransferManager.StopItem( existing.ServerId, true );
								}
								return;
							}

							if (messageId == App.Ipc.MessageTypes.UploadDirectoryRequest)
							{
								UploadDirectoryRequest ee = new UploadDirectoryRequest();
								ee.Deserialize( data );
								
								SyncManager.QueueDirectoryUpload( ee.OwnerId );
								return;
							}

							if (messageId == App.Ipc.MessageTypes.ShowDownloads)
							{
								// When the downloads window was not showing, this handler opens it
								// and then pumps the message queue every 50 ms until the window
								// hides, so it returns only after the user closes it; a visible
								// window is just brought forward.
								if (AppState.MainForm.DownloadsWindow == null || !AppState.MainForm.DownloadsWindow.Visible)
								{
									ShowDownloads(null, null);

									// Wait for it to close
									while (AppState.MainForm.DownloadsWindow.Visible)
									{
										// Free event queue
										Application.DoEvents();
										Thread.Sleep( 50 );
									}
								}
								else
								{
									ShowDownloads(null, null);
								}
								return;
							}

							if (messageId == App.Ipc.MessageTypes.TransfersRequest)
							{
								// Transfers Request
								TransfersRequest query = new TransfersRequest();
								query.Deserialize( data );

								ArrayList li = TransferManager.GetTransfersFor( query.OwnerId );
								
								TransfersResponse ftr = new TransfersResponse();
								ftr.OwnerId = query.OwnerId;

								// One TransferStatus is built per entry that GetTransfersFor
								// returned, in its order, and the reply goes back to the
								// requesting source and target.
								TransferStatus[] a = new TransferStatus[li.Count];
								int index = 0;
								foreach (PeerInfo transfer in li)
								{
									// Push transfers information for downloads and uploads.
									TransferStatus f = new TransferStatus();
									f.PeerId = transfer.ClientId;
									f.TransferId = transfer.ServerId;
									f.FileId = transfer.FileId;
									f.BytesTransferred = transfer.LastSeenTicks;
									// The state is a numeric cast, so ItemState and TransferState
									// must keep matching values; the name is cut to its file name
									// part.
									f.State = (TransferState) transfer.Status;
									f.FileName = Path.GetFileName( transfer.Name );

									a[index++] = f;
								}
								ftr.Transfers = a;
								ImPacketSender.SendPacket( source, target, App.Ipc.MessageTypes.TransfersResponse, ftr );
								
								return;
							}

							if (messageId == App.Ipc.MessageTypes.ShowConnect)
							{
								// The same wait as for the downloads window, applied to the
								// connect window.
								if (AppState.MainForm.ConnectWindow == null || !AppState.MainForm.ConnectWindow.Visible)
								{
									ShowConnect(null, null);

									// Wait for it to close
									while (AppState.MainForm.ConnectWindow.Visible)
									{
										// Free event queue
										Application.DoEvents();
										Thread.Sleep( 50 );
									}
								}
								else
								{
									ShowConnect(null, null);
								}
								return;
							}

							if (messageId == App.Ipc.MessageTypes.JoinGroup)
							{
								// The payload is a serialized group string; these calls pass true,
								// unlike the command-line Join and Leave in OnMessage.
								String t = (String) BinarySerializer.Deserialize( data );
								SyncManager.AddGroup( t, true );
								return;
							}

							if (messageId == App.Ipc.MessageTypes.LeaveGroup)
							{
								String t = (String) BinarySerializer.Deserialize( data );
								SyncManager.RemoveGroup( t, true );
								return;
							}

							if (messageId == App.Ipc.MessageTypes.GroupLookupRequest)
							{
								GroupLookupRequest px = new GroupLookupRequest();
								px.Deserialize( data );
								
								GroupLookupResponse ds = new GroupLookupResponse();
								// The requested name is trimmed and lowercased, so "  Alice "
								// becomes "alice", and then compared to the profile name ignoring
								// case.
								px.Name = px.Name.Trim().ToLower();
								ds.Name = px.Name;

								// The outcomes are checked in order: the profile's own name gives
								// IsSelf, an empty name Empty, no directory match or an empty Id
								// NotFound, and an Id already among Aliases Exists; anything else
								// is saved as a new contact and reported as Added.
								if (string.Compare(px.Name, AppState.Profiles.Name, true) == 0)
								{
									ds.Status = GroupLookupResponse.LookupStatus.IsSelf;
								}
								else if (px.Name.Length <= 0)
								{
									ds.Status = GroupLookupResponse.LookupStatus.Empty;
								}
								else
								{
									// Look up profile on directory
									ProfileQuery df = new ProfileQuery();
									df.UserName = px.Name;
										
									ProfileResult fs = AccountService.FindProfile( df );
									if (fs == null || fs.Id == null || fs.Id.Length <= 0)
									{
										ds.Status = GroupLookupResponse.LookupStatus.NotFound;
									}
									else
									{
										// The directory's Id string is parsed to a Guid, which
										// keys the Aliases lookup.
										Guid groupId = new Guid(fs.Id);
										if (AppState.Profiles.Aliases.ContainsKey(groupId))
										{
											ds.Status = GroupLookupResponse.LookupStatus.Exists;
										}
										else
										{
											// The new contact is stored as a Remote record whose
											// only member is the default group, and its details
											// are echoed in the reply.
											ChannelInfo ue = new ChannelInfo();
											ue.Id = groupId;
											ue.Name = fs.Name;
											ue.Title = fs.Title;
											ue.Subtitle = fs.Subtitle;
											ue.Description = fs.Description;
											ue.State = RecordType.Remote;
											ue.Members = new ArrayList();
											ue.Members.Add( UserConfigStore.DefaultGroupId );
											SyncManager.SaveContact(ue);

											ds.Title = ue.Title;
											ds.Subtitle = ue.Subtitle;
											ds.Name = ue.Name;
											ds.Id = ue.Id;
											ds.Status = GroupLookupResponse.LookupStatus.Added;
										}
									}
								}

								// Each lookup that gets this far is answered once, on the same
								// source and target.
								ImPacketSender.SendPacket( source, target, App.Ipc.MessageTypes.GroupLookupResponse, ds );
								return;
							}

							if (messageId == App.Ipc.MessageTypes.CancelTransfer)
							{
								CancelTransfer cancel = new CancelTransfer();
								cancel.Deserialize( data );

								// The transfer is stopped locally first; then the peer is told by
								// a CancelTransfer packet carrying the same TransferId.
								TransferManager.StopItem( cancel.TransferId, false );

								ConnectionEntry notice = new ConnectionEntry();
								notice.TransferId = cancel.TransferId;

								PeerGateway.SendData( cancel.PeerId, ObjectTypes.CancelTransfer, notice );
								return;
							}
						}
						catch (Exception ex) {
							// Any error is logged as 9009, and the request gets no reply.
							Trace.WriteLine("9009: IPC Data Recieve: " + ex.ToString());
						}
	}

	// Handle new connections from IPC
	private void OnIpcConnected(Guid  connectionId)
	{
						// The snapshot is sent on a thread-pool thread, so accepting the
						// connection does not wait for it.
						ThreadPool.QueueUserWorkItem(new WaitCallback(ImPacketSender.SendSessionSnapshot)); // Released.
	}

	// Handle Packets from peers
	private void OnPeerData(Guid peerId, Guid messageType, Byte[] data)
	{
						try
						{
							// Packets from blocked peers are dropped before they are deserialized.
							if (PeerLists.BlockedPeers.Contains( peerId ))
							{
								return;
							}

							// Each packet type is deserialized into its class and handed on; types
							// not listed here are ignored.
							if (messageType.Equals( ObjectTypes.FileCommand ))
							{
								FileCommand ep = new FileCommand();
								ep.Deserialize( data );

								SyncManager.UpdateRemoteFiles( peerId, ep );
							}
							else if (messageType.Equals( ObjectTypes.Typing ))
							{
								ImMessage typing = new ImMessage();
								typing.Deserialize( data );

								ChatWindowManager manager = ChatWindowManager.GetInstance();
								manager.NotifyTyping( typing.SessionId, peerId );
							}
							else if (messageType.Equals( ObjectTypes.ChatMessage ))
							{
								ImMessage message = new ImMessage();
								message.Deserialize( data );

								ChatWindowManager manager = ChatWindowManager.GetInstance();
								string fontName = "";
								float fontSize = 0f;
								string fontColor = "";
								string fontStyle = "";
								// If reading any font field throws, all four are replaced with
								// defaults (a localized font name, Black, 10 and Regular), even
								// the ones read before the error.
								try
								{
									fontName = message.FontName;
									fontSize = message.FontSize;
									fontColor = message.FontColor;
									fontStyle = message.FontStyle;
								}
								catch (Exception)
								{
									fontName = string.Intern(Localizer.GetString("", 1860392817));
									fontColor = "Black";
									fontSize = 10f;
									fontStyle = "Regular";
								}

								manager.ReceiveMessage( message.SessionId, peerId, message.Text, fontName, fontSize, fontColor, fontStyle );
							}
							else if (messageType.Equals( ObjectTypes.FileBatch ))
							{
								FileBatch batch = new FileBatch();
								batch.Deserialize( data );

								SyncManager.UpdateRemoteFiles( peerId, batch );
							}
							else if (messageType.Equals( ObjectTypes.FileInfoPacket ))
							{
								FileInfoPacket info = new FileInfoPacket();
								info.Deserialize( data );

								SyncManager.StoreFileInfo( peerId, info );
							}
							else if (messageType.Equals( ObjectTypes.FolderInvitation ))
							{
								ChatRequest au = new ChatRequest();
								au.Deserialize( data );

								// A folder invitation is handed to a BackgroundRelay for this
								// peer.
								new BackgroundRelay(peerId, au).Start();
							}
							else if (messageType.Equals( ObjectTypes.GroupChange ))
							{
								GroupChange uc = new GroupChange();
								uc.Deserialize( data );

								SyncManager.ApplyGroupChange( peerId, uc );
							}
							else if (messageType.Equals( BRINENOR.Network.Common.MessageTypes.TransferDescriptor ))
							{
								TransferDescriptor re = new TransferDescriptor();
								re.Deserialize( data );
								
								// A TransferDescriptor from a peer, the counterpart of the one
								// OnIpcData sends, starts an upload to that peer.
								SyncManager.UploadFile( peerId, re );
							}
							else if (messageType.Equals( ObjectTypes.FileDownload ))
							{
								FileDownload ub = new FileDownload();
								ub.Deserialize( data );

								SyncManager.DownloadFile( peerId, ub );
							}
							else if (messageType.Equals( ObjectTypes.CancelTransfer ))
							{
								ConnectionEntry pe = new ConnectionEntry();
								pe.Deserialize( data );

								// The transfer is stopped, and then its entry is removed.
								TransferManager.StopItem( pe.TransferId, false );
								TransferManager.CancelEntry( pe.TransferId );
							}
						}
						catch (SerializationException se) {
							// A packet that fails to deserialize disconnects its peer; other
							// errors are only logged.
							PeerGateway.Disconnect( peerId );
							Trace.WriteLine("9010: " + se.ToString());
						}
						catch (Exception ex) {
							Trace.WriteLine("9011: " + ex.ToString());
						}
	}

	private void OnPeerConnected(Guid peerId)
	{
						// Nothing happens while logged off.
						if (AppState.IsLoggedOn)
						{
							ImPacketSender.SendSessionSnapshot();

							if (AppState.MainForm.DownloadsWindow != null && AppState.MainForm.DownloadsWindow.Visible)
							{
								// Invoke runs the refresh on the downloads window's thread and
								// waits for it to finish.
								AppState.MainForm.DownloadsWindow.Invoke( new SimpleCallback(AppState.MainForm.DownloadsWindow.RefreshTransfers));
							}

							SyncManager.RefreshChannels();
							
							// Directories are uploaded only when the peer counts as connected at
							// this point.
							if (AppState.Network.IsConnected(peerId))
							{
								SyncManager.UploadDirectories( peerId );
							}
						}
	}

	// Handle address updates of peers
	private void OnPeerAddress(Guid  peerId, IPAddress address)
	{
						// Ignore our packets.
						if (AppState.Profiles != null && AppState.Profiles.Id.Equals( peerId ))
						{
							return;
						}

						// Only peers already among Aliases get their address set, and only while
						// logged on.
						if (AppState.IsLoggedOn && AppState.Profiles.Aliases.ContainsKey( peerId ))
						{
							PeerGateway.SetAddress(peerId, address);
						}
	}

	/// <summary>
	/// Every _syncTimer.Interval milliseconds, the program synchronizes the local files.
	/// </summary>
	/// <param name="sender">The object that triggered the event.</param>
	/// <param name="e">Additional information about the event.</param>
	private void OnSyncTimerElapsed(object sender, ElapsedEventArgs e)
	{
						try
						{
							// While logged off the tick returns, and the finally block still calls
							// Start, which leaves a running timer running.
							if (!AppState.IsLoggedOn)
							{
								return;
							}

							// Stopped during SyncLocalFiles so a slow sync cannot overlap the next
							// Elapsed on another pool thread.
							_syncTimer.Stop();
							SyncManager.SyncLocalFiles();
						}
						catch (Exception x)
						{
							Trace.WriteLine("9012: " + x.ToString());
						}
						finally
						{
							_syncTimer.Start();
						}
	}

	/// <summary>
	/// Starts the sync timer.
	/// </summary>
	static internal void StartSyncTimer()
	{
						// Both helpers do nothing before Main has created the instance and the
						// timer.
						if (_instance != null && _instance._syncTimer != null)
						{
							_instance._syncTimer.Start();
						}
	}

	/// <summary>
	/// Stops the sync timer.
	/// </summary>
	static internal void StopSyncTimer()
	{
						if (_instance != null && _instance._syncTimer != null)
						{
							_instance._syncTimer.Stop();
						}
	}

	// Check if a new version of AntiVirus is available
	public static void RunAvUpdate()
	{
						// Runs on the background thread started in Main and returns at once when
						// no scanner is loaded.
						if (AppState.IsVirusScannerLoaded)
						{
							try
							{
								BrowserRegistry c = new BrowserRegistry();
								// The scanner's folder comes from the same registry value as in
								// Main. An empty value skips the update; otherwise AVUpdate runs
								// with a localized file name in that folder, provided the file
								// exists.
								String pathX = c.ReadLocalMachineValue();
							
								if(pathX != String.Empty)
								{
									pathX = Path.Combine( pathX, string.Intern(Localizer.GetString("", 1523815454)));

									if (File.Exists(pathX))
									{
										NativeMethods.AVUpdate(pathX);
									}
								}
							}
							catch (Exception x)
							{
								// Logged as 9014, and the thread ends.
								Trace.WriteLine("9014: Exception in AVUpdateThreadProc method: " + x.ToString());
							}
						}
	}

	// Retrieve information about a remote user
	public void RefreshUser(Guid userId)
	{
						// A refresh task starts only for ids not yet in Aliases, and only while
						// logged on with aliases loaded.
						if (AppState.IsLoggedOn && AppState.Profiles.Aliases != null && !AppState.Profiles.Aliases.ContainsKey( userId ))
						{
							new UserRefreshTask(userId).Start();
						}
	}

	/// <summary>
	/// Renames downloaded file to original name and performs AntiVirus check.
	/// </summary>
	/// <param name="e">The completed download.</param>
	public void OnFileDownloaded(TransferItem e)
	{
						try
						{
							// Update Quota
							try
							{
								// Bytes count against the lease only when PeerGateway does not
								// report the sender online, the same test the quota check in
								// OnIpcData uses; 40 MB already downloaded plus a 10 MB file gives
								// 50 MB. A failure here is logged as 9015, and the rest still
								// runs.
								if(!PeerGateway.IsOnline( e.m_clientId ))
								{
									LeaseTracker lease = AppState.Profiles.Lease;
									lease.DownloadedBytes = lease.DownloadedBytes + e.m_totalBytes;
								}
							}
							catch (Exception x)
							{
								Trace.WriteLine( "9015: OnFileDownloaded exception (Quota DownloadedBytes): " + x.ToString() );
							}

							// Err stays 0 when no scanner is loaded, so the file is accepted
							// unscanned; a positive Err from AVCheckFile, or the 1 set after a
							// failed scan, declines it.
							int Err = 0;
							String virusFound = null;

							try
							{
								// If AntiVirus is Enabled, scan download file.
								if (AppState.IsVirusScannerLoaded)
								{
									e.m_state = ItemState.Scanning;
									virusFound = NativeMethods.AVCheckFile(e.m_tempFilename, out Err);
								}
							}
							catch (Exception x)
							{
								// A scan that could not finish does not clear the file.
								Err = 1;
								Trace.WriteLine("9016: Failed AntiVirus check: " + x.ToString());
							}
								
							if (Err <= 0)
							{
								// Transfer complete.
								e.m_state = ItemState.Completed;

								// Rename received file.
								File.Delete(e.m_filename);
								// Any file at the final name is deleted first because File.Move
								// fails when the target exists; the file then gets the transfer's
								// start time as its creation time and its end time as its last
								// write time.
								File.Move(e.m_tempFilename, e.m_filename);

								// Match original times.
								File.SetCreationTime(e.m_filename, e.m_startTime);
								File.SetLastWriteTime(e.m_filename, e.m_endTime);
							}
							else
							{
								// Delete file and do not store file as a valid download.
								File.Delete(e.m_tempFilename);
								// The temporary file is gone and the state is Declined; a
								// service-notification message box names what AVCheckFile
								// reported.
								e.m_state = ItemState.Declined;

								// Inform user potential virus found.
								IWin32Window owner = null;
								String messageBoxText = String.Format(_strings.VirusFoundFormat, virusFound);
								String caption = _strings.VirusFoundCaption;
								MessageBoxButtons button = MessageBoxButtons.OK;
								MessageBoxIcon icon = MessageBoxIcon.Warning;
								
								MessageBox.Show(owner, messageBoxText, caption, button, icon, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
							}
						}
						catch (Exception x)
						{
							// Errors from the rename, the delete or the dialog are logged as 9017.
							Trace.WriteLine("9017: " + x.ToString());
						}
	}
}	
}
