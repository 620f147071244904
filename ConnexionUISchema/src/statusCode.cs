using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Status of a host response.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum statusCode
	{
		ok,
		network_failed,
		identifiedError,
		invalidAuthorization,
		failure,
		duplicateRecord,
		outdatedRecord,
		idChanged,
		replaceFailedCheckDate,
		goToPageNumberTooLarge,
		barcode_lookup,
		cannotSuppressRecordWithIRDependents,
		deleteLBDs,
		deleteLDRs,
		deleteLBDsBeforeLDRs,
		deleteLHRsAndLBDs,
		deleteLHRsAndLDRs,
		deleteLHRsAndLBDsAndLDRs,
		deleteLBDsAndLDRs,
		UNKNOWNRESPONSESTATUS,
		SYSTEMERROR,
		NOHITS,
		A14,
		A51,
		A52,
		A54,
		A55,
		A56,
		A57,
		A78,
		A80,
		/// <summary>Alias of ok, the spelling other callers use.</summary>
		CODE_OK = ok,
		/// <summary>Alias of network_failed, the spelling other callers use.</summary>
		SYSTEMUNAVAILABLE = network_failed,
		/// <summary>Alias of barcode_lookup, the spelling other callers use.</summary>
		BADSCANLABEL = barcode_lookup
	}
}
