using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks for the item at an offset of a hit list the host keeps: the record, or for a group
	/// list the hits of that group. Answered by a searchResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class getItemRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("hitListID")]
		public string hitListID;

		/// <summary>1-based offset of the item in the hit list.</summary>
		[XmlElement("offset")]
		public string offset;
	}
}
