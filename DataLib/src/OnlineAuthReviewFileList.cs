using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority review file hit list (the authority work list).
	/// </summary>
	public class OnlineAuthReviewFileList : HitList
	{
		public OnlineAuthReviewFileList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.ONLINEAUTHWRKLST, sHitListID, nHits, sOriginalQuery)
		{
		}
	}
}
