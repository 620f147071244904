using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Browse direction.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum direction
	{
		next,
		previous
	}
}
