using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelvaDex.Tests.CleanUp
{
	/// <summary>
	/// A profiles root holding alice (metabase.dat, profile.dat, one mapped group folder) and bob
	/// (no product folder). The stand-in userenv library answers the root from VELVADEX_PROFILES_DIR.
	/// </summary>
	public sealed class ProfileTree
	{
		public readonly string Root, Product, Profile, Group;

		public ProfileTree()
		{
			Root = Path.Combine(Path.GetTempPath(), "cleanup-" + Guid.NewGuid().ToString("N"));
			string tail = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			tail = tail.Substring(tail.IndexOf(Environment.UserName) + Environment.UserName.Length).TrimStart('/');
			Product = Path.Combine(Root, "home", "alice", tail, "Elretra", "VelvaDex");
			Group = Path.Combine(Root, "g1");
			Directory.CreateDirectory(Path.Combine(Product, "alice@example.com"));
			Directory.CreateDirectory(Path.Combine(Root, "home", "bob"));
			Directory.CreateDirectory(Group);
			File.WriteAllText(Path.Combine(Product, "metabase.dat"),
				"<MetaBase><Profiles><Profile><UserID>alice@example.com</UserID></Profile></Profiles></MetaBase>");
			Profile = Path.Combine(Product, "alice@example.com", "profile.dat");
			File.WriteAllText(Profile, "<Profile><Groups><Group id=\"g1\"><Path>" + Group +
				"</Path><Status>1</Status></Group><Group><Path>/nowhere</Path></Group></Groups></Profile>");
			foreach (string f in new[] { "sd.dat", "sd.sync.dat", "user.txt" })
				File.WriteAllText(Path.Combine(Group, f), f);
			Environment.SetEnvironmentVariable("VELVADEX_PROFILES_DIR", Path.Combine(Root, "home"));
		}
	}

	public class CleanUpTests
	{
		static T Field<T>(object form, string name) =>
			(T)typeof(global::CleanUp.CleanUpForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(form);

		static global::CleanUp.CleanUpForm NewForm()
		{
			typeof(global::CleanUp.CleanUpForm).GetField("s_bPhaseOne", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			return new global::CleanUp.CleanUpForm();
		}

		static void Next(global::CleanUp.CleanUpForm form) =>
			typeof(global::CleanUp.CleanUpForm).GetMethod("btnNext_Click", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(form, new object[] { null, EventArgs.Empty });

		static string Run(string radio, out ProfileTree tree)
		{
			tree = new ProfileTree();
			var form = NewForm();
			Field<RadioButton>(form, radio).Checked = true;
			Next(form);
			return Field<Label>(form, "Info").Text;
		}

		[Fact]
		public void DoNotRemoveChangesNothing()
		{
			string text = Run("radioNotRemove", out var tree);
			Assert.StartsWith("No action was performed", text);
			Assert.True(File.Exists(Path.Combine(tree.Group, "sd.dat")));
			Assert.Contains("id=\"g1\"", File.ReadAllText(tree.Profile));
		}

		[Fact]
		public void RemoveConfigDeletesGroupFilesAndEmptiesGroups()
		{
			string text = Run("radioRemove", out var tree);
			Assert.Equal("Successfully removed your configuration files", text);
			Assert.False(File.Exists(Path.Combine(tree.Group, "sd.dat")));
			Assert.False(File.Exists(Path.Combine(tree.Group, "sd.sync.dat")));
			Assert.True(File.Exists(Path.Combine(tree.Group, "user.txt")));
			Assert.True(File.Exists(Path.Combine(tree.Product, "metabase.dat")));
			string profile = File.ReadAllText(tree.Profile);
			Assert.DoesNotContain("g1", profile);
			Assert.DoesNotContain("<Path>", profile);
		}

		[Fact]
		public void RemoveAllAlsoDeletesTheProductFolder()
		{
			string text = Run("radioRemoveAll", out var tree);
			Assert.Equal("Successfully removed your account and configuration files", text);
			Assert.False(File.Exists(Path.Combine(tree.Group, "sd.dat")));
			Assert.True(File.Exists(Path.Combine(tree.Group, "user.txt")));
			Assert.False(Directory.Exists(tree.Product));
			Assert.True(Directory.Exists(Path.GetDirectoryName(tree.Product)));
		}

		[Fact]
		public void FinishClosesTheForm()
		{
			new ProfileTree();
			var f = NewForm();
			Next(f);
			Assert.Equal("&Finish", Field<Button>(f, "btnNext").Text);
			Next(f);
			Assert.True(f.IsDisposed);
		}

		[Fact]
		public void MissingOrBrokenMetabaseHoldsNoProfile()
		{
			var tree = new ProfileTree();
			new global::CleanUp.MetaBase(tree.Root + "/").CloseFile();
			File.WriteAllText(Path.Combine(tree.Product, "metabase.dat"), "<MetaBase><Profiles>");
			var broken = new global::CleanUp.MetaBase(tree.Product + "/");
			Assert.Equal(0, broken.ProfileCount);
			Assert.Empty(broken.Profiles);
		}

		[Fact]
		public void DiscoveryListsEveryProfileAndGroupsSkipsIncompleteOnes()
		{
			var tree = new ProfileTree();
			var form = NewForm();
			var names = Field<System.Collections.Generic.List<string>>(form, "m_profilenames");
			Assert.Equal(2, names.Count);
			Assert.Contains(names, n => Path.GetFullPath(n.Replace('\\', '/')).TrimEnd('/') == tree.Product);
			var doc = new System.Xml.XmlDocument();
			doc.Load(tree.Profile);
			typeof(global::CleanUp.CleanUpForm).GetField("_xmlDoc", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, doc);
			var group = (System.Collections.Hashtable)Assert.Single(form.Groups);
			Assert.Equal(tree.Group, group["Path"]);
		}
	}
}
