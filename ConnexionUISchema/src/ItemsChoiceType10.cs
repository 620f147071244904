/*
 * Thirty-six subfield element names as numbered choices. Each XmlEnum gives the name written to
 * XML, so the member names do not appear there. Declaration order gives values 0 to 35, matching
 * each subfield code's position.
 */
using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Subfield codes as numbered choices: cbf0Choice0-9 are s0-s9, cbf0Choice10-35 are sa-sz.
	/// </summary>
	[Serializable]
	[XmlType(IncludeInSchema = false)]
	public enum ItemsChoiceType10
	{
		[XmlEnum("s0")]
		cbf0Choice0,
		[XmlEnum("s1")]
		cbf0Choice1,
		[XmlEnum("s2")]
		cbf0Choice2,
		[XmlEnum("s3")]
		cbf0Choice3,
		[XmlEnum("s4")]
		cbf0Choice4,
		[XmlEnum("s5")]
		cbf0Choice5,
		[XmlEnum("s6")]
		cbf0Choice6,
		[XmlEnum("s7")]
		cbf0Choice7,
		[XmlEnum("s8")]
		cbf0Choice8,
		[XmlEnum("s9")]
		cbf0Choice9,
		/// <summary>
		/// The letters start at choice 10: choice N writes the letter N - 10 places after a, so
		/// cbf0Choice12 writes sc.
		/// </summary>
		[XmlEnum("sa")]
		cbf0Choice10,
		[XmlEnum("sb")]
		cbf0Choice11,
		[XmlEnum("sc")]
		cbf0Choice12,
		[XmlEnum("sd")]
		cbf0Choice13,
		[XmlEnum("se")]
		cbf0Choice14,
		[XmlEnum("sf")]
		cbf0Choice15,
		[XmlEnum("sg")]
		cbf0Choice16,
		[XmlEnum("sh")]
		cbf0Choice17,
		[XmlEnum("si")]
		cbf0Choice18,
		[XmlEnum("sj")]
		cbf0Choice19,
		[XmlEnum("sk")]
		cbf0Choice20,
		[XmlEnum("sl")]
		cbf0Choice21,
		[XmlEnum("sm")]
		cbf0Choice22,
		[XmlEnum("sn")]
		cbf0Choice23,
		[XmlEnum("so")]
		cbf0Choice24,
		[XmlEnum("sp")]
		cbf0Choice25,
		[XmlEnum("sq")]
		cbf0Choice26,
		[XmlEnum("sr")]
		cbf0Choice27,
		[XmlEnum("ss")]
		cbf0Choice28,
		[XmlEnum("st")]
		cbf0Choice29,
		[XmlEnum("su")]
		cbf0Choice30,
		[XmlEnum("sv")]
		cbf0Choice31,
		[XmlEnum("sw")]
		cbf0Choice32,
		[XmlEnum("sx")]
		cbf0Choice33,
		[XmlEnum("sy")]
		cbf0Choice34,
		[XmlEnum("sz")]
		cbf0Choice35
	}
}
