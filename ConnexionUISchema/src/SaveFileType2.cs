using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Save file data of an authority record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class SaveFileType2
	{
		/// <remarks/>
		[XmlElement("SaveKey")]
		public string SaveKey;

		/// <remarks/>
		[XmlElement("Slot")]
		public string Slot;

		/// <remarks/>
		[XmlElement("MasterLocked")]
		public string MasterLocked;
	}
}
