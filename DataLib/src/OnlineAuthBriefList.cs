using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority file brief hit list; with bShowSeeAlsoRef each heading is followed by its see-also references.
	/// </summary>
	public class OnlineAuthBriefList : HitList
	{
		public OnlineAuthBriefList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, bool bShowSeeRef, bool bShowSeeAlsoRef, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.AUTHORITYREF, sHitListID, nHits, sOriginalQuery)
		{
			m_bShowSeeRef = bShowSeeRef;
			m_bShowSeeAlsoRef = bShowSeeAlsoRef;
		}
	}
}
