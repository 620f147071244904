using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Control fields of an authority record.
	/// </summary>
	[Serializable]
	[XmlType(IncludeInSchema = false)]
	public enum ItemsChoiceType8
	{
		c001,
		c002,
		c004,
		c005,
		c008,
		c009
	}
}
