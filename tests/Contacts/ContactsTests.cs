using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Directory.Common;
using App.Engine.UI;
using App.Ipc;
using App.Network;
using BRINENOR.Common.Utility;
using BRINENOR.Network.Common;
using Chat.Engine;
using Engine.Config;
using VelvaDex.Tests.BackEnd;
using VelvaDex.Tests.Network;
using Xunit;
using IpcClient = App.Ipc.ConnectionManager;

namespace VelvaDex.Tests.Contacts
{
	/// <summary>Sends a peer message from the AppDomain it lives in (bob's).</summary>
	public sealed class Sender : MarshalByRefObject
	{
		public bool Send(Guid peer, Guid type, byte[] body)
		{
			return App.Network.ConnectionManager.GetInstance().Send(peer, type, body);
		}
	}

	/// <summary>
	/// Two engines' worth of state: ann's engine in this AppDomain, its IPC server, LAN listener and peer
	/// handlers wired as Main wires them, logged on by SyncManager.Login; bob's network in a second AppDomain.
	/// </summary>
	public sealed class ContactsFixture : IDisposable
	{
		public readonly DirectoryStand Directory = new DirectoryStand();
		public readonly Guid Ann = new Guid(DirectoryStand.Ann), Bob = new Guid(DirectoryStand.Bob), Caller = IpcClient.NewClientId();
		public readonly int LanPort;
		public readonly Peer B;
		public readonly Sender BSends;
		public readonly object Engine;
		public readonly BlockingCollection<GroupLookupResponse> Answers = new BlockingCollection<GroupLookupResponse>();
		readonly AppDomain _domain;
		readonly int _ipcPort = new UserSettings().IMClientPort;
		readonly MessageReceivedHandler _ipc;
		readonly PeerDataHandler _data;
		readonly IntPtr _mutex = NativeMethods.CreateMutex(IntPtr.Zero, false, StringDecoder.Decode("", 1432214357));

		public ContactsFixture()
		{
			string store = Path.Combine(AppStorage.AppDataFolder, DirectoryStand.Ann);
			if (System.IO.Directory.Exists(store))
				System.IO.Directory.Delete(store, true);
			using (var udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
				LanPort = ((IPEndPoint)udp.Client.LocalEndPoint).Port;
			Environment.SetEnvironmentVariable("VELVADEX_PEER_PORT", NetworkFixture.FreePort().ToString());
			Environment.SetEnvironmentVariable("VELVADEX_LAN_ADDRESS", "127.0.0.1");
			Environment.SetEnvironmentVariable("VELVADEX_LAN_PORT", LanPort.ToString());
			Environment.SetEnvironmentVariable("VELVADEX_IPC_HOST", "127.0.0.1");
			new UserSettings().IMClientPort = NetworkFixture.FreePort();

			Engine = Activator.CreateInstance(typeof(SyncManager).Assembly.GetType("Chat.Engine.SyncApplication"), true);
			State("MainForm", new MainForm());
			_ipc = (MessageReceivedHandler)Delegate.CreateDelegate(typeof(MessageReceivedHandler), Engine, "OnIpcData");
			IpcServer.GetInstance().DataReceived += _ipc;
			IpcServer.GetInstance().Start();
			State("IpcHost", IpcServer.GetInstance());
			_data = (PeerDataHandler)Delegate.CreateDelegate(typeof(PeerDataHandler), Engine, "OnPeerData");
			App.Network.ConnectionManager.GetInstance().DataReceived += _data;
			State("Network", App.Network.ConnectionManager.GetInstance());
			var lan = new UdpListener();
			lan.AddressReceived += (PeerAddressHandler)Delegate.CreateDelegate(typeof(PeerAddressHandler), Engine, "OnPeerAddress");
			State("LocalNetwork", lan);
			Assert.True(SyncManager.Login(new DirectoryEntry { Key = DirectoryStand.Ann, Text = "ann@example.com", Password = "pw-a" }).Succeeded);

			_domain = AppDomain.CreateDomain("bob", null, AppDomain.CurrentDomain.SetupInformation);
			B = (Peer)_domain.CreateInstanceAndUnwrap(typeof(Peer).Assembly.FullName, typeof(Peer).FullName);
			BSends = (Sender)_domain.CreateInstanceAndUnwrap(typeof(Sender).Assembly.FullName, typeof(Sender).FullName);
			B.Start(Bob, "pw-b", NetworkFixture.FreePort(), NetworkFixture.FreePort());

			IpcClient.RegisterClient(Caller, (type, data, length) => {
				var answer = new GroupLookupResponse();
				answer.Deserialize(data);
				Answers.Add(answer);
			});
			IpcClient.CheckConnection();
			Assert.True(ContactsTests.Until(() => IpcClient.State == MessageStatus.Sent));
		}

		public static object State(string field, object value = null)
		{
			FieldInfo f = typeof(SyncManager).Assembly.GetType("Chat.Engine.AppState").GetField(field);
			if (value != null)
				f.SetValue(null, value);
			return f.GetValue(null);
		}

		public void Dispose()
		{
			IpcClient.UnregisterClient(Caller);
			SyncManager.LogOff();
			((UdpListener)State("LocalNetwork")).CloseAll();
			((Form)State("MainForm")).Dispose();
			App.Network.ConnectionManager.GetInstance().DataReceived -= _data;
			IpcServer.GetInstance().DataReceived -= _ipc;
			IpcServer.GetInstance().Stop();
			new UserSettings().IMClientPort = _ipcPort;
			NativeMethods.CloseHandle(_mutex);
			B.Stop();
			try { AppDomain.Unload(_domain); } catch (Exception) { }
			Directory.Dispose();
			foreach (string name in new[] { "VELVADEX_PEER_PORT", "VELVADEX_LAN_ADDRESS", "VELVADEX_LAN_PORT" })
				Environment.SetEnvironmentVariable(name, null);
		}
	}

