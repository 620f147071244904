using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority history brief hit list: the versions found.
	/// </summary>
	public class OnlineAuthHistoryBriefList : HitList
	{
		public OnlineAuthHistoryBriefList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, bool bShowSeeRef, bool bShowSeeAlsoRef, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.AUTHORITYHISTORY, sHitListID, nHits, sOriginalQuery)
		{
			m_bShowSeeRef = bShowSeeRef;
			m_bShowSeeAlsoRef = bShowSeeAlsoRef;
		}
	}
}
