using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Records or brief list entries found by a search.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class searchResponseFindDataRecordData
	{
		/// <remarks/>
		[XmlElement("OLUCBriefList", typeof(OLUCBriefList))]
		[XmlElement("CDFRecs", typeof(CDFRecs))]
		[XmlElement("OLUCGroupList", typeof(OLUCGroupList))]
		public object[] Items;
	}
}
