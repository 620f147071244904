using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// An authority heading that matches a heading.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthControlRowType
	{
		/// <remarks/>
		[XmlElement("authorityNumber")]
		public string authorityNumber;

		/// <remarks/>
		[XmlElement("tag")]
		public string tag;

		/// <remarks/>
		[XmlElement("heading")]
		public string heading;

		/// <remarks/>
		[XmlElement("exact")]
		public bool exact;

		/// <remarks/>
		[XmlElement("seeFrom")]
		public string seeFrom;
	}
}
