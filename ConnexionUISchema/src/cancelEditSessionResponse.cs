using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a cancelEditSessionRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class cancelEditSessionResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;
	}
}
