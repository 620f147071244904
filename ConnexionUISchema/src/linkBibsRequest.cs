using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Links bibliographic records for a merge. Answered by a searchResponse with the hit list of
	/// the linked records.
	/// </summary>
	[Serializable]
	[XmlType]
	public class linkBibsRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordNumber")]
		public string[] recordNumber;
	}
}
