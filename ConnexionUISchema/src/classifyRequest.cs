using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks for the class numbers of records like the one sent.
	/// </summary>
	[Serializable]
	[XmlType]
	public class classifyRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;
	}
}
