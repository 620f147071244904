using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Control fields of an authority constant data record: h is c001, then h1-h5 are c002, c004, c005, c008 and c009.
	/// </summary>
	[Serializable]
	[XmlType(IncludeInSchema = false)]
	public enum ItemsChoiceType13
	{
		[XmlEnum("c001")]
		h,
		[XmlEnum("c002")]
		h1,
		[XmlEnum("c004")]
		h2,
		[XmlEnum("c005")]
		h3,
		[XmlEnum("c008")]
		h4,
		[XmlEnum("c009")]
		h5
	}
}
