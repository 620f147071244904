using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Save file counts by a second status.
	/// </summary>
	[Serializable]
	[XmlType]
	public class byStatusDouble
	{
		/// <summary>Counts by My Status.</summary>
		[XmlElement("myStatus")]
		public byStatusSingle[] myStatus;
	}
}
