using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a longTermLockRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class longTermLockResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <remarks/>
		[XmlElement("isLocked")]
		public bool isLocked;

		/// <remarks/>
		[XmlElement("lockExpireDate")]
		public DateTime lockExpireDate;
	}
}
