using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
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
		/// The current name of the MARC 21 standard.
		/// </summary>
		public const string m_sMARC21 = "MARC 21";

		// Defaults used when a setting is not in the profile.
		/// <summary>
		/// The host's base URL when the profile names none: the local host stand-in.
		/// </summary>
		public const string DEFAULT_HOST_URL = "http://localhost:8642/";
		private const int DEFAULT_TIMEOUT_MINUTES = 40;
		private const string DEFAULT_INTERFACE_LANGUAGE = "en-US";
		private const string DEFAULT_FONT_NAME = "Arial";
		private const float DEFAULT_FONT_SIZE = 10;
		private const int DEFAULT_LOCAL_FILE_MAX_RECORD_ID = 9999999;
		private const string DEFAULT_Z3950_HOST = "localhost";
		private const int DEFAULT_Z3950_PORT = 210;
		private const string DEFAULT_Z3950_DATABASE = "Sample";
		/// <summary>
		/// The file in the data folder that lists the output formats.
		/// </summary>
		private const string OUTPUT_FORMATS_FILE = "OutputFormats.xml";

		private ProfileSettings m_ProfileSettings;
		private ResourceManager m_SystemResourceMgr;
		private ResourceManager m_MessageResourceMgr;
		private CultureInfo m_ci;
		private string m_sAppDataPath;
		/// <summary>
		/// The profile section the options are kept in (the system string "Options").
		/// </summary>
		private string m_sSection;
		private Font m_RecordFont = null;
		private Font m_ListFont = null;
		private Hashtable m_htAutoStamps = new Hashtable();
		private bool m_bHostTimeoutChanged = false;

		/// <summary>
		/// Keeps the profile settings the options are read from and written to. Every property
		/// reads its value from them (or its default when the setting is absent); setting a
		/// property stores the value and writes the settings file.
		/// </summary>
		public Options(ProfileSettings profileSettings, ResourceManager systemResourceMgr,
			ResourceManager messageResourceMgr, CultureInfo ci, string sAppDataPath)
		{
			if (profileSettings == null)
			{
				throw new ArgumentNullException("profileSettings");
			}
			m_ProfileSettings = profileSettings;
			m_SystemResourceMgr = systemResourceMgr;
			m_MessageResourceMgr = messageResourceMgr;
			m_ci = ci;
			m_sAppDataPath = sAppDataPath;
			m_sSection = null;
			if (m_SystemResourceMgr != null)
			{
				m_sSection = m_SystemResourceMgr.GetString("Options", m_ci);
			}
			if (m_sSection == null || m_sSection == "")
			{
				m_sSection = "Options";
			}
		}

		/// <summary>
		/// The profile settings the options live in.
		/// </summary>
		public ProfileSettings Settings
		{
			get { return m_ProfileSettings; }
		}

		#region Reading and storing
		private string GetString(string sKey, string sDefault)
		{
			string sValue = m_ProfileSettings.GetSetting(m_sSection, sKey);
			return (sValue == null) ? sDefault : sValue;
		}

		private bool GetBool(string sKey, bool bDefault)
		{
			bool bValue = bDefault;
			m_ProfileSettings.GetSetting(m_sSection, sKey, ref bValue);
			return bValue;
		}

		private int GetInt(string sKey, int nDefault)
		{
			int nValue = nDefault;
			m_ProfileSettings.GetSetting(m_sSection, sKey, ref nValue);
			return nValue;
		}

		private float GetFloat(string sKey, float fDefault)
		{
			string sValue = m_ProfileSettings.GetSetting(m_sSection, sKey);
			float f;
			if (sValue != null && float.TryParse(sValue.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out f) && f > 0)
			{
				return f;
			}
			return fDefault;
		}

		/// <summary>
		/// Reads an enum stored by name (or by number); the default when absent or unknown.
		/// </summary>
		private T GetEnum<T>(string sKey, T eDefault) where T : struct
		{
			string sValue = m_ProfileSettings.GetSetting(m_sSection, sKey);
			T e;
			if (sValue != null && Enum.TryParse<T>(sValue.Trim(), true, out e))
			{
				return e;
			}
			return eDefault;
		}

		private void SaveString(string sKey, string sValue)
		{
			m_ProfileSettings.SaveSetting(m_sSection, sKey, sValue);
		}

		private void SaveBool(string sKey, bool bValue)
		{
			m_ProfileSettings.StoreSettingNoWrite(m_sSection, sKey, bValue);
			m_ProfileSettings.Serialize();
		}

		private void SaveInt(string sKey, int nValue)
		{
			m_ProfileSettings.StoreSettingNoWrite(m_sSection, sKey, nValue);
			m_ProfileSettings.Serialize();
		}

		private void SaveFloat(string sKey, float fValue)
		{
			SaveString(sKey, fValue.ToString(CultureInfo.InvariantCulture));
		}
		#endregion

		#region Access page (host connection)
		public string AccessPageAccessMethod
		{
			get { return GetString(nameof(AccessPageAccessMethod), ""); }
			set { SaveString(nameof(AccessPageAccessMethod), value); }
		}
		public string AccessPageAccessURL
		{
			get { return GetString(nameof(AccessPageAccessURL), DEFAULT_HOST_URL); }
			set { SaveString(nameof(AccessPageAccessURL), value); }
		}
		public string AccessPageValidationURL
		{
			get { return GetString(nameof(AccessPageValidationURL), DEFAULT_HOST_URL); }
			set { SaveString(nameof(AccessPageValidationURL), value); }
		}
		public bool AccessPageDisplayDevChoice
		{
			get { return GetBool(nameof(AccessPageDisplayDevChoice), false); }
			set { SaveBool(nameof(AccessPageDisplayDevChoice), value); }
		}
		public bool AccessPageDevWidgets
		{
			get { return GetBool(nameof(AccessPageDevWidgets), false); }
			set { SaveBool(nameof(AccessPageDevWidgets), value); }
		}
		public bool AccessPageProxy
		{
			get { return GetBool(nameof(AccessPageProxy), false); }
			set { SaveBool(nameof(AccessPageProxy), value); }
		}
		public string AccessPageProxyAddress
		{
			get { return GetString(nameof(AccessPageProxyAddress), ""); }
			set { SaveString(nameof(AccessPageProxyAddress), value); }
		}
		public int AccessPageProxyPort
		{
			get { return GetInt(nameof(AccessPageProxyPort), 0); }
			set { SaveInt(nameof(AccessPageProxyPort), value); }
		}
		public bool AccessPageProxyAuth
		{
			get { return GetBool(nameof(AccessPageProxyAuth), false); }
			set { SaveBool(nameof(AccessPageProxyAuth), value); }
		}
		public string AccessPageProxyUserId
		{
			get { return GetString(nameof(AccessPageProxyUserId), ""); }
			set { SaveString(nameof(AccessPageProxyUserId), value); }
		}
		/// <summary>
		/// The proxy password, stored encrypted.
		/// </summary>
		[System.ComponentModel.PasswordPropertyText(true)]
		public string AccessPageProxyPassword
		{
			get { return GetEncrypted(nameof(AccessPageProxyPassword)); }
			set { SaveEncrypted(nameof(AccessPageProxyPassword), value); }
		}
		public string AccessPageProxyDomain
		{
			get { return GetString(nameof(AccessPageProxyDomain), ""); }
			set { SaveString(nameof(AccessPageProxyDomain), value); }
		}
		public bool AccessPageProxyDisableDefault
		{
			get { return GetBool(nameof(AccessPageProxyDisableDefault), false); }
			set { SaveBool(nameof(AccessPageProxyDisableDefault), value); }
		}
		public string URLGeneral
		{
			get { return GetString(nameof(URLGeneral), DEFAULT_HOST_URL); }
			set { SaveString(nameof(URLGeneral), value); }
		}
		public string BatchURLGeneral
		{
			get { return GetString(nameof(BatchURLGeneral), ""); }
			set { SaveString(nameof(BatchURLGeneral), value); }
		}
		public string WebServiceProtocol
		{
			get { return GetString(nameof(WebServiceProtocol), ""); }
			set { SaveString(nameof(WebServiceProtocol), value); }
		}
		public bool Compress
		{
			get { return GetBool(nameof(Compress), false); }
			set { SaveBool(nameof(Compress), value); }
		}
		public bool KeepAlive
		{
			get { return GetBool(nameof(KeepAlive), true); }
			set { SaveBool(nameof(KeepAlive), value); }
		}
		public string UserAgent
		{
			get { return GetString(nameof(UserAgent), ""); }
			set { SaveString(nameof(UserAgent), value); }
		}
		public int ThinkTime
		{
			get { return GetInt(nameof(ThinkTime), 0); }
			set { SaveInt(nameof(ThinkTime), value); }
		}
		public int TimeoutMinutes
		{
			get { return GetInt(nameof(TimeoutMinutes), DEFAULT_TIMEOUT_MINUTES); }
			set { SaveInt(nameof(TimeoutMinutes), value); }
		}
		/// <summary>
		/// True when the host session timeout was changed by the last options edit. Set by the
		/// options editor for the running session only; not stored.
		/// </summary>
		public bool HostTimeoutChanged
		{
			get { return m_bHostTimeoutChanged; }
			set { m_bHostTimeoutChanged = value; }
		}
		public bool DisableSCIPIO
		{
			get { return GetBool(nameof(DisableSCIPIO), false); }
			set { SaveBool(nameof(DisableSCIPIO), value); }
		}
		public bool DisableClassify
		{
			get { return GetBool(nameof(DisableClassify), false); }
			set { SaveBool(nameof(DisableClassify), value); }
		}

		/// <summary>
		/// The authorization used when none is given (logon, batch, crosswalk).
		/// </summary>
		public string DefaultAuthorization
		{
			get { return GetEncrypted(nameof(DefaultAuthorization)); }
			set { SaveEncrypted(nameof(DefaultAuthorization), value); }
		}

		/// <summary>
		/// The password of the default authorization, stored encrypted.
		/// </summary>
		[System.ComponentModel.PasswordPropertyText(true)]
		public string DefaultPassword
		{
			get { return GetEncrypted(nameof(DefaultPassword)); }
			set { SaveEncrypted(nameof(DefaultPassword), value); }
		}

		/// <summary>
		/// Gets the default access method, authorization and password (empty strings when none
		/// is stored).
		/// </summary>
		public void GetDefaultAuthorization(out string sOrg, out string sAuthorization, out string sPassword)
		{
			sOrg = AccessPageAccessMethod;
			sAuthorization = DefaultAuthorization;
			sPassword = DefaultPassword;
		}

		/// <summary>
		/// Reads a value stored with SaveEncrypted; empty when absent.
		/// </summary>
		private string GetEncrypted(string sKey)
		{
			string sValue = m_ProfileSettings.GetSetting(m_sSection, sKey);
			if (sValue == null || sValue == "")
			{
				return "";
			}
			try
			{
				return new Encrypt().deCryptStr(sValue);
			}
			catch (FormatException)
			{
				// not made by SaveEncrypted (e.g. edited by hand): taken as not stored
				return "";
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
				return "";
			}
		}

		private void SaveEncrypted(string sKey, string sValue)
		{
			SaveString(sKey, new Encrypt().enCryptStr(sValue));
		}
		#endregion

		#region Logging
		public bool LogLocalFileErrors
		{
			get { return GetBool(nameof(LogLocalFileErrors), false); }
			set { SaveBool(nameof(LogLocalFileErrors), value); }
		}
		public bool LogOnlineStats
		{
			get { return GetBool(nameof(LogOnlineStats), false); }
			set { SaveBool(nameof(LogOnlineStats), value); }
		}
		public int LogOnlineStatsThreshold
		{
			get { return GetInt(nameof(LogOnlineStatsThreshold), 0); }
			set { SaveInt(nameof(LogOnlineStatsThreshold), value); }
		}
		public bool LogOnlineTransactions
		{
			get { return GetBool(nameof(LogOnlineTransactions), false); }
			set { SaveBool(nameof(LogOnlineTransactions), value); }
		}
		#endregion

		#region Offline defaults
		public string OfflineClassificationScheme
		{
			get { return GetString(nameof(OfflineClassificationScheme), ""); }
			set { SaveString(nameof(OfflineClassificationScheme), value); }
		}
		public string OfflineInstitutionSymbol
		{
			get { return GetString(nameof(OfflineInstitutionSymbol), ""); }
			set { SaveString(nameof(OfflineInstitutionSymbol), value); }
		}
		public string OfflineHoldingLibraryCode
		{
			get { return GetString(nameof(OfflineHoldingLibraryCode), ""); }
			set { SaveString(nameof(OfflineHoldingLibraryCode), value); }
		}
		public string OfflineNUCSymbol
		{
			get { return GetString(nameof(OfflineNUCSymbol), ""); }
			set { SaveString(nameof(OfflineNUCSymbol), value); }
		}
		#endregion

		#region Record status and validation
		public bool DefaultBibMyStatusChecked
		{
			get { return GetBool(nameof(DefaultBibMyStatusChecked), false); }
			set { SaveBool(nameof(DefaultBibMyStatusChecked), value); }
		}
		public string DefaultBibMyStatus
		{
			get { return GetString(nameof(DefaultBibMyStatus), ""); }
			set { SaveString(nameof(DefaultBibMyStatus), value); }
		}
		public bool DefaultAuthMyStatusChecked
		{
			get { return GetBool(nameof(DefaultAuthMyStatusChecked), false); }
			set { SaveBool(nameof(DefaultAuthMyStatusChecked), value); }
		}
		public string DefaultAuthMyStatus
		{
			get { return GetString(nameof(DefaultAuthMyStatus), ""); }
			set { SaveString(nameof(DefaultAuthMyStatus), value); }
		}
		public validationLevel ValLevelSetHoldings
		{
			get { return GetEnum(nameof(ValLevelSetHoldings), validationLevel._full); }
			set { SaveString(nameof(ValLevelSetHoldings), value.ToString()); }
		}
		public validationLevel ValLevelIRSetHoldings
		{
			get { return GetEnum(nameof(ValLevelIRSetHoldings), validationLevel._full); }
			set { SaveString(nameof(ValLevelIRSetHoldings), value.ToString()); }
		}
		public validationLevel ValLevelBibExport
		{
			get { return GetEnum(nameof(ValLevelBibExport), validationLevel._full); }
			set { SaveString(nameof(ValLevelBibExport), value.ToString()); }
		}
		public validationLevel ValLevelAuthExport
		{
			get { return GetEnum(nameof(ValLevelAuthExport), validationLevel._full); }
			set { SaveString(nameof(ValLevelAuthExport), value.ToString()); }
		}
		#endregion

		#region Import and export
		public string BibImportEncoding
		{
			get { return GetString(nameof(BibImportEncoding), m_sEncodingMARC8); }
			set { SaveString(nameof(BibImportEncoding), value); }
		}
		public string AuthImportEncoding
		{
			get { return GetString(nameof(AuthImportEncoding), m_sEncodingMARC8); }
			set { SaveString(nameof(AuthImportEncoding), value); }
		}
		public string BibExportEncoding
		{
			get { return GetString(nameof(BibExportEncoding), m_sEncodingMARC8); }
			set { SaveString(nameof(BibExportEncoding), value); }
		}
		public string AuthExportEncoding
		{
			get { return GetString(nameof(AuthExportEncoding), m_sEncodingMARC8); }
			set { SaveString(nameof(AuthExportEncoding), value); }
		}
		public string BibImportStandard
		{
			get { return GetString(nameof(BibImportStandard), m_sMARC21); }
			set { SaveString(nameof(BibImportStandard), value); }
		}
		public string AuthImportStandard
		{
			get { return GetString(nameof(AuthImportStandard), m_sMARC21); }
			set { SaveString(nameof(AuthImportStandard), value); }
		}
		public string BibExportStandard
		{
			get { return GetString(nameof(BibExportStandard), m_sMARC21); }
			set { SaveString(nameof(BibExportStandard), value); }
		}
		public string ExportBibFieldsDelete
		{
			get { return GetString(nameof(ExportBibFieldsDelete), ""); }
			set { SaveString(nameof(ExportBibFieldsDelete), value); }
		}
		public string ExportAuthFieldsDelete
		{
			get { return GetString(nameof(ExportAuthFieldsDelete), ""); }
			set { SaveString(nameof(ExportAuthFieldsDelete), value); }
		}
		public string ExportConnectionName
		{
			get { return GetString(nameof(ExportConnectionName), ""); }
			set { SaveString(nameof(ExportConnectionName), value); }
		}

		/// <summary>
		/// The name of the format records are kept in, for the crosswalk service: the default of
		/// the output formats file.
		/// </summary>
		public string GetDefaultFormat()
		{
			XmlElement root = LoadOutputFormats();
			return (root == null) ? null : root.GetAttribute("default");
		}

		/// <summary>
		/// The crosswalk service's name of the output format sFormatName (its name as the options
		/// show it) for export or import of bibliographic or authority records; null when the
		/// output formats file has no such format.
		/// </summary>
		public string GetOutputFormat(string sFormatName, bool bExport, bool bBib)
		{
			foreach (XmlElement format in GetOutputFormatElements(bExport, bBib))
			{
				if (String.Compare(format.GetAttribute("name"), sFormatName, true, CultureInfo.InvariantCulture) == 0)
				{
					return format.GetAttribute("service");
				}
			}
			return null;
		}

		/// <summary>
		/// The names of the output formats for export or import of bibliographic or authority
		/// records, as the output formats file lists them.
		/// </summary>
		public StringCollection GetOutputFormatNames(bool bExport, bool bBib)
		{
			StringCollection scNames = new StringCollection();
			foreach (XmlElement format in GetOutputFormatElements(bExport, bBib))
			{
				scNames.Add(format.GetAttribute("name"));
			}
			return scNames;
		}

		/// <summary>
		/// The formats of the output formats file marked for export or import (attribute "export"
		/// or "import") and for bibliographic or authority records ("bib" or "auth").
		/// </summary>
		private ArrayList GetOutputFormatElements(bool bExport, bool bBib)
		{
			ArrayList alFormats = new ArrayList();
			XmlElement root = LoadOutputFormats();
			if (root != null)
			{
				foreach (XmlNode node in root.SelectNodes("Format"))
				{
					XmlElement format = (XmlElement)node;
					if (format.GetAttribute(bExport ? "export" : "import") == "true"
						&& format.GetAttribute(bBib ? "bib" : "auth") == "true")
					{
						alFormats.Add(format);
					}
				}
			}
			return alFormats;
		}

		/// <summary>
		/// The root of the output formats file in the data folder; null when it can't be read.
		/// </summary>
		private XmlElement LoadOutputFormats()
		{
			string sFile = Path.Combine(m_sAppDataPath == null ? "" : m_sAppDataPath, OUTPUT_FORMATS_FILE);
			if (!File.Exists(sFile))
			{
				return null;
			}
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(sFile);
			}
			catch (XmlException)
			{
				return null;
			}
			return doc.DocumentElement;
		}
		#endregion

		#region Batch
		public bool BatchDisplayReports
		{
			get { return GetBool(nameof(BatchDisplayReports), true); }
			set { SaveBool(nameof(BatchDisplayReports), value); }
		}
		public bool BatchPrintReports
		{
			get { return GetBool(nameof(BatchPrintReports), false); }
			set { SaveBool(nameof(BatchPrintReports), value); }
		}
		public bool BatchDeleteLBDs
		{
			get { return GetBool(nameof(BatchDeleteLBDs), false); }
			set { SaveBool(nameof(BatchDeleteLBDs), value); }
		}
		public bool BatchDeleteLDRs
		{
			get { return GetBool(nameof(BatchDeleteLDRs), false); }
			set { SaveBool(nameof(BatchDeleteLDRs), value); }
		}
		public bool BatchDeleteIRs
		{
			get { return GetBool(nameof(BatchDeleteIRs), false); }
			set { SaveBool(nameof(BatchDeleteIRs), value); }
		}
		#endregion

		#region Display
		public string InterfaceLanguage
		{
			get { return GetString(nameof(InterfaceLanguage), DEFAULT_INTERFACE_LANGUAGE); }
			set { SaveString(nameof(InterfaceLanguage), value); }
		}
		public bool InterfaceLanguageSpecified
		{
			get { return GetBool(nameof(InterfaceLanguageSpecified), false); }
			set { SaveBool(nameof(InterfaceLanguageSpecified), value); }
		}
		public ToolbarIconSize IconSize
		{
			get { return GetEnum(nameof(IconSize), ToolbarIconSize.ToolbarIconNormal); }
			set { SaveString(nameof(IconSize), value.ToString()); }
		}
		/// <summary>
		/// The record font's name.
		/// </summary>
		public string RecFontName
		{
			get { return GetString(nameof(RecFontName), DEFAULT_FONT_NAME); }
			set
			{
				SaveString(nameof(RecFontName), value);
				m_RecordFont = null;
			}
		}

		/// <summary>
		/// The record font's size in points.
		/// </summary>
		public float RecFontSize
		{
			get { return GetFloat(nameof(RecFontSize), DEFAULT_FONT_SIZE); }
			set
			{
				SaveFloat(nameof(RecFontSize), value);
				m_RecordFont = null;
			}
		}

		/// <summary>
		/// The font records are shown in, made from RecFontName and RecFontSize; setting it
		/// stores its name and size.
		/// </summary>
		public Font RecordFont
		{
			get
			{
				if (m_RecordFont == null)
				{
					m_RecordFont = new Font(RecFontName, RecFontSize);
				}
				return m_RecordFont;
			}
			set
			{
				m_ProfileSettings.StoreSettingNoWrite(m_sSection, nameof(RecFontName), value.Name);
				m_ProfileSettings.StoreSettingNoWrite(m_sSection, nameof(RecFontSize), value.Size.ToString(CultureInfo.InvariantCulture));
				m_ProfileSettings.Serialize();
				m_RecordFont = value;
			}
		}

		/// <summary>
		/// The font lists are shown in (stored as ListFontName and ListFontSize).
		/// </summary>
		public Font ListFont
		{
			get
			{
				if (m_ListFont == null)
				{
					m_ListFont = new Font(GetString("ListFontName", DEFAULT_FONT_NAME), GetFloat("ListFontSize", DEFAULT_FONT_SIZE));
				}
				return m_ListFont;
			}
			set
			{
				m_ProfileSettings.StoreSettingNoWrite(m_sSection, "ListFontName", value.Name);
				m_ProfileSettings.StoreSettingNoWrite(m_sSection, "ListFontSize", value.Size.ToString(CultureInfo.InvariantCulture));
				m_ProfileSettings.Serialize();
				m_ListFont = value;
			}
		}
		public bool PrimarySortLatin
		{
			get { return GetBool(nameof(PrimarySortLatin), false); }
			set { SaveBool(nameof(PrimarySortLatin), value); }
		}
		public bool FixedFieldsAsDroplist
		{
			get { return GetBool(nameof(FixedFieldsAsDroplist), false); }
			set { SaveBool(nameof(FixedFieldsAsDroplist), value); }
		}
		public string DefaultKeymap
		{
			get { return GetString(nameof(DefaultKeymap), ""); }
			set { SaveString(nameof(DefaultKeymap), value); }
		}
		public bool IgnoreAppDefaultKeymap
		{
			get { return GetBool(nameof(IgnoreAppDefaultKeymap), false); }
			set { SaveBool(nameof(IgnoreAppDefaultKeymap), value); }
		}
		#endregion

		#region Record editing
		public bool RDAUseWorkformsBib
		{
			get { return GetBool(nameof(RDAUseWorkformsBib), false); }
			set { SaveBool(nameof(RDAUseWorkformsBib), value); }
		}
		public bool RDAUseWorkformsAuth
		{
			get { return GetBool(nameof(RDAUseWorkformsAuth), false); }
			set { SaveBool(nameof(RDAUseWorkformsAuth), value); }
		}
		public string SpellMainLanguage
		{
			get { return GetString(nameof(SpellMainLanguage), DEFAULT_INTERFACE_LANGUAGE); }
			set { SaveString(nameof(SpellMainLanguage), value); }
		}
		public bool EnableAutotransliteration
		{
			get { return GetBool(nameof(EnableAutotransliteration), false); }
			set { SaveBool(nameof(EnableAutotransliteration), value); }
		}
		public bool EnablePersianAutoTransliteration
		{
			get { return GetBool(nameof(EnablePersianAutoTransliteration), false); }
			set { SaveBool(nameof(EnablePersianAutoTransliteration), value); }
		}
		public string AutoTransliterateFields
		{
			get { return GetString(nameof(AutoTransliterateFields), ""); }
			set { SaveString(nameof(AutoTransliterateFields), value); }
		}
		#endregion

		#region Labels
		/// <summary>
		/// Automatic label stamps by holding library code (UtilityLib.Utility.StampInfo values).
		/// Held for the running session; not stored yet.
		/// </summary>
		public Hashtable AutoStamps
		{
			get { return m_htAutoStamps; }
			set { m_htAutoStamps = value; }
		}
		public string TagOnPocketLabel
		{
			get { return GetString(nameof(TagOnPocketLabel), ""); }
			set { SaveString(nameof(TagOnPocketLabel), value); }
		}
		public Utility.LabelPrintForm LabelPrintForm
		{
			get { return GetEnum(nameof(LabelPrintForm), (Utility.LabelPrintForm)0); }
			set { SaveString(nameof(LabelPrintForm), value.ToString()); }
		}
		public Utility.LabelPrintFormat LabelPrintFormat
		{
			get { return GetEnum(nameof(LabelPrintFormat), (Utility.LabelPrintFormat)0); }
			set { SaveString(nameof(LabelPrintFormat), value.ToString()); }
		}
		/// <summary>
		/// The printer labels go to; empty for the default printer.
		/// </summary>
		public string LabelPrinter
		{
			get { return GetString(nameof(LabelPrinter), ""); }
			set { SaveString(nameof(LabelPrinter), value); }
		}
		public string LabelFontName
		{
			get { return GetString(nameof(LabelFontName), DEFAULT_FONT_NAME); }
			set { SaveString(nameof(LabelFontName), value); }
		}
		public int LabelFontSize
		{
			get { return GetInt(nameof(LabelFontSize), (int)DEFAULT_FONT_SIZE); }
			set { SaveInt(nameof(LabelFontSize), value); }
		}
		public bool LabelUseBold
		{
			get { return GetBool(nameof(LabelUseBold), false); }
			set { SaveBool(nameof(LabelUseBold), value); }
		}
		/// <summary>
		/// True to write labels as text to LabelPrintFile instead of printing them.
		/// </summary>
		public bool LabelPrintOutputToFile
		{
			get { return GetBool(nameof(LabelPrintOutputToFile), false); }
			set { SaveBool(nameof(LabelPrintOutputToFile), value); }
		}
		/// <summary>
		/// The file labels are written to; a relative path is taken in the data folder.
		/// </summary>
		public string LabelPrintFile
		{
			get { return GetString(nameof(LabelPrintFile), "Labels.txt"); }
			set { SaveString(nameof(LabelPrintFile), value); }
		}
		public string LabelPrintTopOffset
		{
			get { return GetString(nameof(LabelPrintTopOffset), "0"); }
			set { SaveString(nameof(LabelPrintTopOffset), value); }
		}
		public string LabelPrintLeftOffset
		{
			get { return GetString(nameof(LabelPrintLeftOffset), "0"); }
			set { SaveString(nameof(LabelPrintLeftOffset), value); }
		}
		public Utility.LabelPrintOffsetUnits LabelPrintOffsetUnits
		{
			get { return GetEnum(nameof(LabelPrintOffsetUnits), (Utility.LabelPrintOffsetUnits)0); }
			set { SaveString(nameof(LabelPrintOffsetUnits), value.ToString()); }
		}
		/// <summary>
		/// True to copy an edit of one pocket label to the other in the label view.
		/// </summary>
		public bool LabelMirrorEdits
		{
			get { return GetBool(nameof(LabelMirrorEdits), false); }
			set { SaveBool(nameof(LabelMirrorEdits), value); }
		}
		/// <summary>
		/// True to ask for the printer and its options before a label prints.
		/// </summary>
		public bool LabelPromptForOptions
		{
			get { return GetBool(nameof(LabelPromptForOptions), false); }
			set { SaveBool(nameof(LabelPromptForOptions), value); }
		}
		#endregion

		#region Printing
		/// <summary>
		/// The tag whose fields an accessions list prints with each record (empty for none).
		/// </summary>
		public string TagOnAccessionsList
		{
			get { return GetString(nameof(TagOnAccessionsList), ""); }
			set { SaveString(nameof(TagOnAccessionsList), value); }
		}
		/// <summary>
		/// The printer records and lists go to; empty for the default printer.
		/// </summary>
		public string Printer
		{
			get { return GetString(nameof(Printer), ""); }
			set { SaveString(nameof(Printer), value); }
		}
		/// <summary>
		/// True to ask for the printer each time a record or list prints.
		/// </summary>
		public bool PrintPromptForPrinter
		{
			get { return GetBool(nameof(PrintPromptForPrinter), false); }
			set { SaveBool(nameof(PrintPromptForPrinter), value); }
		}
		#endregion

		#region Tools (web links, macros, Z39.50)
		/// <summary>
		/// The program that opens web addresses (help, web links); empty: the system's opener.
		/// </summary>
		public string BrowserCommand
		{
			get { return GetString(nameof(BrowserCommand), ""); }
			set { SaveString(nameof(BrowserCommand), value); }
		}
		/// <summary>
		/// The RDA Toolkit's address; Tools > RDA Toolkit is offered once it is set.
		/// </summary>
		public string RDAToolkitURL
		{
			get { return GetString(nameof(RDAToolkitURL), ""); }
			set { SaveString(nameof(RDAToolkitURL), value); }
		}
		/// <summary>
		/// The macro ("book!macro") run when the program starts; empty: none.
		/// </summary>
		public string FavoriteMacro
		{
			get { return GetString(nameof(FavoriteMacro), ""); }
			set { SaveString(nameof(FavoriteMacro), value); }
		}
		/// <summary>
		/// The Z39.50 target Tools > Z39.50 connects to: host, port and database.
		/// </summary>
		public string Z3950Host
		{
			get { return GetString(nameof(Z3950Host), DEFAULT_Z3950_HOST); }
			set { SaveString(nameof(Z3950Host), value); }
		}
		public int Z3950Port
		{
			get { return GetInt(nameof(Z3950Port), DEFAULT_Z3950_PORT); }
			set { SaveInt(nameof(Z3950Port), value); }
		}
		public string Z3950Database
		{
			get { return GetString(nameof(Z3950Database), DEFAULT_Z3950_DATABASE); }
			set { SaveString(nameof(Z3950Database), value); }
		}
		#endregion

		#region Local files
		public int LocalFileMaxRecordID
		{
			get { return GetInt(nameof(LocalFileMaxRecordID), DEFAULT_LOCAL_FILE_MAX_RECORD_ID); }
			set { SaveInt(nameof(LocalFileMaxRecordID), value); }
		}
		#endregion
	}
}
