using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Logon request.
	/// </summary>
	[Serializable]
	[XmlType]
	public class logonRequest
	{
		/// <remarks/>
		[XmlElement("authorization")]
		public string authorization;

		/// <remarks/>
		[XmlElement("authorizationLevel")]
		public authorizationLevel authorizationLevel;

		/// <remarks/>
		[XmlElement("password")]
		public string password;

		/// <remarks/>
		[XmlElement("clientSignal")]
		public string clientSignal;

		/// <remarks/>
		[XmlElement("clientVersion")]
		public string clientVersion;

		/// <remarks/>
		[XmlElement("clientOSVersion")]
		public string clientOSVersion;

		/// <remarks/>
		[XmlElement("useXMLRecord")]
		public bool useXMLRecord;

		/// <remarks/>
		[XmlIgnore]
		public bool useXMLRecordSpecified;

		/// <remarks/>
		[XmlElement("interfaceLanguage")]
		public string interfaceLanguage;

		/// <remarks/>
		[XmlElement("setExportStatRequest")]
		public setExportStatRequest setExportStatRequest;
	}
}
