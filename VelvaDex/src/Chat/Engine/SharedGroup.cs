using System;
using System.Collections;
using System.IO;
using System.Xml;

using Engine.Config;

namespace Chat.Engine
{
	/// <summary>
	/// A shared folder of the logged-on user (a group): its id, its folder, its state (1 shared, 2 shared
	/// with interrupted copies resumed, 3 joined on a member's invitation) and the members it is shared
	/// with (a group joined: the inviter). The groups are kept in the
	/// product folder as the uninstall clean-up reads them: metabase.dat names the user
	/// (Profiles/Profile/UserID), &lt;UserID&gt;/profile.dat holds its groups (Groups/Group[@id] with Path,
	/// Status and a Member element a member).
	/// </summary>
	public class SharedGroup
	{
		/// <summary>
		/// Held while the groups or a folder's lists are read and written.
		/// </summary>
		public static readonly object SyncRoot = new object();

		public Guid Id;

		public string Path;

		public int Status;

		public ArrayList Members = new ArrayList();

		private static string ProfilePath
		{
			get { return System.IO.Path.Combine(System.IO.Path.Combine(AppStorage.AppDataFolder, AppState.Profiles.Id.ToString()), "profile.dat"); }
		}

		/// <summary>
		/// The groups of the logged-on user.
		/// </summary>
		public static ArrayList Load()
		{
			ArrayList groups = new ArrayList();
			if (!File.Exists(ProfilePath))
			{
				return groups;
			}

			XmlDocument document = new XmlDocument();
			document.Load(ProfilePath);
			foreach (XmlElement node in document.DocumentElement.SelectNodes("./Groups/Group[@id]"))
			{
				SharedGroup group = new SharedGroup();
				group.Id = new Guid(node.GetAttribute("id"));
				group.Path = node.SelectSingleNode("./Path").InnerText;
				group.Status = int.Parse(node.SelectSingleNode("./Status").InnerText);
				foreach (XmlNode member in node.SelectNodes("./Member"))
				{
					group.Members.Add(new Guid(member.InnerText));
				}
				groups.Add(group);
			}
			return groups;
		}

		/// <summary>
		/// Writes the groups of the logged-on user, and names the user in metabase.dat.
		/// </summary>
		public static void Save(ArrayList groups)
		{
			XmlDocument document = new XmlDocument();
			XmlNode list = document.AppendChild(document.CreateElement("profile")).AppendChild(document.CreateElement("Groups"));
			foreach (SharedGroup group in groups)
			{
				XmlElement node = (XmlElement)list.AppendChild(document.CreateElement("Group"));
				node.SetAttribute("id", group.Id.ToString());
				AppStorage.SetXmlElementText(node, "Path", group.Path);
				AppStorage.SetXmlElementText(node, "Status", group.Status.ToString());
				foreach (Guid member in group.Members)
				{
					node.AppendChild(document.CreateElement("Member")).InnerText = member.ToString();
				}
			}
			Directory.CreateDirectory(System.IO.Path.GetDirectoryName(ProfilePath));
			document.Save(ProfilePath);

			string userId = AppState.Profiles.Id.ToString();
			string metabasePath = System.IO.Path.Combine(AppStorage.AppDataFolder, "metabase.dat");
			XmlDocument metabase = new XmlDocument();
			if (File.Exists(metabasePath))
			{
				metabase.Load(metabasePath);
			}
			else
			{
				metabase.AppendChild(metabase.CreateElement("metabase")).AppendChild(metabase.CreateElement("Profiles"));
			}
			if (metabase.DocumentElement.SelectSingleNode("./Profiles/Profile[UserID='" + userId + "']") == null)
			{
				XmlNode profile = metabase.DocumentElement.SelectSingleNode("./Profiles").AppendChild(metabase.CreateElement("Profile"));
				AppStorage.SetXmlElementText(profile, "UserID", userId);
				metabase.Save(metabasePath);
			}
		}

		/// <summary>
		/// The group of the id, or of the folder when id is Guid.Empty; null when there is none.
		/// </summary>
		public static SharedGroup Find(ArrayList groups, Guid id, string path)
		{
			foreach (SharedGroup group in groups)
			{
				if (id != Guid.Empty ? group.Id == id : string.Compare(group.Path, path, true) == 0)
				{
					return group;
				}
			}
			return null;
		}
	}
}
