using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks for the usage statistics of the user and the user's institution. Answered by a
	/// usageStatisticsResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class usageStatisticsRequest
	{
	}
}
