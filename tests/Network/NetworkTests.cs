using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using App.Directory.Common;
using App.Network;
using BRINENOR.Common.Utility;
using BRINENOR.Network.Common;
using VelvaDex.Tests.BackEnd;
using Xunit;

namespace VelvaDex.Tests.Network
{
	/// <summary>
	/// One network endpoint: the ConnectionManager of the AppDomain it lives in, started and logged on as the engine does it.
	/// </summary>
	public sealed class Peer : MarshalByRefObject
	{
		readonly Hashtable _events = Hashtable.Synchronized(new Hashtable());

		BlockingCollection<object[]> Events(string kind)
		{
			lock (_events.SyncRoot) {
				if (_events[kind] == null)
					_events[kind] = new BlockingCollection<object[]>();
				return (BlockingCollection<object[]>)_events[kind];
			}
		}

		public string Start(Guid id, string password, int port, int relayPort)
		{
			// Mono makes the key when it is first used; made here, before the relay's thread uses it too.
			var key = new RSACryptoServiceProvider();
			string publicKey = key.ToXmlString(false);
			ConnectionManager manager = ConnectionManager.GetInstance();
			manager.DataReceived += (peer, type, data) => Events("data").Add(new object[] { peer, type, data });
			manager.ConnectionChanged += peer => Events("state").Add(new object[] { peer });
			manager.Start(id, key, "1.0.63.0", new IPEndPoint(IPAddress.Loopback, port), "127.0.0.1", relayPort);
			var entry = new DirectoryEntry { Key = id.ToString(), Text = "x", Password = password, PublicKey = publicKey, Host = "127.0.0.1", Port = port, ProductVersion = "1.0.63.0" };
			Assert.True(AccountService.Login(entry).Succeeded);
			return publicKey;
		}

		public object[] Next(string kind, int milliseconds)
		{
			object[] item;
			return Events(kind).TryTake(out item, milliseconds) ? item : null;
		}

		/// <summary>Connects to the peer directly, as RelayClient.GetCreds does.</summary>
		public void Connect(Guid peer, int port, string key)
		{
			var rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(key);
			lock (ConnectionManager.Connections.SyncRoot)
				ConnectionManager.Connections[peer] = TcpConnection.Create(peer, "127.0.0.1", port, rsa, "1.0.63.0");
		}

		public bool Send(Guid peer, Guid type, string text)
		{
			return ConnectionManager.GetInstance().Send(peer, type, Encoding.UTF8.GetBytes(text));
		}

		/// <summary>"direct", "relay", or null while not connected.</summary>
		public string Link(Guid peer)
		{
			if (!ConnectionManager.GetInstance().IsConnected(peer))
				return null;
			return ConnectionManager.Connections[peer] is TcpConnection ? "direct" : "relay";
		}

		/// <summary>Closes every connection; the number left open.</summary>
		public int DropAll()
		{
			ArrayList all;
			lock (ConnectionManager.Connections.SyncRoot)
				all = new ArrayList(ConnectionManager.Connections.Values);
			foreach (ConnectionBase connection in all)
				connection.Disconnect();
			foreach (BlockingCollection<object[]> events in new ArrayList(_events.Values))
				while (events.TryTake(out _)) { }
			return ConnectionManager.Connections.Count;
		}


		public void RejoinRelay(int relayPort)
		{
			RelayClient relay = RelayClient.GetInstance("127.0.0.1", relayPort);
			relay.Shutdown();
			relay.ConnectAsync();
		}

		public void Stop()
		{
			ConnectionManager.GetInstance().Stop();
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}

