using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Key of a bibliographic constant data record (institution:name).
	/// </summary>
	[Serializable]
	[XmlType]
	public class ConstantDataType
	{
		/// <remarks/>
		[XmlElement("Key")]
		public string Key;
	}
}
