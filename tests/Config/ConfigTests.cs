using System;
using System.Collections;
using System.IO;
using BRINENOR.Common.Utility;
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
			Assert.Equal(new ArrayList { team.ToString(), lab.ToString() }, read.GetGroupIds(peer));
			// A member that isn't stored gets no link.
			Guid stranger = Guid.NewGuid();
			read.SetGroupMember(stranger, team, true);
			Assert.Equal(0, read.CountGroups(stranger));
			// A peer stored without groups gets its first one.
			Guid bare = Guid.NewGuid();
			var entry = new Hashtable();
			entry[SettingKeys.SettingKey07] = "SN-2";
			read.AddEntry(bare, entry);
			read.SetGroupMember(bare, team, true);
			Assert.Equal(1, new UserConfigStore(user).CountGroups(bare));
		}

		[Fact]
		public void NewConfigXmlKeepsAccountsListenFolderAndOneValueAnEntry()
		{
			string path = Fresh("config.xml");
			var store = new XmlConfigStore();
			store.SetAccount("id-1", "ann");
			var listen = new Hashtable();
			listen[SettingKeys.SettingKey01] = "/srv/docs";
			listen[SettingKeys.SettingKey02] = "docs";
			store.ListenFolder = listen;
			store.SetValue("lang", "EN");
			store.SetValue("lang", "EN");
			var read = new XmlConfigStore();
			Assert.Equal(1, read.BackupFolderCount);
			Assert.Equal("docs", read.ListenFolder[SettingKeys.SettingKey02]);
			Assert.Single(System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(path), "<entry>"));
		}

		[Fact]
		public void SavedPasswordsAreEncryptedInTheConfigFiles()
		{
			var login = new Hashtable();
			login[SettingKeys.SettingKey01] = "account";
			login[SettingKeys.SettingKey02] = "ann";
			login[SettingKeys.Password] = "pw-hash";
			new XmlConfigStore().StaticFolder = login;
			new UserSettings().LastLoggedInPassword = "pw-last";
			Assert.Equal("pw-hash", new XmlConfigStore().StaticFolder[SettingKeys.Password]);
			Assert.Equal("pw-last", new UserSettings().LastLoggedInPassword);
			Assert.DoesNotContain("pw-hash", File.ReadAllText(Path.Combine(AppStorage.AppDataFolder, "config.xml")));
			Assert.DoesNotContain("pw-last", File.ReadAllText(Path.Combine(AppStorage.AppDataFolder, "config.ini")));
			new XmlConfigStore().ClearSavedLogin();
		}

		[Fact]
		public void TraceListenerWithoutAPathWritesTheDefaultLog()
		{
			string log = Path.Combine(Path.GetDirectoryName(AppStorage.AppDataFolder), "Applog.txt");
			using (var listener = new FileTraceListener(""))
				listener.WriteLine("default log");
			Assert.Contains("default log", File.ReadAllText(log));
		}

		[Fact]
		public void LoneMinusIsNoNumber()
		{
			Assert.False(Validator.IsSignedNumber("-"));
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
