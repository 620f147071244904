using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The field that cites the record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class citedRecordResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("tag")]
		public string tag;

		/// <remarks/>
		[XmlElement("indicators")]
		public string indicators;

		/// <remarks/>
		[XmlElement("fieldText")]
		public string fieldText;
	}
}