	/// <summary>
	/// The directory and relay stand-ins, peer A (ann) in this AppDomain and peer B (bob) in a second one, each on its own loopback port.
	/// </summary>
	public sealed class NetworkFixture : IDisposable
	{
		public readonly DirectoryStand Directory = new DirectoryStand();
		public readonly Guid IdA = new Guid(DirectoryStand.Ann), IdB = new Guid(DirectoryStand.Bob);
		public readonly int PortA = FreePort(), PortB = FreePort(), RelayPort = FreePort();
		public readonly Peer A = new Peer(), B;
		public readonly string KeyA, KeyB;
		readonly Process _relay;
		readonly AppDomain _domain;

		public NetworkFixture()
		{
			string exe = Path.Combine(Path.GetDirectoryName(typeof(NetworkFixture).Assembly.Location), "RelayStub.exe");
			_relay = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + RelayPort) { UseShellExecute = false, RedirectStandardOutput = true });
			Assert.Equal("listening", _relay.StandardOutput.ReadLine());
			_domain = AppDomain.CreateDomain("peer B", null, AppDomain.CurrentDomain.SetupInformation);
			B = (Peer)_domain.CreateInstanceAndUnwrap(typeof(Peer).Assembly.FullName, typeof(Peer).FullName);
			KeyA = A.Start(IdA, "pw-a", PortA, RelayPort);
			KeyB = B.Start(IdB, "pw-b", PortB, RelayPort);
			Registered();
			Registered();
		}

		public static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>Waits for the relay to register a node.</summary>
		public void Registered()
		{
			Task<string> line = _relay.StandardOutput.ReadLineAsync();
			Assert.True(line.Wait(10000), "no node registered");
			Assert.StartsWith("registered ", line.Result);
		}

