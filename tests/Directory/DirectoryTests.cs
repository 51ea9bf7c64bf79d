using System;
using System.Diagnostics;
using System.IO;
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
			var entry = new DirectoryEntry { Key = id, Text = "x", Password = password, PublicKey = key, Host = "127.0.0.1", Port = 4100, NodeAttributes = "1.0.63.0" };
			return AccountService.Login(entry);
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", null);
			_process.Kill();
		}
	}

	public class DirectoryTests : IClassFixture<DirectoryStand>
	{
		public DirectoryTests(DirectoryStand stand) { }

		[Fact]
		public void CreateAccountIsRefusedAsLicenceFailure()
		{
			var account = new AccountRecord { UserName = Guid.NewGuid().ToString(), LicenseKey = "ABCD-1234", Email = "new@example.com", Password = "secret" };
			ValidationResult result = AccountService.CreateAccount(account);
			Assert.False(result.Success);
			Assert.Equal(ResultCode.InvalidLicense, result.Code);
		}

		[Fact]
		public void LogOnChecksAccountAndPassword()
		{
			ConfigRecord ok = DirectoryStand.LogOn(DirectoryStand.Ann, "pw-a", null);
			Assert.True(ok.Succeeded);
			Assert.Equal("ann@example.com", ok.Nickname);
			Assert.Equal(1000L, ok.Limit);
			Assert.Equal(ResultCode.InvalidPassword, DirectoryStand.LogOn(DirectoryStand.Ann, "pw-b", null).Result);
			Assert.False(DirectoryStand.LogOn(Guid.NewGuid().ToString(), "pw-a", null).Succeeded);
		}

		[Fact]
		public void RenewLeaseAnswersTheLeaseOfLoggedOnAccountsOnly()
		{
			string token = DirectoryStand.LogOn(DirectoryStand.Bob, "pw-b", "<RSAKeyValue/>").Token;
			LeaseResponse lease = AccountService.RenewLease(new LeaseRequest { Id = DirectoryStand.Bob });
			Assert.Equal(ResultCode.Success, lease.Code);
			Assert.Equal(token, lease.Token);
			Assert.Equal(2000L, lease.Limit);
			Assert.True(lease.Interval > 0 && lease.Expiry > lease.Interval);
			Assert.NotEqual(ResultCode.Success, AccountService.RenewLease(new LeaseRequest { Id = Guid.NewGuid().ToString() }).Code);
		}

		[Fact]
		public void FindProfileByUserName()
		{
			ProfileResult found = AccountService.FindProfile(new ProfileQuery { UserName = "bob@example.com" });
			Assert.Equal(DirectoryStand.Bob, found.Id);
			Assert.Equal("Bob", found.Title);
			Assert.Equal("Bell", found.Subtitle);
			Assert.Equal("Lab", found.Description);
			Assert.Null(AccountService.FindProfile(new ProfileQuery { UserName = "nobody@example.com" }).Id);
		}

		[Fact]
		public void NodeLookupAnswersWhatTheLoggedOnNodeSent()
		{
			DirectoryStand.LogOn(DirectoryStand.Bob, "pw-b", "<RSAKeyValue>b</RSAKeyValue>");
			DirectoryStand.LogOn(DirectoryStand.Ann, "pw-a", null);
			NodeCredentials node = NodeProperties.GetPublicKey(new NodePropertiesList { ListID = DirectoryStand.Bob });
			Assert.True(node.ListChanged);
			Assert.Equal(DirectoryStand.Bob, node.ListID);
			Assert.Equal("<RSAKeyValue>b</RSAKeyValue>", node.PublicKey);
			Assert.Equal("127.0.0.1", node.Host);
			Assert.Equal(4100, node.Port);
			Assert.Equal("1.0.63.0", node.NodeAttributes);
			// Ann logged on without a key; an unknown id is not found either.
			Assert.False(NodeProperties.GetPublicKey(new NodePropertiesList { ListID = DirectoryStand.Ann }).ListChanged);
			Assert.False(NodeProperties.GetPublicKey(new NodePropertiesList { ListID = Guid.NewGuid().ToString() }).ListChanged);
		}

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
				Assert.Null(NodeProperties.GetPublicKey(new NodePropertiesList { ListID = DirectoryStand.Ann }));
			} finally {
				Environment.SetEnvironmentVariable("VELVADEX_DIRECTORY_URL", url);
			}
		}

		[Fact]
		public void MessagesRoundTripUnderTheirOwnTypeOnly()
		{
			var sent = new NodeCredentials { ListID = "id", ListChanged = true, Port = 7, PublicKey = "k" };
			var read = new NodeCredentials();
			read.Deserialize(sent.Serialize());
			Assert.Equal("id", read.ListID);
			Assert.True(read.ListChanged);
			Assert.Equal(7, read.Port);
			Assert.Equal("k", read.PublicKey);
			Assert.ThrowsAny<Exception>(() => new LeaseResponse().Deserialize(sent.Serialize()));
		}
	}
}
