using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A heading to control.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthControlRecType
	{
	}
}
