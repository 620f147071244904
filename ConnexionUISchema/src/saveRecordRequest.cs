using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Saves a record to the institution's online save file, or a constant data record under its name
	/// (the name in the record's constant data key). Answered by a saveRecordResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class saveRecordRequest
	{
		/// <summary>The database of the record sent: a master database puts a copy in the save file.</summary>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <summary>The master record's number; -1 for a record that has none.</summary>
		[XmlElement("recordNumber")]
		public long recordNumber;

		/// <summary>The record (one item).</summary>
		[XmlElement("record")]
		public CDFRecs record;

		/// <summary>Checksum of the save file or constant data record as it was read; a record changed since is outdated.</summary>
		[XmlElement("checkSum")]
		public string checkSum;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <summary>True for a record not yet on the host.</summary>
		[XmlElement("isWorkform")]
		public bool isWorkform;

		/// <remarks/>
		[XmlElement("sourceStatus")]
		public string sourceStatus;

		/// <remarks/>
		[XmlElement("workflowStatus")]
		public string workflowStatus;

		/// <remarks/>
		[XmlElement("myStatus")]
		public string myStatus;

		/// <remarks/>
		[XmlElement("importValue")]
		public string importValue;

		/// <summary>True to make a constant data record the user's default.</summary>
		[XmlElement("setAsDefault")]
		public bool setAsDefault;

		/// <summary>How a default bibliographic constant data record is applied.</summary>
		[XmlElement("cdRule")]
		public CDRule cdRule;

		/// <remarks/>
		[XmlIgnore]
		public bool cdRuleSpecified;

		/// <summary>How a default authority constant data record is applied.</summary>
		[XmlElement("authCDRule")]
		public AuthCDRule authCDRule;

		/// <remarks/>
		[XmlIgnore]
		public bool authCDRuleSpecified;
	}
}
