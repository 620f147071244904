using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Save file count for a pair of statuses.
	/// </summary>
	[Serializable]
	[XmlType]
	public class byStatusDouble
	{
	}
}
