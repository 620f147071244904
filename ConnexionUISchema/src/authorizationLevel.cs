using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Authorization levels of a logon. UserInfo starts from "default"; the host answers with the user's own level.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum authorizationLevel
	{
		/// <summary>The level the user is profiled for (the stored default before the first logon).</summary>
		@default,
		full
	}
}
