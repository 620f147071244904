using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Export statistics sent with a logon.
	/// </summary>
	[Serializable]
	[XmlType]
	public class setExportStatRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlIgnore]
		public bool databaseIdSpecified;

		/// <remarks/>
		[XmlElement("exportStatListElement")]
		public setExportStatRequestExportStatListElement[] exportStatListElement;
	}
}
