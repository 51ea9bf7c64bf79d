using System;
using System.Collections;

using App.Directory.Common;
using App.Engine.UI;
using BRINENOR.Common.Utility;
using Engine.Config;

namespace Chat.Engine
{
	/// <summary>
	/// The contacts of the logged-on user.
	/// </summary>
	public sealed partial class SyncManager
	{
		/// <summary>
		/// At the log-on: the user's names from the directory, its groups and contacts from its store
		/// (the blocked ones into PeerLists.BlockedPeers); then the local network hears that it is here.
		/// </summary>
		public static void LoadContacts()
		{
			SessionInfo session = AppState.Profiles;
			ProfileQuery query = new ProfileQuery();
			query.UserName = session.Name;
			ProfileResult profile = AccountService.FindProfile(query);
			if (profile != null)
			{
				session.Title = profile.Title;
				session.Subtitle = profile.Subtitle;
			}

			UserConfigStore store = new UserConfigStore(session.Id);
			session.Groups = new Hashtable();
			foreach (Hashtable group in store.MemberGroups)
			{
				session.Groups[new Guid((string)group[SettingKeys.GlobalGroupId])] = group[SettingKeys.GlobalGroupName];
			}
			PeerLists.BlockedPeers.Clear();
			foreach (Hashtable row in store.Contacts)
			{
				Hashtable contact = store.FindContact((string)row[SettingKeys.Id]);
				ChannelInfo channel = new ChannelInfo();
				channel.Id = new Guid((string)contact[SettingKeys.Id]);
				channel.Name = (string)contact[SettingKeys.SettingKey06];
				channel.Title = (string)contact[SettingKeys.SettingKey04];
				channel.Subtitle = (string)contact[SettingKeys.SettingKey05];
				channel.Description = (string)contact[SettingKeys.SettingKey08];
				channel.State = (RecordType)int.Parse((string)contact[SettingKeys.SettingKey02]);
				channel.Members = (ArrayList)contact[SettingKeys.ContactGroups];
				session.Aliases[channel.Id] = channel;
				if (channel.State == RecordType.Blocked)
				{
					PeerLists.BlockedPeers.Add(channel.Id);
				}
			}

			if (AppState.LocalNetwork != null)
			{
				AppState.LocalNetwork.Announce();
			}
		}

		/// <summary>
		/// A new or changed contact: stored, put among the session's contacts, and shown to the IPC
		/// clients and in the contacts window.
		/// </summary>
		public static void SaveContact(ChannelInfo channel)
		{
			Hashtable contact = new Hashtable();
			contact[SettingKeys.SettingKey02] = ((int)channel.State).ToString();
			contact[SettingKeys.SettingKey04] = channel.Title;
			contact[SettingKeys.SettingKey05] = channel.Subtitle;
			contact[SettingKeys.SettingKey06] = channel.Name;
			contact[SettingKeys.SettingKey08] = channel.Description;
			contact[SettingKeys.ContactGroups] = channel.Members;
			new UserConfigStore(AppState.Profiles.Id).SetContact(channel.Id, contact);
			AppState.Profiles.Aliases[channel.Id] = channel;

			ImPacketSender.SendSessionSnapshot();
			RefreshChannels();
		}

		/// <summary>
		/// Rebuilds the contacts window when it is open (it shows the contacts' presence).
		/// </summary>
		internal static void RefreshChannels()
		{
			ConnectForm window = AppState.MainForm.ConnectWindow;
			if (window != null && window.Visible)
			{
				window.Invoke(new SimpleCallback(window.RefreshChannels));
			}
		}

		/// <summary>
		/// Deletes the contact from the store and the session.
		/// </summary>
		public static void DeleteContact(Guid personId)
		{
			new UserConfigStore(AppState.Profiles.Id).RemoveContact(personId);
			AppState.Profiles.Aliases.Remove(personId);
		}

		/// <summary>
		/// Blocks the contact (enabled false: its messages and requests are dropped) or lets it in
		/// again.
		/// </summary>
		public static void SetContactEnabled(Guid personId, bool enabled)
		{
			RecordType state = enabled ? RecordType.Normal : RecordType.Blocked;
			new UserConfigStore(AppState.Profiles.Id).SetUserStatus(personId, (int)state);
			ChannelInfo channel = (ChannelInfo)AppState.Profiles.Aliases[personId];
			if (channel != null)
			{
				channel.State = state;
			}
			PeerLists.BlockedPeers.Remove(personId);
			if (!enabled)
			{
				PeerLists.BlockedPeers.Add(personId);
			}
			ImPacketSender.SendSessionSnapshot();
		}

		/// <summary>
		/// Unblocks the contact.
		/// </summary>
		public static void UnblockContact(Guid personId)
		{
			SetContactEnabled(personId, true);
		}
	}
}
