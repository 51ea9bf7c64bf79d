using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

namespace VelvaDex.Tests.CleanUp
{
	/// <summary>CleanUp.exe started as the uninstaller starts it, driven with xdotool on the test's X display.</summary>
	public class CleanUpProcessTests
	{
		static string Xdo(string args)
		{
			var p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
			string output = p.StandardOutput.ReadToEnd();
			p.WaitForExit();
			return output.Trim();
		}

		static string Window(string title, string other = null)
		{
			for (int i = 0; i < 300; i++) {
				string id = Xdo("search --onlyvisible --name \"^" + title + "$\"");
				if (id.Length > 0 && id != other)
					return id.Split('\n')[0];
				Thread.Sleep(100);
			}
			throw new TimeoutException(title);
		}

		/// <summary>Clicks at a point given in the form's design units (346 wide); Mono scales the width to its font.</summary>
		static void Click(string window, int x, int y)
		{
			int width = int.Parse(Xdo("getwindowgeometry --shell " + window).Split('\n')[3].Substring(6));
			Xdo("mousemove --window " + window + " " + x * width / 346 + " " + y);
			Thread.Sleep(300);
			Xdo("click 1");
			Thread.Sleep(300);
		}

		static Process Start(ProfileTree tree, string args, string user = null)
		{
			var info = new ProcessStartInfo("mono", "\"" + typeof(global::CleanUp.CleanUpForm).Assembly.Location + "\" " + args) { UseShellExecute = false };
			if (user != null)
				info.EnvironmentVariables["USER"] = user;
			info.EnvironmentVariables["TMP"] = tree.Root;
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			return Process.Start(info);
		}

		[Fact]
		public void UninstallHidesAccountChoiceClosesAfterActingAndLogsUnderTmp()
		{
			var tree = new ProfileTree();
			// The user name in another case than its profile folder's, as Windows allows.
			var p = Start(tree, "UNINSTALL", Environment.UserName.ToUpper());
			string w = Window("VelvaDex Uninstall");
			Click(w, 56, 95);
			// Where "remove account settings" would stand: hidden, so the product folder stays.
			Click(w, 56, 119);
			Click(w, 296, 164);
			Assert.True(p.WaitForExit(30000));
			Assert.False(File.Exists(Path.Combine(tree.Group, "sd.dat")));
			Assert.True(File.Exists(Path.Combine(tree.Product, "metabase.dat")));
			Assert.Contains("Added Directory (To Check)", File.ReadAllText(Path.Combine(tree.Root, "CleanupUtilLog.txt")));
		}

		[Fact]
		public void LanguageArgumentChoosesTheLanguage()
		{
			var p = Start(new ProfileTree(), "DEUTSCH");
			try {
				Window("VelvaDex Deinstallation");
			} finally {
				p.Kill();
			}
		}

		[Fact]
		public void RunningEngineIsAskedForUntilCancelled()
		{
			var tree = new ProfileTree();
			string fake = Path.Combine(tree.Root, "VelvaDex");
			File.Copy("/bin/sleep", fake);
			var engine = Process.Start(fake, "60");
			try {
				var p = Start(tree, "");
				string first = Window("Error");
				Xdo("key --window " + first + " Return");
				// OK looks again, finds the engine still running and asks anew.
				Xdo("key --window " + Window("Error", first) + " Escape");
				Assert.True(p.WaitForExit(30000));
				Assert.DoesNotContain("Added Directory", File.ReadAllText(Path.Combine(tree.Root, "CleanupUtilLog.txt")));
			} finally {
				engine.Kill();
			}
		}
	}
}
