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
	/// A file of a shared folder that its owner deleted.
	/// </summary>
	[Serializable()]
	public class FileCommand : SerializableBase
	{
		public FileCommand():base(2)
		{}

		public Guid GroupId
		{
			get{ return (Guid)Properties[0]; }
			set{ Properties[0] = value; }
		}

		public Guid FileId
		{
			get{ return (Guid)Properties[1]; }
			set{ Properties[1] = value; }
		}
	}

	/// <summary>
	/// All the files that a member has in a shared folder, one line each (the line of sd.dat).
	/// </summary>
	[Serializable()]
	public class FileBatch : SerializableBase
	{
		public FileBatch():base(2)
		{}

		public Guid GroupId
		{
			get{ return (Guid)Properties[0]; }
			set{ Properties[0] = value; }
		}

		public string[] Files
		{
			get{ return (string[])Properties[1]; }
			set{ Properties[1] = value; }
		}
	}

	/// <summary>
	/// A file that a member added to a shared folder or changed (its line of sd.dat).
	/// </summary>
	[Serializable()]
	public class FileInfoPacket : SerializableBase
	{
		public FileInfoPacket():base(2)
		{}

		public Guid GroupId
		{
			get{ return (Guid)Properties[0]; }
			set{ Properties[0] = value; }
		}

		public string File
		{
			get{ return (string)Properties[1]; }
			set{ Properties[1] = value; }
		}
	}

	/// <summary>
	/// A member joined a shared folder (an invitation accepted) or left it (declined, or no longer shared).
	/// </summary>
	[Serializable()]
	public class GroupChange : SerializableBase
	{
		public GroupChange():base(2)
		{}

		public Guid GroupId
		{
			get{ return (Guid)Properties[0]; }
			set{ Properties[0] = value; }
		}

		public bool Joined
		{
			get{ return (bool)Properties[1]; }
			set{ Properties[1] = value; }
		}
	}

	/// <summary>
	/// An invitation to a shared folder: its group and its path on the inviter's computer.
	/// </summary>
	[Serializable()]
	public class ChatRequest : SerializableBase
	{
		public ChatRequest():base(2)
		{}

		public Guid GroupId
		{
			get{ return (Guid)Properties[0]; }
			set{ Properties[0] = value; }
		}

		public string Path
		{
			get{ return (string)Properties[1]; }
			set{ Properties[1] = value; }
		}
	}

	/// <summary>
	/// A member's file of a shared folder to fetch into the folder (its line of sd.dat).
	/// </summary>
	[Serializable()]
	public class FileDownload : SerializableBase
	{
		public FileDownload():base(2)
		{}

		public Guid GroupId
		{
			get{ return (Guid)Properties[0]; }
			set{ Properties[0] = value; }
		}

		public string File
		{
			get{ return (string)Properties[1]; }
			set{ Properties[1] = value; }
		}
	}
}
