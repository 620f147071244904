using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Source status of a save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum sourceStatus
	{
		[XmlEnum("2")]
		Item2,
		imported
	}
}
