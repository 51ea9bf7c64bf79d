using System;
using System.Collections;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using App.Ipc;
using BRINENOR.COM;

namespace ShellHost
{
	/// <summary>
	/// Does the Explorer extension's part (the extension itself is a Windows shell extension and is not
	/// here): creates the classes of BRINENOR.COM as the extension would (directly: Linux has no COM),
	/// calls them and shows the windows they make.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.WriteLine("usage: ShellHost.exe <folder> status|share|unshare|folders|members|view|invite");
				return 2;
			}
			string folder = System.IO.Path.GetFullPath(args[0]);
			IVelvaDexEngineCOM engine = new CEngineCOM();
			IVelvaDexWindowHandles view = new CFolderView();
			view.ConnectToEngine();
			view.RegisterCaller();
			for (int i = 0; i < 30 && ConnectionManager.Listener == null; i++)
				Thread.Sleep(100);		// the engine sends its session snapshot to a new client
			Console.WriteLine("engine: " + (ConnectionManager.State == MessageStatus.Sent ? "connected" : "not connected"));

			switch (args[1])
			{
				case "share": engine.ShareFolder(folder); break;
				case "unshare": engine.UnshareFolder(folder); break;
				case "folders": engine.ManageFolders(); break;
				case "members": engine.ManageMembers(); break;
				case "view": ShowView(view, folder); break;
				case "invite": Invite(folder); break;
			}
			Thread.Sleep(1000);
			Console.WriteLine("IsSDFolder: " + engine.IsSDFolder(folder));
			Console.WriteLine("IsLoggedOn: " + engine.IsLoggedOn());
			view.UnregisterCaller();
			return 0;
		}

		// Explorer's folder window: the extension re-parents the view's two windows into it.
		private static void ShowView(IVelvaDexWindowHandles view, string folder)
		{
			view.Path = folder;
			Form host = new Form();
			host.Text = folder;
			host.ClientSize = new Size(600, 320);
			Control tabs = Control.FromHandle(view.TabWindowHandle);
			Control list = Control.FromHandle(view.ListContainerHandle);
			host.Controls.Add(tabs);
			host.Controls.Add(list);
			host.Layout += delegate
			{
				view.ResizeTabControl(24, host.ClientSize.Width, 0);
				list.SetBounds(0, 24, host.ClientSize.Width, host.ClientSize.Height - 24);
			};
			Application.Run(host);

			int height = 0, width = 0;
			view.ListViewRectangle(ref height, ref width);
			Console.WriteLine("list view: " + width + " x " + height);
		}

		private static void Invite(string folder)
		{
			// the engine answers the new-contact request to the caller that asked
			Guid me = ConnectionManager.NewClientId();
			ConnectionManager.RegisterClient(me, delegate(Guid type, byte[] data, long length)
			{
				if (type != MessageTypes.GroupLookupResponse)
					return;
				GroupLookupResponse answer = new GroupLookupResponse();
				answer.Deserialize(data);
				Console.WriteLine("new contact " + answer.Name + ": " + answer.Status);
			});

			InviteForm invite = new InviteForm();
			invite.CallerId = me;
			invite.GroupName = System.IO.Path.GetFileName(folder);
			ConnectionListener session = ConnectionManager.Listener;
			Hashtable contacts = session != null && session.Channels != null ? session.Channels : new Hashtable();
			foreach (SessionEntry contact in contacts.Values)
				invite.ApplyInviteData(new ArrayList { contact.Id.ToString(), contact.Name });
			invite.ShowDialog();

			if (invite.ChosenContacts == null)
				Console.WriteLine("invited: nobody");
			else
				foreach (Guid id in invite.ChosenContacts)
					Console.WriteLine("invited: " + ((SessionEntry)contacts[id]).Name);
			ConnectionManager.UnregisterClient(me);
		}
	}
}
