// Stand-in for the relay server that App.Network's RelayClient talks to when two peers cannot reach
// each other directly. It is not that server: it only registers nodes and passes their frames on.
//
//   mono RelayStub.exe <port>
//
// It listens on 127.0.0.1:<port> and writes "listening" once it is ready, then "registered <node id>"
// for each node that registers. Every frame has the peer network's 56-byte header (bytes 0..15 the
// destination, 16..31 the sender, 32..47 the type, 48..55 the body length) and a body.
//   CLIENT_DATA_MESSAGE  registers the sending node under the NodeId of its ClientMessage, and tells
//                        the nodes that asked about it (SESSION_NOTICE) that it is back.
//   SESSION_NOTICE       asks to be told (a SESSION_NOTICE from that node) when the node in bytes
//                        0..15 registers again.
//   DISCONNECT           with an empty destination: the node leaves.
//   PING                 keeps the link alive; nothing is answered.
// Any other frame goes, unchanged, to the node registered for its destination, or is dropped.

using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BRINENOR.Network.Common;

namespace RelayStub
{
	class Program
	{
		// Key = node id, Value = the node's stream.
		static Hashtable _nodes = new Hashtable();
		// Key = node id, Value = ArrayList of the nodes to tell when it registers.
		static Hashtable _watchers = new Hashtable();

		static void Main(string[] args)
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
			listener.Start();
			Console.WriteLine("listening");
			while(true)
			{
				Thread thread = new Thread(new ParameterizedThreadStart(Serve));
				thread.IsBackground = true;
				thread.Start(listener.AcceptTcpClient());
			}
		}

		static bool Read(Stream stream, byte[] buffer, int offset, int count)
		{
			while(count > 0)
			{
				int n = stream.Read(buffer, offset, count);
				if(n <= 0)
					return false;
				offset += n;
				count -= n;
			}
			return true;
		}

		static Guid Id(byte[] frame, int offset)
		{
			byte[] id = new byte[16];
			Array.Copy(frame, offset, id, 0, 16);
			return new Guid(id);
		}

		static void Write(Guid node, byte[] frame)
		{
			Stream stream;
			lock(_nodes)
			{
				stream = (Stream)_nodes[node];
			}
			if(stream == null)
				return;
			try
			{
				lock(stream)
				{
					stream.Write(frame, 0, frame.Length);
				}
			}
			catch(Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
		}

		static void Serve(object state)
		{
			TcpClient client = (TcpClient)state;
			NetworkStream stream = client.GetStream();
			Guid node = Guid.Empty;
			try
			{
				byte[] header = new byte[56];
				while(Read(stream, header, 0, 56))
				{
					byte[] frame = new byte[56 + BitConverter.ToInt64(header, 48)];
					header.CopyTo(frame, 0);
					if(!Read(stream, frame, 56, frame.Length - 56))
						break;
					Guid to = Id(frame, 0), type = Id(frame, 32);
					if(type == MessageTypes.CLIENT_DATA_MESSAGE)
					{
						ClientMessage data = new ClientMessage();
						data.Deserialize(frame, 56, frame.Length - 56);
						node = data.NodeId;
						ArrayList watchers;
						lock(_nodes)
						{
							_nodes[node] = stream;
							watchers = (ArrayList)_watchers[node];
							_watchers.Remove(node);
						}
						Console.WriteLine("registered " + node);
						foreach(Guid watcher in watchers ?? new ArrayList())
						{
							byte[] notice = new byte[56];
							watcher.ToByteArray().CopyTo(notice, 0);
							node.ToByteArray().CopyTo(notice, 16);
							MessageTypes.SESSION_NOTICE.ToByteArray().CopyTo(notice, 32);
							Write(watcher, notice);
						}
					}
					else if(type == MessageTypes.SESSION_NOTICE)
					{
						lock(_nodes)
						{
							if(_watchers[to] == null)
								_watchers[to] = new ArrayList();
							if(!((ArrayList)_watchers[to]).Contains(node))
								((ArrayList)_watchers[to]).Add(node);
						}
					}
					else if(type == MessageTypes.DISCONNECT)
					{
						if(to == Guid.Empty)
							break;
					}
					else if(type != MessageTypes.PING)
					{
						Write(to, frame);
					}
				}
			}
			catch(Exception e)
			{
				Console.Error.WriteLine(e.Message);
			}
			lock(_nodes)
			{
				if(_nodes[node] == stream)
					_nodes.Remove(node);
			}
			client.Close();
		}
	}
}
