using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The holdings of a record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class displayHoldingsResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("bibText")]
		public string bibText;

		/// <remarks/>
		[XmlElement("holdingsCount")]
		public int holdingsCount;

		/// <remarks/>
		[XmlElement("isHeld")]
		public bool isHeld;

		/// <remarks/>
		[XmlArrayItem("holdings", IsNullable = false)]
		public displayHoldingsResponseHoldingsInfo[] holdingsInfo;
	}
}
