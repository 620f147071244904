using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Local action statuses of a WorldCat bibliographic record.
	/// </summary>
	[Serializable]
	[XmlType]
	public class LocalDataType
	{
		/// <remarks/>
		[XmlElement("ActionStatus")]
		public string[] ActionStatus;

		/// <remarks/>
		[XmlElement("CompActionStatus")]
		public string[] CompActionStatus;
	}
}
