using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Postings count of one term of a search.
	/// </summary>
	[Serializable]
	[XmlType]
	public class componentPostings
	{
		/// <remarks/>
		[XmlElement("term")]
		public string term;

		/// <remarks/>
		[XmlElement("postingsCount")]
		public string postingsCount;
	}
}
