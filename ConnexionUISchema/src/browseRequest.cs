using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Browse request.
	/// </summary>
	[Serializable]
	[XmlType]
	public class browseRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("browseIndex")]
		public browseRequestBrowseIndex browseIndex;

		/// <remarks/>
		[XmlElement("Term")]
		public string Term;

		/// <remarks/>
		[XmlElement("expandedTerm")]
		public string expandedTerm;

		/// <remarks/>
		[XmlElement("rootTermRow")]
		public string rootTermRow;

		/// <remarks/>
		[XmlElement("numTerms")]
		public string numTerms;

		/// <remarks/>
		[XmlElement("direction")]
		public direction direction;

		/// <remarks/>
		[XmlIgnore]
		public bool directionSpecified;
	}
}
