using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// What a search found.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class searchResponseFindData
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("postingsCount")]
		public string postingsCount;

		/// <remarks/>
		[XmlElement("hitListID")]
		public string hitListID;

		/// <remarks/>
		[XmlElement("originalQuery")]
		public string originalQuery;

		/// <remarks/>
		[XmlElement("isBibMiniRecords")]
		public bool isBibMiniRecords;

		/// <remarks/>
		[XmlIgnore]
		public bool isBibMiniRecordsSpecified;

		/// <remarks/>
		[XmlElement("recordData")]
		public searchResponseFindDataRecordData recordData;

		/// <remarks/>
		[XmlElement("holdingsCount")]
		public string holdingsCount;

		/// <remarks/>
		[XmlElement("isHeld")]
		public bool isHeld;

		/// <remarks/>
		[XmlIgnore]
		public bool isHeldSpecified;

		/// <remarks/>
		[XmlElement("hasLocalHoldings")]
		public bool hasLocalHoldings;

		/// <remarks/>
		[XmlIgnore]
		public bool hasLocalHoldingsSpecified;

		/// <remarks/>
		[XmlElement("dateReplaced")]
		public string dateReplaced;

		/// <remarks/>
		[XmlElement("checkSum")]
		public string checkSum;

		/// <remarks/>
		[XmlElement("editsessionid")]
		public string editsessionid;

		/// <remarks/>
		[XmlElement("isMasterRecordLocked")]
		public bool isMasterRecordLocked;

		/// <remarks/>
		[XmlIgnore]
		public bool isMasterRecordLockedSpecified;

		/// <remarks/>
		[XmlElement("masterRecordLockExpireDate")]
		public DateTime masterRecordLockExpireDate;

		/// <remarks/>
		[XmlIgnore]
		public bool masterRecordLockExpireDateSpecified;

		/// <remarks/>
		[XmlElement("componentPostings")]
		public componentPostings[] componentPostings;
	}
}
