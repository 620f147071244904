using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Turns the session's lock on a master record into a long-term lock.
	/// </summary>
	[Serializable]
	[XmlType]
	public class longTermLockRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordNumber")]
		public long recordNumber;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;
	}
}