		public void Dispose()
		{
			A.Stop();
			B.Stop();
			try { AppDomain.Unload(_domain); } catch (Exception) { }
			_relay.Kill();
			Directory.Dispose();
		}
	}

	public class NetworkTests : IClassFixture<NetworkFixture>
	{
		readonly NetworkFixture f;
		static readonly Guid Chat = ObjectTypes.ChatMessage;

		public NetworkTests(NetworkFixture fixture)
		{
			f = fixture;
			WaitFor(() => f.A.DropAll() + f.B.DropAll() == 0);
			// Late notices of the closed connections are not this test's.
			Thread.Sleep(300);
			f.A.DropAll();
			f.B.DropAll();
		}

		static bool ReadAll(Stream stream, byte[] buffer, int offset, int count)
		{
			for (int n; count > 0; offset += n, count -= n)
				if ((n = stream.Read(buffer, offset, count)) <= 0)
					return false;
			return true;
		}

		static void WaitFor(Func<bool> condition, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
		{
			for (int i = 0; i < 150 && !condition(); i++)
				Thread.Sleep(100);
			Assert.True(condition(), "waited in vain at line " + line);
		}

		static void Arrives(Peer to, Guid from, string text)
		{
			object[] data = to.Next("data", 10000);
			Assert.NotNull(data);
			Assert.Equal(from, data[0]);
			Assert.Equal(Chat, data[1]);
			Assert.Equal(text, Encoding.UTF8.GetString((byte[])data[2]));
		}

		void ConnectDirectly()
		{
			f.A.Connect(f.IdB, f.PortB, f.KeyB);
			WaitFor(() => f.A.Link(f.IdB) == "direct" && f.B.Link(f.IdA) == "direct");
		}

		[Fact]
		public void DirectConnectionCarriesEncryptedMessagesBothWaysUntilClosed()
		{
			ConnectDirectly();
			Assert.Equal(f.IdB, f.A.Next("state", 5000)[0]);
			Assert.Equal(f.IdA, f.B.Next("state", 5000)[0]);
			// A block list for an upload that B no longer has (cancelled, say) leaves the connection up.
			var blocks = new BlockInfo { TransferId = Guid.NewGuid(), BlockCount = 1, Blocks = new[] { 0 } };
			Assert.True(ConnectionManager.GetInstance().Send(f.IdB, MessageTypes.BlockInfo, blocks.Serialize()));
			Assert.Null(f.B.Next("state", 1000));
			Assert.True(f.A.Send(f.IdB, Chat, "hello B"));
			Arrives(f.B, f.IdA, "hello B");
			Assert.True(f.B.Send(f.IdA, Chat, "hello A"));
			Arrives(f.A, f.IdB, "hello A");

			// Closing on one side tells the other.
			f.A.DropAll();
			Assert.Equal(f.IdA, f.B.Next("state", 5000)[0]);
			WaitFor(() => f.B.Link(f.IdA) == null);
			Assert.False(f.A.Send(f.IdB, Chat, "gone"));
		}

		[Fact]
		public void RefusedDirectConnectionFallsBackToTheRelayAndGoesDirectWhenThePeerIsBack()
		{
			f.A.Connect(f.IdB, NetworkFixture.FreePort(), f.KeyB);
			WaitFor(() => f.A.Link(f.IdB) == "relay" && f.B.Link(f.IdA) == "relay");
			Assert.True(f.A.Send(f.IdB, Chat, "via relay"));
			Arrives(f.B, f.IdA, "via relay");
			Assert.True(f.B.Send(f.IdA, Chat, "back via relay"));
			Arrives(f.A, f.IdB, "back via relay");

			// B registers with the relay again: A is told, looks B up and connects directly.
			f.B.RejoinRelay(f.RelayPort);
			f.Registered();
			WaitFor(() => f.A.Link(f.IdB) == "direct" && f.B.Link(f.IdA) == "direct");
			Assert.True(f.A.Send(f.IdB, Chat, "direct now"));
			Arrives(f.B, f.IdA, "direct now");
		}

		[Fact]
		public void HandshakeDropsAnUnverifiedAnswerAndRefusesAnUnsupportedCipherOrAShortKey()
		{
			// B signs its answer with its own key; A checks it against another one and drops the connection.
			f.A.Connect(f.IdB, f.PortB, new RSACryptoServiceProvider().ToXmlString(false));
			Assert.Equal(f.IdB, f.A.Next("state", 10000)[0]);
			Assert.Null(f.A.Link(f.IdB));

			// DES has no 256-bit key.
			foreach (SymmetricAlgorithmType cipher in new[] { SymmetricAlgorithmType.Unsupported, SymmetricAlgorithmType.DES }) {
				var handshake = new HandshakeMessage { UserId = Guid.NewGuid(), Cipher = cipher, SupportedCiphers = cipher, MinKeyLength = 256, ProductVersion = "1.0.63.0" };
				handshake.SetPublicKey(new RSACryptoServiceProvider());
				byte[] body = handshake.Serialize(), frame = new byte[56 + body.Length];
				f.IdA.ToByteArray().CopyTo(frame, 0);
				handshake.UserId.ToByteArray().CopyTo(frame, 16);
				MessageTypes.Handshake.ToByteArray().CopyTo(frame, 32);
				ByteConverter.GetBytes((long)body.Length).CopyTo(frame, 48);
				body.CopyTo(frame, 56);
				using (var raw = new TcpClient("127.0.0.1", f.PortA)) {
					NetworkStream stream = raw.GetStream();
					stream.Write(frame, 0, frame.Length);
					byte[] header = new byte[56], id = new byte[16], length = new byte[8];
					Assert.True(ReadAll(stream, header, 0, 56));
					Array.Copy(header, 32, id, 0, 16);
					Assert.Equal(MessageTypes.KeyExchange, new Guid(id));
					Array.Copy(header, 48, length, 0, 8);
					byte[] answer = new byte[ByteConverter.ToInt64(length)];
					Assert.True(ReadAll(stream, answer, 0, answer.Length));
					var key = new KeyExchangeMessage();
					key.Deserialize(answer);
					Assert.Equal(MessageFlag.Rejected, key.Flag);
					Assert.Equal(0, stream.Read(header, 0, 1));
				}
				Assert.Null(f.A.Link(handshake.UserId));
			}
		}
	}
}
