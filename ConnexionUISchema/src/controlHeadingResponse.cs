using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The authority headings that match a heading.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlHeadingResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlArrayItem("row", IsNullable = false)]
		public AuthControlRowType[] AuthControlRows;

		/// <remarks/>
		[XmlElement("baseURL")]
		public string baseURL;

		/// <remarks/>
		[XmlElement("URL")]
		public string URL;

		/// <remarks/>
		[XmlElement("exactMatch")]
		public bool exactMatch;

		/// <remarks/>
		[XmlElement("unqualifiedName")]
		public bool unqualifiedName;
	}
}
