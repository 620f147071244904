using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The result of a batch holdings request for each record number.
	/// </summary>
	[Serializable]
	[XmlType]
	public class batchHoldingsResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlArrayItem("batchHoldings", IsNullable = false)]
		public batchHoldings[] batchHoldingsList;
	}
}
