using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Admin data of an authority record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AdminType3
	{
		/// <remarks/>
		[XmlElement("AuthHistTimeStampKey")]
		public string AuthHistTimeStampKey;

		/// <remarks/>
		[XmlElement("Vernacular")]
		public string Vernacular;
	}
}
