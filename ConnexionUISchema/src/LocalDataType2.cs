using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Local status of a bibliographic constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class LocalDataType2
	{
		/// <remarks/>
		[XmlElement("CompMyStatus")]
		public string CompMyStatus;
	}
}
