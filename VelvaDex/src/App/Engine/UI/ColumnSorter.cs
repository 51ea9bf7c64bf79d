namespace App.Engine.UI
{
	using System;
	using System.Collections;
	using System.Diagnostics;
	using System.Windows.Forms;

	/// <summary>
	/// Sorts list view rows on one column: as numbers when both texts are numbers, as dates when
	/// both are dates, else as text.
	/// </summary>
	internal class ColumnSorter : IComparer
	{
		private int _iColumn;
		private SortOrder _order;
		private CaseInsensitiveComparer _comparer;

		public ColumnSorter()
		{
			this._iColumn = 0;
			this._order = SortOrder.None;
			this._comparer = new CaseInsensitiveComparer();
		}

		public int Compare(object x, object y)
		{
			try{
				int result;
				string textX = ((ListViewItem)x).SubItems[_iColumn].Text;
				string textY = ((ListViewItem)y).SubItems[_iColumn].Text;
				long lX, lY;
				DateTime dX, dY;

				if(long.TryParse(textX, out lX) && long.TryParse(textY, out lY)){
					result = lX.CompareTo(lY);
				} else if(DateTime.TryParse(textX, out dX) && DateTime.TryParse(textY, out dY)){
					result = DateTime.Compare(dX, dY);
				} else {
					result = this._comparer.Compare(textX, textY);
				}

				if(this._order == SortOrder.Ascending){
					return result;
				}
				if(this._order == SortOrder.Descending){
					return -result;
				}
				return 0;
			} catch (Exception ex) {
				Trace.WriteLine("9078: " + ex.ToString());
				return 0;
			}
		}

		public int SortColumn
		{
			set {this._iColumn = value;}
			get {return this._iColumn;}
		}

		public SortOrder Order
		{
			set {this._order = value;}
			get {return this._order;}
		}
	}
}
