using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Logoff request.
	/// </summary>
	[Serializable]
	[XmlType]
	public class logoffRequest
	{
	}
}
