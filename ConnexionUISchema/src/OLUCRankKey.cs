using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Rank keys of a WorldCat search.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum OLUCRankKey
	{
		BriefOrTruncRankWithIR,
		VernacularBriefOrTruncRank,
		VernacularBriefOrTruncRankWithIR
	}
}
