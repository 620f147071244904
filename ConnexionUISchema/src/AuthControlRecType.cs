using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A heading to control: the field's tag, indicators and text.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthControlRecType
	{
		/// <remarks/>
		[XmlElement("tag")]
		public string tag;

		/// <remarks/>
		[XmlElement("ind1")]
		public string ind1;

		/// <remarks/>
		[XmlElement("ind2")]
		public string ind2;

		/// <remarks/>
		[XmlElement("fieldText")]
		public string fieldText;
	}
}
