using System;


namespace Chat.Engine
{ 
	internal class SessionPopHandler
	{ 
	
		private Guid sessionId; 
	
		private Guid userId; 
		private string message;
		private EventHandler popHandler;

		public SessionPopHandler(Guid session, Guid user, string text)
		{
			throw new NotImplementedException("issue 7");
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
