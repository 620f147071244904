using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Counts the institution's save file records by status. Answered by a showByStatusResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class showByStatusRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;
	}
}
