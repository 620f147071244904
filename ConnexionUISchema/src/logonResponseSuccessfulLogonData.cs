using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Session data returned by a successful logon.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class logonResponseSuccessfulLogonData
	{
		/// <remarks/>
		[XmlElement("sessionId")]
		public string sessionId;

		/// <remarks/>
		[XmlElement("currentTime")]
		public DateTime currentTime;

		/// <remarks/>
		[XmlElement("inactivityTimeout")]
		public string inactivityTimeout;

		/// <remarks/>
		[XmlElement("institutionCode")]
		public string institutionCode;

		/// <remarks/>
		[XmlElement("institutionNumber")]
		public string institutionNumber;

		/// <remarks/>
		[XmlElement("mainHoldingLibraryCode")]
		public string mainHoldingLibraryCode;

		/// <remarks/>
		[XmlElement("nucSymbol")]
		public string nucSymbol;

		/// <remarks/>
		[XmlElement("defaultClassification")]
		public string defaultClassification;

		/// <remarks/>
		[XmlElement("messageOfTheDay")]
		public string messageOfTheDay;

		/// <remarks/>
		[XmlElement("logonGreeting")]
		public string logonGreeting;

		/// <remarks/>
		[XmlElement("cdname")]
		public string cdname;

		/// <remarks/>
		[XmlElement("CDRule")]
		public CDRule CDRule;

		/// <remarks/>
		[XmlIgnore]
		public bool CDRuleSpecified;

		/// <remarks/>
		[XmlElement("authcdname")]
		public string authcdname;

		/// <remarks/>
		[XmlElement("AuthCDRule")]
		public AuthCDRule AuthCDRule;

		/// <remarks/>
		[XmlIgnore]
		public bool AuthCDRuleSpecified;

		/// <remarks/>
		[XmlElement("isOverflowSession")]
		public bool isOverflowSession;

		/// <remarks/>
		[XmlIgnore]
		public bool isOverflowSessionSpecified;

		/// <remarks/>
		[XmlArrayItem("databaseAuthorizations", IsNullable = false)]
		public authorizationLevelsListDatabaseAuthorizations[] authorizationLevelsList;

		/// <remarks/>
		[XmlElement("scipioAuthorized")]
		public bool scipioAuthorized;

		/// <remarks/>
		[XmlIgnore]
		public bool scipioAuthorizedSpecified;

		/// <remarks/>
		[XmlElement("clientHostApiMsg")]
		public string clientHostApiMsg;

		/// <remarks/>
		[XmlElement("blockExportFlag")]
		public bool blockExportFlag;

		/// <remarks/>
		[XmlIgnore]
		public bool blockExportFlagSpecified;
	}
}
