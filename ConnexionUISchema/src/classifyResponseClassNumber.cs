using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A class number and the number of records that carry it.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class classifyResponseClassNumber
	{
		/// <remarks/>
		[XmlElement("scheme")]
		public string scheme;

		/// <remarks/>
		[XmlElement("number")]
		public string number;

		/// <remarks/>
		[XmlElement("count")]
		public int count;
	}
}
