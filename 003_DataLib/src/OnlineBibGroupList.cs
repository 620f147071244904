using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online WorldCat group list (hits grouped by record kind).
	/// </summary>
	public class OnlineBibGroupList : HitList
	{
		public OnlineBibGroupList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
		{
			throw new NotImplementedException();
		}
	}
}
