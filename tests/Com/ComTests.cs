using System;
using System.Collections;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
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
			handler = (conn, source, type, data) => Received.Add(new object[] { source, type, data, conn });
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
			Assert.Equal(dir, got[MessageTypes.JoinGroup]);		// the engine's JoinGroup
			Assert.Equal(dir, got[MessageTypes.LeaveGroup]);		// the engine's LeaveGroup
		}

		[Fact]
		public void FolderViewListsTheFolderFileListAndAsksTheEngineForTheChosenFile()
		{
			string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
			Guid file = Guid.NewGuid(), owner = Guid.NewGuid();
			File.WriteAllLines(Path.Combine(dir, "sd.dat"), new[] {
				Guid.NewGuid() + "\t" + owner + "\ta.txt\t/home/bob/a.txt\t10\t2020-01-02T03:04:05.0000000Z",
				file + "\t" + owner + "\treport.bin\t/home/bob/report.bin\t4096\t2021-05-06T07:08:09.0000000Z" });
			IVelvaDexWindowHandles view = new CFolderView();
			view.ConnectToEngine();
			view.RegisterCaller();
			Assert.True(EngineFixture.Until(() => ConnectionManager.State == MessageStatus.Sent));
			view.Path = dir;
			ListView list = (ListView)typeof(CFolderView).GetField("_list", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view);
			Assert.Equal(new[] { "a.txt", "report.bin" }, list.Items.Cast<ListViewItem>().Select(item => item.Text));

			list.Items[1].Selected = true;
			list.ContextMenu.MenuItems[0].PerformClick();		// Download
			object[] message;
			Assert.True(f.Received.TryTake(out message, 5000), "nothing arrived");
			Assert.Equal(MessageTypes.FileTransfer, message[1]);
			FileRequest request = new FileRequest();
			request.Deserialize((byte[])message[2]);
			Assert.Equal(new object[] { file, owner, "report.bin", "/home/bob/report.bin", 4096L, dir },
				new object[] { request.FileId, request.PeerId, request.FileName, request.SourcePath, request.Size, request.Directory });

			// The engine's answers show the download's progress box, which follows a column resize and paints a pixel
			// wide; a style change recreates the list's handle and keeps its rows and the view's caller.
			Func<TransferState, Func<bool>, bool> answer = (state, shown) => {
				TransferStatus t = new TransferStatus { FileId = file, PeerId = owner, State = state, BytesTransferred = 1024 };
				f.Server.SendTo((Guid)message[3], (Guid)message[0], MessageTypes.TransfersResponse, new TransfersResponse { OwnerId = owner, Transfers = new[] { t } }.Serialize());
				return EngineFixture.Until(() => { Application.DoEvents(); return shown(); });
			};
			Assert.True(answer(TransferState.Transferring, () => list.Controls.OfType<ProgressBox>().Any()));
			Control box = list.Controls.OfType<ProgressBox>().Single();
			int left = box.Left;
			list.Columns[0].Width += 50;
			Assert.Equal(left + 50, box.Left);
			Exception painted = null;
			ThreadExceptionEventHandler caught = (sender, e) => painted = e.Exception;
			Application.ThreadException += caught;
			list.Columns[2].Width = 5;		// the box is a pixel wide
			box.Refresh();
			Application.ThreadException -= caught;
			Assert.Null(painted);
			Assert.True(answer(TransferState.Completed, () => !list.Controls.OfType<ProgressBox>().Any()));
			list.BorderStyle = BorderStyle.None;
			Assert.Equal(2, list.Items.Count);
			Assert.True(answer(TransferState.Transferring, () => list.Controls.OfType<ProgressBox>().Any()));
			view.UnregisterCaller();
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
			Assert.Equal(new ArrayList { bob }, form.ChosenContacts);

			form = Invite(bob, ann);
			form.CancelButton.PerformClick();
			Assert.Null(form.ChosenContacts);
		}

		[Fact]
		public void NewContactThatCannotBeAskedForWarnsAndDoesNotReportOK()
		{
			ConnectionManager.CloseConnection();		// no link to the engine: the request is dropped
			AddNewContactForm form = new AddNewContactForm();
			form.Show();
			var before = Application.OpenForms.Cast<Form>().ToList();
			string notice = null;
			var timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate {
				foreach (Form open in Application.OpenForms.Cast<Form>().Except(before).ToList()) {
					notice = open.Text;
					open.Close();
				}
			};
			timer.Start();
			form.Controls["tbContact"].Text = "bob@example.com";
			form.AcceptButton.PerformClick();
			timer.Stop();
			Assert.Equal(form.Text, notice);
			Assert.NotEqual(DialogResult.OK, form.DialogResult);
			Assert.True(form.Visible);
			form.Close();
		}

		[Fact]
		public void AMissingTranslationLeavesTheServerAddressDefault()
		{
			Assert.NotNull(SDCOM.LocalizedStrings.GetInstance().ServerUrl);
		}
	}
}
