using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks for a page of the brief entries of a hit list the host keeps. Answered by a
	/// searchResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class searchNextRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("hitListID")]
		public string hitListID;

		/// <summary>1-based offset of the page's first entry.</summary>
		[XmlElement("offset")]
		public string offset;

		/// <remarks/>
		[XmlElement("numRecords")]
		public string numRecords;
	}
}
