using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Status data of a bibliographic constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class CORCInfoType2
	{
		/// <remarks/>
		[XmlElement("StatusData")]
		public StatusDataType2 StatusData;
	}
}
