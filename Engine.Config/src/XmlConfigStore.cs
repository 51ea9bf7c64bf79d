/*
 * Keeps application settings in config.xml under AppStorage.AppDataFolder, held as one XmlDocument
 * per instance. The constructor loads the file, or builds and saves a default document when the
 * file is missing or cannot be loaded. Properties and methods then read from the in-memory
 * document, and every change is followed by rewriting the whole file from it with FileMode.Create.
 * All file access except Reload takes the shared static lock, which FileLock exposes to other
 * code. Because each instance saves its own copy of the document, the last instance to save
 * decides the file contents.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Collections;
using System.Diagnostics;
using System.Security;
using System.Security.Cryptography;

namespace Engine.Config
{
    ///<summary>对配置进行操作的类库。目前采用XML格式作为配置文件</summary>
    /// <remarks>
    /// 此类对共享目录中的config.xml文件进行读取操作
    /// 为了方便,为它定义了一些如StaticFolder的属性,可以通过get和set来获取或重新设置
    /// StaticFolder是单个带URL信息的静态目录
    /// ListenFolder是应用程序监听的静态目录
    /// BackupFolders是备份目录
    /// 此外,还可以对指定的单个节点进行设置,调用如下函数
    ///     public void SetValue(string pstrEntry, string pstrValue)
    /// 注意:本类有静态成员,使用时需要注意线程同步问题.
    /// </remarks>
    public class XmlConfigStore
    {
        #region "成员和属性"

        /// <summary>
        /// Filled by the constructor and replaced only by Initialize or Reload; the getters read
        /// this copy, so changes others make to the file are not seen until Reload.
        /// </summary>
        private XmlDocument m_oDocument;				//当前的XML文档对象
        private static string s_strConfigFile = Path.Combine(AppStorage.AppDataFolder,"config.xml");	//配置文件在共享目录中的路径名
        /// <summary>
        /// Static, so one lock serializes file access across all instances in the process; it does
        /// not coordinate with other processes, which FileShare.ReadWrite lets open the file at the
        /// same time.
        /// </summary>
        private static object s_oSync = new Object();		//用于同步的对象
        /// <summary>
        /// Written as the root element's version attribute when Initialize builds a new document;
        /// it is never compared with the version in a loaded file.
        /// </summary>
        private static string s_strVersion = string.Intern(CharOffsetCipher.ApplyCharOffset("", 880049435));	//配置文件的版本

        #region "属性方法"

        /// <summary>静态目录</summary>
        public System.Collections.Hashtable StaticFolder
        {
            get
            {
                Hashtable ht = null;
                XmlNode oNodeFolder = this.m_oDocument.DocumentElement.SelectSingleNode("static/path");
                // The loop runs once and each break leaves it early, so ht stays null unless path,
                // agent and siteurl under static are all non-empty.
                for(;;)
                {
                    string strFolder;	//物理路径名
                    if (oNodeFolder != null)
                        strFolder = oNodeFolder.InnerText.Trim();
                    else
                        strFolder = "";

                    string strAgent="";		//代理目录名

                    XmlNode oNodeAgent = this.m_oDocument.DocumentElement.SelectSingleNode("static/agent");
                    // The setter stores the agent text through AppStorage.Protect, so it is passed
                    // through AppStorage.Unprotect here to hand callers the value as it was given.
                    if (oNodeAgent != null)
                       strAgent = AppStorage.Unprotect(oNodeAgent.InnerText.Trim());
                    
                    string strUrl;		//站点目录名

                    oNodeFolder = this.m_oDocument.DocumentElement.SelectSingleNode("static/siteurl");
                    if (oNodeFolder != null)
                        strUrl = oNodeFolder.InnerText.Trim();
                    else
                        strUrl = "";

                    if (strFolder.Length <= 0)
                        break;		//没有物理目录，则退出
                    if (strAgent.Length <= 0 || strUrl.Length <= 0)
                        break;		//没有代理目录或站点目录，则退出

                    // Example: path "D:\web", siteurl "/web" and an agent that unprotects to "x"
                    // give a table of three entries; with an empty agent the getter returns null
                    // instead.
                    ht = new Hashtable(3);		//生成一个哈希表（键值对集合）
                    ht[SettingKeys.SettingKey01] = strFolder;		//物理目录名
                    ht[SettingKeys.SettingKey02] = strUrl;		//站点虚拟目录名
                    ht[SettingKeys.Password] = strAgent;		//代理目录名
                    break;	//取得第一个项目，则退出
                }
                return ht;
            }
            set
            {
                // The table must hold all three keys as strings; when any trimmed value is empty,
                // the setter changes nothing and writes nothing.
                string strFolder = (string)value[SettingKeys.SettingKey01];		//物理目录名
                strFolder = strFolder.Trim();

                string strUrl = (string)value[SettingKeys.SettingKey02];	//站点目录名
                strUrl = strUrl.Trim();

                string strAgent = (string)value[SettingKeys.Password];		//代理目录名
                strAgent = strAgent.Trim();

                if (strFolder!=null && strFolder.Length>0 && strUrl!=null && strUrl.Length>0&& strAgent!=null && strAgent.Length>0)
                {
                    XmlNode oNode = m_oDocument.DocumentElement.SelectSingleNode("static");
                    if (oNode==null)
                    {
                        oNode = m_oDocument.CreateElement("static");
                        m_oDocument.DocumentElement.AppendChild(oNode);
                    }
                    else
                    {
                        // RemoveAll drops the old children and attributes, so the static element
                        // ends up with exactly path, siteurl and agent.
                        oNode.RemoveAll();
                    }
                    XmlElement oElementFolder = m_oDocument.CreateElement("path");
                    oElementFolder.InnerText = strFolder;
                    oNode.AppendChild(oElementFolder);      //把物理目录保存到站点节点上

                    
                    oElementFolder = m_oDocument.CreateElement("siteurl");
                    oElementFolder.InnerText = strUrl;
                    oNode.AppendChild(oElementFolder);		//保存站点目录

                    oElementFolder = m_oDocument.CreateElement("agent");
                    oElementFolder.InnerText = AppStorage.Protect(strAgent);
                    oNode.AppendChild(oElementFolder);		//保存代理目录（按当前用户加密）

                    lock (s_oSync)
                    {
                        System.IO.FileStream oFs = null;
                        try
                        {
                            // FileMode.Create truncates the file, so the whole document is written
                            // again rather than patched.
                            oFs = System.IO.File.Open(s_strConfigFile, FileMode.Create,FileAccess.Write,FileShare.ReadWrite);	//打开配置文件
                            m_oDocument.Save(oFs);		//保存修改后的文档
                        }
                        finally
                        {
                            if (oFs!=null)
                                oFs.Close();		//最后关闭stream
                        }
                    }
                }
            }
        }


        /// <summary>监听目录</summary>
        public System.Collections.Hashtable ListenFolder
        {
            get
            {
                Hashtable ht = null;

                XmlElement oElement = this.m_oDocument.DocumentElement;
                for(;;)
                {
                    XmlNode oNode;

                    // Same single-pass pattern as StaticFolder: a table is returned only when
                    // listen/path and listen/siteurl are both non-empty. A document built by
                    // Initialize has no listen element, so this returns null until the setter has
                    // run.
                    oNode = oElement.SelectSingleNode("listen/path");	//物理目录
                    string strFolder;

                    if (oNode != null)
                        strFolder = oNode.InnerText.Trim();
                    else
                        strFolder = "";

                    oNode = this.m_oDocument.DocumentElement.SelectSingleNode("listen/siteurl");	//站点虚拟目录
                    string strUrl;

                    if (oNode != null)
                        strUrl = oNode.InnerText.Trim();

                    else
                        strUrl = "";

                    if (strFolder.Length<=0 || strUrl.Length<=0)
                        break;				//没有物理目录或站点目录则退出

                    ht = new Hashtable(2);	//键值对集合对象
                    ht[SettingKeys.SettingKey01] = strFolder;	//物理目录
                    ht[SettingKeys.SettingKey02] = strUrl;		//站点虚拟目录名

                    break;		//设置取得第一个就退出
                }
                return ht;
            }
            set
            {
                string strFolder = (string)value[SettingKeys.SettingKey01];	//物理目录名
                strFolder = strFolder.Trim();

                string strUrl = (string)value[SettingKeys.SettingKey02];	//站点虚拟目录名
                strUrl = strUrl.Trim();

                // If either trimmed value is empty, the listen element and the file stay
                // unchanged.
                if (strFolder!=null && strFolder.Length>0 && strUrl!=null && strUrl.Length>0)
                {
                    XmlNode oNode = m_oDocument.DocumentElement.SelectSingleNode("listen");
                    if (oNode==null)
                    {
                        // Created on first use, since Initialize does not add a listen element.
                        oNode = m_oDocument.CreateElement("listen");
                        m_oDocument.DocumentElement.AppendChild(oNode);
                    }
                    else
                    {
                        oNode.RemoveAll();
                    }
                    XmlElement oElementFolder = m_oDocument.CreateElement("path");
                    oElementFolder.InnerText = strFolder;
                    oNode.AppendChild(oElementFolder);

                    oElementFolder = m_oDocument.CreateElement("siteurl");
                    oElementFolder.InnerText = strUrl;
                    oNode.AppendChild(oElementFolder);	//保存站点目录

                    lock (s_oSync)
                    {
                        System.IO.FileStream oFs = null;
                        try
                        {
                            oFs = System.IO.File.Open(s_strConfigFile, FileMode.Create,FileAccess.Write,FileShare.ReadWrite);
                            m_oDocument.Save(oFs);
                         }
                        finally
                        {
                            if (oFs!=null)
                                oFs.Close();
                        }
                    }
                }                
            }
        }

        /// <summary>备份目录的数目</summary>
        public int BackupFolderCount
        {
            get
            {
                // Counts every item element, including ones BackupFolders skips for an empty
                // siteurl or sitename, so the two counts can differ.
                XmlNodeList oNodeList = this.m_oDocument.DocumentElement.SelectNodes("backup/list/item");
                return oNodeList.Count;
            }
        }

        /// <summary>备份目录的站点名和目录名列表</summary>
        public System.Collections.ArrayList BackupFolders
        {
            get
            {
                System.Collections.ArrayList ary = new ArrayList();
                // Each kept item becomes a table with the site URL under SettingKey01 and the site
                // name under SettingKey02; items lacking either are left out, and an empty list
                // yields an empty ArrayList, not null.
                XmlNodeList nl = this.m_oDocument.DocumentElement.SelectNodes("backup/list/item");
                foreach (XmlNode n in nl)
                {
                    XmlNode m;
                    m = n.SelectSingleNode("siteurl");
                    string strFolder = (m == null) ? "" : m.InnerText.Trim();
                    m = n.SelectSingleNode("sitename");
                    string strName = (m == null) ? "" : m.InnerText.Trim();

                    if (strFolder.Length > 0 && strName.Length > 0)
                    {
                        Hashtable ht = new Hashtable(2);
                        ht[SettingKeys.SettingKey01] = strFolder;
                        ht[SettingKeys.SettingKey02] = strName;
                        ary.Add(ht);
                    }
                }

                return ary;
            }
        }
        /// <summary>配置文件的访问锁</summary>
        public static object FileLock
        {
            get
            {
                // Lets other code lock the same object when it touches config.xml, so its reads
                // and writes do not interleave with this class's file access.
                return XmlConfigStore.s_oSync;
            }
        }

        #endregion

        #endregion

        #region "成员函数"
        /// <summary>生成一个配置文件对象</summary>
        public XmlConfigStore()
        {
            //构造一个对象
            this.m_oDocument = new XmlDocument();

            //检查配置文件是否存在.如果目录中没有此文件，则自动建立.
            if (!File.Exists( s_strConfigFile))
            {
                // Initialize builds the default document and writes it, creating the file.
                Initialize();
                return;
            }


            System.IO.FileStream oFs;
            lock (s_oSync) //同步访问控制
            {
                oFs = null;
                try
                {
                    oFs = File.Open( s_strConfigFile,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
                    m_oDocument.Load(oFs);
                }
                catch (Exception ex)
                {
                    // The stream is closed before Initialize reopens the same path for writing.
                    // Initialize takes s_oSync again, which works because Monitor locks are
                    // reentrant for the same thread, so a file that fails to load is overwritten
                    // with the defaults.
                    if (oFs != null)
                        oFs.Close();
                    this.Initialize();
                    Trace.WriteLine("7118: " + ex.ToString()); 
                }
                finally
                {
                    if (oFs != null)
                        oFs.Close();	//最后关闭文件
                }
                
            }
        }

        /// <summary>初始化配置文件</summary>
        private void Initialize()
        {
            // Builds a config root with the version attribute, an empty static element and
            // backup/list; SetAccount requires backup/list, while listen and the outer node
            // element are added later on demand.
            this.m_oDocument.RemoveAll();
            XmlDocument oDocument = this.m_oDocument;
            this.m_oDocument.AppendChild(oDocument.CreateXmlDeclaration("1.0", null, null));
            this.m_oDocument.AppendChild(oDocument.CreateElement("config"));
            XmlAttribute oVersionAttr = this.m_oDocument.CreateAttribute(SettingKeys.Version);
            oVersionAttr.InnerText = s_strVersion;
            this.m_oDocument.DocumentElement.Attributes.Append(oVersionAttr);

            this.m_oDocument.DocumentElement.AppendChild(this.m_oDocument.CreateElement("static"));
            XmlElement e2=this.m_oDocument.DocumentElement;
            XmlElement e1 = this.m_oDocument.CreateElement("backup");
            e1.AppendChild(this.m_oDocument.CreateElement("list"));
            
            e2.AppendChild(e1);
            lock (s_oSync)
            {
                System.IO.FileStream oFs = null;
                try
                {
                    oFs = File.Open(s_strConfigFile, FileMode.Create,FileAccess.Write,FileShare.ReadWrite);	//建立配置文件
                    m_oDocument.Save(oFs);
                }
                finally
                {
                    if (oFs!=null)
                        oFs.Close();

                }
            }
        }


        /// <summary>向配置文件写入信息</summary>
        /// <param name="pstrEntry">配置项目</param>
        /// <param name="pstrValue">值</param>
        public void SetValue(string pstrEntry, string pstrValue)
        {
            // If an inner node's entry child already equals pstrEntry, the call returns without
            // touching its value, so the first value written for an entry is kept. Example:
            // SetValue("a","1") and then SetValue("a","2") leave "1" in the file.
            XmlNode oNode = this.m_oDocument.DocumentElement.SelectSingleNode("node/node[entry="+ToXPathLiteral(pstrEntry)+"]");
            if (oNode!=null)
                return;		//项目已经存在

            oNode = m_oDocument.CreateElement("node");
            // The outer node element is a container created once; each entry becomes a node child
            // of it holding entry and value.
            if (this.m_oDocument.DocumentElement.SelectSingleNode("node")==null)
                this.m_oDocument.DocumentElement.AppendChild(m_oDocument.CreateElement("node"));
            XmlElement oEntry = m_oDocument.CreateElement("entry");
            oEntry.InnerText = pstrEntry;
            XmlElement oValue = m_oDocument.CreateElement("value");
            oValue.InnerText = pstrValue;

            oNode.AppendChild(oEntry);
            oNode.AppendChild(oValue);
            this.m_oDocument.DocumentElement.SelectSingleNode("node").AppendChild(oNode);
            lock (s_oSync)
            {
                System.IO.FileStream oFs = null;
                try
                {
                    oFs = File.Open(s_strConfigFile, FileMode.Create,FileAccess.Write,FileShare.ReadWrite);
                    m_oDocument.Save(oFs);
                }
                finally
                {
                    if (oFs!=null)
                        oFs.Close();
                }
            }        
        }

        /// <summary>向配置文件写入信息</summary>
        /// <param name="guid">GUID</param>
        /// <param name="pstrValue">值</param>
        public void SetValue(Guid guid, string pstrValue)
        {
            // Guid.ToString() gives the hyphenated lowercase form, so the same Guid always maps to
            // the same entry text.
            SetValue(guid.ToString(), pstrValue);
        }

        /// <summary>把字符串转换为XPath的字符串常量</summary>
        /// <param name="pstrValue">字符串</param>
        private static string ToXPathLiteral(string pstrValue)
        {
            // XPath 1.0 string literals have no escape sequences, so the quote character is chosen
            // to avoid the one inside the value.
            if (pstrValue == null)
                return "''";
            if (pstrValue.IndexOf('\'') < 0)
                return "'" + pstrValue + "'";
            if (pstrValue.IndexOf('"') < 0)
                return "\"" + pstrValue + "\"";
            // Reached only when both quote kinds occur: each apostrophe is spliced in as a
            // double-quoted piece. Example: a'"b becomes concat('a',"'",'"b').
            return "concat('" + pstrValue.Replace("'", "',\"'\",'") + "')";
        }


        /// <summary>重新读取配置文件</summary>
        public void Reload()
        {
            // Unlike the other file accesses this does not take s_oSync, and errors from a missing
            // or malformed file reach the caller.
            FileStream oFs = null;
            try
            {
                oFs = File.Open( s_strConfigFile,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
                m_oDocument.Load(oFs);
            }
            finally
            {
                if (oFs!=null)
                    oFs.Close();
            }        
        }

        /// <summary>添加一个备份目录（站点目录名和站点名）</summary>
        /// <param name="pstrUrl">站点目录名</param>
        /// <param name="pstrName">站点名</param>
        public void SetAccount(string pstrUrl, string pstrName)
        {
            // Requires backup/list to exist, as Initialize creates it; items are appended without
            // a duplicate check, so adding the same pair twice lists it twice.
            XmlNode oNode = m_oDocument.DocumentElement.SelectSingleNode("backup/list");
            XmlElement oItem = m_oDocument.CreateElement("item");
            XmlElement oElement = m_oDocument.CreateElement("siteurl");
            oElement.InnerText = pstrUrl;
            oItem.AppendChild(oElement);
            oElement = m_oDocument.CreateElement("sitename");
            oElement.InnerText = pstrName;
            oItem.AppendChild(oElement);
            oNode.AppendChild(oItem);
            Save();
        }

        /// <summary>清除静态目录</summary>
        public void ClearSavedLogin()
        {
            // RemoveAll leaves an empty static element, so StaticFolder then returns null; if
            // there is no static element, nothing is saved.
            XmlNode oNode = m_oDocument.DocumentElement.SelectSingleNode("static");
            if (oNode != null)
            {
                oNode.RemoveAll();
                Save();
            }
        }

        /// <summary>保存配置文件</summary>
        private void Save()
        {
            // Takes the shared lock so writes from different instances in the process do not
            // overlap; FileMode.Create truncates before the whole document is written.
            lock (s_oSync)
            {
                System.IO.FileStream oFs = null;
                try
                {
                    oFs = File.Open(s_strConfigFile, FileMode.Create,FileAccess.Write,FileShare.ReadWrite);
                    m_oDocument.Save(oFs);
                }
                finally
                {
                    if (oFs!=null)
                        oFs.Close();
                }
            }
        }

        /// <summary>清除备份信息</summary>
        public void ClearEntries()
        {
            // If backup/list is missing, a new list element is appended under the root; otherwise
            // its item children are removed. Either way the document is then written to the file.
            XmlNode oNode = m_oDocument.DocumentElement.SelectSingleNode("backup/list");

            if (oNode==null)
            {
                oNode = m_oDocument.CreateElement("list");
                m_oDocument.DocumentElement.AppendChild(oNode);
            }
            else
            {
                oNode.RemoveAll();
            }
            lock (s_oSync)
            {
                System.IO.FileStream oFs = null;
                try
                {
                    oFs = File.Open(s_strConfigFile, FileMode.Create,FileAccess.Write,FileShare.ReadWrite);
                    m_oDocument.Save(oFs);
                }
                finally
                {
                    if (oFs!=null)
                        oFs.Close();
                }
            }        
        }
        #endregion
    }
}
