/*
 * Sends chat packets and client-wide notices through AppState.IpcHost. SendPacket serialises one
 * packet for one destination. SendSessionSnapshot builds a SessionSnapshot of login state and, for
 * each alias channel, its presence and status, then broadcasts it. SendShutdownNotice broadcasts a
 * shutdown message with no payload.
 */
using System;
using System.Collections;

using App.Ipc;

namespace Chat.Engine
{
	public sealed class ImPacketSender
	{
		private ImPacketSender()
		{
		}

		#region Chat Methods
		public static void SendPacket(System.Guid destinationId, System.Guid sourceId, System.Guid messageType, IPacket packet)
		{
			AppState.IpcHost.SendTo(destinationId, sourceId, messageType, packet.Serialize());
		}

		public static void SendSessionSnapshot()
		{
			SendSessionSnapshot(null);
		}
		#endregion Chat Methods
		
		#region Client model system messages
		/// <summary>
		/// When logged off or when Profiles is null, the snapshot is broadcast with only IsLoggedOn
		/// set.
		/// </summary>
		public static void SendSessionSnapshot(object sender)
		{
			SessionSnapshot snapshot = new SessionSnapshot();

			snapshot.IsLoggedOn = AppState.IsLoggedOn;

			if (snapshot.IsLoggedOn && AppState.Profiles != null)
			{
				snapshot.Version = AppState.Profiles.Version;
				snapshot.SessionName = AppState.Profiles.Name;

				lock (AppState.Profiles.Aliases.SyncRoot)
				{
					snapshot.Channels = new Hashtable(AppState.Profiles.Aliases.Count);
					foreach (ChannelInfo channel in AppState.Profiles.Aliases.Values)
					{
						var entry = new SessionEntry();

						entry.Id = channel.Id;
						entry.Name = channel.Name;
						entry.Title = channel.Title;
						entry.Subtitle = channel.Subtitle;

						if (channel.Members != null)
						{
							entry.Members = channel.Members;
						}

						// Presence comes from the network connection and Status from PeerGateway,
						// each checked on its own, so an entry can be Available yet Offline.
						if (AppState.Network.IsConnected(entry.Id))
						{
							entry.Presence = PresenceState.Available;
						}
						else
						{
							entry.Presence = PresenceState.Unavailable;
						}

						if (PeerGateway.IsOnline(entry.Id))
						{
							entry.Status = StatusFlag.Online;
						}
						else
						{
							entry.Status = StatusFlag.Offline;
						}

						// Channels are keyed by Id, and Hashtable.Add throws if two aliases share
						// one.
						snapshot.Channels.Add(entry.Id, entry);
					}
				}

				snapshot.LastChanged = AppState.Profiles.LastChanged;
			}
			
			AppState.IpcHost.Broadcast(MessageTypes.SessionSnapshot, snapshot.Serialize());
		}
		
		public static void SendShutdownNotice()
		{
			AppState.IpcHost.Broadcast(MessageTypes.ShutdownRequested, null);
		}
		#endregion Client model system messages
	}
}
