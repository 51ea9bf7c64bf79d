using System;
using System.Threading;

using BRINENOR.Network.Common;


namespace Chat.Engine
{ 
	internal sealed class BackgroundRelay
	{ 
	
		private Guid fromUserId; 
	
		private ChatRequest request; 
	
		public BackgroundRelay(Guid fromUserID, ChatRequest invitation) 
		{ 
	
			fromUserId = fromUserID; 
	
			request = invitation; 
	
		} 
	
		private void Run() 
		{ 
	
			SyncManager.HandleInvitation(fromUserId, request); 
	
		} 
	
		public void Start() 
		{ 
	
			// Runs SyncManager.HandleInvitation on its own background thread, so the caller does not wait for it
			// and the process can exit while it is still running.
			System.Threading.Thread thread = new System.Threading.Thread(new ThreadStart(Run)); 
	
			thread.IsBackground = true; 
	
			thread.Start(); 
	
		} 
	
	}
}
