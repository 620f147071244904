using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The leader of a WorldCat bibliographic record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class leaderFieldType
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
