using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The rank key of a search request.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class searchRequestRankKey
	{
		/// <remarks/>
		[XmlElement("OLUCRankKey", typeof(OLUCRankKey))]
		public object Item;
	}
}
