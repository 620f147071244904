using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A record sent to or returned by a record transaction, with its number, lock, holdings and validation values.
	/// </summary>
	[Serializable]
	[XmlType]
	public class hostRecordType
	{
		/// <remarks/>
		[XmlElement("CDFRecType", typeof(CDFRecType))]
		[XmlElement("CDFRecType1", typeof(CDFRecType1))]
		[XmlElement("CDFRecType2", typeof(CDFRecType2))]
		[XmlElement("CDFRecType3", typeof(CDFRecType3))]
		[XmlElement("CDFRecType4", typeof(CDFRecType4))]
		[XmlElement("CDFRecType5", typeof(CDFRecType5))]
		public object record;

		/// <remarks/>
		[XmlElement("recordNumber")]
		public long recordNumber;

		/// <remarks/>
		[XmlElement("dateReplaced")]
		public string dateReplaced;

		/// <remarks/>
		[XmlElement("checkSum")]
		public string checkSum;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <remarks/>
		[XmlElement("isModified")]
		public bool isModified;

		/// <remarks/>
		[XmlElement("holdingsCount")]
		public int holdingsCount;

		/// <remarks/>
		[XmlElement("isHeld")]
		public bool isHeld;

		/// <remarks/>
		[XmlElement("hasLocalHoldings")]
		public bool hasLocalHoldings;

		/// <remarks/>
		[XmlElement("isLocked")]
		public bool isLocked;

		/// <remarks/>
		[XmlElement("checkDateReplaced")]
		public bool checkDateReplaced;

		/// <remarks/>
		[XmlElement("validationLevel")]
		public validationLevel validationLevel;

		/// <remarks/>
		[XmlIgnore]
		public bool validationLevelSpecified;
	}
}
