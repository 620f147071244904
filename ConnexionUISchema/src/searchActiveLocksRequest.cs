using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Searches the active locks (staff). Answered by a searchActiveLocksResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class searchActiveLocksRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("query")]
		public string query;

		/// <remarks/>
		[XmlElement("index")]
		public alIndex index;
	}
}
