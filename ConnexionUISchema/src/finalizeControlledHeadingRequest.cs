using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Controls a heading to the authority record chosen.
	/// </summary>
	[Serializable]
	[XmlType]
	public class finalizeControlledHeadingRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("AuthControlRec")]
		public AuthControlRecType AuthControlRec;

		/// <remarks/>
		[XmlElement("AuthControlFinalize")]
		public AuthControlFinalizeType AuthControlFinalize;
	}
}
