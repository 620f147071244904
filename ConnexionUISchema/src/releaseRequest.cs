using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Releases the lock on a master record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class releaseRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;

		/// <remarks/>
		[XmlElement("returnRecord")]
		public bool returnRecord;

		/// <remarks/>
		[XmlElement("longTermLock")]
		public bool longTermLock;

		/// <remarks/>
		[XmlElement("resetMasterRecordLock")]
		public bool resetMasterRecordLock;
	}
}
