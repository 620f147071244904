using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A variable field of a bibliographic save file record: subfields (Items) and indicators.
	/// </summary>
	[Serializable]
	[XmlType]
	public class variableFieldType1
	{
		/// <remarks/>
		[XmlElement("a", typeof(subfieldFieldType1))]
		[XmlElement("s0", typeof(subfieldFieldType1))]
		[XmlElement("s1", typeof(subfieldFieldType1))]
		[XmlElement("s2", typeof(subfieldFieldType1))]
		[XmlElement("s3", typeof(subfieldFieldType1))]
		[XmlElement("s4", typeof(subfieldFieldType1))]
		[XmlElement("s5", typeof(subfieldFieldType1))]
		[XmlElement("s6", typeof(subfieldFieldType1))]
		[XmlElement("s7", typeof(subfieldFieldType1))]
		[XmlElement("s8", typeof(subfieldFieldType1))]
		[XmlElement("s9", typeof(subfieldFieldType1))]
		[XmlElement("sa", typeof(subfieldFieldType1))]
		[XmlElement("sb", typeof(subfieldFieldType1))]
		[XmlElement("sc", typeof(subfieldFieldType1))]
		[XmlElement("sd", typeof(subfieldFieldType1))]
		[XmlElement("se", typeof(subfieldFieldType1))]
		[XmlElement("sf", typeof(subfieldFieldType1))]
		[XmlElement("sg", typeof(subfieldFieldType1))]
		[XmlElement("sh", typeof(subfieldFieldType1))]
		[XmlElement("si", typeof(subfieldFieldType1))]
		[XmlElement("sj", typeof(subfieldFieldType1))]
		[XmlElement("sk", typeof(subfieldFieldType1))]
		[XmlElement("sl", typeof(subfieldFieldType1))]
		[XmlElement("sm", typeof(subfieldFieldType1))]
		[XmlElement("sn", typeof(subfieldFieldType1))]
		[XmlElement("so", typeof(subfieldFieldType1))]
		[XmlElement("sp", typeof(subfieldFieldType1))]
		[XmlElement("sq", typeof(subfieldFieldType1))]
		[XmlElement("sr", typeof(subfieldFieldType1))]
		[XmlElement("ss", typeof(subfieldFieldType1))]
		[XmlElement("st", typeof(subfieldFieldType1))]
		[XmlElement("su", typeof(subfieldFieldType1))]
		[XmlElement("sv", typeof(subfieldFieldType1))]
		[XmlElement("sw", typeof(subfieldFieldType1))]
		[XmlElement("sx", typeof(subfieldFieldType1))]
		[XmlElement("sy", typeof(subfieldFieldType1))]
		[XmlElement("sz", typeof(subfieldFieldType1))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public subfieldFieldType1[] Items;

		/// <remarks/>
		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		public ItemsChoiceType4[] ItemsElementName;

		/// <remarks/>
		[XmlAttribute]
		public string i1;

		/// <remarks/>
		[XmlAttribute]
		public string i2;

		/// <remarks/>
		[XmlAttribute]
		public string ed;

		/// <remarks/>
		[XmlAttribute]
		public string ex;
	}
}
