using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Sort keys of a WorldCat search. The vernacular names are the list-style keys (brief, truncated, brief or truncated).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum OLUCSortKey
	{
		eRelevance,
		eScipioKey,
		eOLUCIncludeIndexAndRelevanceKey,
		eOLUCIncludeIndexAndRelevanceAndTruncateKey,
		eOLUCIncludeIndexAndRelevanceAndTruncateAndReverseSourceKey,
		DateOfSaleKey,
		/// <summary>Alias of eOLUCIncludeIndexAndRelevanceKey, the spelling other callers use.</summary>
		VernacularBriefListsKey = eOLUCIncludeIndexAndRelevanceKey,
		/// <summary>Alias of eOLUCIncludeIndexAndRelevanceAndTruncateKey, the spelling other callers use.</summary>
		VernacularTruncListsKey = eOLUCIncludeIndexAndRelevanceAndTruncateKey,
		/// <summary>Alias of eOLUCIncludeIndexAndRelevanceAndTruncateAndReverseSourceKey, the spelling other callers use.</summary>
		VernacularBriefOrTruncListsKey = eOLUCIncludeIndexAndRelevanceAndTruncateAndReverseSourceKey
	}
}
