using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Holdings of one institution.
	/// </summary>
	[Serializable]
	[XmlType]
	public class displayHoldingsResponseHoldingsInfo
	{
	}
}
