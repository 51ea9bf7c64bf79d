using System;
using System.Collections;
using System.Net;
using System.Security.Cryptography;

using App.Directory.Common;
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
		/// Connects directly to a contact at the address it announced on the local network, with the
		/// port and key it told the directory (through the relay when that fails), unless it is
		/// connected already.
		/// </summary>
		public static void SetAddress(Guid peer, IPAddress address)
		{
			if (ConnectionManager.Connections[peer] != null)
			{
				return;
			}
			NodePropertiesList query = new NodePropertiesList();
			query.UserId = peer.ToString();
			NodeCredentials node = NodeProperties.GetPublicKey(query);
			if (node == null || !node.Found)
			{
				return;
			}
			RSACryptoServiceProvider key = new RSACryptoServiceProvider();
			key.FromXmlString(node.PublicKey);
			lock (ConnectionManager.Connections.SyncRoot)
			{
				if (ConnectionManager.Connections[peer] == null)
				{
					ConnectionManager.Connections[peer] = TcpConnection.Create(peer, address.ToString(), node.Port, key, node.ProductVersion);
				}
			}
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
