using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The index of a browse request.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class browseRequestBrowseIndex
	{
		/// <remarks/>
		[XmlElement("OLUCbrowseIndex", typeof(OLUCbrowseIndex))]
		[XmlElement("CORCAUTHDBbrowseIndex", typeof(CORCAUTHDBbrowseIndex))]
		[XmlElement("AUTHHISTORYbrowseIndex", typeof(AUTHHISTORYbrowseIndex))]
		public object Item;
	}
}
