using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using UtilityLib;
using ConnexionUISchema;

namespace OptionsLib
{
	/// <summary>
	/// The user's options, kept in the profile settings.
	/// </summary>
	public class Options
	{
		/// <summary>
		/// Size of the toolbar icons.
		/// </summary>
		public enum ToolbarIconSize
		{
			ToolbarIconNormal = 0,
			ToolbarIconLarge = 1
		}

		// Encoding and standard names stored in the options.
		public const string m_sEncodingMARC8 = "MARC-8";
		public const string m_sEncodingUTF8 = "UTF-8";
		/// <summary>
		/// The older name of the MARC 21 standard, found in settings saved earlier.
		/// </summary>
		public const string m_sMARC21Old = "USMARC";

		/// <summary>
		/// Loads the options from the profile settings.
		/// </summary>
		public Options(ProfileSettings profileSettings, ResourceManager systemResourceMgr,
			ResourceManager messageResourceMgr, CultureInfo ci, string sAppDataPath)
		{
			throw new NotImplementedException();
		}

		#region Access page (host connection)
		public string AccessPageAccessMethod { get; set; }
		public string AccessPageAccessURL { get; set; }
		public string AccessPageValidationURL { get; set; }
		public bool AccessPageDisplayDevChoice { get; set; }
		public bool AccessPageDevWidgets { get; set; }
		public bool AccessPageProxy { get; set; }
		public string AccessPageProxyAddress { get; set; }
		public int AccessPageProxyPort { get; set; }
		public bool AccessPageProxyAuth { get; set; }
		public string AccessPageProxyUserId { get; set; }
		public string AccessPageProxyPassword { get; set; }
		public string AccessPageProxyDomain { get; set; }
		public bool AccessPageProxyDisableDefault { get; set; }
		public string URLGeneral { get; set; }
		public string BatchURLGeneral { get; set; }
		public string WebServiceProtocol { get; set; }
		public bool Compress { get; set; }
		public bool KeepAlive { get; set; }
		public string UserAgent { get; set; }
		public int ThinkTime { get; set; }
		public int TimeoutMinutes { get; set; }
		/// <summary>
		/// True when the host session timeout was changed by the last options edit.
		/// </summary>
		public bool HostTimeoutChanged { get; set; }
		public bool DisableSCIPIO { get; set; }
		public bool DisableClassify { get; set; }

		/// <summary>
		/// Gets the default organization, authorization and password.
		/// </summary>
		public void GetDefaultAuthorization(out string sOrg, out string sAuthorization, out string sPassword)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Logging
		public bool LogLocalFileErrors { get; set; }
		public bool LogOnlineStats { get; set; }
		public int LogOnlineStatsThreshold { get; set; }
		public bool LogOnlineTransactions { get; set; }
		#endregion

		#region Offline defaults
		public string OfflineClassificationScheme { get; set; }
		public string OfflineInstitutionSymbol { get; set; }
		public string OfflineHoldingLibraryCode { get; set; }
		public string OfflineNUCSymbol { get; set; }
		#endregion

		#region Record status and validation
		public bool DefaultBibMyStatusChecked { get; set; }
		public string DefaultBibMyStatus { get; set; }
		public bool DefaultAuthMyStatusChecked { get; set; }
		public string DefaultAuthMyStatus { get; set; }
		public validationLevel ValLevelSetHoldings { get; set; }
		public validationLevel ValLevelIRSetHoldings { get; set; }
		public validationLevel ValLevelBibExport { get; set; }
		public validationLevel ValLevelAuthExport { get; set; }
		#endregion

		#region Import and export
		public string BibImportEncoding { get; set; }
		public string AuthImportEncoding { get; set; }
		public string BibExportEncoding { get; set; }
		public string AuthExportEncoding { get; set; }
		public string BibImportStandard { get; set; }
		public string AuthImportStandard { get; set; }
		public string BibExportStandard { get; set; }
		public string ExportBibFieldsDelete { get; set; }
		public string ExportAuthFieldsDelete { get; set; }
		public string ExportConnectionName { get; set; }

		/// <summary>
		/// The name of the format records are kept in, for the crosswalk service.
		/// </summary>
		public string GetDefaultFormat()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The crosswalk service's name of the output format sFormatName.
		/// </summary>
		public string GetOutputFormat(string sFormatName, bool bExport, bool bBib)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Batch
		public bool BatchDisplayReports { get; set; }
		public bool BatchPrintReports { get; set; }
		public bool BatchDeleteLBDs { get; set; }
		public bool BatchDeleteLDRs { get; set; }
		public bool BatchDeleteIRs { get; set; }
		#endregion

		#region Display
		public string InterfaceLanguage { get; set; }
		public bool InterfaceLanguageSpecified { get; set; }
		public ToolbarIconSize IconSize { get; set; }
		public string RecFontName { get; set; }
		public float RecFontSize { get; set; }
		public Font RecordFont { get; set; }
		public Font ListFont { get; set; }
		public bool PrimarySortLatin { get; set; }
		public bool FixedFieldsAsDroplist { get; set; }
		public string DefaultKeymap { get; set; }
		public bool IgnoreAppDefaultKeymap { get; set; }
		#endregion

		#region Record editing
		public bool RDAUseWorkformsBib { get; set; }
		public bool RDAUseWorkformsAuth { get; set; }
		public string SpellMainLanguage { get; set; }
		public bool EnableAutotransliteration { get; set; }
		public bool EnablePersianAutoTransliteration { get; set; }
		public string AutoTransliterateFields { get; set; }
		#endregion

		#region Labels
		public Hashtable AutoStamps { get; set; }
		public string TagOnPocketLabel { get; set; }
		public Utility.LabelPrintForm LabelPrintForm { get; set; }
		public Utility.LabelPrintFormat LabelPrintFormat { get; set; }
		#endregion

		#region Local files
		public int LocalFileMaxRecordID { get; set; }
		#endregion
	}
}
