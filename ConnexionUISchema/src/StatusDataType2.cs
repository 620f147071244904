using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Holder of the local status data.
	/// </summary>
	[Serializable]
	[XmlType]
	public class StatusDataType2
	{
		/// <remarks/>
		[XmlElement("LocalData")]
		public LocalDataType2 LocalData;
	}
}
