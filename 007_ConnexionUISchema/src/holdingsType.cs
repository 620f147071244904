using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Kind of holdings to display.
	/// </summary>
	[Serializable]
	[XmlType]
	public class holdingsType
	{
	}
}
