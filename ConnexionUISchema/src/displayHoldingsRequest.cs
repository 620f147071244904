using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks for the holdings of a record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class displayHoldingsRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("holdingsType")]
		public holdingsType holdingsType;

		/// <remarks/>
		[XmlElement("recordNumber")]
		public long recordNumber;
	}
}
