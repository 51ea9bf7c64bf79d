using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using App.Directory.Common;
using App.Engine.UI;
using App.Ipc;
using App.Network;
using BRINENOR.Common.Utility;
using Chat.Engine;
using Engine.Config;
using VelvaDex.Tests.BackEnd;
using VelvaDex.Tests.Network;
using Xunit;

namespace VelvaDex.Tests.Transfers
{
	/// <summary>
	/// An engine in an AppDomain of its own, joined to its IPC server and peer network as SyncApplication.Main joins it
	/// (the virus scanner too), logged on over the directory stand-in; engine A also has an IPC client, as the folder view.
	/// </summary>
	public sealed class Engine : MarshalByRefObject
	{
		readonly BlockingCollection<byte[]> _answers = new BlockingCollection<byte[]>();
		Guid _caller;
		object _app;
		IntPtr _mutex;

		static object State(string field)
		{
			return typeof(SyncManager).Assembly.GetType("Chat.Engine.AppState").GetField(field).GetValue(null);
		}

		static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
		}

		Delegate Handler(Type type, string method)
		{
			return Delegate.CreateDelegate(type, _app, _app.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic));
		}

		public void Start(string id, string password, int peerPort, int relayPort, int ipcPort)
		{
			Type appState = typeof(SyncManager).Assembly.GetType("Chat.Engine.AppState");
			_app = Activator.CreateInstance(typeof(SyncManager).Assembly.GetType("Chat.Engine.SyncApplication"), true);
			IpcServer server = IpcServer.GetInstance();
			server.DataReceived += (MessageReceivedHandler)Handler(typeof(MessageReceivedHandler), "OnIpcData");
			appState.GetField("IpcHost").SetValue(null, server);
			var network = App.Network.ConnectionManager.GetInstance();
			network.DataReceived += (PeerDataHandler)Handler(typeof(PeerDataHandler), "OnPeerData");
			network.DownloadCompleted += (DownloadCompletedHandler)Handler(typeof(DownloadCompletedHandler), "OnFileDownloaded");
			appState.GetField("Network").SetValue(null, network);
			appState.GetField("IsVirusScannerLoaded").SetValue(null, NativeMethods.AVInitialize(new BrowserRegistry().ReadLocalMachineValue()));

			Environment.SetEnvironmentVariable("VELVADEX_PEER_PORT", peerPort.ToString());
			Environment.SetEnvironmentVariable("VELVADEX_RELAY_HOST", "127.0.0.1");
			Environment.SetEnvironmentVariable("VELVADEX_RELAY_PORT", relayPort.ToString());
			ConfigRecord logOn = SyncManager.Login(new DirectoryEntry { Key = id, Text = "x", Password = password });
			Environment.SetEnvironmentVariable("VELVADEX_RELAY_HOST", null);
			if (!logOn.Succeeded)
				throw new InvalidOperationException("log-on: " + logOn.Result);
			if (ipcPort == 0)
				return;
			Environment.SetEnvironmentVariable("VELVADEX_IPC_HOST", "127.0.0.1");
			new UserSettings().IMClientPort = ipcPort;
			_mutex = NativeMethods.CreateMutex(IntPtr.Zero, true, StringDecoder.Decode("", 1432214357));
			server.Start();
			_caller = App.Ipc.ConnectionManager.NewClientId();
			App.Ipc.ConnectionManager.RegisterClient(_caller, (type, data, length) => _answers.Add(data));
			App.Ipc.ConnectionManager.CheckConnection();
			TransfersTests.WaitFor(() => App.Ipc.ConnectionManager.State == MessageStatus.Sent);
		}

		/// <summary>Connects to the peer at the address the directory has for it, or through the relay.</summary>
		public void Connect(Guid peer, bool relayed)
		{
			// Now and then Mono's HttpWebRequest misses the stand-in's answer and waits out its timeout: ask again.
			NodeCredentials node = null;
			for (int i = 0; i < 3 && node == null; i++)
				node = NodeProperties.GetPublicKey(new NodePropertiesList { UserId = peer.ToString() });
			var key = new RSACryptoServiceProvider();
			key.FromXmlString(node.PublicKey);
			lock (App.Network.ConnectionManager.Connections.SyncRoot)
				App.Network.ConnectionManager.Connections[peer] = TcpConnection.Create(peer, node.Host, relayed ? NetworkFixture.FreePort() : node.Port, key, node.ProductVersion);
			TransfersTests.WaitFor(() => App.Network.ConnectionManager.GetInstance().IsConnected(peer) && PeerGateway.IsOnline(peer) != relayed);
		}

		/// <summary>Closes every connection; the number left open.</summary>
		public int Drop()
		{
			foreach (ConnectionBase connection in new System.Collections.ArrayList(App.Network.ConnectionManager.Connections.Values))
				connection.Disconnect();
			return App.Network.ConnectionManager.Connections.Count;
		}

		/// <summary>A request of the folder view to the engine.</summary>
		public void Ipc(Guid type, byte[] record)
		{
			App.Ipc.ConnectionManager.SendMessage(Guid.Empty, _caller, type, record);
		}

		/// <summary>The engine's answer to TransfersRequest for the owner's files.</summary>
		public TransferStatus[] Transfers(Guid owner)
		{
			Ipc(MessageTypes.TransfersRequest, new TransfersRequest { OwnerId = owner }.Serialize());
			byte[] data;
			if (!_answers.TryTake(out data, 5000))
				throw new TimeoutException("no answer");
			var response = new TransfersResponse();
			response.Deserialize(data);
			return response.Transfers;
		}

		/// <summary>Kind, state and percent of the transfer of a file of this name.</summary>
		public string Transfer(string name)
		{
			foreach (PeerInfo item in TransferManager.GetAllItems())
				if (Path.GetFileName(item.Name) == name)
					return item.Category + " " + item.Status + " " + item.Port;
			return null;
		}

		/// <summary>Hands the request to the engine's IPC handler; the milliseconds until it returns.</summary>
		public long Request(byte[] request)
		{
			var watch = Stopwatch.StartNew();
			_app.GetType().GetMethod("OnIpcData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_app, new object[] { Guid.Empty, Guid.Empty, MessageTypes.FileTransfer, request });
			return watch.ElapsedMilliseconds;
		}

		static LeaseTracker Lease
		{
			get { return ((SessionInfo)State("Profiles")).Lease; }
		}

		public long Downloaded()
		{
			return Lease.DownloadedBytes;
		}

		public void SetLimit(long megabytes)
		{
			Lease.Limit = megabytes;
		}

		/// <summary>The relay usage window's plan (the lease's), quota, current usage (bold or not) and time to reset.</summary>
		public string RelayUsage()
		{
			var form = new RelayUsageForm();
			Func<string, Label> label = name => Field<Label>(form, name);
			return string.Join("|", label("lblPlanType").Text == Lease.Token, label("lblQuota").Text, label("lblCurrentUsage").Text,
				label("lblCurrentUsage").Font.Bold, label("lblResetTime").Text);
		}

		/// <summary>The GC timer's tick: the lease is renewed at the directory.</summary>
		public void RenewLease()
		{
			_app.GetType().GetField("_gcTimer", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_app, new System.Timers.Timer(300000));
			_app.GetType().GetMethod("OnGcTimerElapsed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(_app, new object[] { null, null });
		}

		/// <summary>Selects the row of a file of this name in the transfers window's list (uploadsListView or downloadsListView); the rows selected after the window's next refresh.</summary>
		public string[] Selected(string list, string name)
		{
			TransfersForm window = TransfersForm.GetInstance();
			MethodInfo refresh = window.GetType().GetMethod("RefreshTransfers", BindingFlags.Instance | BindingFlags.NonPublic);
			refresh.Invoke(window, null);
			ListView view = Field<ListView>(window, list);
			view.Handle.ToString();
			foreach (ListViewItem item in view.Items)
				item.Selected = item.Text == name;
			refresh.Invoke(window, null);
			return view.SelectedItems.Cast<ListViewItem>().Select(item => item.Text).ToArray();
		}

		/// <summary>Cancels the transfer of a file of this name from the transfers window (uploadsListView or downloadsListView).</summary>
		public void Cancel(string list, string name)
		{
			if (Selected(list, name).Length != 1)
				throw new InvalidOperationException("not selected: " + name);
			TransfersForm window = TransfersForm.GetInstance();
			window.GetType().GetMethod(list == "uploadsListView" ? "OnCancelUploadClick" : "OnCancelDownloadClick", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(window, new object[] { null, EventArgs.Empty });
		}

		/// <summary>The rows of the transfers window's list (uploadsListView or downloadsListView), after a click on a column (-1: none).</summary>
		public string[] Rows(string list, int column)
		{
			TransfersForm window = TransfersForm.GetInstance();
			window.GetType().GetMethod("RefreshTransfers", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
			ListView view = Field<ListView>(window, list);
			view.Handle.ToString();
			if (column >= 0)
				window.GetType().GetMethod(list == "uploadsListView" ? "OnUploadsColumnClick" : "OnDownloadsColumnClick", BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(window, new object[] { view, new ColumnClickEventArgs(column) });
			var rows = new string[view.Items.Count];
			for (int i = 0; i < rows.Length; i++) {
				var texts = new StringBuilder();
				foreach (ListViewItem.ListViewSubItem sub in view.Items[i].SubItems)
					texts.Append(sub.Text).Append('|');
				rows[i] = texts.ToString();
			}
			return rows;
		}

		public void Stop()
		{
			App.Network.ConnectionManager.GetInstance().Stop();
			if (_mutex != IntPtr.Zero) {
				IpcServer.GetInstance().Stop();
				NativeMethods.CloseHandle(_mutex);
			}
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>The directory and relay stand-ins; engine A (ann) and engine B (bob) in AppDomains of their own.</summary>
	public sealed class TransfersFixture : IDisposable
	{
		public readonly DirectoryStand Directory = new DirectoryStand();
		public readonly Guid IdA = new Guid(DirectoryStand.Ann), IdB = new Guid(DirectoryStand.Bob);
		public Engine A, B;
		AppDomain _a, _b;
		Process _relay;

		public TransfersFixture()
		{
			try {
				Start();
			} catch (Exception) {
				Dispose();
				throw;
			}
		}

		void Start()
		{
			int relayPort = NetworkFixture.FreePort();
			string exe = Path.Combine(Path.GetDirectoryName(typeof(TransfersFixture).Assembly.Location), "RelayStub.exe");
			_relay = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + relayPort) { UseShellExecute = false, RedirectStandardOutput = true });
			Assert.Equal("listening", _relay.StandardOutput.ReadLine());
			_a = AppDomain.CreateDomain("engine A", null, AppDomain.CurrentDomain.SetupInformation);
			_b = AppDomain.CreateDomain("engine B", null, AppDomain.CurrentDomain.SetupInformation);
			A = (Engine)_a.CreateInstanceAndUnwrap(typeof(Engine).Assembly.FullName, typeof(Engine).FullName);
			B = (Engine)_b.CreateInstanceAndUnwrap(typeof(Engine).Assembly.FullName, typeof(Engine).FullName);
			A.Start(DirectoryStand.Ann, "pw-a", NetworkFixture.FreePort(), relayPort, NetworkFixture.FreePort());
			B.Start(DirectoryStand.Bob, "pw-b", NetworkFixture.FreePort(), relayPort, 0);
			for (int i = 0; i < 2; i++) {
				Task<string> line = _relay.StandardOutput.ReadLineAsync();
				Assert.True(line.Wait(10000) && line.Result.StartsWith("registered "), "not registered with the relay");
			}
		}

		public void Dispose()
		{
			foreach (Engine engine in new[] { A, B })
				try { engine.Stop(); } catch (Exception) { }
			foreach (AppDomain domain in new[] { _a, _b })
				try { AppDomain.Unload(domain); } catch (Exception) { }
			if (_relay != null)
				_relay.Kill();
			Directory.Dispose();
		}
	}

	public class TransfersTests : IClassFixture<TransfersFixture>
	{
		readonly TransfersFixture f;
		readonly string _from = NewFolder(), _to = NewFolder();

		public TransfersTests(TransfersFixture fixture)
		{
			f = fixture;
			WaitFor(() => f.A.Drop() + f.B.Drop() == 0);
		}

		internal static void WaitFor(Func<bool> condition, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
		{
			for (int i = 0; i < 150 && !condition(); i++)
				Thread.Sleep(100);
			if (!condition())
				throw new TimeoutException("waited in vain at line " + line);
		}

		/// <summary>Answers the dialog of this title (Return) once it shows.</summary>
		static Process Answer(string title)
		{
			return Process.Start(new ProcessStartInfo("xdotool", "search --sync --onlyvisible --name \"" + title + "\" mousemove --window %1 20 20 key Return") { UseShellExecute = false });
		}

		/// <summary>Presses Return in a while, as a user answering the box that opens without a title.</summary>
		static void Return()
		{
			new Thread(() => {
				Thread.Sleep(1500);
				Process.Start(new ProcessStartInfo("xdotool", "mousemove 512 384 key Return") { UseShellExecute = false }).WaitForExit();
			}) { IsBackground = true }.Start();
		}

		static string NewFolder()
		{
			return System.IO.Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}

		/// <summary>A file of B's and the folder view's request for it.</summary>
		FileRequest Offer(string name, byte[] content)
		{
			string source = Path.Combine(_from, name);
			File.WriteAllBytes(source, content);
			File.SetLastWriteTime(source, new DateTime(2020, 1, 2, 3, 4, 5));
			return new FileRequest { PeerId = f.IdB, FileName = name, SourcePath = source, Directory = _to, FileId = Guid.NewGuid(), Size = content.Length };
		}

		[Fact]
		public void RequestedFileArrivesWithItsTimesAndIsListedOnBothSides()
		{
			f.A.Connect(f.IdB, false);
			byte[] content = new byte[200000];
			new Random(1).NextBytes(content);
			FileRequest request = Offer("report.bin", content);
			f.A.Ipc(MessageTypes.FileTransfer, request.Serialize());
			string target = Path.Combine(_to, "report.bin");
			WaitFor(() => File.Exists(target));
			Assert.Equal(content, File.ReadAllBytes(target));
			Assert.Equal(new DateTime(2020, 1, 2, 3, 4, 5), File.GetLastWriteTime(target));
			Assert.False(File.Exists(target + ".tmp"));

			TransferStatus status = Assert.Single(f.A.Transfers(f.IdB), t => t.FileId == request.FileId);
			Assert.Equal(TransferState.Completed, status.State);
			Assert.Equal(200000L, status.BytesTransferred);
			Assert.Equal("report.bin", status.FileName);
			Assert.Empty(f.A.Transfers(Guid.NewGuid()));

			string[] row = Assert.Single(f.A.Rows("downloadsListView", -1), r => r.StartsWith("report.bin|")).Split('|');
			// row[3] is the peer's name, known only when the peer is a stored contact.
			Assert.Equal(new[] { "report.bin", _to, "Complete", "100" }, new[] { row[0], row[1], row[2], row[4] });
			Assert.Contains(f.B.Rows("uploadsListView", -1), r => r.StartsWith("report.bin|" + _from + "|Complete|100|"));
			// A row chosen stays chosen over the window's refreshes, for its folder and cancel actions.
			Assert.Equal(new[] { "report.bin" }, f.A.Selected("downloadsListView", "report.bin"));
		}

		[Fact]
		public void InfectedDownloadIsDeletedWithAWarningAndACleanOneReplacesThePartialFile()
		{
			f.A.Connect(f.IdB, false);
			byte[] clean = Encoding.ASCII.GetBytes("the whole file, resumed over the partial one");
			string target = Path.Combine(_to, "clean.txt");
			File.WriteAllBytes(target, new byte[] { 1, 2, 3 });
			f.A.Ipc(MessageTypes.FileTransfer, Offer("clean.txt", clean).Serialize());
			WaitFor(() => File.ReadAllBytes(target).Length == clean.Length);
			Assert.Equal(clean, File.ReadAllBytes(target));

			// The test signature, put together here.
			byte[] infected = Encoding.ASCII.GetBytes("X5O!P%@AP[4\\PZX54(P^)7CC)7}$EICAR-STANDARD-" + "ANTIVIRUS-TEST-FILE!$H+H*");
			Process warning = Answer("Virus Found");
			f.A.Ipc(MessageTypes.FileTransfer, Offer("eicar.com", infected).Serialize());
			Assert.True(warning.WaitForExit(30000), "no warning");
			WaitFor(() => f.A.Transfer("eicar.com") == "Download Declined 100");
			Assert.False(File.Exists(Path.Combine(_to, "eicar.com")) || File.Exists(Path.Combine(_to, "eicar.com.tmp")));
			Assert.Contains(f.A.Rows("downloadsListView", -1), row => row.StartsWith("eicar.com|" + _to + "|Infected|"));

			// A click on a column sorts on it, a second one the other way round.
			string[] up = f.A.Rows("downloadsListView", 2).Select(r => r.Split('|')[2]).ToArray();
			string[] down = f.A.Rows("downloadsListView", 2).Select(r => r.Split('|')[2]).ToArray();
			Assert.Equal(up.OrderBy(state => state, StringComparer.OrdinalIgnoreCase), up);
			Assert.Equal(up.Reverse(), down);
			// Sorted on the name either way, each row keeps its own texts over the window's refreshes.
			foreach (int click in new[] { 0, 0 }) {
				f.A.Rows("downloadsListView", click);
				Assert.All(f.A.Rows("downloadsListView", -1), row => Assert.Equal(7, row.Split('|').Length));
			}
		}

		[Fact]
		public void RelayedDownloadCountsAgainstTheLeaseAndRequestsPastItOrTheDiskAreRefused()
		{
			f.A.Connect(f.IdB, true);
			long used = f.A.Downloaded();
			f.A.Ipc(MessageTypes.FileTransfer, Offer("relayed.bin", new byte[300000]).Serialize());
			WaitFor(() => File.Exists(Path.Combine(_to, "relayed.bin")));
			Assert.Equal(used + 300000, f.A.Downloaded());

			// Past ann's lease of 1000 MB through the relay, or past the free disk space: a warning, and no transfer.
			FileRequest big = Offer("big.bin", new byte[1]);
			big.Size = 1000L << 20;
			Return();
			Assert.True(f.A.Request(big.Serialize()) > 1000, "no warning");
			f.A.Drop();
			f.A.Connect(f.IdB, false);
			big.Size = long.MaxValue / 2;
			Return();
			Assert.True(f.A.Request(big.Serialize()) > 1000, "no warning");
			Assert.Null(f.A.Transfer("big.bin"));

			// The relay usage window shows the lease that the GC timer renews at the directory.
			f.A.SetLimit(0);
			Assert.Equal("True|0|0|True|Updated when", f.A.RelayUsage());
			f.A.RenewLease();
			Assert.Equal("True|1000|0|False|Updated when", f.A.RelayUsage());
		}

		[Fact]
		public void CancelledDownloadStopsOnBothSides()
		{
			f.A.Connect(f.IdB, false);
			FileRequest request = Offer("large.bin", new byte[200 << 20]);
			f.A.Ipc(MessageTypes.FileTransfer, request.Serialize());
			WaitFor(() => (f.B.Transfer("large.bin") ?? "").StartsWith("Shared Transferring"));
			f.A.Ipc(MessageTypes.FileTransfer, request.Serialize());
			TransferStatus status = Assert.Single(f.A.Transfers(f.IdB), t => t.FileId == request.FileId);
			Assert.Equal(TransferState.Transferring, status.State);
			f.A.Ipc(MessageTypes.CancelTransfer, new CancelTransfer { TransferId = status.TransferId, PeerId = f.IdB }.Serialize());
			WaitFor(() => f.A.Transfer("large.bin").StartsWith("Download Cancelled") && f.B.Transfer("large.bin") == null);
			Assert.False(File.Exists(Path.Combine(_to, "large.bin")));

			// B cancels its upload in the transfers window, and A's download stops.
			f.A.Ipc(MessageTypes.FileTransfer, Offer("other.bin", new byte[200 << 20]).Serialize());
			WaitFor(() => (f.B.Transfer("other.bin") ?? "").StartsWith("Shared Transferring"));
			f.B.Cancel("uploadsListView", "other.bin");
			WaitFor(() => f.B.Transfer("other.bin") == null && !f.A.Transfer("other.bin").Contains("Transferring"));
			Assert.StartsWith("Download Cancelled", f.A.Transfer("other.bin"));
			Assert.False(File.Exists(Path.Combine(_to, "other.bin")));
		}
	}
}
