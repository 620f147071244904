using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Records found by a search.
	/// </summary>
	[Serializable]
	[XmlType]
	public class CDFRecs
	{
		/// <remarks/>
		[XmlElement("CDFRecType", typeof(CDFRecType))]
		[XmlElement("CDFRecType1", typeof(CDFRecType1))]
		[XmlElement("CDFRecType2", typeof(CDFRecType2))]
		[XmlElement("CDFRecType3", typeof(CDFRecType3))]
		[XmlElement("CDFRecType4", typeof(CDFRecType4))]
		[XmlElement("CDFRecType5", typeof(CDFRecType5))]
		public object[] Items;
	}
}
