/*
 * Runs a loopback TCP message hub. IpcServer accepts clients on a background thread, wraps each
 * one in a ClientConnection stored under a fresh Guid, and raises NewConnection for it on the
 * thread pool. Each ClientConnection reads a fixed 56-byte header asynchronously, then the
 * payload, and queues the message so the singleton's DataReceived event fires on a pool thread.
 * Outgoing data goes through SendTo or Broadcast, which frame it with the same 56-byte header
 * under a per-stream lock. Disconnect on either side removes the connection's entry from the
 * shared table.
 */
#region Using
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.InteropServices;
using System.Diagnostics;
using BRINENOR.Common;
using Engine.Config;
#endregion

namespace App.Ipc
{
	#region ClientConnection Class
	public class ClientConnection
	{
		#region Variables
		/// <summary>
		/// The header is three 16-byte Guids plus an 8-byte length: 16 + 16 + 16 + 8 = 56.
		/// </summary>
		const int _HeaderSize = 56;
		TcpClient _client;
		NetworkStream _stream;
		Guid _connectionID;
		/// <summary>
		/// Only Disconnect sets this, and nothing clears it. The read loop and Send both check it,
		/// so a closed connection stops reading and sends nothing.
		/// </summary>
		Boolean _shutDown;
		/// <summary>
		/// One buffer is reused for every header. This works because the next BeginRead is issued
		/// only after the current frame has been fully consumed.
		/// </summary>
		Byte[] _headerBuffer;
		#endregion

		#region Constructor
		public ClientConnection(Guid connectionID, TcpClient tc)
		{
			_headerBuffer = new Byte[_HeaderSize];
			_client = tc;
			_connectionID = connectionID;
			_stream = _client.GetStream();
			_shutDown = false;
			// Reading starts as soon as the object is built; there is no separate start call.
			this._StartConnectionRead();
		}
		#endregion

