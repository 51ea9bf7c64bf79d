/*
 * Keeps one chat window per session and a map from each session to its remote user, and routes
 * chat traffic through them in both directions. Incoming messages and typing notices look up the
 * window by session and fall back to any session already tied to the sender. If nothing fits,
 * CreateWindow builds a window through ShowChatWindow and records the session and user pair with
 * SetSessionAssociation. Outgoing messages resolve the session to its user and hand an ImMessage
 * to PeerGateway.SendData. Both Hashtables are shared state locked through their SyncRoot, and
 * separate locks serialise the receive, show and send paths.
 */
using System;
using System.Diagnostics;
using System.Collections;

using BRINENOR.Network.Common;

namespace Chat.Engine
{
	public class ChatWindowManager
	{		
		/// <summary>
		/// Maps a session Guid to its ChatWindowHost; ShowChatWindow is the only place entries are
		/// added, and closed windows stay in the table until a new window for that session replaces
		/// them.
		/// </summary>
		private Hashtable _windows;
		/// <summary>
		/// Maps a session Guid to the remote user Guid; the send methods resolve their destination
		/// from it, and IndexByUserID searches it in reverse.
		/// </summary>
		private Hashtable _sessionUsers = null;
		
		/// <summary>
		/// ReceiveMessage and NotifyTyping share this lock, so at most one incoming event is
		/// handled at a time.
		/// </summary>
		private object _receiveLock = new Object();
		/// <summary>
		/// Taken only around window creation in ShowChatWindow.
		/// </summary>
		private object _showLock = new Object();
		/// <summary>
		/// Shared by SendChatMessage and SendTypingMessage so their table reads and PeerGateway
		/// sends do not interleave.
		/// </summary>
		private object _sendLock = new Object();

		// ID assigned to object on creation to retrieve from Hashtable
		private long _objectCounter = 0;		
		/// <summary>
		/// Created lazily by GetInstance; the public constructor still allows separate instances
		/// with their own tables.
		/// </summary>
		private static ChatWindowManager _instance = null;

		public ChatWindowManager ()
		{
			_windows = new Hashtable();
			_sessionUsers = new Hashtable();
		}
		
		private void Log(string message, bool do_logging)
		{
		}
		
		#region Singleton methods ***************************************************
		/// <summary>
		/// Creates the shared instance on the first call and returns that same object on every
		/// later call.
		/// </summary>
		public static ChatWindowManager GetInstance() 
		{															   
		  if (_instance == null) 
		  {															 			  
			  _instance = new ChatWindowManager();
		  }
		  return _instance;
		}
		#endregion ******************************************************************
		

