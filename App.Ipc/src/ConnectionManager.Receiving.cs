using System;
using System.Collections;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using BRINENOR.Common.Utility;

namespace App.Ipc
{
	/// <summary>
	/// The listener of the engine connection: the engine's latest session snapshot. ConnectionManager
	/// drops it when the engine is gone.
	/// </summary>
	public class ConnectionListener
	{
		public bool IsLoggedOn;
		public Hashtable Channels;
	}

	public partial class ConnectionManager
	{
		// The engine's broadcasts reach the caller Guid.Empty; a dropped connection reaches it with no data.
		private static void OnBroadcast(Guid respType, byte[] arrBytes, long byteLength)
		{
			if (respType == MessageTypes.SessionSnapshot)
			{
				SessionSnapshot snapshot = new SessionSnapshot();
				snapshot.Deserialize(arrBytes);

				ConnectionListener listener = new ConnectionListener();
				listener.IsLoggedOn = snapshot.IsLoggedOn;
				listener.Channels = snapshot.Channels;
				Listener = listener;
			}
			else if (arrBytes == null)
				Listener = null;
		}

		private static void TCPListeningLoop()
		{
			NetworkStream ns = stream;
			byte[] temp = new byte[16];
			byte[] lenBytes = new byte[8];

			try
			{
				while (ReadFully(ns, buffer, 0, 56))
				{
					Array.Copy(buffer, 0, temp, 0, 16);
					Guid callerId = new Guid(temp);
					Array.Copy(buffer, 32, temp, 0, 16);
					Guid respType = new Guid(temp);
					Array.Copy(buffer, 48, lenBytes, 0, 8);

					byte[] data = new byte[ByteConverter.ToInt64(lenBytes)];
					if (!ReadFully(ns, data, 0, data.Length))
						break;

					Caller caller = (Caller)callerTable[callerId.ToString()];
					if (caller != null)
						ThreadPool.QueueUserWorkItem(new WaitCallback(CallbackCaller), new PendingRequest(caller, respType, data));
				}
			}
			catch (ThreadAbortException)
			{
				return;
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7050: " + ex.ToString());
			}

			// The engine dropped the connection: tell the callers, and reconnect on the next send or tick.
			if (ns == stream)
			{
				State = MessageStatus.Connecting;
				ThreadPool.QueueUserWorkItem(new WaitCallback(CallbackCloseCallerTable));
			}
		}

		/// <summary>
		/// Reads length bytes into b at offset; false when the stream ends first. The peer network
		/// (App.Network) reads its frames with it too.
		/// </summary>
		public static bool ReadFully(System.IO.Stream ns, byte[] b, int offset, int length)
		{
			int read = 0;

			while (read < length)
			{
				int n = ns.Read(b, offset + read, length - read);
				if (n == 0)
					return false;
				read += n;
			}
			return true;
		}
	}
}
