namespace BRINENOR.COM { 
	using System.Runtime.InteropServices; 
	/// <summary> 
	/// This is the interface exported by VelvaDex COM components 
	/// </summary> 
	[ComVisibleAttribute(true)] 
	public interface IVelvaDexEngineCOM { 
		bool IsSDFolder(string Path); 
		void ShareFolder(string szFolderName); 
		void UnshareFolder(string szFolderName); 
		void ManageFolders(); 
		void ManageMembers(); 
		bool IsLoggedOn(); 
	} 
} 
