using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Envelope of every request sent to the host.
	/// </summary>
	[Serializable]
	[XmlType]
	[XmlRoot(IsNullable = false)]
	public class connexionRequest
	{
		/// <remarks/>
		[XmlElement("logonRequest", typeof(logonRequest))]
		[XmlElement("logoffRequest", typeof(logoffRequest))]
		[XmlElement("searchRequest", typeof(searchRequest))]
		[XmlElement("browseRequest", typeof(browseRequest))]
		[XmlElement("resetSessionTimerRequest", typeof(resetSessionTimerRequest))]
		[XmlElement("cancelEditSessionRequest", typeof(cancelEditSessionRequest))]
		[XmlElement("contactRequest", typeof(contactRequest))]
		[XmlElement("getItemRequest", typeof(getItemRequest))]
		[XmlElement("searchNextRequest", typeof(searchNextRequest))]
		public object Item;

		/// <remarks/>
		[XmlAttribute]
		public RequestType RequestType;

		/// <remarks/>
		[XmlAttribute]
		public bool useGenericResponse;

		/// <remarks/>
		[XmlIgnore]
		public bool useGenericResponseSpecified;

		/// <remarks/>
		[XmlAttribute]
		public bool isBatch;

		/// <remarks/>
		[XmlIgnore]
		public bool isBatchSpecified;
	}
}
