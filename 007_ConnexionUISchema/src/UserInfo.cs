using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// An user found by an user search.
	/// </summary>
	[Serializable]
	[XmlType]
	public class UserInfo
	{
	}
}
