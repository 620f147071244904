using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online bibliographic constant data hit list.
	/// </summary>
	public class OnlineBibConstantDataList : HitList
	{
		public OnlineBibConstantDataList(string sSessionID, databaseId nDatabaseId, int nHits, string sHitListID, string sOriginalQuery)
			: base(sSessionID, nDatabaseId, ListType.BibConstantData, sHitListID, nHits, sOriginalQuery)
		{
		}
	}
}
