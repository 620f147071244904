using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Control fields of an authority save file record as numbered choices: c001-c005, c008, c009 in that order.
	/// </summary>
	[Serializable]
	[XmlType(IncludeInSchema = false)]
	public enum ItemsChoiceType12
	{
		[XmlEnum("c001")]
		cbf2Choice0,
		[XmlEnum("c002")]
		cbf2Choice1,
		[XmlEnum("c003")]
		cbf2Choice2,
		[XmlEnum("c004")]
		cbf2Choice3,
		[XmlEnum("c005")]
		cbf2Choice4,
		[XmlEnum("c008")]
		cbf2Choice5,
		[XmlEnum("c009")]
		cbf2Choice6
	}
}
