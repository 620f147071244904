using System;
using ConnexionUISchema;
using UtilityLib;

namespace DataLib
{
	/// <summary>
	/// Online WorldCat hit list of brief (mini) records, shown as a brief or a truncated list.
	/// Its rows are OLUCBriefTruncListEntry entries.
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
			: base(sSessionID, nDatabaseId, ListType.ONLINEMINIREC, sHitListID, nHits, sOriginalQuery)
		{
			m_bIsMiniRecords = bBibMiniRecords;
		}

		/// <summary>
		/// The view the list is shown in; the list manager sets it as it opens a view.
		/// </summary>
		public WCMiniRecListView CurrentView
		{
			get { return m_eCurrentView; }
			set { m_eCurrentView = value; }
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
		/// Adds a brief entry of the host as an OLUCBriefTruncListEntry.
		/// </summary>
		public override void AddItem(object item)
		{
			OLUCBriefList brief = item as OLUCBriefList;
			if (brief == null)
			{
				base.AddItem(item);
				return;
			}
			OLUCBriefTruncListEntry entry = new OLUCBriefTruncListEntry();
			entry.SearchIndex = m_nStartIndex + m_nItemsAdded++;
			entry.RecordNumber = brief.recordNumber;
			entry.Name = brief.name;
			entry.Title = brief.title;
			entry.Publisher = brief.publisher;
			entry.Date = brief.date;
			entry.HoldingsCount = brief.holdingsCount;
			m_alData.Add(entry);
		}

		/// <summary>
		/// Marks the row at a 0-based index so its record is fetched again.
		/// </summary>
		public void InvalidateRecordInList(int nIndex)
		{
			if (nIndex >= 0 && nIndex < m_alData.Count)
			{
				((OLUCBriefTruncListEntry)m_alData[nIndex]).FetchFromHost = true;
			}
		}
	}
}
