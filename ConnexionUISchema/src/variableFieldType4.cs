using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A variable field of an authority save file record: subfields (Items) and indicators.
	/// </summary>
	[Serializable]
	[XmlType]
	public class variableFieldType4
	{
		/// <remarks/>
		[XmlElement("a", typeof(subfieldFieldType4))]
		[XmlElement("s0", typeof(subfieldFieldType4))]
		[XmlElement("s1", typeof(subfieldFieldType4))]
		[XmlElement("s2", typeof(subfieldFieldType4))]
		[XmlElement("s3", typeof(subfieldFieldType4))]
		[XmlElement("s4", typeof(subfieldFieldType4))]
		[XmlElement("s5", typeof(subfieldFieldType4))]
		[XmlElement("s6", typeof(subfieldFieldType4))]
		[XmlElement("s7", typeof(subfieldFieldType4))]
		[XmlElement("s8", typeof(subfieldFieldType4))]
		[XmlElement("s9", typeof(subfieldFieldType4))]
		[XmlElement("sa", typeof(subfieldFieldType4))]
		[XmlElement("sb", typeof(subfieldFieldType4))]
		[XmlElement("sc", typeof(subfieldFieldType4))]
		[XmlElement("sd", typeof(subfieldFieldType4))]
		[XmlElement("se", typeof(subfieldFieldType4))]
		[XmlElement("sf", typeof(subfieldFieldType4))]
		[XmlElement("sg", typeof(subfieldFieldType4))]
		[XmlElement("sh", typeof(subfieldFieldType4))]
		[XmlElement("si", typeof(subfieldFieldType4))]
		[XmlElement("sj", typeof(subfieldFieldType4))]
		[XmlElement("sk", typeof(subfieldFieldType4))]
		[XmlElement("sl", typeof(subfieldFieldType4))]
		[XmlElement("sm", typeof(subfieldFieldType4))]
		[XmlElement("sn", typeof(subfieldFieldType4))]
		[XmlElement("so", typeof(subfieldFieldType4))]
		[XmlElement("sp", typeof(subfieldFieldType4))]
		[XmlElement("sq", typeof(subfieldFieldType4))]
		[XmlElement("sr", typeof(subfieldFieldType4))]
		[XmlElement("ss", typeof(subfieldFieldType4))]
		[XmlElement("st", typeof(subfieldFieldType4))]
		[XmlElement("su", typeof(subfieldFieldType4))]
		[XmlElement("sv", typeof(subfieldFieldType4))]
		[XmlElement("sw", typeof(subfieldFieldType4))]
		[XmlElement("sx", typeof(subfieldFieldType4))]
		[XmlElement("sy", typeof(subfieldFieldType4))]
		[XmlElement("sz", typeof(subfieldFieldType4))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public subfieldFieldType4[] Items;

		/// <remarks/>
		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		public ItemsChoiceType11[] ItemsElementName;

		/// <remarks/>
		[XmlAttribute]
		public string i1;

		/// <remarks/>
		[XmlAttribute]
		public string i2;
	}
}
