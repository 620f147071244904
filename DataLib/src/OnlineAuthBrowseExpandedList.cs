using System;
using System.Collections.Specialized;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority file browse list of expanded terms: the records of one heading, a row a
	/// record (the heading it is under, and its record number). A row opens its record.
	/// </summary>
	public class OnlineAuthBrowseExpandedList : OnlineBrowseList
	{
		public OnlineAuthBrowseExpandedList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
			: base(sSessionID, nDatabaseId, sRootTerm, sRootIndex)
		{
			m_eType = ListType.BrowseAuthoritySeeAlsoTermsExpanded;
		}

		/// <summary>
		/// The search for the record of a row, by its control number ("no=n12345").
		/// </summary>
		protected override string GetTermQuery(StringCollection scRow)
		{
			return "no=" + scRow[3];
		}

		/// <summary>
		/// Asks for the records of the heading browsed that come before or after the heading
		/// sTerm; the browse index is the root index the expanded one ("xpn") was made from.
		/// </summary>
		protected override statusCode BrowseFrom(string sTerm, direction dir, out int nHits, out HitList page, out StringCollection scErrList)
		{
			string sIndex = m_sRootIndex.StartsWith("x") ? m_sRootIndex.Substring(1) : m_sRootIndex;
			return HostUI.Browse(m_sSessionID, m_nDatabaseId, sTerm, sIndex, m_sRootTerm, m_sRootIndex, true, dir, out nHits, out page, out scErrList);
		}
	}
}
