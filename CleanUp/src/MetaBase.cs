/*
 * Loads metabase.dat from a directory as XML and lists its Profile entries by user ID. A missing
 * or failed load leaves the document empty, so both properties report nothing; a successful load
 * keeps the read stream open until CloseFile.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml;
using System.Collections;
namespace CleanUp {
public class MetaBase
{
	private static object _syncRoot=new object();
	private XmlDocument _xmlDoc;
	private FileStream _fs;

	public int ProfileCount{
		get{
			// No document was loaded when the file was missing or unreadable.
			if(_xmlDoc.DocumentElement==null){
				return 0;
			}
			// Counts all Profile nodes, even those without a UserID, so this can exceed
			// Profiles.Count.
			XmlNodeList _nodeList=_xmlDoc.DocumentElement.SelectNodes("./Profiles/Profile");
			return _nodeList.Count;
		}
	}

	public ArrayList Profiles{
		get{
			ArrayList _profiles=new ArrayList();
			if(_xmlDoc.DocumentElement==null){
				return _profiles;
			}
			XmlNodeList _nodeList=_xmlDoc.DocumentElement.SelectNodes("./Profiles/Profile");
			foreach(XmlNode _xmlNode in _nodeList){
				XmlNode _node=_xmlNode.SelectSingleNode("./UserID");
				string _userName=(_node==null)?"":_node.InnerText.Trim();
				// Profiles whose UserID is missing or only whitespace are skipped.
				if(_userName.Length>0){
					Hashtable _htable=new Hashtable(1);
					_htable[ConfigItemNames.UserID]=_userName;
					_profiles.Add(_htable);
				}
			}
			return _profiles;
		}
	}

	public static object SyncRoot{
		get{
			return _syncRoot;
		}
	}

	public void CloseFile(){
		if(_fs!=null){
			_fs.Close();
		}
	}

	public MetaBase(string _filePath){
		// The name is appended as is, so the directory must already end with a separator.
		_filePath=_filePath+"metabase.dat";
		_xmlDoc = new XmlDocument();
		if(File.Exists(_filePath)){
			lock(_syncRoot){
				_fs=null;
				try{
					_fs = File.Open(_filePath,FileMode.Open,FileAccess.Read,FileShare.ReadWrite);
					_xmlDoc.Load(_fs);
				}catch(Exception ex){
					if(_fs!=null){
						_fs.Close();
					}
					Trace.WriteLine(ex);
				}
			}
		}
	}
}
}
