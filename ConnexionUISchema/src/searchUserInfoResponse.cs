using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Response to a searchUserInfoRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public class searchUserInfoResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlElement("hits")]
		public long hits;

		/// <remarks/>
		[XmlElement("UserInfo")]
		public UserInfo[] UserInfo;
	}
}
