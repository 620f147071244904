using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A link value with its source and status.
	/// </summary>
	[Serializable]
	[XmlType]
	public class LinkFieldType1
	{
		/// <remarks/>
		[XmlText]
		public string Value;

		/// <remarks/>
		[XmlAttribute]
		public string source;

		/// <remarks/>
		[XmlAttribute]
		public string status;
	}
}
