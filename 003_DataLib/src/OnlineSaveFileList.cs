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
		{
			throw new NotImplementedException();
		}
	}
}
