using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A control field of an authority save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlFieldType4
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