		#region Helper Methods
		/// <summary>
		/// Issues one asynchronous header read. Its callback calls back here from its finally
		/// block, forming a loop that ends once _shutDown is set or the stream is null.
		/// </summary>
		private void _StartConnectionRead()
		{
			if(_shutDown || _stream == null)
				return;
			try
			{
				_stream.BeginRead(_headerBuffer, 0, _HeaderSize, new AsyncCallback(this._ConnectionReceiveData), null);
			}
			catch(Exception gError)
			{
				this.Disconnect();
				Trace.WriteLine("7058: " + gError.ToString());
			}
		}
		/// <summary>
		/// Finishes the header read, then reads the rest of the header and the whole payload
		/// synchronously on the callback thread. It queues the message for routing and rearms the
		/// read. Any exception disconnects.
		/// </summary>
		private void _ConnectionReceiveData(IAsyncResult AR)
		{
			if(_shutDown)
				return;
			Byte[] buffer;
			Byte[] temp = new Byte[16];
			Byte[] lenBytes = new Byte[8];
			try
			{
				// Get Header
				int bytesRead = _stream.EndRead(AR);
				// Zero bytes means the peer closed the connection.
				if(bytesRead == 0)
				{
					this.Disconnect();
					return;
				}
				// A client that closes before the whole frame is read is disconnected (the catch below).
				while(bytesRead < _HeaderSize)
				{
					// Fills the rest of the header. For example, if BeginRead delivered 20 bytes,
					// this asks for 36 more starting at offset 20.
					int read = _stream.Read(_headerBuffer, bytesRead, _headerBuffer.Length - bytesRead);
					if(read == 0)
						throw new EndOfStreamException();
					bytesRead += read;
				}

				// Allocate Space and Get Data
				if(bytesRead == _HeaderSize)
				{
					// Bytes 0–15 of the received header are not used. Bytes 16–31 are read as the
					// source ID and 32–47 as the message type.
					Buffer.BlockCopy(_headerBuffer, 16, temp, 0, 16);
					Guid sourceID = new Guid(temp);
					Buffer.BlockCopy(_headerBuffer, 32, temp, 0, 16);
					Guid requestType = new Guid(temp);
					Buffer.BlockCopy(_headerBuffer, 48, lenBytes, 0, 8);
					// Bytes 48–55 hold the payload length as a 64-bit integer. The same
					// ByteConverter that Send uses to encode it decodes it here.
					Int64 len = BRINENOR.Common.Utility.ByteConverter.ToInt64(lenBytes);
					// A negative length, or one too large for a single byte array, drops the
					// connection instead of reading.
					if(len < 0 || len > Int32.MaxValue)
					{
						this.Disconnect();
						return;
					}
					using(MemoryStream payload = new MemoryStream())
					{
						// The payload is copied in 8 KB chunks, each capped at what remains. A
						// 20000-byte payload reads 8192, 8192, then 3616 bytes. A length of zero
						// skips the loop and yields an empty array.
						Byte[] chunk = new Byte[8192];
						Int64 totalRead = 0;
						while(totalRead < len)
						{
							int n = _stream.Read(chunk, 0, (int)Math.Min((Int64)chunk.Length, len - totalRead));
							if(n == 0)
								throw new EndOfStreamException();
							payload.Write(chunk, 0, n);
							totalRead += n;
						}
						buffer = payload.ToArray();
					}

					// Frames of this type are still read fully, which keeps the stream aligned on
					// the next header, but they are not routed.
					if(requestType != MessageTypes.NullMessageType)
					{
						WaitCallback func = new WaitCallback(this._ConnectionRouteData);
						// Routing runs on the thread pool so a slow handler does not hold up
						// reading. As a result, handlers may see messages out of order.
						ThreadPool.QueueUserWorkItem(func, new Message(sourceID, requestType, buffer));
					}
				}
				if(!_stream.DataAvailable)
					Thread.Sleep(100);
			}
			catch(ThreadAbortException)
			{}
			catch(Exception)
			{
				this.Disconnect();
			}
			finally
			{
				// This runs on every path, including after Disconnect. The _shutDown check in
				// _StartConnectionRead is what ends the loop.
				this._StartConnectionRead();
			}
		}
		private void _ConnectionRouteData(object infoObj)
		{
			Message gCD = (Message)infoObj;
			// Message stores the payload as object, so it is cast back to a byte array here.
			IpcServer.RaiseMessageReceived(_connectionID, gCD.SourceId, gCD.MessageType, (Byte[])gCD.Payload);
		}
		/// <summary>
		/// Writes one frame: source, destination and type Guids, then the 8-byte length, then the
		/// data. A null array is sent as length zero with no body.
		/// </summary>
		internal void Send(Guid sourceID, Guid destinationID, Guid requestType, Byte[] data)
		{
			if(_shutDown || _stream == null)
				return;
			try
			{
				// The lock keeps concurrent senders from interleaving pieces of different frames
				// on the shared stream.
				lock(_stream)
				{
					_stream.Write(sourceID.ToByteArray(), 0, 16);
					_stream.Write(destinationID.ToByteArray(), 0, 16);
					_stream.Write(requestType.ToByteArray(), 0, 16);
					if(data == null)
						_stream.Write(BRINENOR.Common.Utility.ByteConverter.GetBytes((Int64)0), 0, 8);
					else {
						_stream.Write(BRINENOR.Common.Utility.ByteConverter.GetBytes((Int64)data.Length), 0, 8);
						_stream.Write(data, 0, data.Length);
					}
				}
			}
			catch(Exception gEx)
			{
				Trace.WriteLine("7121: IPC Send: " + gEx.ToString());
				this.Disconnect();
			}
		}
		#endregion
		/// <summary>
		/// Closes the stream and socket, then removes this connection from the server table. A
		/// second call skips the already-nulled stream and client and only repeats the removal.
		/// </summary>
		internal void Disconnect()
		{
			_shutDown = true;
			if(_stream != null) {
				_stream.Close();
				_stream = null;
			}
			if(_client != null) {
				_client.Close();
				_client = null;
			}
			IpcServer.RemoveConnection(_connectionID);
		}
		/// <summary>
		/// Carries one received message through the thread-pool queue to _ConnectionRouteData.
		/// </summary>
		internal struct Message
		{
			public Guid SourceId;
			public Guid MessageType;
			public object Payload;
			public Message(Guid newSourceID, Guid newType, object newData)
			{
				SourceId = newSourceID; MessageType = newType; Payload = newData;
			}
		}
	}
	#endregion

	#region IPC Server Class
	/// <summary>
	/// A single instance is obtained through GetInstance. The static helpers that ClientConnection
	/// calls go through that same _server.
	/// </summary>
	public class IpcServer
	{
		#region Variables
		public event ConnectionAcceptedHandler NewConnection;
		public event MessageReceivedHandler DataReceived;
		const int _port = 2706;
		const string _EventName = "SDIPCON";
		TcpListener _listener;
		static IpcServer _server;
		Boolean _shutDown;
		/// <summary>
		/// Maps each connection Guid to its ClientConnection. Every change to the table is made
		/// while holding SyncRoot.
		/// </summary>
		Hashtable _connections;
		#endregion

		private IpcServer()
		{
			_connections = new Hashtable(3);
		}

