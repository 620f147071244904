using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The authority link of a subfield.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthorityType
	{
		/// <remarks/>
		[XmlElement("Link")]
		public LinkFieldType Link;
	}
}
