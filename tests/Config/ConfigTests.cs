using System;
using System.Collections;
using System.Drawing;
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
		public void SavedLogOnReadsBack()
		{
			Fresh("config.xml");
			var config = new XmlConfigStore();
			Assert.Null(config.StaticFolder);
			Assert.Equal(0, config.BackupFolderCount);
			var login = new Hashtable();
			login[SettingKeys.SettingKey01] = "0b3e5f34-3c44-4b27-9a55-6c3f3b0e0a01";
			login[SettingKeys.SettingKey02] = "ann@example.com";
			login[SettingKeys.SettingKey03] = "cHc=";
			config.StaticFolder = login;
			Hashtable read = new XmlConfigStore().StaticFolder;
			Assert.Equal("0b3e5f34-3c44-4b27-9a55-6c3f3b0e0a01", read[SettingKeys.SettingKey01]);
			Assert.Equal("ann@example.com", read[SettingKeys.SettingKey02]);
			Assert.Equal("cHc=", read[SettingKeys.SettingKey03]);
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
		public void ChatFontAndWindowBoundsReadBack()
		{
			Fresh("config.ini");
			var settings = new UserSettings();
			Assert.Equal(Rectangle.Empty, settings.LoadBounds("InviteWindow"));
			Assert.Equal("Black", settings.IMFontColour);
			settings.IMFontType = "Verdana";
			settings.IMFontSize = 12F;
			settings.IMFontStyle = "Bold";
			settings.IMFontColour = "Blue";
			settings.SaveBounds("InviteWindow", new Rectangle(10, 20, 300, 200));
			settings.SaveBounds("InviteWindow", new Rectangle(11, 21, 301, 201));

			var read = new UserSettings();
			Assert.Equal("Verdana", read.IMFontType);
			Assert.Equal(12F, read.IMFontSize);
			Assert.Equal("Bold", read.IMFontStyle);
			Assert.Equal("Blue", read.IMFontColour);
			Assert.Equal(new Rectangle(11, 21, 301, 201), read.LoadBounds("InviteWindow"));
		}

		[Fact]
		public void NewOrBrokenSettingsFileGivesTheIpcPort()
		{
			string path = Fresh("config.ini");
			new UserSettings();
			Assert.Equal(2706, new UserSettings().IMClientPort);
			File.WriteAllText(path, "not xml");
			Assert.Equal(2706, new UserSettings().IMClientPort);
			Assert.Equal(2706, new UserSettings().IMClientPort);
		}
	}
}
