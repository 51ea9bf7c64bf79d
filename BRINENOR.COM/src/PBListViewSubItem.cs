using System; 
using System.Runtime.InteropServices; 
using System.Windows.Forms; 
namespace BRINENOR.COM { 
	/// <summary> 
	/// A SubItem that is designed to work with the ProgressBox. 
	/// This SubItem has to be a child of the ListViewItem class 
	/// and must be held seperate from the normal SubItem structure 
	/// in the ListView - this is done by having a reference to the 
	/// GdiControl that contains the ProgressBar. 
	/// </summary> 
	[ComVisibleAttribute(false)] 
	public class PBListViewSubItem : System.Windows.Forms.ListViewItem.ListViewSubItem { 
		private int columnIndex; 
		private System.Windows.Forms.ListViewItem item; 
		private System.Windows.Forms.ListView listView; 
		// we need to know where to draw the ProgressBar 
		private ProgressBox progressBox = null; 
		public PBListViewSubItem(System.Windows.Forms.ListViewItem lvi) : base(lvi, "") { 
			item = lvi; 
			columnIndex = lvi.SubItems.Count; 
		} 
		public PBListViewSubItem(System.Windows.Forms.ListViewItem lvi, string text) : base(lvi, text) { 
			item = lvi; 
			columnIndex = lvi.SubItems.Count; 
		} 
		/// <summary> 
		/// Begin the progressbar task that will draw the progress 
		/// bar subitem to the view 
		/// 
		/// This call is send to the ProgressBox control to initialize 
		/// </summary> 
		/// <param name="percent"></param> 
		public void ShowProgress(int percent) {
			try {
				if (item == null) { 
					RemoveProgressBox(); 
					return; 
				} 
				if (progressBox == null) { 
					listView = item.ListView; 
					progressBox = new ProgressBox(percent); 
					listView.Controls.Add(progressBox); 
					// delegate to recieve update events 
					((PBListView)listView).ProgressChanged += new PBListView.ProgressRefreshHandler(PositionProgressBox); 
				} 
				progressBox.Percent = percent;
				PositionProgressBox(); 
			}
			catch (System.Exception e) {
				System.Diagnostics.Trace.WriteLine("7034: " + e.ToString()); 
			} 
		} 
		/// <summary> 
		/// Update the progresbar control 
		/// This call is send to the ProgressBox control to update 
		/// </summary> 
		public void PositionProgressBox() {
			try {
				if (item == null) { 
					RemoveProgressBox(); 
					return; 
				} 
				if (progressBox == null) { 
					listView = item.ListView; 
					// create the box structure 
					progressBox = new ProgressBox(); 
					listView.Controls.Add(progressBox); 
					// allow the listview to update the box 
					((PBListView)listView).ProgressChanged += new PBListView.ProgressRefreshHandler(PositionProgressBox); 
				} 
				if ((listView.TopItem) != null) { 
					System.Drawing.Rectangle bounds = item.Bounds; 
					int top = bounds.Y + 1; 
					int height = bounds.Height - 2; 
					int left = bounds.X; 
					int index; 
					for (index = 0; index < columnIndex; index++) {
						left += listView.Columns[index].Width; 
					}
					left += 2; 
					ColumnHeader column = listView.Columns[columnIndex]; 
					int width = column.Width - 4; 
					// make the box the same height as the subitem 
					// and resize the width to the same size as the column 
					if ((listView.TopItem).Bounds.Y <= bounds.Y) { 
						progressBox.Size = new System.Drawing.Size(width, height); 
						progressBox.Location = new System.Drawing.Point(left, top); 
						progressBox.Show(); 
					}
					else {
						progressBox.Hide(); 
					} 
				} 
				else {
					RemoveProgressBox(); 
					return; 
				} 
			}
			catch (System.Exception ex) {
				System.Diagnostics.Trace.WriteLine("7035: " + ex.ToString()); 
			} 
		} 
		public void RemoveProgressBox() {
			try {
				if (progressBox == null) { 
					return; 
				} 
				if (listView != null) { 
					// stop receiving update events 
					((PBListView)listView).ProgressChanged -= new PBListView.ProgressRefreshHandler(PositionProgressBox); 
					listView.Controls.Remove(progressBox); 
				} 
				progressBox.Visible = false; 
				progressBox.Dispose(); 
				progressBox = null; 
			}
			catch (System.Exception e) {
				System.Diagnostics.Trace.WriteLine("7036: " + e.ToString()); 
			} 
		} 
	} 
} 
