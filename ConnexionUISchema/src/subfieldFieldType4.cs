using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A subfield of an authority save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class subfieldFieldType4
	{
		/// <remarks/>
		[XmlElement("d")]
		public string d;
	}
}
