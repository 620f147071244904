using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority constant data hit list.
	/// </summary>
	public class OnlineAuthConstantDataList : HitList
	{
		public OnlineAuthConstantDataList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.AuthConstantData, sHitListID, nHits, sOriginalQuery)
		{
		}
	}
}
