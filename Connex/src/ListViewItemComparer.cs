using System;
using System.Collections;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Compares list view items by the text of one column.
	/// </summary>
	internal class ListViewItemComparer : IComparer
	{
		private int m_nColumn;

		public ListViewItemComparer()
		{
			m_nColumn = 0;
		}

		public ListViewItemComparer(int nColumn)
		{
			m_nColumn = nColumn;
		}

		/// <summary>
		/// Orders two items by their texts in the column, ignoring case, in the sort order of
		/// their list view; an item without that column has an empty text there.
		/// </summary>
		public int Compare(object x, object y)
		{
			ListViewItem itemX = (ListViewItem)x;
			int nResult = String.Compare(ColumnText(itemX), ColumnText((ListViewItem)y), true);
			if (itemX.ListView != null && itemX.ListView.Sorting == SortOrder.Descending)
			{
				nResult = -nResult;
			}
			return nResult;
		}

		private string ColumnText(ListViewItem item)
		{
			return (m_nColumn < item.SubItems.Count) ? item.SubItems[m_nColumn].Text : "";
		}
	}
}
