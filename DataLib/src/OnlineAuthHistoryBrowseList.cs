using System;
using System.Collections.Specialized;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority history browse list: the index terms of the history file around the
	/// term browsed; a term opens the versions it leads to.
	/// </summary>
	public class OnlineAuthHistoryBrowseList : OnlineBrowseList
	{
		public OnlineAuthHistoryBrowseList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
			: base(sSessionID, nDatabaseId, sRootTerm, sRootIndex)
		{
			m_eType = ListType.AUTHORITYHISTORYROOT;
		}

		/// <summary>
		/// The search for the term of a row: its index and the whole term ("ln=n 79021164").
		/// </summary>
		protected override string GetTermQuery(StringCollection scRow)
		{
			return m_sRootIndex + "=" + scRow[0];
		}
	}
}
