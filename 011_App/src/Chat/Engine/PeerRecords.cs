using System;

using BRINENOR.Network.Common;

namespace Chat.Engine
{
	/// <summary>
	/// A chat message, or a typing notice (empty text), of a chat session.
	/// </summary>
	[Serializable()]
	public class ImMessage : SerializableBase
	{
		private enum Field : int
		{
			SessionId = 0,
			Text = 1,
			FontName = 2,
			FontSize = 3,
			FontColor = 4,
			FontStyle = 5
		}

		public ImMessage():base(6)
		{}

		public Guid SessionId
		{
			get{ return (Guid)Properties[(int)Field.SessionId]; }
			set{ Properties[(int)Field.SessionId] = value; }
		}

		public string Text
		{
			get{ return (string)Properties[(int)Field.Text]; }
			set{ Properties[(int)Field.Text] = value; }
		}

		public string FontName
		{
			get{ return (string)Properties[(int)Field.FontName]; }
			set{ Properties[(int)Field.FontName] = value; }
		}

		public float FontSize
		{
			get{ return (float)Properties[(int)Field.FontSize]; }
			set{ Properties[(int)Field.FontSize] = value; }
		}

		public string FontColor
		{
			get{ return (string)Properties[(int)Field.FontColor]; }
			set{ Properties[(int)Field.FontColor] = value; }
		}

		public string FontStyle
		{
			get{ return (string)Properties[(int)Field.FontStyle]; }
			set{ Properties[(int)Field.FontStyle] = value; }
		}
	}

	/// <summary>
	/// Asks a peer to send one of its files (from Offset when Resume is set).
	/// </summary>
	[Serializable()]
	public class UploadRequest : SerializableBase
	{
		private enum Field : int
		{
			FileName = 0,
			SourcePath = 1,
			FileId = 2,
			TransferId = 3,
			Offset = 4,
			Resume = 5
		}

		public UploadRequest():base(6)
		{}

		public string FileName
		{
			get{ return (string)Properties[(int)Field.FileName]; }
			set{ Properties[(int)Field.FileName] = value; }
		}

		public string SourcePath
		{
			get{ return (string)Properties[(int)Field.SourcePath]; }
			set{ Properties[(int)Field.SourcePath] = value; }
		}

		public Guid FileId
		{
			get{ return (Guid)Properties[(int)Field.FileId]; }
			set{ Properties[(int)Field.FileId] = value; }
		}

		public Guid TransferId
		{
			get{ return (Guid)Properties[(int)Field.TransferId]; }
			set{ Properties[(int)Field.TransferId] = value; }
		}

		public long Offset
		{
			get{ return (long)Properties[(int)Field.Offset]; }
			set{ Properties[(int)Field.Offset] = value; }
		}

		public bool Resume
		{
			get{ return (bool)Properties[(int)Field.Resume]; }
			set{ Properties[(int)Field.Resume] = value; }
		}
	}

	/// <summary>
	/// Tells the peer that a transfer was cancelled.
	/// </summary>
	[Serializable()]
	public class ConnectionEntry : SerializableBase
	{
		public ConnectionEntry():base(1)
		{}

		public Guid TransferId
		{
			get{ return (Guid)Properties[0]; }
			set{ Properties[0] = value; }
		}
	}

	/// <summary>
	/// The shared-folder records that peers exchange; their fields come with the shared-folder
	/// logic (SyncManager).
	/// </summary>
	[Serializable()]
	public class FileCommand : SerializableBase
	{}

	[Serializable()]
	public class FileBatch : SerializableBase
	{}

	[Serializable()]
	public class FileInfoPacket : SerializableBase
	{}

	[Serializable()]
	public class GroupChange : SerializableBase
	{}

	[Serializable()]
	public class ChatRequest : SerializableBase
	{}

	[Serializable()]
	public class FileDownload : SerializableBase
	{}
}
