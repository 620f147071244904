using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The concept (Dewey) link of a subfield.
	/// </summary>
	[Serializable]
	[XmlType]
	public class ConceptType
	{
		/// <remarks/>
		[XmlElement("Link")]
		public LinkFieldType Link;

		/// <remarks/>
		[XmlElement("Text")]
		public string Text;
	}
}
