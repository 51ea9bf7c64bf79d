using BRINENOR.Network.Common;
using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Diagnostics;

namespace App.Network
{
	public delegate void PeerDataHandler (Guid peerId, Guid type, byte[] data);
	public delegate void PeerStateHandler (Guid peerId);
	public delegate void DownloadCompletedHandler (TransferItem item);

	/// <summary>
	/// The peer network of the local user (one a process): the connections to the peers, direct
	/// or through the relay, the listener for peers that connect to us, and the maintenance timer.
	/// Messages that are not the network's own go to DataReceived.
	/// </summary>
	public sealed class ConnectionManager
	{
		#region Variables
		/// <summary>
		/// Key = user id, Value = ConnectionBase.  The connection to each peer.
		/// </summary>
		public static Hashtable Connections = new Hashtable (5);

		/// <summary>
		/// True while the network runs; nothing is sent while it is false.
		/// </summary>
		internal static bool SdModuleState = false;

		internal static Guid LocalUserId;

		/// <summary>
		/// The local product version, sent in the handshake.
		/// </summary>
		internal static string LocalDeviceId;

		internal static RSACryptoServiceProvider PrivateKey;

		/// <summary>
		/// Bytes still to come in the running downloads.
		/// </summary>
		internal static long PendingBytes = 0;

		/// <summary>
		/// While set, the downloads of a disconnected peer are kept.
		/// </summary>
		internal static bool IsPaused = false;

		private static ConnectionManager m_instance = new ConnectionManager ();
		private static RelayClient m_relay = null;
		private static TcpListener m_listener = null;
		private static Timer m_timer = null;

		/// <summary>
		/// A message of a peer that is not the network's own.
		/// </summary>
		public event PeerDataHandler DataReceived;

		/// <summary>
		/// A peer was connected or disconnected.
		/// </summary>
		public event PeerStateHandler ConnectionChanged;

		/// <summary>
		/// A download is complete; its data is in the item's temporary file.
		/// </summary>
		public event DownloadCompletedHandler DownloadCompleted;
		#endregion

		private ConnectionManager ()
		{
		}

		public static ConnectionManager GetInstance ()
		{
			return m_instance;
		}

		internal static string PublicKey
		{
			get { return PrivateKey.ToXmlString (false); }
		}

		/// <summary>
		/// True while the relay is not connected.
		/// </summary>
		internal static bool IsRelayDisconnected
		{
			get { return m_relay == null || !m_relay.IsConnected (); }
		}

		internal static RelayClient GetRelay ()
		{
			return m_relay;
		}

		/// <summary>
		/// Asks the relay to tell us when the user registers with it again, so that a direct
		/// connection is tried then (RelayClient.GetCreds).
		/// </summary>
		internal static void SendSessionNotice (Guid user)
		{
			m_relay.SendSessionNotice (user);
		}

		/// <summary>
		/// A connection (direct, or the relay's) is up: start reading from it.
		/// </summary>
		internal static void OnConnected (IConnection connection)
		{
			connection.StartReceive ();
		}

		/// <summary>
		/// Makes the connection the user's one; a connection it replaces is closed quietly.
		/// </summary>
		internal static void Register (Guid user, ConnectionBase connection)
		{
			ConnectionBase old;
			lock (Connections.SyncRoot)
			{
				old = (ConnectionBase)Connections [user];
				Connections [user] = connection;
			}
			if (old != null && old != connection)
				old.Disconnect ();
		}

		/// <summary>
		/// Starts the network of the local user: listens for peers at peerEndPoint and connects to
		/// the relay at relayHost:relayPort (no relay when relayHost is null).
		/// </summary>
		public void Start (Guid userId, RSACryptoServiceProvider key, string version, IPEndPoint peerEndPoint, string relayHost, int relayPort)
		{
			LocalUserId = userId;
			PrivateKey = key;
			LocalDeviceId = version;
			SdModuleState = true;
			m_listener = new TcpListener (peerEndPoint);
			m_listener.Start ();
			Thread listen = new Thread (new ParameterizedThreadStart (Listen));
			listen.IsBackground = true;
			listen.Start (m_listener);
			if (relayHost != null)
			{
				m_relay = RelayClient.GetInstance (relayHost, relayPort);
				m_relay.ConnectAsync ();
			}
			m_timer = new Timer (new TimerCallback (OnTimer), null, 30000, 30000);
		}

