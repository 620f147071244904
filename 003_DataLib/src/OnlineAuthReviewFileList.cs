using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority review file hit list.
	/// </summary>
	public class OnlineAuthReviewFileList : HitList
	{
		public OnlineAuthReviewFileList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
		{
			throw new NotImplementedException();
		}
	}
}
