using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Class numbers of records like the one sent, the most used first.
	/// </summary>
	[Serializable]
	[XmlType]
	public class classifyResponse
	{
		/// <remarks/>
		[XmlElement("statusCode")]
		public statusCode statusCode;

		/// <remarks/>
		[XmlArrayItem("error", IsNullable = false)]
		public string[] ErrorsList;

		/// <remarks/>
		[XmlArrayItem("classNumber", IsNullable = false)]
		public classifyResponseClassNumber[] classNumbers;
	}
}
