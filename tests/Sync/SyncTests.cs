using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using App.Network;
using BRINENOR.COM;
using Chat.Engine;
using Engine.Config;
using VelvaDex.Tests.Network;
using Xunit;

namespace VelvaDex.Tests.Sync
{
	/// <summary>
	/// One engine in the AppDomain it lives in: its session set as the log-on sets it, its peer network on a
	/// loopback port, the engine's peer handlers attached as SyncApplication.Main attaches them.
	/// </summary>
	public sealed class Node : MarshalByRefObject
	{
		public string Start(Guid id, int port)
		{
			var key = new RSACryptoServiceProvider();
			string publicKey = key.ToXmlString(false);
			Type state = typeof(SyncManager).Assembly.GetType("Chat.Engine.AppState");
			state.GetField("Profiles").SetValue(null, new SessionInfo { Id = id });
			state.GetField("IsLoggedOn").SetValue(null, true);
			state.GetField("Network").SetValue(null, ConnectionManager.GetInstance());
			var engine = (SyncApplication)Activator.CreateInstance(typeof(SyncApplication), true);
			MethodInfo onPeerData = typeof(SyncApplication).GetMethod("OnPeerData", BindingFlags.Instance | BindingFlags.NonPublic);
			ConnectionManager.GetInstance().DataReceived += (PeerDataHandler)Delegate.CreateDelegate(typeof(PeerDataHandler), engine, onPeerData);
			ConnectionManager.GetInstance().DownloadCompleted += engine.OnFileDownloaded;
			ConnectionManager.GetInstance().Start(id, key, "1.0.63.0", new IPEndPoint(IPAddress.Loopback, port), null, 0);
			return publicKey;
		}

		/// <summary>A contact; connected directly when its port is given.</summary>
		public void Contact(Guid peer, string name, int port, string key)
		{
			((SessionInfo)typeof(SyncManager).Assembly.GetType("Chat.Engine.AppState").GetField("Profiles").GetValue(null)).Aliases[peer] = new ChannelInfo { Id = peer, Name = name };
			if (port == 0)
				return;
			var rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(key);
			lock (ConnectionManager.Connections.SyncRoot)
				ConnectionManager.Connections[peer] = TcpConnection.Create(peer, "127.0.0.1", port, rsa, "1.0.63.0");
		}

		public bool Connected(Guid peer) { return ConnectionManager.GetInstance().IsConnected(peer); }
		public void Share(string folder) { SyncManager.AddGroup(folder); }
		public void Unshare(string folder) { SyncManager.RemoveGroup(folder); }
		public void Scan() { SyncManager.SyncLocalFiles(); }
		public void Import(params string[] args) { SyncManager.ConfirmImport(ParsedMessage.Parse(args)); }

		/// <summary>The share wizard's finish: shares the folder and opens the invite form.</summary>
		public void ShareAndInvite(string folder)
		{
			new Thread(() => SyncManager.AddGroup(folder, false)) { IsBackground = true }.Start();
		}

		/// <summary>
		/// Answers the dialog of that type once it opens, as its user: checks the radio button, check box or every
		/// node of the tree named, types the text into the text box named, then clicks the button.
		/// </summary>
		public void Answer(string form, string button, params string[] values)
		{
			new Thread(() => {
				for (int i = 0; i < 300; i++, Thread.Sleep(100))
					try {
						foreach (Form open in Application.OpenForms)
							if (open.GetType().Name == form && open.Visible) {
								open.BeginInvoke(new MethodInvoker(() => Click(open, button, values)));
								return;
							}
					} catch (InvalidOperationException) { }
			}) { IsBackground = true }.Start();
		}

