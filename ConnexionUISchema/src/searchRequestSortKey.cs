using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The sort key of a search request.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class searchRequestSortKey
	{
		/// <remarks/>
		[XmlElement("OLUCSortKey", typeof(OLUCSortKey))]
		public object Item;
	}
}
