using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Element names of the subfields of a variable field: a, then the subfield codes s0-s9 and sa-sz.
	/// </summary>
	[Serializable]
	[XmlType(IncludeInSchema = false)]
	public enum ItemsChoiceType9
	{
		a,
		s0,
		s1,
		s2,
		s3,
		s4,
		s5,
		s6,
		s7,
		s8,
		s9,
		sa,
		sb,
		sc,
		sd,
		se,
		sf,
		sg,
		sh,
		si,
		sj,
		sk,
		sl,
		sm,
		sn,
		so,
		sp,
		sq,
		sr,
		ss,
		st,
		su,
		sv,
		sw,
		sx,
		sy,
		sz
	}
}
