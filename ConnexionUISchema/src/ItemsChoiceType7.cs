/*
 * Control field element names c001 through c009, serialized by member name, one per control field
 * tag.
 */
using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Control fields c001-c009.
	/// </summary>
	[Serializable]
	[XmlType(IncludeInSchema = false)]
	public enum ItemsChoiceType7
	{
		c001,
		c002,
		c003,
		c004,
		c005,
		c006,
		c007,
		c008,
		c009
	}
}
