using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Indexes of the active lock search.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum alIndex
	{

	}
}