	public class ContactsTests : IClassFixture<ContactsFixture>
	{
		readonly ContactsFixture f;

		public ContactsTests(ContactsFixture fixture)
		{
			f = fixture;
		}

		/// <summary>The stored contacts as they are now (a store reads its file when made).</summary>
		UserConfigStore Store
		{
			get { return new UserConfigStore(f.Ann); }
		}

		public static bool Until(Func<bool> condition)
		{
			for (int i = 0; i < 100 && !condition(); i++)
				Thread.Sleep(100);
			return condition();
		}

		static object Call(object target, string name, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, args.Select(a => a.GetType()).ToArray(), null);
			return method.Invoke(target, args);
		}

		static Hashtable Aliases
		{
			get { return AppState().Aliases; }
		}

		static SessionInfo AppState()
		{
			return (SessionInfo)ContactsFixture.State("Profiles");
		}

		/// <summary>Bob as the lookup adds him: in the default group only, not blocked.</summary>
		void BobIsAContact()
		{
			var bob = new ChannelInfo { Id = f.Bob, Name = "bob@example.com", Title = "Bob", Subtitle = "Bell", Description = "Lab", State = RecordType.Remote, Members = new ArrayList { UserConfigStore.DefaultGroupId } };
			SyncManager.SaveContact(bob);
		}

		GroupLookupResponse.LookupStatus Lookup(string name)
		{
			IpcClient.SendMessage(Guid.Empty, f.Caller, App.Ipc.MessageTypes.GroupLookupRequest, new GroupLookupRequest { Name = name }.Serialize());
			GroupLookupResponse answer;
			Assert.True(f.Answers.TryTake(out answer, 10000), "no answer");
			return answer.Status;
		}

