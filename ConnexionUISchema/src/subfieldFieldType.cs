using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A subfield of a WorldCat bibliographic record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class subfieldFieldType
	{
		/// <remarks/>
		[XmlElement("Authority")]
		public AuthorityType Authority;

		/// <remarks/>
		[XmlElement("Concept")]
		public ConceptType Concept;

		/// <remarks/>
		[XmlElement("d")]
		public string d;
	}
}
