using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Admin data of a bibliographic constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AdminType2
	{
		/// <remarks/>
		[XmlElement("CORCInfo")]
		public CORCInfoType2 CORCInfo;

		/// <remarks/>
		[XmlElement("ConstantData")]
		public ConstantDataType ConstantData;

		/// <remarks/>
		[XmlElement("ReplacedDate")]
		public string ReplacedDate;
	}
}
