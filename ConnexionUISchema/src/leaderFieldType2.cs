using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The leader of a bibliographic constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class leaderFieldType2
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
