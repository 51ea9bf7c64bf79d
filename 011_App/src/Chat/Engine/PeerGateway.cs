using System;
using System.Collections;
using System.Net;

using App.Network;
using BRINENOR.Network.Common;

namespace Chat.Engine
{
	/// <summary>
	/// The engine's side of the peer network (AppState.Network): what it sends to a peer and how
	/// the peer is reached.
	/// </summary>
	public sealed class PeerGateway
	{
		private PeerGateway()
		{
		}

		/// <summary>
		/// Sends a record to a connected peer, serialized for the peer's version.
		/// </summary>
		public static bool SendData(Guid peer, Guid type, SerializableBase message)
		{
			return AppState.Network.Send(peer, type, message.Serialize(AppState.Network.GetFormat(peer)));
		}

		/// <summary>
		/// True when the peer is connected directly, not through the relay.
		/// </summary>
		public static bool IsOnline(Guid peer)
		{
			return ConnectionManager.Connections[peer] is TcpConnection;
		}

		public static void Disconnect(Guid peer)
		{
			ConnectionBase connection = (ConnectionBase)ConnectionManager.Connections[peer];
			if (connection != null)
			{
				connection.Disconnect();
			}
		}

		/// <summary>
		/// Connects directly to a contact at the address it announced on the local network.
		/// </summary>
		public static void SetAddress(Guid peer, IPAddress address)
		{
			throw new NotImplementedException("issue 7");
		}
	}

	/// <summary>
	/// The ids of the blocked contacts and of those allowed again.
	/// </summary>
	public sealed class PeerLists
	{
		public static ArrayList BlockedPeers = ArrayList.Synchronized(new ArrayList());

		public static ArrayList AllowedPeers = ArrayList.Synchronized(new ArrayList());

		private PeerLists()
		{
		}
	}
}
