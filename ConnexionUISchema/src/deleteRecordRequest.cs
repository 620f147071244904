using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Deletes a record: a save file or constant data record from the institution's file, or a
	/// master record from its database. Answered by a deleteRecordResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class deleteRecordRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <summary>The master record's number; -1 for a record that has none.</summary>
		[XmlElement("recordNumber")]
		public long recordNumber;

		/// <summary>The record (one item); its save file number or constant data name says which.</summary>
		[XmlElement("record")]
		public CDFRecs record;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <summary>True to release the lock the session holds on the master record.</summary>
		[XmlElement("releaseMasterLock")]
		public bool releaseMasterLock;
	}
}
