using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Browse response.
	/// </summary>
	[Serializable]
	[XmlType]
	public class browseResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlArrayItem("term", IsNullable = false)]
		public browseResponseTerm[] browseTermList;

		/// <remarks/>
		[XmlElement("closestMatchId")]
		public string closestMatchId;
	}
}
