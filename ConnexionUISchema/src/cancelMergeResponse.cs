using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a cancelMergeRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class cancelMergeResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;
	}
}
