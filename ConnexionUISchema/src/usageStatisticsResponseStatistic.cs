using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// One figure of the usage statistics.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class usageStatisticsResponseStatistic
	{
		/// <remarks/>
		[XmlElement("name")]
		public string name;

		/// <remarks/>
		[XmlElement("count")]
		public long count;
	}
}
