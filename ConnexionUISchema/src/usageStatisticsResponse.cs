using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a usageStatisticsRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class usageStatisticsResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("statistic")]
		public usageStatisticsResponseStatistic[] statistic;
	}
}
