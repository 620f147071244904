using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A variable field of an authority record: subfields (Items) and indicators.
	/// </summary>
	[Serializable]
	[XmlType]
	public class variableFieldType3
	{
		/// <remarks/>
		[XmlElement("a", typeof(subfieldFieldType3))]
		[XmlElement("s0", typeof(subfieldFieldType3))]
		[XmlElement("s1", typeof(subfieldFieldType3))]
		[XmlElement("s2", typeof(subfieldFieldType3))]
		[XmlElement("s3", typeof(subfieldFieldType3))]
		[XmlElement("s4", typeof(subfieldFieldType3))]
		[XmlElement("s5", typeof(subfieldFieldType3))]
		[XmlElement("s6", typeof(subfieldFieldType3))]
		[XmlElement("s7", typeof(subfieldFieldType3))]
		[XmlElement("s8", typeof(subfieldFieldType3))]
		[XmlElement("s9", typeof(subfieldFieldType3))]
		[XmlElement("sa", typeof(subfieldFieldType3))]
		[XmlElement("sb", typeof(subfieldFieldType3))]
		[XmlElement("sc", typeof(subfieldFieldType3))]
		[XmlElement("sd", typeof(subfieldFieldType3))]
		[XmlElement("se", typeof(subfieldFieldType3))]
		[XmlElement("sf", typeof(subfieldFieldType3))]
		[XmlElement("sg", typeof(subfieldFieldType3))]
		[XmlElement("sh", typeof(subfieldFieldType3))]
		[XmlElement("si", typeof(subfieldFieldType3))]
		[XmlElement("sj", typeof(subfieldFieldType3))]
		[XmlElement("sk", typeof(subfieldFieldType3))]
		[XmlElement("sl", typeof(subfieldFieldType3))]
		[XmlElement("sm", typeof(subfieldFieldType3))]
		[XmlElement("sn", typeof(subfieldFieldType3))]
		[XmlElement("so", typeof(subfieldFieldType3))]
		[XmlElement("sp", typeof(subfieldFieldType3))]
		[XmlElement("sq", typeof(subfieldFieldType3))]
		[XmlElement("sr", typeof(subfieldFieldType3))]
		[XmlElement("ss", typeof(subfieldFieldType3))]
		[XmlElement("st", typeof(subfieldFieldType3))]
		[XmlElement("su", typeof(subfieldFieldType3))]
		[XmlElement("sv", typeof(subfieldFieldType3))]
		[XmlElement("sw", typeof(subfieldFieldType3))]
		[XmlElement("sx", typeof(subfieldFieldType3))]
		[XmlElement("sy", typeof(subfieldFieldType3))]
		[XmlElement("sz", typeof(subfieldFieldType3))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public subfieldFieldType3[] Items;

		/// <remarks/>
		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		public ItemsChoiceType9[] ItemsElementName;

		/// <remarks/>
		[XmlAttribute]
		public string i1;

		/// <remarks/>
		[XmlAttribute]
		public string i2;
	}
}