		[Fact]
		public void LookupAnswersEachCaseAndTheAddedContactIsStoredLoadedAndInTheSnapshot()
		{
			SyncManager.DeleteContact(f.Bob);
			Assert.Equal(GroupLookupResponse.LookupStatus.IsSelf, Lookup("ANN@example.com"));
			Assert.Equal(GroupLookupResponse.LookupStatus.Empty, Lookup("  "));
			Assert.Equal(GroupLookupResponse.LookupStatus.NotFound, Lookup("nobody@example.com"));
			Assert.Equal(GroupLookupResponse.LookupStatus.Added, Lookup("bob@example.com"));
			Assert.Equal(GroupLookupResponse.LookupStatus.Exists, Lookup("Bob@Example.com"));
			Assert.True(Until(() => IpcClient.Listener != null && IpcClient.Listener.Channels != null && IpcClient.Listener.Channels.ContainsKey(f.Bob)));

			// A new log-on loads the user's names and the stored contact.
			SessionInfo session = AppState();
			ContactsFixture.State("Profiles", new SessionInfo { Id = f.Ann, Name = "ann@example.com" });
			SyncManager.LoadContacts();
			SessionInfo loaded = AppState();
			ContactsFixture.State("Profiles", session);
			Assert.Equal("Ann Ames", loaded.Title + " " + loaded.Subtitle);
			ChannelInfo bob = (ChannelInfo)loaded.Aliases[f.Bob];
			Assert.Equal("Bob Bell bob@example.com " + RecordType.Remote, bob.Title + " " + bob.Subtitle + " " + bob.Name + " " + bob.State);
			Assert.Equal(new ArrayList { UserConfigStore.DefaultGroupId }, bob.Members);

			SyncManager.DeleteContact(f.Bob);
			Assert.Null(Store.FindContact(f.Bob));
			Assert.False(Aliases.ContainsKey(f.Bob));
		}

		[Fact]
		public void GroupCopyRemoveFromGroupAndDeleteGroupChangeTreeAndStore()
		{
			BobIsAContact();
			var tree = (TreeView)Activator.CreateInstance(typeof(ConnectForm).Assembly.GetType("App.Engine.UI.PersonTree"), true);
			Call(tree, "SetEditMode", true);
			Call(tree, "AddNode", "Friends", true);
			TreeNode individuals = tree.Nodes[0], friends = tree.Nodes[1];
			tree.SelectedNode = individuals.Nodes[0];
			Call(tree, "LinkNodeByName", "Friends", true);
			Assert.Equal(2, Store.CountGroups(f.Bob));
			Assert.Single(friends.Nodes);

			tree.SelectedNode = individuals.Nodes[0];
			Call(tree, "RemoveSelected", false);
			Assert.Empty(individuals.Nodes);
			Assert.Equal(1, Store.CountGroups(f.Bob));

			tree.SelectedNode = friends;
			new Thread(() => {
				Thread.Sleep(1500);
				Process.Start(new ProcessStartInfo("xdotool", "mousemove 512 384 key Return") { UseShellExecute = false }).WaitForExit();
			}) { IsBackground = true }.Start();
			Assert.True((bool)Call(tree, "DeleteSelectedGroup"));
			Assert.Single(Store.MemberGroups);
			Assert.Equal(new ArrayList { UserConfigStore.DefaultGroupId }, Store.FindContact(f.Bob)[SettingKeys.ContactGroups]);
			Assert.Equal(new ArrayList { UserConfigStore.DefaultGroupId }, ((ChannelInfo)Aliases[f.Bob]).Members);
			tree.Dispose();
		}

		[Fact]
		public void TheExtensionsManageRequestsOpenTheTransfersAndContactsWindows()
		{
			var com = new BRINENOR.COM.CEngineCOM();
			var main = (MainForm)ContactsFixture.State("MainForm");
			com.ManageFolders();
			Assert.True(Until(() => main.DownloadsWindow != null && main.DownloadsWindow.Visible));
			main.DownloadsWindow.Invoke((MethodInvoker)main.DownloadsWindow.Close);
			com.ManageMembers();
			Assert.True(Until(() => main.ConnectWindow != null && main.ConnectWindow.Visible));
			main.ConnectWindow.Invoke((MethodInvoker)main.ConnectWindow.Close);
		}

		[Fact]
		public void AContactHeardOnTheLanIsConnectedDirectly()
		{
			BobIsAContact();
			PeerGateway.Disconnect(f.Bob);
			Assert.True(Until(() => App.Network.ConnectionManager.Connections[f.Bob] == null));
			using (var udp = new UdpClient())
				udp.Send(f.Bob.ToByteArray(), 16, new IPEndPoint(IPAddress.Loopback, f.LanPort));
			Assert.True(Until(() => App.Network.ConnectionManager.GetInstance().IsConnected(f.Bob) && PeerGateway.IsOnline(f.Bob)));
		}

