using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a request the host could not process.
	/// </summary>
	[Serializable]
	[XmlType]
	public class BadResponse
	{
		/// <remarks/>
		[XmlElement("diagnosticMessage")]
		public string diagnosticMessage;
	}
}
