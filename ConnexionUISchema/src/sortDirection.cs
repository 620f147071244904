using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Sort direction (a: ascending).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum sortDirection
	{
		a
	}
}
