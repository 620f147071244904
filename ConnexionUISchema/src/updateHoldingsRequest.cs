using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Sets the institution's holdings on a record (a new record is added first); with produceCards it also orders catalog cards.
	/// </summary>
	[Serializable]
	[XmlType]
	public class updateHoldingsRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;

		/// <remarks/>
		[XmlElement("addIR")]
		public bool addIR;

		/// <remarks/>
		[XmlElement("produceCards")]
		public bool produceCards;

		/// <remarks/>
		[XmlElement("produceForAdditionalSymbols")]
		public bool produceForAdditionalSymbols;

		/// <remarks/>
		[XmlElement("produceForAllSymbols")]
		public bool produceForAllSymbols;

		/// <remarks/>
		[XmlElement("extraCards")]
		public int extraCards;
	}
}
