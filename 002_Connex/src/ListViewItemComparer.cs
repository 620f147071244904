using System;
using System.Collections;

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

		public int Compare(object x, object y)
		{
			throw new NotImplementedException();
		}
	}
}
