using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Engine.UI;
using App.Ipc;
using BRINENOR.Common.Utility;
using Chat.Engine;
using Engine.Config;
using Localization;
using VelvaDex.Tests.Network;
using Xunit;

namespace VelvaDex.Tests.Engine
{
	/// <summary>The directory stand-in holding ann, whose password "secret1" is stored as the engine sends it.</summary>
	public sealed class EngineStand : IDisposable
	{
		public const string Ann = "0b3e5f34-3c44-4b27-9a55-6c3f3b0e0a01";
		public static readonly string Hashed = Md5Hash.HashString("secret1", System.Text.Encoding.UTF8);
		readonly Process _process;

		public EngineStand()
		{
			int port = NetworkFixture.FreePort();
			string accounts = Path.GetTempFileName();
			File.WriteAllText(accounts, Ann + "\tann\t" + Hashed + "\tAnn\tAmes\tSales\t1000\n");
			string exe = Path.Combine(Path.GetDirectoryName(typeof(EngineStand).Assembly.Location), "DirectoryStub.exe");
			_process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + accounts + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			Assert.Equal("listening", _process.StandardOutput.ReadLine());
			Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", "http://127.0.0.1:" + port + "/default.aspx");
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", null);
			_process.Kill();
		}
	}

	/// <summary>
	/// The engine's jobs: its start as a process of its own (own HOME), and the log-on, log-off, account
	/// and preferences forms driven through their handlers in this process, with xdotool answering dialogs.
	/// </summary>
	public class EngineTests : IClassFixture<EngineStand>
	{
		public EngineTests(EngineStand stand) { }

		static bool Listening(int port)
		{
			try {
				new TcpClient("127.0.0.1", port).Close();
				return true;
			} catch (SocketException) {
				return false;
			}
		}

		static bool Wait(Func<bool> done)
		{
			for (int i = 0; i < 300 && !done(); i++)
				Thread.Sleep(100);
			return done();
		}

		/// <summary>Types into whatever has the focus after a while, as a user answering the dialog that opens.</summary>
		static void Keys(params string[] steps)
		{
			new Thread(() => {
				foreach (string step in steps) {
					Thread.Sleep(1500);
					Process.Start(new ProcessStartInfo("xdotool", step) { UseShellExecute = false }).WaitForExit();
				}
			}) { IsBackground = true }.Start();
		}

		static bool EngineMutexHeld()
		{
			IntPtr handle = NativeMethods.OpenMutex(0x00100000, false, string.Intern(StringDecoder.Decode("", 1432214357)));
			if (handle == IntPtr.Zero)
				return false;
			NativeMethods.CloseHandle(handle);
			return true;
		}

		static object State(string field, object value = null)
		{
			FieldInfo f = typeof(SyncManager).Assembly.GetType("Chat.Engine.AppState").GetField(field);
			if (value != null)
				f.SetValue(null, value);
			return f.GetValue(null);
		}

		static object Call(object target, string method, params object[] args)
		{
			Type type = target as Type ?? target.GetType();
			return type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target is Type ? null : target, args);
		}

