using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Adds a new authority record to the authority file.
	/// </summary>
	[Serializable]
	[XmlType]
	public class addToAuthorityFileRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordData")]
		public hostRecordType recordData;
	}
}
