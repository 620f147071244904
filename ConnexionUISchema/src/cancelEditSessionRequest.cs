using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Ends the edit session the host opened for a record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class cancelEditSessionRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;
	}
}
