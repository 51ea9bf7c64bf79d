using System;

using App.Engine.UI;

namespace Chat.Engine
{ 
	internal class SessionPopHandler
	{ 
	
		private Guid sessionId; 
	
		private Guid userId; 
		private string message;
		private EventHandler popHandler;

		/// <summary>
		/// Shows the message of the session in a notification popup; a click on it restores the
		/// session's window.
		/// </summary>
		public SessionPopHandler(Guid session, Guid user, string text)
		{
			sessionId = session;
			userId = user;
			message = text;
			popHandler = new EventHandler(OnPop);
			if (text.Length > 0)
			{
				NotificationPopup.ShowMessage(text, popHandler);
			}
		}
	
		private void Log(string text, bool isError) 
		{ 
	
		} 
	
		/// <summary>
		/// Restores the window for this session with the stored user and message when the pop event
		/// fires.
		/// </summary>
		private void OnPop(object sender, EventArgs e) 
		{ 
	
			ChatWindowManager manager = ChatWindowManager.GetInstance();
			
			Log("Pop SessionID: " + this.sessionId.ToString(), false); 
	
			manager.RestoreWindow(this.sessionId, this.userId, message , true); 
	
		} 
	
	}
}
