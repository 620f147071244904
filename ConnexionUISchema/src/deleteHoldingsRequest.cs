using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Deletes the institution's holdings from a record, with its local data when asked.
	/// </summary>
	[Serializable]
	[XmlType]
	public class deleteHoldingsRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;

		/// <remarks/>
		[XmlElement("deleteLBDs")]
		public bool deleteLBDs;

		/// <remarks/>
		[XmlIgnore]
		public bool deleteLBDsSpecified;

		/// <remarks/>
		[XmlElement("deleteLDRs")]
		public bool deleteLDRs;

		/// <remarks/>
		[XmlIgnore]
		public bool deleteLDRsSpecified;

		/// <remarks/>
		[XmlElement("deleteUCL")]
		public bool deleteUCL;

		/// <remarks/>
		[XmlElement("deleteLCL")]
		public bool deleteLCL;
	}
}
