using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Cancels the merge of the linked records of a hit list. Answered by a cancelMergeResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class cancelMergeRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("hitListID")]
		public string hitListID;
	}
}
