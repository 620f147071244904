using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A subfield of an authority constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class subfieldFieldType5
	{
		/// <remarks/>
		[XmlElement("d")]
		public string d;
	}
}
