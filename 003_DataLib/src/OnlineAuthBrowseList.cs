using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority file browse list.
	/// </summary>
	public class OnlineAuthBrowseList : HitList
	{
		public OnlineAuthBrowseList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
		{
			throw new NotImplementedException();
		}
	}
}
