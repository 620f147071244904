using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Holder of the local status data.
	/// </summary>
	[Serializable]
	[XmlType]
	public class StatusDataType3
	{
		/// <remarks/>
		[XmlElement("LocalData")]
		public LocalDataType3 LocalData;
	}
}
