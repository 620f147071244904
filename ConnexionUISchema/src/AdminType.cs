using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Admin data of a WorldCat bibliographic record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AdminType : CDFRecTypeAdmin
	{
		/// <remarks/>
		[XmlElement("CORCInfo")]
		public CORCInfoType CORCInfo;

		/// <remarks/>
		[XmlElement("ReplacedDate")]
		public string ReplacedDate;

		/// <remarks/>
		[XmlElement("ReplacedTime")]
		public string ReplacedTime;

		/// <remarks/>
		[XmlElement("UsedDate")]
		public string UsedDate;

		/// <remarks/>
		[XmlElement("OwningInstSym")]
		public string OwningInstSym;

		/// <remarks/>
		[XmlElement("MasterVELTARIXNumber")]
		public string MasterVELTARIXNumber;
	}
}
