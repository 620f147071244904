using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The leader of an authority record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class leaderFieldType3
	{
		/// <remarks/>
		[XmlText]
		public string Value;
	}
}
