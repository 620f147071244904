using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// One term of a browse response: the index term, the number of records it leads to and,
	/// for an expanded authority term, the record's control number.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class browseResponseTerm
	{
		/// <remarks/>
		[XmlElement("text")]
		public string text;

		/// <remarks/>
		[XmlElement("postingsCount")]
		public string postingsCount;

		/// <remarks/>
		[XmlElement("recordNumber")]
		public string recordNumber;
	}
}
