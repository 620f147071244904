using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// An user found by an user search.
	/// </summary>
	[Serializable]
	[XmlType]
	public class UserInfo
	{
		/// <remarks/>
		[XmlElement("authorization")]
		public string authorization;

		/// <remarks/>
		[XmlElement("institutionCode")]
		public string institutionCode;

		/// <remarks/>
		[XmlElement("institutionNumber")]
		public string institutionNumber;

		/// <remarks/>
		[XmlElement("authorizationLevel")]
		public string authorizationLevel;

		/// <remarks/>
		[XmlElement("holdingLibrary")]
		public string holdingLibrary;

		/// <summary>Sessions of the user open now.</summary>
		[XmlElement("activeSessions")]
		public int activeSessions;

		/// <remarks/>
		[XmlElement("lastLogon")]
		public DateTime lastLogon;

		/// <remarks/>
		[XmlIgnore]
		public bool lastLogonSpecified;
	}
}
