using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online authority file browse list of expanded terms.
	/// </summary>
	public class OnlineAuthBrowseExpandedList : HitList
	{
		public OnlineAuthBrowseExpandedList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
		{
			throw new NotImplementedException();
		}
	}
}
