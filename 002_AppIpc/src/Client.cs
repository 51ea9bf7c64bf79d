#region Using
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using BRINENOR.Common;
#endregion
namespace App.Ipc
{
	public sealed class MessageTypes
	{
		public static Guid ConnectionOpened;
		public static Guid ConnectionClosed;
		public static Guid DataReceived;
		public static Guid RequestStarted;
		public static Guid RequestCompleted;
		public static Guid HeartbeatPing;
		public static Guid HeartbeatPong;
		public static Guid ErrorReported;
		public static Guid ShutdownRequested;
		public static Guid NullMessageType;
		public static Guid StatusRequested;
		public static Guid ConfigUpdated;
		public static Guid LogMessage;
		public static Guid MetricsReport;
		public static Guid FileTransfer;
		public static Guid AuthRequest;
		public static Guid AuthResponse;
		public static Guid SessionReset;
		internal static Guid SessionToken;
		internal static Guid ProtocolVersion;
		internal static Guid BroadcastTarget;
	}
	#region Enumerations
	public enum ChannelKind {
		Default = 0,
		Alternate = 1
	}
	public enum MessageStatus {
		Pending = 0,
		Sent = 1,
		Failed = 2
	}
	public enum Priority {
		Low = 0,
		High = 1
	}
	#endregion
}
