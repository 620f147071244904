using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online WorldCat hit list of brief (mini) records, shown as a brief or a truncated list.
	/// </summary>
	public class OnlineWCMiniRecList : HitList
	{
		// view the list is shown in
		protected WCMiniRecListView m_eCurrentView;
		// true when the host flagged the hits as mini records
		protected bool m_bIsMiniRecords;
		// offset of this list's first hit within its group list
		protected int m_nOffsetWithinGroups;

		public OnlineWCMiniRecList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery, bool bBibMiniRecords)
		{
			throw new NotImplementedException();
		}

		public WCMiniRecListView CurrentView
		{
			get { return m_eCurrentView; }
		}

		public bool IsMiniRecords
		{
			get { return m_bIsMiniRecords; }
		}

		public int OffsetWithinGroups
		{
			get { return m_nOffsetWithinGroups; }
		}

		/// <summary>
		/// Marks the row at a 0-based index so its record is fetched again.
		/// </summary>
		public void InvalidateRecordInList(int nIndex)
		{
			throw new NotImplementedException();
		}
	}
}
