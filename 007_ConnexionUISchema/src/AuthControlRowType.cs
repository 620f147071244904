using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A candidate heading.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthControlRowType
	{
	}
}
