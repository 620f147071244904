using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to an exportRequest: the record in MARC 21, or why it can't be exported.
	/// </summary>
	[Serializable]
	[XmlType]
	public class exportResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] validationErrors;

		/// <remarks/>
		[XmlElement("marcRecord", DataType = "base64Binary")]
		public byte[] marcRecord;
	}
}
