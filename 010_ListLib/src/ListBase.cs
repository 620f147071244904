using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ListLib
{
	/// <summary>
	/// A result list window: a grid of rows (one a hit) and columns, with selection, sorting,
	/// printing and its place in the activation order.
	/// Row arguments named nVisual/nRow are grid (visual) row indexes; search indexes are the
	/// hits' positions in the host or local result set.
	/// </summary>
	public class ListBase : Form
	{
		private int m_nListType = 0;
		private int m_nTruncListType = 0;
		private int m_nActivationZOrder = 0;
		private bool m_bMultiSelect = false;
		private bool m_bSortSecondary = false;
		private int m_nMaxLineHeight = 0;
		private int m_nStartSearchIndex = 0;
		private int m_nTotalDataSetCount = 0;
		private string m_sSearchID = "";

		#region Properties
		/// <summary>
		/// The list's type (a DataLib.HitList.ListType value).
		/// </summary>
		public int ListType
		{
			get { return m_nListType; }
			set { m_nListType = value; }
		}

		/// <summary>
		/// The list's truncated-list type (a DataLib.OLUCBriefTruncListType or
		/// UtilityLib.TruncListType value).
		/// </summary>
		public int TruncListType
		{
			get { return m_nTruncListType; }
			set { m_nTruncListType = value; }
		}

		/// <summary>
		/// Place of the window in the activation order: 1 is the last active, 0 never counted.
		/// </summary>
		public int ActivationZOrder
		{
			get { return m_nActivationZOrder; }
		}

		/// <summary>
		/// True when several rows can be selected at once.
		/// </summary>
		public bool MultiSelect
		{
			get { return m_bMultiSelect; }
			set { m_bMultiSelect = value; }
		}

		/// <summary>
		/// True when the Latin-script form is the secondary sort key.
		/// </summary>
		public bool SortSecondary
		{
			get { return m_bSortSecondary; }
			set { m_bSortSecondary = value; }
		}

		/// <summary>
		/// The most text lines a row shows.
		/// </summary>
		public int MaxLineHeight
		{
			get { return m_nMaxLineHeight; }
			set { m_nMaxLineHeight = value; }
		}

		/// <summary>
		/// Search index of the first row of the page shown.
		/// </summary>
		public int StartSearchIndex
		{
			get { return m_nStartSearchIndex; }
			set { m_nStartSearchIndex = value; }
		}

		/// <summary>
		/// Number of hits in the whole result set.
		/// </summary>
		public int TotalDataSetCount
		{
			get { return m_nTotalDataSetCount; }
			set { m_nTotalDataSetCount = value; }
		}

		/// <summary>
		/// Id of the search whose hits the list shows.
		/// </summary>
		public string SearchID
		{
			get { return m_sSearchID; }
			set { m_sSearchID = value; }
		}

		/// <summary>
		/// The current (focused) row.
		/// </summary>
		public int CurrentRow
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Number of rows in the list.
		/// </summary>
		public int RowCount
		{
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// The column widths, as a string to save and restore.
		/// </summary>
		public string ColumnWidths
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}
		#endregion

		#region Activation order
		/// <summary>
		/// Moves the window one step back in the activation order.
		/// </summary>
		public void IncrementZOrder()
		{
			m_nActivationZOrder++;
		}

		/// <summary>
		/// Puts the window first in the activation order.
		/// </summary>
		public void ResetZOrder()
		{
			m_nActivationZOrder = 1;
		}
		#endregion

		#region Columns and rows
		/// <summary>
		/// Adds a column headed sHeading; bNumeric for a column of numbers.
		/// </summary>
		public void AddColumn(string sHeading, bool bNumeric)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Adds a row; sRow holds the cells separated by tabs.
		/// </summary>
		public void AddRow(string sRow)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Adds a row; sRow holds the cells separated by tabs. nVisibleRow is the row number
		/// shown; a hidden row (bVisible false) is not counted.
		/// </summary>
		public void AddRow(string sRow, int nVisibleRow, int nLineHeight, bool bVisible, bool bRefresh)
		{
			throw new NotImplementedException();
		}

		public void RemoveAllRows(bool bRefresh)
		{
			throw new NotImplementedException();
		}

		public void DeleteCurrentRow()
		{
			throw new NotImplementedException();
		}

		public void DeleteSelected()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Text of the cell of column sHeading in row nVisual.
		/// </summary>
		public string GetCellText(string sHeading, int nVisual)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sets the text of the cell of column sHeading in row nVisual.
		/// </summary>
		public void UpdateCellText(string sHeading, int nVisual, string sText, bool bRefresh)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows a plus sign in column nColumn for rows that open further entries.
		/// </summary>
		public void SetUsePlusSign(int nColumn)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Rebuilds the grid from its rows.
		/// </summary>
		public void ReInit()
		{
			throw new NotImplementedException();
		}

		public string GetColumnShowStates()
		{
			throw new NotImplementedException();
		}

		public void SetColumnShowStates(string sShowStates)
		{
			throw new NotImplementedException();
		}

		public string GetColumnOrder()
		{
			throw new NotImplementedException();
		}

		public void SetColumnOrder(string sOrder)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Indexes
		/// <summary>
		/// Search index of row nVisual.
		/// </summary>
		public int GetSearchIndex(int nVisual)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Row of search index nSearchIndex.
		/// </summary>
		public int GetVisualIndex(int nSearchIndex)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Index of the full record that row nRow belongs to.
		/// </summary>
		public int GetFullRecordIndex(int nRow)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// True when nRow is the last master row of the list.
		/// </summary>
		public bool IsLastMasterRow(int nRow)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Current row and selection
		public void SetCurrentRow(int nRow)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Scrolls so that the current row is in the middle of the window.
		/// </summary>
		public void CenterCurrentRow()
		{
			throw new NotImplementedException();
		}

		public void ScrollToBottom()
		{
			throw new NotImplementedException();
		}

		public int GetSelectedCount()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Rows of the selected rows.
		/// </summary>
		public int[] GetSelectedIndexs()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Search indexes of the selected rows.
		/// </summary>
		public int[] GetSelectedSearchIndexs()
		{
			throw new NotImplementedException();
		}

		public bool IsRowSelected(int nVisual)
		{
			throw new NotImplementedException();
		}

		public void SelectRow(int nVisual)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Unselects row nVisual; false when it was not unselected.
		/// </summary>
		public bool UnselectRow(int nVisual)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Clears the selection.
		/// </summary>
		public void ResetSelected()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// True when the current row is the first selected row.
		/// </summary>
		public bool IsFirstSelected()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// True when the current row is the last selected row.
		/// </summary>
		public bool IsLastSelected()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Makes the first selected row current.
		/// </summary>
		public void SetFirstSelectedRow()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Makes the next selected row current; false when there is none.
		/// </summary>
		public bool SetNextSelectedRow()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Makes the previous selected row current; false when there is none.
		/// </summary>
		public bool SetPreviousSelectedRow()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Sorting
		/// <summary>
		/// Sorts the rows by the column headed sHeading.
		/// </summary>
		public void Sort(string sHeading)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sorts the rows by the column headed sHeading, in the order eSort.
		/// </summary>
		public void Sort(string sHeading, ListSorts eSort)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Goes back to the rows' original order.
		/// </summary>
		public void ResetSortOrder()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Display and printing
		public void SetFont(Font font)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sets the culture of the window's texts.
		/// </summary>
		public void SetCulture(CultureInfo ci)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Prints the list with the template sTemplatePath.
		/// </summary>
		public void PrintList(string sTemplatePath, int nFontSize, string sPrinter, bool bPromptForPrinter)
		{
			throw new NotImplementedException();
		}
		#endregion
	}
}
