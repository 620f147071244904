using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Releases active locks (staff): the locks of the record numbers given, each held by the
	/// authorization at the same place. Answered by an unlockRecordsResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class unlockRecordsRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("locks")]
		public string[] locks;

		/// <remarks/>
		[XmlElement("users")]
		public string[] users;

		/// <remarks/>
		[XmlElement("index")]
		public alIndex index;
	}
}
