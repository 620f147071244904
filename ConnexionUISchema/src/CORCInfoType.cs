using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Status data of a WorldCat bibliographic record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class CORCInfoType
	{
		/// <remarks/>
		[XmlElement("StatusData")]
		public StatusDataType StatusData;
	}
}
