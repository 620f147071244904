using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Admin data of an authority constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AdminType5
	{
		/// <remarks/>
		[XmlElement("ConstantData")]
		public ConstantDataType1 ConstantData;

		/// <remarks/>
		[XmlElement("Vernacular")]
		public string Vernacular;
	}
}
