using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online bibliographic save file hit list.
	/// </summary>
	public class OnlineSaveFileList : HitList
	{
		public OnlineSaveFileList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.SAVED_FILE_LIST_CATALOG, sHitListID, nHits, sOriginalQuery)
		{
		}
	}
}
