using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Asks the host for the MARC 21 export data of a record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class exportRequest
	{
		/// <remarks/>
		[XmlElement("databaseId")]
		public databaseId databaseId;

		/// <remarks/>
		[XmlElement("editSessionId")]
		public string editSessionId;

		/// <summary>
		/// The record, in its database's record form.
		/// </summary>
		[XmlElement("CDFRec", typeof(CDFRecType))]
		[XmlElement("CDFRec1", typeof(CDFRecType1))]
		[XmlElement("CDFRec2", typeof(CDFRecType2))]
		[XmlElement("CDFRec3", typeof(CDFRecType3))]
		[XmlElement("CDFRec4", typeof(CDFRecType4))]
		[XmlElement("CDFRec5", typeof(CDFRecType5))]
		public object record;
	}
}
