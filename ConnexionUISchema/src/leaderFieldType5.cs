using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The leader of an authority constant data record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class leaderFieldType5
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