		[Fact]
		public void ChatAndTypingArriveOverLoopbackButNotFromABlockedContact()
		{
			BobIsAContact();
			if (App.Network.ConnectionManager.Connections[f.Bob] == null)
				PeerGateway.SetAddress(f.Bob, IPAddress.Loopback);
			Assert.True(Until(() => App.Network.ConnectionManager.GetInstance().IsConnected(f.Bob)));
			ChatWindowManager manager = ChatWindowManager.GetInstance();
			manager.OpenChatWindow(f.Bob, false);
			Guid session = ((Hashtable)typeof(ChatWindowManager).GetField("_sessionUsers", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager)).Keys.Cast<Guid>().Single();
			object host = ((Hashtable)typeof(ChatWindowManager).GetField("_windows", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(manager))[session];
			Func<ChatWindow> window = () => (ChatWindow)host.GetType().GetField("chatWindow", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
			Func<string, Control> control = name => (Control)typeof(ChatWindow).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window());
			Assert.True(Until(() => window() != null && window().IsHandleCreated && window().Visible));

			// A link that is no web address, here a program of this machine's, is not started.
			string folder = System.IO.Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			File.WriteAllText(Path.Combine(folder, "launch"), "#!/bin/sh\ntouch \"$(dirname \"$0\")/started\"\n");
			Process.Start(new ProcessStartInfo("chmod", "+x " + Path.Combine(folder, "launch")) { UseShellExecute = false }).WaitForExit();
			string link = string.Concat(Enumerable.Repeat("../", Environment.CurrentDirectory.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries).Length)) + folder.Substring(1) + "/launch";
			Call(window(), "f_ChatWindowTextBox_LinkClicked", window(), new LinkClickedEventArgs(link));
			Thread.Sleep(2000);
			Assert.False(File.Exists(Path.Combine(folder, "started")));
			// A web address is handed on as it was sent.
			Call(window(), "f_ChatWindowTextBox_LinkClicked", window(), new LinkClickedEventArgs("http://127.0.0.1:1/find?a=1&b=%20"));
			Assert.Equal("http://127.0.0.1:1/find?a=1&b=%20", typeof(ChatWindow).GetField("sURL", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window()));

			manager.SendChatMessage(session, "Ann [Ames] says:\r\nhello", "Arial", 12f, "Blue", "Bold");
			object[] sent = f.B.Next("data", 5000);
			var message = new ImMessage();
			message.Deserialize((byte[])sent[2]);
			Assert.Equal(ObjectTypes.ChatMessage, sent[1]);
			Assert.Equal("Ann [Ames] says:\r\nhello Arial 12 Blue Bold", message.Text + " " + message.FontName + " " + message.FontSize + " " + message.FontColor + " " + message.FontStyle);

			Func<string, Guid, bool> bobSends = (text, type) => f.BSends.Send(f.Ann, type, new ImMessage { SessionId = session, Text = text, FontName = "Arial", FontSize = 10f, FontColor = "Black", FontStyle = "Regular" }.Serialize());
			var hideTyping = (System.Windows.Forms.Timer)typeof(ChatWindow).GetField("tmrLabelColor", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window());
			window().Invoke((MethodInvoker)hideTyping.Stop);
			Assert.True(bobSends("", ObjectTypes.Typing));
			Assert.True(Until(() => control("TypingNoticeLabel").Visible));
			Assert.True(bobSends("Bob [Bell] says:\r\nhi there", ObjectTypes.ChatMessage));
			Assert.True(Until(() => control("f_ChatWindowTextBox").Text.Contains("hi there")));
			Assert.Contains("Bob [Bell] says:", control("f_ChatWindowTextBox").Text);

			SyncManager.SetContactEnabled(f.Bob, false);
			Assert.Equal(f.Bob.ToString(), (string)((Hashtable)Store.BlockedUsers[0])[SettingKeys.Id]);
			Assert.True(bobSends("Bob [Bell] says:\r\nblocked", ObjectTypes.ChatMessage));
			Thread.Sleep(1000);
			SyncManager.UnblockContact(f.Bob);
			Assert.Empty(Store.BlockedUsers);
			Assert.True(bobSends("Bob [Bell] says:\r\nback", ObjectTypes.ChatMessage));
			Assert.True(Until(() => control("f_ChatWindowTextBox").Text.Contains("back")));
			Assert.DoesNotContain("blocked", control("f_ChatWindowTextBox").Text);
			manager.CloseAllWindows();
			Assert.True(Until(() => !window().Visible));
		}
	}
}
