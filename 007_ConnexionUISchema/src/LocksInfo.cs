using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// An active lock.
	/// </summary>
	[Serializable]
	[XmlType]
	public class LocksInfo
	{
	}
}
