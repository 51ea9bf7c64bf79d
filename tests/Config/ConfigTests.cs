using System;
using System.Collections;
using System.IO;
using Engine.Config;
using Xunit;

namespace VelvaDex.Tests.EngineConfig
{
	/// <summary>The config stores on the test run's own HOME (test.sh gives each run a temporary one).</summary>
	public class ConfigTests
	{
		static string Fresh(string name)
		{
			string path = Path.Combine(AppStorage.AppDataFolder, name);
			File.Delete(path);
			return path;
		}

		[Fact]
		public void GroupAndMemberAreListed()
		{
			string user = Guid.NewGuid().ToString(), peer = Guid.NewGuid().ToString();
			Guid team = Guid.NewGuid(), lab = Guid.NewGuid();
			var store = new UserConfigStore(user);
			var group = new Hashtable();
			group[SettingKeys.GlobalGroupName] = "Team";
			store.UpsertGroup(team, group);
			var info = new Hashtable();
			info[SettingKeys.SettingKey02] = "SN-1";
			info[SettingKeys.ContactGroups] = new ArrayList { team.ToString() };
			store.UpsertMemberGroups(peer, info);
			store.SetGroupMember(peer, lab.ToString(), true);

			var read = new UserConfigStore(user);
			Hashtable listed = (Hashtable)Assert.Single(read.MemberGroups);
			Assert.Equal(team.ToString(), listed[SettingKeys.GlobalGroupId]);
			Assert.Equal("Team", listed[SettingKeys.GlobalGroupName]);
			Assert.Equal(2, read.CountGroups(new Guid(peer)));
			Assert.Equal(new ArrayList { team.ToString(), lab.ToString() }, read.GetGroupNames(peer));
			// A member that isn't stored gets no link.
			Guid stranger = Guid.NewGuid();
			read.SetGroupMember(stranger, team, true);
			Assert.Equal(0, read.CountGroups(stranger));
		}

		[Fact]
		public void NewOrBrokenSettingsFileGivesTheIpcPort()
		{
			string path = Fresh("config.ini");
			Assert.Equal(2706, new UserSettings().IMClientPort);
			File.WriteAllText(path, "not xml");
			Assert.Equal(2706, new UserSettings().IMClientPort);
		}
	}
}
