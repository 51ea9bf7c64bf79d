/*
 * Sorts ListView items by one column in the set order. Column 1 is compared as a number built from
 * its digits, column 3 as a date, and any other column as case-insensitive text. With Order left
 * at None, or when any step throws, every pair compares equal.
 */
namespace BRINENOR.COM
{
	using System;
	using System.Text;
	using System.Windows.Forms;
	using System.Collections;
	using System.Diagnostics;

	internal class ListViewItemComparer : System.Collections.IComparer
	{
		private int _iColumn;
		private System.Windows.Forms.SortOrder _order;
		private System.Collections.CaseInsensitiveComparer _comparer;

		public ListViewItemComparer()
		{
			this._iColumn = 0;
			this._order = SortOrder.None;
			this._comparer = new System.Collections.CaseInsensitiveComparer();
		}

		public int Compare(object x, object y)
		{
			try{
				int result;
				ListViewItem itemX = (ListViewItem)x;
				ListViewItem itemY = (ListViewItem)y;

				if(this._iColumn == 1){
					long lX = this.getnumber(itemX.SubItems[_iColumn].Text);
					long lY = this.getnumber(itemY.SubItems[_iColumn].Text);
					if(lX == lY){
						result = 0;
					} else if(lX > lY){
						result = 1;
					} else {
						result = -1;
					}
				} else if(this._iColumn == 3){
					// Both texts are parsed with Convert.ToDateTime; text that can't be parsed
					// throws, and the pair then counts as equal.
					result = DateTime.Compare(Convert.ToDateTime(itemX.SubItems[_iColumn].Text), Convert.ToDateTime(itemY.SubItems[_iColumn].Text));
				} else {
					result = this._comparer.Compare(itemX.SubItems[_iColumn].Text, itemY.SubItems[_iColumn].Text);
				}

				if(this._order == SortOrder.Ascending){
					return result;
				}
				if(this._order == SortOrder.Descending){
					// Negating the result reverses the order without repeating the column-specific
					// comparison.
					return -result;
				}
				return 0;
			} catch (Exception ex) {
				Trace.WriteLine("7032: " + ex.ToString());
				return 0;
			}
		}

		public int SortColumn
		{
			set {this._iColumn = value;}
			get {return this._iColumn;}
		}

		public System.Windows.Forms.SortOrder Order
		{
			set {this._order = value;}
			get {return this._order;}
		}

		/// <summary>
		/// Keeps only the digit characters and parses them, so "1,024 KB" gives 1024 and "-5" gives
		/// 5. Text with no digits gives 0, and so does text whose digits overflow a long and throw.
		/// </summary>
		private long getnumber(string sText)
		{
			try{
				StringBuilder sb = new StringBuilder();
				foreach(char c in sText){
					if(char.IsDigit(c)){
						sb.Append(c);
					}
				}
				if(sb.Length > 0){
					return Convert.ToInt64(sb.ToString());
				}
			} catch (Exception ex) {
				Trace.WriteLine("7033: " + ex.ToString());
			}
			return 0L;
		}
	}
}
