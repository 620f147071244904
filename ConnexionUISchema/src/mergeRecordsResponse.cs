using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a mergeRecordsRequest: the record kept, as merged.
	/// </summary>
	[Serializable]
	[XmlType]
	public class mergeRecordsResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("record")]
		public CDFRecs record;

		/// <remarks/>
		[XmlElement("mergeStatus")]
		public string mergeStatus;

		/// <remarks/>
		[XmlElement("checkSum")]
		public string checkSum;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <remarks/>
		[XmlElement("holdingsCount")]
		public int holdingsCount;

		/// <remarks/>
		[XmlElement("isHeld")]
		public bool isHeld;

		/// <remarks/>
		[XmlElement("isLocked")]
		public bool isLocked;
	}
}
