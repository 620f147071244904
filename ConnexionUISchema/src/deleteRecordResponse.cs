using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a deleteRecordRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class deleteRecordResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <summary>True when the session still holds the master record's lock.</summary>
		[XmlElement("isLocked")]
		public bool isLocked;
	}
}
