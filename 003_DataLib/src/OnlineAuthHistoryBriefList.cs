using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority history brief hit list.
	/// </summary>
	public class OnlineAuthHistoryBriefList : HitList
	{
		public OnlineAuthHistoryBriefList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, bool bShowSeeRef, bool bShowSeeAlsoRef, string sOriginalQuery)
		{
			throw new NotImplementedException();
		}
	}
}
