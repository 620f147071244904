using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Logon response.
	/// </summary>
	[Serializable]
	[XmlType]
	public class logonResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("successfulLogonData")]
		public logonResponseSuccessfulLogonData successfulLogonData;
	}
}
