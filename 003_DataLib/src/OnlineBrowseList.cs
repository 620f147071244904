using System;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Online WorldCat browse list.
	/// </summary>
	public class OnlineBrowseList : HitList
	{
		public OnlineBrowseList(string sSessionID, databaseId nDatabaseId, string sRootTerm, string sRootIndex)
		{
			throw new NotImplementedException();
		}
	}
}
