using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Reports an error in a master record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class reportErrorRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;

		/// <remarks/>
		[XmlElement("longTermLock")]
		public bool longTermLock;

		/// <remarks/>
		[XmlElement("resetMasterRecordLock")]
		public bool resetMasterRecordLock;

		/// <remarks/>
		[XmlElement("institutionSymbol")]
		public string institutionSymbol;

		/// <remarks/>
		[XmlElement("userName")]
		public string userName;

		/// <remarks/>
		[XmlElement("userEmail")]
		public string userEmail;

		/// <remarks/>
		[XmlElement("copyMe")]
		public bool copyMe;

		/// <remarks/>
		[XmlElement("message")]
		public string message;
	}
}