		#region Helper Methods
		/// <summary>
		/// Blocks on AcceptTcpClient in a loop. When Stop stops the listener, the pending accept
		/// throws, and the catch ends the loop.
		/// </summary>
		private void _ListenStart()
		{
			try
			{
				while(!_shutDown)
				{
					TcpClient client = _listener.AcceptTcpClient();
					Guid connGuid = Guid.NewGuid();

					lock(_connections.SyncRoot)
						_connections.Add(connGuid, new ClientConnection(connGuid, client));
					// NewConnection is raised on the thread pool, so the accept loop goes straight
					// back to waiting.
					ThreadPool.QueueUserWorkItem(new WaitCallback(this._ListenThread), connGuid);
				}
			}
			catch(Exception gError)
			{
				Trace.WriteLine("7060: IPC Listener: " + gError.ToString());
			}
		}
		private void _ListenThread(Object infoObj)
		{
			if(NewConnection != null)
				NewConnection((Guid)infoObj);
		}
		private void _SignalEvent()
		{
			try	{
				// Opens the named event and pulses it, releasing any thread waiting on it. If no
				// such event exists, the handle is zero and nothing is signalled.
				IntPtr sEvent = BRINENOR.Common.Utility.NativeMethods.OpenEvent(BRINENOR.Common.Utility.NativeMethods.EVENT_MODIFY_STATE, false, String.Intern(_EventName));
				if(sEvent != IntPtr.Zero)
					BRINENOR.Common.Utility.NativeMethods.PulseEvent(sEvent);
			}
			catch(Exception gError) {
				Trace.WriteLine("7061: Signal Event: " + gError.ToString());
			}
		}
		#endregion

		#region Static Internal Methods
		/// <summary>
		/// Each Disconnect calls this. Removing a Guid that is absent, such as one already cleared
		/// by Stop, changes nothing.
		/// </summary>
		internal static void RemoveConnection(Guid connectionID)
		{
			if(_server._connections == null)
				return;
			lock(_server._connections.SyncRoot)
				_server._connections.Remove(connectionID);
		}
		internal static void RaiseMessageReceived(Guid connectionID, Guid sourceID, Guid requestType, Byte[] data)
		{
			if(_server.DataReceived != null)
				_server.DataReceived(connectionID, sourceID, requestType, data);
		}
		#endregion
		/// <summary>
		/// Creates the instance on the first call; later calls return the same object.
		/// </summary>
		public static IpcServer GetInstance()
		{
			if(_server == null)
				_server = new IpcServer();
			return _server;
		}

		/// <summary>
		/// Listens on loopback at the IPC port of the user's settings (the port the clients read).
		/// </summary>
		public void Start()
		{
			_shutDown = false;
			// Binds only to the loopback address, so only local processes can connect. The port
			// comes from a new UserSettings.
			_listener = new TcpListener(IPAddress.Loopback, new UserSettings().IMClientPort);
			_listener.Start();
			Thread thread = new Thread(new ThreadStart(this._ListenStart));
			thread.IsBackground = true;
			thread.Start();
			// The event is signalled after listening has begun, so anything woken by it can
			// connect at once.
			this._SignalEvent();
		}

		public void Stop()
		{
			_shutDown = true;
			_listener.Stop();
			// Copy to array so it doesn't change while iterating
			if(_connections != null) {
				Object[] connArray = null;
				lock(_connections.SyncRoot) {
					connArray = new Object[_connections.Count];
					_connections.Values.CopyTo(connArray, 0);
					// The table is emptied under the lock before disconnecting, so each
					// Disconnect's RemoveConnection finds nothing left to remove.
					_connections.Clear();
				}
				if(connArray != null) {
					foreach(ClientConnection conn in connArray) {
						if(conn != null)
							conn.Disconnect();
					}
				}
			}
		}
		public void SendTo(Guid connectionID, Guid sourceID, Guid requestType, Byte[] data)
		{
			if(_connections != null) {
				// An unknown Guid gives null and nothing is sent. The destination field goes out
				// as Guid.Empty.
				ClientConnection conn = (ClientConnection)_connections[connectionID];
				if(conn != null)
					conn.Send(sourceID, Guid.Empty, requestType, data);
			}
		}
		/// <summary>
		/// Sends to each connection in a snapshot of the table, with Guid.Empty as both source and
		/// destination. A connection whose send fails disconnects itself without stopping the
		/// others.
		/// </summary>
		public void Broadcast(Guid requestType, Byte[] data)
		{
			if(_connections != null) {
				// Copy to array so it doesn't change while iterating
				Object[] connArray = null;
				lock(_connections.SyncRoot) {
					connArray = new Object[_connections.Count];
					_connections.Values.CopyTo(connArray, 0);
				}
				if(connArray != null) {
					foreach(ClientConnection conn in connArray)
						conn.Send(Guid.Empty, Guid.Empty, requestType, data);
				}
			}
		}
	}
	#endregion
}
