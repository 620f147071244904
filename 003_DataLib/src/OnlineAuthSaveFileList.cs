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
		{
			throw new NotImplementedException();
		}
	}
}
