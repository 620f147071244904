using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Result of a batch holdings action for one record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class batchHoldings
	{
		/// <remarks/>
		[XmlElement("recordNum")]
		public string recordNum;

		/// <remarks/>
		[XmlElement("Title")]
		public string Title;

		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;
	}
}
