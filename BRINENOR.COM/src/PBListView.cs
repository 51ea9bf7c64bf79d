using System; 
using System.Runtime.InteropServices; 
using System.Windows.Forms; 
namespace BRINENOR.COM { 
	/// <summary> 
	/// PBListView is a derived class of System.Windows.Forms.ListView 
	/// that is specifically designed to work with the ProgressBox class. 
	/// The ProgressBox shows progress bars within the ListView, and as 
	/// such has to update the ProgressBoxes on certain events. 
	/// </summary> 
	[ComVisibleAttribute(false)] 
	public class PBListView : System.Windows.Forms.ListView { 
		public PBListView() {
		} 
		[ComVisibleAttribute(false)] 
		public delegate void ProgressRefreshHandler(); 
		public event PBListView.ProgressRefreshHandler ProgressChanged; 
		internal event BRINENOR.Common.Utility.SimpleCallback Destroying; 
		private int progressColumn = 2; 
		public int ProgressColumn {
			get {
				return progressColumn; 
			}
			set {
				progressColumn = value; 
			}
		} 
		/// <summary> 
		/// Since the client wants to draw immediately, 
		/// we need to create the handle of the listview before it has 
		/// actually been shown on the form. This method does exactly this. 
		/// </summary> 
		internal void EnsureHandle() { 
			base.CreateHandle(); 
		} 
		protected override void OnHandleDestroyed(System.EventArgs e) {
			try {
				System.Threading.Monitor.Enter(this); 
				try {
					// a handle recreated for a style change keeps its items 
					if (!RecreatingHandle) {
						Items.Clear(); 
					}
				} finally {
					System.Threading.Monitor.Exit(this); 
				} 
			}
			catch (System.Exception m) {
				System.Diagnostics.Trace.WriteLine("7043: " + m.ToString()); 
			} 
			base.OnHandleDestroyed(e); 
		} 
		/// <summary> 
		/// The progress boxes follow their columns when one is resized 
		/// </summary> 
		protected override void OnColumnWidthChanged(System.Windows.Forms.ColumnWidthChangedEventArgs e) {
			base.OnColumnWidthChanged(e); 
			if (ProgressChanged != null) { 
				ProgressChanged(); 
			} 
		} 
		/// <summary> 
		/// Raises the destroy event when the control receives WM_DESTROY (not when 
		/// the handle is only recreated), passes messages on to the ListView while 
		/// it has a handle, and raises the progress event after a scroll 
		/// (WM_HSCROLL, WM_VSCROLL, WM_MOUSEWHEEL) 
		/// </summary> 
		/// <param name="m"></param> 
		protected override void WndProc(ref System.Windows.Forms.Message m) {
			try {
				if (m.Msg == 2 && Destroying != null && !RecreatingHandle) { 
					Destroying(); 
				} 
				if (!Handle.Equals(System.IntPtr.Zero)) { 
					base.WndProc(ref m); 
				} 
				if ((m.Msg == 0x114 || m.Msg == 0x115 || m.Msg == 0x20A) && ProgressChanged != null) { 
					ProgressChanged(); 
				} 
			}
			catch (System.Exception e) {
				System.Diagnostics.Trace.WriteLine("7074: " + e.ToString()); 
			} 
		} 
	} 
} 
