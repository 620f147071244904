using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Admin data of an authority save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AdminType4
	{
		/// <remarks/>
		[XmlElement("CORCInfo")]
		public CORCInfoType3 CORCInfo;

		/// <remarks/>
		[XmlElement("SaveFile")]
		public SaveFileType2 SaveFile;

		/// <remarks/>
		[XmlElement("UsedDate")]
		public string UsedDate;

		/// <remarks/>
		[XmlElement("Vernacular")]
		public string Vernacular;
	}
}
