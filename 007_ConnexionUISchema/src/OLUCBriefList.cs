using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A brief list entry of a WorldCat search.
	/// </summary>
	[Serializable]
	[XmlType]
	public class OLUCBriefList
	{
	}
}
