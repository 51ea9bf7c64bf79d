using System;
using System.Collections;

namespace Chat.Engine
{
	/// <summary>
	/// A contact of the logged-on user; Members holds the ids of the groups it is in.
	/// </summary>
	public class ChannelInfo
	{
		public Guid Id;

		public string Name;

		public string Title;

		public string Subtitle;

		public string DisplayName
		{
			get { return Name; }
		}

		public string Description;

		public RecordType State;

		public ArrayList Members;
	}

	/// <summary>
	/// The state of a contact; stored as its number (unblocking stores 1).
	/// </summary>
	public enum RecordType
	{
		Normal = 1,
		Blocked,
		Remote
	}
}
