/*
 * Element names for authority save file subfields: a plain a, followed by thirty-six numbered
 * choices, each written to XML under its XmlEnum name.
 */
using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Element names of the subfields of an authority save file field: a, then numbered choices (cbf1Choice0-9 are s0-s9, cbf1Choice10-35 are sa-sz).
	/// </summary>
	[Serializable]
	[XmlType(IncludeInSchema = false)]
	public enum ItemsChoiceType11
	{
		/// <summary>
		/// Being first, a takes value 0 and moves every choice up by one, so cbf1Choice0 is 1 and
		/// cbf1Choice35 is 36.
		/// </summary>
		a,
		[XmlEnum("s0")]
		cbf1Choice0,
		[XmlEnum("s1")]
		cbf1Choice1,
		[XmlEnum("s2")]
		cbf1Choice2,
		[XmlEnum("s3")]
		cbf1Choice3,
		[XmlEnum("s4")]
		cbf1Choice4,
		[XmlEnum("s5")]
		cbf1Choice5,
		[XmlEnum("s6")]
		cbf1Choice6,
		[XmlEnum("s7")]
		cbf1Choice7,
		[XmlEnum("s8")]
		cbf1Choice8,
		[XmlEnum("s9")]
		cbf1Choice9,
		/// <summary>
		/// The letters start here: choice N writes the letter N - 10 places after a, so
		/// cbf1Choice25 writes sp.
		/// </summary>
		[XmlEnum("sa")]
		cbf1Choice10,
		[XmlEnum("sb")]
		cbf1Choice11,
		[XmlEnum("sc")]
		cbf1Choice12,
		[XmlEnum("sd")]
		cbf1Choice13,
		[XmlEnum("se")]
		cbf1Choice14,
		[XmlEnum("sf")]
		cbf1Choice15,
		[XmlEnum("sg")]
		cbf1Choice16,
		[XmlEnum("sh")]
		cbf1Choice17,
		[XmlEnum("si")]
		cbf1Choice18,
		[XmlEnum("sj")]
		cbf1Choice19,
		[XmlEnum("sk")]
		cbf1Choice20,
		[XmlEnum("sl")]
		cbf1Choice21,
		[XmlEnum("sm")]
		cbf1Choice22,
		[XmlEnum("sn")]
		cbf1Choice23,
		[XmlEnum("so")]
		cbf1Choice24,
		[XmlEnum("sp")]
		cbf1Choice25,
		[XmlEnum("sq")]
		cbf1Choice26,
		[XmlEnum("sr")]
		cbf1Choice27,
		[XmlEnum("ss")]
		cbf1Choice28,
		[XmlEnum("st")]
		cbf1Choice29,
		[XmlEnum("su")]
		cbf1Choice30,
		[XmlEnum("sv")]
		cbf1Choice31,
		[XmlEnum("sw")]
		cbf1Choice32,
		[XmlEnum("sx")]
		cbf1Choice33,
		[XmlEnum("sy")]
		cbf1Choice34,
		[XmlEnum("sz")]
		cbf1Choice35
	}
}
