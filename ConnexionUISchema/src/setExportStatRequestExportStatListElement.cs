using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// One exported record.
	/// </summary>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class setExportStatRequestExportStatListElement
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("recordId")]
		public string recordId;

		/// <remarks/>
		[XmlElement("ImportValue")]
		public string ImportValue;

		/// <remarks/>
		[XmlElement("exportInstSymbol")]
		public string exportInstSymbol;

		/// <remarks/>
		[XmlElement("recordCharacteristics")]
		public string recordCharacteristics;
	}
}
