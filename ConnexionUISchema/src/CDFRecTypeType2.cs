using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Record type attribute of a bibliographic record (B).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum CDFRecTypeType2
	{
		B
	}
}
