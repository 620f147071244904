using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online bibliographic review file hit list.
	/// </summary>
	public class OnlineBibReviewFileList : HitList
	{
		public OnlineBibReviewFileList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
		{
			throw new NotImplementedException();
		}
	}
}
