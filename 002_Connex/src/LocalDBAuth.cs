using System;

namespace Connex
{
	/// <summary>
	/// The local database for authority records.
	/// </summary>
	internal class LocalDBAuth : LocalDB
	{
		public LocalDBAuth(AppDesktop app) : base (app)
		{
		}
	}
}
