using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Status and review data of an authority save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class CORCInfoType3
	{
		/// <remarks/>
		[XmlElement("StatusData")]
		public StatusDataType3 StatusData;

		/// <remarks/>
		[XmlElement("ReviewingInstitution")]
		public string[] ReviewingInstitution;
	}
}
