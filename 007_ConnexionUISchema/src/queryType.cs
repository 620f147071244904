using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Query language of a search request.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum queryType
	{
		scipioQuery
	}
}
