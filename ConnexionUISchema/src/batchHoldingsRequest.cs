using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Sets or deletes the institution's holdings on the records of a list of record numbers.
	/// </summary>
	[Serializable]
	[XmlType]
	public class batchHoldingsRequest
	{
		/// <remarks/>
		[XmlArrayItem("recordNumber", IsNullable = false)]
		public string[] recordNumbers;

		/// <remarks/>
		[XmlElement("deleteHoldings")]
		public bool deleteHoldings;

		/// <remarks/>
		[XmlElement("deleteLBDs")]
		public bool deleteLBDs;

		/// <remarks/>
		[XmlElement("deleteLDRs")]
		public bool deleteLDRs;

		/// <remarks/>
		[XmlElement("deleteUCL")]
		public bool deleteUCL;

		/// <remarks/>
		[XmlElement("setHoldingsIfHeld")]
		public bool setHoldingsIfHeld;
	}
}
