/*
 * Holds one user's logon and session values and keeps them in a UserLogonInfo.xml profile file
 * under the application's current profile path. The constructor reads the stored values from the
 * "UserLogonInfo" section. It decrypts the authorization and password, falls back to defaults for
 * absent keys, and takes the institution code, holding library, NUC symbol and classification
 * scheme from the application's offline options instead of the file. Callers read and change the
 * values through plain properties. SaveSettings writes them back to the same section, encrypting
 * the two credentials, and then serializes the file. Logon state, session duration and the
 * authority-level table live only in memory.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing.Printing;
using System.Resources;
using Microsoft.Win32;
using UtilityLib;
using Microsoft.CSharp;
using MacroEventLib;
using OptionsLib;
using DataLib;
using KeymapsLib;
using LabelEditorLib;
//	Class to hold user specific logon values
namespace Connex
{
	/// <summary>
	/// Holder of per-user logon values; apart from the null handling in NUCSymbol, no property
	/// checks its value, so whatever a caller sets is exactly what SaveSettings writes.
	/// </summary>
	internal class UserInfo
	{
		/// <summary>
		/// Created once in the constructor and reused by SaveSettings, so loading and saving both
		/// use the same profile file.
		/// </summary>
		private UtilityLib.ProfileSettings m_ProfileSettings;
		private AppDesktop m_App;
		private string m_sAuthorization			= "";
		private string m_sPassword				= "";
		private string m_sAuthoLevel			= "";
		private string m_sLongAuthoLevel		= "";
		private string m_sLHAuthoLevel			= "";
		private string m_sLongLHAuthoLevel		= "";
		private string m_sInstCode				= "";
		/// <summary>
		/// Starts at -1; the constructor passes this field by reference to the InstNum lookup, so
		/// this value is already in place before the lookup runs.
		/// </summary>
		private int    m_nInstNum				= -1;
		private string m_sHoldLibCode			= "";
		private string m_sNUCSymbol				= "";
		private string m_sDefClassScheme		= "";
		private string m_sMOD					= "";
		private string m_sLogonGreeting			= "";
		/// <summary>
		/// Starts at 40, and the constructor also turns a stored value of 0 into 40.
		/// </summary>
		private int    m_nInactivityTimeout		= 40;
		/// <summary>
		/// Starts true and is passed by reference to the IsAllowedToExport lookup, so this value is
		/// in place before the lookup.
		/// </summary>
		private bool   m_bAllowedToExport		= true;
		private string m_sSessionID				= "";
		/// <summary>
		/// Set only through the AuthoLevels property; it is never loaded from or saved to the
		/// profile.
		/// </summary>
		private Hashtable	m_htAuthoLevels     = new Hashtable();
		/// <summary>
		/// Each of the four audit times keeps the default DateTime value when its stored text is
		/// missing or cannot be parsed.
		/// </summary>
		private DateTime	m_dtVELTARIXLogonTime;
		private DateTime	m_dtVELTARIXLogoffTime;
		private DateTime	m_dtLocalLogonTime;
		private DateTime	m_dtLocalLogoffTime;
		/// <summary>
		/// Held in memory only; it is neither loaded nor saved.
		/// </summary>
		private TimeSpan	m_tsSessionDuration;
		private string		m_sDefaultBibConstantDataName		= "";
		private string		m_sDefaultAuthConstantDataName		= "";
		/// <summary>
		/// eAlways is also the rule the constructor picks when the stored rule text is missing or
		/// is neither eFixed nor eBoth.
		/// </summary>
		private UtilityLib.Utility.ApplyConstantDataFields m_ApplyBibConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;
		private UtilityLib.Utility.ApplyConstantDataFields m_ApplyAuthConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;
		private string		m_sDefaultLocalBibCDName			= "";
		private string		m_sDefaultLocalAuthCDName			= "";
		private UtilityLib.Utility.ApplyConstantDataFields m_ApplyLocalBibCDRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;
		private UtilityLib.Utility.ApplyConstantDataFields m_ApplyLocalAuthCDRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;
		private int			m_nAuthExportsReported		= 0;
		private int			m_nBibExportsReported		= 0;
		private bool		m_bIsSCIPIOProfiled			= false;
		/// <summary>
		/// Changed only through LoggedOn and not persisted, so every new instance starts with it
		/// false.
		/// </summary>
		private bool		m_bLoggedOn					= false;
		/// <summary>
		/// Loads each value in turn from the profile. A string key that is absent comes back as
		/// null and is replaced by a default, so later code gets non-null strings. For example, a
		/// missing AuthoLevel becomes "default", while the long and local-holdings levels become
		/// empty.
		/// </summary>
		public UserInfo(AppDesktop App)
		{
			m_App = App;
			// The path is combined once here, so this instance keeps using the file from the
			// profile path current at construction.
			string sPath = Path.Combine(AppDesktop.AppCurrentProfilePath, "UserLogonInfo.xml");
			m_ProfileSettings = new UtilityLib.ProfileSettings(sPath);
			string sSection = "UserLogonInfo";
			// Pairs with the enCryptStr calls in SaveSettings, which store the two credentials
			// that are decrypted below.
			UtilityLib.Encrypt Decrypter = new UtilityLib.Encrypt();
			// return stored auth value
			string val = m_ProfileSettings.GetSetting(sSection, "Authorization");
			// A missing key yields an empty string instead of passing null to deCryptStr.
			if(val == null)
                m_sAuthorization = "";
            else
			    m_sAuthorization = Decrypter.deCryptStr(val);
			// return stored pwd
			val = m_ProfileSettings.GetSetting(sSection, "Password");
			if(val == null)
                m_sPassword = "";
            else
			    m_sPassword = Decrypter.deCryptStr(val);
			// return stored auth level
			m_sAuthoLevel = m_ProfileSettings.GetSetting(sSection, "AuthoLevel");
			if(m_sAuthoLevel == null)
				m_sAuthoLevel = "default";
			// long authority level
			m_sLongAuthoLevel = m_ProfileSettings.GetSetting(sSection, "LongAuthoLevel");
			if(m_sLongAuthoLevel == null)
				m_sLongAuthoLevel = ""; 
			// local holdings authority level
			m_sLHAuthoLevel = m_ProfileSettings.GetSetting(sSection, "LHAuthoLevel");
			if(m_sLHAuthoLevel == null)
				m_sLHAuthoLevel = ""; 
			// long local holdings authority level
			m_sLongLHAuthoLevel = m_ProfileSettings.GetSetting(sSection, "LongLHAuthoLevel");
			if(m_sLongLHAuthoLevel == null)
				m_sLongLHAuthoLevel = ""; 
			// return stored logon institution num code setting
			m_ProfileSettings.GetSetting(sSection, "InstNum", ref m_nInstNum);
			// logon institution code
			m_sInstCode = m_App.m_Options.OfflineInstitutionSymbol;			// SCIPIO profile default
			// holding library code
			m_sHoldLibCode = m_App.m_Options.OfflineHoldingLibraryCode;
			// default classification scheme
			m_sDefClassScheme = m_App.m_Options.OfflineClassificationScheme;
			// return stored default symbol setting
			m_sNUCSymbol = m_App.m_Options.OfflineNUCSymbol;
			// The institution code, holding library and classification scheme above come from the
			// offline options and not from this file. The InstCode, HoldLibCode and ClassScheme
			// keys written by SaveSettings are therefore not read back. Only the NUC symbol gets a
			// null guard.
			if(m_sNUCSymbol==null)
				m_sNUCSymbol = "";
			// Method of Delivery
			m_sMOD = m_ProfileSettings.GetSetting(sSection, "MOD");
			if(m_sMOD == null)
				m_sMOD = "";
			// greeting string
			m_sLogonGreeting = m_ProfileSettings.GetSetting(sSection, "LogonGreeting");
			if(m_sLogonGreeting == null)
				m_sLogonGreeting = "";
			// inactivity timeout
			m_ProfileSettings.GetSetting(sSection, "InactivityTimeout", ref m_nInactivityTimeout);
			// Only zero is replaced, so a stored 0 becomes 40 while any other stored number,
			// negative ones included, is kept.
			if(m_nInactivityTimeout == 0)
				m_nInactivityTimeout = 40;
			// return stored SessionID
			m_sSessionID = m_ProfileSettings.GetSetting(sSection, "SessionID");
			if(m_sSessionID == null)
                m_sSessionID = "";
			// stored VELTARIX Logon Time
			string sAuditTime = m_ProfileSettings.GetSetting(sSection, "VELTARIXLogonTime");
			// DateTime.Parse uses the current culture, as does the ToString used when saving. Text
			// that cannot be parsed is ignored, and the field keeps its earlier value.
			if(sAuditTime != null)
			{
				try
				{
					m_dtVELTARIXLogonTime = DateTime.Parse(sAuditTime);
				}
				catch(Exception)
				{
				}
			}
			// stored VELTARIX Logoff Time
			sAuditTime = m_ProfileSettings.GetSetting(sSection, "VELTARIXLogoffTime");
			if(sAuditTime != null)
			{
				try
				{
					m_dtVELTARIXLogoffTime = DateTime.Parse(sAuditTime);
				}
				catch(Exception)
				{
				}
			}
			// stored Local Logon Time
			sAuditTime = m_ProfileSettings.GetSetting(sSection, "LocalLogonTime");
			if(sAuditTime != null)
			{
				try
				{
					m_dtLocalLogonTime = DateTime.Parse(sAuditTime);
				}
				catch(Exception)
				{
				}
			}
			// stored Local Logoff Time
			sAuditTime = m_ProfileSettings.GetSetting(sSection, "LocalLogoffTime");
			if(sAuditTime != null)
			{
				try
				{
					m_dtLocalLogoffTime = DateTime.Parse(sAuditTime);
				}
				catch(Exception)
				{
				}
			}
			// default bibliographic constant data name
			m_sDefaultBibConstantDataName = m_ProfileSettings.GetSetting( sSection, "DefaultOnlineBibCD" ); 
			if ( m_sDefaultBibConstantDataName == null )
				m_sDefaultBibConstantDataName = ""; 
			// An absent key gives null, which falls to the default branch and yields eAlways. The
			// labels match the enum names SaveSettings writes with ToString, so a stored "eBoth"
			// reloads as eBoth.
			switch( m_ProfileSettings.GetSetting( sSection, "DefaultOnlineBibCDRule" ) )
			{
				case "eFixed":		m_ApplyBibConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eFixed;		break;
				case "eBoth":		m_ApplyBibConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eBoth;		break;
				default:			m_ApplyBibConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;	break;
			}

			// default authority constant data name
			m_sDefaultAuthConstantDataName = m_ProfileSettings.GetSetting( sSection, "DefaultOnlineAuthCD" ); 
			if ( m_sDefaultAuthConstantDataName == null )
				m_sDefaultAuthConstantDataName = ""; 
			switch( m_ProfileSettings.GetSetting( sSection, "DefaultOnlineAuthCDRule" ) )
			{
				case "eFixed":		m_ApplyAuthConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eFixed;	break;
				case "eBoth":		m_ApplyAuthConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eBoth;		break;
				default:			m_ApplyAuthConstantDataRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;	break;
			}

			// default local bibliographic constant data name
			m_sDefaultLocalBibCDName = m_ProfileSettings.GetSetting( sSection, "DefaultLocalBibCD" ); 
			if ( m_sDefaultLocalBibCDName == null )
				m_sDefaultLocalBibCDName = ""; 
			switch( m_ProfileSettings.GetSetting( sSection, "DefaultLocalBibCDRule" ) )
			{
				case "eFixed":		m_ApplyLocalBibCDRule = UtilityLib.Utility.ApplyConstantDataFields.eFixed;		break;
				case "eBoth":		m_ApplyLocalBibCDRule = UtilityLib.Utility.ApplyConstantDataFields.eBoth;		break;
				default:			m_ApplyLocalBibCDRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;		break;
			}

			// default local authority constant data name
			m_sDefaultLocalAuthCDName = m_ProfileSettings.GetSetting( sSection, "DefaultLocalAuthCD" ); 
			if ( m_sDefaultLocalAuthCDName == null )
				m_sDefaultLocalAuthCDName = ""; 
			switch( m_ProfileSettings.GetSetting( sSection, "DefaultLocalAuthCDRule" ) )
			{
				case "eFixed":		m_ApplyLocalAuthCDRule = UtilityLib.Utility.ApplyConstantDataFields.eFixed;		break;
				case "eBoth":		m_ApplyLocalAuthCDRule = UtilityLib.Utility.ApplyConstantDataFields.eBoth;		break;
				default:			m_ApplyLocalAuthCDRule = UtilityLib.Utility.ApplyConstantDataFields.eAlways;	break;
			}

			// audit exports reported
			m_ProfileSettings.GetSetting(sSection, "AuthExportsReported", ref m_nAuthExportsReported);
			// These ref lookups receive the fields with their initial values (0, 0, false, true)
			// already in place.
			m_ProfileSettings.GetSetting(sSection, "BibExportsReported", ref m_nBibExportsReported);
			m_ProfileSettings.GetSetting(sSection, "IsSCIPIOProfiled", ref m_bIsSCIPIOProfiled);
			m_ProfileSettings.GetSetting(sSection, "IsAllowedToExport", ref m_bAllowedToExport);
		}
		/// <summary>
		/// Stages every persisted value in the UserLogonInfo section and then serializes the
		/// profile once. Logon state, session duration and the authority-level table are not
		/// written.
		/// </summary>
		public void SaveSettings()
		{
			// Used to encrypt the authorization and password before they are staged, matching the
			// decryption in the constructor.
			UtilityLib.Encrypt Encrypter = new UtilityLib.Encrypt();
			string sSection = "UserLogonInfo";
			// auth string
			m_ProfileSettings.StoreSettingNoWrite(sSection, "Authorization", Encrypter.enCryptStr(m_sAuthorization));
			// password
			m_ProfileSettings.StoreSettingNoWrite(sSection, "Password", Encrypter.enCryptStr(m_sPassword));
			// authority level
			m_ProfileSettings.StoreSettingNoWrite(sSection, "AuthoLevel", m_sAuthoLevel);
			// long authority level
			m_ProfileSettings.StoreSettingNoWrite(sSection, "LongAuthoLevel", m_sLongAuthoLevel);
			// local holdings authority level
			m_ProfileSettings.StoreSettingNoWrite(sSection, "LHAuthoLevel", m_sLHAuthoLevel);
			// long local holdings authority level
			m_ProfileSettings.StoreSettingNoWrite(sSection, "LongLHAuthoLevel", m_sLongLHAuthoLevel);
			// logon institution code
			m_ProfileSettings.StoreSettingNoWrite(sSection, "InstCode", m_sInstCode);
			// logon VELTARIX institution num code
			m_ProfileSettings.StoreSettingNoWrite(sSection, "InstNum", m_nInstNum);
			// holding library code
			m_ProfileSettings.StoreSettingNoWrite(sSection, "HoldLibCode", m_sHoldLibCode);
			// nuc symbol
			m_ProfileSettings.StoreSettingNoWrite(sSection, "NUCSymbol", m_sNUCSymbol);
			// classification scheme
			m_ProfileSettings.StoreSettingNoWrite(sSection, "ClassScheme", m_sDefClassScheme);
			// method of delivery
			m_ProfileSettings.StoreSettingNoWrite(sSection, "MOD", m_sMOD);
			// greeting string
			m_ProfileSettings.StoreSettingNoWrite(sSection, "LogonGreeting", m_sLogonGreeting);
			// inactivity timeout
			m_ProfileSettings.StoreSettingNoWrite(sSection, "InactivityTimeout", m_nInactivityTimeout);
			// SessionID
			m_ProfileSettings.StoreSettingNoWrite(sSection, "SessionID", m_sSessionID);
			// VELTARIX Logon Time
			m_ProfileSettings.StoreSettingNoWrite(sSection, "VELTARIXLogonTime", m_dtVELTARIXLogonTime.ToString());
			// VELTARIX Logoff Time
			m_ProfileSettings.StoreSettingNoWrite(sSection, "VELTARIXLogoffTime", m_dtVELTARIXLogoffTime.ToString());
			// Local Logon Time
			m_ProfileSettings.StoreSettingNoWrite(sSection, "LocalLogonTime", m_dtLocalLogonTime.ToString());
			// Local Logoff Time
			m_ProfileSettings.StoreSettingNoWrite(sSection, "LocalLogoffTime", m_dtLocalLogoffTime.ToString());
			//	default bibliographic applied constant data name
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultOnlineBibCD", m_sDefaultBibConstantDataName );
			// Each rule is stored as its enum name, which is the text the constructor's switch
			// maps back.
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultOnlineBibCDRule", m_ApplyBibConstantDataRule.ToString() );
			//	default authority applied constant data name
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultOnlineAuthCD", m_sDefaultAuthConstantDataName );
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultOnlineAuthCDRule", m_ApplyAuthConstantDataRule.ToString() );
			//	default local bibliographic applied constant data name
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultLocalBibCD", m_sDefaultLocalBibCDName );
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultLocalBibCDRule", m_ApplyLocalBibCDRule.ToString() );
			//	default local authority applied constant data name
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultLocalAuthCD", m_sDefaultLocalAuthCDName );
			m_ProfileSettings.StoreSettingNoWrite( sSection, "DefaultLocalAuthCDRule", m_ApplyLocalAuthCDRule.ToString() );
			// audit exports reported
			m_ProfileSettings.StoreSettingNoWrite(sSection, "AuthExportsReported", m_nAuthExportsReported);
			m_ProfileSettings.StoreSettingNoWrite(sSection, "BibExportsReported", m_nBibExportsReported);
			m_ProfileSettings.StoreSettingNoWrite(sSection, "IsSCIPIOProfiled", m_bIsSCIPIOProfiled);
			m_ProfileSettings.StoreSettingNoWrite(sSection, "IsAllowedToExport", m_bAllowedToExport);
			// Runs after all the StoreSettingNoWrite calls, so a new setting must be staged above
			// this line to be part of it.
			m_ProfileSettings.Serialize();
		}
		/// <summary>
		/// Kept in memory only; SaveSettings does not store it.
		/// </summary>
		public bool LoggedOn
		{
			get
			{
				return m_bLoggedOn;
			}
			set
			{
				m_bLoggedOn = value;
			}
		}
		public string Authorization
		{
			get
			{
				return m_sAuthorization;
			}
			set
			{
				m_sAuthorization = value;
			}
		}
		public string Password
		{
			get
			{
				return m_sPassword;
			}
			set
			{
				m_sPassword = value;
			}
		}
		public string AuthoLevel
		{
			get
			{
				return m_sAuthoLevel;
			}
			set
			{
				m_sAuthoLevel = value;
			}
		}
		public string LongAuthoLevel
		{
			get
			{
				return m_sLongAuthoLevel;
			}
			set
			{
				m_sLongAuthoLevel = value;
			}
		}
		public string LocalHoldingsLevel
		{
			get
			{
				return m_sLHAuthoLevel;
			}
			set
			{
				m_sLHAuthoLevel = value;
			}
		}
		public string LongLocalHoldingsLevel
		{
			get
			{
				return m_sLongLHAuthoLevel;
			}
			set
			{
				m_sLongLHAuthoLevel = value;
			}
		}
		public string InstCode
		{
			get
			{
				return m_sInstCode;
			}
			set
			{
				m_sInstCode = value;
			}
		}
		public int InstNum
		{
			get
			{
				return m_nInstNum;
			}
			set
			{
				m_nInstNum = value;
			}
		}
		public string HoldLibCode
		{
			get
			{
				return m_sHoldLibCode;
			}
			set
			{
				m_sHoldLibCode = value;
			}
		}
		public string NUCSymbol
		{
			get
			{
				return m_sNUCSymbol;
			}
			set
			{
				// Null becomes an empty string, matching the constructor's guard, so this setter
				// never leaves the symbol null.
				if(value != null)
					m_sNUCSymbol = value;
				else
					m_sNUCSymbol = "";
			}
		}
		public string DefClassScheme
		{
			get
			{
				return m_sDefClassScheme;
			}
			set
			{
				m_sDefClassScheme = value;
			}
		}
		public string MOD
		{
			get
			{
				return m_sMOD;
			}
			set
			{
				m_sMOD = value;
			}
		}

		public string LogonGreeting
		{
			get
			{
				return m_sLogonGreeting;
			}
			set
			{
				m_sLogonGreeting = value;
			}
		}
		public int InactivityTimeout
		{
			get
			{
				return m_nInactivityTimeout;
			}
			set
			{
				m_nInactivityTimeout = value;
			}
		}
		/// <summary>
		/// The getter returns the live table, so callers can change its entries directly; the
		/// setter replaces the whole reference.
		/// </summary>
		public Hashtable AuthoLevels
		{
			get
			{
				return m_htAuthoLevels;
			}
			set
			{
				m_htAuthoLevels = value;
			}
		}

		public DateTime VELTARIXLogonTime
		{
			get
			{
				return m_dtVELTARIXLogonTime;
			}
			set
			{
				m_dtVELTARIXLogonTime = value;
			}
		}
		public DateTime VELTARIXLogoffTime
		{
			get
			{
				return m_dtVELTARIXLogoffTime;
			}
			set
			{
				m_dtVELTARIXLogoffTime = value;
			}
		}
		public DateTime LocalLogonTime
		{
			get
			{
				return m_dtLocalLogonTime;
			}
			set
			{
				m_dtLocalLogonTime = value;
			}
		}
		public DateTime LocalLogoffTime
		{
			get
			{
				return m_dtLocalLogoffTime;
			}
			set
			{
				m_dtLocalLogoffTime = value;
			}
		}
		/// <summary>
		/// Not computed from the logon and logoff times; it returns whatever a caller last set.
		/// </summary>
		public TimeSpan SessionDuration
		{
			get
			{
				return m_tsSessionDuration;
			}
			set
			{
				m_tsSessionDuration = value;
			}
		}
		public string SessionID
		{
			get
			{
				return m_sSessionID;
			}
			set
			{
				m_sSessionID = value;
			}
		}
		public string DefaultBibConstantDataName
		{
			get { return m_sDefaultBibConstantDataName; }
			set { m_sDefaultBibConstantDataName = value; }
		}
		public UtilityLib.Utility.ApplyConstantDataFields ApplyBibConstantDataRule
		{
			get { return m_ApplyBibConstantDataRule; }
			set { m_ApplyBibConstantDataRule = value; }
		}
		public UtilityLib.Utility.ApplyConstantDataFields ApplyAuthConstantDataRule
		{
			get { return m_ApplyAuthConstantDataRule; }
			set { m_ApplyAuthConstantDataRule = value; }
		}
		public string DefaultAuthConstantDataName
		{
			get { return m_sDefaultAuthConstantDataName; }
			set { m_sDefaultAuthConstantDataName = value; }
		}
		public string DefaultLocalBibConstantDataName
		{
			get { return m_sDefaultLocalBibCDName; }
			set { m_sDefaultLocalBibCDName = value; }
		}
		public UtilityLib.Utility.ApplyConstantDataFields ApplyLocalBibConstantDataRule
		{
			get { return m_ApplyLocalBibCDRule; }
			set { m_ApplyLocalBibCDRule = value; }
		}
		public UtilityLib.Utility.ApplyConstantDataFields ApplyLocalAuthConstantDataRule
		{
			get { return m_ApplyLocalAuthCDRule; }
			set { m_ApplyLocalAuthCDRule = value; }
		}
		public string DefaultLocalAuthConstantDataName
		{
			get { return m_sDefaultLocalAuthCDName; }
			set { m_sDefaultLocalAuthCDName = value; }
		}
		public int AuthExportsReported
		{
			get { return m_nAuthExportsReported; }
			set { m_nAuthExportsReported = value; }
		}
		public int BibExportsReported
		{
			get { return m_nBibExportsReported; }
			set { m_nBibExportsReported = value; }
		}
		public bool IsSCIPIOProfiled
		{
			get { return m_bIsSCIPIOProfiled; }
			set { m_bIsSCIPIOProfiled = value; }
		}
		public bool IsAllowedToExport
		{
			get { return m_bAllowedToExport; }
			set { m_bAllowedToExport = value; }
		}
	}
}