		static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
		}

		[Fact]
		public void CommandLineNamesTheMessage()
		{
			ParsedMessage setup = ParsedMessage.Parse(new[] { "/setup" });
			Assert.Equal(MessageKind.Setup, setup.Type);
			Assert.Empty(setup.Parts);
			ParsedMessage join = ParsedMessage.Parse(new[] { "-JOIN", "/tmp/shared" });
			Assert.Equal(MessageKind.Join, join.Type);
			Assert.Equal(new[] { "/tmp/shared" }, join.Parts);
			Assert.Equal(MessageKind.Leave, ParsedMessage.Parse(new[] { "leave", "x" }).Type);
			Assert.Null(ParsedMessage.Parse(new[] { "/bogus" }));
			Assert.Null(ParsedMessage.Parse(new string[0]));
		}

		[Fact]
		public void EngineStartsWithSavedLogOnTakesASecondStartsJoinAndExits()
		{
			string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			string data = Path.Combine(home, ".local/share/Elretra/VelvaDex");
			Directory.CreateDirectory(data);
			int ipcPort = NetworkFixture.FreePort(), peerPort = NetworkFixture.FreePort();
			File.WriteAllText(Path.Combine(data, "config.ini"), "<config><IMClientPort>" + ipcPort + "</IMClientPort></config>");
			File.WriteAllText(Path.Combine(data, "config.xml"), "<config><static><path>" + EngineStand.Ann + "</path><siteurl>ann</siteurl><agent>" + AppStorage.Protect(EngineStand.Hashed)
				+ "</agent></static><backup><list><item><siteurl>" + EngineStand.Ann + "</siteurl><sitename>ann</sitename></item></list></backup></config>");
			Func<string, Process> start = args => {
				var info = new ProcessStartInfo("mono", "\"" + typeof(SyncManager).Assembly.Location + "\" " + args) { UseShellExecute = false };
				info.EnvironmentVariables["HOME"] = home;
				// The engine decrypts the saved password with this user's key, which lies in the test's config folder.
				info.EnvironmentVariables["XDG_CONFIG_HOME"] = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
				info.EnvironmentVariables["VELVADEX_IPC_HOST"] = "127.0.0.1";
				info.EnvironmentVariables["VELVADEX_PEER_PORT"] = peerPort.ToString();
				return Process.Start(info);
			};
			Assert.False(EngineMutexHeld());
			Process engine = start("");
			try {
				Assert.True(Wait(() => Listening(peerPort)), "the saved log-on starts the peer network");
				Assert.True(EngineMutexHeld());
				Assert.True(Listening(ipcPort));
				string folder = Directory.CreateDirectory(Path.Combine(home, "shared")).FullName;
				Process second = start("join \"" + folder + "\"");
				Assert.True(second.WaitForExit(30000), "a second engine of the profile ends");
				Assert.Equal(0, second.ExitCode);
				string profile = Path.Combine(data, EngineStand.Ann, "profile.dat");
				Assert.True(Wait(() => File.Exists(profile) && File.ReadAllText(profile).Contains(folder)), "the running engine shares the folder");
				Assert.True(File.Exists(Path.Combine(folder, "sd.dat")));
				// File > Exit, and Yes in the confirmation.
				string main = "search --onlyvisible --name ^VelvaDex$ mousemove --window %1 ";
				Keys(main + "15 10 click 1", main + "27 136 click 1", "search --onlyvisible --name ^&Yes$ mousemove --window %1 20 8 click 1");
				Assert.True(engine.WaitForExit(30000));
				Assert.False(EngineMutexHeld());
				Assert.False(Listening(ipcPort) || Listening(peerPort));
			} finally {
				if (!engine.HasExited)
					engine.Kill();
			}
		}

		[Fact]
		public void LogOnShowsItsErrorSwitchesTheMenusAndLogOffSwitchesBack()
		{
			int peerPort = NetworkFixture.FreePort();
			Environment.SetEnvironmentVariable("VELVADEX_PEER_PORT", peerPort.ToString());
			var config = new XmlConfigStore();
			config.ClearEntries();
			config.SetAccount(EngineStand.Ann, "ann");
			config.ClearSavedLogin();
			var main = new MainForm();
			State("MainForm", main);
			State("IpcHost", IpcServer.GetInstance());
			State("Network", App.Network.ConnectionManager.GetInstance());
			object engine = Activator.CreateInstance(typeof(SyncManager).Assembly.GetType("Chat.Engine.SyncApplication"), true);

			// A wrong password: its error, then the right one with "remember me"; with the browser extensions
			// off, No to enabling them, and OK in the notice that follows.
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main").SetValue("Enable Browser Extensions", "no");
			string password = "search --onlyvisible --name ^Log.On.to.VelvaDex$ mousemove --window %1 264 57 click 1", logOn = "search --onlyvisible --name ^&Log.On$ mousemove --window %1 20 10 click 1";
			Keys(password, "type wrong-pw", logOn, "mousemove 512 384 key Return", password, "key --repeat 10 BackSpace", "type secret1",
				"search --onlyvisible --name ^&Remember mousemove --window %1 5 10 click 1", logOn,
				"search --sync --onlyvisible --name ^&No$ mousemove --window %1 20 8 click 1");
			string[] notice = null;
			new Thread(() => {
				for (; notice == null; Thread.Sleep(100))
					try {
						NoticeForm form = Application.OpenForms.OfType<NoticeForm>().FirstOrDefault();
						if (form != null && form.Visible) {
							notice = new[] { Field<Label>(form, "lblMessage").Text, Field<Button>(form, "btnOK").Text };
							form.Invoke((MethodInvoker)Field<Button>(form, "btnOK").PerformClick);
						}
					} catch (InvalidOperationException) { }
			}) { IsBackground = true }.Start();
			Call(engine, "ShowOptions", null, null);
			Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Main").SetValue("Enable Browser Extensions", "yes");
			Assert.Equal(new[] { LocalizedStrings.Instance().BrowserExtensionsNoEnable, LocalizedStrings.Instance().OkButton }, notice);
			Assert.True((bool)State("IsLoggedOn"));
			Assert.True(main.DisconnectItem.Enabled && main.TransfersItem.Enabled && !main.ConnectItem.Enabled);
			Assert.Equal("ann is logged on", main.StatusText);
			Assert.True(Listening(peerPort));
			Assert.Equal(EngineStand.Hashed, new XmlConfigStore().StaticFolder[SettingKeys.Password]);

			Keys("mousemove 512 384 key Return");
			Call(engine, "OnLogoff", null, null);
			Assert.False((bool)State("IsLoggedOn"));
			Assert.True(main.ConnectItem.Enabled && !main.DisconnectItem.Enabled && !main.SharedFilesItem.Enabled);
			Assert.Equal(LocalizedStrings.Instance().SD_TRAY_TOOLTIP_OFF, main.StatusText);
			Assert.False(Listening(peerPort));
		}

		[Fact]
		public void AboutShowsTheProductsVersion()
		{
			object engine = Activator.CreateInstance(typeof(SyncManager).Assembly.GetType("Chat.Engine.SyncApplication"), true);
			Call(engine, "ShowAbout", null, null);
			AboutForm about = Application.OpenForms.OfType<AboutForm>().Single();
			Assert.StartsWith(Application.ProductName + " " + Application.ProductVersion + Environment.NewLine, about.Controls[0].Text);
			about.Close();
		}

		[Fact]
		public void AccountFormChecksItsFieldsAndShowsTheLicenceRefusal()
		{
			var form = new AccountForm();
			form.Show();
			string[] values = { "txtEmail", "new@example.com", "txtemailAgain", "other@example.com", "txtPassword", "secret1", "txtPassConfirm", "secret1",
				"tbLicense", "ABCD-1234", "tbFirst", "New", "tbLast", "User" };
			for (int i = 0; i < values.Length; i += 2)
				Field<TextBox>(form, values[i]).Text = values[i + 1];
			Keys("mousemove 512 384 key Return");
			Call(form, "bNext_Click", null, EventArgs.Empty);
			Assert.Equal(0, Field<App.Controls.PagedTabControl>(form, "nbWizard1").VisiblePageIndex);

			Field<TextBox>(form, "txtemailAgain").Text = "new@example.com";
			Call(form, "bNext_Click", null, EventArgs.Empty);
			Assert.Equal(LocalizedStrings.Instance().SD_LOWSPACE_TOUT_TEXT, Field<Label>(form, "label12").Text);
			Assert.True(form.canClose);
			form.Close();
		}

		[Fact]
		public void PreferencesSaveTheGeneralOptionsAndTheChatFont()
		{
			var form = new PreferencesForm();
			form.Show();
			Field<CheckBox>(form, "chkDashboard").Checked = true;
			Field<CheckBox>(form, "chkRunOnStartup").Checked = true;
			Field<TextBox>(form, "txtFontSize").Text = "big";
			Call(form, "m_OKButtonClick", null, EventArgs.Empty);
			Assert.True(form.Visible, "a size that is no number keeps the form open");
			Field<TextBox>(form, "txtFontSize").Text = "14";
			Call(form, "m_OKButtonClick", null, EventArgs.Empty);
			Assert.True(new UserSettings().ShowDashboard);
			Assert.Equal(14f, new UserSettings().IMFontSize);
			Assert.True(new BrowserRegistry().IsRegistered());
			new BrowserRegistry().SetUserValue(false, "");
		}
	}
}
