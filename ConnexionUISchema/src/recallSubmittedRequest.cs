using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Recalls a record submitted for review.
	/// </summary>
	[Serializable]
	[XmlType]
	public class recallSubmittedRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;
	}
}
