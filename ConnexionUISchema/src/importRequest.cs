using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Imports a file of MARC 21 records into the user's online save files.
	/// </summary>
	[Serializable]
	[XmlType]
	public class importRequest
	{
		/// <remarks/>
		[XmlElement("fileName")]
		public string fileName;

		/// <summary>
		/// The content of the file.
		/// </summary>
		[XmlElement("fileData", DataType = "base64Binary")]
		public byte[] fileData;

		/// <remarks/>
		[XmlElement("applyBibCD")]
		public bool applyBibCD;

		/// <remarks/>
		[XmlElement("applyAuthCD")]
		public bool applyAuthCD;

		/// <summary>
		/// My Status of the imported bibliographic records.
		/// </summary>
		[XmlElement("myStatus")]
		public string myStatus;
	}
}
