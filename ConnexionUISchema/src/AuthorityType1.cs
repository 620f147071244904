using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The authority link of a subfield.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthorityType1
	{
		/// <remarks/>
		[XmlElement("Link")]
		public LinkFieldType1 Link;
	}
}
