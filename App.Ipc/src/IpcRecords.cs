using System;
using System.Collections;

namespace App.Ipc
{
	/// <summary>
	/// A record that can be sent over the IPC link.
	/// </summary>
	public interface IPacket
	{
		byte[] Serialize();
	}

	/// <summary>
	/// The records the engine and its clients exchange over the IPC link; each keeps its values by number.
	/// </summary>
	[Serializable]
	public abstract class IpcRecord : SerializableRecord, IPacket
	{
		protected IpcRecord()
		{
			fieldValues = new Hashtable();
		}

		protected T Get<T>(int key)
		{
			object value = fieldValues[key];
			return value == null ? default(T) : (T)value;
		}
	}

	/// <summary>
	/// Adds a contact by user name (the Explorer extension's new-contact request).
	/// </summary>
	[Serializable]
	public class GroupLookupRequest : IpcRecord
	{
		public string Name { get { return Get<string>(0); } set { fieldValues[0] = value; } }
	}

	[Serializable]
	public class GroupLookupResponse : IpcRecord
	{
		public enum LookupStatus
		{
			IsSelf,
			Empty,
			NotFound,
			Exists,
			Added
		}

		public string Name { get { return Get<string>(0); } set { fieldValues[0] = value; } }
		public string Title { get { return Get<string>(1); } set { fieldValues[1] = value; } }
		public string Subtitle { get { return Get<string>(2); } set { fieldValues[2] = value; } }
		public Guid Id { get { return Get<Guid>(3); } set { fieldValues[3] = value; } }
		public LookupStatus Status { get { return Get<LookupStatus>(4); } set { fieldValues[4] = value; } }
	}

	/// <summary>
	/// Downloads a member's file of a shared folder into Directory.
	/// </summary>
	[Serializable]
	public class FileRequest : IpcRecord
	{
		public Guid PeerId { get { return Get<Guid>(0); } set { fieldValues[0] = value; } }
		public string FileName { get { return Get<string>(1); } set { fieldValues[1] = value; } }
		public string SourcePath { get { return Get<string>(2); } set { fieldValues[2] = value; } }
		public string Directory { get { return Get<string>(3); } set { fieldValues[3] = value; } }
		public Guid FileId { get { return Get<Guid>(4); } set { fieldValues[4] = value; } }
		public long Size { get { return Get<long>(5); } set { fieldValues[5] = value; } }
	}

	[Serializable]
	public class UploadDirectoryRequest : IpcRecord
	{
		public Guid OwnerId { get { return Get<Guid>(0); } set { fieldValues[0] = value; } }
	}

	[Serializable]
	public class TransfersRequest : IpcRecord
	{
		public Guid OwnerId { get { return Get<Guid>(0); } set { fieldValues[0] = value; } }
	}

	[Serializable]
	public class TransfersResponse : IpcRecord
	{
		public Guid OwnerId { get { return Get<Guid>(0); } set { fieldValues[0] = value; } }
		public TransferStatus[] Transfers { get { return Get<TransferStatus[]>(1); } set { fieldValues[1] = value; } }
	}

	[Serializable]
	public class CancelTransfer : IpcRecord
	{
		public Guid TransferId { get { return Get<Guid>(0); } set { fieldValues[0] = value; } }
		public Guid PeerId { get { return Get<Guid>(1); } set { fieldValues[1] = value; } }
	}

	/// <summary>
	/// What the engine broadcasts to its clients: logged on or not, and the contacts (Id -> SessionEntry).
	/// </summary>
	[Serializable]
	public class SessionSnapshot : IpcRecord
	{
		public bool IsLoggedOn { get { return Get<bool>(0); } set { fieldValues[0] = value; } }
		public string Version { get { return Get<string>(1); } set { fieldValues[1] = value; } }
		public string SessionName { get { return Get<string>(2); } set { fieldValues[2] = value; } }
		public Hashtable Channels { get { return Get<Hashtable>(3); } set { fieldValues[3] = value; } }
		public DateTime LastChanged { get { return Get<DateTime>(4); } set { fieldValues[4] = value; } }
	}

	[Serializable]
	public class SessionEntry
	{
		public Guid Id;
		public string Name;
		public string Title;
		public string Subtitle;
		public ArrayList Members;
		public PresenceState Presence;
		public StatusFlag Status;
	}

	[Serializable]
	public class TransferStatus
	{
		public Guid PeerId;
		public Guid TransferId;
		public Guid FileId;
		public long BytesTransferred;
		public TransferState State;
		public string FileName;
	}

	public enum PresenceState
	{
		Available,
		Unavailable
	}

	/// <summary>
	/// Online: connected directly; Offline: through the relay.
	/// </summary>
	public enum StatusFlag
	{
		Online,
		Offline
	}

	public enum TransferState
	{
		Unknown,
		Waiting,
		Transferring,
		Completed,
		Rejected,
		NotAFile,
		InvalidCommand,
		InvalidFile,
		Failed,
		Scanning,
		Declined
	}
}
