using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online bibliographic review file hit list (the work list).
	/// </summary>
	public class OnlineBibReviewFileList : HitList
	{
		public OnlineBibReviewFileList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.ONLINEWORK, sHitListID, nHits, sOriginalQuery)
		{
		}
	}
}
