using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The leader of an authority save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class leaderFieldType4
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
