using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The concept (Dewey) link of a subfield.
	/// </summary>
	[Serializable]
	[XmlType]
	public class ConceptType1
	{
		/// <remarks/>
		[XmlElement("Link")]
		public LinkFieldType1 Link;

		/// <remarks/>
		[XmlElement("Text")]
		public string Text;
	}
}
