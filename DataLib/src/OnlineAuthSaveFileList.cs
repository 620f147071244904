using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority save file hit list.
	/// </summary>
	public class OnlineAuthSaveFileList : HitList
	{
		public OnlineAuthSaveFileList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.SAVED_FILE_LIST_AUTH, sHitListID, nHits, sOriginalQuery)
		{
		}
	}
}
