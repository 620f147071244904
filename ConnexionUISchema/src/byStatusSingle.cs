using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Save file count for one status.
	/// </summary>
	[Serializable]
	[XmlType]
	public class byStatusSingle
	{
		/// <summary>
		/// The status counted.
		/// </summary>
		public string status;

		/// <summary>
		/// Number of records with the status.
		/// </summary>
		public int count;
	}
}
