using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The leader of a bibliographic save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class leaderFieldType1
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
