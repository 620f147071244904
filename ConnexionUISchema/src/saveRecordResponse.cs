using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a saveRecordRequest: where the record was saved, and the state of its master record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class saveRecordResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <summary>The database the record is now in.</summary>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <summary>The save file number the record was saved under.</summary>
		[XmlElement("recordNumber")]
		public long recordNumber;

		/// <remarks/>
		[XmlElement("checkSum")]
		public string checkSum;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <summary>Holdings on the master record.</summary>
		[XmlElement("holdingsCount")]
		public int holdingsCount;

		/// <summary>True when the institution holds the master record.</summary>
		[XmlElement("isHeld")]
		public bool isHeld;

		/// <remarks/>
		[XmlElement("hasLocalHoldings")]
		public bool hasLocalHoldings;

		/// <summary>True when the session holds the master record's lock.</summary>
		[XmlElement("isLocked")]
		public bool isLocked;
	}
}
