using System;
using System.Collections.Specialized;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online WorldCat browse list: index terms around the term browsed, one row a term (its text,
	/// place in the page, record count and record number). Opening a term searches for it;
	/// paging browses on from the first or last term.
	/// </summary>
	public class OnlineBrowseList : HitList
	{
		public OnlineBrowseList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
			: base(sSessionID, nDatabaseId, ListType.Browse, null, 0, null)
		{
			m_sRootTerm = sRootTerm;
			m_sRootIndex = sRootIndex;
		}

		public override void AddItem(object item)
		{
			base.AddItem(item);
			m_lDataSetSize = m_alData.Count;
		}

		/// <summary>
		/// The search for the term of a row: the index's label and the term ("tiw=gone with the
		/// wind").
		/// </summary>
		protected virtual string GetTermQuery(StringCollection scRow)
		{
			return Connex.CommandLineParser.ConvertBrowseIndex(m_sRootIndex, true) + scRow[0];
		}

		/// <summary>
		/// Searches for the term at the 1-based offset nOffset: its record, or the list of its
		/// records.
		/// </summary>
		public override statusCode GetItem(
			int nOffset,
			out int nRetrievalID,
			out HitList listNew,
			out object record,
			out int nHoldings,
			out bool bHeld,
			out bool bLocalHoldings,
			out string sWorldCatStatus,
			out string sCheckSum,
			out bool bLocked,
			out DateTime dtMasterLockExpireDate,
			out string sEditSessionID,
			out StringCollection scErrList,
			out bool bInactivityTimer)
		{
			HostQuery hostQuery = new HostQuery();
			hostQuery.InitializeCommandLine(GetTermQuery((StringCollection)m_alData[nOffset - 1]));
			bool bHasIRs;
			componentPostings[] compPostings;
			bInactivityTimer = true;
			return HostUI.Search(m_sSessionID, m_nDatabaseId, hostQuery, false, OLUCSortKey.eRelevance, false,
				out nRetrievalID, out listNew, out record, out nHoldings, out bHeld, out bLocalHoldings, out bHasIRs,
				out sWorldCatStatus, out sCheckSum, out scErrList, out bLocked, out dtMasterLockExpireDate,
				out sEditSessionID, out compPostings);
		}

		/// <summary>
		/// Loads the terms before the first term loaded.
		/// </summary>
		public override statusCode PageUp(out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			return BrowsePage(0, direction.previous, out nHits, out hitList, out scErrList);
		}

		/// <summary>
		/// Loads the terms after the last term loaded.
		/// </summary>
		public override statusCode PageDown(out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			return BrowsePage(m_alData.Count - 1, direction.next, out nHits, out hitList, out scErrList);
		}

		/// <summary>
		/// Browses from the term of row nRow in the direction dir and, when terms come back, puts
		/// them in place of the rows loaded; hitList is then this list.
		/// </summary>
		private statusCode BrowsePage(int nRow, direction dir, out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			HitList page = null;
			hitList = null;
			nHits = 0;
			scErrList = new StringCollection();
			if (nRow < 0 || nRow >= m_alData.Count)
			{
				return statusCode.failure;
			}
			string sTerm = ((StringCollection)m_alData[nRow])[0];
			statusCode statCode = BrowseFrom(sTerm, dir, out nHits, out page, out scErrList);
			if (statCode == statusCode.ok && page != null)
			{
				m_alData = page.Data;
				m_lDataSetSize = m_alData.Count;
				m_nClosestMatchId = (dir == direction.next) ? 1 : m_alData.Count;
				hitList = this;
			}
			return statCode;
		}

		/// <summary>
		/// Asks the host for the terms before or after sTerm in the list's index.
		/// </summary>
		protected virtual statusCode BrowseFrom(string sTerm, direction dir, out int nHits, out HitList page, out StringCollection scErrList)
		{
			return HostUI.Browse(m_sSessionID, m_nDatabaseId, sTerm, m_sRootIndex, true, dir, out nHits, out page, out scErrList);
		}
	}
}
