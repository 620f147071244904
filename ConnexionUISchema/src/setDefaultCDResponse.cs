using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a setDefaultCDRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class setDefaultCDResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;
	}
}
