using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// An active lock.
	/// </summary>
	[Serializable]
	[XmlType]
	public class LocksInfo
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordNumber")]
		public string recordNumber;

		/// <remarks/>
		[XmlElement("authorization")]
		public string authorization;

		/// <remarks/>
		[XmlElement("institutionCode")]
		public string institutionCode;

		/// <remarks/>
		[XmlElement("expires")]
		public DateTime expires;

		/// <remarks/>
		[XmlElement("longTerm")]
		public bool longTerm;
	}
}
