using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Admin data of a WorldCat record that the WorldCat reader uses: save file and ingest data.
	/// </summary>
	[Serializable]
	[XmlType]
	public class CDFRecTypeAdmin
	{
		/// <remarks/>
		[XmlElement("SaveFile")]
		public SaveFileType1 SaveFile;

		/// <remarks/>
		[XmlElement("bibIngest")]
		public CDFRecTypeAdminBibIngest bibIngest;
	}
}
