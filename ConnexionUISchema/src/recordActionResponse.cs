using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a record transaction: its status, messages, validation errors and the record as the host now holds it.
	/// </summary>
	[Serializable]
	[XmlType]
	public class recordActionResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ValidationErrorsList;

		/// <remarks/>
		[XmlElement("statusMessage")]
		public bool statusMessage;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;

		/// <remarks/>
		[XmlElement("masterRecordData")]
		public hostRecordType masterRecordData;

		/// <remarks/>
		[XmlElement("recordNumber")]
		public long recordNumber;

		/// <remarks/>
		[XmlElement("holdingsUpdated")]
		public bool holdingsUpdated;
	}
}
