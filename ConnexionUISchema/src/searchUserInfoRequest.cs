using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Searches the host's users (staff). Answered by a searchUserInfoResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class searchUserInfoRequest
	{
		/// <remarks/>
		[XmlElement("query")]
		public string query;

		/// <summary>Autho (the authorization) or InstSym (the institution symbol).</summary>
		[XmlElement("index")]
		public string index;

		/// <summary>The index the users are sorted by.</summary>
		[XmlElement("sortOrder")]
		public string sortOrder;
	}
}
