using System;
using System.Collections;
using System.Diagnostics;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using System.Timers;
using BRINENOR.Common.Utility;
using Engine.Config;

namespace App.Ipc
{
	public class Caller
	{
		public Guid ClientId;
		public ConnectionManager.ResponseHandler Handler;

		public Caller(Guid caller, ConnectionManager.ResponseHandler rh)
		{
			ClientId = caller;
			Handler = rh;
		}
	}

	public partial class ConnectionManager
	{
		public delegate void ResponseHandler(Guid respType, byte[] arrBytes, long byteLength);

		private struct PendingRequest
		{
			public Caller Caller;
			public Guid RequestType;
			public byte[] Data;

			public PendingRequest(Caller newCaller, Guid newRequestType, byte[] newData)
			{
				Caller = newCaller;
				RequestType = newRequestType;
				Data = newData;
			}
		}

		private const uint MutexAllAccess = 0x1F0001;

		public static MessageStatus State = MessageStatus.Connecting;
		public static ConnectionListener Listener;
		public static ArrayList Subscribers;
		private static TcpClient tcpClient = null;
		private static NetworkStream stream = null;
		private static Thread tcpThread = null;
		private static Hashtable callerTable;
		private static bool isConnecting = false;
		private static System.Timers.Timer timer = new System.Timers.Timer(5000);
		private static byte[] buffer;
		private static Object syncObject = new Object();

		static ConnectionManager()
		{
			callerTable = new Hashtable(5);
			isConnecting = false;
			buffer = new byte[56];
			RegisterClient(Guid.Empty, new ResponseHandler(OnBroadcast));

			timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Tick);
			timer.Start();
		}

		public ConnectionManager()
		{
		}

		public static Guid NewClientId()
		{
			Guid guid = System.Guid.NewGuid();

			bool newGuid = false;
			DateTime time = System.DateTime.Now;

			while (System.DateTime.Now < time.AddMilliseconds(2000))
			{
				if (!callerTable.ContainsKey(guid.ToString()))
				{
					newGuid = true;
					break;
				}

				guid = System.Guid.NewGuid();
			}
		
			if (newGuid)
				return guid;
			else
				return System.Guid.Empty;
		}

		public static void CloseConnection()
		{
			try
			{
				stream.Close();
			}
			catch (Exception)
			{
			}

			try
			{
				tcpClient.Close();
			}
			catch (Exception)
			{
			}
			State = MessageStatus.Connecting;
		}

		public static void Connect()
		{
			lock (syncObject)
			{
				if (isConnecting)
					return;

				isConnecting = true;
			}

			try
			{
                CloseConnection();
				Thread thread = new Thread(new ThreadStart(OnConnect));
				thread.IsBackground = true;
				thread.Start();
			}
			catch (Exception ex)
			{
				State = MessageStatus.Connecting;
				Listener = null;
				isConnecting = false;
				Trace.WriteLine("7045: Cannot connect :" + ex);
			}
		}

