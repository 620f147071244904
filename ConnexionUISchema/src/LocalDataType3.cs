using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Local statuses of an authority save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class LocalDataType3
	{
		/// <remarks/>
		[XmlElement("Institution")]
		public string Institution;

		/// <remarks/>
		[XmlElement("Status")]
		public string Status;

		/// <remarks/>
		[XmlElement("CompStatus")]
		public string CompStatus;

		/// <remarks/>
		[XmlElement("GeneralReviewStatus")]
		public string GeneralReviewStatus;

		/// <remarks/>
		[XmlElement("ImportValue")]
		public string ImportValue;
	}
}
