using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks for the field text that cites a record, given the control number typed in a field.
	/// </summary>
	[Serializable]
	[XmlType]
	public class citedRecordRequest
	{
		/// <remarks/>
		[XmlElement("tag")]
		public string tag;

		/// <remarks/>
		[XmlElement("indicators")]
		public string indicators;

		/// <remarks/>
		[XmlElement("data")]
		public string data;

		/// <remarks/>
		[XmlElement("catalogingLanguage")]
		public string catalogingLanguage;
	}
}
