using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority history browse list.
	/// </summary>
	public class OnlineAuthHistoryBrowseList : HitList
	{
		public OnlineAuthHistoryBrowseList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
		{
			throw new NotImplementedException();
		}
	}
}
