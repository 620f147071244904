using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Status and review data of a bibliographic save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class CORCInfoType1
	{
		/// <remarks/>
		[XmlElement("StatusData")]
		public StatusDataType1 StatusData;

		/// <remarks/>
		[XmlElement("ReviewingInstitution")]
		public string[] ReviewingInstitution;

		/// <remarks/>
		[XmlElement("PrismDateReplaced")]
		public string PrismDateReplaced;
	}
}
