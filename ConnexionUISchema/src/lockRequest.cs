using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Locks a master record for the session.
	/// </summary>
	[Serializable]
	[XmlType]
	public class lockRequest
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
	}
}
