using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A variable field of a bibliographic constant data record: subfields (Items) and indicators.
	/// </summary>
	[Serializable]
	[XmlType]
	public class variableFieldType2
	{
		/// <remarks/>
		[XmlElement("a", typeof(subfieldFieldType2))]
		[XmlElement("s0", typeof(subfieldFieldType2))]
		[XmlElement("s1", typeof(subfieldFieldType2))]
		[XmlElement("s2", typeof(subfieldFieldType2))]
		[XmlElement("s3", typeof(subfieldFieldType2))]
		[XmlElement("s4", typeof(subfieldFieldType2))]
		[XmlElement("s5", typeof(subfieldFieldType2))]
		[XmlElement("s6", typeof(subfieldFieldType2))]
		[XmlElement("s7", typeof(subfieldFieldType2))]
		[XmlElement("s8", typeof(subfieldFieldType2))]
		[XmlElement("s9", typeof(subfieldFieldType2))]
		[XmlElement("sa", typeof(subfieldFieldType2))]
		[XmlElement("sb", typeof(subfieldFieldType2))]
		[XmlElement("sc", typeof(subfieldFieldType2))]
		[XmlElement("sd", typeof(subfieldFieldType2))]
		[XmlElement("se", typeof(subfieldFieldType2))]
		[XmlElement("sf", typeof(subfieldFieldType2))]
		[XmlElement("sg", typeof(subfieldFieldType2))]
		[XmlElement("sh", typeof(subfieldFieldType2))]
		[XmlElement("si", typeof(subfieldFieldType2))]
		[XmlElement("sj", typeof(subfieldFieldType2))]
		[XmlElement("sk", typeof(subfieldFieldType2))]
		[XmlElement("sl", typeof(subfieldFieldType2))]
		[XmlElement("sm", typeof(subfieldFieldType2))]
		[XmlElement("sn", typeof(subfieldFieldType2))]
		[XmlElement("so", typeof(subfieldFieldType2))]
		[XmlElement("sp", typeof(subfieldFieldType2))]
		[XmlElement("sq", typeof(subfieldFieldType2))]
		[XmlElement("sr", typeof(subfieldFieldType2))]
		[XmlElement("ss", typeof(subfieldFieldType2))]
		[XmlElement("st", typeof(subfieldFieldType2))]
		[XmlElement("su", typeof(subfieldFieldType2))]
		[XmlElement("sv", typeof(subfieldFieldType2))]
		[XmlElement("sw", typeof(subfieldFieldType2))]
		[XmlElement("sx", typeof(subfieldFieldType2))]
		[XmlElement("sy", typeof(subfieldFieldType2))]
		[XmlElement("sz", typeof(subfieldFieldType2))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public subfieldFieldType2[] Items;

		/// <remarks/>
		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		public ItemsChoiceType6[] ItemsElementName;

		/// <remarks/>
		[XmlAttribute]
		public string i1;

		/// <remarks/>
		[XmlAttribute]
		public string i2;
	}
}
