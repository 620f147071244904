using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Ingest data of a WorldCat record.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class CDFRecTypeAdminBibIngest
	{
		/// <remarks/>
		[XmlElement("ingestIndexing")]
		public string ingestIndexing;
	}
}