		static void Click(Form form, string button, string[] values)
		{
			Func<string, object> field = name => form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
			for (int i = 0; i < values.Length; i += 2) {
				object control = field(values[i]);
				if (control is TextBox)
					((TextBox)control).Text = values[i + 1];
				else if (control is TreeView)
					foreach (TreeNode node in ((TreeView)control).Nodes) {
						node.Checked = true;
						foreach (TreeNode child in node.Nodes)
							child.Checked = true;
					}
				else
					((RadioButton)control).Checked = true;
			}
			((Button)field(button)).PerformClick();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>Ann's engine and Bob's, each in an AppDomain of its own, contacts of each other and connected directly.</summary>
	public sealed class SyncFixture : IDisposable
	{
		public readonly Guid IdA = Guid.NewGuid(), IdB = Guid.NewGuid();
		public readonly Node A, B;
		readonly AppDomain _a, _b;

		public SyncFixture()
		{
			_a = AppDomain.CreateDomain("ann", null, AppDomain.CurrentDomain.SetupInformation);
			_b = AppDomain.CreateDomain("bob", null, AppDomain.CurrentDomain.SetupInformation);
			A = (Node)_a.CreateInstanceAndUnwrap(typeof(Node).Assembly.FullName, typeof(Node).FullName);
			B = (Node)_b.CreateInstanceAndUnwrap(typeof(Node).Assembly.FullName, typeof(Node).FullName);
			int portB = NetworkFixture.FreePort();
			A.Start(IdA, NetworkFixture.FreePort());
			string keyB = B.Start(IdB, portB);
			B.Contact(IdA, "ann", 0, null);
			A.Contact(IdB, "bob", portB, keyB);
			SyncTests.WaitFor(() => A.Connected(IdB) && B.Connected(IdA));
		}

		public void Dispose()
		{
			try { AppDomain.Unload(_a); AppDomain.Unload(_b); } catch (Exception) { }
		}
	}

	public class SyncTests : IClassFixture<SyncFixture>
	{
		readonly SyncFixture f;

		public SyncTests(SyncFixture fixture)
		{
			f = fixture;
		}

		internal static void WaitFor(Func<bool> condition, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
		{
			for (int i = 0; i < 200 && !condition(); i++)
				Thread.Sleep(100);
			Assert.True(condition(), "waited in vain at line " + line);
		}

		static string NewFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			return folder;
		}

		static string Text(string folder, string name)
		{
			try {
				return File.ReadAllText(Path.Combine(folder, name));
			} catch (IOException) {
				return null;
			}
		}

		/// <summary>The node of the uninstall clean-up's XPath in the product folder's file, or null.</summary>
		static XmlNode Select(string file, string xpath)
		{
			var document = new XmlDocument();
			document.Load(Path.Combine(AppStorage.AppDataFolder, file));
			return document.DocumentElement.SelectSingleNode(xpath);
		}

		[Fact]
		public void ASharedFolderHasItsMarkerAndGroupUntilUnsharedAndImportCopiesIntoIt()
		{
			string folder = NewFolder(), outside = Path.Combine(NewFolder(), "y.txt");
			File.WriteAllText(Path.Combine(folder, "x.txt"), "x");
			File.WriteAllText(outside, "y");
			string profile = Path.Combine(f.IdA.ToString(), "profile.dat"), group = "./Groups/Group[Path='" + folder + "']";

			f.A.Share(folder);
			Assert.True(new CEngineCOM().IsSDFolder(folder));
			Assert.Equal("1", Select(profile, group + "/Status").InnerText);
			Assert.NotNull(Select("metabase.dat", "./Profiles/Profile[UserID='" + f.IdA + "']"));
			Assert.Contains("\tx.txt\t" + Path.Combine(folder, "x.txt") + "\t1\t", File.ReadAllText(Path.Combine(folder, "sd.sync.dat")));

			f.A.Import("import", folder, outside);
			Assert.Equal("y", Text(folder, "y.txt"));

			f.A.Unshare(folder);
			Assert.False(new CEngineCOM().IsSDFolder(folder));
			Assert.Null(Select(profile, group));
			Assert.False(File.Exists(Path.Combine(folder, "sd.sync.dat")));
		}

		[Fact]
		public void AnInvitationAcceptedIntoAChosenFolderKeepsBothSidesInSync()
		{
			string a = NewFolder(), b = NewFolder();
			File.WriteAllText(Path.Combine(a, "a.txt"), "from ann");
			File.WriteAllText(Path.Combine(a, "c.txt"), "kept by ann");

			// Ann shares and invites Bob; Bob keeps the folder in a folder of his choice, and confirms it.
			f.A.Answer("InviteForm", "btnOK", "groupTree", "");
			f.B.Answer("FolderPickerForm", "Ok", "RadioCustom", "", "TargetFolder", b);
			f.B.Answer("ConfirmFolderForm", "m_btnUseFolder");
			f.A.ShareAndInvite(a);
			WaitFor(() => Text(b, "a.txt") == "from ann" && Text(b, "c.txt") == "kept by ann");
			Assert.True(new CEngineCOM().IsSDFolder(b));

			// A file added on one side is fetched on the other; a file changed there comes back.
			File.WriteAllText(Path.Combine(a, "b.txt"), "added");
			f.A.Scan();
			WaitFor(() => Text(b, "b.txt") == "added");
			File.WriteAllText(Path.Combine(b, "a.txt"), "changed by bob");
			File.SetLastWriteTimeUtc(Path.Combine(b, "a.txt"), DateTime.UtcNow.AddMinutes(1));
			f.B.Scan();
			// The fetched file takes Bob's time after its move; Ann's next scan must list that time.
			WaitFor(() => Text(a, "a.txt") == "changed by bob" && File.GetLastWriteTimeUtc(Path.Combine(a, "a.txt")) > DateTime.UtcNow);

			// A file deleted goes on the other side too.
			File.Delete(Path.Combine(a, "b.txt"));
			f.A.Scan();
			WaitFor(() => !File.Exists(Path.Combine(b, "b.txt")));

			// Ann stops sharing: Bob is asked about his copies of her files, and removes them, not his own.
			File.WriteAllText(Path.Combine(b, "mine.txt"), "bob's");
			f.A.Unshare(a);
			Thread.Sleep(1000);
			f.B.Answer("ChoiceDialog", "_ButtonOK");
			f.B.Scan();
			Assert.Equal(new[] { "mine.txt", "sd.dat", "sd.sync.dat" }, Array.ConvertAll(Directory.GetFiles(b), Path.GetFileName).OrderBy(n => n));
		}
	}
}
