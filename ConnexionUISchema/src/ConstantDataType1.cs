using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Key and institution of an authority constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class ConstantDataType1
	{
		/// <remarks/>
		[XmlElement("Key")]
		public string Key;

		/// <remarks/>
		[XmlElement("Inst")]
		public string Inst;
	}
}
