using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A control field of a bibliographic constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlFieldType2
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
