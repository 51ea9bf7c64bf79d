/*
 * Defines the Guid identifiers that tag each message on the IPC connection, plus three small
 * enumerations for channels, message status and priority. Receivers compare a frame's type Guid
 * against these fields to decide what a message means. The fields are static and not readonly, so
 * each value is created once per process.
 */
#region Using
using System;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using BRINENOR.Common;
#endregion
namespace App.Ipc
{
	/// <summary>
	/// Holds only static Guid fields. Any code that can see a field can also reassign it.
	/// </summary>
	public sealed class MessageTypes
	{
		public static Guid JoinGroup = new Guid("674fabb1-f48f-4bb9-9402-5af4bf8b8a57");
		public static Guid LeaveGroup = new Guid("85bb8201-7007-4bb9-a047-7e92f3b6cfb3");
		public static Guid TransfersChanged = new Guid("cc14a12e-7023-4439-8c3f-4037d543a766");
		public static Guid TransfersRequest = new Guid("8757121c-ec17-439a-ba2f-d2af908a8377");
		public static Guid TransfersResponse = new Guid("65eaad4e-8145-479e-a974-d76ce25a2626");
		public static Guid HeartbeatPing = new Guid("d3c32e36-fe96-4ed8-a186-38260622d7db");
		public static Guid HeartbeatPong = new Guid("763649bf-6135-4d1e-915a-f8f973c1d1cc");
		public static Guid CancelTransfer = new Guid("4d3b1053-f2ad-46de-8d15-73e97b23c19a");
		public static Guid ShutdownRequested = new Guid("0cb1aca5-b3a7-4de8-a6dd-146f2433ba77");
		/// <summary>
		/// Never assigned, so it keeps the default Guid value. The connection reader drops frames
		/// carrying this type.
		/// </summary>
		public static Guid NullMessageType;
		public static Guid ShowConnect = new Guid("2f4d243c-a541-4654-8260-547b49bbe58c");
		public static Guid UploadDirectoryRequest = new Guid("7ec0b67d-ac5f-434a-889b-b1e7836b7ca4");
		public static Guid LogMessage = new Guid("eb96d643-157e-44c4-800a-1369f25a32cb");
		public static Guid ShowDownloads = new Guid("8e30bfbb-9bbc-42cb-836d-db3d81cdcb1b");
		public static Guid FileTransfer = new Guid("3374f94e-a750-4195-ae43-e9ead4d8fd90");
		public static Guid GroupLookupRequest = new Guid("552f8569-5ae7-416e-a608-2feea3a95179");
		public static Guid GroupLookupResponse = new Guid("64334cd9-f57a-4d6b-9065-36f01e8fb49a");
		public static Guid SessionSnapshot = new Guid("02488c2a-5f17-491b-b074-0932307889d5");
		public static Guid CommandLine = new Guid("cc64b3e4-fc08-4f0b-98ee-baf0d3ceafd9");
		/// <summary>
		/// These three are internal, so only code in this assembly can refer to them.
		/// </summary>
		internal static Guid RecordType = new Guid("c237a567-d7ca-4853-a33b-2646bf4cf93e");
		internal static Guid ProtocolVersion = new Guid("abddcd36-d70f-47d9-86c0-c0698d516f78");
		internal static Guid BroadcastTarget = new Guid("1b3c5dd1-4464-441e-84bd-efb3f5f90acd");
	}
	#region Enumerations
	public enum ChannelKind {
		Default = 0,
		Alternate = 1
	}
	public enum MessageStatus {
		Connecting = -1,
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
