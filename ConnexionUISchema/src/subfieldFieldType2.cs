using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A subfield of a bibliographic constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class subfieldFieldType2
	{
		/// <remarks/>
		[XmlElement("d")]
		public string d;
	}
}
