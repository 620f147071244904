using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A variable field of an authority constant data record: subfields (Items) and indicators.
	/// </summary>
	[Serializable]
	[XmlType]
	public class variableFieldType5
	{
		/// <remarks/>
		[XmlElement("a", typeof(subfieldFieldType5))]
		[XmlElement("s0", typeof(subfieldFieldType5))]
		[XmlElement("s1", typeof(subfieldFieldType5))]
		[XmlElement("s2", typeof(subfieldFieldType5))]
		[XmlElement("s3", typeof(subfieldFieldType5))]
		[XmlElement("s4", typeof(subfieldFieldType5))]
		[XmlElement("s5", typeof(subfieldFieldType5))]
		[XmlElement("s6", typeof(subfieldFieldType5))]
		[XmlElement("s7", typeof(subfieldFieldType5))]
		[XmlElement("s8", typeof(subfieldFieldType5))]
		[XmlElement("s9", typeof(subfieldFieldType5))]
		[XmlElement("sa", typeof(subfieldFieldType5))]
		[XmlElement("sb", typeof(subfieldFieldType5))]
		[XmlElement("sc", typeof(subfieldFieldType5))]
		[XmlElement("sd", typeof(subfieldFieldType5))]
		[XmlElement("se", typeof(subfieldFieldType5))]
		[XmlElement("sf", typeof(subfieldFieldType5))]
		[XmlElement("sg", typeof(subfieldFieldType5))]
		[XmlElement("sh", typeof(subfieldFieldType5))]
		[XmlElement("si", typeof(subfieldFieldType5))]
		[XmlElement("sj", typeof(subfieldFieldType5))]
		[XmlElement("sk", typeof(subfieldFieldType5))]
		[XmlElement("sl", typeof(subfieldFieldType5))]
		[XmlElement("sm", typeof(subfieldFieldType5))]
		[XmlElement("sn", typeof(subfieldFieldType5))]
		[XmlElement("so", typeof(subfieldFieldType5))]
		[XmlElement("sp", typeof(subfieldFieldType5))]
		[XmlElement("sq", typeof(subfieldFieldType5))]
		[XmlElement("sr", typeof(subfieldFieldType5))]
		[XmlElement("ss", typeof(subfieldFieldType5))]
		[XmlElement("st", typeof(subfieldFieldType5))]
		[XmlElement("su", typeof(subfieldFieldType5))]
		[XmlElement("sv", typeof(subfieldFieldType5))]
		[XmlElement("sw", typeof(subfieldFieldType5))]
		[XmlElement("sx", typeof(subfieldFieldType5))]
		[XmlElement("sy", typeof(subfieldFieldType5))]
		[XmlElement("sz", typeof(subfieldFieldType5))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public subfieldFieldType5[] Items;

		/// <remarks/>
		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		public ItemsChoiceType14[] ItemsElementName;

		/// <remarks/>
		[XmlAttribute]
		public string i1;

		/// <remarks/>
		[XmlAttribute]
		public string i2;
	}
}
