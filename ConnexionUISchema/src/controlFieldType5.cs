using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A control field of an authority constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlFieldType5
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
