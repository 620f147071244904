using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Save file and holdings data of a bibliographic record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class SaveFileType1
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

		/// <remarks/>
		[XmlElement("HoldCount")]
		public string HoldCount;

		/// <remarks/>
		[XmlElement("HeldFlag")]
		public bool HeldFlag;

		/// <remarks/>
		[XmlIgnore]
		public bool HeldFlagSpecified;

		/// <remarks/>
		[XmlElement("LHRHeldFlag")]
		public string LHRHeldFlag;
	}
}
