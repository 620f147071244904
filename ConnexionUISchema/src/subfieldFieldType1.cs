using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A subfield of a bibliographic save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class subfieldFieldType1
	{
		/// <remarks/>
		[XmlElement("Authority")]
		public AuthorityType1 Authority;

		/// <remarks/>
		[XmlElement("Concept")]
		public ConceptType1 Concept;

		/// <remarks/>
		[XmlElement("d")]
		public string d;
	}
}
