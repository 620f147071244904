using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a searchActiveLocksRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class searchActiveLocksResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("hits")]
		public long hits;

		/// <remarks/>
		[XmlElement("LocksInfo")]
		public LocksInfo[] LocksInfo;
	}
}
