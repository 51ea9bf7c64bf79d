using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;

using App.Directory.Common;
using Engine.Config;

namespace Chat.Engine
{
	/// <summary>
	/// Looks up an unknown remote user in the directory and adds it as a contact, on a background
	/// thread.
	/// </summary>
	internal sealed class UserRefreshTask
	{
		private Guid userId;

		public UserRefreshTask(Guid id)
		{
			userId = id;
		}

		private void Run()
		{
			try
			{
				ProfileQuery query = new ProfileQuery();
				query.UserName = userId.ToString();
				ProfileResult profile = AccountService.FindProfile(query);
				if (profile != null && profile.Id != null && profile.Id.Length > 0)
				{
					ChannelInfo channel = new ChannelInfo();
					channel.Id = new Guid(profile.Id);
					channel.Name = profile.Name;
					channel.Title = profile.Title;
					channel.Subtitle = profile.Subtitle;
					channel.Description = profile.Description;
					channel.State = RecordType.Remote;
					channel.Members = new ArrayList();
					channel.Members.Add(UserConfigStore.DefaultGroupId);
					SyncManager.SaveContact(channel);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("9081: " + ex.ToString());
			}
		}

		public void Start()
		{
			Thread thread = new Thread(new ThreadStart(Run));
			thread.IsBackground = true;
			thread.Start();
		}
	}
}
