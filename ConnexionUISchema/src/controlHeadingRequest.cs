using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Looks up one heading in the authority file.
	/// </summary>
	[Serializable]
	[XmlType]
	public class controlHeadingRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("AuthControlRec")]
		public AuthControlRecType AuthControlRec;
	}
}
