using System;
using System.Collections.Specialized;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority file browse list: the headings around the term browsed. A heading of
	/// more than one record expands into the list of those records.
	/// </summary>
	public class OnlineAuthBrowseList : OnlineBrowseList
	{
		public OnlineAuthBrowseList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
			: base(sSessionID, nDatabaseId, sRootTerm, sRootIndex)
		{
			m_eType = ListType.BrowseAuthority;
		}

		/// <summary>
		/// The search for the heading of a row: its index and the whole heading ("pn=Twain, Mark").
		/// </summary>
		protected override string GetTermQuery(StringCollection scRow)
		{
			return m_sRootIndex + "=" + scRow[0];
		}

		/// <summary>
		/// Browses the records of the heading sExpandedTerm (or, when none is given, of the
		/// heading of row nOffset, 0-based): hitList is the expanded list.
		/// </summary>
		public override statusCode BrowseExpanded(int nOffset, string sExpandedTerm, ref int nHits, ref HitList hitList, ref StringCollection scErrList)
		{
			if (String.IsNullOrEmpty(sExpandedTerm))
			{
				sExpandedTerm = ((StringCollection)m_alData[nOffset])[0];
			}
			string sExpandedIndex = (m_sRootIndex.Length == 3 && m_sRootIndex.StartsWith("r")) ? "x" + m_sRootIndex.Substring(1) : "x" + m_sRootIndex;
			return HostUI.Browse(m_sSessionID, m_nDatabaseId, m_sRootTerm, m_sRootIndex, sExpandedTerm, sExpandedIndex, false, direction.next,
				out nHits, out hitList, out scErrList);
		}
	}
}
