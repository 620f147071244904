using System;
using System.Windows.Forms;

namespace MacroEventLib
{
	/// <summary>
	/// Arguments of an event raised by a result list window.
	/// </summary>
	public class ListEventArgs : EventArgs
	{
		public enum ListEventType
		{
			ACTIVATE,
			SELECTIONCHANGE,
			RECORDCLICK,
			PAGEDOWN,
			PAGEUP,
			APPLYCD,
			AUTHEXPANDEDIRREF
		}

		private ListEventType m_eType;
		private int m_nItem;
		private int m_nListType;
		private int m_nDataSetCount;
		private int m_nListCount;
		private bool m_bActivated;
		private string m_sAuthExpandedBrowseTerm;
		private int m_nCDFieldsToApply;

		/// <summary>
		/// What happened in the list.
		/// </summary>
		public ListEventType Type
		{
			get { return m_eType; }
			set { m_eType = value; }
		}

		/// <summary>
		/// The visual row index of the item the event concerns.
		/// </summary>
		public int Item
		{
			get { return m_nItem; }
			set { m_nItem = value; }
		}

		/// <summary>
		/// The list's type (a DataLib.HitList.ListType value).
		/// </summary>
		public int ListType
		{
			get { return m_nListType; }
			set { m_nListType = value; }
		}

		/// <summary>
		/// The number of entries in the whole result set.
		/// </summary>
		public int DataSetcount
		{
			get { return m_nDataSetCount; }
			set { m_nDataSetCount = value; }
		}

		/// <summary>
		/// The number of rows loaded in the list.
		/// </summary>
		public int ListCount
		{
			get { return m_nListCount; }
			set { m_nListCount = value; }
		}

		/// <summary>
		/// For ACTIVATE: true when the list was activated, false when deactivated.
		/// </summary>
		public bool Activated
		{
			get { return m_bActivated; }
			set { m_bActivated = value; }
		}

		/// <summary>
		/// The term to browse for an expanded authority scan.
		/// </summary>
		public string AuthExpandedBrowseTerm
		{
			get { return m_sAuthExpandedBrowseTerm; }
			set { m_sAuthExpandedBrowseTerm = value; }
		}

		/// <summary>
		/// For APPLYCD: which constant data fields to apply (a UtilityLib.Utility.ApplyConstantDataFields value).
		/// </summary>
		public int CDFieldsToApply
		{
			get { return m_nCDFieldsToApply; }
			set { m_nCDFieldsToApply = value; }
		}
	}
}
