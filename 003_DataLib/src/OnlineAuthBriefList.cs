using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority file brief hit list.
	/// </summary>
	public class OnlineAuthBriefList : HitList
	{
		public OnlineAuthBriefList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, bool bShowSeeRef, bool bShowSeeAlsoRef, string sOriginalQuery)
		{
			throw new NotImplementedException();
		}
	}
}
