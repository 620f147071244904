using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Host databases.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum databaseId
	{
		oluc,
		CorcAuthDB,
		AuthHistory,
		corc3Save,
		CorcAuthDBSave,
		corc3constantData,
		corcauthconstantData,
		BibReview,
		AuthReview,
		tiSpecial,
		tiCustom,
		tiAuth,
		/// <summary>Alias of oluc, the spelling other callers use.</summary>
		bibliographic = oluc,
		/// <summary>Alias of CorcAuthDB, the spelling other callers use.</summary>
		authority = CorcAuthDB,
		/// <summary>Alias of CorcAuthDB, the spelling other callers use.</summary>
		VIRTUOSOAUTH = CorcAuthDB,
		/// <summary>Alias of AuthHistory, the spelling other callers use.</summary>
		VIRTUOSOHISTORY = AuthHistory,
		/// <summary>Alias of corc3Save, the spelling other callers use.</summary>
		savefile = corc3Save,
		/// <summary>Alias of CorcAuthDBSave, the spelling other callers use.</summary>
		authSavefile = CorcAuthDBSave,
		/// <summary>Alias of corc3constantData, the spelling other callers use.</summary>
		extended = corc3constantData,
		/// <summary>Alias of corcauthconstantData, the spelling other callers use.</summary>
		authExtended = corcauthconstantData
	}
}
