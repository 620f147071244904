using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A group of a WorldCat search's hits (the hits of one format) in a group list.
	/// </summary>
	[Serializable]
	[XmlType]
	public class OLUCGroupList
	{
		/// <remarks/>
		[XmlElement("groupName")]
		public string groupName;

		/// <remarks/>
		[XmlElement("postingsCount")]
		public string postingsCount;
	}
}
