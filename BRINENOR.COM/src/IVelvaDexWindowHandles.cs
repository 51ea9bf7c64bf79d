/*
 * Declares a COM-visible contract for two window handles, tab and list sizing, caller
 * registration, engine connection and a path value.
 */
using System; 
using System.Runtime.InteropServices; 
namespace BRINENOR.COM { 
	[ComVisibleAttribute(true)] 
	public interface IVelvaDexWindowHandles { 
		System.IntPtr TabWindowHandle { get; } 
		System.IntPtr ListContainerHandle { get; } 
		void ResizeTabControl(int height, int width, int offset); 
		void ListViewRectangle(ref int height, ref int width); 
		void RegisterCaller(); 
		void UnregisterCaller(); 
		void ConnectToEngine(); 
		/// <summary>
		/// Path has only a setter, so it can't be read back through this interface.
		/// </summary>
		string Path { set; } 
	} 
} 