		#region Public Chat Methods ***************************************************		
		/// <summary>
		/// Calls Close on each window while holding the table lock; entries are not removed. An
		/// exception from one Close ends the loop and is traced, so windows after it in enumeration
		/// order stay open.
		/// </summary>
		public void CloseAllWindows() 
		{															   
			try
			{					
				lock (_windows.SyncRoot)
				{
					foreach (ChatWindowHost chatWindow in _windows.Values )
					{
						chatWindow.Close();
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("0000: Exception Thrown Closing [Open] Chat Windows: " + ex.ToString());
			}
		}
		
		
		/// <summary>
		/// With _clientOnly set, nothing happens. Otherwise a user who already has a session gets
		/// that window restored with no message. A user with no session gets a new session Guid, a
		/// window shown unminimised with empty text, and a recorded association.
		/// </summary>
		public void OpenChatWindow(System.Guid UserID, bool _clientOnly)
		{
			// Find Window with same UserID
			Log("IM: Start New Chat Window with UserID: " + UserID.ToString(), false);

			try 
			{
				if (_clientOnly == true)
				{
					// Don't try to Open a new Chat Window or network session (Client Only flag)
					return;
				}

				try
				{
					System.Guid existingSessionGuid = IndexByUserID(UserID);

					// IndexByUserID returns Guid.Empty when no session maps to this user, and this
					// string is Guid.Empty's text form, so the else branch starts a new session.
					if ( existingSessionGuid.ToString() != "00000000-0000-0000-0000-000000000000")
					{
						// Resort to Previous Chat Window with SessionID
						this.RestoreWindow(existingSessionGuid, UserID, "", false);
					}
					else
					{
						// Generate new SessionID								
						System.Guid newSessionGuid = System.Guid.NewGuid();
						Log("IM: Chat Session ID: " + newSessionGuid.ToString()+ "Sending Chat to: " + UserID.ToString(), false);

						// The window is shown before the association exists; until the next line
						// runs, sends for this session find no user.
						this.ShowChatWindow(newSessionGuid, "", false, UserID);
						this.SetSessionAssociation(newSessionGuid, UserID);							
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine("9052: Error Creating IM Window: " + ex.ToString());
				}

			}
			catch (Exception ex)
			{
				Trace.WriteLine("9052: Error Creating IM Window: " + ex.ToString());
			}
		}
		
		/// <summary>
		/// Under _receiveLock an open window for the session gets the text appended, and a closed
		/// one is replaced by a new minimised window that carries the message. For an unknown
		/// session, a window the sender already has is restored with the message; otherwise a new
		/// minimised window is created under the incoming SessionID.
		/// </summary>
		public void ReceiveMessage(System.Guid SessionID, System.Guid FromUserID, string Message, string fontName, float fontSize, string fontColor, string fontStyle)
		{			
			Log("IM: Incoming Message: SessionID: " + SessionID.ToString() + " FromUserID: " + FromUserID.ToString() + " Message: " + Message, false);
			
			try
			{
				lock (_receiveLock)
				{
					try
					{
						bool found; ChatWindowHost chatWindow;
						// Go get Window from Collection
						found = false;
						lock (_windows.SyncRoot)
						{
							found = _windows.ContainsKey(SessionID);
						}

						if (found)
						{
							lock (_windows.SyncRoot)
							{
								chatWindow = (ChatWindowHost) _windows[SessionID];
							}

							if (chatWindow.IsWindowClosed())
							{								
								Log("Previous chat window for SessionID: " + SessionID.ToString() + " was closed, creating new",false);
								CreateWindow(SessionID, FromUserID, Message, true);
							}
							else
							{
								try
								{
									Log("IM: Previous chat window found for SessionID: " + SessionID.ToString() + " objectID: " + chatWindow.windowId.ToString() +" adding text: " + Message, false);
									
									// A mismatch is only logged; the message is still added to
									// this window.
									if(chatWindow.GetSessionId() != SessionID)
									{
										Log("IM: SessionID: " + SessionID.ToString() + " differs from ArrayList indexed object: " + chatWindow.GetSessionId() + " objectID: " + chatWindow.windowId.ToString(), false);
									}

									chatWindow.AddMessage(Message);
								}
								catch (Exception ex)
								{
									Trace.WriteLine("9057: Exception Writing to Chat Window: " + ex.ToString() + " creating new window");
									// If AddMessage throws, a new window replaces the table entry
									// for this session and receives the message instead.
									CreateWindow(SessionID, FromUserID, Message, true);
								}
							}
						}
						else
						{
							try
							{
								// Check if we have a Window Open for this UserID
								System.Guid old_sid = IndexByUserID(FromUserID);

								if (old_sid.ToString() != "00000000-0000-0000-0000-000000000000")
								{
									Log("IM: Found Existing Window for UserID: " + old_sid.ToString() + ", Restoring Original Window", false);							

									// The message appears under the sender's earlier session, so
									// the incoming SessionID is added to neither table.
									this.RestoreWindow(old_sid, FromUserID, Message, false);
									return;
								}
							}
							catch (Exception ex)
							{
								// After a failed lookup, control falls through and a new window is
								// created for the incoming session.
								Trace.WriteLine("9056: Exception Checking Existing Session: " + ex.ToString());
							}

							Log("IM: No chat window for SessionID: " + SessionID.ToString() + ", creating new", false);
							CreateWindow(SessionID, FromUserID, Message, true);
						}
					}
					catch (Exception ex)
					{
						Trace.WriteLine("9058: Exception thrown receiving Chat Message: " + ex.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9059: Exception: " + ex.ToString());
			}
		}

		/// <summary>
		/// Calls InvokeOnWindow only when the session has a window that is still open. The
		/// Hashtable indexer yields null for a missing key, so an unknown session does nothing.
		/// </summary>
		public void FlashExistingWindow(System.Guid SessionID_First, System.Guid FromUserID)
		{
			try
			{
				if (_windows.Count > 0)
				{
					ChatWindowHost existingWindow = (ChatWindowHost)_windows[SessionID_First];
					
					if (existingWindow != null && !existingWindow.IsWindowClosed())
					{
						existingWindow.InvokeOnWindow();
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("9000: Exception: " + ex.ToString());
			}
		}
		
		/// <summary>
		/// A missing or closed window is replaced through CreateWindow, unminimised, with Message
		/// as its first text and the association refreshed. An open window is focused with Message,
		/// or with empty text when clearMessage is true.
		/// </summary>
		public void RestoreWindow(System.Guid SessionID, System.Guid FromUserID, string Message, bool clearMessage)
		{	
			Log("IM: Restore Window (DoubleClick): SessionID: " + SessionID.ToString() + " FromUserID: " + FromUserID.ToString() + " Previous Message: " + Message, false);

			try 
			{
				// An empty table leads to the same CreateWindow call as a missing key below.
				if (_windows.Count <= 0)
				{			
					CreateWindow(SessionID, FromUserID, Message, false);
					return;
				}

				var existingWindow = (ChatWindowHost) _windows[SessionID];

				if (existingWindow == null)
				{
					CreateWindow(SessionID, FromUserID, Message, false);
				}
				else
				{			
					if (existingWindow.IsWindowClosed())
					{
						// Window was closed, replace with new window
						CreateWindow(SessionID, FromUserID, Message, false);
					}
					else
					{
						if (clearMessage == true)
						{
							existingWindow.FocusWindow("");
						}
						else
						{
							existingWindow.FocusWindow(Message);
						}
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9060: Exception: " + ex.ToString());
			}
		}
		
		/// <summary>
		/// Uses the same lookup as ReceiveMessage but never creates windows. An open window for the
		/// session gets InvokeOnWindow, a closed one is only logged, and an unknown session falls
		/// back to flashing the sender's earlier window.
		/// </summary>
		public void NotifyTyping(System.Guid SessionID, System.Guid FromUserID)
		{						
			try
			{
				lock (_receiveLock)
				{
					try
					{
						bool found; ChatWindowHost existingWindow;
						// Go get Window from Collection
						found = false;
						lock (_windows.SyncRoot)
						{
							found = _windows.ContainsKey(SessionID);
						}

						if (found)
						{
							lock (_windows.SyncRoot)
							{
								existingWindow = (ChatWindowHost) _windows[SessionID];
							}

							if (existingWindow.IsWindowClosed())
							{								
								Log("Previous chat window for SessionID: " + SessionID.ToString() + " was closed",false);
							}
							else
							{
								try
								{									
									Log("IM: Previous chat window found for SessionID: " + SessionID.ToString() + " objectID: " + existingWindow.windowId.ToString(),false);

									if(existingWindow.GetSessionId() != SessionID)
									{
										Log("IM: SessionID: " + SessionID.ToString() + " differs from ArrayList indexed object: " + existingWindow.GetSessionId() + " objectID: " + existingWindow.windowId.ToString(), false);
									}
									
									existingWindow.InvokeOnWindow();
								}
								catch (Exception ex)
								{
									Trace.WriteLine("9000: Exception TypingMessage to Chat Window: " + ex.ToString());
								}
							}
						}
						else
						{
							try
							{
								// Check if we have a Window Open for this UserID
								System.Guid old_sid = IndexByUserID(FromUserID);

								if (old_sid.ToString() != "00000000-0000-0000-0000-000000000000")
								{
									Log("IM: Found Existing Window for UserID: " + old_sid.ToString() + ", Restoring Original Window", false);							
									this.FlashExistingWindow(old_sid, FromUserID);
								}
							}
							catch (Exception ex)
							{
								Trace.WriteLine("9056: Exception Checking Existing Session: " + ex.ToString());
							}
						}
					}
					catch (Exception ex)
					{
						Trace.WriteLine("9058: Exception thrown receiving Chat Message: " + ex.ToString());
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9000: Exception: " + ex.ToString());
			}
		}
	
		/// <summary>
		/// Sends an ImMessage tagged ObjectTypes.Typing with empty text and fixed font fields. If
		/// the session has no user, nothing is sent and nothing is traced.
		/// </summary>
		public void SendTypingMessage(System.Guid SessionID)
		{			
			try
			{
				lock (_sendLock)
				{
					// A missing key gives null, and the cast turns that into a Guid? with no
					// value, so HasValue is false.
					var userId = (System.Guid?) _sessionUsers[SessionID];

					if (userId.HasValue)
					{
						// Register Sending of Typing Message
						Log("IM: Sending Typing Message SessionID: " + SessionID.ToString() + " To UserID: " + userId.ToString(), false);
						try 
						{
							ImMessage typingMessage;
							typingMessage = new ImMessage();
							typingMessage.SessionId = SessionID;
							typingMessage.Text = "";
							// Typing packets carry an empty font name, whereas chat packets fall
							// back to Arial.
							typingMessage.FontName = string.Intern("");
							typingMessage.FontSize = 10;
							typingMessage.FontColor = "Black";							
							typingMessage.FontStyle = "Regular";
							

							PeerGateway.SendData(userId.Value,
												  ObjectTypes.Typing,
												  typingMessage);
						}
						catch (Exception ex) 
						{
							System.Diagnostics.Trace.WriteLine("9000: Exception Sending Typing Message SessionID: " + SessionID.ToString() + " To UserID: " + userId.ToString() + " Error: " + ex.ToString());
						}
					}
				}
			} 
			catch (Exception ex) 
			{ 
				System.Diagnostics.Trace.WriteLine("9000: Exception Sending Typing Message SessionID: " + SessionID.ToString() + " Error: " + ex.ToString()); 
			}
		}
		
		
		/// <summary>
		/// Resolves the destination from _sessionUsers, fills defaults into empty font fields and
		/// sends the message as ObjectTypes.ChatMessage. For an unknown session, trace 9062 is
		/// written and nothing is sent.
		/// </summary>
		public void SendChatMessage(System.Guid SessionID, string message, string fontName, float fontSize, string fontColor, string fontStyle)
		{			
			try
			{
				
				lock (_sendLock)
				{
					var userId = (System.Guid?) _sessionUsers[SessionID];

					if (userId.HasValue)
					{
						// Register Sending
						Log("IM: Sending Chat Message SessionID: " + SessionID.ToString() + " To UserID: " + userId.ToString() + " Message: " + message, false);
						try 
						{
							ImMessage chatMessage =
								new ImMessage();
							chatMessage.SessionId = SessionID;
							chatMessage.Text = message;
							// Defaults apply only to empty strings or a size of zero or below. For
							// example, "" and 0 go out as Arial and 10, while Tahoma and 12 pass
							// through unchanged. A null font string throws at Length, and the
							// inner catch traces it as 9061.
							if (fontName.Length <= 0) fontName = string.Intern("Arial");
							if (fontSize <= 0) fontSize = 10;
							if (fontColor.Length <= 0) fontColor = "Black";
							if (fontStyle.Length <= 0) fontStyle = "Regular";
							chatMessage.FontName  = fontName;
							chatMessage.FontSize  = fontSize;
							chatMessage.FontColor = fontColor;
							chatMessage.FontStyle = fontStyle;

							PeerGateway.SendData(userId.Value,
												  ObjectTypes.ChatMessage,
												  chatMessage);
						}
						catch (Exception ex) 
						{
							System.Diagnostics.Trace.WriteLine("9061: Exception Sending Message SessionID: " + SessionID.ToString() + " To UserID: " + userId.ToString() + " Error: " + ex.ToString()); 
						}
					}
					else
					{
						System.Diagnostics.Trace.WriteLine("9062: Problem: Sending to Unknown UserID: " + message);
					}
				}
			} 
			catch (Exception ex) 
			{ 
				System.Diagnostics.Trace.WriteLine("9063: Exception: " + ex.ToString()); 
			}
		}
		#endregion Public Chat Methods *************************************************		


		#region Private Methods *******************************************************************
		/// <summary>
		/// ContainsValue rules out a missing user before the keys are scanned for the first session
		/// that maps to UserID. If one user has several sessions, the one returned depends on
		/// Hashtable enumeration order, which is unordered. Guid.Empty is returned when nothing
		/// matches or the scan throws.
		/// </summary>
		private System.Guid IndexByUserID(System.Guid UserID)
		{
			// Go and find SessionID by UserID
			// O(n)
			if (_sessionUsers.ContainsValue(UserID))
			{
				try
				{
					lock (_sessionUsers.SyncRoot)
					{
						foreach (System.Guid sid in _sessionUsers.Keys)
						{
							System.Guid searchedUser = UserID;
							// Values are Guids because SetSessionAssociation adds only Guid user
							// IDs.
							System.Guid sessionUser = (System.Guid)_sessionUsers[sid];
							if (searchedUser == sessionUser)
							{
								// Found a match
								return sid;
							}
						}
					}
				}
				catch (Exception ex)
				{
					System.Diagnostics.Trace.WriteLine("9064: Error: " + ex.ToString());
				}
			} 
			
			// If we get here then no Window using the UserID exists
			return System.Guid.Empty;
		}


		/// <summary>
		/// Replaces any earlier user for the session; the remove comes first because Hashtable.Add
		/// throws on an existing key. A user's older sessions are never removed, so one user can
		/// sit under several sessions.
		/// </summary>
		private void SetSessionAssociation(System.Guid SessionID, System.Guid FromUserID)
		{
			// Registers SessionID to UserID
			Log("IM: Set Session Association: SessionID: " + SessionID.ToString() + " UserID: " + FromUserID.ToString(), false);
			try
			{
				lock (_sessionUsers.SyncRoot)
				{
					if (_sessionUsers.ContainsKey(SessionID))
					{
						// Overwrite with new value
						_sessionUsers.Remove(SessionID);
					}
					_sessionUsers.Add (SessionID, FromUserID);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9065: Exception: " + ex.ToString());
			}
		}
		
		/// <summary>
		/// The SessionPopHandler instance is not kept. If its constructor throws, no window is
		/// shown and no association is made.
		/// </summary>
		private void CreateWindow(System.Guid SessionID, System.Guid FromUserID, string Message, bool minimise)
		{			
			Log("IM: Create New Chat Window: SessionID: " + SessionID.ToString() + " FromUserID: " + FromUserID.ToString() + " Message: " + Message + " Minimise? " + minimise.ToString(), false);

			try 
			{
				new SessionPopHandler(SessionID, FromUserID, Message);
				this.ShowChatWindow(SessionID, Message, minimise, FromUserID);

				SetSessionAssociation(SessionID, FromUserID);			
			}
			catch (Exception ex)
			{
				Trace.WriteLine("9066: Error Queing to Popup Window: " + ex.ToString());
			}
		}

		/// <summary>
		/// Gives the new ChatWindowHost the next id from _objectCounter, replaces any table entry
		/// for the session and calls Start. The counter changes only here and under both locks, so
		/// ids rise 1, 2, 3 in creation order.
		/// </summary>
		public void ShowChatWindow(System.Guid SessionID, string message, bool minimise, System.Guid fromUserID)
		{
			Log("IM: Show Chat Window: SessionID: " + SessionID.ToString() + " Message: " + message + " Minimise? " + minimise.ToString(), false);

			try 
			{
				lock (_showLock)
				{
					// Prevent two chat windows for same SessionID
					lock(_windows.SyncRoot)
					{
						ChatWindowHost chatWindow = new ChatWindowHost(SessionID, message, minimise, fromUserID);
						
						_objectCounter++;
						chatWindow.windowId = _objectCounter;
						Log("IM: Adding SessionID: " + SessionID.ToString() + " with objectID " + chatWindow.windowId.ToString(), false);

						// A Hashtable holds at most one entry per key, so this loop runs at most
						// once; the earlier window leaves the table without Close being called.
						while(_windows.ContainsKey(SessionID))
						{
							ChatWindowHost previous;
							previous = (ChatWindowHost) _windows[SessionID];
							Log("IM: Removing Previous Entry (objectID: " + previous.windowId + ") in Hashtable for SessionID: " + SessionID, false);
							_windows.Remove(SessionID);
						}
						
						// Runs after the removal above, so Add cannot fail on a duplicate session
						// key.
						_windows.Add(SessionID, chatWindow);
						
						// Call Display Method
						chatWindow.Start();
					}
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("9067: Exception: " + ex.ToString());
			}
		}
		#endregion Private Methods *******************************************************************
	}
}
