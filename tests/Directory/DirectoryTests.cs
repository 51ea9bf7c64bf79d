using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using App.Directory.Common;
using VelvaDex.Tests.Network;
using Xunit;

namespace VelvaDex.Tests.BackEnd
{
	/// <summary>The directory stand-in on a free loopback port, holding ann (no node key) and bob, and the back-end URL pointed at it.</summary>
	public sealed class DirectoryStand : IDisposable
	{
		public const string Ann = "0b3e5f34-3c44-4b27-9a55-6c3f3b0e0a01", Bob = "7d1c2b9e-51a4-4f4e-b1a9-2f7e6c5d4b02";
		readonly Process _process;

		public DirectoryStand()
		{
			int port = NetworkFixture.FreePort();
			string accounts = Path.GetTempFileName();
			File.WriteAllLines(accounts, new[] {
				Ann + "\tann@example.com\tpw-a\tAnn\tAmes\tSales\t1000",
				Bob + "\tbob@example.com\tpw-b\tBob\tBell\tLab\t2000" });
			string exe = Path.Combine(Path.GetDirectoryName(typeof(DirectoryStand).Assembly.Location), "DirectoryStub.exe");
			_process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + accounts + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			Assert.Equal("listening", _process.StandardOutput.ReadLine());
			Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", "http://127.0.0.1:" + port + "/default.aspx");
		}

		public static ConfigRecord LogOn(string id, string password, string key)
		{
			var entry = new DirectoryEntry { Key = id, Text = "x", Password = password, PublicKey = key, Host = "127.0.0.1", Port = 4100, ProductVersion = "1.0.63.0" };
			return AccountService.Login(entry);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", null);
			_process.Kill();
		}
	}

	public class DirectoryTests
	{
		[Fact]
		public void UnreachableServiceGivesTheResultsTheCallersHandle()
		{
			string url = Environment.GetEnvironmentVariable("VELVADEX_DIRECTORY_URL");
			int port = NetworkFixture.FreePort();
			Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", "http://127.0.0.1:" + port + "/default.aspx");
			try {
				Assert.Equal(ResultCode.ServerError, AccountService.CreateAccount(new AccountRecord { LicenseKey = "k" }).Code);
				Assert.Equal(ResultCode.ServerError, DirectoryStand.LogOn(DirectoryStand.Ann, "pw-a", null).Result);
				Assert.Equal(ResultCode.Timeout, AccountService.RenewLease(new LeaseRequest { Id = DirectoryStand.Ann }).Code);
				Assert.Null(AccountService.FindProfile(new ProfileQuery { UserName = "ann@example.com" }));
				Assert.Null(NodeProperties.GetPublicKey(new NodePropertiesList { UserId = DirectoryStand.Ann }));
			} finally {
				Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", url);
			}
		}

		[Fact]
		public void AnswerWithoutAContentLengthIsReadToItsEnd()
		{
			string url = Environment.GetEnvironmentVariable("VELVADEX_DIRECTORY_URL");
			int port = NetworkFixture.FreePort();
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", "http://127.0.0.1:" + port + "/default.aspx");
			try {
				Task answer = Task.Run(() => {
					HttpListenerContext context = listener.GetContext();
					context.Response.SendChunked = true;
					context.Response.OutputStream.Write(new byte[] { 1, 2, 3 }, 0, 3);
					context.Response.Close();
				});
				Assert.Equal(new byte[] { 1, 2, 3 }, HttpRequestHelper.Post(null, "k", new byte[] { 9 }));
				answer.Wait();
			} finally {
				listener.Stop();
				Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", url);
			}
		}
	}
}
