using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online WorldCat group list (hits grouped by record kind); a row opens the list of its group's hits.
	/// </summary>
	public class OnlineBibGroupList : HitList
	{
		public OnlineBibGroupList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.ONLINEOTHER, sHitListID, nHits, sOriginalQuery)
		{
		}
	}
}
