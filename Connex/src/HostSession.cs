/*
 * Sends the client's catalog actions to the server through the static DataLib.HostUI layer and
 * maps each reply back onto records, lists and user prompts. The only state it keeps is the parent
 * AppDesktop, the two version strings, the general error text, the current error window and four
 * delete-holdings flags. Most public methods follow one path: check the session, disable menus,
 * optionally raise a macro event, call HostUI with the session ID from UserInfo, reset
 * AppDesktop.m_nInactivityTimerTicks, then switch on the status code. Logon must succeed first,
 * because it stores the session ID those calls read. Logoff and the session-ending HTTP errors in
 * ProcessWebErrors move the client back to offline state.
 */
using CatRecordLib;
using ConnexionUISchema;
using DataLib;
using ListLib;
using MacroEventLib;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Wraps every online request of the client session. Each request needs a logged-on user and a
	/// session ID from UserInfo. The menus are disabled during each call, and server status codes
	/// are turned into record state and user messages.
	/// </summary>
	internal class HostSession
	{
		/// <summary>
		/// The desktop form that owns the menus, options, UserInfo, record manager and list
		/// manager. Every request reads or writes state through it, and most methods return their
		/// failure value at once when it is null.
		/// </summary>
		private AppDesktop	m_parentForm		= null;
		/// <summary>
		/// Both version strings are set once by the constructor. Logon is the only method that
		/// reads them, passing them to the server with each logon request.
		/// </summary>
		private string m_sClientVersion			= ""; // UI client version
		private string m_sOSVersion				= ""; // OS version

		// Warning messages referenced before and /or after login
		private string m_sGeneralError			= null;
		private string m_sUnknownError			= null;

		// parms for DeleteHoldings

		bool m_bDeleteLBDsSpecified;
		/// <summary>
		/// These are fields rather than locals so that a retry of DeleteHoldings can still send
		/// true values. The retry goes through a short overload that has no flag parameters and so
		/// cannot pass them itself.
		/// </summary>
		bool m_bDeleteLBDs;
		bool m_bDeleteLdrsSpecified;
		bool m_bDeleteLdrs;

		//
		// error message dialog
		//

		ErrorMessageDlg m_ErrorMessageDlg = null;

		/// <summary>
		/// The session object does no network work while it is being built. It stores the form and
		/// versions, loads the two resource texts once, and copies the current options into the
		/// host layer.
		/// </summary>
		public HostSession(AppDesktop parentForm, string sClientVersion, string sOSVersion)
		{
			m_parentForm = parentForm;
			m_sClientVersion = sClientVersion;
			m_sOSVersion = sOSVersion;
			// The general error text is cached here. GroupErrorMessages returns it for any null or
			// empty message list, so later error boxes reuse this string without another resource
			// lookup.
			m_sGeneralError = AppDesktop.m_MessageResourceMgr.GetString("GenericError", AppDesktop.m_ci);
			m_sUnknownError = AppDesktop.m_MessageResourceMgr.GetString("UnknownError", AppDesktop.m_ci);

			// This runs last, after m_parentForm is set, because SetConnectionInfo reads the
			// options through it. Callers can also call it again later to push changed options to
			// the host layer.
			SetConnectionInfo();

		}

		/// <summary>
		/// Copies connection, logging and proxy options to the static host layer. Changes apply to
		/// every later request.
		/// </summary>
		internal void SetConnectionInfo()
		{
			// When the form or its options are null, nothing is copied, and the static host layer
			// keeps whatever values it had before. Because the settings are static, they affect
			// all later requests, not only those of this instance.
			if ((m_parentForm != null) && (m_parentForm.m_Options != null))
			{
				DataLib.HostUI.Compress		= m_parentForm.m_Options.Compress;
				DataLib.HostUI.KeepAlive	= m_parentForm.m_Options.KeepAlive;
				DataLib.HostUI.UserAgent	= m_parentForm.m_Options.UserAgent;


				DataLib.HostUI.LogLocalFileErrors				= m_parentForm.m_Options.LogLocalFileErrors;
				DataLib.HostUI.LogOnlineResponseStats			= m_parentForm.m_Options.LogOnlineStats;
				DataLib.HostUI.LogOnlineResponseStatsThreshold	= m_parentForm.m_Options.LogOnlineStatsThreshold;
				DataLib.HostUI.LogOnlineTransactions			= m_parentForm.m_Options.LogOnlineTransactions;

				DataLib.HostUI.ValidationUrl			= m_parentForm.m_Options.AccessPageValidationURL;
				DataLib.HostUI.DevWidgets				= m_parentForm.m_Options.AccessPageDevWidgets;
				DataLib.HostUI.WebServiceProtocol		= m_parentForm.m_Options.WebServiceProtocol;
				DataLib.HostUI.ThinkTime				= m_parentForm.m_Options.ThinkTime;

				// The eight proxy settings are handed over in a single call rather than as
				// separate properties, so the host layer receives the address, port, credentials,
				// domain and disable flag together.
				DataLib.HostUI.SetProxyInfo( m_parentForm.m_Options.AccessPageProxy,
								m_parentForm.m_Options.AccessPageProxyAddress,
								m_parentForm.m_Options.AccessPageProxyPort,
								m_parentForm.m_Options.AccessPageProxyAuth,
								m_parentForm.m_Options.AccessPageProxyUserId,
								m_parentForm.m_Options.AccessPageProxyPassword,
								m_parentForm.m_Options.AccessPageProxyDomain,
								m_parentForm.m_Options.AccessPageProxyDisableDefault);

				// The application data path and the two general URLs are set inside the same null
				// check. With no options, none of them is set.
				DataLib.HostUI.AppPath = m_parentForm.AppDataPath;
				DataLib.HostUI.URLGeneral = m_parentForm.m_Options.URLGeneral;
				DataLib.HostUI.BatchURLGeneral = m_parentForm.m_Options.BatchURLGeneral;
			}
		}

		/// <summary>
		/// The flag is read fresh from UserInfo on each access. Before the first successful logon,
		/// UserInfo is null and the property returns false, so the request methods that test it
		/// refuse to contact the server.
		/// </summary>
		public bool LoggedOn
		{
			get
			{
				bool bResult = false;
				if (m_parentForm.m_UserInfo != null)
					bResult = m_parentForm.m_UserInfo.LoggedOn;

				return bResult;
			}
		}

		/// <summary>
		/// This passes the access URL to the host layer ahead of a real Logon. Like
		/// SetConnectionInfo, it does nothing when the form or options are null.
		/// </summary>
		public void PreloadLogon()
		{
			if((m_parentForm != null) && (m_parentForm.m_Options != null))
			{
				DataLib.HostUI.PreloadLogon(m_parentForm.m_Options.AccessPageAccessURL);
			}
		}

		/// <returns>true if logged on; otherwise, false</returns>
		public bool Logon(string sAutho, string sPassword, ref string sAuthoLevel, bool bDisplayMessages)
		{
			// These locals receive the server's out values from the Logon call. C# requires the
			// host call to assign every out parameter, so these starting values are replaced
			// before the ok branch reads them.
			string sInstCode = "", sOffSympolHoldLib = "", sNUCSymbol = "", sDefClassScheme = "", sMOD = "", sDefaultAuthConstantDataName = "";
			int nInst = -1;
			CDRule eDefaultBibcdRule = CDRule._addValuesWhenBlank;
			AuthCDRule eDefaultAuthCdRule = AuthCDRule._addValuesWhenBlank;
			string sLogonGreeting = "", sBibConstantDataName = "";
			int nInactivityTimeout = -1;
			Hashtable htAuthoLevels = null;
			DateTime logonDT = DateTime.Now;
			DateTime onlineTimestamp = DateTime.Now;
			string sSessionID = "";
			bool bAppMsgOvflw = false;
			StringCollection scMsgList = null;
			bool bResult = false;
			bool bIsScipioProfiled = false;
			string sLocalHoldingsLevel = null;
			bool bLogonFlag = false;
			bool bUserCanExport = true;
			string sOffLineDisableValue = null;

			// A session already open is reused. No second logon is sent, and the passed
			// credentials are ignored.
			if (LoggedOn)
				return true;

			if (m_parentForm == null)
				return bResult;

			try
			{
				// Blank credentials fall back to the stored default account from the options.
				if(        (sAutho == null)
						|| (sAutho == "")
						|| (sPassword == null)
						|| (sPassword == "") )
				{
					// When the options are null, the blank credentials go to the server unchanged.
					// The server is then expected to refuse them through one of the non-ok
					// statuses below.
					if(m_parentForm.m_Options != null)
					{
						string sFetchLastAccount;
						m_parentForm.m_Options.GetDefaultAuthorization(out sFetchLastAccount,
																				out sAutho,
																				out sPassword);
					}
				}

				// An empty level is taken from the level stored in UserInfo by an earlier session.
				// It is then sent by ref, so the level the server grants can replace it before it
				// is saved.
				if( (sAuthoLevel == null) || (sAuthoLevel == "") )
				{
					if(m_parentForm.m_UserInfo != null)
						sAuthoLevel = m_parentForm.m_UserInfo.AuthoLevel;
				}

				// Menus stay disabled for the whole server round trip. The finally block
				// re-enables them on every exit, including exceptions. The same pattern appears in
				// each request method below.
				m_parentForm.DisableAllMenuItems();
				// The Logon step is raised to the macro recorder before the server call. It is
				// therefore recorded even when the logon then fails.
				if(        (m_parentForm.m_Oml != null)
						&& (m_parentForm.m_Oml.Recording == 1) )
				{
					// Record Logon
					MacroCookie cookie = new MacroCookie( "Logon", null);
					// The macro recorder receives the authorization. The password slot is kept
					// but left empty, so the password is never stored in the macro.
					cookie.AddParameter(sAutho, MacroCookie.Type._string);
					cookie.AddParameter("", MacroCookie.Type._string);
					cookie.AddParameter(sAuthoLevel, MacroCookie.Type._string);

					MacroEventArgs args = new MacroEventArgs(cookie);
					m_parentForm.m_MacroEvent(this, args);
				}

				// Both export arrays are passed to Logon as null. The same variables are reused
				// after a successful logon to receive the local export data that is reported to
				// the server.
				string[,] asBibData = null;
				string[,] asAuthData = null;

// Besides the credentials and versions, the request carries the culture name from AppDesktop.
// sAuthoLevel goes by ref, so on ok UserInfo stores the level the server returned, not the level
// the caller asked for.
ConnexionUISchema.statusCode rescode =
                                   DataLib.HostUI.Logon(m_parentForm.m_Options.AccessPageAccessURL,
										sAutho,
										ref sAuthoLevel,
										sPassword,
										m_sClientVersion,
										m_sOSVersion,
										asBibData,
										asAuthData,
										AppDesktop.m_ci.Name,
										out sInstCode,
										out nInst,
										out sOffSympolHoldLib,
										out sNUCSymbol,
										out sDefClassScheme,
										out sMOD,
										out sBibConstantDataName,
										out eDefaultBibcdRule,
										out sLogonGreeting,
										out nInactivityTimeout,
										out htAuthoLevels,
										out logonDT,
										out onlineTimestamp,
										out sSessionID,
										out bAppMsgOvflw,
										out scMsgList,
										out sDefaultAuthConstantDataName,
										out eDefaultAuthCdRule,
										out sLocalHoldingsLevel,
										out bLogonFlag,
										out bIsScipioProfiled,
										out sOffLineDisableValue,
										out bUserCanExport);




				// Only the ok status fills in UserInfo. All other statuses leave the user logged
				// off and return false.
				switch ( rescode )
				{
					case ConnexionUISchema.statusCode.ok:
						// UserInfo is created on the first successful logon and reused after that.
						// Any setting not overwritten below therefore keeps its value from an
						// earlier session.
						if (m_parentForm.m_UserInfo == null)
							m_parentForm.m_UserInfo = new UserInfo(m_parentForm);

						m_parentForm.m_UserInfo.LoggedOn = true;
						m_parentForm.m_UserInfo.Authorization = sAutho;
						m_parentForm.m_UserInfo.Password = sPassword;
						m_parentForm.m_UserInfo.AuthoLevel = sAuthoLevel;
						// The short level codes are expanded by Utility.GetLongAuthoLevel. Both
						// the authorization level and the local holdings level get the same
						// conversion before they are stored.
						m_parentForm.m_UserInfo.LongAuthoLevel = Utility.GetLongAuthoLevel(sAuthoLevel);
						m_parentForm.m_UserInfo.LocalHoldingsLevel = sLocalHoldingsLevel;
						m_parentForm.m_UserInfo.LongLocalHoldingsLevel = Utility.GetLongAuthoLevel(sLocalHoldingsLevel);
						m_parentForm.m_UserInfo.InstCode = sInstCode;
						m_parentForm.m_UserInfo.InstNum = nInst;
						m_parentForm.m_UserInfo.HoldLibCode = sOffSympolHoldLib;
						m_parentForm.m_UserInfo.NUCSymbol = sNUCSymbol;
						m_parentForm.m_UserInfo.DefClassScheme = sDefClassScheme;
						m_parentForm.m_UserInfo.MOD = sMOD;
						m_parentForm.m_UserInfo.DefaultBibConstantDataName = sBibConstantDataName;
						m_parentForm.m_UserInfo.DefaultAuthConstantDataName = sDefaultAuthConstantDataName;
						m_parentForm.m_UserInfo.BibExportsReported = 0;		// reset flag for export accounting report
						m_parentForm.m_UserInfo.AuthExportsReported = 0;	// reset flag for export accounting report

						// The server's bibliographic constant-data rule is mapped to the client
						// enum. Do-not-apply becomes eApplyNone, replace becomes eApplyAll, and
						// add-when-blank or any unlisted value becomes eApplyBlanks.
						switch(eDefaultBibcdRule)
						{
							case ConnexionUISchema.CDRule._doNotApplyValues:
								m_parentForm.m_UserInfo.ApplyBibConstantDataRule = Utility.ApplyConstantDataFields.eApplyNone;
								break;

							case ConnexionUISchema.CDRule._addValuesWhenBlank:
							default:
								m_parentForm.m_UserInfo.ApplyBibConstantDataRule = Utility.ApplyConstantDataFields.eApplyBlanks;
								break;

							case ConnexionUISchema.CDRule._replaceExistingValues:
								m_parentForm.m_UserInfo.ApplyBibConstantDataRule = Utility.ApplyConstantDataFields.eApplyAll;
								break;
						}

						// The authority rule uses the same mapping through the separate AuthCDRule
						// enum, so the two record kinds can carry different rules.
						switch(eDefaultAuthCdRule)
						{
							case ConnexionUISchema.AuthCDRule._doNotApplyValues:
								m_parentForm.m_UserInfo.ApplyAuthConstantDataRule = Utility.ApplyConstantDataFields.eApplyNone;
								break;

							case ConnexionUISchema.AuthCDRule._addValuesWhenBlank:
							default:
								m_parentForm.m_UserInfo.ApplyAuthConstantDataRule = Utility.ApplyConstantDataFields.eApplyBlanks;
								break;

							case ConnexionUISchema.AuthCDRule._replaceExistingValues:
								m_parentForm.m_UserInfo.ApplyAuthConstantDataRule = Utility.ApplyConstantDataFields.eApplyAll;
								break;
						}

						m_parentForm.m_UserInfo.LogonGreeting = sLogonGreeting;
						m_parentForm.m_UserInfo.InactivityTimeout = nInactivityTimeout;
						m_parentForm.m_UserInfo.AuthoLevels = htAuthoLevels;
						// Logon and logoff times both start at the logon moment, so the session
						// duration is zero until a real logoff overwrites the logoff time.
						m_parentForm.m_UserInfo.VELTARIXLogonTime = onlineTimestamp;
						m_parentForm.m_UserInfo.VELTARIXLogoffTime = onlineTimestamp;
						m_parentForm.m_UserInfo.LocalLogonTime = logonDT;
						m_parentForm.m_UserInfo.LocalLogoffTime = logonDT;
						// Every later request in this class passes this ID as its first argument.
						// Logoff reads it again to end the session.
						m_parentForm.m_UserInfo.SessionID = sSessionID;
						m_parentForm.m_UserInfo.IsSCIPIOProfiled = bIsScipioProfiled;
						m_parentForm.m_UserInfo.IsAllowedToExport = bUserCanExport;

						// Settings are saved before the overflow prompt. A user who then cancels
						// and is logged off still leaves this logon's values stored.
						m_parentForm.m_UserInfo.SaveSettings();

						// A single server value can disable only one of the two features. Any
						// other value, including null, enables both.
						if (sOffLineDisableValue == "disableSCIPIO")
							m_parentForm.m_Options.DisableSCIPIO = true;
						else
							m_parentForm.m_Options.DisableSCIPIO = false;

						// For example, a value of "disableClassify" sets DisableClassify to true
						// and DisableSCIPIO to false, while "disableSCIPIO" does the reverse.
						if (sOffLineDisableValue == "disableClassify")
							m_parentForm.m_Options.DisableClassify = true;
						else
							m_parentForm.m_Options.DisableClassify = false;

						// With messages off, neither the overflow prompt nor the welcome dialog
						// appears, and an ok logon is accepted outright even when the server
						// reported an overflow.
						if (bDisplayMessages)
						{
							// If the server reports a message overflow, the user may cancel. In
							// that case the session that was just opened is logged off again and
							// Logon returns false, even though the server accepted it.
							if (bAppMsgOvflw)
							{
								string overflowMessage = AppDesktop.m_MessageResourceMgr.GetString("OverflowSession", AppDesktop.m_ci);
								// Button2 (Cancel) is the default, so pressing Enter here ends the
								// session.
								if (MessageBox.Show(	m_parentForm,
														overflowMessage,
														m_parentForm.AppName,
														MessageBoxButtons.OKCancel,
														MessageBoxIcon.None,
														MessageBoxDefaultButton.Button2)
									== DialogResult.Cancel)
								{
									overflowMessage = AppDesktop.m_MessageResourceMgr.GetString("OverflowSessionTwo", AppDesktop.m_ci);
									MessageBox.Show(	m_parentForm,
														overflowMessage,
														m_parentForm.AppName,
														MessageBoxButtons.OK);

									// LoggedOn is already true here, so Logoff sends a real logoff
									// and rebuilds the record manager. bResult stays false, and
									// Logon returns false.
									Logoff(bDisplayMessages);
								}
								else
								{
									// Choosing OK accepts the overflowed session. The user sees
									// the welcome dialog and the logon succeeds as usual.
									DisplayWelcomeMessage();
									bResult = true;
								}
							}
							else
							{
								DisplayWelcomeMessage();
								bResult = true;
							}
						}
						else
							bResult = true;

						// This runs even when the user cancelled and was logged off above, so the
						// record manager always matches the final logon state.
						m_parentForm.InitRecordManager();

						// Tell VELTARIX about any export material from the LMS and display a message with the results
						if(m_parentForm.m_LocalDbUI != null)
						{
							// Local export counts are reported once per logon. The stored counts
							// are only set when the server accepts the report, and they stay at
							// the 0 set above otherwise.
							m_parentForm.m_LocalDbUI.GetExportData(out asBibData, out asAuthData, bDisplayMessages);

							// The report is sent with the session ID just stored. scMsgList is
							// reused, so on failure the messages shown are the report's, not the
							// logon's.
							ConnexionUISchema.statusCode ret = DataLib.HostUI.ReportLocalExports(m_parentForm.m_UserInfo.SessionID, asBibData, asAuthData, out scMsgList);
							if(ret == ConnexionUISchema.statusCode.ok)
							{
								// GetLength(0) gives the number of rows. For example, a
								// bibliographic array with 4 rows stores 4 as the reported count,
								// and DisplayExportReport later shows the same figure.
								if(asBibData != null)
									m_parentForm.m_UserInfo.BibExportsReported = asBibData.GetLength(0);

								if(asAuthData != null)
									m_parentForm.m_UserInfo.AuthExportsReported = asAuthData.GetLength(0);

								if(bDisplayMessages)
									DisplayExportReport(asBibData, asAuthData);
							}
							else
							{
								if(bDisplayMessages)
									DisplayErrorMessage(scMsgList);
							}
						}
						break;

					// A wrong authorization leaves UserInfo as it was and returns false. The text
					// shown comes from the resources, not from the server's message list.
					case ConnexionUISchema.statusCode.invalidAuthorization:
                        if (bDisplayMessages)
                        {
                            string msg = AppDesktop.m_MessageResourceMgr.GetString("InvalidAuthoError", AppDesktop.m_ci);
			                MessageBox.Show(m_parentForm, msg, Client.app.AppName);
                        }

						break;

					// The logon did not succeed, so LoggedOn is false inside ProcessWebErrors. Its
					// save-and-logoff path is skipped, and only the error text is shown.
					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;
					// Any other status shows the server's messages joined by line breaks. When the
					// list is null or empty, the general error text is shown instead.
					default:
						if(bDisplayMessages)
							DisplayErrorMessage(scMsgList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <summary>
		/// Ends the server session and moves the client to offline state. When no session is open
		/// the method returns at once, so a second call does nothing.
		/// </summary>
		public void Logoff(bool bDisplayMessages)
		{
			if (!LoggedOn)
				return;
			if (m_parentForm == null)
				return;

			// These start at default values and go by ref. If the server leaves them unchanged,
			// the stored server logoff time is DateTime's default value.
			DateTime logoffDT = default(DateTime);
			TimeSpan timeoutInterval = default(TimeSpan);
			string customerURL = null;

			try
			{
				m_parentForm.DisableAllMenuItems();

				// Unlike most request methods, Logoff sets the wait cursor itself. The finally
				// block restores the default cursor on every exit.
				Cursor.Current = Cursors.WaitCursor;
				if(        (m_parentForm.m_Oml != null)
						&& (m_parentForm.m_Oml.Recording == 1) )
				{
					// Record Logoff
					MacroEventArgs args = new MacroEventArgs( new MacroCookie( "Logoff", null) );
					// The logoff step is recorded before any records are cleared or the server is
					// called.
					m_parentForm.m_MacroEvent(this, args);
				}

				// Records held by the record manager are cleared before the logoff call, while the
				// session ID is still valid on the server.
				if(m_parentForm.m_RecordManager != null)
					m_parentForm.m_RecordManager.ClearRecordsESI();

				// UserInfo is known to be non-null here, because LoggedOn returned true, and
				// LoggedOn reads the flag from UserInfo.
				ConnexionUISchema.statusCode result = DataLib.HostUI.Logoff(m_parentForm.m_UserInfo.SessionID,
																			ref logoffDT,
																			ref timeoutInterval,
																			ref customerURL);

				// Local state is set to logged off whatever the server answers, so the client
				// never stays logged on after a failed logoff.
				if (m_parentForm.m_UserInfo != null)
				{
					m_parentForm.m_UserInfo.LoggedOn = false;
					m_parentForm.m_UserInfo.VELTARIXLogoffTime = logoffDT;
					// The server's logoff time is converted to local time. The duration, however,
					// is measured from the local clock against the local logon time.
					m_parentForm.m_UserInfo.LocalLogoffTime = logoffDT.ToLocalTime();
					m_parentForm.m_UserInfo.SessionDuration = DateTime.Now.Subtract(m_parentForm.m_UserInfo.LocalLogonTime);

					// After logoff, the institution values revert to the offline defaults from the
					// options.
					m_parentForm.m_UserInfo.InstCode = m_parentForm.m_Options.OfflineInstitutionSymbol;
					m_parentForm.m_UserInfo.HoldLibCode = m_parentForm.m_Options.OfflineHoldingLibraryCode;
					m_parentForm.m_UserInfo.DefClassScheme = m_parentForm.m_Options.OfflineClassificationScheme;
					m_parentForm.m_UserInfo.NUCSymbol = m_parentForm.m_Options.OfflineNUCSymbol;

					// Saving now keeps the offline institution values and the logoff times stored
					// even if the application closes before the next logon.
					m_parentForm.m_UserInfo.SaveSettings();
				}

				// A failed logoff is reported only through the customer URL. With no URL the
				// failure is silent, yet the client has already been set to offline above.
				if(result != ConnexionUISchema.statusCode.ok)
				{
					if(bDisplayMessages)
					{
						// On a failed logoff the server may return a customer URL, which is shown
						// to the user as it is.
						if(        (customerURL != null)
								&& (customerURL != "") )
						{
							MessageBox.Show( m_parentForm,
											customerURL,
											Client.app.AppName );
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
				// The record manager is rebuilt after logoff, so that open records switch to the
				// offline environment.
				m_parentForm.InitRecordManager();
				Cursor.Current = Cursors.Default;
			}
		}

		public void DisplayWelcomeMessage()
		{
			// The dialog is modal. Logon therefore does not return, and the record manager is not
			// set up, until the user closes the greeting.
			WelcomeMessageDlg welcomeDlg = new WelcomeMessageDlg(m_parentForm, m_parentForm.m_UserInfo);
			welcomeDlg.ShowDialog(m_parentForm);
		}

		// search w/o OpenItem
		public long Search ( ConnexionUISchema.databaseId nDatabaseId,
								HostQuery hostQuery,
								bool bDisplayMessages)
		{
			// The simplest overload always opens the result, since it passes true for bOpenItem.
			// It discards the single record that the full search returns.
			CatRecord catRecord = null;
			return Search(nDatabaseId, hostQuery, true, bDisplayMessages, out catRecord);
		}

		// search with OpenItem
		public long Search ( ConnexionUISchema.databaseId nDatabaseId,
								HostQuery hostQuery,
								bool bOpenItem,
								bool bDisplayMessages,
								out CatRecord catRecord)
		{
			// The wait cursor defaults to true, so the full method puts the form cursor back to
			// the default when it finishes. No lock is requested.
			bool bUseWaitCursor = true;
			bool bLockRecord = false;
			return Search( nDatabaseId,
							hostQuery,
							bOpenItem,
							bDisplayMessages,
							bUseWaitCursor,
							bLockRecord,
							out catRecord );
		}

		// search with new params
		public long Search ( ConnexionUISchema.databaseId nDatabaseId,
								HostQuery hostQuery,
								bool bOpenItem,
								bool bDisplayMessages,
								bool bUseWaitCursor,
								bool bLockRecord,
								out CatRecord catRecord)
		{
			// This overload drops the hit list and the error list. Callers that need either must
			// call the longest overload.
			HitList hitList							= null;
			StringCollection scErrList				= null;
			return Search(nDatabaseId,
							hostQuery,
							bOpenItem,
							bDisplayMessages,
							bUseWaitCursor,
							bLockRecord,
							out catRecord,
							ref hitList,
							ref scErrList);
		}

		// search with hit list
		public long Search ( ConnexionUISchema.databaseId nDatabaseId,
								HostQuery hostQuery,
								bool bOpenItem,
								bool bDisplayMessages,
								bool bUseWaitCursor,
								bool bLockRecord,
								out CatRecord catRecord,
								ref HitList hitList,
								ref StringCollection scErrList)
		{
			// The starting value 1 is overwritten by the host call's out value before it is read.
			// The branch choice below depends only on what the server returns.
			int nRetrievalStatus					= 1;
			object oResponse						= null;
			int nHoldings							= 0;
			bool bHeld								= false;
			bool bLocalHoldings						= false;
			bool bLocked							= false;
			bool bLongTermLock						= false;
			DateTime dtMasterLockExpirationDate		= DateTime.MinValue;
			long nNumberOfHits						= 0;
			string sWorldCatAvailable				= null;
			string sCheckSum						= null;
			string sEditSessionID					= null;
			ConnexionUISchema.componentPostings[] compPostings = null;
			bool bIgnorePrimarySortOption			= false;
			ConnexionUISchema.OLUCSortKey eSortOrder = ConnexionUISchema.OLUCSortKey.eRelevance;

			// The out values are cleared first. Even the early return for a logged-off session
			// then gives a null record and a null error list.
			catRecord = null;
			scErrList = null;

			// Returns 0 hits without contacting the server when logged off.
			if(!LoggedOn || (m_parentForm == null))
				return 0;

			// The query type alone marks a SCIPIO search. The flag is read only in the
			// single-record branch, to decide whether older result lists are closed.
			bool bSCIPIOSearch = false;
			if(hostQuery.Type == ConnexionUISchema.queryType.scipioQuery)
				bSCIPIOSearch = true;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if((m_parentForm.m_Oml != null) && (m_parentForm.m_Oml.Recording == 1))
				{
					// Record Search
					MacroCookie cookie = new MacroCookie("Search", null);
					AssembleSearchMacroCookie(ref cookie, nDatabaseId, hostQuery);

					if(cookie != null)
					{
						MacroEventArgs args = new MacroEventArgs(cookie);
						m_parentForm.m_MacroEvent(this, args);
					}
				}

				// For bibliographic searches, the sort is overridden when searching only one key
				// source, or when the primary Latin sort option is off. The list style then
				// chooses the sort key.
				if(nDatabaseId == ConnexionUISchema.databaseId.bibliographic)
				{
					// For example, with the SCIPIO-only option set, the sort is eScipioKey
					// whatever the list style. Otherwise, with PrimarySortLatin false and a brief
					// list, it is eOLUCIncludeIndexAndRelevanceKey.
					if(m_parentForm.m_bWCSearchSCIPIOOnly == true)
					{
						bIgnorePrimarySortOption = true;
						eSortOrder = ConnexionUISchema.OLUCSortKey.eScipioKey;
					}
					else if(m_parentForm.m_Options.PrimarySortLatin == false)
					{
						bIgnorePrimarySortOption = true;
						switch(m_parentForm.m_eWCSearchResultsListChoice)
						{
							case AppDesktop.WCSearchResultListType.eBriefList:
								eSortOrder = ConnexionUISchema.OLUCSortKey.eOLUCIncludeIndexAndRelevanceKey;
								break;

							case AppDesktop.WCSearchResultListType.eTruncatedList:
								eSortOrder = ConnexionUISchema.OLUCSortKey.eOLUCIncludeIndexAndRelevanceAndTruncateKey;
								break;

							// Any list style other than brief or truncated gets the longest key
							// value, the one ending in AndReverseSourceKey.
							default:
								eSortOrder = ConnexionUISchema.OLUCSortKey.eOLUCIncludeIndexAndRelevanceAndTruncateAndReverseSourceKey;
								break;
						}
					}
				}

				// The flag for including IR indexes comes from the form, not from hostQuery. For
				// databases other than bibliographic, the sort stays at eRelevance with the ignore
				// flag false.
				ConnexionUISchema.statusCode retCode = DataLib.HostUI.Search(
					m_parentForm.m_UserInfo.SessionID,
					nDatabaseId,
					hostQuery,
					bIgnorePrimarySortOption,
					eSortOrder,
					m_parentForm.m_bWCSearchIncludeIRIndexes,
					out nRetrievalStatus,
					out hitList,
					out oResponse,
					out nHoldings,
					out bHeld,
					out bLocalHoldings,
					out bLocked,
					out sWorldCatAvailable,
					out sCheckSum,
					out scErrList,
					out bLongTermLock,
					out dtMasterLockExpirationDate,
					out sEditSessionID,
					out compPostings);

				// The counter is reset as soon as the call returns, before the status is checked,
				// so a failed search still counts as user activity.
				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						// A retrieval status of 1 with a record means exactly one hit, which is
						// converted and opened as a record. A status above 1 means a hit list. The
						// status value doubles as the hit count.
						if((nRetrievalStatus == 1) && (oResponse != null))
						{
							if(        (m_parentForm.m_ListManager != null)
									&& !bSCIPIOSearch)
							{
								// Older result lists from the same database are closed before a
								// new single-record result is shown. SCIPIO searches leave them
								// open.
								m_parentForm.m_ListManager.CloseOldWorldCatLists(oResponse, nDatabaseId);
							}
							// get record manager on the BibDataUI
							m_parentForm.InitRecordManager();
							// If no record manager can be built, the search ends with 0 hits and
							// shows no message, even though the server found a record.
							if(m_parentForm.m_RecordManager == null)
								break;

							// The hit count is set before the conversion, so the method returns 1
							// even when ConvertRecord then gives null and the no-record error is
							// shown.
							nNumberOfHits			= nRetrievalStatus;
							catRecord				= m_parentForm.m_RecordManager.ConvertRecord(oResponse);
							if((catRecord != null))
							{
								// The edit session ID from the search is attached to the record.
								// Later actions on this record, such as lock, replace and release,
								// send it back to the server.
								catRecord.EditSessionId = sEditSessionID;

								// Holdings values are not applied to temporary save-file records.
								if(catRecord.DatabaseID != Db.Type.SaveTempDb)
								{
									catRecord.HoldingsCount = nHoldings;
									catRecord.Held = bHeld;
								}

								catRecord.CheckSum = sCheckSum;
								// For save files, the long-term lock flag from the server becomes
								// the record's lock state.
								if(nDatabaseId == ConnexionUISchema.databaseId.savefile)
								{
									catRecord.Locked = bLongTermLock;
									if(catRecord.Locked == true)
										catRecord.LongTermLock = true;
								}

								// Authority save-file records also take the master lock expiry.
								// They take it only when the server sent a real date, because
								// DateTime.MinValue is the starting value that means none was
								// given.
								if(nDatabaseId == ConnexionUISchema.databaseId.authSavefile)
								{
									catRecord.Locked = bLongTermLock;
									if(catRecord.Locked == true)
										catRecord.LongTermLock = true;
									if(dtMasterLockExpirationDate != DateTime.MinValue)
										catRecord.MasterLockExpirationDate = dtMasterLockExpirationDate;
								}

								// 1.2.2215 - new record defaults based on user's options
								if(        (nDatabaseId == ConnexionUISchema.databaseId.bibliographic)
										&& (m_parentForm.m_Options.DefaultBibMyStatusChecked == true) )
								{
									// The my-status defaults apply only when the matching option
									// box is checked. Otherwise the status the server returned
									// stays on the record.
									catRecord.MyStatus = m_parentForm.m_Options.DefaultBibMyStatus;
								}
								if(        (nDatabaseId == ConnexionUISchema.databaseId.authority)
										&& (m_parentForm.m_Options.DefaultAuthMyStatusChecked == true) )
								{
									catRecord.MyStatus = m_parentForm.m_Options.DefaultAuthMyStatus;
								}

								// Info-center searches map back to their own client database
								// types, so later actions route to the right place.
								if(nDatabaseId == ConnexionUISchema.databaseId.tiSpecial)
									catRecord.DatabaseID = Db.Type.GetInfoCenterBib;

								if(nDatabaseId == ConnexionUISchema.databaseId.tiCustom)
									catRecord.DatabaseID = Db.Type.GetInfoCenterCustom;

								if(nDatabaseId == ConnexionUISchema.databaseId.tiAuth)
									catRecord.DatabaseID = Db.Type.GetInfoCenterAuthority;

								// A version from the authority history file is not the current record.
								if(nDatabaseId == ConnexionUISchema.databaseId.VIRTUOSOHISTORY)
									catRecord.DatabaseID = Db.Type.AuthorityHistory;

								// With bOpenItem false, no window is opened, and the record
								// reaches the caller only through the catRecord out parameter.
								if(bOpenItem)
									DisplayRecord(catRecord, bDisplayMessages);

								break;
							}

							if(bDisplayMessages)
							{
								string errText = AppDesktop.m_MessageResourceMgr.GetString("SystemErrorMsgNoRecord",
																								AppDesktop.m_ci);
								// A successful status without a convertible record is still shown
								// to the user as an error.
								if(scErrList == null)
									scErrList = new StringCollection();
								scErrList.Add(errText);
								DisplayErrorMessage(scErrList);
							}
							break;
						}

						// For example, a status of 25 with hit-list data opens the list (when
						// asked) and returns 25. A status of 1 without a record skips both
						// branches.
						if(        (nRetrievalStatus > 1)
								&& (hitList != null)
								&& (hitList.Data != null) )
						{
							if(bOpenItem)
								m_parentForm.m_ListManager.OpenList(hitList, this, bDisplayMessages);

							nNumberOfHits = nRetrievalStatus;
						}
						// An ok status that brings neither a convertible record nor list data ends
						// here and returns 0 without any message.
						break;

					// Web and identified errors also add their message to scErrList, so callers
					// that suppress display can still read it.
					case ConnexionUISchema.statusCode.identifiedError:
					case ConnexionUISchema.statusCode.network_failed:
						// ProcessWebErrors decides for itself whether to show the text. The
						// composed text is added to scErrList even when display is off, so callers
						// can show or log it.
						string msg = ProcessWebErrors(bDisplayMessages);

						if(scErrList == null)
							scErrList = new StringCollection();
						scErrList.Add(msg);
						break;

					default:
						if(bDisplayMessages)
						{
							// When the server returns per-term posting counts (for example, a
							// search with no hits), these are listed under the error text instead
							// of a plain error box.
							if(compPostings != null)
								DisplayComponentPostings(scErrList, compPostings);
							else
								DisplayErrorMessage(scErrList);
						}
						break;
				}
			}
			finally
			{
				// The wait cursor is reset only when this call owns it.
				if (bUseWaitCursor)
					m_parentForm.Cursor = Cursors.Default;
				m_parentForm.EnableMenuItems();
			}

			// The return value is 0 for errors and empty results, 1 for a single record, or the
			// server's count for a hit list.
			return nNumberOfHits;
		}

		/// <summary>
		/// Formats one line per term as "term  (count)". For example, a term "cat" with 12 postings
		/// becomes "cat  (12)".
		/// </summary>
		private void DisplayComponentPostings(StringCollection scErrList, ConnexionUISchema.componentPostings[] compPostings)
		{
			// The grouped error text comes first. With a null or empty list, it is the general
			// error text loaded in the constructor.
			string errMessage = GroupErrorMessages(scErrList);
			System.Text.StringBuilder showresults = new System.Text.StringBuilder();

			foreach(ConnexionUISchema.componentPostings curTerm in compPostings)
			{
				string showterm = curTerm.term + "  (" + curTerm.postingsCount + ")\r\n";
				showresults.Append(showterm);
			}

			string alertresults = AppDesktop.m_MessageResourceMgr.GetString("CompPostingsHeader",
												AppDesktop.m_ci);

			// The message layout is: the error text, a blank line, the resource header, another
			// blank line, then one line per term.
			string msg = errMessage + "\r\n\r\n" + alertresults + "\r\n\r\n" + showresults.ToString();
			MessageBox.Show(	m_parentForm,
								msg,
								m_parentForm.AppName );
		}

		/// <summary>
		/// Maps the database to the short code the macro language uses. A database with no code
		/// (including tiAuth) records no parameters, though the cookie is still raised by the
		/// caller.
		/// </summary>
		private void AssembleSearchMacroCookie( ref MacroCookie cookie,
												ConnexionUISchema.databaseId nDatabaseId,
												HostQuery hostQuery)
		{
			string parm = null;
			// The null checks here and below both guard the same arguments. When either argument
			// is null, parm stays null and the cookie receives no parameters.
			if(cookie != null && hostQuery != null)
			{
				switch(nDatabaseId)
				{
					case ConnexionUISchema.databaseId.bibliographic:
						parm = "WC";
						break;

					case ConnexionUISchema.databaseId.savefile:
						parm = "BS";
						break;

					case ConnexionUISchema.databaseId.extended:
						parm = "BD";
						break;

					case ConnexionUISchema.databaseId.authority:
						parm = "AF";
						break;

					case ConnexionUISchema.databaseId.authSavefile:
						parm = "AS";
						break;

					case ConnexionUISchema.databaseId.authExtended:
						parm = "AD";
						break;

					case ConnexionUISchema.databaseId.tiSpecial:
						parm = "BR";
						break;

					case ConnexionUISchema.databaseId.tiCustom:
						parm = "AR";
						break;

					default:
						break;
				}
			}

			// Two parameters are added in order: the database code, then the query's command line.
			// For example, a bibliographic search records "WC" followed by the command line.
			if(parm != null)
			{
				if(cookie != null && hostQuery != null)
				{
					cookie.AddParameter(parm, MacroCookie.Type._string);
					cookie.AddParameter(hostQuery.CommandLine, MacroCookie.Type._string);
				}
			}
		}

		public long GetItem(HitList list,
							int nRecOffset,
							int nStatusDisplayRecNumber,
							int nListCount,
							bool bDisplayMessages)
		{
			// This overload opens the item and discards the converted record. It suits callers
			// that only need the hit count.
			CatRecord catRecord = null;
			return GetItem(	list,
							nRecOffset,
							nStatusDisplayRecNumber,
							nListCount,
							true,
							bDisplayMessages,
							out catRecord );
		}

		public long GetItem(HitList list,
							int nRecOffset,
							int nStatusDisplayRecNumber,
							int nListCount,
							bool bOpenItem,
							bool bDisplayMessages,
							out CatRecord catRecord)
		{
			// The replacement list from paging is discarded here. Only the record and the count
			// reach the caller.
			HitList listNew = null;
			return GetItem(	list,
							nRecOffset,
							nStatusDisplayRecNumber,
							nListCount,
							bOpenItem,
							bDisplayMessages,
							out catRecord,
							ref listNew);
		}

		public long GetItem( HitList list,
							int nRecOffset,
							int nStatusDisplayRecNumber,
							int nListCount,
							bool bOpenItem,
							bool bDisplayMessages,
							out CatRecord catRecord,
							ref HitList listNew)
		{
			// The return is 0 unless a record comes back (1) or a new list comes back (its Count).
			long nNumberOfHits		= 0;
			int nRetrievalID		= 0;
			object oResponse		= null;
			int nHoldings			= 0;
			bool bHeld				= false;
			bool bLocalHoldings		= false;
			string sWorldCatStatus	= null;
			string sCheckSum		= null;
			string sEditSessionID	= null;
			bool bLocked			= false;
			DateTime dtMasterLockExpirationDate = DateTime.MinValue;
			StringCollection scErrList			= null;

			catRecord	= null;

			if(!LoggedOn || (m_parentForm == null))
				return 0;

			try
			{
				m_parentForm.DisableAllMenuItems();

				// The status starts as ok, so for lists that are not Browse lists the page check
				// is skipped and the fetch below always runs.
				ConnexionUISchema.statusCode retCode = ConnexionUISchema.statusCode.ok;	// server status code

				// Browse lists keep the page number as the third string of each row's
				// StringCollection. Pages beyond 1500 are refused locally and never sent to the
				// server. For example, a row holding "1501" yields goToPageNumberTooLarge.
				if(list.Type == HitList.ListType.Browse)
				{
					// nRecOffset is 1-based here, so row n is read from Data[n - 1].
					string sPageNum = ((StringCollection)list.Data[(nRecOffset - 1)])[2];
					// A page value that does not parse as a number is swallowed by the empty
					// catch, and the request goes ahead as if the page were allowed.
					try
					{
						if(Int32.Parse( sPageNum ) > 1500)
						{
							retCode = ConnexionUISchema.statusCode.goToPageNumberTooLarge;
						}
					}
					catch{}
				}

				if(retCode == ConnexionUISchema.statusCode.ok)
				{
					bool bInactivityTimer = true;

					// The list object performs the fetch itself, and this method only interprets
					// its status. The reply is either a new list in listNew or one record in
					// oResponse.
					retCode = list.GetItem(nRecOffset,
										out nRetrievalID,
										out listNew,
										out oResponse,
										out nHoldings,
										out bHeld,
										out bLocalHoldings,
										out sWorldCatStatus,
										out sCheckSum,
										out bLocked,
										out dtMasterLockExpirationDate,
										out sEditSessionID,
										out scErrList,
										out bInactivityTimer);

					// The list call reports whether it really reached the server. Only then is the
					// inactivity counter reset, so cached list hits do not keep the session
					// looking active.
					if(bInactivityTimer)
						AppDesktop.m_nInactivityTimerTicks = 0;
				}

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						// A new list takes priority. When listNew is set, any record in oResponse
						// is ignored and the count is the new list's Count.
						if(listNew != null)
						{
							if(bOpenItem)
								m_parentForm.m_ListManager.OpenList(listNew, this, bDisplayMessages);
							nNumberOfHits = listNew.Count;
							break;
						}
						else
						{
							if(oResponse != null)
							{
								m_parentForm.InitRecordManager();
								if(m_parentForm.m_RecordManager != null)
								{
									// One hit is counted before the conversion. A record that
									// fails to convert still returns 1, while the no-record
									// message is prepared below.
									nNumberOfHits		= 1;
									catRecord			= m_parentForm.m_RecordManager.ConvertRecord(oResponse);

									if(catRecord != null)
									{
										// Save-file records keep the holdings values they already
										// had. All other records take the counts from the list's
										// reply.
										if(!catRecord.IsSavefileRecord())
										{
											catRecord.HoldingsCount		= nHoldings;
											catRecord.Held				= bHeld;
										}

										// The local-holdings flag, checksum and edit session are
										// set for every record type, including save-file records.
										catRecord.LocalHoldingsIndicator= bLocalHoldings;
										catRecord.CheckSum				= sCheckSum;
										catRecord.EditSessionId			= sEditSessionID;

										// For example, from a bibliographic save-file list, both
										// Locked and LongTermLock follow bLocked. Fetching an
										// unlocked record therefore clears any earlier long-term
										// lock as well.
										if(list.DatabaseType == Db.Type.SaveTempDb)
										{
											catRecord.Locked		= bLocked;
											catRecord.LongTermLock	= bLocked;
										}

										// For authority save-file lists the lock flags are only
										// ever set, not cleared, and the expiry is copied only
										// when the server sent a date.
										if(list.DatabaseType == Db.Type.AuthoritySaveTempDb)
										{
											if(bLocked)
											{
												catRecord.Locked = true;
												catRecord.LongTermLock = true;
												if(dtMasterLockExpirationDate != DateTime.MinValue)
													catRecord.MasterLockExpirationDate = dtMasterLockExpirationDate;
											}
										}

										// Here the database type comes from the list the record
										// was fetched from, rather than from a database ID as in
										// Search.
										if(list.DatabaseType == Db.Type.GetInfoCenterBib)
										{
											catRecord.DatabaseID		= Db.Type.GetInfoCenterBib;
										}
										
										if(list.DatabaseType == Db.Type.GetInfoCenterCustom)
										{
											catRecord.DatabaseID		= Db.Type.GetInfoCenterCustom;
										}
										
										if(list.DatabaseType == Db.Type.GetInfoCenterAuthority)
										{
											catRecord.DatabaseID		= Db.Type.GetInfoCenterAuthority;
										}

										if(list.DatabaseType == Db.Type.AuthorityHistory)
										{
											catRecord.DatabaseID		= Db.Type.AuthorityHistory;
										}

										// close suspended windows now (based on new environment sensitivities)
										m_parentForm.m_ListManager.CloseOldChildLists(list.Type);

										// The list type and the 1-based offset used for the fetch
										// are stored on the record, so it keeps track of which
										// list row it came from.
										catRecord.HitListType       = (int)list.Type;
										catRecord.HitListIndex      = nRecOffset;
										// When the item is opened, ListIndex is the list manager's
										// x-of-y position for the display number. When it is not
										// opened, ListIndex is simply the fetch offset.
										if (bOpenItem)
											catRecord.ListIndex     = m_parentForm.m_ListManager.GetXofXIndex(nStatusDisplayRecNumber, list.Type);
                                        else
                                            catRecord.ListIndex     = nRecOffset;
                                                                        
										// Paging lists report their full server-side size. Other
										// lists use the count the caller passed in.
										if(m_parentForm.m_ListManager.IsPagingType(list.Type))
											catRecord.ListTotal = (int)list.DataSetSize;
                                        else
                                            catRecord.ListTotal     = nListCount;

										// If the computed "x of y" position lands past the total,
										// fall back to the caller's display number so the status
										// bar never shows an index larger than the count.
										if(catRecord.ListIndex > catRecord.ListTotal)
											catRecord.ListIndex = nStatusDisplayRecNumber;

                                        // 1.2.2215 - new record defaults based on user's options
                                       if((catRecord.DatabaseID == Db.Type.WorldCatDb)
											&& (m_parentForm.m_Options.DefaultBibMyStatusChecked == true) )
									   {
										    catRecord.MyStatus = m_parentForm.m_Options.DefaultBibMyStatus;
									   }
									   if((catRecord.DatabaseID == Db.Type.AuthorityDb)
											&& (m_parentForm.m_Options.DefaultAuthMyStatusChecked == true) )
									   {
										    catRecord.MyStatus = m_parentForm.m_Options.DefaultAuthMyStatus;
									   }

                                        // Records opened from the linked-bibs merge window are
                                        // pinned and locked, so they stay in place while the merge
                                        // is in progress.
                                        if (catRecord.HitListType == (int)HitList.ListType.OnlineLinkedBibsWindow)
                                        {
                                            catRecord.Pinned = true;
                                            catRecord.Locked = true;
                                        }

										if(bOpenItem)
											DisplayRecord(catRecord, bDisplayMessages);
										break;

									}
									else
									{
										// A record that fails to convert is reported with the
										// no-record text. With display off the message is built,
										// but the caller never receives it, because this scErrList
										// is a local variable.
										string errText = AppDesktop.m_MessageResourceMgr.GetString("SystemErrorMsgNoRecord",
																										AppDesktop.m_ci);
										scErrList = new StringCollection();
										scErrList.Add(errText);

										if(bDisplayMessages)
										{
											DisplayErrorMessage(scErrList);
											break;
										}
									}
								}
							}
						}

						break;

					// This status only arises from the local page check above. The server is not
					// asked, and the count stays 0.
					case ConnexionUISchema.statusCode.goToPageNumberTooLarge:
						{
							string errText = AppDesktop.m_MessageResourceMgr.GetString("BrowseFetchTooManyHits", AppDesktop.m_ci);

							scErrList = new StringCollection();
							scErrList.Add(errText);

							if(bDisplayMessages)
							{
								DisplayErrorMessage(scErrList);
								break;
							}

							break;
						}

					// If the failure brought no messages, the no-record text is added, so the user
					// sees a specific message rather than the general error.
					case ConnexionUISchema.statusCode.failure:
						{
							if(scErrList == null || scErrList.Count == 0)
							{
								scErrList = new StringCollection();
								string errText = AppDesktop.m_MessageResourceMgr.GetString("SystemErrorMsgNoRecord",
																								AppDesktop.m_ci);
								scErrList.Add(errText);
							}

							if(bDisplayMessages)
							{
								DisplayErrorMessage(scErrList);
								break;
							}

							break;
						}

					// The composed network text is dropped here, because this method has no
					// parameter to pass it back.
					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
							DisplayErrorMessage(scErrList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return nNumberOfHits;
		}
		
		/// <returns>true if request was successful; otherwise, false</returns>
		public bool Browse(ConnexionUISchema.databaseId nDatabaseId,
							string sQuery,
							string sIndex,
							bool bDisplayMessages)
		{
			int nBrowseStatus					= 0;
			HitList hitList						= null;
			StringCollection scErrList			= null;
			bool bSuccessfulBrowse				= false;

			if(!LoggedOn || (m_parentForm == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(        (m_parentForm.m_Oml != null)
						&& (m_parentForm.m_Oml.Recording == 1) )
				{
					// Record Browse
					MacroCookie cookie = new MacroCookie("Browse", null);
					AssembleBrowseMacroCookie(ref cookie, nDatabaseId, sQuery, sIndex);

					if(       (cookie != null) )
					{
						MacroEventArgs args = new MacroEventArgs(cookie);
						m_parentForm.m_MacroEvent(this, args);
					}
				}

				// A fresh browse is opened in the next direction from the given term. Later pages
				// come through BrowseNext on the list that is returned.
				ConnexionUISchema.statusCode retCode = DataLib.HostUI.Browse(m_parentForm.m_UserInfo.SessionID,
					nDatabaseId,
					sQuery,
					sIndex,
					false,
					ConnexionUISchema.direction.next,
					out nBrowseStatus,
					out hitList,
					out scErrList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						// For example, an ok reply with a Browse list of 10 rows opens it and
						// returns true. An ok reply with an empty list, or with another list type,
						// returns false with no message.
						if(        (hitList != null)
								&& (hitList.Count > 0)
								&& (        (hitList.Type == HitList.ListType.Browse)
								         || (hitList.Type == HitList.ListType.BrowseAuthority)
								         || (hitList.Type == HitList.ListType.BrowseAuthoritySeeAlsoTerms) ) )
						{
							m_parentForm.m_ListManager.OpenList(hitList, this, bDisplayMessages);
							bSuccessfulBrowse = true;
							break;
						}
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					// For a barcode lookup failure, the bad-scan text is appended after the
					// server's own messages before the list is shown.
					case ConnexionUISchema.statusCode.barcode_lookup:
						{
							string errText = AppDesktop.m_MessageResourceMgr.GetString("BADSCANLABEL_Msg",
																				AppDesktop.m_ci);
							scErrList.Add(errText);

							if(bDisplayMessages)
								DisplayErrorMessage(scErrList);
							break;
						}

					default:
						if(bDisplayMessages)
							DisplayErrorMessage(scErrList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulBrowse;
		}

		/// <returns>true if request was successful; otherwise, false</returns>
		public bool BrowseAuthority ( ConnexionUISchema.databaseId nDatabaseId,
											string sRootTerm,
											string sRootIndex,
											string sExpandedTerm,
											string sExpandedIndex,
											bool bDisplayMessages)
		{
			if(!LoggedOn || (m_parentForm == null))
				return false;

			// Authority browsing is only allowed against the authority database. Any other ID
			// returns false at once.
			if(nDatabaseId != ConnexionUISchema.databaseId.authority)
				return false;

			// This stays false unless an ok reply brings a non-empty list of one of the two
			// accepted authority types.
			bool bSuccessfulBrowseAuthority = false;
			try
			{
				//
				// Replace "r" with "x" in the sRootIndex
				//
				int nBrowseStatus					= 0;
				HitList hitList						= null;
				StringCollection scErrList			= null;
				
				// When no expanded index is given, one is derived from the root index. A
				// three-character index starting with "r" has its "r" swapped for "x"; anything
				// else gets "x" prefixed. For example, "rpn" becomes "xpn", and "pn" becomes
				// "xpn".
				if((sExpandedIndex == "") ||
						(sExpandedIndex == null))
				{
					if(sRootIndex != null && sRootIndex.Length == 3 && sRootIndex.Substring(0,1) == "r")
					{
						sExpandedIndex = "x" + sRootIndex.Substring(1);
					}
					else
					{
						// A null root index also ends up here, and "x" + null gives just "x" as
						// the expanded index.
						sExpandedIndex = "x" + sRootIndex;
					}
				}

				m_parentForm.DisableAllMenuItems();

				if(        (m_parentForm.m_Oml != null)
						&& (m_parentForm.m_Oml.Recording == 1) )
				{
					// Record Browse
					MacroCookie cookie = null;
					// The cookie starts as null and the helper creates it. -1 and false select the
					// root browse, which does not record the offset. An empty root term leaves the
					// cookie null, so no event is raised.
					AssembleBrowseAuthMacroCookie(	ref cookie, -1, 
													sRootTerm, sRootIndex,
													sExpandedTerm, false);

					if(        (cookie != null) )
					{
						MacroEventArgs args = new MacroEventArgs(cookie);
						m_parentForm.m_MacroEvent(this, args);
					}
				}

				// This Browse overload carries both the root term and index and the expanded term
				// and index in one request.
				ConnexionUISchema.statusCode retCode = DataLib.HostUI.Browse(m_parentForm.m_UserInfo.SessionID,
					nDatabaseId,
					sRootTerm,
					sRootIndex,
					sExpandedTerm,
					sExpandedIndex,
					false,
					ConnexionUISchema.direction.next,
					out nBrowseStatus,
					out hitList,
					out scErrList);


				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						// Only the root authority list and the expanded see-also list are
						// accepted. Any other type returned with ok counts as failure and shows
						// nothing.
						if(        (hitList != null)
								&& (hitList.Count > 0)
								&& (        (hitList.Type == HitList.ListType.BrowseAuthority)
							        || (hitList.Type == HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded) ) )
						{
							m_parentForm.m_ListManager.OpenList(hitList, this, bDisplayMessages);
							bSuccessfulBrowseAuthority = true;
							break;
						}
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
							DisplayErrorMessage(scErrList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulBrowseAuthority;
		}

		/// <returns>true if request was successful; otherwise, false</returns>
		public bool BrowseAuthorityExpanded(	DataLib.HitList rootList,
												int nRecOffset,
												string sExpandedTerm,
												bool bDisplayMessages)
		{
			// A negative offset or a missing root list is refused before any request is made.
			if(!LoggedOn || (m_parentForm == null) || (rootList == null) || (nRecOffset < 0))
				return false;

			bool bSuccessfulBrowseAuthorityExpanded		= false;
			try
			{
				int nBrowseStatus					= 0;
				HitList hitList						= null;
				StringCollection scErrList			= null;
			
				m_parentForm.DisableAllMenuItems();

				if(        (m_parentForm.m_Oml != null)
						&& (m_parentForm.m_Oml.Recording == 1) )
				{
					// Record BrowseAuthorityExpanded
					MacroCookie cookie = null;
					// The root term and root index are passed empty, so the expanded macro records
					// blanks for them, along with the offset and the expanded term.
					AssembleBrowseAuthMacroCookie(	ref cookie, nRecOffset, "", "",
													sExpandedTerm, true);

					if(        (cookie != null) )
					{
						MacroEventArgs args = new MacroEventArgs(cookie);
						m_parentForm.m_MacroEvent(this, args);
					}
				}

				// The root list itself sends the expansion request for its row at nRecOffset.
				// Status, list and messages come back through the ref parameters.
				ConnexionUISchema.statusCode retCode = rootList.BrowseExpanded(nRecOffset,
															sExpandedTerm,
															ref nBrowseStatus,
															ref hitList,
															ref scErrList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						// Only the expanded see-also list type is accepted. Any other ok reply
						// returns false silently.
						if(        (hitList != null)
								&& (hitList.Count > 0)
							    && (hitList.Type == HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded) )
						{
							m_parentForm.m_ListManager.OpenList(hitList, this, bDisplayMessages);
							bSuccessfulBrowseAuthorityExpanded = true;
							break;
						}
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
							DisplayErrorMessage(scErrList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulBrowseAuthorityExpanded;
		}

		private void AssembleBrowseMacroCookie( ref MacroCookie cookie,
												ConnexionUISchema.databaseId nDatabaseId,
												string sQuery,
												string sIndex)
		{
			// For example, a bibliographic browse of "smith" with index "au" records "WC", "au",
			// "smith". An empty or null query records nothing, and the cookie is left as it was.
			if((cookie != null) && (sQuery != null) && (sQuery != ""))
			{
				switch(nDatabaseId)
				{
					case ConnexionUISchema.databaseId.bibliographic:
						cookie.AddParameter("WC", MacroCookie.Type._string);
						break;

					case ConnexionUISchema.databaseId.authority:
						cookie.AddParameter("AF", MacroCookie.Type._string);
						// Authority browse indexes are stored in the macro in their converted
						// form. Bibliographic indexes are stored as given, and an empty index is
						// recorded as "ti".
						sIndex = CommandLineParser.ConvertBrowseIndex(sIndex, false);
						break;
		
					default:
						// Browse is only recordable for the bibliographic and authority databases.
						// For others the cookie is dropped, and the caller skips raising the macro
						// event.
						cookie = null;
						break;
				}
			}

			if((cookie != null) && (sQuery != null) && (sQuery != ""))
			{
				if(sIndex != null && sIndex != "")
					cookie.AddParameter(sIndex, MacroCookie.Type._string);
				else
					cookie.AddParameter("ti", MacroCookie.Type._string);

				cookie.AddParameter(sQuery, MacroCookie.Type._string);
			}
		}

		private void AssembleBrowseAuthMacroCookie(	ref MacroCookie cookie,
													int nRecOffset,
													string sRootTerm,
													string sRootIndex,
													string sExpandedTerm,
													bool bExpanded)
		{
			// The cookie passed in is replaced here, not filled. Expanded calls record four
			// parameters: the offset, the converted root index (when not empty), the root term and
			// the expanded term.
			if(bExpanded)
			{
				cookie = new MacroCookie("BrowseAuthorityExpanded", null);
		
				if(sRootIndex != null && sRootIndex != "")
					sRootIndex = CommandLineParser.ConvertBrowseIndex(sRootIndex, false);

				// The macro playback for the expanded browse counts records from 1, while callers
				// pass a 0-based offset. For example, offset 0 is recorded as "1".
				nRecOffset ++;	// Expanded macro expects record offset to be 1 base, not 0 base
		
				cookie.AddParameter(nRecOffset.ToString(), MacroCookie.Type._int);
				cookie.AddParameter(sRootIndex, MacroCookie.Type._string);
				cookie.AddParameter(sRootTerm, MacroCookie.Type._string);
				cookie.AddParameter(sExpandedTerm, MacroCookie.Type._string);
			}
			else
			{
				// A root browse with an empty term leaves the cookie unchanged. The caller passes
				// null, so the caller raises no macro event.
				if(        (sRootTerm != null)
						&& (sRootTerm != "") )
				{
					cookie = new MacroCookie("Browse", null);

					sRootIndex = CommandLineParser.ConvertBrowseIndex(sRootIndex, false);
		
					cookie.AddParameter("AF", MacroCookie.Type._string);
					cookie.AddParameter(sRootIndex, MacroCookie.Type._string);
					cookie.AddParameter(sRootTerm, MacroCookie.Type._string);
				}
			}
		}

		/// <returns>true if browse next or previous successful; otherwise, false</returns>
		public bool BrowseNext( DataLib.HitList list,
								bool bPageUp,
								bool bDisplayMessages)
		{
			// Default to open item and IGNORE new hit list returned from PageUp/Down
			bool bOpenItem				= true;
			HitList newHitList			= null;
			return BrowseNext(list, bPageUp, bDisplayMessages, bOpenItem, ref newHitList);
		}

		/// <returns>true if browse next or previous successful; otherwise, false</returns>
		public bool BrowseNext( DataLib.HitList list,
								bool bPageUp,
								bool bDisplayMessages,
								bool bOpenItem,
								ref DataLib.HitList newHitList)
		{
			// A null list returns false before the menus are touched or the server is contacted.
			if(!LoggedOn || list == null || m_parentForm == null)
				return false;

			int nRetrievalStatus				= 0;
			StringCollection scErrList			= null;
			bool bSuccessfulBrowse				= false;
			// The status starts as network_failed, but both paging branches assign it before the
			// switch reads it.
			ConnexionUISchema.statusCode retCode = ConnexionUISchema.statusCode.network_failed;
			newHitList							= null;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(bPageUp)
				{
					// The list pages itself. newHitList receives the page that is returned, which
					// the ok branch may redraw and which also reaches the caller through the ref
					// parameter.
					retCode = list.PageUp(out nRetrievalStatus,
											out newHitList,
											out scErrList);
				}
				else
				{
					retCode = list.PageDown(out nRetrievalStatus,
											out newHitList,
											out scErrList);
				}

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						// Only the listed list types and the paging lists are redrawn in their
						// existing window. Any other type, or bOpenItem false, leaves the new list
						// solely in newHitList for the caller.
						if(        (newHitList != null)
								&& (newHitList.Count > 0)
							    && bOpenItem)
						{
							if(        (newHitList.Type == HitList.ListType.Browse)
									|| (newHitList.Type == HitList.ListType.BibConstantData)
									|| (newHitList.Type == HitList.ListType.DuplicateCheck)
									|| (newHitList.Type == HitList.ListType.BrowseAuthority)
									|| (newHitList.Type == HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded)
									|| (newHitList.Type == HitList.ListType.ClassifyForeignRecords)
									|| (newHitList.Type == HitList.ListType.BrowseAuthoritySeeAlsoTerms)
									|| (newHitList.Type == HitList.ListType.GetInfoCenter)
									|| (newHitList.Type == HitList.ListType.AuthConstantData)
									|| (newHitList.Type == HitList.ListType.OCLCVIAF)
									|| (newHitList.Type == HitList.ListType.OCLCVIAFCorporate)
									|| (newHitList.Type == HitList.ListType.OCLCVIAFPersonal)
									|| (newHitList.Type == HitList.ListType.goToPageSearchHistory)
									|| m_parentForm.m_ListManager.IsPagingType(newHitList.Type) )
							{
								// The existing list window is redrawn in place and is told which
								// direction the page came from.
								m_parentForm.m_ListManager.ReopenList(newHitList, bPageUp);
							}
						}

						// Any ok status counts as success, even when the page is empty.
						bSuccessfulBrowse = true;
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
							DisplayErrorMessage(scErrList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulBrowse;
		}

		/// <returns>-1 if the request failed; otherwise, number of validation errors</returns>
		public short Validate( ref CatRecord catRecord,
								bool bDisplayMessages,
								out StringCollection scValidationErrList)
		{
			// The short overload always validates at the full level.
			return Validate( ConnexionUISchema.validationLevel._full,
							 ref catRecord,
							 bDisplayMessages,
							 out scValidationErrList);
		}

		/// <returns>-1 if the request failed; otherwise, number of validation errors</returns>
		public short Validate( ConnexionUISchema.validationLevel valLevel,
								ref CatRecord catRecord,
								bool bDisplayMessages,
								out StringCollection scValidationErrList)
		{
			// -1 stays as the result when the request fails, or when no record manager, record or
			// schema record is available, so nothing was sent.
			short nErrorCount							= -1;
			HostRecordData hostRecordData				= new HostRecordData();

			scValidationErrList							= null;
			StringCollection scMsgList					= null;

			// Validation level "none" and a missing form both return 0 errors, without contacting
			// the server.
			if((m_parentForm == null)
					|| (valLevel == ConnexionUISchema.validationLevel._none))
				return 0;

			try
			{
				m_parentForm.DisableAllMenuItems();

				// Without a record manager or a record, nothing is sent and -1 is returned. The
				// menus are still disabled and re-enabled by the surrounding try/finally.
				if((m_parentForm.m_RecordManager != null) && (catRecord != null))
				{
					// Records edited offline are reformatted before validation.
					if(!LoggedOn)
					{
						catRecord.Reformat();
					}

					// Script codes for non-MARC data are included only while building the schema
					// record, and the flag is turned off again straight after.
					m_parentForm.m_RecordManager.IncludeScriptCodeForNonMarc = true;
					m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);
					m_parentForm.m_RecordManager.IncludeScriptCodeForNonMarc = false;

					// If no schema record could be built, nothing is sent, and any error window
					// from an earlier action stays open.
					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						// Any earlier error window is closed first, so that stale messages never
						// appear beside a new result.
						if(m_ErrorMessageDlg != null)
						{
							m_ErrorMessageDlg.Close();
							m_ErrorMessageDlg = null;
						}

						// The requested level is carried inside hostRecordData rather than passed
						// as a separate argument to the host call.
						hostRecordData.ValLevel = valLevel;
						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.Validate(
							m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(catRecord.DatabaseID),
							hostRecordData,
							out scValidationErrList,
							out scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						System.Console.WriteLine("Host response:" + retCode.ToString());
						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								// A clean ok gives 0 errors. The record is swapped for the
								// server's copy, and its holdings, lock, checksum and modified
								// state are taken from the reply.
								nErrorCount = 0;

								catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
								if(catRecord != null)
								{
									catRecord.ValidateStatus = Utility.ActionsStatus.IsAvailable;
									catRecord.EditSessionId = hostRecordData.sEditSessionID;
									catRecord.HoldingsCount = hostRecordData.nHoldings;
									catRecord.Held = hostRecordData.bHeld;
									catRecord.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
									catRecord.Locked = hostRecordData.bLocked;
									catRecord.CheckSum = hostRecordData.sCheckSum;
									catRecord.Modified = hostRecordData.bModified;
								}

								break;

							case ConnexionUISchema.statusCode.network_failed:
								// The network text is added to the error list, so callers can show
								// it, but the returned count stays -1.
								string msg = ProcessWebErrors(bDisplayMessages);
								if(msg != null)
								{
									if(scValidationErrList == null)
										scValidationErrList = new StringCollection();
									scValidationErrList.Add(msg);
								}
								break;

							default:
								catRecord.ValidateStatus = Utility.ActionsStatus.IsFailed;

								// If the server fails but sends no messages, one generic message
								// is added, so that the count is 1 rather than 0.
								if(scValidationErrList != null)
								{
									// For example, a failure with 3 validation messages and no
									// top-level messages returns 3. If the validation list is
									// null, the count stays -1.
									nErrorCount = (short)scValidationErrList.Count;
									if(nErrorCount == 0)
									{
										string errText = AppDesktop.m_MessageResourceMgr.GetString(
																								"SystemErrorNoMessages",
																								AppDesktop.m_ci);
										if(errText != null)
										{
											scValidationErrList.Add(errText);
											nErrorCount = 1;
										}
									}
								}

								
								// The server's edit session is kept even on failure, so the next
								// request on this record continues the same session. The other
								// actions below follow the same rule.
								if(hostRecordData.sEditSessionID != null)
									catRecord.EditSessionId = hostRecordData.sEditSessionID;

								if(bDisplayMessages)
								{
									// The record is only replaced from the server copy when errors
									// are shown, so the user sees the server's marked-up version.
									if(nErrorCount > 0)
									{
										catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
										if(catRecord != null)
										{
											catRecord.HoldingsCount = hostRecordData.nHoldings;
											catRecord.Held = hostRecordData.bHeld;
											catRecord.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
											catRecord.Locked = hostRecordData.bLocked;
											catRecord.Modified = hostRecordData.bModified;
										}

										m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
										m_ErrorMessageDlg.MdiParent = m_parentForm;
										m_ErrorMessageDlg.Show();
									}

									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
										// Top-level server messages set the return to -1, meaning
										// the request itself failed. It does not count validation
										// errors.
										nErrorCount = -1;
									}
								}

								// Server messages are appended to the error list, so callers that
								// do not display them still receive them.
								if(scMsgList != null)
								{
									// For example, 2 validation errors and 1 server message leave
									// 3 strings in the list. The return is -1 with display on, or
									// 2 with display off.
									if(scValidationErrList == null)
										scValidationErrList = new StringCollection();

									foreach(string sMsg in scMsgList)
									{
										scValidationErrList.Add(sMsg);
									}
								}

								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return nErrorCount;
		}

		/// <summary>
		/// Without display, this overload passes false and returns messages through sMessage.
		/// </summary>
		public bool UpdateHoldings( ref CatRecord catRecord,
									bool bAddIR,
									out string sMessage,
									out StringCollection scValidationErrList)
		{
			sMessage					= ""; // out parameter
			return UpdateHoldings(	ref catRecord, 
									false ,
									bAddIR,
									out sMessage,
									out scValidationErrList );
		}

		public bool UpdateHoldings( ref CatRecord catRecord,
									bool bDisplayMessages,
									bool bAddIR,
									out StringCollection scValidationErrList)
		{
			// This overload discards the composed message text and keeps the caller's display
			// choice.
			string sMessage				= "";
			return UpdateHoldings(	ref catRecord, 
									bDisplayMessages ,
									bAddIR,
									out sMessage,
									out scValidationErrList );
		}

		public bool UpdateHoldings( ref CatRecord catRecord,
									bool bDisplayMessages,
									bool bAddIR,
									out string sMessage,
									out StringCollection scValidationErrList)
		{
			// The defaults for the long form are: the check-date flag on, and the returned master
			// record discarded.
			bool bCheckDateReplaced			= true;
			CatRecord masterRecordReturned	= null;
			bool bMasterRecordReturned		= false;

			return UpdateHoldings(	ref catRecord, 
									bDisplayMessages ,
									bAddIR,
									out sMessage,
									out scValidationErrList,
									bCheckDateReplaced,
									out masterRecordReturned,
									out bMasterRecordReturned );
		}

		public bool UpdateHoldings( ref CatRecord catRecord,
									bool bDisplayMessages,
									bool bAddIR,
									out string sMessage,
									out StringCollection scValidationErrList,
									bool bCheckDateReplaced,
									out CatRecord masterRecordReturned,
									out bool bMasterRecReturned)
		{
			bool bSuccessfulUpdate				= false;
			HostRecordData hostRecordData				= new HostRecordData();
			scValidationErrList					= null;
			StringCollection scMsgList					= null;
			sMessage							= "";
			masterRecordReturned				= null;
			bMasterRecReturned					= false;

			// Options are required because both validation levels sent with the update are read
			// from them.
			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_Options == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					// hostRecordData serves as both request and reply. After the host call, its
					// record, holdings, lock and session fields hold the server's values, and the
					// branches below copy them onto catRecord.
					m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);

					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						if(m_ErrorMessageDlg != null)
						{
							m_ErrorMessageDlg.Close();
							m_ErrorMessageDlg = null;
						}

						bool bSaveFileRecord = catRecord.IsSavefileRecord();
						bool bWorkformRecord = catRecord.IsWorkform();
						bool bOnlineRecord = catRecord.IsOnline();

						// A record that is saved, a workform and online all at once is a temporary
						// save-file copy. After a successful holdings update, its save-file entry
						// is deleted.
						bool bTempFileRecord = false;
						if(        bSaveFileRecord
								&& bWorkformRecord
								&& bOnlineRecord)
						{
							bTempFileRecord = true;
						}
						bool bStatusMessage					= false;
						// The validation levels for set-holdings come from the user's options,
						// both for the record and for institution records.
						hostRecordData.bCheckDateReplaced	= bCheckDateReplaced;
						hostRecordData.ValLevel				= m_parentForm.m_Options.ValLevelSetHoldings;
						hostRecordData.IRValLevel			= m_parentForm.m_Options.ValLevelIRSetHoldings;

						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.UpdateHoldings(
																m_parentForm.m_UserInfo.SessionID,
																Db.GetHostDbType(catRecord.DatabaseID),
																hostRecordData,
																bAddIR,
																out bStatusMessage,
																out scValidationErrList,
																out scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								// On an ok reply with no record returned, the record is not
								// replaced. Its editor modified marks are switched off instead.
								if ((hostRecordData.record != null))
								{
									if(bTempFileRecord)
									{
										// The temporary save-file entry is deleted only when the
										// server sent back a record. The list manager's selected
										// save file is used for this.
										m_parentForm.m_ListManager.DeleteSelectedSaveFile();
									}
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
								}
								else
									catRecord.SetEditorModifiedIndicatorsOff();

								// After ok: Update Holdings is available, Delete Holdings and
								// Produce are hidden, and Validate keeps its previous state.
								catRecord.UpdateHoldingsStatus		= Utility.ActionsStatus.IsAvailable;
								catRecord.DeleteHoldingsStatus		= Utility.ActionsStatus.IsHidden;
								catRecord.ProduceStatus				= Utility.ActionsStatus.IsHidden;
								catRecord.HoldingsCount				= hostRecordData.nHoldings;
								catRecord.Held						= hostRecordData.bHeld;
								catRecord.LocalHoldingsIndicator	= hostRecordData.bHasLocalHoldings;
								catRecord.EditSessionId				= hostRecordData.sEditSessionID;
								catRecord.Locked					= hostRecordData.bLocked;
								catRecord.CheckSum					= hostRecordData.sCheckSum;
								catRecord.FinalActionPerformed		= true;

								bSuccessfulUpdate					= true;

								if(bDisplayMessages)
								{
									// Messages that come with a successful reply are shown only
									// when the server flags them as status messages.
									if(bStatusMessage)
										DisplayErrorMessage(scMsgList);
								}

								break;

							case ConnexionUISchema.statusCode.network_failed:
							case ConnexionUISchema.statusCode.identifiedError:

								// Network and identified errors mark the update failed and hide
								// the other actions. catRecord is not replaced, since no server
								// copy is used.
								catRecord.UpdateHoldingsStatus		= Utility.ActionsStatus.IsFailed;
								catRecord.DeleteHoldingsStatus		= Utility.ActionsStatus.IsHidden;
								catRecord.ProduceStatus				= Utility.ActionsStatus.IsHidden;
								catRecord.ValidateStatus			= Utility.ActionsStatus.IsHidden;
								catRecord.FinalActionPerformed		= false;

								sMessage = ProcessWebErrors(bDisplayMessages);
								break;

							default:
								// On a duplicate error the server may send back the matching
								// master record. It is returned to the caller so that a search
								// window showing it can be refreshed.
								if ((retCode == ConnexionUISchema.statusCode.duplicateRecord) &&
									(hostRecordData.bMasterRecReturned == true) && 
									(hostRecordData.masterRecord != null))
								{
									// We have a duplicate record error and returned record.
									// This record may be displayed in a Search Form.  If so, it	
									// needs to be replaced.
									masterRecordReturned	= m_parentForm.m_RecordManager.CreateRecord(hostRecordData.masterRecord);
									// The master record takes the holdings values from this same
									// reply. The same values are also written to catRecord below
									// when a record came back.
									masterRecordReturned.HoldingsCount = hostRecordData.nHoldings;
									masterRecordReturned.Held = hostRecordData.bHeld;
									masterRecordReturned.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
									bMasterRecReturned		= true;
								}

								// When no record came back, the action flags are not changed here.
								// Only the edit session may be updated below.
								if(hostRecordData.record != null)
								{
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
									catRecord.UpdateHoldingsStatus		= Utility.ActionsStatus.IsFailed;
									catRecord.DeleteHoldingsStatus		= Utility.ActionsStatus.IsHidden;
									catRecord.ProduceStatus				= Utility.ActionsStatus.IsHidden;
									catRecord.ValidateStatus			= Utility.ActionsStatus.IsHidden;
									catRecord.HoldingsCount				= hostRecordData.nHoldings;
									catRecord.Held						= hostRecordData.bHeld;
									catRecord.LocalHoldingsIndicator	= hostRecordData.bHasLocalHoldings;
									catRecord.EditSessionId				= hostRecordData.sEditSessionID;
									catRecord.Locked					= hostRecordData.bLocked;
									catRecord.CheckSum					= hostRecordData.sCheckSum;
									catRecord.Modified					= hostRecordData.bModified;
									catRecord.FinalActionPerformed		= false;
								}
								
								if(hostRecordData.sEditSessionID != null)
									catRecord.EditSessionId = hostRecordData.sEditSessionID;

								// With display on, validation errors go to a non-modal error
								// window and server messages go to a message box. With display
								// off, only the server messages are returned, joined, through
								// sMessage.
								if(bDisplayMessages)
								{
									if(        (scValidationErrList != null)
											&& (scValidationErrList.Count > 0) )
									{
										m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
										m_ErrorMessageDlg.MdiParent = m_parentForm;
										m_ErrorMessageDlg.Show();
									}

									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								else
									sMessage = GroupErrorMessages(scMsgList);

								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulUpdate;
		}

		public bool ProduceAndUpdateHoldings( ref CatRecord catRecord,
											  bool bAdFlag,
											  bool bAllFlag,
											  int nExtraCards,
											  bool bAddIR,
											  out string sMessage,
											  out StringCollection scValidationErrList)
		{
			// This overload forwards with display off and returns any text through sMessage.
			sMessage					= ""; // out parameter
			return ProduceAndUpdateHoldings(	ref catRecord, 
												bAdFlag,
												bAllFlag,
												nExtraCards,
												false,
												bAddIR,
												out sMessage,
												out scValidationErrList);
		}

		public bool ProduceAndUpdateHoldings( ref CatRecord catRecord,
											  bool bAdFlag,
											  bool bAllFlag,
											  int nExtraCards,
											  bool bDisplayMessages,
											  bool bAddIR,
											  out StringCollection scValidationErrList)
		{
			string	sMessage				= ""; // out parameter
			return ProduceAndUpdateHoldings(	ref catRecord, 
												bAdFlag,
												bAllFlag,
												nExtraCards,
												bDisplayMessages,
												bAddIR,
												out sMessage,
												out scValidationErrList);
		}

		public bool ProduceAndUpdateHoldings( ref CatRecord catRecord,
											  bool bAdFlag,
											  bool bAllFlag,
											  int nExtraCards,
											  bool bDisplayMessages,
											  bool bAddIR,
											  out string sMessage,
											  out StringCollection scValidationErrList)
		{
			// The longest overload takes bAddIR after bCheckDateReplaced. This is a different
			// position from the other overloads, so the argument order here must match it.
			bool bCheckDateReplaced			= true;
			CatRecord masterRecordReturned	= null;
			bool bMasterRecordReturned		= false;

			return ProduceAndUpdateHoldings(	ref catRecord, 
												bAdFlag,
												bAllFlag,
												nExtraCards,
												bDisplayMessages,
												out sMessage,
												out scValidationErrList,
												bCheckDateReplaced,
												bAddIR,
												out masterRecordReturned,
												out bMasterRecordReturned);
		}

		public bool ProduceAndUpdateHoldings( ref CatRecord catRecord,
											  bool bAdFlag,
											  bool bAllFlag,
											  int nExtraCards,
											  bool bDisplayMessages,
											  out string sMessage,
											  out StringCollection scValidationErrList,
											  bool bCheckDateReplaced,
											  bool bAddIR,
											  out CatRecord masterRecordReturned,
											  out bool bMasterRecReturned)
		{
			bool bSuccessfulUpdate				= false;
			HostRecordData hostRecordData				= new HostRecordData();
			scValidationErrList					= null;
			StringCollection scMsgList					= null;
			sMessage							= "";
			masterRecordReturned				= null;
			bMasterRecReturned					= false;

			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_Options == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if((m_parentForm.m_RecordManager != null))
				{
					m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);

					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						if(m_ErrorMessageDlg != null)
						{
							m_ErrorMessageDlg.Close();
							m_ErrorMessageDlg = null;
						}

						bool bSaveFileRecord = catRecord.IsSavefileRecord();
						bool bWorkformRecord = catRecord.IsWorkform();
						bool bOnlineRecord = catRecord.IsOnline();

						bool bTempFileRecord = false;
						if(        bSaveFileRecord
								&& bWorkformRecord
								&& bOnlineRecord)
						{
							bTempFileRecord = true;
						}

						bool bStatusMessage					= false;
						hostRecordData.bCheckDateReplaced	= bCheckDateReplaced;
						hostRecordData.ValLevel				= m_parentForm.m_Options.ValLevelSetHoldings;
						hostRecordData.IRValLevel			= m_parentForm.m_Options.ValLevelIRSetHoldings;

						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.ProduceAndUpdateHoldings(
								m_parentForm.m_UserInfo.SessionID,
								Db.GetHostDbType(catRecord.DatabaseID),
								hostRecordData,
								bAdFlag,
								bAllFlag,
								nExtraCards,
								bAddIR,
								out bStatusMessage,
								out scValidationErrList,
								out scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:

								// Unlike UpdateHoldings, an ok reply without a record leaves the
								// editor's modified marks as they are.
								if ((hostRecordData.record != null))
								{
									if(bTempFileRecord)
									{
										m_parentForm.m_ListManager.DeleteSelectedSaveFile();
									}
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
								}

								// Only ProduceStatus is set on success. The other action flags
								// keep their current values.
								catRecord.ProduceStatus					= Utility.ActionsStatus.IsAvailable;
								catRecord.EditSessionId					= hostRecordData.sEditSessionID;
								catRecord.HoldingsCount					= hostRecordData.nHoldings;
								catRecord.CheckSum						= hostRecordData.sCheckSum;
								catRecord.Locked						= hostRecordData.bLocked;
								catRecord.Held							= hostRecordData.bHeld;
								catRecord.LocalHoldingsIndicator		= hostRecordData.bHasLocalHoldings;
								catRecord.FinalActionPerformed			= true;
								
								bSuccessfulUpdate						= true;

								if(bDisplayMessages)
								{
									if(bStatusMessage)
										DisplayErrorMessage(scMsgList);
								}

								break;

							// A network failure here leaves the action flags unchanged and clears
							// only FinalActionPerformed.
							case ConnexionUISchema.statusCode.network_failed:
								sMessage = ProcessWebErrors(bDisplayMessages);
								// catRecord may have been replaced by ReplaceActiveRecord, so it
								// is checked before use.
								if(catRecord != null)
									catRecord.FinalActionPerformed		= false;

								break;

							default:
								if ((retCode == ConnexionUISchema.statusCode.duplicateRecord) &&
									(hostRecordData.bMasterRecReturned == true) && 
									(hostRecordData.masterRecord != null))
								{
									// We have a duplicate record error and returned record.
									// This record may be displayed in a Search Form.  If so, it	
									// needs to be replaced.
									masterRecordReturned	= m_parentForm.m_RecordManager.CreateRecord(hostRecordData.masterRecord);
									masterRecordReturned.HoldingsCount = hostRecordData.nHoldings;
									masterRecordReturned.Held = hostRecordData.bHeld;
									masterRecordReturned.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
									bMasterRecReturned		= true;
								}

								if(hostRecordData.record != null)
								{
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
									catRecord.HoldingsCount					= hostRecordData.nHoldings;
									catRecord.Held							= hostRecordData.bHeld;
									catRecord.LocalHoldingsIndicator		= hostRecordData.bHasLocalHoldings;
									catRecord.EditSessionId					= hostRecordData.sEditSessionID;
									catRecord.Locked						= hostRecordData.bLocked;
									catRecord.CheckSum						= hostRecordData.sCheckSum;
									catRecord.Modified						= hostRecordData.bModified;
									catRecord.FinalActionPerformed			= false;
								}

								// These flags are set whether or not the server returned a record.
								// In UpdateHoldings, by contrast, they change only when a record
								// came back.
								catRecord.ProduceStatus					= Utility.ActionsStatus.IsFailed;
								catRecord.DeleteHoldingsStatus			= Utility.ActionsStatus.IsHidden;
								catRecord.UpdateHoldingsStatus			= Utility.ActionsStatus.IsHidden;
								catRecord.ValidateStatus				= Utility.ActionsStatus.IsHidden;
								
								if(hostRecordData.sEditSessionID != null)
									catRecord.EditSessionId = hostRecordData.sEditSessionID;

								if(bDisplayMessages)
								{
									if(        (scValidationErrList != null)
											&& (scValidationErrList.Count > 0) )
									{
										m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
										m_ErrorMessageDlg.MdiParent = m_parentForm;
										m_ErrorMessageDlg.Show();
									}

									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								else
									sMessage = GroupErrorMessages(scMsgList);

								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulUpdate;
		}

		/// <returns>true if the request succeeded; otherwise, false</returns>
		public bool DeleteHoldings(ref CatRecord catRecord,
									bool bDisplayMessages,
									out StringCollection scValidationErrList)
		{
			// This is the display variant, with the default check-date flag and no batch options.
			string sMessage				= ""; // out parameter
			return DeleteHoldings(	ref catRecord,
									bDisplayMessages,
									out sMessage,
									out scValidationErrList);
		}

		public bool DeleteHoldings( ref CatRecord catRecord,
									bool bDisplayMessages,
									out string sMessage,
									out StringCollection scValidationErrList)
		{
			bool bCheckDateReplaced			= true;
			CatRecord masterRecordReturned	= null;
			bool bMasterRecordReturned		= false;

			// All four batch arguments are false here, so the delete fields are sent with whatever
			// values they hold. The retry path sets them to true just before calling this
			// overload.
			return DeleteHoldings(	ref catRecord,
									bDisplayMessages,
									out sMessage,
									out scValidationErrList,
									bCheckDateReplaced,
									out masterRecordReturned,
									out bMasterRecordReturned,
									false,
									false,
									false,
									false);
		}

		public bool DeleteHoldings( ref CatRecord catRecord,
									bool bDisplayMessages,
									out string sMessage,
									out StringCollection scValidationErrList,
									bool bCheckDateReplaced,
									out CatRecord masterRecordReturned,
									out bool bMasterRecReturned,
									bool bBatchProcessing,
									bool bBatchDeleteLBDs,
									bool bBatchDeleteLDRs,
									bool bBatchDeleteIRs)
		{
			bool bSuccessfulUpdate				= false;
			HostRecordData hostRecordData				= new HostRecordData();
			scValidationErrList					= null;
			StringCollection scMsgList					= null;
			sMessage							= "";
			masterRecordReturned				= null;
			bMasterRecReturned					= false;

			// The record manager is required before anything else. The update methods, by
			// contrast, test it inside the try block.
			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_RecordManager == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();
				m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);

				if((hostRecordData != null) && (hostRecordData.record != null))
				{
					if(m_ErrorMessageDlg != null)
					{
						m_ErrorMessageDlg.Close();
						m_ErrorMessageDlg = null;
					}

					// The four m_bDelete* fields are the flags sent with the delete request. A
					// batch caller sets them here. An interactive "Yes" on the confirm prompt sets
					// them all to true and calls this method again. They are cleared after the
					// request, so a later plain delete never inherits them.
					bool	bRetCodeFlag					= false;
					
					// In batch mode the Specified flags become true, and the value flags take the
					// caller's choices. Outside batch mode the fields are sent as they stand,
					// which is false unless the retry path set them.
					if(bBatchProcessing == true)
					{
						m_bDeleteLBDsSpecified	= bBatchProcessing;
						m_bDeleteLBDs			= bBatchDeleteLBDs;
						m_bDeleteLdrsSpecified	= bBatchProcessing;
						m_bDeleteLdrs			= bBatchDeleteLDRs;
					}

					hostRecordData.bCheckDateReplaced	= bCheckDateReplaced;

					ConnexionUISchema.statusCode retCode =
						DataLib.HostUI.DeleteHoldings(
						m_parentForm.m_UserInfo.SessionID,
						Db.GetHostDbType(catRecord.DatabaseID),
						hostRecordData,
						m_bDeleteLBDsSpecified,
						m_bDeleteLBDs,
						m_bDeleteLdrsSpecified,
						m_bDeleteLdrs,
						false,	//bUCL must be false; the WCA has no means of deleting local data in UCL
						false,	// not used - bLCL,
						out bRetCodeFlag,
						out scValidationErrList,
						out scMsgList);

					AppDesktop.m_nInactivityTimerTicks = 0;

					switch(retCode)
					{
						case ConnexionUISchema.statusCode.ok:

							if ((hostRecordData.record != null))
								catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);

							// On ok, Delete Holdings becomes available while Update Holdings and
							// Produce are hidden.
							catRecord.DeleteHoldingsStatus	= Utility.ActionsStatus.IsAvailable;
							catRecord.UpdateHoldingsStatus	= Utility.ActionsStatus.IsHidden;
							catRecord.ProduceStatus			= Utility.ActionsStatus.IsHidden;
							catRecord.HoldingsCount			= hostRecordData.nHoldings;
							catRecord.Held					= hostRecordData.bHeld;
							catRecord.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
							catRecord.EditSessionId			= hostRecordData.sEditSessionID;
							catRecord.Locked				= hostRecordData.bLocked;
							catRecord.CheckSum				= hostRecordData.sCheckSum;
							catRecord.Modified				= hostRecordData.bModified;
							catRecord.FinalActionPerformed	= true;
							bSuccessfulUpdate				= true;

							// bRetCodeFlag comes back from the server and marks that an ok reply
							// carries messages to show.
							if(bDisplayMessages && bRetCodeFlag)
							{
								DisplayErrorMessage(scMsgList);
							}
							break;

						case ConnexionUISchema.statusCode.deleteLBDsBeforeLDRs:
						case ConnexionUISchema.statusCode.deleteLDRs:
						case ConnexionUISchema.statusCode.deleteLBDs:
						case ConnexionUISchema.statusCode.deleteLHRsAndLBDs:
						case ConnexionUISchema.statusCode.deleteLHRsAndLDRs:
						case ConnexionUISchema.statusCode.deleteLHRsAndLBDsAndLDRs:
						case ConnexionUISchema.statusCode.deleteLBDsAndLDRs:						
							catRecord.DeleteHoldingsStatus	= Utility.ActionsStatus.IsFailed;

							if (hostRecordData.sEditSessionID != null)
								catRecord.EditSessionId			= hostRecordData.sEditSessionID;

							// These status codes mean the server refused because dependent local
							// data exists. The record is marked failed, and the user is asked
							// whether to delete the dependents too. In batch mode no prompt is
							// shown; the message text is returned through sMessage instead.
							sMessage = GetDelHoldsConfirmMsg(retCode, bBatchProcessing);
							// The prompt defaults to "No" (Button2), so pressing Enter never
							// deletes extra holdings data.
							if(!bBatchProcessing && bDisplayMessages && (MessageBox.Show(	m_parentForm,
																	sMessage, 
																	m_parentForm.AppName,
																	MessageBoxButtons.YesNo,
																	MessageBoxIcon.None,
																	MessageBoxDefaultButton.Button2) == DialogResult.Yes) )
							{
								// The user agreed to delete the dependent data as well. All four
								// flags go out on the retry, which runs through the short overload
								// and so re-enters this method with batch processing off.
								m_bDeleteLBDsSpecified		= true;
								m_bDeleteLBDs				= true;
								m_bDeleteLdrsSpecified		= true;
								m_bDeleteLdrs				= true;

								bSuccessfulUpdate	= 
									DeleteHoldings(	ref catRecord,
													bDisplayMessages,
													out scValidationErrList);

								// Clear the flags straight after the retry, because the retry
								// leaves them set only until its own reset runs. This keeps the
								// next request from deleting dependents without asking.
								m_bDeleteLBDsSpecified		= false;
								m_bDeleteLBDs				= false;
								m_bDeleteLdrsSpecified		= false;
								m_bDeleteLdrs				= false;
							}

							break;

						// Identified and network errors leave the record's state untouched. They
						// only return the composed text through sMessage.
						case ConnexionUISchema.statusCode.identifiedError:
						case ConnexionUISchema.statusCode.network_failed:
							sMessage = ProcessWebErrors(bDisplayMessages);
							break;

						default:
							if ((retCode == ConnexionUISchema.statusCode.duplicateRecord) &&
								(hostRecordData.bMasterRecReturned == true) && 
								(hostRecordData.masterRecord != null))
							{
								// We have a duplicate record error and returned record.
								// This record may be displayed in a Search Form.  If so, it	
								// needs to be replaced.
								masterRecordReturned	= m_parentForm.m_RecordManager.CreateRecord(hostRecordData.masterRecord);
								masterRecordReturned.HoldingsCount = hostRecordData.nHoldings;
								masterRecordReturned.Held = hostRecordData.bHeld;
								masterRecordReturned.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
								bMasterRecReturned		= true;
							}

							if(hostRecordData.record != null)
							{
								catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
								catRecord.HoldingsCount					= hostRecordData.nHoldings;
								catRecord.Held							= hostRecordData.bHeld;
								catRecord.LocalHoldingsIndicator		= hostRecordData.bHasLocalHoldings;
							}

							catRecord.DeleteHoldingsStatus				= Utility.ActionsStatus.IsFailed;
							catRecord.UpdateHoldingsStatus				= Utility.ActionsStatus.IsHidden;
							catRecord.ProduceStatus						= Utility.ActionsStatus.IsHidden;
							catRecord.ValidateStatus					= Utility.ActionsStatus.IsHidden;
							
							if(hostRecordData.sEditSessionID != null)
								catRecord.EditSessionId = hostRecordData.sEditSessionID;

							if(bDisplayMessages)
							{
								if(        (scValidationErrList != null)
										&& (scValidationErrList.Count > 0) )
								{
									m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
									m_ErrorMessageDlg.MdiParent = m_parentForm;
									m_ErrorMessageDlg.Show();
								}

								if(        (scMsgList != null)
										&& (scMsgList.Count > 0) )
								{
									DisplayErrorMessage(scMsgList);
								}
							}
							else
								sMessage = GroupErrorMessages(scMsgList);

							break;
					}
				}

				// These variables must be reset to false
				// since they will be sent during each request.
				m_bDeleteLBDsSpecified		= false;
				m_bDeleteLBDs				= false;
				m_bDeleteLdrsSpecified		= false;
				m_bDeleteLdrs				= false;
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulUpdate;
		}

		/// <summary>
		/// Picks the resource text for a delete-holdings confirmation. Batch runs get the
		/// "...Batch" variant, since they cannot answer a prompt. Any status not matched, including
		/// cannotSuppressRecordWithIRDependents, falls back to the LDR message.
		/// </summary>
		public string GetDelHoldsConfirmMsg( ConnexionUISchema.statusCode eStatus,
											 bool bBatchProcessing)
		{
			// For example, deleteLHRsAndLBDsAndLDRs in batch mode gives the DeleteLHRsAndLBDsBatch
			// text, and deleteLDRs in interactive mode gives DeleteLDRs.
			string sResult				= "";

			switch(eStatus)
			{
				case ConnexionUISchema.statusCode.deleteLBDs:
				case ConnexionUISchema.statusCode.deleteLBDsAndLDRs:
					if(bBatchProcessing)
						sResult = AppDesktop.m_MessageResourceMgr.GetString("DeleteLBDsBatch", AppDesktop.m_ci);
					else
						sResult = AppDesktop.m_MessageResourceMgr.GetString("DeleteLBDs", AppDesktop.m_ci);
					break;

				case ConnexionUISchema.statusCode.deleteLHRsAndLBDs:
				case ConnexionUISchema.statusCode.deleteLHRsAndLBDsAndLDRs:
					if(bBatchProcessing)
						sResult = AppDesktop.m_MessageResourceMgr.GetString("DeleteLHRsAndLBDsBatch", AppDesktop.m_ci);
					else
						sResult = AppDesktop.m_MessageResourceMgr.GetString("DeleteLHRsAndLBDs", AppDesktop.m_ci);
					break;

				case ConnexionUISchema.statusCode.deleteLDRs:
				case ConnexionUISchema.statusCode.deleteLBDsBeforeLDRs:
				case ConnexionUISchema.statusCode.cannotSuppressRecordWithIRDependents:
				default:
					if(bBatchProcessing)
						sResult = AppDesktop.m_MessageResourceMgr.GetString("DeleteLDRsBatch", AppDesktop.m_ci);
					else
						sResult = AppDesktop.m_MessageResourceMgr.GetString("DeleteLDRs", AppDesktop.m_ci);
					break;
			}

			return sResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool LockMaster(ref CatRecord catRecord, bool bDisplayMessages)
		{
			bool bResult						= false;
			string sEditSessionID				= null;
			string sReplaceDate					= null;
			string sCheckSum					= null;
			long lProxyID					= 0;
			int nHoldings						= 0;
			bool bHeld							= false;
			bool bLocalHoldings					= false;
			bool bLocalLocked					= false;
			StringCollection scMsgList			= null;
			object record						= null;
            bool proceed                        = true;
			bool bLocked						= false;
			long nVELTARIXNumber					= -1;

			if(!LoggedOn)
				return false;

			if(m_parentForm == null)
				return bResult;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					// The active schema record is fetched without passing catRecord, so the record
					// the caller passes is expected to be the active one.
					record = m_parentForm.m_RecordManager.GetActiveSchemaRecord();

					// A record that is already locked is not locked again, and the method returns
					// false.
					if((record != null) && (catRecord != null) && !catRecord.Locked)
					{
                        if(bDisplayMessages)
                        {
							// Locking replaces the record with the server copy. Local edits,
							// imports or a locally saved authority record would be lost, so the
							// user is asked first, with "No" as the default.
							if(catRecord.IsModified() == true || 
								catRecord.ImportValue != null ||
								(catRecord.IsAuthRecord() && catRecord.IsSavedLocally()))
							{
								string msg = AppDesktop.m_MessageResourceMgr.GetString("LockMessage", AppDesktop.m_ci);

								DialogResult dr = MessageBox.Show(	m_parentForm,
									msg, 
									m_parentForm.AppName,
									MessageBoxButtons.YesNo,
									MessageBoxIcon.None,
									MessageBoxDefaultButton.Button2);

								if(dr == DialogResult.No)
								{
									proceed = false;
								}
							}
							else if((catRecord.DatabaseID == Db.Type.SaveTempDb) || (catRecord.DatabaseID == Db.Type.GetInfoCenterBib))
							{
								// Records from the online save file or the info center get a
								// separate prompt. It has no default button argument, so Yes is
								// the default.
								string msg = AppDesktop.m_MessageResourceMgr.GetString("LockMessageForOnlineSavefile", AppDesktop.m_ci);

								DialogResult dr = MessageBox.Show(	m_parentForm,
									msg, 
									m_parentForm.AppName,
									MessageBoxButtons.YesNo);

								if(dr == DialogResult.No)
								{
									proceed = false;
								}
							}
						}

						if(proceed)
						{
							// The record's current values go out by ref, and the server's versions
							// come back into the same locals for the ok branch to copy.
							nVELTARIXNumber = catRecord.GetVELTARIXNumber();
							sReplaceDate = catRecord.GetReplaceDate();
							sCheckSum = catRecord.CheckSum;
							sEditSessionID = catRecord.EditSessionId;
							nHoldings = catRecord.HoldingsCount;
							bHeld = catRecord.Held;
							bLocalHoldings = catRecord.LocalHoldingsIndicator;
							bLocked = catRecord.Locked;

							ConnexionUISchema.statusCode retCode =
								DataLib.HostUI.Lock(
								true,
								m_parentForm.m_UserInfo.SessionID,
								Db.GetHostDbType(catRecord.DatabaseID),
								nVELTARIXNumber,
								ref record,
								sReplaceDate,
								ref sCheckSum,
								ref sEditSessionID,
								out lProxyID,
								ref nHoldings,
								ref bHeld,
								ref bLocalHoldings,
								ref bLocked,
								out bLocalLocked,
								out scMsgList);

							AppDesktop.m_nInactivityTimerTicks = 0;

							switch(retCode)
							{
								case ConnexionUISchema.statusCode.ok:
									if (record != null)
									{
										// The record is replaced only when the server sent one.
										// The lock and holdings fields below are set either way.
										catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(record, catRecord, (int)catRecord.DatabaseID);
									}

									// Locked is first forced to true, then overwritten by the
									// server's value below.
									catRecord.Locked = true;
									// LongTermLock is cleared on every successful lock made here.
									catRecord.LongTermLock = false;
									catRecord.EditSessionId = sEditSessionID;
									catRecord.HoldingsCount = nHoldings;
									catRecord.Held = bHeld;
									catRecord.LocalHoldingsIndicator = bLocalHoldings;
									catRecord.Locked = bLocked;
									catRecord.CheckSum = sCheckSum;
									// After the replace, a call number field is added and the
									// editor fields are reset. ControlAllHeadings does the same
									// after its own replace.
									catRecord.AddCallNumberField();
									catRecord.ResetEditorFields(true);

									// set modified flag if this is a local auth record
									if(catRecord.IsAuthRecord() && catRecord.IsSavedLocally())
										catRecord.Modified = true;

									bResult = true;
									break;

								case ConnexionUISchema.statusCode.network_failed:
									ProcessWebErrors(bDisplayMessages);
									break;

								// A failed lock keeps the record and its Locked flag as they were.
								// Only the edit session may change.
								default:
									if(sEditSessionID != null)
										catRecord.EditSessionId = sEditSessionID;

                                    if(bDisplayMessages)
									{
										DisplayErrorMessage(scMsgList);
									}
									break;
							}
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool Release(CatRecord catRecord, bool bDisplayMessages)
		{
			bool bResult						= false;
			string sEditSessionID				= null;
			string sReplaceDate					= null;
			string sCheckSum					= null;
			bool bLocalLocked					= false;
			StringCollection scMsgList			= null;
			object record						= null;
			int nHoldings						= 0;
			bool bHeld							= false;
			bool bLocalHoldings					= false;
			bool bLocked						= false;
			bool bLongTermLock					= false;
			bool bResetMasterRecordLock			= false;

			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_RecordManager == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				// Unlike LockMaster, the schema record is looked up for the record that was passed
				// in.
				record = m_parentForm.m_RecordManager.GetActiveSchemaRecord(catRecord);
				if((record != null) && (catRecord != null))
				{
					long nVELTARIXNumber = catRecord.GetVELTARIXNumber();
					sReplaceDate = catRecord.GetReplaceDate();
					sCheckSum = catRecord.CheckSum;
					bLocked = catRecord.Locked;
					sEditSessionID = catRecord.EditSessionId;
					nHoldings = catRecord.HoldingsCount;
					bHeld = catRecord.Held;
					bLocalHoldings = catRecord.LocalHoldingsIndicator;

					// To release the master lock for a locally saved, locked authority record, the
					// long-term lock flag and a reset request must be sent.
					if(catRecord.IsAuthRecord() && catRecord.IsSavedLocally() && catRecord.Locked)
					{
						// 5.0.1984 - need to unlock our master lock on save file
						bLongTermLock = catRecord.LongTermLock;
						bResetMasterRecordLock = true;
					}
					
					ConnexionUISchema.statusCode retCode = DataLib.HostUI.Release(
						true,
						m_parentForm.m_UserInfo.SessionID,
						Db.GetHostDbType(catRecord.DatabaseID),
						nVELTARIXNumber,
						ref record,
						sReplaceDate,
						bLongTermLock,
						bResetMasterRecordLock,
						ref sCheckSum,
						ref sEditSessionID,
						ref nHoldings,
						ref bHeld,
						ref bLocalHoldings,
						ref bLocked,
						ref bLocalLocked,
						ref scMsgList);

					AppDesktop.m_nInactivityTimerTicks = 0;

					switch(retCode)
					{
						case ConnexionUISchema.statusCode.ok:
							// On success, local edit marks are dropped, Locked takes the server's
							// value, and LongTermLock is cleared.
							catRecord.SetEditorModifiedIndicatorsOff();
							catRecord.HoldingsCount = nHoldings;
							catRecord.Held = bHeld;
							catRecord.LocalHoldingsIndicator = bLocalHoldings;
							catRecord.Locked = bLocked;
							catRecord.LongTermLock = false;
                            catRecord.EditSessionId = sEditSessionID;
							catRecord.CheckSum = sCheckSum;
							catRecord.FinalActionPerformed = true;
							bResult = true;
							break;

						case ConnexionUISchema.statusCode.network_failed:
							ProcessWebErrors(bDisplayMessages);
							break;

						default:
							if(sEditSessionID != null)
								catRecord.EditSessionId = sEditSessionID;

							if(bDisplayMessages)
							{
								DisplayErrorMessage(scMsgList);
							}
							break;
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool ReplaceAndUpdateHoldings(	ref CatRecord catRecord,
												bool bUpdateHoldings,
												bool bAddIR,
												out string sMessage,
												out StringCollection scValidationErrList)
		{
			// This overload has display off and drops the master record that may come back on a
			// duplicate error.
			sMessage					= ""; // out parameter
			CatRecord masterRecordReturned	= null;
			bool bMasterRecordReturned		= false;

			return ReplaceAndUpdateHoldings(	ref catRecord,
												bUpdateHoldings,
												false,
												bAddIR,
												out sMessage,
												out scValidationErrList,
												out masterRecordReturned,
												out bMasterRecordReturned);
		}

		public bool ReplaceAndUpdateHoldings( ref CatRecord catRecord,
												bool bUpdateHoldings,
												bool bAddIR,
												out string sMessage,
												out StringCollection scValidationErrList,
												out CatRecord masterRecordReturned,
												out bool bMasterRecReturned)
		{
			// This overload has display off, but the master record from a duplicate error still
			// reaches the caller.
			sMessage					= ""; // out parameter
			return ReplaceAndUpdateHoldings(	ref catRecord,
												bUpdateHoldings,
												false,
												bAddIR,
												out sMessage,
												out scValidationErrList,
												out masterRecordReturned,
												out bMasterRecReturned);
		}

		public bool ReplaceAndUpdateHoldings( ref CatRecord catRecord,
											  bool bUpdateHoldings,
											  bool bDisplayMessages,
											  bool bAddIR,
											  out StringCollection scValidationErrList)
		{
			// Display follows the caller. The composed text and the master record are discarded.
			string sMessage						= "";
			CatRecord masterRecordReturned		= null;
			bool bMasterRecordReturned			= false;

			return ReplaceAndUpdateHoldings(	ref catRecord,
												bUpdateHoldings,
												bDisplayMessages,
												bAddIR,
												out sMessage,
												out scValidationErrList,
												out masterRecordReturned,
												out bMasterRecordReturned);
		}

		public bool ReplaceAndUpdateHoldings( ref CatRecord catRecord,
												bool bUpdateHoldings,
												bool bDisplayMessages,
												bool bAddIR,
												out string sMessage,
												out StringCollection scValidationErrList,
												out CatRecord masterRecordReturned,
												out bool bMasterRecReturned)
		{
			bool bSuccessfulUpdate				= false;
			HostRecordData hostRecordData				= new HostRecordData();
			long nVELTARIXNumber					= -1;
			bool bMasterRecordLocked			= false;
			bool bMasterRecordLongTermLock		= false;
			bool bUpdateHoldingsResponse		= false;		// indicates whether updateHoldings succeeded
			bool bStatusMessage					= false;
			scValidationErrList					= null;
			StringCollection scMsgList					= null;
			sMessage							= "";
			masterRecordReturned				= null;
			bMasterRecReturned					= false;

			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_Options == null))
				return false;
            
			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);

					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						if(m_ErrorMessageDlg != null)
						{
							m_ErrorMessageDlg.Close();
							m_ErrorMessageDlg = null;
						}

						// Locally saved, locked authority records send their master lock state
						// along with the replace, so the server can keep or reset it.
						if(        catRecord.IsAuthRecord()
								&& catRecord.IsSavedLocally()
								&& catRecord.Locked   )
						{
							bMasterRecordLongTermLock = catRecord.LongTermLock;
							bMasterRecordLocked		= true;
						}
						
						// A replace sends the set-holdings validation levels even when no holdings
						// update is requested.
						hostRecordData.ValLevel					= m_parentForm.m_Options.ValLevelSetHoldings;
						hostRecordData.IRValLevel				= m_parentForm.m_Options.ValLevelIRSetHoldings;

						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.ReplaceAndUpdateHoldings(
								bUpdateHoldings,
								m_parentForm.m_UserInfo.SessionID,
								Db.GetHostDbType(catRecord.DatabaseID),
								hostRecordData,
								bMasterRecordLongTermLock,
								bMasterRecordLocked,
								bAddIR,
								out nVELTARIXNumber,
								out bUpdateHoldingsResponse,
								out bStatusMessage,
								out scValidationErrList,
								out scMsgList );

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
							// idChanged is treated as a success. The server copy is taken over in
							// the same way as for ok.
							case ConnexionUISchema.statusCode.idChanged:
                                if(hostRecordData.record != null)
								{
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
								}

								catRecord.SetEditorModifiedIndicatorsOff();
									
								catRecord.ReplaceStatus				= Utility.ActionsStatus.IsAvailable;

								// For example, with bUpdateHoldings false, Update Holdings is
								// hidden on a bibliographic record and left unchanged on an
								// authority record.
								if (bUpdateHoldings)
									catRecord.UpdateHoldingsStatus		= Utility.ActionsStatus.IsAvailable;
								else if(catRecord.IsBibRecord())
									catRecord.UpdateHoldingsStatus		= Utility.ActionsStatus.IsHidden;

								catRecord.EditSessionId					= hostRecordData.sEditSessionID;
								catRecord.HoldingsCount					= hostRecordData.nHoldings;
								catRecord.Held							= hostRecordData.bHeld;
								catRecord.LocalHoldingsIndicator		= hostRecordData.bHasLocalHoldings;
								catRecord.Locked						= hostRecordData.bLocked;
								catRecord.CheckSum						= hostRecordData.sCheckSum;
								catRecord.FinalActionPerformed = false;
								// A backup is taken after a successful replace.
								// FinalActionPerformed stays false, because a replace is not
								// treated as a final action.
								catRecord.Backup();
								bSuccessfulUpdate						= true;

								if(bDisplayMessages)
								{
									if(bStatusMessage)
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								break;

							case ConnexionUISchema.statusCode.network_failed:
								sMessage = ProcessWebErrors(bDisplayMessages);
								if(catRecord != null)
									catRecord.FinalActionPerformed		= false;
								break;

							default:
								if ((retCode == ConnexionUISchema.statusCode.duplicateRecord) &&
									(hostRecordData.bMasterRecReturned == true) && (hostRecordData.masterRecord != null))
								{
									// We have a duplicate record error and returned record.
									// This record may be displayed in a Search Form.  If so, it
									// needs to be replaced.
									masterRecordReturned	= m_parentForm.m_RecordManager.CreateRecord(hostRecordData.masterRecord);
									masterRecordReturned.HoldingsCount = hostRecordData.nHoldings;
									masterRecordReturned.Held = hostRecordData.bHeld;
									masterRecordReturned.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
									bMasterRecReturned		= true;
								}

								if(hostRecordData.record != null)
								{
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
									catRecord.HoldingsCount						= hostRecordData.nHoldings;
									catRecord.Held								= hostRecordData.bHeld;
									catRecord.LocalHoldingsIndicator			= hostRecordData.bHasLocalHoldings;
									catRecord.EditSessionId						= hostRecordData.sEditSessionID;
									catRecord.Locked							= hostRecordData.bLocked;
									catRecord.CheckSum							= hostRecordData.sCheckSum;
									catRecord.Modified							= hostRecordData.bModified;
									catRecord.FinalActionPerformed				= false;
								}

								// Validate is hidden after any failure that reaches this branch.
								catRecord.ValidateStatus						= Utility.ActionsStatus.IsHidden;

								// A failed check-date replace leaves Replace available, so the
								// user can try again.
								if(retCode == ConnexionUISchema.statusCode.replaceFailedCheckDate)
								{
									catRecord.ReplaceStatus						= Utility.ActionsStatus.IsAvailable;
								}
								else
								{
									catRecord.ReplaceStatus						= Utility.ActionsStatus.IsFailed;
								}

								// Update Holdings is marked failed only when it was part of this
								// request.
								if(bUpdateHoldings)
								{
									catRecord.UpdateHoldingsStatus				= Utility.ActionsStatus.IsFailed;
								}

								if(hostRecordData.sEditSessionID != null)
									catRecord.EditSessionId = hostRecordData.sEditSessionID;

								if(bDisplayMessages)
								{
									if(        (scValidationErrList != null)
											&& (scValidationErrList.Count > 0) )
									{
										m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
										m_ErrorMessageDlg.MdiParent = m_parentForm;
										m_ErrorMessageDlg.Show();
									}

									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								else
									sMessage = GroupErrorMessages(scMsgList);

								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulUpdate;
		}

		/// <returns>VELTARIX number if request succeeded; otherwise, -1</returns>
		public long SaveOnline(CatRecord catRecord, bool bDisplayMessages)
		{
			// This overload uses the wait cursor by default.
			return SaveOnline(catRecord, bDisplayMessages, true);
		}

		public long SaveOnline(CatRecord catRecord, bool bDisplayMessages, bool bUseWaitCursor)
		{
			// The result stays -1 unless the server hands back a control number.
			long nVELTARIXNumber = -1;
			long nRequestVELTARIXNumber = -1;
			string sEditSessionID = null;
			string sReplaceDate = null;
			string sCheckSum = null;
			long nHoldings = 0;
			int nHoldingCount = 0;
			bool bHeld = false;
			bool bLocalHoldings = false;
			bool bLocked = false;
			bool bWorkformRecord = false;
			StringCollection scMsgList = null;
			object record = null;
			bool bLongTermLock = false;
			bool bMasterRecordLocked = false;

			if(!LoggedOn || (m_parentForm == null))
				return -1;

			try
			{
				m_parentForm.DisableAllMenuItems();
				if (bUseWaitCursor)
					Cursor.Current = Cursors.WaitCursor;

				if(m_parentForm.m_RecordManager != null)
				{
					// A null schema object, or a null record, skips the request and returns -1.
					record = m_parentForm.m_RecordManager.GetSchemaObjectFromCatRecord(catRecord, false);
					if((record != null) && (catRecord != null))
					{
						nRequestVELTARIXNumber = catRecord.GetVELTARIXNumber();
						sEditSessionID = catRecord.EditSessionId;
						bHeld = catRecord.Held;
						bLocalHoldings = catRecord.LocalHoldingsIndicator;
						bWorkformRecord = catRecord.IsWorkform();
						bLocked = catRecord.Locked;

						sReplaceDate = catRecord.GetReplaceDate();
						sCheckSum = catRecord.CheckSum;

						ConnexionUISchema.databaseId	DatabaseID = Db.GetHostDbType(catRecord.DatabaseID);

						// A locally saved, locked authority record sends its master lock state, in
						// the same way as the replace request does.
						if(        (catRecord.IsAuthRecord() && catRecord.IsSavedLocally() && catRecord.Locked)
								)
						{
							bLongTermLock = catRecord.LongTermLock;
							bMasterRecordLocked = true;
						}

						// Both nHoldings (long) and nHoldingCount (int) are sent, and the ok
						// branch stores nHoldingCount. No constant-data default is set here: false
						// and add-when-blank are passed.
						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.SaveOnline(
                                m_parentForm.m_UserInfo.SessionID,
								ref DatabaseID,
								nRequestVELTARIXNumber,
								ref record,
								sReplaceDate,
								bLongTermLock,
								bMasterRecordLocked,
								ref sCheckSum,
								ref sEditSessionID,
								ref nHoldings,
								ref nHoldingCount,
								ref bHeld,
								ref bLocalHoldings,
								ref bLocked,
								bWorkformRecord,
								catRecord.SourceStatus,
								catRecord.WorkflowStatus,
								catRecord.MyStatus,
								catRecord.ImportValue,
								false,
								CDRule._addValuesWhenBlank,
								out nVELTARIXNumber,
								out scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:

								catRecord.EditSessionId = sEditSessionID;
								catRecord.HoldingsCount = nHoldingCount;
								catRecord.Held = bHeld;
								catRecord.LocalHoldingsIndicator = bLocalHoldings;
								catRecord.Locked = bLocked;
								catRecord.CheckSum = sCheckSum;
								catRecord.FinalActionPerformed = true;

								// A control number of -1 means the server gave none. The record
								// then keeps its database type, and no message is shown.
								if(nVELTARIXNumber != -1)
								{
									if(bDisplayMessages)
									{
										// New imports skip the save-number message box.
										if(!catRecord.NewImport)
										{
											string msg = null;
											switch(Db.GetHostDbType(catRecord.DatabaseID))
											{
												case ConnexionUISchema.databaseId.bibliographic:

													// The message is the resource text with the number
													// appended directly. For example, control number
													// 1234 adds "1234" right after the text.
													msg =
														AppDesktop.m_MessageResourceMgr.GetString(
														"SaveFileMessage",
														AppDesktop.m_ci) +
													nVELTARIXNumber.ToString();
													break;

												case ConnexionUISchema.databaseId.authority:

													msg =
														AppDesktop.m_MessageResourceMgr.GetString(
														"SaveFileAuthMessage",
														AppDesktop.m_ci) +
														nVELTARIXNumber.ToString();
													break;

												default:
													break;
											}

											if(msg != null)
											{
												MessageBox.Show(	m_parentForm,
																	msg, 
																	Client.app.AppName );
											}
										}
									}

									// The server may move the record to a different database (for
									// example, into the save file). The client type is updated to
									// match, and the record keeps its number in the save file.
									catRecord.DatabaseID = Db.GetDbType(DatabaseID);
									catRecord.SavefileNumber = (int)nVELTARIXNumber;
								}

								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								if(catRecord != null)
									catRecord.FinalActionPerformed			= false;
								break;

							default:
								if(sEditSessionID != null)
									catRecord.EditSessionId = sEditSessionID;

								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
				if (bUseWaitCursor)
					Cursor.Current = Cursors.Default;
			}

			return nVELTARIXNumber;
		}

		public bool SaveOnlineBibCDRecord(	bool bSetAsDefaultCD,
											Utility.ApplyConstantDataFields eFieldsToApply,
											bool bCloseRecord,
											bool bDisplayMessages,
											CatRecord catRecord)
		{
			bool bSuccessfulUpdate					= false;
			long nVELTARIXNumber						= -1;
			long nRequestVELTARIXNumber					= -1;
			string sEditSessionID					= null;
			string sReplaceDate						= null;
			string sCheckSum						= null;
			long nHoldings							= 0;
			int nHoldingCount						= 0;
			bool bHeld								= false;
			bool bLocalHoldings						= false;
			bool bLocked							= false;
			StringCollection scMsgList				= null;
			object record							= null;
			CDRule eFieldsToApplyToTransaction			= CDRule._addValuesWhenBlank;

			// This returns false unless a session is open and the record is a constant-data
			// record.
			if((m_parentForm == null) || !LoggedOn || !catRecord.IsConstantDataRecord())
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();
				Cursor.Current = Cursors.WaitCursor;

				if(m_parentForm.m_RecordManager != null)
				{
					bool bContinue = true;

					// A constant-data record with no name needs one before saving. If the user
					// cancels either dialog, the save is abandoned without a request.
					if(        bDisplayMessages
							&& ((CatRecord)((BibCDRecord)catRecord)).CDName == "" )
					{
						// specify name for this record
						ConstantDataPromptForNameDlg dlg = new ConstantDataPromptForNameDlg(m_parentForm, bSetAsDefaultCD, catRecord.MyStatus.ToString());
						DialogResult ret = dlg.ShowDialog(m_parentForm);
						if(ret == DialogResult.OK)
						{
							bSetAsDefaultCD		= dlg.SetAsDefault;
							((CatRecord)((BibCDRecord)catRecord)).CDName			= dlg.CDName;
							catRecord.MyStatus							= dlg.MyStatus;

							// Only a record made the default asks which fields to apply.
							// Cancelling that second dialog also abandons the save.
							if(bSetAsDefaultCD == true)
							{
								// specify fields to apply when defaulting
								ConstantDataPromptForApplyFields apdlg = new ConstantDataPromptForApplyFields(m_parentForm);
								DialogResult apret = apdlg.ShowDialog(m_parentForm);
								if(apret == DialogResult.OK)
								{
									eFieldsToApply = apdlg.FieldsToApply;
									// This is the reverse of the mapping in Logon. eApplyNone
									// sends do-not-apply, eApplyAll sends replace, and anything
									// else sends add-when-blank.
									switch(eFieldsToApply)
									{
										case Utility.ApplyConstantDataFields.eApplyNone:
											eFieldsToApplyToTransaction = CDRule._doNotApplyValues;
											break;
											
										case Utility.ApplyConstantDataFields.eApplyBlanks:
											eFieldsToApplyToTransaction = CDRule._addValuesWhenBlank;
											break;
	
										case Utility.ApplyConstantDataFields.eApplyAll:
											eFieldsToApplyToTransaction = CDRule._replaceExistingValues;
											break;

										default:
											eFieldsToApplyToTransaction = CDRule._addValuesWhenBlank;
											break;
									}
									
								}
								else
									bContinue = false;
							}
						}
						else
							bContinue = false;
					}

					// When either dialog was cancelled, bContinue is false and no request is made.
					// The method then returns false.
					if(bContinue)
					{
						record = m_parentForm.m_RecordManager.GetSchemaObjectFromCatRecord(catRecord, false);
						if((record != null) && (catRecord != null))
						{
							nRequestVELTARIXNumber = catRecord.GetVELTARIXNumber();
							sEditSessionID = catRecord.EditSessionId;
							bHeld = catRecord.Held;
							bLocalHoldings = catRecord.LocalHoldingsIndicator;
							bLocked = catRecord.Locked;

							sReplaceDate = catRecord.GetReplaceDate();
							sCheckSum = catRecord.CheckSum;

							ConnexionUISchema.databaseId	DatabaseID = Db.GetHostDbType(catRecord.DatabaseID);

							// Offline records are sent as workforms.
							bool bOnlineRecord = catRecord.IsOnline();

							ConnexionUISchema.statusCode retCode =
								DataLib.HostUI.SaveOnline(
								m_parentForm.m_UserInfo.SessionID,
								ref DatabaseID,
								nRequestVELTARIXNumber,
								ref record,
								sReplaceDate,
								false,	// bLongTermLock
								false, // bLocked
								ref sCheckSum,
								ref sEditSessionID,
								ref nHoldings,
								ref nHoldingCount,
								ref bHeld,
								ref bLocalHoldings,
								ref bLocked,
								!bOnlineRecord,
								catRecord.SourceStatus,
								catRecord.WorkflowStatus,
								catRecord.MyStatus,
								catRecord.ImportValue,
								bSetAsDefaultCD,
								eFieldsToApplyToTransaction,
								out nVELTARIXNumber,
								out scMsgList);

							AppDesktop.m_nInactivityTimerTicks = 0;

							switch(retCode)
							{
								case ConnexionUISchema.statusCode.ok:
									bSuccessfulUpdate = true;
									catRecord.EditSessionId = sEditSessionID;
									catRecord.HoldingsCount = nHoldingCount;
									catRecord.Held = bHeld;
									catRecord.LocalHoldingsIndicator = bLocalHoldings;
									catRecord.Locked = bLocked;
									catRecord.CheckSum = sCheckSum;
									catRecord.FinalActionPerformed = true;

									// A new default updates both UserInfo and the cached
									// constant-data list, so both hold the name just saved.
									if(bSetAsDefaultCD)
									{
										m_parentForm.m_UserInfo.DefaultBibConstantDataName = ((CatRecord)((BibCDRecord)catRecord)).CDName;
										m_parentForm.m_UserInfo.ApplyBibConstantDataRule = eFieldsToApply;

										// update bib CDList so that it will refetch since
										// the contents have just changed
										CatListCD list = (CatListCD)m_parentForm.m_ListManager.GetList(HitList.ListType.BibConstantData);
										if(list != null)
											list.DefaultCDName = ((CatRecord)((BibCDRecord)catRecord)).CDName;
									}

									// The control number is reset to 0 after success but is not
									// returned. Only the bool result is returned.
									nVELTARIXNumber = 0;

									// The record is removed from the record manager only after a
									// successful save, and only when the caller asked for it to be
									// closed.
									if(bCloseRecord)
										m_parentForm.m_RecordManager.RemoveRecord(catRecord);

									break;

								case ConnexionUISchema.statusCode.network_failed:
									ProcessWebErrors(bDisplayMessages);
									break;

								default:
									// On an outdated record the name is cleared, so the next save
									// prompts for a new one.
									if(retCode == ConnexionUISchema.statusCode.outdatedRecord)
									{
										((CatRecord)((BibCDRecord)catRecord)).CDName = "";
										if(sEditSessionID != null)
											catRecord.EditSessionId = sEditSessionID;
										if(bDisplayMessages)
										{
											DisplayErrorMessage(scMsgList);
										}
									}
									else
									{
										if(sEditSessionID != null)
											catRecord.EditSessionId = sEditSessionID;
										if(bDisplayMessages)
										{
											DisplayErrorMessage(scMsgList);
										}
									}
									break;
							}
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
				Cursor.Current = Cursors.Default;
			}

			return bSuccessfulUpdate;
		}

		public bool SaveOnlineAuthCDRecord(	bool bSetAsDefaultCD,
											Utility.ApplyConstantDataFields eFieldsToApply,
											bool bCloseRecord,
											bool bDisplayMessages,
											CatRecord catRecord)
		{
			bool bSuccessfulUpdate					= false;
			long nVELTARIXNumber						= -1;
			long nRequestVELTARIXNumber					= -1;
			string sEditSessionID					= null;
			string sReplaceDate						= null;
			string sCheckSum						= null;
			long nHoldings							= 0;
			int nHoldingCount						= 0;
			bool bHeld								= false;
			bool bLocked							= false;
			StringCollection scMsgList				= null;
			object record							= null;
			AuthCDRule eFieldsToApplyToTransaction			= AuthCDRule._addValuesWhenBlank;

			// This method also requires an authority record, in addition to the checks in the
			// bibliographic version.
			if((m_parentForm == null) || !LoggedOn || !catRecord.IsConstantDataRecord() || !catRecord.IsAuthRecord())
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();
				Cursor.Current = Cursors.WaitCursor;

				if(m_parentForm.m_RecordManager != null)
				{
					bool bContinue = true;

					if(        bDisplayMessages
							&& ((CatRecord)((AuthCDRecord)catRecord)).CDName == "" )
					{
						// specify name for this record
						ConstantDataPromptForNameDlg dlg = new ConstantDataPromptForNameDlg(m_parentForm, bSetAsDefaultCD, catRecord.MyStatus.ToString(), true);
						// Unlike the bibliographic version, the record's MyStatus is not updated
						// from this dialog.
						DialogResult ret = dlg.ShowDialog(m_parentForm);
						if(ret == DialogResult.OK)
						{
							bSetAsDefaultCD		= dlg.SetAsDefault;
							((CatRecord)((AuthCDRecord)catRecord)).CDName			= dlg.CDName;

							if(bSetAsDefaultCD == true)
							{
								// specify fields to apply when defaulting
								ConstantDataPromptForApplyFields apdlg = new ConstantDataPromptForApplyFields(m_parentForm);
								DialogResult apret = apdlg.ShowDialog(m_parentForm);
								if(apret == DialogResult.OK)
								{
									eFieldsToApply = apdlg.FieldsToApply;
									switch(eFieldsToApply)
									{
										case Utility.ApplyConstantDataFields.eApplyNone:
											eFieldsToApplyToTransaction = AuthCDRule._doNotApplyValues;
											break;
											
										case Utility.ApplyConstantDataFields.eApplyBlanks:
											eFieldsToApplyToTransaction = AuthCDRule._addValuesWhenBlank;
											break;
	
										case Utility.ApplyConstantDataFields.eApplyAll:
											eFieldsToApplyToTransaction = AuthCDRule._replaceExistingValues;
											break;

										default:
											eFieldsToApplyToTransaction = AuthCDRule._addValuesWhenBlank;
											break;
									}
									
								}
								else
									bContinue = false;
							}
						}
						else
							bContinue = false;
					}

					if(bContinue)
					{
						record = m_parentForm.m_RecordManager.GetSchemaObjectFromCatRecord(catRecord, false);
						if((record != null) && (catRecord != null))
						{
							nRequestVELTARIXNumber = catRecord.GetVELTARIXNumber();
							sEditSessionID = catRecord.EditSessionId;
							bLocked = catRecord.Locked;

							sReplaceDate = catRecord.GetReplaceDate();
							sCheckSum = catRecord.CheckSum;

							ConnexionUISchema.databaseId	DatabaseID = Db.GetHostDbType(catRecord.DatabaseID);

							bool bOnlineRecord = catRecord.IsOnline();

							// This request has no local-holdings, lock-state or import arguments.
							// The control number and the messages come back by ref rather than as
							// out values.
							ConnexionUISchema.statusCode retCode =
								DataLib.HostUI.SaveOnlineAuthCD(
								m_parentForm.m_UserInfo.SessionID,
								ref DatabaseID,
								nRequestVELTARIXNumber,
								ref record,
								sReplaceDate,
								ref sCheckSum,
								ref sEditSessionID,
								ref nHoldings,
								ref nHoldingCount,
								ref bHeld,
								ref bLocked,
								!bOnlineRecord,
								catRecord.SourceStatus,
								catRecord.WorkflowStatus,
								catRecord.MyStatus,
								bSetAsDefaultCD,
								eFieldsToApplyToTransaction,
								ref nVELTARIXNumber,
								ref scMsgList);

							AppDesktop.m_nInactivityTimerTicks = 0;

							switch(retCode)
							{
								case ConnexionUISchema.statusCode.ok:
									bSuccessfulUpdate = true;
									// On success only the session, lock, checksum and final-action
									// state are updated. The holdings fields are not touched.
									catRecord.EditSessionId = sEditSessionID;
									catRecord.Locked = bLocked;
									catRecord.CheckSum = sCheckSum;
									catRecord.FinalActionPerformed = true;

									if(bSetAsDefaultCD)
									{
										m_parentForm.m_UserInfo.DefaultAuthConstantDataName = ((CatRecord)((AuthCDRecord)catRecord)).CDName;
										m_parentForm.m_UserInfo.ApplyAuthConstantDataRule = eFieldsToApply;

										// update auth CDList so that it will refetch since
										// the contents have just changed
										CatListCD list = (CatListCD)m_parentForm.m_ListManager.GetList(HitList.ListType.AuthConstantData);
										if(list != null)
											list.DefaultCDName = ((CatRecord)((AuthCDRecord)catRecord)).CDName;
									}

									nVELTARIXNumber = 0;

									if(bCloseRecord)
										m_parentForm.m_RecordManager.RemoveRecord(catRecord);

									break;

								case ConnexionUISchema.statusCode.network_failed:
									ProcessWebErrors(bDisplayMessages);
									break;

								default:
									if(retCode == ConnexionUISchema.statusCode.outdatedRecord)
									{
										((CatRecord)((AuthCDRecord)catRecord)).CDName = "";
										if(sEditSessionID != null)
											catRecord.EditSessionId = sEditSessionID;
										if(bDisplayMessages)
										{
											DisplayErrorMessage(scMsgList);
										}
									}
									else
									{
										if(sEditSessionID != null)
											catRecord.EditSessionId = sEditSessionID;
										if(bDisplayMessages)
										{
											DisplayErrorMessage(scMsgList);
										}
									}
									break;
							}
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
				Cursor.Current = Cursors.Default;
			}

			return bSuccessfulUpdate;
		}

		/// <returns>true if the request succeeded; otherwise, false</returns>
		public bool Delete(CatRecord catRecord, bool bDisplayMessages)
		{
			// By default the master lock is released together with the delete.
			return Delete(catRecord, bDisplayMessages, true);
		}

		public bool Delete(CatRecord catRecord, bool bDisplayMessages, bool bReleaseMasterLock)
		{
			bool bResult						= false;
			string sEditSessionID				= null;
			string sReplaceDate					= null;
			string sCheckSum					= null;
			bool bLocalLocked					= false;
			StringCollection scMsgList			= null;
			object record						= null;
			int nHoldings						= 0;
			bool bHeld							= false;
			bool bLocalHoldings					= false;
			bool bLocked						= false;

			if(!LoggedOn)
				return false;

			if(m_parentForm == null)
				return bResult;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					record = m_parentForm.m_RecordManager.GetActiveSchemaRecord(catRecord);
					if((record != null) && (catRecord != null))
					{
						long nVELTARIXNumber = catRecord.GetVELTARIXNumber();
						sReplaceDate = catRecord.GetReplaceDate();
						sCheckSum = catRecord.CheckSum;
						sEditSessionID = catRecord.EditSessionId;
						nHoldings = catRecord.HoldingsCount;
						bHeld = catRecord.Held;
						bLocalHoldings = catRecord.LocalHoldingsIndicator;
						bLocked = catRecord.Locked;

						ConnexionUISchema.statusCode retCode = DataLib.HostUI.Delete
							(	m_parentForm.m_UserInfo.SessionID,
								Db.GetHostDbType(catRecord.DatabaseID),
								nVELTARIXNumber,
								bReleaseMasterLock,
								ref record,
								sReplaceDate,
								ref sCheckSum,
								ref sEditSessionID,
								ref nHoldings,
								ref bHeld,
								ref bLocalHoldings,
								ref bLocked,
								ref bLocalLocked,
								ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								catRecord.HoldingsCount = nHoldings;
								catRecord.Held = bHeld;
								catRecord.LocalHoldingsIndicator = bLocalHoldings;
								catRecord.Locked = bLocked;
								catRecord.CheckSum = sCheckSum;
								catRecord.EditSessionId = sEditSessionID;
								catRecord.FinalActionPerformed = true;
								bResult = true;
								break;

							// The record was deleted but had dependent institution records. This
							// is still treated as success, and the user may choose to delete
							// holdings on the master as well, with "No" as the default.
							case ConnexionUISchema.statusCode.cannotSuppressRecordWithIRDependents:
								catRecord.HoldingsCount = nHoldings;
								catRecord.Held = bHeld;
								catRecord.LocalHoldingsIndicator = bLocalHoldings;
								catRecord.Locked = bLocked;
								catRecord.CheckSum = sCheckSum;
								catRecord.EditSessionId = sEditSessionID;
								catRecord.FinalActionPerformed = true;
								bResult = true;
								if(bDisplayMessages)
								{
									// The prompt is the DeletedLastIRPrompt text with the master
									// control number put into its {0} slot by string.Format.
									string promptMsg = string.Format(	AppDesktop.m_MessageResourceMgr.GetString(
																		"DeletedLastIRPrompt",
																		AppDesktop.m_ci),
																		catRecord.MasterVELTARIXNumber);

									if(MessageBox.Show(	m_parentForm,
														promptMsg,
														m_parentForm.AppName,
														MessageBoxButtons.YesNo,
														MessageBoxIcon.Question,
														MessageBoxDefaultButton.Button2) == DialogResult.Yes)
									{
										// A one-element array is sent, so the batch holdings
										// request covers only the master record.
										string [] veltarixNumArray = new string[1];
										veltarixNumArray[0] = catRecord.MasterVELTARIXNumber;
										ConnexionUISchema.batchHoldings[] batchHoldingResults = null;
										// Holdings on the master are deleted with the local bib
										// and local data flags set. The local-data flags are
										// always false.
										if(DataLib.HostUI.BatchHoldings( m_parentForm.m_UserInfo.SessionID,
																veltarixNumArray,
																UtilityLib.Utility.FinalActions.DeleteHoldings,
																true,	//bLBDs
																true,	//bLDRs
																false,	//bUCL
																false,	//bLCL
																out batchHoldingResults,
																out scMsgList)
														!= ConnexionUISchema.statusCode.ok)
										{
											if(scMsgList.Count > 0)
												DisplayErrorMessage(scMsgList);
										}
									}
								}

								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								if(sEditSessionID != null)
									catRecord.EditSessionId = sEditSessionID;
								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool ShowByStatus( ConnexionUISchema.databaseId nDatabaseId,
									bool bDisplayMessages,
									out ConnexionUISchema.byStatusSingle[] bySingle,
									out ConnexionUISchema.byStatusDouble byDouble)
		{
			// Both outputs start as null and are filled by ref. On failure they keep whatever the
			// server left in them.
			bool bResult			= false;
			StringCollection scMsgList		= null;

			bySingle				= null;
			byDouble				= null;

			if(!LoggedOn)
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();
				ConnexionUISchema.statusCode retCode =
					DataLib.HostUI.ShowByStatus(
					m_parentForm.m_UserInfo.SessionID,
					nDatabaseId,
					ref bySingle,
					ref byDouble,
					ref scMsgList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						bResult = true;
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
							DisplayErrorMessage(scMsgList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool Export(bool bDisplayMessages, out byte[] abMarcRecord)
		{
			bool bResult						= false;
			HostRecordData hostRecordData				= new HostRecordData();
			abMarcRecord							= null;
			StringCollection scValidationErrList		= null;
			StringCollection scMsgList				= null;

			if(!LoggedOn)
				return false;

			if(m_parentForm == null)
				return bResult;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					// This method always works on the active record, not on a record passed in.
					CatRecord record	= m_parentForm.m_RecordManager.GetActiveRecord();
					m_parentForm.m_RecordManager.GetSchemaRecord(record, ref hostRecordData);
					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						if(m_ErrorMessageDlg != null)
						{
							m_ErrorMessageDlg.Close();
							m_ErrorMessageDlg = null;
						}

						ConnexionUISchema.statusCode retCode = DataLib.HostUI.Export(
							m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(record.DatabaseID),
							hostRecordData,
							out abMarcRecord,
							out scValidationErrList,
							out scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								record.ExportStatus						= Utility.ActionsStatus.IsAvailable;
								record.SetEditorModifiedIndicatorsOff();
								record.CheckSum							= hostRecordData.sCheckSum;
								record.EditSessionId					= hostRecordData.sEditSessionID;
								record.HoldingsCount					= hostRecordData.nHoldings;
								record.Held								= hostRecordData.bHeld;
								record.LocalHoldingsIndicator			= hostRecordData.bHasLocalHoldings;
								record.Locked							= hostRecordData.bLocked;
								record.FinalActionPerformed				= true;

								// An ok status alone is not enough. The method returns true only
								// when the server also sent the record bytes.
								if(abMarcRecord != null)
									bResult = true;
								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								record.ExportStatus = Utility.ActionsStatus.IsFailed;
								if(hostRecordData.sEditSessionID != null)
									record.EditSessionId = hostRecordData.sEditSessionID;

								if(bDisplayMessages)
								{
									if(        (scValidationErrList != null)
										    && (scValidationErrList.Count > 0) )
									{
										m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
										m_ErrorMessageDlg.MdiParent = m_parentForm;
										m_ErrorMessageDlg.Show();
									}

									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool ClearEditSessionID( bool bDisplayMessages)
		{
			bool bResult				= true;
			StringCollection scMsgList				= null;

			if(m_parentForm == null)
				return false;

			// This overload works on the active record. A record with no edit session makes no
			// request and returns true.
			if(m_parentForm.m_RecordManager != null)
			{
				CatRecord catRecord = m_parentForm.m_RecordManager.GetActiveRecord();
				if((catRecord != null) && (catRecord.EditSessionId != null))
				{
					// Edit sessions exist only for records from the server. A workform that is not
					// a save file has none to cancel.
					if(     !catRecord.IsWorkform()
						 || catRecord.IsSavefileRecord() )
					{
						ConnexionUISchema.databaseId	DatabaseID = Db.GetHostDbType(catRecord.DatabaseID);
					
						try
						{
							m_parentForm.DisableAllMenuItems();
							Cursor.Current = Cursors.WaitCursor;

							DataLib.HostUI.CancelRequest(
								m_parentForm.m_UserInfo.SessionID,
								DatabaseID,
								catRecord.EditSessionId,
								ref scMsgList);

							// The local edit session ID is cleared whatever the cancel request
							// returns. Both overloads always return true.
							catRecord.EditSessionId = null;

							bResult = true;

							AppDesktop.m_nInactivityTimerTicks = 0;
						}
						finally
						{
							Cursor.Current = Cursors.Default;
							m_parentForm.EnableMenuItems();
						}
					}
				}
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool ClearEditSessionID( bool bDisplayMessages, CatRecord catRecord)
		{
			bool bResult				= true;
			StringCollection scMsgList				= null;

			if(m_parentForm == null)
				return false;

			if((m_parentForm.m_RecordManager != null) && (catRecord != null))
			{
				if(     !catRecord.IsWorkform()
					 || catRecord.IsSavefileRecord() )
				{
					// This overload also skips empty IDs, not only null ones, and it does not set
					// the wait cursor.
					if(catRecord.EditSessionId != null && catRecord.EditSessionId != "")
					{
						ConnexionUISchema.databaseId	DatabaseID = Db.GetHostDbType(catRecord.DatabaseID);

						try
						{
							m_parentForm.DisableAllMenuItems();

							DataLib.HostUI.CancelRequest(
								m_parentForm.m_UserInfo.SessionID,
								DatabaseID,
								catRecord.EditSessionId,
								ref scMsgList);

							catRecord.EditSessionId = null;

							bResult = true;

							AppDesktop.m_nInactivityTimerTicks = 0;
						}
						finally
						{
							m_parentForm.EnableMenuItems();
						}
					}
				}
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool ControlAllHeadings(bool bDisplayMessages)
		{
			bool bResult						= false;
			object record						= null;

			StringCollection scMsgList			= null;

			string sReplaceDate					= null;
			string sCheckSum					= null;

			string sEditSessionID				= null;
			int nHoldings						= 0;
			bool bHeld							= false;
			bool bLocalHoldings					= false;
			bool bLocked						= false;
			bool bLocalLocked					= false;
			long nVELTARIXNumber					= -1;

			// The early returns sit inside the try block, so the finally block runs on them too.
			try
			{
				if(!LoggedOn)
					return false;

				if(m_parentForm == null)
				    return bResult;

				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					CatRecord catRecord = m_parentForm.m_RecordManager.GetActiveRecord();
					record = m_parentForm.m_RecordManager.GetActiveSchemaRecord();
					// The (object) cast compares references, so any == operator that CatRecord may
					// define is not used.
					if(record != null && (object)catRecord != null)
					{
						nVELTARIXNumber = catRecord.GetVELTARIXNumber();
						sReplaceDate = catRecord.GetReplaceDate();
						sCheckSum = catRecord.CheckSum;
						sEditSessionID = catRecord.EditSessionId;
						nHoldings = catRecord.HoldingsCount;
						bHeld = catRecord.Held;
						bLocalHoldings = catRecord.LocalHoldingsIndicator;
						bLocked = catRecord.Locked;


						ConnexionUISchema.statusCode retCode = DataLib.HostUI.ControlAllHeading(m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(catRecord.DatabaseID),
							nVELTARIXNumber,
							ref record,
							sReplaceDate,
							ref sCheckSum,
							ref sEditSessionID,
							ref nHoldings,
							ref bHeld,
							ref bLocalHoldings,
							ref bLocked,
							ref bLocalLocked,
							ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								if(record != null)
								{
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(record, (int)catRecord.DatabaseID);
									// After controlling headings the record is marked modified, so
									// that it will be saved.
									catRecord.Modified = true;                  // defect 865/performance bug fix
								}
								catRecord.CheckSum = sCheckSum;
								catRecord.EditSessionId = sEditSessionID;
								catRecord.HoldingsCount = nHoldings;
								catRecord.Held = bHeld;
								catRecord.LocalHoldingsIndicator = bLocalHoldings;
								catRecord.Locked = bLocked;

								catRecord.AddCallNumberField();

								catRecord.ResetEditorFields(true);
								bResult = true;
								// On ok, messages are shown only when the server set the
								// local-locked flag.
								if(bLocalLocked && bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								if(sEditSessionID != null)
									catRecord.EditSessionId = sEditSessionID;

								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool ControlHeading(
										bool bDisplayMessages,
										ref ConnexionUISchema.AuthControlRecType controlRecType,
										out ConnexionUISchema.AuthControlRowType[] controlRowType,
										out string sBaseURL,
										out string sURL,
										out bool bExactMatch,
										out bool bUnqualifiedName)
		{
			bool bResult						= false;
			StringCollection scMsgList			= null;

			bUnqualifiedName					= false;
			bExactMatch							= false;
			controlRowType						= null;
			sBaseURL							= null;
			sURL								= null;

			try
			{
				if(!LoggedOn)
					return false;

				if(m_parentForm == null)
					return bResult;

				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					CatRecord catRecord = m_parentForm.m_RecordManager.GetActiveRecord();
					if((object)catRecord != null)
					{
						// The heading data travels entirely in the ref parameters. The active
						// record supplies only its database type.
						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.ControlSingleHeading(
							m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(catRecord.DatabaseID),
							ref controlRecType,
							ref controlRowType,
							ref sBaseURL,
							ref sURL,
							ref bExactMatch,
							ref bUnqualifiedName,
							ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								bResult = true;
								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		public bool FinalizeHeading(bool bDisplayMessages,
									  ref ConnexionUISchema.AuthControlRecType controlRecType,
									  ref ConnexionUISchema.AuthControlFinalizeType controlFinalizeType)
		{
			bool bResult					= false;
			StringCollection scMsgList		= null;

			try
			{
				if(!LoggedOn)
					return false;

				if(m_parentForm == null)
					return bResult;

				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					CatRecord catRecord = m_parentForm.m_RecordManager.GetActiveRecord();
					if((object)catRecord != null)
					{
						// As in ControlHeading, only the database type of the active record is
						// used. The heading data goes by ref.
						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.FinalizeControlledHeading(
							m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(catRecord.DatabaseID),
							ref controlRecType,
							ref controlFinalizeType,
							ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								bResult = true;
								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		private void DisplayErrorMessage(StringCollection scErrList)
		{
			// GroupErrorMessages returns the general text for an empty list, so a box appears
			// unless that resource text is itself null.
			string errMessage = GroupErrorMessages(scErrList);

			if(errMessage != null)
				MessageBox.Show(m_parentForm, errMessage, Client.app.AppName);
		}

		/// <summary>
		/// Joins messages with CRLF. A null or empty list gives the general error text instead, so
		/// a message is always shown. For example, {"A","B"} becomes "A\r\nB".
		/// </summary>
		private string GroupErrorMessages(StringCollection scErrList)
		{
			string errMessage = null;
			if(scErrList != null && scErrList.Count > 0)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				bool bFirst = true;
				foreach(string errText in scErrList)
				{
					if(!bFirst)
						sb.Append("\r\n");

					sb.Append(errText);
					bFirst = false;
				}

				errMessage = sb.ToString();
			}
			else
			{
				errMessage = m_sGeneralError;
			}

			return errMessage;
		}		
		
		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool GetHoldingsInfo(ConnexionUISchema.holdingsType type,
										bool bDisplayMessages,
										out string sBibText,
										out int nHoldings,
										out bool bHeld,
										out bool bLocalHoldings,
										out ConnexionUISchema.displayHoldingsResponseHoldingsInfo[] holdingsInfo)
		{
			bool bResult			= false;
			StringCollection scMsgList		= null;
			long nVELTARIXNumber = 0;

			sBibText				= null;
			bHeld					= false;
			bLocalHoldings			= false;
			nHoldings				= 0;
			holdingsInfo			= null;

			if(!LoggedOn)
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					CatRecord record	= m_parentForm.m_RecordManager.GetActiveRecord();

					if(record != null)
					{
						nVELTARIXNumber = record.GetVELTARIXNumber();

						ConnexionUISchema.databaseId	DatabaseID = Db.GetHostDbType(record.DatabaseID);

						ConnexionUISchema.statusCode retCode = DataLib.HostUI.GetHoldingsInfo(
							m_parentForm.m_UserInfo.SessionID,
							DatabaseID,
							type,
 							nVELTARIXNumber,
							ref sBibText,
							ref nHoldings,
							ref bHeld,
							ref holdingsInfo,
							ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
							{
								string sISBNOrISSN = "";

								// The ok branch assumes that the active record is a bibliographic
								// record. If an ISBN/ISSN is found, it is put before the text with
								// a <br>.
								BibRecord primaryBibRecord = (BibRecord)record;
								primaryBibRecord.GetBriefListTitle(ref sISBNOrISSN);

								// For example, an ISBN text of "0123" and a bib text of "Title"
								// give "0123<br>Title". With no ISBN/ISSN the text is left as the
								// server sent it.
								if(sISBNOrISSN != "")
									sBibText = sISBNOrISSN + "<br>" + sBibText;

								bResult = true;
								break;
							}

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool SetAsDefaultBibCDRecord(Utility.ApplyConstantDataFields eFieldsToApply,
			bool bDisplayMessages)
		{
			bool									bResult			= false;
			string									sEditSessionID	= null;
			string									sReplaceDate	= null;
			string									sCheckSum		= null;
			StringCollection							scMsgList		= null;
			object									record			= null;
			CDRule							eFieldsToApplyToTransaction		= CDRule._addValuesWhenBlank;

			if(!LoggedOn || (m_parentForm == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					// This uses the same mapping as the save methods. Unknown values fall back to
					// add-when-blank.
					switch(eFieldsToApply)
					{
						case Utility.ApplyConstantDataFields.eApplyNone:
							eFieldsToApplyToTransaction = CDRule._doNotApplyValues;
							break;
											
						case Utility.ApplyConstantDataFields.eApplyBlanks:
							eFieldsToApplyToTransaction = CDRule._addValuesWhenBlank;
							break;
	
						case Utility.ApplyConstantDataFields.eApplyAll:
							eFieldsToApplyToTransaction = CDRule._replaceExistingValues;
							break;

						default:
							eFieldsToApplyToTransaction = CDRule._addValuesWhenBlank;
							break;
					}

					// The active record is cast to BibCDRecord, so the caller is expected to have
					// a bibliographic constant-data record active.
					BibCDRecord pCurrentDefaultCDRec =
						(BibCDRecord)m_parentForm.m_RecordManager.GetActiveRecord();

					record = m_parentForm.m_RecordManager.GetActiveSchemaRecord();
					if(record != null && pCurrentDefaultCDRec != null)
					{
						sReplaceDate = ((CatRecord)pCurrentDefaultCDRec).GetReplaceDate();
						sCheckSum = ((CatRecord)pCurrentDefaultCDRec).CheckSum;
						sEditSessionID = ((CatRecord)pCurrentDefaultCDRec).EditSessionId;

						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.SetDefaultBibCDName(
								m_parentForm.m_UserInfo.SessionID,
								Db.GetHostDbType(((CatRecord)pCurrentDefaultCDRec).DatabaseID),
								record,
								((CatRecord)pCurrentDefaultCDRec).MyStatus.ToString(),
								sReplaceDate,
								ref sCheckSum,
								ref sEditSessionID,
								eFieldsToApplyToTransaction,
								ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								((CatRecord)pCurrentDefaultCDRec).HoldingsCount	= 0;
								((CatRecord)pCurrentDefaultCDRec).Held				= false;
								((CatRecord)pCurrentDefaultCDRec).EditSessionId	= sEditSessionID;
								((CatRecord)pCurrentDefaultCDRec).CheckSum		= sCheckSum;
								bResult = true;

								// On success, UserInfo and the cached constant-data list both take
								// the record's name. The record's holdings count is set to 0 and
								// Held to false.
								m_parentForm.m_UserInfo.DefaultBibConstantDataName = ((CatRecord)pCurrentDefaultCDRec).CDName;
								m_parentForm.m_UserInfo.ApplyBibConstantDataRule = eFieldsToApply;

								// update bib CDList so that it will refetch since
								// the contents have just changed
								{
									CatListCD list = (CatListCD)m_parentForm.m_ListManager.GetList(HitList.ListType.BibConstantData);
									if(list != null)
										list.DefaultCDName = ((CatRecord)pCurrentDefaultCDRec).CDName;
								}

								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								if(sEditSessionID != null)
									((CatRecord)pCurrentDefaultCDRec).EditSessionId = sEditSessionID;
								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool SetAsDefaultAuthCDRecord(Utility.ApplyConstantDataFields eFieldsToApply,
			bool bDisplayMessages)
		{
			bool												bResult							= false;
			string												sEditSessionID					= null;
			StringCollection										scMsgList						= null;
			object												record							= null;
			AuthCDRule								eFieldsToApplyToTransaction				= AuthCDRule._addValuesWhenBlank;

			if(!LoggedOn || (m_parentForm == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					switch(eFieldsToApply)
					{
						case Utility.ApplyConstantDataFields.eApplyNone:
							eFieldsToApplyToTransaction = AuthCDRule._doNotApplyValues;
							break;
											
						case Utility.ApplyConstantDataFields.eApplyBlanks:
							eFieldsToApplyToTransaction = AuthCDRule._addValuesWhenBlank;
							break;
	
						case Utility.ApplyConstantDataFields.eApplyAll:
							eFieldsToApplyToTransaction = AuthCDRule._replaceExistingValues;
							break;

						default:
							eFieldsToApplyToTransaction = AuthCDRule._addValuesWhenBlank;
							break;
					}

					AuthCDRecord pCurrentDefaultCDRec =
						(AuthCDRecord)m_parentForm.m_RecordManager.GetActiveRecord();

					record = m_parentForm.m_RecordManager.GetActiveSchemaRecord();
					if(record != null && pCurrentDefaultCDRec != null)
					{
						((CatRecord)pCurrentDefaultCDRec).GetReplaceDate();
						// Only the edit session goes out by ref. This authority request sends no
						// replace date, checksum or status.
						sEditSessionID = ((CatRecord)pCurrentDefaultCDRec).EditSessionId;

						ConnexionUISchema.statusCode retCode =
							DataLib.HostUI.SetDefaultAuthCDName(
								m_parentForm.m_UserInfo.SessionID,
								Db.GetHostDbType(((CatRecord)pCurrentDefaultCDRec).DatabaseID),
								record,
								ref sEditSessionID,
								eFieldsToApplyToTransaction,
								ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								((CatRecord)pCurrentDefaultCDRec).EditSessionId	= sEditSessionID;
								bResult = true;

								m_parentForm.m_UserInfo.DefaultAuthConstantDataName = ((CatRecord)pCurrentDefaultCDRec).CDName;
								m_parentForm.m_UserInfo.ApplyAuthConstantDataRule = eFieldsToApply;

								// update auth CDList so that it will refetch since
								// the contents have just changed
								{
									CatListCD list = (CatListCD)m_parentForm.m_ListManager.GetList(HitList.ListType.AuthConstantData);
									if(list != null)
										list.DefaultCDName = ((CatRecord)pCurrentDefaultCDRec).CDName;
								}

								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								break;

							default:
								if(sEditSessionID != null)
									((CatRecord)pCurrentDefaultCDRec).EditSessionId = sEditSessionID;
								if(bDisplayMessages)
								{
									DisplayErrorMessage(scMsgList);
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		private bool DisplayRecord(CatRecord catRecord, bool bDisplayMessages)
		{
			bool bResult			= false;

			// Always returns false. Callers do not rely on the result.
			if(catRecord == null || m_parentForm == null)
				return false;

			//
			// open new record form, show record
			//
			m_parentForm.InitRecordManager();
			// InitRecordManager runs first, so a manager exists for AddRecord. If it still cannot
			// be built, the record is not added.
			if(m_parentForm.m_RecordManager != null)
				m_parentForm.m_RecordManager.AddRecord(catRecord);

			return bResult;
		}

		public void ReportExportBilling(CatRecord rec, bool bDisplayMessages)
		{
			StringCollection scMsgList			= null;

			if(!LoggedOn || (m_parentForm == null))
				return;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(       (m_parentForm.m_UserInfo != null)
						&& (rec != null) )
				{
					// The control number is sent as text, with the record's import value and
					// institution symbol. An ok reply shows nothing.
					ConnexionUISchema.statusCode retCode = DataLib.HostUI.ReportExportBilling(
						m_parentForm.m_UserInfo.SessionID,
						Db.GetHostDbType(rec.DatabaseID),
						rec.GetVELTARIXNumber().ToString(),
						rec.ImportValue,
						rec.InstSymbol,
						ref scMsgList);

					if(retCode != ConnexionUISchema.statusCode.ok)
					{
						if(bDisplayMessages)
						{
							DisplayErrorMessage(scMsgList);
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}
		}

		public void ReportLocalExports(bool bDisplayMessages)
		{
			StringCollection scMsgList			= null;

			if(!LoggedOn || (m_parentForm == null))
				return;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_UserInfo != null)
				{
					string[,] asBibData = null;
					string[,] asAuthData = null;

					// Without a local database UI, both arrays stay null and are still sent to the
					// server.
					if(m_parentForm.m_LocalDbUI != null)
						m_parentForm.m_LocalDbUI.GetExportData(out asBibData, out asAuthData, bDisplayMessages);

					ConnexionUISchema.statusCode retCode = DataLib.HostUI.ReportLocalExports(
						m_parentForm.m_UserInfo.SessionID,
						asBibData,
						asAuthData,
						out scMsgList);

					if(retCode == ConnexionUISchema.statusCode.ok)
					{
						if(bDisplayMessages)
							DisplayExportReport(asBibData, asAuthData);
					}
					else
					{
						if(bDisplayMessages)
							DisplayErrorMessage(scMsgList);
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}
		}

		private void DisplayExportReport(string[,] asBibData, string[,] asAuthData)
		{
			int nBib = 0;
			int nAuth = 0;
			if(asBibData != null)
				nBib = asBibData.GetLength(0);

			if(asAuthData != null)
				nAuth = asAuthData.GetLength(0);

			// Nothing is shown when no records were exported. Otherwise there is one line per
			// type. For example, 3 bib records gives the header, then "3" followed by the bib
			// message text.
			if(nBib > 0 || nAuth > 0)
			{
				string msg1 = null;
				string msg = AppDesktop.m_MessageResourceMgr.GetString("ExportBillingMsg", AppDesktop.m_ci) + "\r\n";

				if(nBib > 0)
				{
					msg1 = AppDesktop.m_MessageResourceMgr.GetString("ExportBillingBibMsg", AppDesktop.m_ci);
					// The count and the resource text are joined with no separator between them.
					msg += "\r\n" + nBib.ToString() + msg1;
				}

				if(nAuth > 0)
				{
					msg1 = AppDesktop.m_MessageResourceMgr.GetString("ExportBillingAuthMsg", AppDesktop.m_ci);
					msg += "\r\n" + nAuth.ToString() + msg1;
				}

				MessageBox.Show( m_parentForm,
								msg, 
								Client.app.AppName );
			}
		}

		/// <summary>
		/// sends request to VELTARIX to reset timeout
		/// </summary>
		public bool ResetSessionTimeout()
		{
			bool bResult				= false;
			StringCollection scMsgList				= null;

			// No logon check is made here. The caller must have an active session.
			ConnexionUISchema.statusCode retCode = DataLib.HostUI.ResetSessionTimer(
				m_parentForm.m_UserInfo.SessionID,
				ref scMsgList);

			// This method has no display flag, so network and server errors are always shown.
			switch(retCode)
			{
				case ConnexionUISchema.statusCode.ok:
				bResult = true;
				break;

				case ConnexionUISchema.statusCode.network_failed:
				ProcessWebErrors(true);
				break;

				default:
				DisplayErrorMessage(scMsgList);
				break;
			}
			
			return bResult;
		}

		public bool ImportAFile(	string sFileName,
									bool bApplyAuthCD,
									bool bApplyBibCD,
									string sMyStatus,
									bool bDisplayMessages)
		{
			bool bResult				= false;
			int nbr_auth					= 0;
			int nbr_bib						= 0;
			StringCollection scMsgList				= null;

			if(!LoggedOn)
				return false;

			if(m_parentForm == null)
			    return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				ConnexionUISchema.statusCode retCode =
					DataLib.HostUI.ImportAFile( m_parentForm.m_UserInfo.SessionID,
												sFileName,
												bApplyAuthCD,
												bApplyBibCD,
												sMyStatus,
												ref nbr_auth,
												ref nbr_bib,
												ref scMsgList);

				// The form cursor is reset once the request returns, whatever the status.
				m_parentForm.Cursor = Cursors.Default;
				AppDesktop.m_nInactivityTimerTicks = 0;

				if(retCode == ConnexionUISchema.statusCode.ok)
				{
					if(bDisplayMessages)
					{
							string msg_bib =
								AppDesktop.m_MessageResourceMgr.GetString(
								"BibImported",
								AppDesktop.m_ci);
							string msg_auth =
								AppDesktop.m_MessageResourceMgr.GetString(
								"AuthImported",
								AppDesktop.m_ci);

							// For example, 2 authority records and 5 bib records give two lines:
							// the authority text, a space and 2, then the bib text, a space and 5.
							MessageBox.Show( 
								m_parentForm,
								msg_auth + " " + nbr_auth.ToString() + "\r\n" +
								msg_bib + " " + nbr_bib.ToString(),
								Client.app.AppName );
					}
					bResult = true;
				}
				else
				{
					if(bDisplayMessages)
					{
						DisplayErrorMessage(scMsgList);
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}
		
		/// <summary>
		/// Send a message to VELTARIX, use ContactVELTARIXDlg to collect the input parameters
		/// </summary>
		public bool ContactVELTARIX(ContactVELTARIXDlg ContactDlg, bool bDisplayMessages)
		{
			bool bResult				= false;
			StringCollection scMsgList				= null;

			if(!LoggedOn)
				return false;

			if(ContactDlg == null || m_parentForm == null)
			    return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				// Every value is read from the dialog's properties and passed on as it is.
				ConnexionUISchema.statusCode retCode =
					DataLib.HostUI.ContactVELTARIX(m_parentForm.m_UserInfo.SessionID,
					ContactDlg.Message,
					ContactDlg.ContactEmail,
					ContactDlg.ContactName,
					ContactDlg.ContactPhone,
					ContactDlg.CopyMe,
					ContactDlg.AnyEmail,
					ContactDlg.PhoneMe,
					ContactDlg.TypeOfMessage,
					ContactDlg.Recipient,
					ref scMsgList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				if(retCode == ConnexionUISchema.statusCode.ok)
				{
					bResult = true;
				}
				else
				{
					if(bDisplayMessages)
					{
						DisplayErrorMessage(scMsgList);
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		public bool ReportError(ReportErrorDlg ReportDlg, bool bDisplayMessages)
		{
			bool bResult						= false;
			HostRecordData hostRecordData				= new HostRecordData();
			short nErrorMessages				= -1;
			StringCollection scMsgList					= null;
			StringCollection scValidationErrList		= null;
			bool bLongTermLock					= false;
			bool bResetMasterRecordLock			= false;

			if(!LoggedOn || (m_parentForm == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					CatRecord record	= m_parentForm.m_RecordManager.GetActiveRecord();
					m_parentForm.m_RecordManager.GetSchemaRecord(record, ref hostRecordData);
					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						if(m_ErrorMessageDlg != null)
						{
							m_ErrorMessageDlg.Close();
							m_ErrorMessageDlg = null;
						}

						// A locally saved, locked authority record sends its lock state, so the
						// server can keep or reset the master lock.
						if(        record.IsAuthRecord()
								&& record.IsSavedLocally()
								&& record.Locked   )
						{
							bLongTermLock = record.LongTermLock;
							bResetMasterRecordLock = true;
						}

						ConnexionUISchema.statusCode retCode = DataLib.HostUI.ReportError(
							m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(record.DatabaseID),
							hostRecordData,
							bLongTermLock,
							bResetMasterRecordLock,
							ReportDlg.VELTARIXSymbol,
							ReportDlg.UserName,
							ReportDlg.UserEmail,
							ReportDlg.CopyMe,
							ReportDlg.Message,
							out scValidationErrList,
							out scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								nErrorMessages								= 0;

								if (hostRecordData.record != null)
								{
									// This ReplaceActiveRecord overload takes only the record
									// object and the database type.
									record = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData.record, (int)record.DatabaseID);
								}

								record.ReportErrorStatus					= Utility.ActionsStatus.IsAvailable;
								record.EditSessionId						= hostRecordData.sEditSessionID;
								record.HoldingsCount						= hostRecordData.nHoldings;
								record.Held									= hostRecordData.bHeld;
								record.LocalHoldingsIndicator				= hostRecordData.bHasLocalHoldings;
								record.Locked								= hostRecordData.bLocked;
								record.CheckSum								= hostRecordData.sCheckSum;
								record.Modified								= hostRecordData.bModified;
								record.FinalActionPerformed					= true;
								bResult = true;
								break;

							case ConnexionUISchema.statusCode.network_failed:
								ProcessWebErrors(bDisplayMessages);
								if(record != null)
									record.FinalActionPerformed			= false;
								break;

							default:
								record.ReportErrorStatus					= Utility.ActionsStatus.IsFailed;

								if(scValidationErrList != null)
								{
									nErrorMessages = (short)scValidationErrList.Count;
								}
								
								if(hostRecordData.sEditSessionID != null)
									record.EditSessionId = hostRecordData.sEditSessionID;

								if(bDisplayMessages)
								{
									if(nErrorMessages > 0)
									{
										// Errors, if any, are reported after this command - 
										// either as a top level message, or from the record
										// parser.  In our case, we will see errors from 
										// the record parser, so we need to get the record
										// back - even if it changed.
										if (hostRecordData.record != null)
										{
											record = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData.record, (int)record.DatabaseID);
											record.HoldingsCount = hostRecordData.nHoldings;
											record.Held = hostRecordData.bHeld;
											record.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
											record.Locked = hostRecordData.bLocked;
											record.Modified = hostRecordData.bModified;
											record.FinalActionPerformed				= false;
										}



										m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
										m_ErrorMessageDlg.MdiParent = m_parentForm;
										m_ErrorMessageDlg.Show();
									}

									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
										nErrorMessages = -1;
									}
								}
								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}
			
			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool AddToAuthorityFile(ref CatRecord catRecord,
										out string sMessage,
										out StringCollection scValidationErrList)
		{
			sMessage					= ""; // out parameter
			// This overload forwards with display off and returns the text through sMessage.
			return AddToAuthorityFile(	ref catRecord, 
										false	,
										out sMessage,
										out scValidationErrList );
		}

		public bool AddToAuthorityFile(ref CatRecord catRecord ,
										bool bDisplayMessages,
										out StringCollection scValidationErrList)
		{
			string	sMessage		= ""; // out parameter
			return AddToAuthorityFile(	ref catRecord, 
										bDisplayMessages ,
										out sMessage,
										out scValidationErrList );
		}

		public bool AddToAuthorityFile(ref CatRecord catRecord ,
										bool bDisplayMessages,
										out string sMessage,
										out StringCollection scValidationErrList)
		{
			bool bSuccessfulRequest				= false;

			HostRecordData hostRecordData				= new HostRecordData();
			scValidationErrList					= null;
			StringCollection scMsgList					= null;
			sMessage							= "";

			if(m_parentForm == null)
				return false;
				
			// Only authority workforms can be added. Other records return false without a request.
			if(!LoggedOn 
				|| !catRecord.IsAuthRecord() || !catRecord.IsWorkform())
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);

					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						bool bErrorMessage = false;

						ConnexionUISchema.statusCode retCode = DataLib.HostUI.AddToAuthorityFile(
							m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(catRecord.DatabaseID),
							hostRecordData,
							ref bErrorMessage,
							ref scValidationErrList,
							ref scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
								if (hostRecordData.record != null)
								{
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
								}
								// On success, Add to AF becomes available and Submit is hidden.
								catRecord.AddToAFStatus						= Utility.ActionsStatus.IsAvailable;
								catRecord.SubmitStatus						= Utility.ActionsStatus.IsHidden;
								catRecord.EditSessionId						= hostRecordData.sEditSessionID;
								catRecord.CheckSum							= hostRecordData.sCheckSum;
								catRecord.Locked							= hostRecordData.bLocked;
								catRecord.FinalActionPerformed				= true;
								bSuccessfulRequest					= true;

								if(bDisplayMessages)
								{
									if(bErrorMessage)
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								break;

							case ConnexionUISchema.statusCode.network_failed:
								sMessage = ProcessWebErrors(bDisplayMessages);
								if(catRecord != null)
									catRecord.FinalActionPerformed			= false;
								break;

							default:
								// On failure, the action flags change only when the server
								// returned a record.
								if (hostRecordData.record != null)
								{
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData, catRecord, (int)catRecord.DatabaseID);
									catRecord.EditSessionId						= hostRecordData.sEditSessionID;
									catRecord.Locked							= hostRecordData.bLocked;
									catRecord.CheckSum							= hostRecordData.sCheckSum;
									catRecord.Modified							= hostRecordData.bModified;
									catRecord.FinalActionPerformed				= false;
									catRecord.AddToAFStatus						= Utility.ActionsStatus.IsFailed;
									catRecord.SubmitStatus						= Utility.ActionsStatus.IsHidden;
									catRecord.ValidateStatus					= Utility.ActionsStatus.IsHidden;
								}

								if(hostRecordData.sEditSessionID != null)
									catRecord.EditSessionId = hostRecordData.sEditSessionID;

								if(bDisplayMessages)
								{
									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								else
									sMessage = GroupErrorMessages(scMsgList);

								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bSuccessfulRequest;
		}

		public long SubmitForReview(CatRecord catRecord,
			string sInstCodes,
			out string sMessage,
			out StringCollection scValidationErrList)
		{
			sMessage					= ""; // out parameter
			// Here the record parameter is not passed by ref. A record replaced inside the call is
			// therefore not passed back to this caller.
			return SubmitForReview(	ref catRecord, 
									sInstCodes,
									false	,
									out sMessage,
									out scValidationErrList );
		}

		public long SubmitForReview(ref CatRecord catRecord,
			string sInstCodes,
			bool bDisplayMessages,
			out StringCollection scValidationErrList)
		{
			string	sMessage		= ""; // out parameter
			return SubmitForReview(	ref catRecord, 
									sInstCodes,
									bDisplayMessages ,
									out sMessage,
									out scValidationErrList );
		}

		public long SubmitForReview(ref CatRecord catRecord,
			string sInstCodes,
			bool bDisplayMessages,
			out string sMessage,
			out StringCollection scValidationErrList)
		{
			bool bCheckDateReplaced			= true;
			CatRecord masterRecordReturned	= null;
			bool bMasterRecordReturned		= false;

			return SubmitForReview(	ref catRecord, 
									sInstCodes,
									bDisplayMessages ,
									out sMessage,
									out scValidationErrList,
									bCheckDateReplaced,
									out masterRecordReturned,
									out bMasterRecordReturned );

		}

		/// <returns>VELTARIX number or -1 if request fails</returns>
		public long SubmitForReview(ref CatRecord catRecord,
			string sInstCodes,
			bool bDisplayMessages,
			out string sMessage,
			out StringCollection scValidationErrList,
			bool bCheckDateReplaced,
			out CatRecord masterRecordReturned,
			out bool bMasterRecReturned)
		{
			// -1 stays as the result unless the server sends a control number.
			long nVELTARIXNumber					= -1;
			bool bLongTermLock					= false;
			bool bResetMasterRecordLock			= false;

			HostRecordData hostRecordData				= new HostRecordData();
			scValidationErrList					= null;
			StringCollection scMsgList					= null;
			sMessage							= "";
			masterRecordReturned				= null;
			bMasterRecReturned					= false;

			// Submit needs at least one institution code. An empty list returns -1 without a
			// request.
			if(!LoggedOn 
				|| (m_parentForm == null)
				|| ((sInstCodes == null) || (sInstCodes == "")) )
				return -1;

			try
			{
				m_parentForm.DisableAllMenuItems();

				if(m_parentForm.m_RecordManager != null)
				{
					m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);

					if((hostRecordData != null) && (hostRecordData.record != null))
					{
						if(m_ErrorMessageDlg != null)
						{
							m_ErrorMessageDlg.Close();
							m_ErrorMessageDlg = null;
						}

						bool bErrorMessage		= false;

						hostRecordData.bCheckDateReplaced = bCheckDateReplaced;

						if(        catRecord.IsAuthRecord()
								&& catRecord.IsSavedLocally()
								&& catRecord.Locked   )
						{
							bLongTermLock = catRecord.LongTermLock;
							bResetMasterRecordLock = true;
						}

						// The record's workflow, my-status and source status go with the
						// institution codes.
						ConnexionUISchema.statusCode retCode = DataLib.HostUI.SubmitForReview(
							m_parentForm.m_UserInfo.SessionID,
							Db.GetHostDbType(catRecord.DatabaseID),
							hostRecordData,
							bLongTermLock,
							bResetMasterRecordLock,
							catRecord.WorkflowStatus,
							catRecord.MyStatus,
							catRecord.SourceStatus,
							sInstCodes,
							out nVELTARIXNumber,
							out bErrorMessage,
							out scValidationErrList,
							out scMsgList);

						AppDesktop.m_nInactivityTimerTicks = 0;

						switch(retCode)
						{
							case ConnexionUISchema.statusCode.ok:
							{
								// Messages flagged by the server are shown before the record's
								// state is updated.
								if(bDisplayMessages)
								{
									if(bErrorMessage)
									{
										DisplayErrorMessage(scMsgList);
									}
								}

								catRecord.EditSessionId						= hostRecordData.sEditSessionID;
								catRecord.HoldingsCount						= hostRecordData.nHoldings;
								catRecord.Held								= hostRecordData.bHeld;
								catRecord.LocalHoldingsIndicator			= hostRecordData.bHasLocalHoldings;
								catRecord.Locked							= hostRecordData.bLocked;
								catRecord.CheckSum							= hostRecordData.sCheckSum;
								catRecord.FinalActionPerformed				= true;

								// With display off, sMessage stays empty on success even when a
								// number came back. The number reaches the caller only as the
								// return value.
								if(nVELTARIXNumber != -1)
								{
									if(bDisplayMessages)
									{
										sMessage = null;
										switch(Db.GetHostDbType(catRecord.DatabaseID))
										{
											case ConnexionUISchema.databaseId.bibliographic:

												sMessage =
													AppDesktop.m_MessageResourceMgr.GetString(
													"SaveFileMessage",
													AppDesktop.m_ci) +
													nVELTARIXNumber.ToString();
												MessageBox.Show(	m_parentForm,
																	sMessage, 
																	Client.app.AppName );
												break;

											case ConnexionUISchema.databaseId.authority:

												sMessage =
													AppDesktop.m_MessageResourceMgr.GetString(
													"SaveFileAuthMessage",
													AppDesktop.m_ci) +
													nVELTARIXNumber.ToString();
												MessageBox.Show(	m_parentForm,
																	sMessage, 
																	Client.app.AppName );
												break;

											default:
												break;
										}
									}
								}

								// After a successful submit, the actions that no longer apply are
								// hidden. Authority records hide Add to AF, and bib records hide
								// the holdings actions.
								catRecord.SubmitStatus =
									Utility.ActionsStatus.IsAvailable;
								if (catRecord.IsAuthRecord())
								{
									catRecord.AddToAFStatus =
										Utility.ActionsStatus.IsHidden;
								}
								else
								{
									catRecord.ProduceStatus =
										Utility.ActionsStatus.IsHidden;
									catRecord.DeleteHoldingsStatus =
										Utility.ActionsStatus.IsHidden;
									catRecord.UpdateHoldingsStatus =
										Utility.ActionsStatus.IsHidden;
									catRecord.HoldingsCount						= hostRecordData.nHoldings;
									catRecord.Held								= hostRecordData.bHeld;
									catRecord.LocalHoldingsIndicator			= hostRecordData.bHasLocalHoldings;
								}

								break;
							}

							case ConnexionUISchema.statusCode.network_failed:
								sMessage = ProcessWebErrors(bDisplayMessages);
								if(catRecord != null)
									catRecord.FinalActionPerformed			= false;
								break;

							default:
								if ((retCode == ConnexionUISchema.statusCode.duplicateRecord) &&
									(hostRecordData.bMasterRecReturned == true) && (hostRecordData.masterRecord != null))
								{
									// We have a duplicate record error and returned record.
									// This record may be displayed in a Search Form.  If so, it
									// needs to be replaced.
									masterRecordReturned	= m_parentForm.m_RecordManager.CreateRecord(hostRecordData.masterRecord);
									masterRecordReturned.HoldingsCount = hostRecordData.nHoldings;
									masterRecordReturned.Held = hostRecordData.bHeld;
									masterRecordReturned.LocalHoldingsIndicator = hostRecordData.bHasLocalHoldings;
									bMasterRecReturned		= true;
								}

								if (hostRecordData.record != null)
								{
									// Here the record is replaced from hostRecordData.record
									// alone, using the shorter ReplaceActiveRecord overload.
									catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData.record, (int)catRecord.DatabaseID);
									catRecord.EditSessionId					= hostRecordData.sEditSessionID;
									catRecord.Locked						= hostRecordData.bLocked;
									catRecord.CheckSum						= hostRecordData.sCheckSum;
									catRecord.Modified						= hostRecordData.bModified;
									catRecord.FinalActionPerformed				= false;
								}

								catRecord.SubmitStatus						= Utility.ActionsStatus.IsFailed;
								catRecord.ValidateStatus					= Utility.ActionsStatus.IsHidden;

								if(catRecord.IsAuthRecord())
								{
									catRecord.AddToAFStatus = Utility.ActionsStatus.IsHidden;
								}
								else
								{
									catRecord.ProduceStatus = Utility.ActionsStatus.IsHidden;
									catRecord.DeleteHoldingsStatus = Utility.ActionsStatus.IsHidden;
									catRecord.UpdateHoldingsStatus = Utility.ActionsStatus.IsHidden;
								}
								
								if(hostRecordData.sEditSessionID != null)
									catRecord.EditSessionId = hostRecordData.sEditSessionID;

								if(bDisplayMessages)
								{
									if(        (scValidationErrList != null)
											&& (scValidationErrList.Count > 0) )
									{
										m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
										m_ErrorMessageDlg.MdiParent = m_parentForm;
										m_ErrorMessageDlg.Show();
									}

									if(        (scMsgList != null)
											&& (scMsgList.Count > 0) )
									{
										DisplayErrorMessage(scMsgList);
									}
								}
								else
									sMessage = GroupErrorMessages(scMsgList);

								break;
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return nVELTARIXNumber;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool RecallSubmitted(CatRecord catRecord, bool bDisplayMessages)
		{
			bool bResult						= false;

			HostRecordData hostRecordData				= new HostRecordData();
			StringCollection scMsgList					= null;
			StringCollection scValidationErrList		= null;

			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_RecordManager == null) || (catRecord == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);

				if((hostRecordData != null) && (hostRecordData.record != null))
				{
					if(m_ErrorMessageDlg != null)
					{
						m_ErrorMessageDlg.Close();
						m_ErrorMessageDlg = null;
					}

					bool bErrorMessage		= false;

					ConnexionUISchema.statusCode	retCode = DataLib.HostUI.RecallSubmitted(
						m_parentForm.m_UserInfo.SessionID,
						Db.GetHostDbType(catRecord.DatabaseID),
						hostRecordData,
						out bErrorMessage,
						out scValidationErrList,
						out scMsgList);

					AppDesktop.m_nInactivityTimerTicks = 0;

					switch(retCode)
					{
						case ConnexionUISchema.statusCode.ok:
							bResult = true;

							// Flagged messages are shown before the record is replaced with the
							// server copy.
							if(bDisplayMessages)
							{
								if(bErrorMessage)
								{
									DisplayErrorMessage(scMsgList);
								}
							}

							if (hostRecordData.record != null)
							{
								catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData.record, (int)catRecord.DatabaseID);
							}
							catRecord.EditSessionId						= hostRecordData.sEditSessionID;
							catRecord.HoldingsCount						= hostRecordData.nHoldings;
							catRecord.Held								= hostRecordData.bHeld;
							catRecord.LocalHoldingsIndicator			= hostRecordData.bHasLocalHoldings;
							catRecord.Locked							= hostRecordData.bLocked;
							catRecord.CheckSum							= hostRecordData.sCheckSum;
							catRecord.FinalActionPerformed				= true;
							// Recall clears the review state and the submitted institutions list.
							catRecord.ReviewStatus						= Utility.ReviewStatus.NA;
							catRecord.SubmittedInsts					= "";
							break;

						case ConnexionUISchema.statusCode.network_failed:
							ProcessWebErrors(bDisplayMessages);
							if(catRecord != null)
								catRecord.FinalActionPerformed			= false;
							break;

						default:
							if(hostRecordData.sEditSessionID != null)
								catRecord.EditSessionId = hostRecordData.sEditSessionID;

							if (hostRecordData.record != null)
							{
								catRecord = m_parentForm.m_RecordManager.ReplaceActiveRecord(hostRecordData.record, (int)catRecord.DatabaseID);
								catRecord.EditSessionId					= hostRecordData.sEditSessionID;
								catRecord.Locked						= hostRecordData.bLocked;
								catRecord.CheckSum						= hostRecordData.sCheckSum;
								catRecord.Modified						= hostRecordData.bModified;
								catRecord.FinalActionPerformed				= false;
							}

							if(bDisplayMessages)
							{
								if(        (scValidationErrList != null)
										&& (scValidationErrList.Count > 0) )
								{
									m_ErrorMessageDlg = new ErrorMessageDlg(m_parentForm, scValidationErrList);
									m_ErrorMessageDlg.MdiParent = m_parentForm;
									m_ErrorMessageDlg.Show();
								}

								if(        (scMsgList != null)
										&& (scMsgList.Count > 0) )
								{
									DisplayErrorMessage(scMsgList);
								}
							}
							break;
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <returns>true if request succeeded; otherwise, false</returns>
		public bool RequestLongTermLock(CatRecord catRecord, bool bDisplayMessages)
		{
			bool bResult						= false;
			StringCollection scMsgList					= null;

			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_RecordManager == null))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				ConnexionUISchema.databaseId	DatabaseID = Db.GetHostDbType(catRecord.DatabaseID);

				long nVELTARIXNumber = catRecord.GetVELTARIXNumber();

				string sEditSessionID = catRecord.EditSessionId;
				bool bLocked = catRecord.Locked;
				// The expiry date is filled in by the server. The value passed in is only a
				// placeholder.
				DateTime dtMasterLockExpirDate = new DateTime();

				ConnexionUISchema.statusCode retCode = DataLib.HostUI.RequestLongTermLock(
					m_parentForm.m_UserInfo.SessionID,
					DatabaseID,
					nVELTARIXNumber,
					ref sEditSessionID,
					ref bLocked,
					ref dtMasterLockExpirDate,
					ref scMsgList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						catRecord.EditSessionId = sEditSessionID;
						catRecord.Locked = bLocked;
						catRecord.MasterLockExpirationDate = dtMasterLockExpirDate;
						// The expiry date from the server is stored and LongTermLock is set. Later
						// replace, save and release requests for a locally saved authority record
						// send this flag back.
						catRecord.LongTermLock = true;
						bResult = true;
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						// On failure, Locked still takes the value the server sent back.
						catRecord.Locked = bLocked;
						if(sEditSessionID != null)
							catRecord.EditSessionId = sEditSessionID;
						if(bDisplayMessages)
						{
							if(scMsgList != null && scMsgList.Count > 0)
								DisplayErrorMessage(scMsgList);
						}
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		/// <summary>
		/// Handle any error messages that came from the DataLib server - e.g., 403's, 401's, etc.
		/// Also compose error messages so that they're ready to go if caller asks for them.
		/// </summary>
		/// <param name="bDisplayMessages">true iff we should immediately display - e.g., message box</param>
		/// <returns>message composed</returns>
		private string ProcessWebErrors(bool bDisplayMessages)
		{
			string sMessage = null;

			// This reads the last HTTP error left by the shared host layer. If there is none, the
			// connection is assumed lost.
			DataLib.HTTPConnect.ErrorWebResponse errorResponse = DataLib.HostUI.ErrorWebResponse;

			// sMessage starts as the server's text. It is replaced by a local hint in the proxy
			// cases, and by the unavailable text when a record is open in the session-ending
			// cases.
			if(errorResponse != null)
			{
				sMessage = errorResponse.sMessage;

				System.Net.HttpStatusCode httpStatusCode = errorResponse.statusCode;
				switch(httpStatusCode)
				{
					// For these statuses the session is unusable. The user may save the open
					// record to a local file or discard it, and the session is then logged off
					// without messages.
					case System.Net.HttpStatusCode.Forbidden:
					case System.Net.HttpStatusCode.MethodNotAllowed:
					case System.Net.HttpStatusCode.RequestTimeout:
					case System.Net.HttpStatusCode.InternalServerError:
					case System.Net.HttpStatusCode.ServiceUnavailable:

						// The server's text is shown even when bDisplayMessages is false, because
						// these statuses end the session.
						MessageBox.Show(m_parentForm, errorResponse.sMessage, Client.app.AppName );

						// The save prompt is only shown while logged on. Logoff runs inside that
						// check, so this path is safe to call after the session has ended.
						if(LoggedOn)
						{
							// Only the record open in the editor is offered for saving.
							CatRecord catRecord = m_parentForm.m_RecordManager.GetActiveRecordFromEditor();

							if(catRecord != null)
							{
								sMessage = AppDesktop.m_MessageResourceMgr.GetString("SystemUnavailable", AppDesktop.m_ci);

								DialogResult result = MessageBox.Show(m_parentForm, sMessage,
									m_parentForm.AppName, MessageBoxButtons.YesNo);
								// Yes saves the record to a local file with fixed options. No
								// removes it from the record manager.
								if(result == DialogResult.Yes)
									m_parentForm.m_FinalActions.SaveToLocalFile(true, false, false, true);
								else
									m_parentForm.m_RecordManager.RemoveRecord(catRecord);
							}

							// Logoff(false) runs while LoggedOn is true, so it sends the logoff
							// and rebuilds the record manager for offline use.
							Logoff(false);
						}
						break;

					// Proxy errors show both the server text and a local hint, whatever
					// bDisplayMessages says.
					case System.Net.HttpStatusCode.UseProxy:
						MessageBox.Show(m_parentForm, errorResponse.sMessage, Client.app.AppName );
						sMessage = AppDesktop.m_MessageResourceMgr.GetString("UseProxy", AppDesktop.m_ci);
						MessageBox.Show(m_parentForm, sMessage, Client.app.AppName );
						break;

					case System.Net.HttpStatusCode.ProxyAuthenticationRequired:
						MessageBox.Show(m_parentForm, errorResponse.sMessage, Client.app.AppName );
						sMessage = AppDesktop.m_MessageResourceMgr.GetString("ProxyAuthenticationRequired", AppDesktop.m_ci);
						MessageBox.Show(m_parentForm, sMessage, Client.app.AppName );
						break;

					default:
						if(bDisplayMessages)
							MessageBox.Show(m_parentForm, errorResponse.sMessage, Client.app.AppName );
						break;
				}
			}
			else
			{
				// With no HTTP error recorded, the lost-connection text is returned even when it
				// is not shown.
				sMessage = AppDesktop.m_MessageResourceMgr.GetString("MayHaveLostOnlineConnection", AppDesktop.m_ci);
				if(bDisplayMessages)
					MessageBox.Show(m_parentForm, sMessage, Client.app.AppName );
			}

			return sMessage;
		}

		public bool VELTARIXLinkBibs(string [] saVELTARIXNums,
			bool bDisplayMessages)
		{
			bool bResult				= false;
			StringCollection scMsgList				= null;
			DataLib.HitList hitList = null;

			if(!LoggedOn || (m_parentForm == null) || (saVELTARIXNums == null) || (saVELTARIXNums.Length == 0))
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				// before doing a merge, we need to get rid of save or auth save file records so
				// the host knows which one is a master.
				m_parentForm.m_RecordManager.CloseAllOnlineWindows(false);

				// The link request is always made for the bibliographic database. On ok, the
				// returned list is opened through the list manager.
				ConnexionUISchema.statusCode retCode = DataLib.HostUI.VELTARIXLinkBibs( m_parentForm.m_UserInfo.SessionID, ConnexionUISchema.databaseId.bibliographic,
					saVELTARIXNums, ref hitList, ref scMsgList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						if(hitList != null && hitList.Data != null)
						{
							m_parentForm.m_ListManager.OpenList(hitList, this, bDisplayMessages);
							bResult = true;
							break;
						}
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
						{
							if(scMsgList != null && scMsgList.Count > 0)
								DisplayErrorMessage(scMsgList);
						}
						else
							GroupErrorMessages(scMsgList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		public bool VELTARIXCancelMerge(DataLib.HitList hitList,
			bool bDisplayMessages)
		{
			bool bResult				= false;
			StringCollection scMsgList				= null;

			if(!LoggedOn || (m_parentForm == null) || hitList == null)
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				// Cancel works only on the linked-bibs list type. Callers must pass that list.
				ConnexionUISchema.statusCode retCode = ((DataLib.OnlineLinkedBibsList)hitList).CancelMerge(ref scMsgList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						((DataLib.OnlineLinkedBibsList)hitList).MergeCanceled = true;
						m_parentForm.m_ListManager.CloseLists(HitList.ListType.OnlineLinkedBibsWindow);						
						// close only BIBLIOGRAPHIC type of lock for merge records
						m_parentForm.m_RecordManager.CloseLockedForMergeRecords(false);
						bResult = true;
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
						{
							if(scMsgList != null && scMsgList.Count > 0)
								DisplayErrorMessage(scMsgList);
						}
						else
							GroupErrorMessages(scMsgList);
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return bResult;
		}

		public bool VELTARIXMergeRecords(DataLib.HitList hitList,
			bool bDisplayMessages, out CatRecord catRecord)
		{
			bool bResult				= false;
			object record							= null;
			object [] arrayMergeRecords				= null;
			int nHoldings							= 0;
			bool bHeld								= false;
			bool bLocalHoldings						= false;
			bool bLocked							= false;
			string sMergeStatus						= null;
			string sCheckSum						= null;
			string sEditSessionID					= null;
			StringCollection scMsgList					= null;
			catRecord								= null;

			if(!LoggedOn || (m_parentForm == null) || hitList == null || hitList.Type != HitList.ListType.OnlineLinkedBibsWindow)
				return false;
				
			try
			{
				m_parentForm.DisableAllMenuItems();

				BuildArrayOfMergeRecords((DataLib.OnlineLinkedBibsList)hitList, out arrayMergeRecords);

				if(arrayMergeRecords != null)
				{
					// The merged record and its holdings, checksum and session come back in the
					// out values.
					ConnexionUISchema.statusCode retCode = DataLib.HostUI.MergeRecords( m_parentForm.m_UserInfo.SessionID,
						ConnexionUISchema.databaseId.bibliographic, arrayMergeRecords, out record, out nHoldings, out bHeld,
						out sMergeStatus, out sCheckSum, out bLocked, out sEditSessionID, out scMsgList);

					AppDesktop.m_nInactivityTimerTicks = 0;

					switch(retCode)
					{
						case ConnexionUISchema.statusCode.ok:
							((DataLib.OnlineLinkedBibsList)hitList).MergeCompleted = true;
							m_parentForm.m_ListManager.CloseLists(HitList.ListType.OnlineLinkedBibsWindow);
							// close only BIBLIOGRAPHIC type of lock for merge records
							m_parentForm.m_RecordManager.CloseLockedForMergeRecords(false);
							bResult = true;
							// still want to open catrecord
							m_parentForm.InitRecordManager();
							if ((m_parentForm.m_RecordManager != null) && (record != null))
							{
								// The merged record is opened as a new record. bLocalHoldings
								// stays false, because the merge reply carries no such value.
								catRecord	= m_parentForm.m_RecordManager.ConvertRecord(record);
								if (catRecord != null)
								{
									catRecord.EditSessionId = sEditSessionID;
									catRecord.HoldingsCount = nHoldings;
									catRecord.Held = bHeld;
									catRecord.LocalHoldingsIndicator = bLocalHoldings;
									catRecord.CheckSum = sCheckSum;
									if(m_parentForm.m_Options.DefaultBibMyStatusChecked == true)
									{
										catRecord.MyStatus = m_parentForm.m_Options.DefaultBibMyStatus;
									}
									m_parentForm.m_RecordManager.AddRecord(catRecord);
								}
							}
							break;

						case ConnexionUISchema.statusCode.network_failed:
							ProcessWebErrors(bDisplayMessages);
							break;

						default:
							if(bDisplayMessages)
							{
								if(scMsgList != null && scMsgList.Count > 0)
									DisplayErrorMessage(scMsgList);
							}
							else
								GroupErrorMessages(scMsgList);
							break;
					}
				}
				else
				{
					string errorMsg = AppDesktop.m_MessageResourceMgr.GetString("VELTARIXMergeListBuildError",
						AppDesktop.m_ci);
					MessageBox.Show(	m_parentForm,
						errorMsg, 
						m_parentForm.AppName, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Hand);
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}
			
			return bResult;
		}

		/// <summary>
		/// Builds the schema records for a merge, one slot per control number, in list order. Any
		/// record not already open is fetched through GetItem with 1-based offsets and without
		/// opening a window. If any slot is still null at the end, the whole array becomes null,
		/// and the caller reports a build error rather than merging a partial set.
		/// </summary>
		private void BuildArrayOfMergeRecords(DataLib.OnlineLinkedBibsList hitList, out object [] aMergeRecords)
		{
			object schemaRecord = null;
			aMergeRecords = null;

			// The merge is only attempted when the number of control numbers matches the hit
			// count, so that index i lines up with list row i + 1.
			if(hitList != null && (hitList.Type == HitList.ListType.OnlineLinkedBibsWindow) &&
				(hitList.VELTARIXNums.GetLength(0) == hitList.Count))
			{
				aMergeRecords = new object[hitList.VELTARIXNums.GetLength(0)];
				string sVELTARIXNum = null;

				for(int i = 0; i < hitList.VELTARIXNums.GetLength(0); i++)
				{
					sVELTARIXNum = hitList.VELTARIXNums[i];

					// A record already open for this control number is used first, before any
					// fetch.
					CatRecord catVeltarixRecord = m_parentForm.m_RecordManager.GetLinkedBibRecordByVELTARIXNum(sVELTARIXNum);
					// A record that is not open is fetched with display off, so a failed fetch
					// shows nothing and simply leaves the slot null.
					if(catVeltarixRecord == null)
						this.GetItem(hitList, (i+1), (i+1), hitList.VELTARIXNums.GetLength(0), false, false, out catVeltarixRecord);

					if(catVeltarixRecord != null)
					{
						// A record whose schema object cannot be built also leaves its slot null,
						// which voids the merge below.
						schemaRecord = m_parentForm.m_RecordManager.GetActiveSchemaRecord(catVeltarixRecord);
						if(schemaRecord != null)
						{
							aMergeRecords.SetValue(schemaRecord, i);
						}
					}
				}
				// One missing record voids the merge. A partial array is never returned.
				for(int j = 0; aMergeRecords != null && j < aMergeRecords.GetLength(0); j++)
				{
					if(aMergeRecords[j] == null)
					{
						aMergeRecords = null;
						break;
					}
				}
			}
		}

		public long SearchUserInformation(string sQuery,
											string sIndex,
											string sSortOrder,
											out ConnexionUISchema.UserInfo[] userInfoList)
		{
			long nNumOfHits					= 0;			
			userInfoList					= null;
			StringCollection scMsgList			= null;

			// The status of this call is ignored. The hit count stays 0 unless the server sets it.
			DataLib.HostUI.SearchUserInfo( m_parentForm.m_UserInfo.SessionID,
										sQuery,
										sIndex,
										sSortOrder,
										ref nNumOfHits,
										ref userInfoList,
										ref scMsgList );
			return nNumOfHits;
		}


		public long SearchActiveLockInfo(ConnexionUISchema.databaseId dbID,
			string sQuery,
			ConnexionUISchema.alIndex eIndex,
			out ConnexionUISchema.LocksInfo[] activeLocksInfoList)
		{
			long nNumOfHits					= 0;			
			activeLocksInfoList					= null;
			StringCollection scMsgList			= null;

			ConnexionUISchema.statusCode retCode = DataLib.HostUI.SearchActiveLockInfo( m_parentForm.m_UserInfo.SessionID,
				dbID,
				sQuery,
				eIndex,
				ref nNumOfHits,
				ref activeLocksInfoList,
				ref scMsgList );

			// On failure, messages are shown only when the server sent a list. This method has no
			// display flag.
			if(retCode != ConnexionUISchema.statusCode.ok && scMsgList != null)
			{
				DisplayErrorMessage(scMsgList);
			}
			
			// The hit count is returned whatever the status.
			return nNumOfHits;
		}

		public bool VELTARIXUnlockRecords(ConnexionUISchema.databaseId nDatabaseId,
			string[] activeLocksList,
			string[] userList,
			ConnexionUISchema.alIndex eIndex)
		{
			// Returns true unless the server fails and sends a message list.
			bool bResult					= true;
			// The list starts empty rather than null. A failure the server adds nothing to still
			// shows the general error text and returns false.
			StringCollection scMsgList = new StringCollection();
			
			ConnexionUISchema.statusCode retCode = DataLib.HostUI.VELTARIXUnlockRecords( m_parentForm.m_UserInfo.SessionID,
						nDatabaseId, activeLocksList, userList, eIndex, ref scMsgList);

			if(retCode != ConnexionUISchema.statusCode.ok && scMsgList != null)
			{
				DisplayErrorMessage(scMsgList);
				bResult = false;
			}

			return bResult;
		}

		public bool InsertCitedRecordData(bool bDisplayMessages)
		{
			bool bResult					= false;
			
			if(!LoggedOn || (m_parentForm == null) || m_parentForm.m_RecordManager == null || m_parentForm.m_UserInfo == null)
				return false;

			try
			{
				m_parentForm.DisableAllMenuItems();

				CatRecord catRecord = m_parentForm.m_RecordManager.GetActiveRecord();
				if(catRecord != null)
				{
					string fieldText = catRecord.GetEditorActiveFieldData();
					string catl = catRecord.GetCatL();
					string tag = null;
					string fieldPrefix = null;
					string indicators = null;
					string data = null;
					// The field is read as a one-character prefix, a three-character tag, two
					// indicators, then data. For example, "x245 10data" splits into "x", "245", "
					// 1", "0data". Text of 5 characters or fewer is not sent.
					if(fieldText.Length > 5)
					{
						fieldPrefix = fieldText.Substring(0, 1);
						tag = fieldText.Substring(1, 3);
						indicators = fieldText.Substring(4, 2);
						data = fieldText.Substring(6);
					}
					// For example, a six-character text such as "x245 1" gives empty data, so no
					// request is made.
					if( tag != null && indicators != null && data != null && 
						tag != "" && indicators != "" && data != "" )
					{
						StringCollection statusMsgs = null;
						fieldText = null;
						// Tag and indicators go by ref, so the server may change them. The
						// returned field text replaces the old text.
						ConnexionUISchema.statusCode eStatus = DataLib.HostUI.GetCitedRecordData(m_parentForm.m_UserInfo.SessionID, ref tag, ref indicators, data, catl, ref fieldText, ref statusMsgs);
						AppDesktop.m_nInactivityTimerTicks = 0;

						if(eStatus == ConnexionUISchema.statusCode.ok)
						{
							if(fieldText != null && fieldText != "")
							{
								if(fieldText.Length > 3)
								{
									// A leading delimiter plus "a" and one more character are
									// removed before the field is rebuilt. For example, "‡a xyz"
									// becomes "xyz".
									if(fieldText[0] == ALAChars.SubfieldDelimiter && fieldText[1] == 'a')
										fieldText = fieldText.Substring(3);
								}
                                // The field is rebuilt from the original prefix and the server's
                                // tag, indicators and text.
                                catRecord.SetEditorActiveFieldData(fieldPrefix + tag + indicators + fieldText);
								bResult = true;
							}
						}
						else
						{
							if(bDisplayMessages && statusMsgs != null && statusMsgs.Count > 0)
								DisplayErrorMessage(statusMsgs);
						}
					}
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}
			
			return bResult;
		}

		/// <returns>the class numbers of records like the active one, the most used first; null
		/// if the request failed</returns>
		public ConnexionUISchema.classifyResponseClassNumber[] Classify(CatRecord catRecord, bool bDisplayMessages)
		{
			ConnexionUISchema.classifyResponseClassNumber[] classNumbers = null;
			HostRecordData hostRecordData = new HostRecordData();
			StringCollection scMsgList = null;

			if(!LoggedOn || (m_parentForm == null) || (m_parentForm.m_RecordManager == null) || (catRecord == null))
				return null;

			try
			{
				m_parentForm.DisableAllMenuItems();

				m_parentForm.m_RecordManager.GetSchemaRecord(catRecord, ref hostRecordData);
				ConnexionUISchema.statusCode retCode = DataLib.HostUI.Classify(
					m_parentForm.m_UserInfo.SessionID,
					Db.GetHostDbType(catRecord.DatabaseID),
					hostRecordData,
					out classNumbers,
					out scMsgList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						// Any failure other than a network error returns null, even if the server
						// filled the array.
						classNumbers = null;
						if(bDisplayMessages)
						{
							DisplayErrorMessage(scMsgList);
						}
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return classNumbers;
		}

		/// <returns>the usage statistics of the user and the user's institution, one line a
		/// figure; null if the request failed</returns>
		public string UsageStatistics(bool bDisplayMessages)
		{
			string sStatistics = null;
			ConnexionUISchema.usageStatisticsResponseStatistic[] aStatistics = null;
			StringCollection scMsgList = null;

			if(!LoggedOn || (m_parentForm == null))
				return null;

			try
			{
				m_parentForm.DisableAllMenuItems();

				ConnexionUISchema.statusCode retCode = DataLib.HostUI.UsageStatistics(m_parentForm.m_UserInfo.SessionID,
					out aStatistics, ref scMsgList);

				AppDesktop.m_nInactivityTimerTicks = 0;

				switch(retCode)
				{
					case ConnexionUISchema.statusCode.ok:
						System.Text.StringBuilder sb = new System.Text.StringBuilder();
						// For example, a statistic named "records" with a count of 7 adds the line
						// "records: 7".
						foreach(ConnexionUISchema.usageStatisticsResponseStatistic statistic in aStatistics)
						{
							sb.Append(statistic.name + ": " + statistic.count + "\r\n");
						}
						sStatistics = sb.ToString();
						break;

					case ConnexionUISchema.statusCode.network_failed:
						ProcessWebErrors(bDisplayMessages);
						break;

					default:
						if(bDisplayMessages)
						{
							DisplayErrorMessage(scMsgList);
						}
						break;
				}
			}
			finally
			{
				m_parentForm.EnableMenuItems();
			}

			return sStatistics;
		}
	}
}
