using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The query of a search request.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class searchRequestQuery
	{
		/// <remarks/>
		[XmlElement("Item")]
		public object Item;
	}
}
