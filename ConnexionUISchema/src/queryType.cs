using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Query language of a search request: the command line a user types (index label and term,
	/// "ti:gone with the wind"), or a SCIPIO query.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum queryType
	{
		commandLineQuery,
		scipioQuery
	}
}
