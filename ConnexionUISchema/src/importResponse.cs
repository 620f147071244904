using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to an importRequest: how many records of each kind were saved.
	/// </summary>
	[Serializable]
	[XmlType]
	public class importResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("bibCount")]
		public int bibCount;

		/// <remarks/>
		[XmlElement("authCount")]
		public int authCount;
	}
}
