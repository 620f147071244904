using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using MacroEventLib;
using UtilityLib;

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
		private int m_nCurrentRow = -1;
		// rows added since the list was emptied; a row's full record index is its place in them
		private int m_nRowsAdded = 0;
		// column whose counts above one show a plus sign, -1 for none
		private int m_nPlusColumn = -1;
		private ArrayList m_alNumeric = new ArrayList();
		private ListView m_ListView = null;
		private CultureInfo m_ci = CultureInfo.CurrentCulture;
		private bool m_bInSelectionChange = false;

		/// <summary>
		/// One row: its cells, its place in the result set and in the rows as added.
		/// </summary>
		private class Row
		{
			public string[] saCells;
			public int nSearchIndex;
			public int nFullIndex;
			public bool bVisible;
		}

		/// <summary>
		/// Raised when the list is activated, its selection changes, a row is opened or the
		/// user pages past either end.
		/// </summary>
		public event ListEventReceiver ListEvent;

		/// <summary>
		/// Raised when the window has closed.
		/// </summary>
		public event WindowClosingEventReceiver ListClosing;

		public ListBase()
		{
			Name = GetType().Name;
			m_ListView = new ListView();
			m_ListView.Name = "ListView";
			m_ListView.View = View.Details;
			m_ListView.FullRowSelect = true;
			m_ListView.HideSelection = false;
			m_ListView.MultiSelect = false;
			m_ListView.AllowColumnReorder = true;
			m_ListView.Dock = DockStyle.Fill;
			m_ListView.SelectedIndexChanged += new EventHandler(ListView_SelectedIndexChanged);
			m_ListView.DoubleClick += new EventHandler(ListView_DoubleClick);
			m_ListView.KeyDown += new KeyEventHandler(ListView_KeyDown);
			m_ListView.ColumnClick += new ColumnClickEventHandler(ListView_ColumnClick);
			Controls.Add(m_ListView);
		}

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
			set
			{
				m_bMultiSelect = value;
				m_ListView.MultiSelect = value;
			}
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
		/// The current (focused) row; setting it selects that row alone unless several rows
		/// are selected.
		/// </summary>
		public int CurrentRow
		{
			get { return m_nCurrentRow; }
			set { SetCurrentRow(value); }
		}

		/// <summary>
		/// Number of rows in the list.
		/// </summary>
		public int RowCount
		{
			get { return m_ListView.Items.Count; }
		}

		/// <summary>
		/// The column widths, as a string to save and restore ("350|350").
		/// </summary>
		public string ColumnWidths
		{
			get
			{
				string[] saWidths = new string[m_ListView.Columns.Count];
				for (int i = 0; i < saWidths.Length; i++)
				{
					saWidths[i] = m_ListView.Columns[i].Width.ToString();
				}
				return String.Join("|", saWidths);
			}
			set
			{
				string[] saWidths = (value == null) ? new string[0] : value.Split('|');
				// Widths past the last column, or that are not numbers, are left out.
				for (int i = 0; i < saWidths.Length && i < m_ListView.Columns.Count; i++)
				{
					int nWidth;
					if (Int32.TryParse(saWidths[i], out nWidth))
					{
						m_ListView.Columns[i].Width = nWidth;
					}
				}
			}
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
			ColumnHeader column = m_ListView.Columns.Add(sHeading, 100, bNumeric ? HorizontalAlignment.Right : HorizontalAlignment.Left);
			column.Name = sHeading;
			m_alNumeric.Add(bNumeric);
		}

		/// <summary>
		/// Adds a row; sRow holds the cells separated by tabs.
		/// </summary>
		public void AddRow(string sRow)
		{
			AddRow(sRow, m_nRowsAdded + 1, 1, true, true);
		}

		/// <summary>
		/// Adds a row; sRow holds the cells separated by tabs. nVisibleRow is the row number
		/// shown; a hidden row (bVisible false) is not counted and takes the search index of the
		/// row it follows.
		/// </summary>
		public void AddRow(string sRow, int nVisibleRow, int nLineHeight, bool bVisible, bool bRefresh)
		{
			Row row = new Row();
			row.saCells = (sRow == null) ? new string[0] : sRow.Split('\t');
			row.nSearchIndex = m_nStartSearchIndex + nVisibleRow - 1;
			row.nFullIndex = m_nRowsAdded++;
			row.bVisible = bVisible;
			ListViewItem item = new ListViewItem();
			item.Tag = row;
			ShowRow(item);
			m_ListView.Items.Add(item);
		}

		public void RemoveAllRows(bool bRefresh)
		{
			m_ListView.Items.Clear();
			m_nRowsAdded = 0;
			m_nCurrentRow = -1;
		}

		public void DeleteCurrentRow()
		{
			if (m_nCurrentRow >= 0 && m_nCurrentRow < RowCount)
			{
				int nRow = m_nCurrentRow;
				m_ListView.Items.RemoveAt(nRow);
				m_nCurrentRow = -1;
				SetCurrentRow(Math.Min(nRow, RowCount - 1));
			}
		}

		public void DeleteSelected()
		{
			int[] naSelected = GetSelectedIndexs();
			for (int i = naSelected.Length - 1; i >= 0; i--)
			{
				m_ListView.Items.RemoveAt(naSelected[i]);
			}
			if (naSelected.Length > 0)
			{
				m_nCurrentRow = -1;
				SetCurrentRow(Math.Min(naSelected[0], RowCount - 1));
			}
		}

		/// <summary>
		/// Text of the cell of column sHeading in row nVisual; null when there is no such cell.
		/// </summary>
		public string GetCellText(string sHeading, int nVisual)
		{
			int nColumn = GetColumn(sHeading);
			Row row = GetRow(nVisual);
			if (nColumn < 0 || row == null)
			{
				return null;
			}
			return (nColumn < row.saCells.Length) ? row.saCells[nColumn] : "";
		}

		/// <summary>
		/// Sets the text of the cell of column sHeading in row nVisual.
		/// </summary>
		public void UpdateCellText(string sHeading, int nVisual, string sText, bool bRefresh)
		{
			int nColumn = GetColumn(sHeading);
			Row row = GetRow(nVisual);
			if (nColumn < 0 || row == null)
			{
				return;
			}
			if (nColumn >= row.saCells.Length)
			{
				string[] saCells = new string[nColumn + 1];
				row.saCells.CopyTo(saCells, 0);
				row.saCells = saCells;
			}
			row.saCells[nColumn] = sText;
			ShowRow(m_ListView.Items[nVisual]);
		}

		/// <summary>
		/// Shows a plus sign in column nColumn for rows whose count there is more than one: they
		/// open further entries.
		/// </summary>
		public void SetUsePlusSign(int nColumn)
		{
			m_nPlusColumn = nColumn;
			ReInit();
		}

		/// <summary>
		/// Shows every row again from its cells.
		/// </summary>
		public void ReInit()
		{
			m_ListView.BeginUpdate();
			foreach (ListViewItem item in m_ListView.Items)
			{
				ShowRow(item);
			}
			m_ListView.EndUpdate();
		}

		/// <summary>
		/// "1" for each shown column, "0" for each hidden one (a column of no width), joined by pipes.
		/// </summary>
		public string GetColumnShowStates()
		{
			string[] saStates = new string[m_ListView.Columns.Count];
			for (int i = 0; i < saStates.Length; i++)
			{
				saStates[i] = (m_ListView.Columns[i].Width > 0) ? "1" : "0";
			}
			return String.Join("|", saStates);
		}

		public void SetColumnShowStates(string sShowStates)
		{
			string[] saStates = (sShowStates == null) ? new string[0] : sShowStates.Split('|');
			for (int i = 0; i < saStates.Length && i < m_ListView.Columns.Count; i++)
			{
				ColumnHeader column = m_ListView.Columns[i];
				if (saStates[i] == "0")
				{
					column.Width = 0;
				}
				else if (column.Width == 0)
				{
					column.Width = 100;
				}
			}
		}

		/// <summary>
		/// The display position of each column, joined by pipes ("0|2|1").
		/// </summary>
		public string GetColumnOrder()
		{
			string[] saOrder = new string[m_ListView.Columns.Count];
			for (int i = 0; i < saOrder.Length; i++)
			{
				saOrder[i] = m_ListView.Columns[i].DisplayIndex.ToString();
			}
			return String.Join("|", saOrder);
		}

		public void SetColumnOrder(string sOrder)
		{
			string[] saOrder = (sOrder == null) ? new string[0] : sOrder.Split('|');
			// An order that does not name every column once is not applied.
			if (saOrder.Length != m_ListView.Columns.Count)
			{
				return;
			}
			int[] naOrder = new int[saOrder.Length];
			bool[] baSeen = new bool[saOrder.Length];
			for (int i = 0; i < saOrder.Length; i++)
			{
				if (!Int32.TryParse(saOrder[i], out naOrder[i]) || naOrder[i] < 0 || naOrder[i] >= saOrder.Length || baSeen[naOrder[i]])
				{
					return;
				}
				baSeen[naOrder[i]] = true;
			}
			for (int i = 0; i < naOrder.Length; i++)
			{
				m_ListView.Columns[i].DisplayIndex = naOrder[i];
			}
		}
		#endregion

		#region Indexes
		/// <summary>
		/// Search index of row nVisual; -1 when there is no such row.
		/// </summary>
		public int GetSearchIndex(int nVisual)
		{
			Row row = GetRow(nVisual);
			return (row == null) ? -1 : row.nSearchIndex;
		}

		/// <summary>
		/// Row of search index nSearchIndex; -1 when no row has it.
		/// </summary>
		public int GetVisualIndex(int nSearchIndex)
		{
			for (int i = 0; i < RowCount; i++)
			{
				Row row = GetRow(i);
				if (row.bVisible && row.nSearchIndex == nSearchIndex)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Index of the full record that row nRow belongs to: the row's place among the rows as
		/// they were added, whatever the sort.
		/// </summary>
		public int GetFullRecordIndex(int nRow)
		{
			Row row = GetRow(nRow);
			return (row == null) ? -1 : row.nFullIndex;
		}

		/// <summary>
		/// True when no counted (master) row follows nRow.
		/// </summary>
		public bool IsLastMasterRow(int nRow)
		{
			for (int i = Math.Max(nRow + 1, 0); i < RowCount; i++)
			{
				if (GetRow(i).bVisible)
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		#region Current row and selection
		/// <summary>
		/// Makes nRow the current row and shows it; it becomes the only selected row unless
		/// several rows are selected.
		/// </summary>
		public void SetCurrentRow(int nRow)
		{
			if (nRow < 0 || nRow >= RowCount)
			{
				return;
			}
			m_nCurrentRow = nRow;
			ListViewItem item = m_ListView.Items[nRow];
			m_bInSelectionChange = true;
			if (GetSelectedCount() <= 1)
			{
				m_ListView.SelectedItems.Clear();
				item.Selected = true;
			}
			item.Focused = true;
			m_bInSelectionChange = false;
			item.EnsureVisible();
			FireListEvent(ListEventArgs.ListEventType.SELECTIONCHANGE);
		}

		/// <summary>
		/// Scrolls so that the current row is in the middle of the window.
		/// </summary>
		public void CenterCurrentRow()
		{
			if (m_nCurrentRow < 0)
			{
				return;
			}
			int nItemHeight = (RowCount > 0) ? Math.Max(m_ListView.GetItemRect(0).Height, 1) : 1;
			int nHalf = m_ListView.ClientSize.Height / nItemHeight / 2;
			m_ListView.EnsureVisible(Math.Min(RowCount - 1, m_nCurrentRow + nHalf));
			m_ListView.EnsureVisible(Math.Max(0, m_nCurrentRow - nHalf));
		}

		/// <summary>
		/// Makes the last row current and scrolls to it.
		/// </summary>
		public void ScrollToBottom()
		{
			SetCurrentRow(RowCount - 1);
		}

		public int GetSelectedCount()
		{
			return m_ListView.SelectedIndices.Count;
		}

		/// <summary>
		/// Rows of the selected rows, first to last.
		/// </summary>
		public int[] GetSelectedIndexs()
		{
			int[] naSelected = new int[m_ListView.SelectedIndices.Count];
			m_ListView.SelectedIndices.CopyTo(naSelected, 0);
			Array.Sort(naSelected);
			return naSelected;
		}

		/// <summary>
		/// Search indexes of the selected rows.
		/// </summary>
		public int[] GetSelectedSearchIndexs()
		{
			int[] naSelected = GetSelectedIndexs();
			for (int i = 0; i < naSelected.Length; i++)
			{
				naSelected[i] = GetSearchIndex(naSelected[i]);
			}
			return naSelected;
		}

		public bool IsRowSelected(int nVisual)
		{
			return nVisual >= 0 && nVisual < RowCount && m_ListView.Items[nVisual].Selected;
		}

		/// <summary>
		/// Adds row nVisual to the selection (a single-selection list selects it alone) and
		/// makes it current.
		/// </summary>
		public void SelectRow(int nVisual)
		{
			if (nVisual < 0 || nVisual >= RowCount)
			{
				return;
			}
			m_ListView.Items[nVisual].Selected = true;
			SetCurrentRow(nVisual);
		}

		/// <summary>
		/// Unselects row nVisual; false when it was not selected.
		/// </summary>
		public bool UnselectRow(int nVisual)
		{
			if (!IsRowSelected(nVisual))
			{
				return false;
			}
			m_ListView.Items[nVisual].Selected = false;
			return true;
		}

		/// <summary>
		/// Leaves only the current row selected.
		/// </summary>
		public void ResetSelected()
		{
			m_bInSelectionChange = true;
			m_ListView.SelectedItems.Clear();
			m_bInSelectionChange = false;
			SetCurrentRow(m_nCurrentRow);
		}

		/// <summary>
		/// True when the current row is the first selected row.
		/// </summary>
		public bool IsFirstSelected()
		{
			int[] naSelected = GetSelectedIndexs();
			return naSelected.Length > 0 && naSelected[0] == m_nCurrentRow;
		}

		/// <summary>
		/// True when the current row is the last selected row.
		/// </summary>
		public bool IsLastSelected()
		{
			int[] naSelected = GetSelectedIndexs();
			return naSelected.Length > 0 && naSelected[naSelected.Length - 1] == m_nCurrentRow;
		}

		/// <summary>
		/// Makes the first selected row current.
		/// </summary>
		public void SetFirstSelectedRow()
		{
			int[] naSelected = GetSelectedIndexs();
			if (naSelected.Length > 0)
			{
				SetCurrentRow(naSelected[0]);
			}
		}

		/// <summary>
		/// Makes the next selected row current; false when there is none.
		/// </summary>
		public bool SetNextSelectedRow()
		{
			foreach (int nRow in GetSelectedIndexs())
			{
				if (nRow > m_nCurrentRow)
				{
					SetCurrentRow(nRow);
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Makes the previous selected row current; false when there is none.
		/// </summary>
		public bool SetPreviousSelectedRow()
		{
			int[] naSelected = GetSelectedIndexs();
			for (int i = naSelected.Length - 1; i >= 0; i--)
			{
				if (naSelected[i] < m_nCurrentRow)
				{
					SetCurrentRow(naSelected[i]);
					return true;
				}
			}
			return false;
		}
		#endregion

		#region Sorting
		/// <summary>
		/// Sorts the rows by the column headed sHeading, ascending, or descending when they are
		/// sorted ascending by it already.
		/// </summary>
		public void Sort(string sHeading)
		{
			int nColumn = GetColumn(sHeading);
			bool bAscending = (m_nSortColumn != nColumn || m_eSort != ListSorts.Ascending);
			Sort(sHeading, bAscending ? ListSorts.Ascending : ListSorts.Descending);
		}

		/// <summary>
		/// Sorts the rows by the column headed sHeading, in the order eSort. The current row
		/// stays current.
		/// </summary>
		public void Sort(string sHeading, ListSorts eSort)
		{
			int nColumn = GetColumn(sHeading);
			if (nColumn < 0)
			{
				return;
			}
			m_nSortColumn = nColumn;
			m_eSort = eSort;
			OrderRows(new RowComparer(this, nColumn, eSort));
		}

		/// <summary>
		/// Goes back to the rows' original order.
		/// </summary>
		public void ResetSortOrder()
		{
			m_nSortColumn = -1;
			m_eSort = ListSorts.None;
			OrderRows(new RowComparer(this, -1, ListSorts.Ascending));
		}

		private int m_nSortColumn = -1;
		private ListSorts m_eSort = ListSorts.None;

		/// <summary>
		/// Compares rows by the cells of one column (in a numeric column numbers as numbers, before
		/// the cells without one), in the order asked for, then by their original place; column
		/// -1 compares by the original place alone.
		/// </summary>
		private class RowComparer : IComparer
		{
			private ListBase m_List;
			private int m_nColumn;
			private int m_nDirection;

			public RowComparer(ListBase list, int nColumn, ListSorts eSort)
			{
				m_List = list;
				m_nColumn = nColumn;
				m_nDirection = (eSort == ListSorts.Descending) ? -1 : 1;
			}

			public int Compare(object x, object y)
			{
				Row rowX = (Row)((ListViewItem)x).Tag;
				Row rowY = (Row)((ListViewItem)y).Tag;
				int nResult = 0;
				if (m_nColumn >= 0)
				{
					string sX = (m_nColumn < rowX.saCells.Length) ? rowX.saCells[m_nColumn] : "";
					string sY = (m_nColumn < rowY.saCells.Length) ? rowY.saCells[m_nColumn] : "";
					double dX, dY;
					bool bNumberX = (bool)m_List.m_alNumeric[m_nColumn] && Double.TryParse(sX, out dX);
					bool bNumberY = (bool)m_List.m_alNumeric[m_nColumn] && Double.TryParse(sY, out dY);
					if (bNumberX && bNumberY)
					{
						nResult = Double.Parse(sX).CompareTo(Double.Parse(sY));
					}
					else if (bNumberX || bNumberY)
					{
						// In a column of numbers a cell without one comes after them.
						nResult = bNumberX ? -1 : 1;
					}
					else
					{
						nResult = String.Compare(sX, sY, true, m_List.m_ci);
					}
					nResult *= m_nDirection;
				}
				return (nResult != 0) ? nResult : rowX.nFullIndex.CompareTo(rowY.nFullIndex);
			}
		}

		private void OrderRows(IComparer comparer)
		{
			ListViewItem current = (m_nCurrentRow >= 0 && m_nCurrentRow < RowCount) ? m_ListView.Items[m_nCurrentRow] : null;
			ListViewItem[] items = new ListViewItem[RowCount];
			m_ListView.Items.CopyTo(items, 0);
			Array.Sort(items, comparer);
			m_ListView.BeginUpdate();
			m_ListView.Items.Clear();
			m_ListView.Items.AddRange(items);
			m_ListView.EndUpdate();
			m_nCurrentRow = -1;
			if (current != null)
			{
				SetCurrentRow(current.Index);
			}
		}
		#endregion

		#region Display and printing
		public void SetFont(Font font)
		{
			if (font != null)
			{
				m_ListView.Font = font;
			}
		}

		/// <summary>
		/// Sets the culture the list compares its texts in when it sorts.
		/// </summary>
		public void SetCulture(CultureInfo ci)
		{
			if (ci != null)
			{
				m_ci = ci;
			}
		}

		/// <summary>
		/// Prints the list with the template sTemplatePath, a style sheet for a document of the
		/// list: its title, the headings of the columns shown, in the order shown, and the rows.
		/// </summary>
		public void PrintList(string sTemplatePath, int nFontSize, string sPrinter, bool bPromptForPrinter)
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("list");
			root.SetAttribute("title", Text);
			root.SetAttribute("recfont", m_ListView.Font.Name);
			root.SetAttribute("recsize", nFontSize.ToString(CultureInfo.InvariantCulture));
			doc.AppendChild(root);
			ArrayList alColumns = new ArrayList();
			foreach (ColumnHeader column in m_ListView.Columns)
			{
				if (column.Width > 0)
				{
					alColumns.Add(column);
				}
			}
			alColumns.Sort(new ColumnOrderComparer());
			XmlElement heading = doc.CreateElement("heading");
			root.AppendChild(heading);
			foreach (ColumnHeader column in alColumns)
			{
				heading.AppendChild(doc.CreateElement("cell")).InnerText = column.Text;
			}
			foreach (ListViewItem item in m_ListView.Items)
			{
				XmlElement row = doc.CreateElement("row");
				root.AppendChild(row);
				foreach (ColumnHeader column in alColumns)
				{
					row.AppendChild(doc.CreateElement("cell")).InnerText =
						(column.Index < item.SubItems.Count) ? item.SubItems[column.Index].Text : "";
				}
			}
			using (PrintingDlg printSession = new PrintingDlg())
			{
				printSession.PrinterName = sPrinter;
				printSession.Print(doc, sTemplatePath, bPromptForPrinter);
			}
		}

		private class ColumnOrderComparer : IComparer
		{
			public int Compare(object x, object y)
			{
				return ((ColumnHeader)x).DisplayIndex.CompareTo(((ColumnHeader)y).DisplayIndex);
			}
		}
		#endregion

		#region Rows shown and events
		private Row GetRow(int nVisual)
		{
			return (nVisual >= 0 && nVisual < RowCount) ? (Row)m_ListView.Items[nVisual].Tag : null;
		}

		private int GetColumn(string sHeading)
		{
			for (int i = 0; i < m_ListView.Columns.Count; i++)
			{
				if (m_ListView.Columns[i].Text == sHeading)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// Puts the row's cells into its item, one for each column, with the plus sign where the
		/// count is more than one.
		/// </summary>
		private void ShowRow(ListViewItem item)
		{
			Row row = (Row)item.Tag;
			int nColumns = Math.Max(m_ListView.Columns.Count, 1);
			string[] saTexts = new string[nColumns];
			for (int i = 0; i < nColumns; i++)
			{
				saTexts[i] = (i < row.saCells.Length) ? row.saCells[i] : "";
				int nCount;
				if (i == m_nPlusColumn && Int32.TryParse(saTexts[i], out nCount) && nCount > 1)
				{
					saTexts[i] = "+ " + saTexts[i];
				}
			}
			item.SubItems.Clear();
			item.Text = saTexts[0];
			for (int i = 1; i < nColumns; i++)
			{
				item.SubItems.Add(saTexts[i]);
			}
		}

		private void FireListEvent(ListEventArgs.ListEventType eType)
		{
			FireListEvent(eType, false);
		}

		private void FireListEvent(ListEventArgs.ListEventType eType, bool bActivated)
		{
			if (ListEvent == null)
			{
				return;
			}
			ListEventArgs e = new ListEventArgs();
			e.Type = eType;
			e.Item = m_nCurrentRow;
			e.ListType = m_nListType;
			e.DataSetcount = m_nTotalDataSetCount;
			e.ListCount = RowCount;
			e.Activated = bActivated;
			Row row = GetRow(m_nCurrentRow);
			if (row != null && row.saCells.Length > 0)
			{
				e.AuthExpandedBrowseTerm = row.saCells[0];
			}
			ListEvent(this, e);
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			FireListEvent(ListEventArgs.ListEventType.ACTIVATE, true);
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			FireListEvent(ListEventArgs.ListEventType.ACTIVATE, false);
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			if (ListClosing != null)
			{
				ListClosing(this, e);
			}
		}

		private void ListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListViewItem focused = m_ListView.FocusedItem;
			if (m_bInSelectionChange || focused == null || !focused.Selected)
			{
				return;
			}
			m_nCurrentRow = focused.Index;
			FireListEvent(ListEventArgs.ListEventType.SELECTIONCHANGE);
		}

		/// <summary>
		/// Opens the record of the current row.
		/// </summary>
		private void OpenCurrentRow()
		{
			if (m_nCurrentRow >= 0)
			{
				FireListEvent(ListEventArgs.ListEventType.RECORDCLICK);
			}
		}

		private void ListView_DoubleClick(object sender, EventArgs e)
		{
			OpenCurrentRow();
		}

		/// <summary>
		/// Enter opens the current row; Down or Page Down on the last row asks for the next page,
		/// Up or Page Up on the first row for the previous one.
		/// </summary>
		private void ListView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				OpenCurrentRow();
			}
			else if ((e.KeyCode == Keys.Down || e.KeyCode == Keys.PageDown) && m_nCurrentRow == RowCount - 1)
			{
				e.Handled = true;
				FireListEvent(ListEventArgs.ListEventType.PAGEDOWN);
			}
			else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.PageUp) && m_nCurrentRow == 0)
			{
				e.Handled = true;
				FireListEvent(ListEventArgs.ListEventType.PAGEUP);
			}
		}

		private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			Sort(m_ListView.Columns[e.Column].Text);
		}
		#endregion
	}
}
