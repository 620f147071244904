using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Authorization levels of a logon. The code names no level (it parses the profile value by name); full is the only one declared until the profiles and the host stand-in need more (the enum needs a member to be serialisable).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum authorizationLevel
	{
		full
	}
}
