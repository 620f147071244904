using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Makes a constant data record (the name in its constant data key) the user's default.
	/// Answered by a setDefaultCDResponse.
	/// </summary>
	[Serializable]
	[XmlType]
	public class setDefaultCDRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <summary>The constant data record (one item).</summary>
		[XmlElement("record")]
		public CDFRecs record;

		/// <remarks/>
		[XmlElement("myStatus")]
		public string myStatus;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <remarks/>
		[XmlElement("cdRule")]
		public CDRule cdRule;

		/// <remarks/>
		[XmlIgnore]
		public bool cdRuleSpecified;

		/// <remarks/>
		[XmlElement("authCDRule")]
		public AuthCDRule authCDRule;

		/// <remarks/>
		[XmlIgnore]
		public bool authCDRuleSpecified;
	}
}
