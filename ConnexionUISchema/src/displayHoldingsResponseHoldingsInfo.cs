using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The institutions of one state that hold the record.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class displayHoldingsResponseHoldingsInfo
	{
		/// <remarks/>
		[XmlElement("state")]
		public string state;

		/// <remarks/>
		[XmlElement("institutionSymbols")]
		public string institutionSymbols;
	}
}