		public static void RegisterClient(Guid callerId, ResponseHandler receivedHandler)
		{
			try
			{
				lock (callerTable.SyncRoot)
				{
					if (!callerTable.ContainsKey(callerId.ToString()))
					{
						Caller caller = new Caller(callerId, receivedHandler);
						callerTable.Add(callerId.ToString(), caller);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7046: " + ex.ToString());
			}
		}        

		public static bool UnregisterClient(Guid callerId)
		{
			try
			{
				if (callerTable.ContainsKey(callerId.ToString()))
					callerTable.Remove(callerId.ToString());

				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7047: " + ex.ToString());
				return false;
			}
		}

		public static void SendMessage(Guid sessid, Guid callerId, Guid reqTypeId, byte[] buffer)
		{
			lock (syncObject)
			{
				try
				{
					if (State == MessageStatus.Sent)
					{
						byte[] sendData = new byte[56];
						byte[] byteArray;
						long size;

						Array.Copy(sessid.ToByteArray(), 0, sendData, 0, 16);
						Array.Copy(callerId.ToByteArray(), 0, sendData, 16, 16);
						Array.Copy(reqTypeId.ToByteArray(), 0, sendData, 32, 16);

						size = buffer.Length;
						byteArray = new byte[8];

						byteArray = ByteConverter.GetBytes(size);
						Array.Copy(byteArray, 0, sendData, 48, 8);


						byte[] arrByte = new byte[sendData.Length + buffer.Length];
						Array.Copy(sendData, 0, arrByte, 0, 56);
						Array.Copy(buffer, 0, arrByte, 56, buffer.Length);

						stream.Write(arrByte, 0, arrByte.Length);
					}
					else if (State == MessageStatus.Connecting)
						Connect();
				}
				catch (SocketException ex)
				{
					Trace.WriteLine("7048: Send SocketException: " + ex.ToString());
					Connect();
				}
				catch (Exception ex)
				{
					Trace.WriteLine("7049: " + ex.ToString());
					Connect();
				}
			}
		}

		public static void AbortWorker()
		{
			try
			{
				if (tcpThread != null)
					tcpThread.Abort();
			}
			catch
			{

			}
		}

		public static void CheckConnection()
		{
			timer_Tick(null, null);
		}

		private static void timer_Tick(object sender, ElapsedEventArgs e)
		{
			try
			{
				timer.Stop();
				if (Monitor.TryEnter(syncObject))
				{
					try
					{
                        IntPtr mutex = NativeMethods.OpenMutex(MutexAllAccess, false, string.Intern(StringDecoder.Decode("", 1432214357)));
						if (mutex != IntPtr.Zero)
						{
							NativeMethods.CloseHandle(mutex);
							if (tcpClient != null && stream != null)
                                SendMessage(Guid.Empty, Guid.Empty, MessageTypes.NullMessageType, new byte[] { });
							else
								Connect();
						}
						else
						{
							Listener = null;
							Subscribers = null;
						}
					}
					finally
					{
						Monitor.Exit(syncObject);
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7054: " + ex.ToString());
			}
			finally
			{
				timer.Start();
			}
		}

		private static void OnConnect()
		{
			try
			{
				lock (syncObject)
				{
					State = MessageStatus.Pending;
                    UserSettings configInfo = new UserSettings();
					int port = configInfo.IMClientPort;

					// VELVADEX_IPC_HOST points the client at another host (loopback here); the hidden host is the default.
					string host = Environment.GetEnvironmentVariable("VELVADEX_IPC_HOST");
					if (host == null || host.Length == 0)
						host = string.Intern(StringDecoder.Decode("", 1499180940));
					tcpClient = new TcpClient(host, port);
					stream = tcpClient.GetStream();

					State = MessageStatus.Sent;
					KeepAliveWithEngine();
				}
			}
			catch (Exception ex)
			{
				State = MessageStatus.Connecting;

				Trace.WriteLine("7055: " + ex.ToString());
			}
			finally
			{
				isConnecting = false;
			}
		}

		private static void KeepAliveWithEngine()
		{
			try
			{
				if (tcpThread != null)
					tcpThread.Abort();
			}
			catch
			{

			}

            tcpThread = new Thread(new ThreadStart(TCPListeningLoop));
			tcpThread.IsBackground = true;
			tcpThread.Start();
		}

		private static void CallbackCloseCallerTable(object o)
		{
			if (callerTable == null)
				return;

			try
			{
				object[] tem = new object[callerTable.Count];
				callerTable.Values.CopyTo(tem, 0);

				foreach (Caller caller in tem)
				{
					caller.Handler(Guid.Empty, null, 0);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7056: " + ex.ToString());
			}
		}

		private static void CallbackCaller(object ob)
		{
			try
			{
				PendingRequest param = (PendingRequest)ob;
				param.Caller.Handler(param.RequestType, param.Data, param.Data.Length);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("7057: " + ex.ToString());
			}
		}
	}

	[Serializable]
	public class SerializableRecord : ISerializable
	{
		protected Hashtable fieldValues;
		protected Hashtable typeMap;
		protected virtual string TypeName
		{
			get
			{
				return MessageTypes.RecordType.ToString(string.Intern(StringDecoder.Decode("", 1411402049))).ToUpper();
			}
		}

		public virtual byte[] Serialize()
		{
			return BinarySerializer.Serialize(this);
		}

		public virtual void Deserialize(byte[] b)
		{
			Deserialize(b, 0, b.Length);
		}

		public virtual void Deserialize(byte[] b, int index, int length)
		{
			if (typeMap == null)
				typeMap = new Hashtable(1);

			typeMap[MessageTypes.RecordType.ToString(string.Intern(StringDecoder.Decode("", 217683633))).ToUpper()] = typeof(SerializableRecord);

			SerializableRecord so = (SerializableRecord)BinarySerializer.Deserialize(b, index, length,
				new TypeNameBinder(typeMap));
			fieldValues = so.fieldValues;
		}

		#region ISerializable Members

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.FullTypeName = TypeName;

			foreach (DictionaryEntry de in fieldValues)
			{
				if (de.Value != null)
					info.AddValue(de.Key.ToString(), de.Value, de.Value.GetType());
			}
		}

		#endregion

		protected SerializableRecord() { }

		protected SerializableRecord(SerializationInfo info, StreamingContext context)
		{
			fieldValues = new Hashtable(info.MemberCount);
			SerializationInfoEnumerator iter = info.GetEnumerator();

			while (iter.MoveNext())
			{
				if (Validator.IsSignedNumber(iter.Name))
					fieldValues[Int32.Parse(iter.Name)] = iter.Value;
				else
					fieldValues[iter.Name] = iter.Value;
			}
		}
	}

	public sealed class TypeNameBinder : SerializationBinder
	{
		private Hashtable _typeMapping;

		public TypeNameBinder(Hashtable types)
		{
			_typeMapping = types;
		}

		public override Type BindToType(string assemblyName, string typeName)
		{
			string upper = typeName.ToUpper();

			if (_typeMapping.Contains(upper))
				return (Type)_typeMapping[upper];
			else
                return Type.GetType(typeName);
		}
	}
}
