using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Merges linked records into the first of them. Answered by a mergeRecordsResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class mergeRecordsRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <summary>The linked records, the one kept first.</summary>
		[XmlElement("records")]
		public CDFRecs records;
	}
}
