using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A control field of a WorldCat bibliographic record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlFieldType
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
