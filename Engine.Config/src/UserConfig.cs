using System;
using System.Xml;
using System.IO;
using System.Collections;

namespace Engine.Config
{
	/// <summary>
	/// Per-user e-mail configuration kept in an XML file.
	/// </summary>
	public class UserConfig
	{
		private static string cnf_filename = "cfg.xml";
		private static object lockobj = new object();
		private static string wch_changestat = "changestat";
		private string _userID;
		private string _groupID;
		private string _filePath;
		private XmlDocument xdoccfg;

		/// <summary>
		/// Lock shared by all config file access.
		/// </summary>
		public static object LockObject
		{
			get { return lockobj; }
		}

		/// <summary>
		/// Name of the config file.
		/// </summary>
		public static string ConfigFileName
		{
			get { return cnf_filename; }
		}

		/// <summary>
		/// Directory holding the config file.
		/// </summary>
		public string HomeDirectory
		{
			get { return Path.GetDirectoryName(this._filePath); }
		}

		/// <summary>
		/// Group ID.
		/// </summary>
		public string GroupID
		{
			get { return this._groupID; }
		}

		#region get methods

		/// <summary>
		/// Initialization;
		/// </summary>
		public UserConfig(string userID, string groupID)
		{
			this.xdoccfg = new XmlDocument();
			this._userID = userID;
			this._groupID = groupID;

			// get config XML file path
			Hashtable ght_HomeDir = new UserConfigStore(_userID).FindEntry(_groupID);
			this._filePath = Path.Combine((String)ght_HomeDir[SettingKeys.SettingKey07],cnf_filename);

			if (!File.Exists(this._filePath)) 
			{
				CreateConfigNodeDetail();
				return;
			}

			// load from the XML file
			object thisLock = lockobj;
			System.Threading.Monitor.Enter(thisLock);
			try 
			{
				FileStream file = null;
				try
				{
					file = File.Open(this._filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					xdoccfg.Load(file);
				} 
				finally 
				{
					if (file != null) 
						file.Close();
				}
			} 
			finally 
			{
				System.Threading.Monitor.Exit(thisLock);
			}

		}

		/// <summary>
		/// Initialization; to get config data in XML. 
		/// </summary>
		/// <param name="userID">User ID.</param>
		/// <param name="groupID">Group ID.</param>
		public UserConfig(Guid userID , Guid groupID) : this(userID.ToString() , groupID.ToString())
		{
		}

		/// <summary>
		/// Initialization; to get config data in XML.
		/// </summary>
		/// <param name="userID">User ID.</param>
		/// <param name="groupID">Group ID.</param>
		/// <param name="dirPath">Home directory path.</param>
		public UserConfig(string userID , string groupID ,string dirPath)
		{
			this.xdoccfg = new XmlDocument();
			this._userID = userID;
			this._groupID = groupID;
			this._filePath = Path.Combine(dirPath,cnf_filename);
			if (!File.Exists(this._filePath)) 
			{
				CreateConfigNodeDetail();
				return;
			}
				
			// load from the XML file
			object thisLock = lockobj;
			System.Threading.Monitor.Enter(thisLock);
			try 
			{
				FileStream file = null;
				try
				{
					file = File.Open(this._filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					xdoccfg.Load(file);
				} 
				finally 
				{
					if (file != null) 
                        file.Close();
				}
			} 
			finally 
			{
				System.Threading.Monitor.Exit(thisLock);
			}
		}
			
		/// <summary>
		/// Initialization; to get config data in XML.
		/// </summary>
		/// <param name="userID">User ID.</param>
		/// <param name="groupID">Group ID.</param>
		/// <param name="dirPath">Home directory path.</param>
		public UserConfig(Guid userID , Guid groupID ,string dirPath) : this(userID.ToString() , groupID.ToString() , dirPath) 
		{
		}

		/// <summary>
		/// Initialization; the group ID is read from the config file.
		/// </summary>
		/// <param name="userID">User ID.</param>
		/// <param name="dirPath">Home directory path.</param>
		public UserConfig(Guid userID , string dirPath)
		{
			this.xdoccfg = new XmlDocument();
			this._userID = userID.ToString();
			this._filePath = Path.Combine(dirPath,cnf_filename);
			
			// load from the XML file
			object thisLock = lockobj;
			System.Threading.Monitor.Enter(thisLock);
			try 
			{
				FileStream file = null;
				try
				{
					file = File.Open(this._filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
					xdoccfg.Load(file);
				} 
				finally 
				{
					if (file != null) 
						file.Close();
				}
			} 
			finally 
			{
				System.Threading.Monitor.Exit(thisLock);
			}
			
			#region  GET GROUP ID
			XmlNode node = xdoccfg.DocumentElement.SelectSingleNode(@"sd:user[@uid='" + this._userID + "']");
			if (node != null) 
			{
				this._groupID = node.Attributes["gid"].Value;
			}
			#endregion
		}

		#endregion

		private void CreateConfigNodeDetail() 
		{
			if (!Directory.Exists(Path.GetDirectoryName(this._filePath))) 
				return;

			// 1. create config file
			this.xdoccfg.AppendChild(this.xdoccfg.CreateXmlDeclaration("1.0", null, null));
			xdoccfg.AppendChild(xdoccfg.CreateElement(@"sd:users"));

			XmlAttribute attr = this.xdoccfg.CreateAttribute(SettingKeys.Version);
			attr.InnerText = wch_changestat;
			xdoccfg.DocumentElement.Attributes.Append(attr);

			XmlNode nodeUser = xdoccfg.DocumentElement.AppendChild(xdoccfg.CreateElement(@"sd:user"));

			attr = this.xdoccfg.CreateAttribute("gid");
			attr.InnerText = this._groupID;
			nodeUser.Attributes.Append(attr);

			attr = this.xdoccfg.CreateAttribute("uid");
			attr.InnerText = this._userID;
			nodeUser.Attributes.Append(attr);

			XmlElement nodeGroup = this.xdoccfg.CreateElement(@"sd:group");
			nodeUser.AppendChild(nodeGroup);

			// 2. save config file
			object thisLock = lockobj;
			System.Threading.Monitor.Enter(thisLock);
			try
			{
				FileStream file = null;
				try
				{
					file = File.Open(this._filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
					this.xdoccfg.Save(file);
				} 
				finally 
				{
					if (file != null) 
						file.Close();
				}
			} 
			finally 
			{
				System.Threading.Monitor.Exit(thisLock);
			}

			// set file as hidden
			File.SetAttributes(this._filePath, FileAttributes.Hidden|FileAttributes.System);
		}


		/// <summary>
		/// Add personal email info if it does not exist yet. ;
		/// </summary>
		/// <param name="emailAddress">Email address.</param>
		/// <param name="emailName">Email name.</param>
		/// <param name="dicPersonalInfo">Email info.</param>
		public void SaveEntry(string emailAddress , string emailName , Hashtable dicPersonalInfo) 
		{
			string strEmailSig = (string)dicPersonalInfo[SettingKeys.SettingKey08];
			if (emailAddress == null || emailName == null)
				return;

			XmlElement root = xdoccfg.DocumentElement;

			XmlNode nodeEmail = root.SelectSingleNode(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email[sd:email_addr='" + emailAddress + "' and sd:email_name='" + emailName + "']");
			if (nodeEmail != null) // already exists
				return;

			XmlNode nodeEmails = root.SelectSingleNode(@"sd:user[@gid='" + this._groupID + "']/sd:group");

			nodeEmail = nodeEmails.AppendChild(this.xdoccfg.CreateElement(@"sd:email"));
			nodeEmail.AppendChild(this.xdoccfg.CreateElement(@"sd:email_addr")).InnerText = emailAddress;
			nodeEmail.AppendChild(this.xdoccfg.CreateElement(@"sd:email_name")).InnerText = emailName;
			nodeEmail.AppendChild(this.xdoccfg.CreateElement(@"sd:email_sig")).InnerText = strEmailSig;

			object thisLock = lockobj;
			System.Threading.Monitor.Enter(thisLock);
			try 
			{
				AppStorage.ClearHiddenAndSystem(_filePath);
				FileStream file = null;
				try
				{
					file = File.Open(this._filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
					xdoccfg.Save(file);
				} 
				finally 
				{
					if (file != null) 
                        file.Close();
				}

				AppStorage.MarkHiddenAndSystem(_filePath);
			} 
			finally 
			{
				System.Threading.Monitor.Exit(thisLock);
			}
		}

		public void SaveEntry(Guid emailAddress , Guid emailName , Hashtable dicPersonalInfo)
		{
			this.SaveEntry(emailAddress.ToString() , emailName.ToString() , dicPersonalInfo);
		}

		public void RemoveEntries(String emailAddress) 
		{
			XmlElement root = xdoccfg.DocumentElement;

			// select specify email address , then remove it from config file
			XmlNodeList nodeDelemails = root.SelectNodes(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email[sd:email_addr='" + emailAddress + "']");

			foreach (XmlNode nodeDelemail in nodeDelemails)
			{
				nodeDelemail.ParentNode.RemoveChild(nodeDelemail);
			}

			// save change
			object thisLock = lockobj;
			System.Threading.Monitor.Enter(thisLock);
			try 
			{
				AppStorage.ClearHiddenAndSystem(_filePath);
				FileStream file = null;
				try
				{
					file = File.Open(this._filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
					xdoccfg.Save(file);
				} 
				finally 
				{
					if (file != null) 
                        file.Close();
				}
				AppStorage.MarkHiddenAndSystem(_filePath);
			} 
			finally 
			{
				System.Threading.Monitor.Exit(thisLock);
			}
		}

		public void RemoveEntries(Guid emailAddress) 
		{
			this.RemoveEntries(emailAddress.ToString());
		}

		/// <summary>
		/// Remove personal setting info. ;
		/// </summary>
		/// <param name="emailAddress">Email address.</param>
		/// <param name="emailName">Email name.</param>
		public void RemoveEntry(String emailAddress , String emailName) 
		{
			XmlElement root = xdoccfg.DocumentElement;

			XmlNode nodeDelemail = root.SelectSingleNode(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email[sd:email_addr='" + emailAddress + "' and sd:email_name='" + emailName + "']" );
			if (nodeDelemail != null)
			{
				nodeDelemail.ParentNode.RemoveChild(nodeDelemail);
				// save change
				object thisLock = lockobj;
				System.Threading.Monitor.Enter(thisLock);
				try 
				{
					AppStorage.ClearHiddenAndSystem(_filePath);

					FileStream file = null;
					try
					{
						file = File.Open(this._filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
						xdoccfg.Save(file);
					} 
					finally 
					{
						if (file != null) 
							file.Close();
					}

					AppStorage.MarkHiddenAndSystem(_filePath);

				} 
				finally 
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}

		}

		
		public void RemoveEntry(Guid emailAddress , Guid emailName) 
		{
			this.RemoveEntry(emailAddress.ToString() , emailName.ToString());
		}

		/// <summary>
		/// Get personal setting info.
		/// </summary>
		/// <param name="emailAddress">Email address.</param>
		/// <param name="emailName">Email name.</param>
		/// <returns>Personal setting info.</returns>
		public Hashtable GetEntry(string emailAddress , string emailName) 
		{
			Hashtable dicResult = null;

			XmlElement root = xdoccfg.DocumentElement;

			XmlNode nodeResult = root.SelectSingleNode(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email[sd:email_addr='" + emailAddress + "' and sd:email_name='" + emailName + "']" );
			
			if (nodeResult != null) 
			{
				dicResult = new Hashtable(3);
				dicResult[SettingKeys.EmailAddress] = nodeResult.SelectSingleNode(@"sd:email_addr").InnerText.Trim();
				dicResult[SettingKeys.EmailName] = nodeResult.SelectSingleNode(@"sd:email_name").InnerText.Trim();
				dicResult[SettingKeys.SettingKey08] = nodeResult.SelectSingleNode(@"sd:email_sig").InnerText.Trim();
			}

			return dicResult;
		}

		public Hashtable GetEntry(Guid emailAddress , Guid emailName) 
		{
			return GetEntry(emailAddress.ToString() , emailName.ToString());
		}

		public ArrayList GetEntries(string emailAddress) 
		{
			ArrayList al = new ArrayList();

			XmlElement root = xdoccfg.DocumentElement;
			XmlNodeList nodeResults = root.SelectNodes(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email[sd:email_addr='" + emailAddress + "']");
			foreach (XmlNode nodeResult in nodeResults)
			{
				XmlNode nodeItem = nodeResult.SelectSingleNode(@"sd:email_addr");
				string strEmailAddr;
				if (nodeItem != null)
					strEmailAddr = nodeItem.InnerText.Trim();
				else
					strEmailAddr = "";

				nodeItem = nodeResult.SelectSingleNode(@"sd:email_name");
				string strEmailName;
				if (nodeItem != null)
					strEmailName = nodeItem.InnerText.Trim();
				else
					strEmailName = "";

				nodeItem = nodeResult.SelectSingleNode(@"sd:email_sig");
				string strEmailSig;
				if (nodeItem != null)
					strEmailSig = nodeItem.InnerText.Trim();
				else
					strEmailSig = "";

				if (strEmailAddr.Length <= 0)
					continue;

				Hashtable dicResult = new Hashtable(3);
				dicResult[SettingKeys.EmailAddress] = strEmailAddr;
				dicResult[SettingKeys.EmailName] = strEmailName;
				dicResult[SettingKeys.SettingKey08] = strEmailSig;

				al.Add(dicResult);
			}
			return al;
		}

		/// <summary>
		/// All email entries under current group.
		/// </summary>
		public ArrayList AllEntries
		{
			get
			{
				ArrayList all = new ArrayList();
				XmlElement root = xdoccfg.DocumentElement;
				XmlNodeList nodeResults = root.SelectNodes(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email");
				foreach (XmlNode nodeResult in nodeResults)
				{
					XmlNode nodeAddr = nodeResult.SelectSingleNode(@"sd:email_addr");
					string strEmailAddr;
					if (nodeAddr != null)
						strEmailAddr = nodeAddr.InnerText.Trim();
					else
						strEmailAddr = "";

					XmlNode nodeName = nodeResult.SelectSingleNode(@"sd:email_name");
					string strEmailName;
					if (nodeName != null)
						strEmailName = nodeName.InnerText.Trim();
					else
						strEmailName = "";

					XmlNode nodeSig = nodeResult.SelectSingleNode(@"sd:email_sig");
					string strEmailSig;
					if (nodeSig != null)
						strEmailSig = nodeSig.InnerText.Trim();
					else
						strEmailSig = "";
			
					if (strEmailAddr.Length>0)
					{
						Hashtable dicSetting = new Hashtable(3);
						dicSetting[SettingKeys.EmailAddress] = strEmailAddr;
						dicSetting[SettingKeys.EmailName] = strEmailName;
						dicSetting[SettingKeys.SettingKey08]  = strEmailSig;

						all.Add(dicSetting);
					}

				}
				return all;
			}
		}

		public ArrayList GetEntries(ReadState emailAddress) 
		{
			return GetEntries(((int)emailAddress).ToString());
		}

		public ArrayList GetItems(Guid emailAddress , string emailName) 
		{
			return GetItems(emailAddress.ToString() , emailName);
		}

		/// <summary>
		/// Get email entries matching the email address and email name in the current group.
		/// </summary>
		/// <param name="emailAddress">Email address.</param>
		/// <param name="emailName">Email name.</param>
		/// <returns>Email entry list.</returns>
		public ArrayList GetItems(string emailAddress , string emailName) 
		{
			ArrayList all = new ArrayList();
			XmlElement root = xdoccfg.DocumentElement;
			XmlNodeList nodeResults = root.SelectNodes( @"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email["
				+ "sd:email_addr= '" + emailAddress + "' "
				+ "and sd:email_name= '" + emailName + "']");

			foreach (XmlNode nodeResult in nodeResults)
			{
				XmlNode nodeEmailName = nodeResult.SelectSingleNode(@"sd:email_name");
				string strEmailName;
				if (nodeEmailName != null)
					strEmailName = nodeEmailName.InnerText.Trim();
				else
					strEmailName = "";

				XmlNode nodeEmailSign = nodeResult.SelectSingleNode(@"sd:email_sig");
				string strEmailSig;
				if (nodeEmailSign != null)
					strEmailSig = nodeEmailSign.InnerText.Trim();
				else
					strEmailSig = "";
			
				if (emailAddress.Length>0) 
				{
					Hashtable dicSetting = new Hashtable(3);
					dicSetting[SettingKeys.EmailAddress] = emailAddress;
					dicSetting[SettingKeys.EmailName] = strEmailName;
					dicSetting[SettingKeys.SettingKey08]  = strEmailSig;

					all.Add(dicSetting);
				}

			}
			return all;
		}

		// return whether the email entry exists in the current group

		public bool HasEntry(string emailAddress , ReadState emailName ) 
		{
			return HasEntry(emailAddress, ((int)emailName).ToString());
		}

		public bool HasEntry(System.Guid emailAddress , string emailName ) 
		{
			return HasEntry(emailAddress.ToString(), emailName);
		}

		public bool HasEntry(System.Guid emailAddress , ReadState emailName ) 
		{
			return HasEntry(emailAddress.ToString(), ((int)emailName).ToString());
		}

		public bool HasEntry(string emailAddress , string emailName ) 
		{
			XmlElement root = xdoccfg.DocumentElement;
			XmlNode result = root.SelectSingleNode( @"sd:user[@gid='"
				+ this._groupID + "']/sd:group/sd:email["
				+ "sd:email_addr= '" 
				+ emailAddress + "' and sd:email_name= '" 
				+ emailName + "']");

			if (result != null)
			{
				return true;
			}

			return false;
		}

		// count the distinct email addresses in the current group
		public int CountDistinctEntries() 
		{
			ArrayList emails = AllEntries;
			ArrayList arrInfo = new ArrayList(emails.Count);
			foreach (Hashtable anEmail in emails)
			{
				string curInfo = (string)anEmail[SettingKeys.EmailAddress];
				if (!arrInfo.Contains (curInfo))
				{
					arrInfo.Add(curInfo);
				}
			}		
			return arrInfo.Count;
		}

		#region updateEmail

		public void UpdateEntry(System.Guid emailAddress , Hashtable dicUpdate) 
		{
			UpdateEntry(emailAddress.ToString() , dicUpdate);
		}

		public void UpdateEntry(string emailAddress ,Hashtable dicUpdate) 
		{
			XmlElement root = xdoccfg.DocumentElement;
			XmlNode nodeResult = root.SelectSingleNode(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email[sd:email_addr='" + emailAddress + "']");
			if (nodeResult != null)
			{
				nodeResult.SelectSingleNode(@"sd:email_name").InnerText = (string)dicUpdate[SettingKeys.EmailName];

				XmlNode nodeEmailSign = nodeResult.SelectSingleNode(@"sd:email_sig");
				nodeEmailSign.InnerText = (string)dicUpdate[SettingKeys.SettingKey08];

				object thisLock = lockobj;
				System.Threading.Monitor.Enter(thisLock);
				try 
				{
					AppStorage.ClearHiddenAndSystem(_filePath);

					FileStream file = null;
					try
					{
						file = File.Open(this._filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
						xdoccfg.Save(file);
					} 
					finally 
					{
						if (file != null) 
							file.Close();
					}

					AppStorage.MarkHiddenAndSystem(_filePath);

				} 
				finally 
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}

		#endregion

		#region remove Email
		public void DeleteEntry(System.Guid emailAddress) 
		{
			DeleteEntry (emailAddress.ToString());
		}

		public void DeleteEntry(string emailAddress) 
		{
			XmlElement root = xdoccfg.DocumentElement;

			XmlNode nodeResult = root.SelectSingleNode(@"sd:user[@gid='" + this._groupID + "']/sd:group/sd:email[sd:email_addr='" + emailAddress + "']");

			if (nodeResult != null)
			{
				nodeResult.ParentNode.RemoveChild(nodeResult);

				object thisLock = lockobj;
				System.Threading.Monitor.Enter(thisLock);
				try 
				{
					AppStorage.ClearHiddenAndSystem(_filePath);

					FileStream file = null;
					try
					{
						file = File.Open(this._filePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
						xdoccfg.Save(file);
					} 
					finally 
					{
						if (file != null) 
							file.Close();
					}
					AppStorage.MarkHiddenAndSystem(_filePath);
				} 
				finally 
				{
					System.Threading.Monitor.Exit(thisLock);
				}
			}
		}
		#endregion

		#region changeGroup

		/// <summary>
		/// Remove setting file.
		/// </summary>
		/// <param name="homePath">Home directory path.</param>
		public static void DeleteFile(string homePath) 
		{
			string strTempPath = Path.Combine(homePath,cnf_filename); 
			if (File.Exists(strTempPath))
				File.Delete(strTempPath);
		}
		#endregion
	}
}
