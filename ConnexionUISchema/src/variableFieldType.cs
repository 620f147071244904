using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A variable field of a WorldCat bibliographic record: subfields (Items) and indicators.
	/// </summary>
	[Serializable]
	[XmlType]
	public class variableFieldType
	{
		/// <remarks/>
		[XmlElement("a", typeof(subfieldFieldType))]
		[XmlElement("s0", typeof(subfieldFieldType))]
		[XmlElement("s1", typeof(subfieldFieldType))]
		[XmlElement("s2", typeof(subfieldFieldType))]
		[XmlElement("s3", typeof(subfieldFieldType))]
		[XmlElement("s4", typeof(subfieldFieldType))]
		[XmlElement("s5", typeof(subfieldFieldType))]
		[XmlElement("s6", typeof(subfieldFieldType))]
		[XmlElement("s7", typeof(subfieldFieldType))]
		[XmlElement("s8", typeof(subfieldFieldType))]
		[XmlElement("s9", typeof(subfieldFieldType))]
		[XmlElement("sa", typeof(subfieldFieldType))]
		[XmlElement("sb", typeof(subfieldFieldType))]
		[XmlElement("sc", typeof(subfieldFieldType))]
		[XmlElement("sd", typeof(subfieldFieldType))]
		[XmlElement("se", typeof(subfieldFieldType))]
		[XmlElement("sf", typeof(subfieldFieldType))]
		[XmlElement("sg", typeof(subfieldFieldType))]
		[XmlElement("sh", typeof(subfieldFieldType))]
		[XmlElement("si", typeof(subfieldFieldType))]
		[XmlElement("sj", typeof(subfieldFieldType))]
		[XmlElement("sk", typeof(subfieldFieldType))]
		[XmlElement("sl", typeof(subfieldFieldType))]
		[XmlElement("sm", typeof(subfieldFieldType))]
		[XmlElement("sn", typeof(subfieldFieldType))]
		[XmlElement("so", typeof(subfieldFieldType))]
		[XmlElement("sp", typeof(subfieldFieldType))]
		[XmlElement("sq", typeof(subfieldFieldType))]
		[XmlElement("sr", typeof(subfieldFieldType))]
		[XmlElement("ss", typeof(subfieldFieldType))]
		[XmlElement("st", typeof(subfieldFieldType))]
		[XmlElement("su", typeof(subfieldFieldType))]
		[XmlElement("sv", typeof(subfieldFieldType))]
		[XmlElement("sw", typeof(subfieldFieldType))]
		[XmlElement("sx", typeof(subfieldFieldType))]
		[XmlElement("sy", typeof(subfieldFieldType))]
		[XmlElement("sz", typeof(subfieldFieldType))]
		[XmlChoiceIdentifier("ItemsElementName")]
		public subfieldFieldType[] Items;

		/// <remarks/>
		[XmlElement("ItemsElementName")]
		[XmlIgnore]
		public ItemsChoiceType1[] ItemsElementName;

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
