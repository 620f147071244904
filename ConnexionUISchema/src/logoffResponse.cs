using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Logoff response.
	/// </summary>
	[Serializable]
	[XmlType]
	public class logoffResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlElement("diagnosticMessage")]
		public string diagnosticMessage;
	}
}
