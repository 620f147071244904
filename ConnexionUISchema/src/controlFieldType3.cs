using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A control field of an authority record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlFieldType3
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
