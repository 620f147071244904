using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// The controlled heading.
	/// </summary>
	[Serializable]
	[XmlType]
	public class finalizeControlledHeadingResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("AuthControlFinalize")]
		public AuthControlFinalizeType AuthControlFinalize;
	}
}
