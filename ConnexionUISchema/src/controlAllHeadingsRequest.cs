using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Controls every heading of a record against the authority file.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlAllHeadingsRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;
	}
}
