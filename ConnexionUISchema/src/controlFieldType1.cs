using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A control field of a bibliographic save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlFieldType1
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
