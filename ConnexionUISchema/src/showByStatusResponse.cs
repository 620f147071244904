using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a showByStatusRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class showByStatusResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <summary>Counts by workflow status.</summary>
		[XmlElement("byStatusSingle")]
		public byStatusSingle[] byStatusSingle;

		/// <remarks/>
		[XmlElement("byStatusDouble")]
		public byStatusDouble byStatusDouble;
	}
}
