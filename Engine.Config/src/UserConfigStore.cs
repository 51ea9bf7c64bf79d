/*
 * Keeps one user's settings in an XML file at AppStorage.AppDataFolder/<userId>/UserConfig.xml.
 * The constructor either loads that file or builds and saves a default one: a UserConfig root with
 * profile elements and empty Contacts, Peers and MemberGroups containers. Getters run XPath
 * queries against the in-memory XmlDocument and return Hashtables keyed by SettingKeys. Mutators
 * edit the document and then rewrite the whole file under one static lock shared by all instances.
 * Guid overloads pass Guid.ToString() text, and ids are matched by exact string equality.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections;

namespace Engine.Config
{
    /// <summary>
    /// Each instance holds its own XmlDocument, loaded once in the constructor. Two instances for
    /// the same user do not see each other's edits, and since every save writes the full document,
    /// the later save replaces the earlier one on disk.
    /// </summary>
    public class UserConfigStore
    {
        /// <summary>
        /// The raw id as given. It names the per-user folder and is written as the UserID root
        /// attribute of a new file.
        /// </summary>
        private string _userId;
        /// <summary>
        /// Holds the user folder at first and is reassigned to the file path inside the
        /// constructor. After construction it is always the full path of UserConfig.xml.
        /// </summary>
        private string _configPath;
        /// <summary>
        /// The working copy of the file. Reads and edits go only here, and disk is touched only at
        /// load and at each save.
        /// </summary>
        private XmlDocument _document;

        /// <summary>
        /// Static, so one lock covers file access for every instance in the process. Only the file
        /// open/load/save blocks take it; the XmlDocument edits before each save run outside it.
        /// </summary>
        private static object _syncRoot = new object();
        /// <summary>
        /// Written as the value of the root attribute named SettingKeys.Version when a default file
        /// is created.
        /// </summary>
        private static string _version;

        /// <summary>
        /// Static and shared by every instance. Peers and PeerRecords put it in a peer's group list
        /// when that peer has no MemberGroup entries. UpsertMemberGroups writes its string form
        /// when given no groups.
        /// </summary>
        public static Guid DefaultGroupId;

        /// <summary>
        /// Exposes the same lock object the store uses around file access, so outside code can keep
        /// its own file work from overlapping a save in this process.
        /// </summary>
        public static object SyncRoot
        {
            get
            {
                return _syncRoot;
            }
        }

        /// <summary>
        /// Passes the Guid in the standard hyphenated lowercase form, so the folder name and all
        /// later id matches use that text.
        /// </summary>
        public UserConfigStore(Guid userID)
            : this(userID.ToString())
        {
        }

        /// <summary>
        /// The order matters: folder first, then file path, then load or create. After this
        /// constructor returns, the file exists on disk and _document has a root element.
        /// </summary>
        public UserConfigStore(string userID)
        {
            _document = new XmlDocument();
            _userId = userID;

            // The user id is used as a folder name as it stands, so any text in it becomes part of
            // the path.
            _configPath = Path.Combine(AppStorage.AppDataFolder, _userId);
            if (!Directory.Exists(_configPath))
            {
                Directory.CreateDirectory(_configPath);
            }
            // From here on _configPath means the XML file, not the folder.
            _configPath = System.IO.Path.Combine(_configPath, "UserConfig.xml");
            // A missing file is the only trigger for the default skeleton. An existing but empty
            // or malformed file goes to Load instead.
            if (!File.Exists(_configPath))
            {
                CreateDefaultConfig();
            }
            else
            {
                // Taking the shared lock keeps this read from overlapping a save by another
                // instance in the same process.
                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        // FileShare.ReadWrite lets other handles read or write the file while it
                        // is open here. If Load throws on malformed XML, the finally block closes
                        // the stream and the exception leaves the constructor.
                        stream = File.Open(_configPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        _document.Load(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
        }
        public string UserId
        {
            get
            {
                return _userId;
            }
        }
        /// <summary>
        /// Reads the direct FirstName child of the root. Null only when the element is absent; a
        /// freshly created file has an empty element, so the getter returns an empty string there,
        /// not null.
        /// </summary>
        public string FirstName
        {
            get
            {
                XmlNode node = _document.DocumentElement.SelectSingleNode("./FirstName");
                if (node != null)
                {
                    return node.InnerText;
                }
                return null;
            }
        }
        public string LastName
        {
            get
            {
                XmlNode node = _document.DocumentElement.SelectSingleNode("./LastName");
                if (node != null)
                {
                    return node.InnerText;
                }
                return null;
            }
        }
        /// <summary>
        /// Backed by the LoginName element, which SaveSettings fills from SettingKeys.SettingKey02.
        /// </summary>
        public string UserName
        {
            get
            {
                XmlNode node = _document.DocumentElement.SelectSingleNode("./LoginName");
                if (node != null)
                {
                    return node.InnerText;
                }
                return null;
            }
        }
        public string Email
        {
            get
            {
                XmlNode node = _document.DocumentElement.SelectSingleNode("./Email");
                if (node != null)
                {
                    return node.InnerText;
                }
                return null;
            }
        }
        /// <summary>
        /// The user's own SerialNumber element at root level, separate from the per-peer
        /// SerialNumber children.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                XmlNode node = _document.DocumentElement.SelectSingleNode("./SerialNumber");
                if (node != null)
                {
                    return node.InnerText;
                }
                return null;
            }
        }

        /// <summary>
        /// Counts Peer elements whose Status child compares equal to 2 or 4 as a number. Peers
        /// without a Status child are not counted. This can exceed Peers.Count, because Peers also
        /// drops entries that lack an id or a serial.
        /// </summary>
        public int NumberOfPeers
        {
            get
            {
                XmlNodeList nodes = _document.DocumentElement.SelectNodes("./Peers/Peer[Status = 2 or Status = 4]");
                return nodes.Count;
            }
        }
        /// <summary>
        /// Same status rule applied to Contact elements. The Contacts property applies no status
        /// filter, so its count can differ from this one.
        /// </summary>
        public int NumberOfContacts
        {
            get
            {
                XmlNodeList nodes = _document.DocumentElement.SelectNodes("./Contacts/Contact[Status = 2 or Status = 4]");
                return nodes.Count;
            }
        }

        /// <summary>
        /// Trả về mảng danh sách các thành viên trong Contact
        /// </summary>
        public ArrayList Contacts
        {
            // Walks every Contact in document order, whatever its Status. It reads the id
            // attribute, SerialNumber and AddedDate, trimming each and turning a missing value
            // into an empty string. Only the id is required: a contact with an id but no serial
            // still appears, with an empty SettingKey07.
            get
            {
                ArrayList contacts = new ArrayList();

                XmlNodeList contactNodes = _document.DocumentElement.SelectNodes("./Contacts/Contact");

                XmlNode node;
                string peerId;
                string peerSerial;

                foreach (XmlNode contactNode in contactNodes)
                {
                    node = contactNode.Attributes["id"];
                    peerId = node == null ? "" : node.InnerText.Trim();

                    node = contactNode.SelectSingleNode("./SerialNumber");
                    peerSerial = node == null ? "" : node.InnerText.Trim();

                    node = contactNode.SelectSingleNode("./AddedDate");
                    string addedDate = node == null ? "" : node.InnerText.Trim();

                    if (peerId.Length > 0)
                    {
                        Hashtable contact = new Hashtable(3);
                        contact[SettingKeys.Id] = peerId;
                        contact[SettingKeys.SettingKey07] = peerSerial;
                        contact[SettingKeys.SettingKey08] = addedDate;
                        contacts.Add(contact);
                    }
                }

                return contacts;
            }
        }

        /// <summary>
        /// Builds the same rows as Peers, from Status 2 or 4 peers that have both an id and a
        /// serial. ReplaceMemberId reads this list and feeds each row back into UpsertMemberGroups,
        /// which expects the same SettingKeys.
        /// </summary>
        public ArrayList PeerRecords
        {
            get
            {
                ArrayList peers = new ArrayList();

                XmlNodeList peerNodes = _document.DocumentElement.SelectNodes("./Peers/Peer[Status = 2 or Status = 4]");

                XmlNode node;
                string peerId;
                string peerSerial;
                string peerSlogan;
                string peerName;
                string recentDate;
                string email;
                ArrayList memberGroups;
                XmlNodeList groupNodes;
                Guid groupGuid;
                Hashtable peer;  //Hashtable cho 1 máy tính
                foreach (XmlNode peerNode in peerNodes)
                {
                    XmlAttributeCollection attributes = peerNode.Attributes;

                    node = attributes["id"];
                    peerId = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./SerialNumber");
                    peerSerial = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./Slogan");
                    peerSlogan = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./Name");
                    peerName = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./RecentDate");
                    recentDate = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./Email");
                    email = node != null ? node.InnerText.Trim() : "";

                    memberGroups = new ArrayList();
                    groupNodes = peerNode.SelectNodes("./MemberGroups/MemberGroup");
                    // With no MemberGroup children the list becomes just DefaultGroupId. The loop
                    // below then has nothing to iterate, so the default is the only entry.
                    if (groupNodes == null || groupNodes.Count < 1)
                    {
                        memberGroups.Add(DefaultGroupId);
                    }
                    foreach (XmlNode groupNode in groupNodes)
                    {
                        // Takes the first attribute of the element, whatever its name. Text that
                        // is not a GUID makes the Guid constructor throw FormatException, which
                        // leaves the getter with no list returned.
                        groupGuid = new Guid(groupNode.Attributes[0].InnerText.Trim());
                        // Guid.Empty entries are dropped. A peer whose only group entries are
                        // empty therefore ends with an empty list, not the default group.
                        if (groupGuid != Guid.Empty)
                        {
                            memberGroups.Add(groupGuid);
                        }
                    }

                    // Rows need both a non-empty id and a non-empty serial. A peer with an id but
                    // no SerialNumber is counted by NumberOfPeers but not returned here.
                    if (peerId.Length > 0 && peerSerial.Length > 0)
                    {
                        peer = new Hashtable(6);
                        peer[SettingKeys.Id] = peerId;
                        peer[SettingKeys.SettingKey02] = peerSerial;
                        peer[SettingKeys.SettingKey04] = peerSlogan;
                        peer[SettingKeys.SettingKey05] = peerName;
                        peer[SettingKeys.SettingKey06] = recentDate;
                        peer[SettingKeys.SettingKey08] = email;
                        // The list holds Guid objects, not strings. Callers comparing group ids
                        // must convert, as ReplaceMemberId does with ToString.
                        peer[SettingKeys.ContactGroups] = memberGroups;
                        peers.Add(peer);
                    }
                }
                return peers;
            }
        }

        /// <summary>
        /// Trả về danh sách các máy tính cùng trong mạng LAN/WAN
        /// </summary>
        public ArrayList Peers
        {
            // Gives the same result as PeerRecords. Serial goes under SettingKey02, slogan 04,
            // name 05, recent date 06, email 08, and Guid groups under ContactGroups.
            get
            {
                ArrayList peers = new ArrayList();

                XmlNodeList peerNodes = _document.DocumentElement.SelectNodes("./Peers/Peer[Status = 2 or Status = 4]");

                XmlNode node;
                string peerId;
                string peerSerial;
                string peerSlogan;
                string peerName;
                string recentDate;
                string email;
                ArrayList memberGroups;
                XmlNodeList groupNodes;
                Guid groupGuid;
                Hashtable peer;  //Hashtable cho 1 máy tính
                foreach (XmlNode peerNode in peerNodes)
                {
                    XmlAttributeCollection attributes = peerNode.Attributes;

                    node = attributes["id"];
                    peerId = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./SerialNumber");
                    peerSerial = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./Slogan");
                    peerSlogan = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./Name");
                    peerName = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./RecentDate");
                    recentDate = node != null ? node.InnerText.Trim() : "";

                    node = peerNode.SelectSingleNode("./Email");
                    email = node != null ? node.InnerText.Trim() : "";

                    memberGroups = new ArrayList();
                    groupNodes = peerNode.SelectNodes("./MemberGroups/MemberGroup");
                    // A peer with groups gets only its non-empty Guid ids. If all of them are
                    // Guid.Empty the list stays empty and the default is not added.
                    if (groupNodes != null && groupNodes.Count >= 1)
                    {
                        //Tao vong lap de chua Id cua tat ca MemberGroup
                        foreach (XmlNode groupNode in groupNodes)
                        {
                            groupGuid = new Guid(groupNode.Attributes[0].InnerText.Trim());
                            if (groupGuid != Guid.Empty)
                            {
                                memberGroups.Add(groupGuid);
                            }
                        }
                    }
                    else //Nếu chua có MemberGroup thì Add theo Group mặc định
                    {
                        memberGroups.Add(DefaultGroupId);
                    }

                    if (peerId.Length > 0 && peerSerial.Length > 0)
                    {
                        peer = new Hashtable(6);
                        peer[SettingKeys.Id] = peerId;
                        peer[SettingKeys.SettingKey02] = peerSerial;
                        peer[SettingKeys.SettingKey04] = peerSlogan;
                        peer[SettingKeys.SettingKey05] = peerName;
                        peer[SettingKeys.SettingKey06] = recentDate;
                        peer[SettingKeys.SettingKey08] = email;
                        peer[SettingKeys.ContactGroups] = memberGroups;
                        peers.Add(peer);
                    }
                }
                return peers;
            }
        }
        /// <summary>
        /// Trả về list tất cả các memberGroups ==> danh sách các phòng ban
        /// </summary>
        public ArrayList MemberGroups
        {
            // Lists the top-level group definitions, not per-peer memberships. The id and name
            // attributes are both required non-empty after trimming, and both are returned as
            // strings, not Guids.
            get
            {
                ArrayList groups = new ArrayList();
                XmlNodeList groupNodes = _document.DocumentElement.SelectNodes("./MemberGroups/MemberGroup");

                XmlNode attribute;
                string groupId;
                string groupName;

                Hashtable group = null;

                foreach (XmlNode groupNode in groupNodes)
                {
                    attribute = groupNode.Attributes["id"];
                    groupId = attribute == null ? "" : attribute.InnerText.Trim();
                    attribute = groupNode.Attributes["name"];
                    groupName = attribute == null ? "" : attribute.InnerText.Trim();

                    if (groupId.Length > 0 && groupName.Length > 0)
                    {
                        group = new Hashtable(2);
                        group[SettingKeys.GlobalGroupId] = groupId;
                        group[SettingKeys.GlobalGroupName] = groupName;
                        groups.Add(group);
                    }
                }
                return groups;
            }
        }
        /// <summary>
        /// Trả về true nếu có tồn tại node MemberGroups trong UserConfig.xml
        /// </summary>
        public bool IsExistMemberGroup
        {
            // Checks only for the root-level MemberGroups container. A file built by
            // CreateDefaultConfig always has it; an older or hand-edited file may not.
            get
            {
                XmlNode node = _document.DocumentElement.SelectSingleNode("./MemberGroups");
                return node != null;
            }
        }

        /// <summary>
        /// Nothing changes and nothing is saved unless the trimmed SettingKey02 value is non-empty.
        /// Once it is, missing keys for the other fields write empty text.
        /// </summary>
        public void SaveSettings(Hashtable settings)
        {
            string loginName = (string)settings[SettingKeys.SettingKey02];
            loginName = loginName == null ? "" : loginName.Trim();
            if (loginName.Length > 0)
            {
                // Mapping: SettingKey04 is FirstName, SettingKey05 is LastName, SettingKey06 is
                // Email, and the SerialNumber key is SerialNumber.
                string firstName = (string)settings[SettingKeys.SettingKey04];
                firstName = firstName == null ? "" : firstName.Trim();
                string lastName = (string)settings[SettingKeys.SettingKey05];
                lastName = lastName == null ? "" : lastName.Trim();
                string email = (string)settings[SettingKeys.SettingKey06];
                email = email == null ? "" : email.Trim();
                string serialNumber = (string)settings[SettingKeys.SerialNumber];
                serialNumber = serialNumber == null ? "" : serialNumber.Trim();
                // Each call targets a direct child of the root element by name.
                AppStorage.SetXmlElementText(_document.DocumentElement, "LoginName", loginName);
                AppStorage.SetXmlElementText(_document.DocumentElement, "FirstName", firstName);
                AppStorage.SetXmlElementText(_document.DocumentElement, "LastName", lastName);
                AppStorage.SetXmlElementText(_document.DocumentElement, "Email", email);
                AppStorage.SetXmlElementText(_document.DocumentElement, "SerialNumber", serialNumber);

                // FileMode.Create truncates the file and the whole document is written again. An
                // exception from Open or Save passes to the caller after the stream is closed, and
                // the in-memory edits stay either way.
                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        _document.Save(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Cập nhật PeerList
        /// </summary>
        public void AddEntry(string peerId, Hashtable peerInfo)
        {
            // Finds the Peer whose id attribute equals peerId exactly, or appends a new Peer with
            // that id under the Peers container. Serial comes from SettingKey07 and name from
            // SettingKey08, the shape FindEntry returns, not the SettingKey02/05 layout of
            // PeerRecords. No Status is written, so a newly added peer is not in Peers or
            // NumberOfPeers until some other code sets Status to 2 or 4.
            XmlNode peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[@id = \"" + peerId + "\"]");
            if (peerNode == null)
            {
                // Needs the root-level Peers container. If it is missing, SelectSingleNode returns
                // null and AppendChild throws.
                peerNode = _document.DocumentElement.SelectSingleNode("./Peers").AppendChild(_document.CreateElement("Peer"));
                XmlAttribute idAttribute = _document.CreateAttribute("id");
                idAttribute.InnerText = peerId;
                peerNode.Attributes.Append(idAttribute);
            }

            string peerSerial = (string)peerInfo[SettingKeys.SettingKey07];
            peerSerial = peerSerial == null ? "" : peerSerial.Trim();
            string peerName = (string)peerInfo[SettingKeys.SettingKey08];
            peerName = peerName == null ? "" : peerName.Trim();

            // With a blank serial nothing is written or saved. A Peer element created just above
            // stays in memory, and any later save by another method puts it in the file.
            if (peerSerial.Length > 0)
            {
                AppStorage.SetXmlElementText(peerNode, "SerialNumber", peerSerial);
                // Name is written even when empty, so an existing name is replaced by empty text
                // if SettingKey08 is missing.
                AppStorage.SetXmlElementText(peerNode, "Name", peerName);

                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        _document.Save(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
        }
        public void AddEntry(Guid peerId, Hashtable peerInfo)
        {
            AddEntry(peerId.ToString(), peerInfo);
        }

        public bool UpdatePathIfExists(string peerId, string path)
        {
            // Only peers with Status 2 or 4 qualify. Returns true only when the directory exists,
            // the stored Path differs and the file was saved; every other case returns false.
            XmlNode peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[Status = 2 or Status = 4][@id = \"" + peerId + "\"]");

            if (peerNode != null && Directory.Exists(path))
            {
                // The peer must already have a Path child: without it SelectSingleNode returns
                // null and reading InnerText throws. The comparison is ordinal and case-sensitive,
                // so C:\Data and c:\data count as different and cause a write.
                if (!path.Equals(peerNode.SelectSingleNode("./Path").InnerText))
                {
                    AppStorage.SetXmlElementText(peerNode, "Path", path);

                    lock (_syncRoot)
                    {
                        FileStream stream = null;
                        try
                        {
                            stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                            _document.Save(stream);

                            // Returning inside try still runs the finally block, so the stream is
                            // closed before true reaches the caller.
                            return true;
                        }
                        finally
                        {
                            if (stream != null) stream.Close();
                        }
                    }
                }
            }

            return false;
        }
        public bool UpdatePathIfExists(Guid peerId, string path)
        {
            return UpdatePathIfExists(peerId.ToString(), path);
        }

        /// <summary>
        /// Cập nhật thông tin và các MemberGroup của một Peer
        /// </summary>
        /// <param name="peerId">Mã của Peer</param>
        /// <param name="peerInfo"></param>
        public void UpsertMemberGroups(string peerId, Hashtable peerInfo)
        {
            // Reads serial from SettingKey02, slogan 04, name 05, recent date 06, email 08 and
            // groups from ContactGroups. That is the layout PeerRecords produces, so a row can be
            // edited and passed back. It also creates the Peer when the id is new, but it writes
            // and saves only when the serial is non-empty.
            XmlNode peerNode;
            XmlNode groupsNode;

            peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[@id = \"" + peerId + "\"]");
            if (peerNode == null)
            {
                peerNode = _document.DocumentElement.SelectSingleNode("./Peers").AppendChild(_document.CreateElement("Peer"));
                XmlAttribute idAttribute = _document.CreateAttribute("id");
                idAttribute.InnerText = peerId;
                peerNode.Attributes.Append(idAttribute);
            }

            string peerSerial = (string)peerInfo[SettingKeys.SettingKey02];
            peerSerial = peerSerial == null ? "" : peerSerial.Trim();
            string peerSlogan = (string)peerInfo[SettingKeys.SettingKey04];
            peerSlogan = peerSlogan == null ? "" : peerSlogan.Trim();
            string peerName = (string)peerInfo[SettingKeys.SettingKey05];
            peerName = peerName == null ? "" : peerName.Trim();
            string recentDate = (string)peerInfo[SettingKeys.SettingKey06];
            recentDate = recentDate == null ? "" : recentDate.Trim();
            string email = (string)peerInfo[SettingKeys.SettingKey08];
            email = email == null ? "" : email.Trim();

            ArrayList memberGroups = (ArrayList)peerInfo[SettingKeys.ContactGroups];
            // A null or empty group list becomes the string form of DefaultGroupId. The peer then
            // gets exactly one MemberGroup entry, the default group.
            if (memberGroups == null || memberGroups.Count == 0)
            {
                memberGroups = new ArrayList();
                memberGroups.Add(DefaultGroupId.ToString());
            }

            // An empty serial stops here with no save. The Peer element added above for a new id
            // stays in memory.
            if (peerSerial.Length <= 0)
            {
                return;
            }

            AppStorage.SetXmlElementText(peerNode, "SerialNumber", peerSerial);
            AppStorage.SetXmlElementText(peerNode, "Slogan", peerSlogan);
            AppStorage.SetXmlElementText(peerNode, "Name", peerName);
            AppStorage.SetXmlElementText(peerNode, "RecentDate", recentDate);
            AppStorage.SetXmlElementText(peerNode, "Email", email);

            // Any exception while rebuilding the groups is swallowed and the save below still
            // runs. For example, a null item in the list throws in ToString; the groups appended
            // before it are kept and written.
            try
            {
                groupsNode = peerNode.SelectSingleNode("./MemberGroups");
                bool isNewGroups = groupsNode == null;

                if (isNewGroups)
                {
                    groupsNode = _document.CreateElement("MemberGroups");
                }
                // Clearing the children replaces the old membership list completely rather than
                // merging. Duplicate entries in the input list are written as duplicates.
                groupsNode.InnerXml = "";
                for (int i = 0; i < memberGroups.Count; i++)
                {
                    XmlNode groupNode = _document.CreateElement("MemberGroup");
                    XmlAttribute groupIdAttribute = _document.CreateAttribute("id");
                    // Items may be Guids or strings, since only ToString is used. Guid items are
                    // written in lowercase hyphenated form.
                    groupIdAttribute.Value = memberGroups[i].ToString();
                    groupNode.Attributes.Append(groupIdAttribute);
                    groupsNode.AppendChild(groupNode);
                }
                // A new container is attached only after it is filled. An existing one keeps its
                // place among the peer's children.
                if (isNewGroups)
                {
                    peerNode.AppendChild(groupsNode);
                }
            }
            catch (Exception)
            {
            }

            lock (_syncRoot)
            {
                FileStream stream = null;
                try
                {
                    stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                    _document.Save(stream);
                }
                finally
                {
                    if (stream != null) stream.Close();
                }
            }
        }

        /// <summary>
        /// Thêm hoặc xóa một MemberGroup của Peer hoặc Contact
        /// </summary>
        public void SetGroupMember(Guid memberId, Guid groupId, bool add)
        {
            // Forwards the ToString forms of both Guids, so stored ids must be in that lowercase
            // hyphenated text to match.
            SetGroupMember(memberId.ToString(), groupId.ToString(), add);
        }

        /// <summary>
        /// Looks for the member among Peers and Contacts, with no Status filter. With add false it
        /// removes a matching MemberGroup; with add true it appends one only if none exists, so the
        /// same id is never added twice.
        /// </summary>
        public void SetGroupMember(string memberId, string groupId, bool add)
        {
            try
            {
                //Tìm Node thành viên trong UserConfig.xml
                XmlNode peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[@id = \"" + memberId + "\"] | ./Contacts/Contact[@id = \"" + memberId + "\"]");
                // An unknown member id returns without saving.
                if (peerNode == null)
                {
                    return;
                }

                // Only the first MemberGroup with this id is found, so removing deletes one entry
                // even if the list holds duplicates.
                XmlNode groupNode = peerNode.SelectSingleNode("./MemberGroups/MemberGroup[@id = \"" + groupId + "\"]");

                if (!add)
                {
                    //Xóa MemberGroup ra khỏi Peer
                    if (groupNode != null)
                    {
                        peerNode.SelectSingleNode("./MemberGroups").RemoveChild(groupNode);
                    }
                }
                else if (groupNode == null)
                {
                    //Thêm MemberGroup vào Peer
                    if (peerNode.SelectSingleNode("./MemberGroups") == null)
                    {
                        peerNode.AppendChild(_document.CreateElement("MemberGroups"));
                    }
                    groupNode = peerNode.SelectSingleNode("./MemberGroups").AppendChild(_document.CreateElement("MemberGroup"));
                    XmlAttribute idAttribute = _document.CreateAttribute("id");
                    idAttribute.InnerText = groupId;
                    groupNode.Attributes.Append(idAttribute);
                }

                // The file is rewritten whenever the member was found, even if the call changed
                // nothing, such as adding a group that is already there. Any exception, including
                // a failed write, is swallowed, so the caller cannot tell whether the change
                // reached the file.
                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        _document.Save(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lấy danh sách các groups chứa MemberPeer
        /// </summary>
        public void GetGroupIds(Guid memberId)
        {
            GetGroupIds(memberId.ToString());
        }

        /// <summary>
        /// Reads group ids only from Peer elements with this id, any status; Contacts are not
        /// searched. Ids come back as untrimmed strings in document order.
        /// </summary>
        public ArrayList GetGroupIds(string memberId)
        {
            ArrayList groupNames = new ArrayList();

            try
            {
                XmlNodeList groupNodes = _document.DocumentElement.SelectNodes("./Peers/Peer[@id = \"" + memberId + "\"]/MemberGroups/MemberGroup");

                if (groupNodes != null)
                {
                    foreach (XmlNode groupNode in groupNodes)
                    {
                        // A MemberGroup without an id attribute makes this line throw. The catch
                        // below swallows the exception, so the ids gathered before that entry are
                        // still returned.
                        groupNames.Add(groupNode.Attributes["id"].InnerText);
                    }
                }
            }
            catch (Exception)
            {
            }

            return groupNames;
        }


        public void UpsertMemberGroups(Guid peerId, Hashtable peerInfo)
        {
            // Forwards the Guid's lowercase hyphenated text as the peer id.
            UpsertMemberGroups(peerId.ToString(), peerInfo);
        }

        /// <summary>
        /// Cập nhật MemberGroup
        /// </summary>
        public void UpsertGroup(string groupId, Hashtable groupInfo)
        {
            // Creates or renames a top-level group definition. A new group gets both id and name
            // attributes; an existing one keeps its id and has its name set or replaced. A missing
            // GlobalGroupName key writes an empty name, which makes the MemberGroups getter skip
            // the group. The file is saved in every case.
            XmlNode groupNode = _document.DocumentElement.SelectSingleNode("./MemberGroups/MemberGroup[@id = \"" + groupId + "\"]");
            if (groupNode == null)
            {
                // Needs the root-level MemberGroups container. Without it the append throws before
                // anything is saved.
                groupNode = _document.DocumentElement.SelectSingleNode("./MemberGroups").AppendChild(_document.CreateElement("MemberGroup"));
                XmlAttribute idAttribute = _document.CreateAttribute("id");
                idAttribute.InnerText = groupId;
                groupNode.Attributes.Append(idAttribute);
                XmlAttribute nameAttribute = _document.CreateAttribute("name");
                string groupName = (string)groupInfo[SettingKeys.GlobalGroupName];
                groupName = groupName == null ? "" : groupName.Trim();
                nameAttribute.InnerText = groupName;
                groupNode.Attributes.Append(nameAttribute);
            }
            else
            {
                string groupName = (string)groupInfo[SettingKeys.GlobalGroupName];
                groupName = groupName == null ? "" : groupName.Trim();
                XmlAttribute nameAttribute = groupNode.Attributes["name"];
                if (nameAttribute == null)
                {
                    nameAttribute = _document.CreateAttribute("name");
                    nameAttribute.InnerText = groupName;
                    groupNode.Attributes.Append(nameAttribute);
                }
                else
                {
                    nameAttribute.InnerText = groupName;
                }
            }
            lock (_syncRoot)
            {
                FileStream stream = null;
                try
                {
                    stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                    _document.Save(stream);
                }
                finally
                {
                    if (stream != null) stream.Close();
                }
            }
        }

        /// <summary>
        /// Cập nhật MemberGroup
        /// </summary>
        public void UpsertGroup(Guid groupId, Hashtable groupInfo)
        {
            // Forwards the Guid's lowercase hyphenated text as the group id.
            UpsertGroup(groupId.ToString(), groupInfo);
        }

        public void SetValue(string memId, int value)
        {
            // Only a Peer with Status exactly 1 and this id is changed. Peers with any other
            // status, or an unknown id, leave the document and the file untouched.
            XmlNode peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[Status = 1][@id = \"" + memId + "\"]");
            if (peerNode != null)
            {
                // The integer is stored as decimal text in the peer's ApprovalCode element.
                AppStorage.SetXmlElementText(peerNode, "ApprovalCode", value.ToString());
                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        _document.Save(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
        }
        public void SetValue(Guid memId, int value)
        {
            SetValue(memId.ToString(), value);
        }

        /// <summary>
        /// Thêm Peer nếu chưa có trong Peers
        /// </summary>
        public void AddIfMissing(string memId, Hashtable peerInfo)
        {
            // Unlike AddEntry, it leaves an existing peer's serial and name as they are. For a new
            // id, AddEntry still saves only if the SettingKey07 serial is non-empty.
            XmlNode peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[@id = \"" + memId + "\"]");
            if (peerNode == null)
            {
                AddEntry(memId, peerInfo);
            }
        }
        public void AddIfMissing(Guid memId, Hashtable peerInfo)
        {
            // Forwards the Guid's lowercase hyphenated text as the peer id.
            AddIfMissing(memId.ToString(), peerInfo);
        }

        public void RemoveEntry(string memId)
        {
            // Removes only the first Peer with this id; Contact elements with the same id are
            // untouched. The peer's own MemberGroups list goes with it, and nothing is saved when
            // no peer matches.
            XmlNode peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[@id = \"" + memId + "\"]");
            if (peerNode != null)
            {
                peerNode.ParentNode.RemoveChild(peerNode);
                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        _document.Save(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
        }

        public void RemoveEntry(Guid memId)
        {
            RemoveEntry(memId.ToString());
        }

        /// <summary>
        /// Has the same effect as UpsertMemberGroups: the group list is replaced, or set to the
        /// default group when empty, and the peer fields are rewritten from the same keys.
        /// </summary>
        public void ResetMemberGroups(string memId, Hashtable peerInfo)
        {
            UpsertMemberGroups(memId, peerInfo);
        }
        public void ResetMemberGroups(Guid memId, Hashtable peerInfo)
        {
            ResetMemberGroups(memId.ToString(), peerInfo);
        }

        public void RemoveRecord(string memId)
        {
            // Matches a top-level MemberGroup definition whose id equals memId, the same lookup
            // and removal as RemoveGroup. Peers or contacts that still list that id are not
            // changed.
            XmlNode groupNode = _document.DocumentElement.SelectSingleNode("./MemberGroups/MemberGroup[@id = \"" + memId + "\"]");
            if (groupNode != null)
            {
                groupNode.ParentNode.RemoveChild(groupNode);
                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        _document.Save(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
        }
        public void RemoveRecord(Guid memId)
        {
            RemoveRecord(memId.ToString());
        }

        /// <summary>
        /// Kiểm tra MemberGroup đã có chưa trước khi thêm
        /// </summary>
        public void AddGroupIfMissing(string groupId, Hashtable groupInfo)
        {
            // Adds the group only when no definition with this id exists. An existing group keeps
            // its current name even if groupInfo carries a different one.
            XmlNode groupNode = _document.DocumentElement.SelectSingleNode("./MemberGroups/MemberGroup[@id = \"" + groupId + "\"]");
            if (groupNode == null)
            {
                UpsertGroup(groupId, groupInfo);
            }
        }

        /// <summary>
        /// Kiểm tra MemberGroup đã có chưa trước khi thêm
        /// </summary>
        public void AddGroupIfMissing(Guid groupId, Hashtable groupInfo)
        {
            AddGroupIfMissing(groupId.ToString(), groupInfo);
        }

        /// <summary>
        /// Deletes only the definition. Peer and contact MemberGroup entries with this id remain,
        /// so PeerRecords and GetGroupIds still report it while the MemberGroups getter no longer
        /// lists it.
        /// </summary>
        public void RemoveGroup(string groupId)
        {
            XmlNode groupNode = _document.DocumentElement.SelectSingleNode("./MemberGroups/MemberGroup[@id = \"" + groupId + "\"]");
            if (groupNode != null)
            {
                groupNode.ParentNode.RemoveChild(groupNode);
                lock (_syncRoot)
                {
                    FileStream stream = null;
                    try
                    {
                        stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        _document.Save(stream);
                    }
                    finally
                    {
                        if (stream != null) stream.Close();
                    }
                }
            }
        }

        public void RemoveGroup(Guid groupId)
        {
            RemoveGroup(groupId.ToString());
        }

        /// <summary>
        /// Thay MemberGroup cũ bằng MemberGroup mới trong tất cả các Peer
        /// </summary>
        /// <param name="oldGroupId"></param>
        /// <param name="newGroupId"></param>
        public void ReplaceMemberId(Guid oldGroupId, Guid newGroupId)
        {
            ReplaceMemberId(oldGroupId.ToString(), newGroupId.ToString());
        }
        /// <summary>
        /// For each Status 2 or 4 peer that has an id and a serial, rebuilds its group list with
        /// oldGroupId replaced by newGroupId. Any existing copies of newGroupId are dropped, so it
        /// ends up once, at the old position. For example, groups [A, B, N] with A replaced by N
        /// become [N, B]. Contacts and peers with other statuses are not visited.
        /// </summary>
        public void ReplaceMemberId(string oldGroupId, string newGroupId)
        {
            // PeerRecords substitutes DefaultGroupId for peers with no groups. Passing the default
            // group as oldGroupId therefore also rewrites those peers, giving them an explicit
            // entry for the new id.
            ArrayList peers = PeerRecords;
            foreach (Hashtable peer in peers)
            {
                bool found = false;
                ArrayList oldGroups = (ArrayList)peer[SettingKeys.ContactGroups];
                ArrayList newGroups = new ArrayList();
                for (int i = 0; i < oldGroups.Count; i++)
                {
                    // Compared as strings, so oldGroupId must be in the same lowercase hyphenated
                    // form that Guid.ToString produces, or nothing matches.
                    string groupId = oldGroups[i].ToString();
                    if (groupId == oldGroupId)
                    {
                        found = true;
                        newGroups.Add(newGroupId);
                    }
                    else if (groupId != newGroupId)
                    {
                        newGroups.Add(groupId);
                    }
                }
                // Peers that do not hold the old id are skipped, so neither their data nor the
                // file is touched for them.
                if (!found)
                {
                    continue;
                }
                // Copies the fields under the same keys UpsertMemberGroups reads. Each matched
                // peer causes its own full file rewrite.
                Hashtable peerInfo = new Hashtable(7);
                peerInfo[SettingKeys.Id] = peer[SettingKeys.Id];
                peerInfo[SettingKeys.SettingKey02] = peer[SettingKeys.SettingKey02];
                peerInfo[SettingKeys.SettingKey04] = peer[SettingKeys.SettingKey04];
                peerInfo[SettingKeys.SettingKey05] = peer[SettingKeys.SettingKey05];
                peerInfo[SettingKeys.SettingKey06] = peer[SettingKeys.SettingKey06];
                peerInfo[SettingKeys.SettingKey08] = peer[SettingKeys.SettingKey08];
                peerInfo[SettingKeys.ContactGroups] = newGroups;
                UpsertMemberGroups((string)peer[SettingKeys.Id], peerInfo);
            }
        }

        /// <summary>
        /// Lấy thông tin của 1 máy tính theo id
        /// </summary>
        public Hashtable FindEntry(string memId)
        {
            // Searches Peers by id, any status. Returns null when the peer is missing, when memId
            // is empty, or when its SerialNumber is blank. Otherwise it returns serial under
            // SettingKey07 and name under SettingKey08, the shape AddEntry reads.
            Hashtable entry = null;
            XmlNode peerNode = _document.DocumentElement.SelectSingleNode("./Peers/Peer[@id = \"" + memId + "\"]");
            XmlNode node;
            if (peerNode != null)
            {
                node = peerNode.SelectSingleNode("./SerialNumber");
                string peerSerial = node == null ? "" : node.InnerText.Trim();
                node = peerNode.SelectSingleNode("./Name");
                string peerName = node == null ? "" : node.InnerText.Trim();
                if (memId.Length > 0 && peerSerial.Length > 0)
                {
                    entry = new Hashtable(3);
                    entry[SettingKeys.Id] = memId;
                    entry[SettingKeys.SettingKey07] = peerSerial;
                    entry[SettingKeys.SettingKey08] = peerName;
                }
            }
            return entry;
        }
        public Hashtable FindEntry(Guid memId)
        {
            return FindEntry(memId.ToString());
        }

        public Hashtable FindEntryByValue(string value)
        {
            // Looks up a Contact whose id attribute equals value exactly. The result holds the
            // trimmed id under Id, value as passed under SettingKey07 and the contact's Email
            // under SettingKey08, or null when no contact matches.
            Hashtable entry = null;
            XmlNode contactNode = _document.DocumentElement.SelectSingleNode("./Contacts/Contact[@id = \"" + value + "\"]");
            XmlNode node;
            if (contactNode != null)
            {
                node = contactNode.Attributes["id"];
                string contactId = node == null ? "" : node.InnerText.Trim();
                node = contactNode.SelectSingleNode("./Email");
                string email = node == null ? "" : node.InnerText.Trim();
                if (contactId.Length > 0 && value.Length > 0)
                {
                    entry = new Hashtable(3);
                    entry[SettingKeys.Id] = contactId;
                    entry[SettingKeys.SettingKey07] = value;
                    entry[SettingKeys.SettingKey08] = email;
                }
            }
            return entry;
        }

        /// <summary>
        /// Lấy thông tin contact trong contact list
        /// </summary>
        public Hashtable FindContact(string memId)
        {
            // Returns null when no Contact has this id or when its Status text is empty. The keys
            // written match what SetContact reads: status 02, name 04, slogan 05, email 06,
            // display name 08, and Guid groups under ContactGroups.
            XmlNode node;
            Hashtable contact = null;
            XmlNode contactNode = _document.DocumentElement.SelectSingleNode("./Contacts/Contact[@id = \"" + memId + "\"]");

            if (contactNode != null)
            {
                node = contactNode.SelectSingleNode("./Status");
                string status = node == null ? "" : node.InnerText.Trim();

                node = contactNode.SelectSingleNode("./Name");
                string name = node == null ? "" : node.InnerText.Trim();

                node = contactNode.SelectSingleNode("./Slogan");
                string slogan = node == null ? "" : node.InnerText.Trim();

                node = contactNode.SelectSingleNode("./Email");
                string email = node == null ? "" : node.InnerText.Trim();

                node = contactNode.SelectSingleNode("./DisplayName");
                string displayName = node == null ? "" : node.InnerText.Trim();

                //Lấy ds MemberGroupId nếu Contact có trong group
                ArrayList memberGroups = new ArrayList();
                XmlNodeList groupNodes = contactNode.SelectNodes("./MemberGroups/MemberGroup");
                string groupId;
                foreach (XmlNode groupNode in groupNodes)
                {
                    // A MemberGroup without an id attribute throws here, and non-GUID text throws
                    // FormatException in the Guid constructor. Neither is caught, so the lookup
                    // fails instead of returning a partial row.
                    groupId = groupNode.Attributes["id"].InnerText.Trim();
                    if (groupId.Length > 0)
                    {
                        memberGroups.Add(new Guid(groupId));
                    }
                }

                if (memId.Length > 0 && status.Length > 0)
                {
                    contact = new Hashtable(6);
                    contact[SettingKeys.Id] = memId;
                    contact[SettingKeys.SettingKey02] = status;
                    contact[SettingKeys.SettingKey04] = name;
                    contact[SettingKeys.SettingKey05] = slogan;
                    contact[SettingKeys.SettingKey06] = email;
                    contact[SettingKeys.SettingKey08] = displayName;
                    contact[SettingKeys.ContactGroups] = memberGroups;
                }
            }
            return contact;
        }

        /// <summary>
        /// Trả về Hashtable chứa thông tin 1 Contact trong Contact List
        /// </summary>
        public Hashtable FindContact(Guid memId)
        {
            return FindContact(memId.ToString());
        }

        /// <summary>
        /// Các Contact bị chặn (Status = 2), mỗi dòng như của FindContact
        /// </summary>
        public ArrayList BlockedUsers
        {
            // Each Status 2 contact is looked up again by its trimmed id through FindContact. A
            // row therefore carries the first Contact with that id, and can be null if that lookup
            // finds nothing.
            get
            {
                ArrayList blocked = new ArrayList();
                foreach (XmlNode contactNode in _document.DocumentElement.SelectNodes("./Contacts/Contact[Status = 2]"))
                {
                    XmlNode node = contactNode.Attributes["id"];
                    if (node != null)
                    {
                        blocked.Add(FindContact(node.InnerText.Trim()));
                    }
                }
                return blocked;
            }
        }

        /// <summary>
        /// Thêm hoặc cập nhật một Contact (các khóa như của FindContact)
        /// </summary>
        public void SetContact(Guid memId, Hashtable contactInfo)
        {
            // Creates the Contact when absent and writes all five text fields from the keys
            // FindContact returns. The group list is rebuilt from ContactGroups on each call.
            // ContactGroups must be an ArrayList: if it is null, the foreach throws after the text
            // fields are already changed in memory and before Save runs.
            XmlNode contactNode = _document.DocumentElement.SelectSingleNode("./Contacts/Contact[@id = \"" + memId + "\"]");
            if (contactNode == null)
            {
                contactNode = _document.DocumentElement.SelectSingleNode("./Contacts").AppendChild(_document.CreateElement("Contact"));
                XmlAttribute idAttribute = _document.CreateAttribute("id");
                idAttribute.InnerText = memId.ToString();
                contactNode.Attributes.Append(idAttribute);
            }
            AppStorage.SetXmlElementText(contactNode, "Status", (string)contactInfo[SettingKeys.SettingKey02]);
            AppStorage.SetXmlElementText(contactNode, "Name", (string)contactInfo[SettingKeys.SettingKey04]);
            AppStorage.SetXmlElementText(contactNode, "Slogan", (string)contactInfo[SettingKeys.SettingKey05]);
            AppStorage.SetXmlElementText(contactNode, "Email", (string)contactInfo[SettingKeys.SettingKey06]);
            AppStorage.SetXmlElementText(contactNode, "DisplayName", (string)contactInfo[SettingKeys.SettingKey08]);
            // The next line expects a MemberGroups child to exist after this call; the loop below
            // appends one MemberGroup per item to it.
            AppStorage.SetXmlElementText(contactNode, "MemberGroups", "");
            XmlNode groupsNode = contactNode.SelectSingleNode("./MemberGroups");
            foreach (object groupId in (ArrayList)contactInfo[SettingKeys.ContactGroups])
            {
                XmlAttribute groupIdAttribute = _document.CreateAttribute("id");
                // Items may be Guids or strings, since only ToString is used. FindContact later
                // parses each one back into a Guid.
                groupIdAttribute.Value = groupId.ToString();
                groupsNode.AppendChild(_document.CreateElement("MemberGroup")).Attributes.Append(groupIdAttribute);
            }
            Save();
        }

        /// <summary>
        /// Changes only an existing contact. For example, status 2 puts the contact into
        /// BlockedUsers, and 2 or 4 counts it in NumberOfContacts.
        /// </summary>
        public void SetUserStatus(Guid memId, int status)
        {
            XmlNode contactNode = _document.DocumentElement.SelectSingleNode("./Contacts/Contact[@id = \"" + memId + "\"]");
            if (contactNode != null)
            {
                AppStorage.SetXmlElementText(contactNode, "Status", status.ToString());
                Save();
            }
        }

        /// <summary>
        /// Removes only the first Contact with this id; a Peer with the same id stays. Nothing is
        /// saved when no contact matches.
        /// </summary>
        public void RemoveContact(Guid memId)
        {
            XmlNode contactNode = _document.DocumentElement.SelectSingleNode("./Contacts/Contact[@id = \"" + memId + "\"]");
            if (contactNode != null)
            {
                contactNode.ParentNode.RemoveChild(contactNode);
                Save();
            }
        }

        /// <summary>
        /// The same locked truncate-and-write sequence the other mutators repeat inline.
        /// </summary>
        private void Save()
        {
            lock (_syncRoot)
            {
                FileStream stream = null;
                try
                {
                    stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                    _document.Save(stream);
                }
                finally
                {
                    if (stream != null) stream.Close();
                }
            }
        }

        public int CountGroups(Guid memId)
        {
            // Adds up group entries from a Peer and a Contact with this id, any status. For
            // example, a peer listing 2 groups and a contact listing 1 under the same id gives 3.
            XmlNodeList groupNodes = _document.DocumentElement.SelectNodes("./Peers/Peer[@id = \"" + memId + "\"]/MemberGroups/MemberGroup | ./Contacts/Contact[@id = \"" + memId + "\"]/MemberGroups/MemberGroup");
            return groupNodes.Count;
        }

        /// <summary>
        /// Khoi tao UserConfig.xml
        /// </summary>
        private void CreateDefaultConfig()
        {
            // Runs only from the constructor when the file is absent, while _document is still
            // empty. It builds the containers the other methods depend on (Contacts, Peers,
            // MemberGroups) and saves at once, so the next construction loads this file instead of
            // creating a new one.
            _document.AppendChild(_document.CreateXmlDeclaration("1.0", null, null));
            _document.AppendChild(_document.CreateElement("UserConfig"));
            // The attribute name comes from SettingKeys.Version and its value from the static
            // _version.
            XmlAttribute attribute = _document.CreateAttribute(SettingKeys.Version);
            attribute.Value = _version;
            _document.DocumentElement.Attributes.Append(attribute);
            attribute = _document.CreateAttribute("UserID");
            attribute.Value = _userId;
            _document.DocumentElement.Attributes.Append(attribute);
            _document.DocumentElement.AppendChild(_document.CreateElement("FirstName"));
            _document.DocumentElement.AppendChild(_document.CreateElement("LastName"));
            _document.DocumentElement.AppendChild(_document.CreateElement("LoginName"));
            _document.DocumentElement.AppendChild(_document.CreateElement("Email"));
            _document.DocumentElement.AppendChild(_document.CreateElement("SerialNumber"));
            _document.DocumentElement.AppendChild(_document.CreateElement("Contacts"));
            _document.DocumentElement.AppendChild(_document.CreateElement("Peers"));
            _document.DocumentElement.AppendChild(_document.CreateElement("MemberGroups"));
            // Same locked truncate-and-write as every save. If it fails, the exception leaves the
            // constructor and no file is created.
            lock (_syncRoot)
            {
                FileStream stream = null;
                try
                {
                    stream = File.Open(_configPath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                    _document.Save(stream);
                }
                finally
                {
                    if (stream != null) stream.Close();
                }
            }
        }
    }
}
