using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Authorization levels for one database.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class authorizationLevelsListDatabaseAuthorizations
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("authorizationLevel")]
		public authorizationLevel authorizationLevel;

		/// <remarks/>
		[XmlElement("localHoldingsLevel")]
		public string localHoldingsLevel;

		/// <remarks/>
		[XmlElement("canEditIR")]
		public bool canEditIR;

		/// <remarks/>
		[XmlIgnore]
		public bool canEditIRSpecified;
	}
}
