using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// A subfield of an authority record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class subfieldFieldType3
	{
		/// <remarks/>
		[XmlElement("d")]
		public string d;
	}
}
