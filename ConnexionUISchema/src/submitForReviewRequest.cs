using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Submits a record for review by the institutions named.
	/// </summary>
	[Serializable]
	[XmlType]
	public class submitForReviewRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;

		/// <remarks/>
		[XmlElement("longTermLock")]
		public bool longTermLock;

		/// <remarks/>
		[XmlElement("resetMasterRecordLock")]
		public bool resetMasterRecordLock;

		/// <remarks/>
		[XmlElement("workflowStatus")]
		public string workflowStatus;

		/// <remarks/>
		[XmlElement("myStatus")]
		public string myStatus;

		/// <remarks/>
		[XmlElement("sourceStatus")]
		public string sourceStatus;

		/// <remarks/>
		[XmlElement("institutionCodes")]
		public string institutionCodes;
	}
}
