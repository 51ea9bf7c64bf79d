using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using App.Ipc;
using BRINENOR.Common.Utility;
using Engine.Config;
using VelvaDex.Tests.Network;
using Xunit;

namespace VelvaDex.Tests.Ipc
{
	/// <summary>
	/// The engine's side as the engine sets it up: its named mutex, the IPC server on loopback at the
	/// port of the user's settings (an ephemeral one here), and two registered callers of the client.
	/// </summary>
	public sealed class IpcFixture : IDisposable
	{
		public readonly IpcServer Server = IpcServer.GetInstance();
		public readonly Guid A = ConnectionManager.NewClientId(), B = ConnectionManager.NewClientId();
		public readonly BlockingCollection<object[]> Received = new BlockingCollection<object[]>();
		public readonly BlockingCollection<object[]> AnswersA = new BlockingCollection<object[]>();
		public readonly BlockingCollection<object[]> AnswersB = new BlockingCollection<object[]>();
		readonly IntPtr mutex;

		public IpcFixture()
		{
			Environment.SetEnvironmentVariable("VELVADEX_IPC_HOST", "127.0.0.1");
			new UserSettings().IMClientPort = NetworkFixture.FreePort();
			mutex = NativeMethods.CreateMutex(IntPtr.Zero, false, StringDecoder.Decode("", 1432214357));
			Server.DataReceived += (conn, source, type, data) => Received.Add(new object[] { conn, source, type, data });
			Server.Start();
			ConnectionManager.RegisterClient(A, (type, data, length) => AnswersA.Add(new object[] { type, data, length }));
			ConnectionManager.RegisterClient(B, (type, data, length) => AnswersB.Add(new object[] { type, data, length }));
			ConnectionManager.CheckConnection();
		}

		public void WaitConnected(int seconds)
		{
			for (int i = 0; i < seconds * 10 && ConnectionManager.State != MessageStatus.Sent; i++)
				Thread.Sleep(100);
			Assert.Equal(MessageStatus.Sent, ConnectionManager.State);
		}

		public static object[] Next(BlockingCollection<object[]> from)
		{
			object[] item;
			Assert.True(from.TryTake(out item, 5000), "nothing arrived");
			return item;
		}

		public void Dispose()
		{
			Server.Stop();
			NativeMethods.CloseHandle(mutex);
		}
	}

	public class IpcTests : IClassFixture<IpcFixture>
	{
		readonly IpcFixture f;

		public IpcTests(IpcFixture fixture)
		{
			f = fixture;
			f.WaitConnected(5);
			foreach (var queue in new[] { f.Received, f.AnswersA, f.AnswersB })
				while (queue.TryTake(out _)) { }
		}

		[Fact]
		public void RequestReachesServerAndAnswerOnlyItsCaller()
		{
			ConnectionManager.SendMessage(Guid.Empty, Guid.Empty, MessageTypes.NullMessageType, new byte[0]);
			ConnectionManager.SendMessage(Guid.Empty, f.A, MessageTypes.GroupLookupRequest, new byte[] { 1, 2, 3 });

			object[] got = IpcFixture.Next(f.Received);
			Assert.Equal(f.A, got[1]);
			Assert.Equal(MessageTypes.GroupLookupRequest, got[2]);
			Assert.Equal(new byte[] { 1, 2, 3 }, got[3]);

			f.Server.SendTo((Guid)got[0], f.A, MessageTypes.GroupLookupResponse, new byte[] { 4, 5 });
			object[] answer = IpcFixture.Next(f.AnswersA);
			Assert.Equal(MessageTypes.GroupLookupResponse, answer[0]);
			Assert.Equal(new byte[] { 4, 5 }, answer[1]);
			Assert.Equal(2L, answer[2]);
			Thread.Sleep(300);
			Assert.Empty(f.AnswersB);
			Assert.Empty(f.Received);    // the heartbeat frame
		}

		[Fact]
		public void DroppedServerIsNoticedAndClientReconnects()
		{
			f.Server.Stop();
			Assert.Equal(Guid.Empty, IpcFixture.Next(f.AnswersA)[0]);
			Assert.Null(IpcFixture.Next(f.AnswersB)[1]);
			Assert.Equal(MessageStatus.Connecting, ConnectionManager.State);

			f.Server.Start();
			f.WaitConnected(12);
			ConnectionManager.SendMessage(Guid.Empty, f.B, MessageTypes.ShowConnect, new byte[] { 9 });
			Assert.Equal(f.B, IpcFixture.Next(f.Received)[1]);
		}

		[Fact]
		public void ClientThatClosesWithinAFrameIsDropped()
		{
			var connections = (Hashtable)typeof(IpcServer).GetField("_connections", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f.Server);
			int before = connections.Count;
			Action<int> count = n => {
				for (int i = 0; i < 100 && connections.Count != n; i++)
					Thread.Sleep(100);
				Assert.Equal(n, connections.Count);
			};
			// Part of a header; then a header that announces 5 bytes, and 2 of them.
			foreach (int sent in new[] { 20, 58 }) {
				byte[] frame = new byte[sent];
				if (sent > 56)
					ByteConverter.GetBytes(5L).CopyTo(frame, 48);
				using (var raw = new TcpClient("127.0.0.1", new UserSettings().IMClientPort)) {
					count(before + 1);
					raw.GetStream().Write(frame, 0, sent);
				}
				count(before);
			}
		}
	}
}
