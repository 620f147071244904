using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Save file count for one status.
	/// </summary>
	[Serializable]
	[XmlType]
	public class byStatusSingle
	{
	}
}
