using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Search request.
	/// </summary>
	[Serializable]
	[XmlType]
	public class searchRequest
	{
		/// <remarks/>
		[XmlElement("queryType")]
		public queryType queryType;

		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("query")]
		public searchRequestQuery query;

		/// <remarks/>
		[XmlElement("sortDirection")]
		public sortDirection sortDirection;

		/// <remarks/>
		[XmlIgnore]
		public bool sortDirectionSpecified;

		/// <remarks/>
		[XmlElement("rankKey")]
		public searchRequestRankKey rankKey;

		/// <remarks/>
		[XmlElement("sortKey")]
		public searchRequestSortKey sortKey;
	}
}
