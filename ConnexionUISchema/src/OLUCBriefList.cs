using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A brief list entry of a search: the main points of one record found.
	/// </summary>
	[Serializable]
	[XmlType]
	public class OLUCBriefList
	{
		/// <summary>The record's control number.</summary>
		[XmlElement("recordNumber")]
		public string recordNumber;

		/// <summary>The main entry (name) or, for an authority record, its heading.</summary>
		[XmlElement("name")]
		public string name;

		/// <remarks/>
		[XmlElement("title")]
		public string title;

		/// <remarks/>
		[XmlElement("publisher")]
		public string publisher;

		/// <remarks/>
		[XmlElement("date")]
		public string date;

		/// <remarks/>
		[XmlElement("holdingsCount")]
		public string holdingsCount;

		/// <summary>The see-also references of an authority record.</summary>
		[XmlElement("seeAlso")]
		public string[] seeAlso;
	}
}
