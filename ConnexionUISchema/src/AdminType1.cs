using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Admin data of a bibliographic save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AdminType1
	{
		/// <remarks/>
		[XmlElement("CORCInfo")]
		public CORCInfoType1 CORCInfo;

		/// <remarks/>
		[XmlElement("SaveFile")]
		public SaveFileType1 SaveFile;

		/// <remarks/>
		[XmlElement("ReplacedDate")]
		public string ReplacedDate;

		/// <remarks/>
		[XmlElement("ReplacedTime")]
		public string ReplacedTime;

		/// <remarks/>
		[XmlElement("UsedDate")]
		public string UsedDate;
	}
}
