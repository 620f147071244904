using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The authority record chosen for a heading and the heading's controlled field text.
	/// </summary>
	[Serializable]
	[XmlType]
	public class AuthControlFinalizeType
	{
		/// <remarks/>
		[XmlElement("authorityNumber")]
		public string authorityNumber;

		/// <remarks/>
		[XmlElement("fieldText")]
		public string fieldText;
	}
}
