/*
 * Builds a chat window on its own background thread and pumps its messages there in a polling
 * loop; other threads drive that window through Invoke calls. Start must run first, because
 * FocusWindow, AddMessage, Close and InvokeOnWindow all use chatWindow, which Run assigns on that
 * thread. IsWindowClosed reports true only once the loop ends or Run catches an exception.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

using App.Engine.UI;
using BRINENOR.Common.Utility;

namespace Chat.Engine
{ 
	internal sealed class ChatWindowHost
	{ 
	
		private Guid sessionId; 
	
		private string message; 
	
		private object syncRoot; 
	
		private Guid toUserId; 
	
		private ChatWindow chatWindow = null; 
	
		private bool windowClosed = false; 
	
		private bool startMinimized = false; 
	
		/// <summary>
		/// Only read here to build log text.
		/// </summary>
		public long windowId = 0; 
	
		public ChatWindowHost(Guid guid, string msg, bool bMinimized, Guid ToUserID) 
		{ 
	
			startMinimized = bMinimized; 
	
			chatWindow = null; 
	
			sessionId = guid; 
	
			toUserId = ToUserID; 
	
			message = msg; 
	
		} 
	
		private void Log(string text, bool isError) 
		{ 
	
		} 
	
		public Guid GetSessionId() 
		{ 
	
			return sessionId; 
	
		} 
	
		public void InvokeOnWindow() 
		{ 
	
			chatWindow.Invoke(new SimpleCallback(chatWindow.ShowOverlay)); 
	
		} 
	
		/// <summary>
		/// Non-empty text goes to the window as a received message, while empty text restores a
		/// minimized window to Normal; either way the window is then activated.
		/// </summary>
		public void FocusWindow(string e) 
		{ 
	
			if (e.Length > 0) 
	
			{ 
	
				string[] x = new string[1]; 
	
				x[0] = e; 
	
				chatWindow.Invoke(new ObjectCallback(chatWindow.ReceiveMessage), x); 
	
			} 
	
			else 
	
			{ 
	
				chatWindow.Invoke(new SimpleCallback(delegate { chatWindow.WindowState = FormWindowState.Normal; })); 
	
			} 
	
			this.chatWindow.Invoke(new SimpleCallback(chatWindow.Activate)); 
	
		} 
	
		public void AddMessage(string text)
		{
			chatWindow.Invoke(new ObjectCallback(chatWindow.ReceiveMessage), new object[] { text });
		}

		public void Close()
		{
			chatWindow.Invoke(new SimpleCallback(chatWindow.Close));
		}
	
		public bool IsWindowClosed() 
		{ 
	
			return windowClosed; 
	
		} 
	
		public void Start() 
		{ 
	
			System.Threading.Thread thread = new System.Threading.Thread(new ThreadStart(Run)); 
	
			thread.IsBackground = true; 
	
			thread.Start(); 
	
		} 
	
		private void Run() 
        {
            try 
			{ 
				this.syncRoot = new object(); 
				lock (this.syncRoot) 
				{ 
					try 
					{ 
                        this.chatWindow = new ChatWindow(this.sessionId, this.toUserId); 
					} 
					catch (Exception e) 
					{ 
						Trace.WriteLine("9053: Exception Creating Chat Window: " + e.ToString()); 
					} 

					if (this.chatWindow == null)
					{
						Log("Object not created??  Somehow??", false);
					}

					// While nobody is logged on, the thread returns before showing anything and
					// windowClosed stays false.
					if (!AppState.IsLoggedOn)
					{
						return;
					}

					if (this.startMinimized == true) 
					{ 
						this.chatWindow.WindowState = FormWindowState.Minimized; 
					} 

					// Setting TopMost around Show and Activate brings the new window to the front,
					// and clearing it afterwards keeps it from staying above other windows.
					this.chatWindow.TopMost = true; 
					this.chatWindow.Show(); 
                    this.chatWindow.Activate();
					this.chatWindow.TopMost = false; 

					// A non-empty constructor message is shown as the window's first message.
					if (this.message.Length > 0) 
					{ 
						this.chatWindow.ReceiveMessage(this.message);
					}

					this.windowClosed = false; 
	
					Log("Chat WindowID: " + this.windowId.ToString() + " reporting SessionID: " + this.sessionId.ToString(), false); 

					if (!this.chatWindow.Visible || this.chatWindow.WindowState != FormWindowState.Minimized)
					{
						Log("Window Not Created for Some Reason", false);
					}

					// The window belongs to this thread, so DoEvents processes its messages here
					// every 50 ms while it is visible or minimized; an exception inside the loop
					// is logged and the loop keeps going.
					while (this.chatWindow.Visible || this.chatWindow.WindowState == FormWindowState.Minimized)
					{
						try 
						{ 
							Application.DoEvents(); 
							System.Threading.Thread.Sleep(50); 
						} 
						catch (Exception x) 
						{ 
							Log("Exception Thrown During While Statement (Chat Window): " + x.ToString(), false); 
							System.Threading.Thread.Sleep(50); 
						} 
					}

					// Set only after the loop ends, so IsWindowClosed reports true once the
					// window has closed or failed.
					this.windowClosed = true;
				} 
            } 
			catch (Exception e) 
			{ 
				Trace.WriteLine("9054: Error Displaying Chat Window " + e.ToString()); 
	
				this.windowClosed = true; 
			} 
		} 
	
	}
}
