using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using App.Ipc;
using BRINENOR.COM;
using BRINENOR.Common.Utility;
using Engine.Config;
using VelvaDex.Tests.Network;
using Xunit;

namespace VelvaDex.Tests.Com
{
	/// <summary>
	/// The engine's side as the Explorer extension meets it: the engine's mutex and its IPC server on an
	/// ephemeral loopback port (the user's port setting is restored afterwards).
	/// </summary>
	public sealed class EngineFixture : IDisposable
	{
		public readonly IpcServer Server = IpcServer.GetInstance();
		public readonly BlockingCollection<object[]> Received = new BlockingCollection<object[]>();
		readonly int oldPort = new UserSettings().IMClientPort;
		readonly MessageReceivedHandler handler;
		readonly IntPtr mutex;

		public EngineFixture()
		{
			Environment.SetEnvironmentVariable("VELVADEX_IPC_HOST", "127.0.0.1");
			new UserSettings().IMClientPort = NetworkFixture.FreePort();
			mutex = NativeMethods.CreateMutex(IntPtr.Zero, false, App.Ipc.StringDecoder.Decode("", 1432214357));
			handler = (conn, source, type, data) => Received.Add(new object[] { source, type, data });
			Server.DataReceived += handler;
			Server.Start();
			Connect();
		}

		public void Connect()
		{
			ConnectionManager.CheckConnection();
			Assert.True(Until(() => ConnectionManager.State == MessageStatus.Sent));
		}

		public static bool Until(Func<bool> condition)
		{
			for (int i = 0; i < 100 && !condition(); i++)
				Thread.Sleep(100);
			return condition();
		}

		public void Dispose()
		{
			Server.DataReceived -= handler;
			Server.Stop();
			NativeMethods.CloseHandle(mutex);
			new UserSettings().IMClientPort = oldPort;
		}
	}

	public class ComEngineTests : IClassFixture<EngineFixture>
	{
		readonly EngineFixture f;
		readonly IVelvaDexEngineCOM com = new CEngineCOM();

		public ComEngineTests(EngineFixture fixture)
		{
			f = fixture;
			while (f.Received.TryTake(out _)) { }
		}

		[Fact]
		public void ShareAndUnshareReachTheEngine()
		{
			string dir = Path.Combine(Path.GetTempPath(), "Shared Docs");
			com.ShareFolder(dir);
			com.UnshareFolder(dir);

			Hashtable got = new Hashtable();
			for (int i = 0; i < 2; i++)
			{
				object[] message;
				Assert.True(f.Received.TryTake(out message, 5000), "nothing arrived");
				Assert.Equal(Guid.Empty, message[0]);
				got[message[1]] = BinarySerializer.Deserialize((byte[])message[2]);
			}
			Assert.Equal(dir, got[MessageTypes.ConnectionOpened]);		// the engine's JoinGroup
			Assert.Equal(dir, got[MessageTypes.ConnectionClosed]);		// the engine's LeaveGroup
		}

		[Fact]
		public void IsLoggedOnFollowsTheEngineSnapshot()
		{
			Guid bob = Guid.NewGuid();
			SessionEntry entry = new SessionEntry();
			entry.Id = bob;
			entry.Name = "bob";
			SessionSnapshot snapshot = new SessionSnapshot();
			snapshot.ShowWindows = true;
			snapshot.Channels = new Hashtable { { bob, entry } };
			f.Server.Broadcast(MessageTypes.SessionReset, snapshot.Serialize());
			Assert.True(EngineFixture.Until(() => com.IsLoggedOn()));
			Assert.Equal("bob", ((SessionEntry)ConnectionManager.Listener.Channels[bob]).Name);

			f.Server.Stop();	// the engine is gone
			Assert.True(EngineFixture.Until(() => !com.IsLoggedOn()));
			f.Server.Start();
			f.Connect();
		}
	}

	public class ComTests
	{
		[Fact]
		public void IsSDFolderLooksForTheEnginesMarker()
		{
			string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(dir);
			IVelvaDexEngineCOM com = new CEngineCOM();
			Assert.False(com.IsSDFolder(dir));
			File.WriteAllText(Path.Combine(dir, "sd.dat"), "");	// the shared folder's file list
			Assert.True(com.IsSDFolder(dir));
			Directory.Delete(dir, true);
		}

		static InviteForm Invite(Guid bob, Guid ann)
		{
			InviteForm form = new InviteForm();
			form.ApplyInviteData(new ArrayList { bob.ToString(), "Bob" });
			form.ApplyInviteData(new ArrayList { ann.ToString(), "Ann" });
			form.Show();
			TreeNode all = form.groupTree.Nodes[0];
			Assert.Equal("All Members", all.Text);
			all.Checked = true;
			foreach (TreeNode contact in all.Nodes)
				contact.Checked = contact.Text == "Bob";
			return form;
		}

		[Fact]
		public void InviteFormReturnsCheckedContactsOrNullOnCancel()
		{
			Guid bob = Guid.NewGuid(), ann = Guid.NewGuid();
			InviteForm form = Invite(bob, ann);
			form.AcceptButton.PerformClick();
			Assert.Equal(new ArrayList { bob }, form.GotArray);

			form = Invite(bob, ann);
			form.CancelButton.PerformClick();
			Assert.Null(form.GotArray);
		}
	}
}
