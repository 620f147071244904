using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Local statuses of a bibliographic save file record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class LocalDataType1
	{
		/// <remarks/>
		[XmlElement("ActionStatus")]
		public string[] ActionStatus;

		/// <remarks/>
		[XmlElement("CompActionStatus")]
		public string[] CompActionStatus;

		/// <remarks/>
		[XmlElement("Status")]
		public string Status;

		/// <remarks/>
		[XmlElement("CompStatus")]
		public string CompStatus;

		/// <remarks/>
		[XmlElement("CompMyStatus")]
		public string CompMyStatus;

		/// <remarks/>
		[XmlElement("SourceStatus")]
		public string SourceStatus;

		/// <remarks/>
		[XmlElement("CompSourceStatus")]
		public string CompSourceStatus;

		/// <remarks/>
		[XmlElement("GeneralReviewStatus")]
		public string GeneralReviewStatus;

		/// <remarks/>
		[XmlElement("ImportValue")]
		public string ImportValue;
	}
}
