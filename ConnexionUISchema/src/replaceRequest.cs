using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Replaces a locked master record with the record sent, setting holdings when asked.
	/// </summary>
	[Serializable]
	[XmlType]
	public class replaceRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;

		/// <remarks/>
		[XmlElement("updateHoldings")]
		public bool updateHoldings;

		/// <remarks/>
		[XmlElement("longTermLock")]
		public bool longTermLock;

		/// <remarks/>
		[XmlElement("masterRecordLocked")]
		public bool masterRecordLocked;

		/// <remarks/>
		[XmlElement("addIR")]
		public bool addIR;
	}
}