		/// <summary>
		/// Stops the network: the listener, the relay (which is told that we leave) and every connection.
		/// </summary>
		public void Stop ()
		{
			SdModuleState = false;
			if (m_timer != null)
				m_timer.Dispose ();
			if (m_listener != null)
				m_listener.Stop ();
			if (m_relay != null)
				m_relay.Shutdown ();
			foreach (ConnectionBase connection in GetConnections ())
				connection.Disconnect ();
		}

		private static void Listen (object state)
		{
			TcpListener listener = (TcpListener)state;
			try
			{
				while (SdModuleState)
					TcpConnection.Accept (listener.AcceptTcpClient ());
			}
			catch (Exception ex)
			{
				if (SdModuleState)
					Trace.WriteLine ("7104: " + ex.ToString ());
			}
		}

		private static ConnectionBase[] GetConnections ()
		{
			lock (Connections.SyncRoot)
			{
				ConnectionBase[] all = new ConnectionBase[Connections.Count];
				Connections.Values.CopyTo (all, 0);
				return all;
			}
		}

		/// <summary>
		/// Keeps the connections and the relay alive and retries or drops the downloads.
		/// </summary>
		private static void OnTimer (object state)
		{
			try
			{
				foreach (ConnectionBase connection in GetConnections ())
					connection.SendKeepAlive (LocalUserId);
				if (m_relay != null)
				{
					if (m_relay.IsConnected ())
						m_relay.SendPing (LocalUserId);
					else
						m_relay.ConnectAsync ();
				}
				TransferManager.PersistAndExpire (null);
			}
			catch (Exception ex)
			{
				Trace.WriteLine ("7105: " + ex.ToString ());
			}
		}

		public bool IsConnected (Guid user)
		{
			ConnectionBase connection = (ConnectionBase)Connections [user];
			return connection != null && (connection.State == ConnectionState.Accepted || connection.State == ConnectionState.Established);
		}

		/// <summary>
		/// Sends a message to a connected peer; the body is encrypted on the way.
		/// </summary>
		/// <returns>False when the peer is not connected or its send queue is full.</returns>
		public bool Send (Guid user, Guid type, byte[] body)
		{
			ConnectionBase connection = (ConnectionBase)Connections [user];
			if (connection == null || !IsConnected (user))
				return false;
			return connection.Send (new ObjectMessage (user, LocalUserId, type, body));
		}

		/// <summary>
		/// The peer's product version, for serializing the messages it is sent.
		/// </summary>
		public string GetFormat (Guid user)
		{
			ConnectionBase connection = (ConnectionBase)Connections [user];
			return connection == null ? null : connection.Name;
		}

		internal void DispatchMessage (Guid user, Guid type, byte[] body)
		{
			PeerDataHandler handler = DataReceived;
			if (handler != null)
				handler (user, type, body);
		}

		internal void OnConnectionStateChanged (Guid user)
		{
			PeerStateHandler handler = ConnectionChanged;
			if (handler != null)
				handler (user);
		}

		internal void ExpireItem (TransferItem item)
		{
			item.m_state = ItemState.Completed;
			DownloadCompletedHandler handler = DownloadCompleted;
			if (handler != null)
				handler (item);
		}
	}

	internal interface IConnection
	{
		void StartReceive ();
	}

	internal enum ConnectionKind
	{
		Tcp,
		Peer
	}

	/// <summary>
	/// Direct: Connecting, Connected, Identifying, Accepted, Closed.  Relay: WaitingForResponse,
	/// WaitingForKey, Established, Closing.
	/// </summary>
	public enum ConnectionState
	{
		Connecting,
		Connected,
		Identifying,
		Accepted,
		WaitingForResponse,
		WaitingForKey,
		Established,
		StatusReset,
		Closing,
		Closed
	}

	/// <summary>
	/// The state of a transfer, for the network and for the engine's transfer lists. The first
	/// eleven have the values of App.Ipc.TransferState (Error = Failed), in which the engine tells
	/// its IPC clients the state of a transfer.
	/// </summary>
	public enum ItemState
	{
		Unknown,
		Waiting,
		Transferring,
		Completed,
		Rejected,
		NotAFile,
		InvalidCommand,
		InvalidFile,
		Error,
		Scanning,
		Declined,
		Pending,
		Ready,
		Cancelled,
		Removed
	}

	public enum ItemKind
	{
		Download,
		Shared
	}
}
