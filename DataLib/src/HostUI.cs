/*
 * Sends logon, logoff, search and browse requests to a host over HTTP and turns the replies into
 * status codes and out values. Each public method first sets its out values to defaults, checks
 * its inputs, builds a schema request body and wraps it in a connexionRequest tagged with the
 * batch mode. It then logs the request, sends it through HTTPConnect, and maps either the expected
 * response type or a BadResponse into a statusCode. Logon must run first, because it sets
 * m_sBaseURI and returns the session id that later calls append to m_sConnexionURI to form their
 * request path. The static state shared by these methods includes the two XmlSerializers, the
 * logged-on flag and the last group list id.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Xml;

using UtilityLib;
using ConnexionUISchema;

namespace DataLib
{
	public partial class HostUI
	{
		/// <summary>
		/// Logon returns this value as nInactivityTimeout when no successful logon data arrives; on
		/// success it is replaced by a value computed from the host's own timeout.
		/// </summary>
		private const int m_nInactivityTimeout = 40; // one minute is subtracted from the logon response
		// Number of terms in a browse page
		private const int m_nBrowseNumTerms = 50;
		// Number of hits to retrieve for a SearchNext page
		internal const int m_nSearchNextCount = 100;

		// Record type names
		internal const string m_sBibType = "CDFRecType";
		internal const string m_sSaveFileType = "CDFRecType1";
		internal const string m_sConstDataType = "CDFRecType2";
		internal const string m_sAuthType = "CDFRecType3";

		// application path
		public static string AppPath
		{
			// Static, so one value serves every caller in the process; the setter stores the value
			// as given, with no check.
			get { return m_sAppPath; }
			set { m_sAppPath = value; }
		}

		// validation URL
		public static string ValidationUrl
		{
			// Static and shared like AppPath; the value is stored as given, with no check of
			// format or null.
			get { return m_sValidationUrl; }
			set { m_sValidationUrl = value; }
		}

		/// <summary>
		/// Swaps in the batch URL only when batch mode is on, the caller passed exactly
		/// m_sURLGeneral, and m_sBatchURLGeneral is non-empty. For example, in batch mode with
		/// sBaseURI equal to m_sURLGeneral and a batch URL set, the batch URL is returned. Any
		/// other input comes back unchanged.
		/// </summary>
		private static string GetBaseURI(string sBaseURI)
		{
			string sUseBaseURI = sBaseURI;
			// This is ordinal string equality, so a URL that differs from m_sURLGeneral only in
			// case or by a trailing slash is not swapped.
			if (m_bBatchMode && sBaseURI == m_sURLGeneral)
			{
				if (m_sBatchURLGeneral != null && m_sBatchURLGeneral != "")
				{
					sUseBaseURI = m_sBatchURLGeneral;
				}
			}
			return sUseBaseURI;
		}
		/// <summary>
		/// The logon request built here is neither sent nor kept. The lasting effect is that both
		/// XmlSerializers exist before Logon, which otherwise creates them when it first needs
		/// them.
		/// </summary>
		public static void PreloadLogon(string sBaseURI)
		{
			// Create the XML CD Fields 1.1-compliant logon request
			logonRequest logonRequestBody = new logonRequest();
			// create a new request and stuff the logon request into it.
			connexionRequest connRequest = new connexionRequest();
			connRequest.RequestType = RequestType.logonRequest;
			connRequest.useGenericResponse = true;
			connRequest.useGenericResponseSpecified = true;
			connRequest.Item = logonRequestBody;

			// Constructing an XmlSerializer for a type generates its serialization code, so doing
			// it here moves that cost ahead of the first logon.
			m_reqSerializer = new XmlSerializer(typeof(connexionRequest));
			m_respSerializer = new XmlSerializer(typeof(connexionResponse));
		}

		/// <summary>
		/// Logs on and returns the host's statusCode, or UNKNOWNRESPONSESTATUS when inputs are
		/// missing or no usable reply arrives. sAuthoLevel is ref because it is both sent to the
		/// host and, on success, replaced by the level the host grants for the oluc database. On
		/// success it sets m_bLoggedOn and m_sBaseURI, which Logoff, Search and Browse use
		/// afterwards.
		/// </summary>
		public static statusCode Logon(
													string sBaseURI, 
													string sAuthorization, 
													ref string sAuthoLevel, 
													string sPassword,
													string sClientVersion,
													string sOSVersion, 
													string[,] asExportBibData, 
													string[,] asExportAuthData,
													string sUILang,
													out string sInstCode, 
													out int nInstNum, 
													out string sHoldLibCode, 
													out string sNUCSymbol, 
													out string sDefClassScheme, 
													out string sMOD, 
													out string sBibCDName, 
													out CDRule cdRule, 
													out string sLogonGreeting, 
													out int nInactivityTimeout, 
													out Hashtable htAuthoLevels,
													out DateTime dtLocalLogonTime,
													out DateTime dtVELTARIXLogonTime,
													out string sSessionID,
													out bool bOverflowSession,
													out StringCollection scErrList,
													out string sAuthCDName, 
													out AuthCDRule authCDRule,
													out string sLocalHoldingsAuthoLevel,
													out bool bIsIRProfiled,
													out bool bIsSCIPIOProfiled,
													out string sClientHostApiMsg,
													out bool bCanExport
													)
		{
			// Both times start as local now so they are assigned on every return path; on success
			// they are replaced from the host's currentTime.
			dtLocalLogonTime = System.DateTime.Now;
			dtVELTARIXLogonTime = System.DateTime.Now;
			nInactivityTimeout = m_nInactivityTimeout;
			nInstNum = -1;
			htAuthoLevels = null;
			sDefClassScheme = "";
			sHoldLibCode = "";
			sInstCode = "";
			sLogonGreeting = "";
			sMOD = "";
			sBibCDName = "";
			cdRule = CDRule.variableFieldsOnly;
			sNUCSymbol = "";
			sSessionID = "";
			bOverflowSession = false;
			scErrList = new StringCollection();
			sAuthCDName = "";
			authCDRule = AuthCDRule.variableFieldsOnly;
			sLocalHoldingsAuthoLevel = "";
			bIsIRProfiled = false;
			bIsSCIPIOProfiled = false;
			sClientHostApiMsg = "";
			bCanExport = true;

			// Stays as the result when validation fails or the host gives neither a logonResponse
			// nor a BadResponse.
			statusCode statCode = statusCode.UNKNOWNRESPONSESTATUS;

			// Created lazily here in case PreloadLogon was never called.
			if (m_reqSerializer == null)
			{
				m_reqSerializer = new XmlSerializer(typeof(connexionRequest));
			}
			if (m_respSerializer == null)
			{
				m_respSerializer = new XmlSerializer(typeof(connexionResponse));
			}
      
			// Validate all input parameters
			if (
				sBaseURI == null || sBaseURI == "" || 
				sAuthorization == null || sAuthorization == "" || 
				sAuthoLevel == null || sAuthoLevel == "" ||
				sPassword == null || sPassword == "" || 
				sClientVersion == null || sClientVersion == "" ||
				sOSVersion == null || sOSVersion == ""
				)
			{
				// Returning here sends nothing and leaves m_sBaseURI unchanged from any earlier
				// logon.
				return statCode;
			}

			// Stored in static state before sending, so later requests go to the same base URI
			// even if this logon is refused.
			m_sBaseURI = GetBaseURI(sBaseURI);

			// Create the XML CD Fields 1.1-compliant logon request
			ConnexionUISchema.logonRequest logonRequestBody = new ConnexionUISchema.logonRequest();
			logonRequestBody.authorization = encrypter.enCryptStr(sAuthorization);
			// Enum.Parse is case-sensitive in this form and throws if sAuthoLevel names no
			// authorizationLevel member; this method does not catch that exception.
			logonRequestBody.authorizationLevel = (ConnexionUISchema.authorizationLevel)Enum.Parse(typeof(ConnexionUISchema.authorizationLevel), sAuthoLevel);
			logonRequestBody.password = encrypter.enCryptStr(sPassword);
			logonRequestBody.clientSignal = "Yes";
			logonRequestBody.clientVersion = sClientVersion;
			logonRequestBody.clientOSVersion = sOSVersion;
			logonRequestBody.useXMLRecordSpecified = true;
			logonRequestBody.useXMLRecord = true;
			// InitExportBilling returns null when both arrays are null or empty, so the request
			// then carries no export statistics.
			logonRequestBody.setExportStatRequest = InitExportBilling(asExportBibData, asExportAuthData);
			// sUILang is not part of the validation above and may be null or empty.
			logonRequestBody.interfaceLanguage = sUILang;

			// create a new request and stuff the logon request into it.
			connexionRequest logonRequest = new connexionRequest();
			logonRequest.RequestType = RequestType.logonRequest;
			logonRequest.useGenericResponse = true;
			logonRequest.useGenericResponseSpecified = true;
			logonRequest.Item = logonRequestBody;
			// isBatchSpecified is always true, so isBatch is serialized even when it is false.
			logonRequest.isBatch = m_bBatchMode;
			logonRequest.isBatchSpecified = true;
		
			// sSessionID is still the empty default here, because the session id only becomes
			// known from the reply.
			LogTransactionRequest(logonRequest, sSessionID);

			// now send it to the host
			logonResponse response = null;
			// Logon appends "0" to the connexion path in the place where later requests append the
			// session id.
			HTTPConnect httpConnect = new HTTPConnect(m_sBaseURI, m_sConnexionURI + "0", logonRequest, databaseId.oluc, m_bLogOnlineResponseStats, m_nLogOnlineResponseStatsThreshold);

			if (httpConnect != null)
			{
				object responseObject = null;
				Type responseType = typeof(logonResponse);
				// GetResponse may change responseType to the type actually received, so the
				// branches below test it instead of assuming a logonResponse.
				if (httpConnect.GetResponse( ref responseType, out responseObject))
				{
					LogTransactionResponse(responseObject, responseType);

					if( responseType == typeof( logonResponse))
					{
						response = (logonResponse)responseObject;
					}
					else if( responseType == typeof( BadResponse))
					{
						statCode = statusCode.SYSTEMERROR;
						// A BadResponse yields SYSTEMERROR plus its diagnostic text; response
						// stays null, so none of the logon data below is read.
						scErrList.Add(((BadResponse)responseObject).diagnosticMessage);
					}
				}

				// The host's status code and error list are returned even without
				// successfulLogonData, so a refused logon reports the host's reason.
				if (response != null && responseType == typeof(logonResponse))
				{
					statCode = response.statusCode;
					GetErrorList(ref scErrList, response.ErrorsList, false);

					if (response.successfulLogonData != null)
					{
						m_bLoggedOn = true;
						// we're logged on
						// return institution code
						logonResponseSuccessfulLogonData logonData = response.successfulLogonData;

						sInstCode = logonData.institutionCode;
						// Convert.ToInt32 throws if institutionNumber cannot be converted; nothing
						// here catches it.
						nInstNum = Convert.ToInt32(logonData.institutionNumber);
						sHoldLibCode = logonData.mainHoldingLibraryCode;
						sNUCSymbol = logonData.nucSymbol;
						sDefClassScheme = logonData.defaultClassification.ToString();
						sMOD = logonData.messageOfTheDay;
						sBibCDName = logonData.cdname;
						if (logonData.CDRuleSpecified)
						{
							cdRule = logonData.CDRule;
						}
						sAuthCDName = logonData.authcdname;
						if (logonData.AuthCDRuleSpecified)
						{
							authCDRule = logonData.AuthCDRule;
						}
						
						sLogonGreeting = logonData.logonGreeting;
						// adjust inactivity timeout one minute for margin of safety
						TimeSpan tsTimeout = XmlConvert.ToTimeSpan(logonData.inactivityTimeout);
						// Casting to int drops fractional seconds before the one-minute margin is
						// taken off. For example, "PT30M" parses to 1800 seconds and gives 1740. A
						// host timeout under 60 seconds gives a negative value.
						nInactivityTimeout = (int) tsTimeout.TotalSeconds - 60;
					
						// times
						dtLocalLogonTime = logonData.currentTime;
						// The second logon time is derived from the host's current time by
						// Utility.ConvertLocalTimeToVELTARIX, not read from the host.
						Utility.ConvertLocalTimeToVELTARIX(dtLocalLogonTime, out dtVELTARIXLogonTime);
						sSessionID = logonData.sessionId;
						if (logonData.isOverflowSessionSpecified)
						{
							bOverflowSession = logonData.isOverflowSession;
						}
						htAuthoLevels = new Hashtable();
						// Every database entry goes into htAuthoLevels, but only the oluc entry
						// sets sAuthoLevel, the local holdings level and the IR flag.
						// Hashtable.Add throws on a duplicate databaseId, and a null list throws
						// when enumerated.
						foreach (ConnexionUISchema.authorizationLevelsListDatabaseAuthorizations authLevel in logonData.authorizationLevelsList)
						{
							if ((int) authLevel.databaseId == (int)databaseId.oluc)
							{
								sAuthoLevel = authLevel.authorizationLevel.ToString();
								sLocalHoldingsAuthoLevel = authLevel.localHoldingsLevel.ToString();
								if (authLevel.canEditIRSpecified)
								{
									bIsIRProfiled = authLevel.canEditIR;
								}
							}
							htAuthoLevels.Add(authLevel.databaseId, authLevel.authorizationLevel);
						}
						if (logonData.scipioAuthorizedSpecified)
						{
							bIsSCIPIOProfiled = logonData.scipioAuthorized;
						}
						sClientHostApiMsg = logonData.clientHostApiMsg;
						if (logonData.blockExportFlagSpecified)
						{
							// The host flag is inverted: blockExportFlag true gives bCanExport
							// false. When the flag is unspecified, the default of true stands.
							bCanExport = !logonData.blockExportFlag;
						}
					}
				}
				// destroy the connexion
				httpConnect.Close();
			}

			return statCode;
		}
		/// <summary>
		/// Packs export statistics into one request, with bibliographic rows first (four columns
		/// each: record id, import value, institution symbol, characteristics) followed by
		/// authority rows (three columns each). Returns null when neither array has rows, so the
		/// caller sends no statistics element.
		/// </summary>
		private static setExportStatRequest InitExportBilling(string[,] asBibData, string[,] asAuthData)
		{
			setExportStatRequest setExportStatReq = null;
			int nBibLength = 0;
			int nAuthLength = 0;
			if (asBibData != null)
			{
				// Length counts every element, so dividing by the column count gives the row count
				// for a four-column array. For example, a [3,4] array has Length 12, giving 3
				// rows.
				nBibLength = asBibData.Length/4;
			}
			if (asAuthData != null)
			{
				nAuthLength = asAuthData.Length/3;
			}
			if (nBibLength > 0 || nAuthLength > 0)
			{
				setExportStatReq = new setExportStatRequest();
				// The request-level databaseId is left unserialized; instead each element carries
				// its own database id.
				setExportStatReq.databaseIdSpecified = false;
				setExportStatReq.exportStatListElement = new setExportStatRequestExportStatListElement[nBibLength+nAuthLength];

					for (int i=0; i<nBibLength; i++)
					{
						setExportStatReq.exportStatListElement[i] = new setExportStatRequestExportStatListElement();
						setExportStatReq.exportStatListElement[i].databaseId = databaseId.oluc;
						setExportStatReq.exportStatListElement[i].recordId = asBibData[i,0];
						setExportStatReq.exportStatListElement[i].ImportValue = asBibData[i,1];					
						setExportStatReq.exportStatListElement[i].exportInstSymbol = asBibData[i,2];					
						setExportStatReq.exportStatListElement[i].recordCharacteristics = asBibData[i,3];					

					}
					// Authority entries are offset by nBibLength so they follow the bibliographic
					// ones. With 2 bib rows and 1 auth row, the auth entry lands at index 2.
					for (int j=0; j<nAuthLength; j++)
					{
						setExportStatReq.exportStatListElement[j+nBibLength] = new setExportStatRequestExportStatListElement();
						setExportStatReq.exportStatListElement[j+nBibLength].databaseId = databaseId.CorcAuthDB;
						setExportStatReq.exportStatListElement[j+nBibLength].recordId = asAuthData[j,0];
						setExportStatReq.exportStatListElement[j+nBibLength].ImportValue = asAuthData[j,1];					
						setExportStatReq.exportStatListElement[j+nBibLength].exportInstSymbol = asAuthData[j,2];					
						//for Deprecated Logstat v. 5 billing to remain unchanged
						setExportStatReq.exportStatListElement[j+nBibLength].recordCharacteristics = null;
					}
				}
			return setExportStatReq;
		}
		/// <summary>
		/// Sends a logoff for sSessionID to the base URI stored by the last Logon. dtLogoffTime and
		/// tsConnectTime are reset to now and zero and are not changed afterwards.
		/// sDiagnosticMessage stays null unless the host sends one.
		/// </summary>
		public static statusCode Logoff(string sSessionID, ref DateTime dtLogoffTime, ref TimeSpan tsConnectTime, ref string sDiagnosticMessage)
		{
			statusCode statCode = statusCode.UNKNOWNRESPONSESTATUS;

			dtLogoffTime = DateTime.Now;
			tsConnectTime = TimeSpan.Zero;
			sDiagnosticMessage = null;
			// Create the XML CD Fields 1.1-compliant logoff request
			ConnexionUISchema.logoffRequest logoffRequestBody = new ConnexionUISchema.logoffRequest();

			// create a new request and stuff the logoff request into it.
			connexionRequest logoffRequest = new connexionRequest();
			logoffRequest.RequestType = RequestType.logoffRequest;
			logoffRequest.useGenericResponse = true;
			logoffRequest.useGenericResponseSpecified  = true;
			logoffRequest.Item = logoffRequestBody;
			logoffRequest.isBatch = m_bBatchMode;
			logoffRequest.isBatchSpecified = true;

			LogTransactionRequest(logoffRequest, sSessionID);

			// now send it to the host
			logoffResponse response = null;
			string sCurrentConnexionURI = m_sConnexionURI + sSessionID;
			HTTPConnect httpConnect = new HTTPConnect(m_sBaseURI, sCurrentConnexionURI, logoffRequest, databaseId.oluc, m_bLogOnlineResponseStats, m_nLogOnlineResponseStatsThreshold);

			if (httpConnect != null)
			{
				// The logged-on flag is cleared before the reply is read, so it ends false even
				// when the host call fails.
				m_bLoggedOn = false;
				object responseObject = null;
				Type responseType = typeof( logoffResponse);
				if (httpConnect.GetResponse( ref responseType, out responseObject))
				{
					LogTransactionResponse(responseObject, responseType);

					if( responseType == typeof( logoffResponse))
					{
						response = (logoffResponse)responseObject;
					}
					else if( responseType == typeof( BadResponse))
					{
						statCode = statusCode.SYSTEMERROR;
						sDiagnosticMessage = ((BadResponse)responseObject).diagnosticMessage;
					}
				}

				// A proper logoffResponse overrides both the status and the diagnostic message.
				if (response != null)
				{
					statCode = response.statusCode;
					sDiagnosticMessage = response.diagnosticMessage;
				}

				// destroy the connexion
				httpConnect.Close();
			}

			return statCode;
		}
		/// <summary>
		/// Runs a query against one database. It returns UNKNOWNRESPONSESTATUS without sending
		/// anything when the session id is empty, hostQuery is null, or its QueryObject is null.
		/// Most out values are filled by ProcessSearchResponse; the master lock values are read
		/// here, and only for a single hit in a save-file database.
		/// </summary>
		public static statusCode Search(
								string sSessionID, 
								databaseId nDatabaseId, 
								HostQuery hostQuery, 
								bool bSortSpecified,
								OLUCSortKey olucSortKey,
								bool bIncludeIRs,
								out int nHits, 
								out HitList hitList, 
								out object record, 
								out int nHoldings, 
								out bool bHeld,
								out bool bLocalHoldings,
								out bool bHasIRs,
								out string sDateReplaced,
								out string sCheckSum,
								out StringCollection scErrList,
								out bool bMasterRecordLocked,
								out DateTime dtMasterLockExpireDate,
								out string sEditSessionID,
								out componentPostings[] compPostings)
		{
			nHits = 0;
			hitList = null;
			record = null;
			nHoldings = 0;
			bHeld = false;
			bLocalHoldings = false;
			bHasIRs = false;
			sDateReplaced = null;
			sCheckSum = null;
			scErrList = new StringCollection();
			bMasterRecordLocked = false;
			dtMasterLockExpireDate = DateTime.MinValue;
			sEditSessionID = null;
			compPostings = null;
			
			statusCode statCode = statusCode.UNKNOWNRESPONSESTATUS;

			// Validate all input parameters
			if (sSessionID == null || sSessionID == "" || hostQuery == null)
			{
				return statCode;
			}

			// now make the query into a query-request data structure
			searchRequestQuery searchReqQuery = new searchRequestQuery();
			object query = hostQuery.QueryObject;
			if (query != null)
			{
				searchReqQuery.Item = query;

				// create searchRequest
				ConnexionUISchema.searchRequest searchReq = new ConnexionUISchema.searchRequest();
				searchReq.queryType = hostQuery.Type;
				searchReq.databaseId = nDatabaseId;
				searchReq.query = searchReqQuery;
				// A sorted search is always ascending, and only oluc gets a rank or sort key.
				// VernacularBriefOrTruncListsKey sets a rank key and no sort key. The other three
				// listed keys set the sort key, plus an IR rank key only when IRs are included.
				// Any other key value adds neither.
				if (bSortSpecified)
				{
					searchReq.sortDirection = sortDirection.a;
					searchReq.sortDirectionSpecified = true;

					if (nDatabaseId == databaseId.oluc)
					{
						switch(olucSortKey)
						{
							case OLUCSortKey.VernacularBriefOrTruncListsKey:
								searchReq.rankKey = new searchRequestRankKey();
								if (bIncludeIRs)
								{
									searchReq.rankKey.Item = OLUCRankKey.VernacularBriefOrTruncRankWithIR;
								}
								else
								{
									searchReq.rankKey.Item = OLUCRankKey.VernacularBriefOrTruncRank;
								}
								break;
							case OLUCSortKey.VernacularBriefListsKey:
							case OLUCSortKey.VernacularTruncListsKey:
							case OLUCSortKey.DateOfSaleKey:
								if (bIncludeIRs)
								{
									searchReq.rankKey = new searchRequestRankKey();
									searchReq.rankKey.Item = OLUCRankKey.BriefOrTruncRankWithIR;
								}
								searchReq.sortKey = new searchRequestSortKey();
								searchReq.sortKey.Item = olucSortKey;
								break;
						}
					}
				}
				else
				{
					// An unsorted oluc search gets a rank key only when IRs are included.
					if (nDatabaseId == databaseId.oluc)
					{
						if (bIncludeIRs)
						{
							searchReq.rankKey = new searchRequestRankKey();
							searchReq.rankKey.Item = OLUCRankKey.BriefOrTruncRankWithIR;
						}
					}
				}


				connexionRequest searchRequest = new connexionRequest();
				searchRequest.RequestType = RequestType.searchRequest;
				searchRequest.useGenericResponse = true;
				searchRequest.useGenericResponseSpecified = true;
				searchRequest.Item = searchReq;
				searchRequest.isBatch = m_bBatchMode;
				searchRequest.isBatchSpecified = true;
		
				LogTransactionRequest(searchRequest, sSessionID);

				// now send it to the host
				searchResponse response = null;
				string sCurrentConnexionURI = m_sConnexionURI + sSessionID;
				HTTPConnect httpConnect = new HTTPConnect(m_sBaseURI, sCurrentConnexionURI, searchRequest, nDatabaseId, m_bLogOnlineResponseStats, m_nLogOnlineResponseStatsThreshold);

				if (httpConnect != null)
				{
					object responseObject = null;
					Type responseType = typeof( searchResponse);
					if (httpConnect.GetResponse( ref responseType, out responseObject))
					{
						LogTransactionResponse(responseObject, responseType);

						if( responseType == typeof( searchResponse))
						{
							response = (searchResponse)responseObject;
						}
						else if( responseType == typeof( BadResponse))
						{
							statCode = statusCode.SYSTEMERROR;
							scErrList.Add(((BadResponse)responseObject).diagnosticMessage);
						}
					}
					else
					{
						// When GetResponse fails, the reply object's text is searched for "503"
						// anywhere in it. A match reports SYSTEMUNAVAILABLE; anything else leaves
						// UNKNOWNRESPONSESTATUS.
						if (responseObject != null && responseObject.ToString().Contains("503"))
						{
							statCode = statusCode.SYSTEMUNAVAILABLE;
						}
					}

					if (response != null) 
					{
						// The host's query display flags are passed through so that authority hit
						// lists can show or hide see and see-also references.
						statCode = ProcessSearchResponse(response, sSessionID, nDatabaseId, hostQuery.ShowSeeRef, hostQuery.ShowSeeAlsoRef, ref nHits, ref hitList, ref record, ref nHoldings, ref bHeld, ref bLocalHoldings, ref sDateReplaced, ref sCheckSum, ref sEditSessionID, ref scErrList, ref compPostings);
						// Lock details are only meaningful for a single retrieved record in the
						// bibliographic or authority save files; for other cases the defaults of
						// false and DateTime.MinValue are kept.
						if (nHits == 1)
						{
							if (nDatabaseId == databaseId.corc3Save || nDatabaseId == databaseId.CorcAuthDBSave)
							{
								if (response.findData.isMasterRecordLockedSpecified)
								{
									bMasterRecordLocked = response.findData.isMasterRecordLocked;
								}
								if (response.findData.masterRecordLockExpireDateSpecified)
								{
									dtMasterLockExpireDate = response.findData.masterRecordLockExpireDate;
								}
							}
						}
					}

					// destroy the connexion
					httpConnect.Close();
				}
			}
			return statCode;
		}
		/// <summary>
		/// Converts a searchResponse into a status and caller values by ref, and is shared by
		/// Search and other callers in this class. When there is more than one hit, it chooses a
		/// hit list type by database. When there is at least one hit, it either extracts a single
		/// record or adds every returned item to that list. A database missing from the switch
		/// leaves hitList as the caller passed it.
		/// </summary>
		internal static statusCode ProcessSearchResponse(
												searchResponse Response, 
												string sSessionID, 
												databaseId nDatabaseId,
												bool bShowSeeRef,
												bool bShowSeeAlsoRef,
												ref int nHits, 
												ref HitList hitList, 
												ref object record, 
												ref int nHoldings, 
												ref bool bHeld,
												ref bool bHasLocalHoldings,
												ref string sDateReplaced,
												ref string sCheckSum,
												ref string sEditSessionID,
												ref StringCollection scErrList,
												ref componentPostings[] compPostings)
		{
			statusCode statCode = statusCode.UNKNOWNRESPONSESTATUS;

			if (Response == null)
			{
				return statCode;
			}
			statCode = Response.statusCode;
			// Host errors are appended to scErrList even when findData is null.
			GetErrorList(ref scErrList, Response.ErrorsList, false);
			if (Response.findData != null)
			{
				compPostings = Response.findData.componentPostings;
				nHits = Convert.ToInt32(Response.findData.postingsCount);
				sDateReplaced = Response.findData.dateReplaced;
				sCheckSum = Response.findData.checkSum;
				sEditSessionID = Response.findData.editsessionid;
				// One hit never builds a hit list; that case is handled below as a single record.
				if (nHits > 1)
				{
					switch (nDatabaseId)
					{
							case databaseId.oluc:
								// For oluc, the type of the first item decides the list kind. A
								// brief list gives a mini-record list; anything else gives a group
								// list, whose id is also kept in static m_sGroupListID for later
								// calls.
								if (Response.findData.recordData.Items[0].GetType() == typeof( OLUCBriefList))
								{
									bool bBibMiniIsFlagged = false;
									// The mini-record flag counts only when the host both
									// specifies it and sets it true.
									if (Response.findData.isBibMiniRecordsSpecified && Response.findData.isBibMiniRecords)
									{
										bBibMiniIsFlagged = true;
									}
									hitList = new OnlineWCMiniRecList(sSessionID, databaseId.oluc, nHits, Response.findData.hitListID, Response.findData.originalQuery, bBibMiniIsFlagged);
								}
								else
								{
									hitList = new OnlineBibGroupList(sSessionID, databaseId.oluc, nHits, Response.findData.hitListID, Response.findData.originalQuery);
									m_sGroupListID = Response.findData.hitListID;
								}
								break;
							case databaseId.CorcAuthDB:
								hitList = new OnlineAuthBriefList(sSessionID, databaseId.CorcAuthDB, nHits, Response.findData.hitListID, bShowSeeRef, bShowSeeAlsoRef, Response.findData.originalQuery);
								break;
							case databaseId.AuthHistory:
								hitList = new OnlineAuthHistoryBriefList(sSessionID, databaseId.AuthHistory, nHits, Response.findData.hitListID, bShowSeeRef, bShowSeeAlsoRef, Response.findData.originalQuery);
								break;
							case databaseId.CorcAuthDBSave:
								hitList = new OnlineAuthSaveFileList(sSessionID, databaseId.CorcAuthDBSave, nHits, Response.findData.hitListID, Response.findData.originalQuery);
								break;
							case databaseId.corcauthconstantData:
								hitList = new OnlineAuthConstantDataList(sSessionID, databaseId.corcauthconstantData, nHits, Response.findData.hitListID, Response.findData.originalQuery);
								break;
							case databaseId.corc3Save:
								hitList = new OnlineSaveFileList(sSessionID, databaseId.corc3Save, nHits, Response.findData.hitListID, Response.findData.originalQuery);
								break;
							case databaseId.corc3constantData:
								hitList = new OnlineBibConstantDataList(sSessionID, databaseId.corc3constantData, nHits, Response.findData.hitListID, Response.findData.originalQuery);
								break;
							case databaseId.BibReview:
								hitList = new OnlineBibReviewFileList(sSessionID, databaseId.BibReview, nHits, Response.findData.hitListID, Response.findData.originalQuery);
								break;
							case databaseId.AuthReview:
								hitList = new OnlineAuthReviewFileList(sSessionID, databaseId.AuthReview, nHits, Response.findData.hitListID, Response.findData.originalQuery);
								break;
					}
				}

				if (nHits > 0)
				{
					if (Response.findData.recordData != null && Response.findData.recordData.Items != null)
					{
						// Exactly one item is cast directly to CDFRecs and its first record
						// becomes the result; the cast throws if the item is another type.
						if (Response.findData.recordData.Items.Length == 1)
						{
							CDFRecs recs = (CDFRecs)Response.findData.recordData.Items[0];
							if (recs != null && recs.Items != null)
							{
								record = recs.Items[0];
								// The record is converted in place by ref. If conversion fails,
								// record becomes null, but the holdings count and flags below are
								// still read.
								if (!HTTPConnect.ConvertRecordToCDFType(Response.findData.databaseId, ref record))
								{
									record = null;
								}

							}
							nHoldings = Convert.ToInt32(Response.findData.holdingsCount);
							if (Response.findData.isHeldSpecified)
							{
								bHeld = Response.findData.isHeld;
							}
							if (Response.findData.hasLocalHoldingsSpecified)
							{
								bHasLocalHoldings = Response.findData.hasLocalHoldings;
							}
						}
						else if (hitList != null)
						{
							// With several items, each is passed to AddItem in the host's order.
							// If no hit list was built for this database, the items are dropped.
							foreach (object found in Response.findData.recordData.Items)
							{
								hitList.AddItem(found);							
							}
						}
					}
				}
			}
			return statCode;
		}

		/// <summary>
		/// Passes null for the expanded term and index, so the call never becomes an expanded
		/// authority browse.
		/// </summary>
		public static statusCode Browse(
			string sSessionID, 
			databaseId nDatabaseId, 
			string sRootTerm, 
			string sRootIndex, 
			bool bDirectionSpecified, 
			direction dir, 
			out int nHits, 
			out HitList hitList, 
			out StringCollection scErrList)
		{
			return Browse(sSessionID, nDatabaseId, sRootTerm, sRootIndex, null, null, bDirectionSpecified, dir, out nHits, out hitList, out scErrList);
		}
		/// <summary>
		/// Browses an index around sRootTerm in oluc, CorcAuthDB or AuthHistory; any other database
		/// returns UNKNOWNRESPONSESTATUS without sending. An index name that does not parse gives
		/// BADSCANLABEL. On success, hitList holds the returned terms and the closest match
		/// position.
		/// </summary>
		public static statusCode Browse(
											string sSessionID, 
											databaseId nDatabaseId, 
											string sRootTerm, 
											string sRootIndex,
											string sExpandedTerm, 
											string sExpandedIndex,
											bool bDirectionSpecified, 
											direction dir, 
											out int nHits, 
											out HitList hitList, 
											out StringCollection scErrList)
		{

			nHits = 0;
			hitList = null;
			scErrList = new StringCollection();
			
			statusCode statCode = statusCode.UNKNOWNRESPONSESTATUS;

			// Validate all input parameters
			if (sSessionID == null || sSessionID == "" || sRootTerm == null)
			{
				return statCode;
			}
			if ((nDatabaseId != databaseId.oluc) && (nDatabaseId != databaseId.CorcAuthDB) && (nDatabaseId != databaseId.AuthHistory))
			{
				return statCode;
			}
			bool bDoExpandedTerm = false;
		
			// first translate the scan label to CD Fields index
			ConnexionUISchema.browseRequest browseReq = new ConnexionUISchema.browseRequest();
			browseReq.browseIndex = new browseRequestBrowseIndex();
			browseReq.databaseId = nDatabaseId;
			browseReq.directionSpecified = bDirectionSpecified;
			if (bDirectionSpecified)
			{
				browseReq.direction = dir;
			}
			// Each page requests m_nBrowseNumTerms terms, sent as a string.
			browseReq.numTerms = m_nBrowseNumTerms.ToString();
			browseReq.Term = sRootTerm;
			try
			{
				switch (nDatabaseId)
				{
					case databaseId.oluc:
						// The index name is parsed ignoring case. A null or unknown name throws,
						// and the catch below turns that into BADSCANLABEL before anything is
						// sent.
						browseReq.browseIndex.Item = (ConnexionUISchema.OLUCbrowseIndex)Enum.Parse(typeof(ConnexionUISchema.OLUCbrowseIndex), sRootIndex, true);
						break;
					case databaseId.CorcAuthDB:
						browseReq.browseIndex.Item = (ConnexionUISchema.CORCAUTHDBbrowseIndex)Enum.Parse(typeof(ConnexionUISchema.CORCAUTHDBbrowseIndex), sRootIndex, true);
						// Only the authority database uses an expanded term; sExpandedTerm is
						// ignored for the other databases. bDoExpandedTerm later selects the
						// expanded list type.
						if (sExpandedTerm != null && sExpandedTerm != "")
						{
							browseReq.expandedTerm = sExpandedTerm;
							browseReq.rootTermRow = "24";
							bDoExpandedTerm = true;
						}
						break;
					case databaseId.AuthHistory:
						browseReq.browseIndex.Item = (ConnexionUISchema.AUTHHISTORYbrowseIndex)Enum.Parse(typeof(ConnexionUISchema.AUTHHISTORYbrowseIndex), sRootIndex, true);
						break;
				}
			}
			catch 
			{
				statCode = statusCode.BADSCANLABEL;
				return statCode;
			}

			// Create the connextion request
			connexionRequest browseRequest = new connexionRequest();
			browseRequest.RequestType = RequestType.browseRequest;
			browseRequest.useGenericResponse = true;
			browseRequest.useGenericResponseSpecified  = true;
			browseRequest.Item = browseReq;
			browseRequest.isBatch = m_bBatchMode;
			browseRequest.isBatchSpecified = true;
		
			LogTransactionRequest(browseRequest, sSessionID);

			// now send it to the host
			browseResponse response = null;
			string sCurrentConnexionURI = m_sConnexionURI + sSessionID;
			HTTPConnect httpConnect = new HTTPConnect(m_sBaseURI, sCurrentConnexionURI, browseRequest, nDatabaseId, m_bLogOnlineResponseStats, m_nLogOnlineResponseStatsThreshold);
			if (httpConnect != null)
			{
				object responseObject = null;
				Type responseType = typeof( browseResponse);
				if (httpConnect.GetResponse( ref responseType, out responseObject))
				{
					LogTransactionResponse(responseObject, responseType);

					if( responseType == typeof( browseResponse))
					{
						response = (browseResponse)responseObject;
					}
					else if( responseType == typeof( BadResponse))
					{
						statCode = statusCode.SYSTEMERROR;
						scErrList.Add(((BadResponse)responseObject).diagnosticMessage);
					}
				}

				if (response != null)
				{
					statCode = response.statusCode;
					GetErrorList(ref scErrList, response.ErrorsList, false);
					// An empty or missing term list leaves hitList null while still returning the
					// host's status.
					if (response.browseTermList != null && response.browseTermList.Length > 0)
					{
						switch (nDatabaseId)
						{
							case databaseId.oluc:
								hitList = new OnlineBrowseList(sSessionID, nDatabaseId, sRootTerm, sRootIndex);
								break;
							case databaseId.CorcAuthDB:
								if (bDoExpandedTerm)
								{
									// The expanded list is keyed by the expanded term and index
									// rather than the root pair.
									hitList = new OnlineAuthBrowseExpandedList(sSessionID, nDatabaseId, sExpandedTerm, sExpandedIndex);
								}
								else
								{
									hitList = new OnlineAuthBrowseList(sSessionID, nDatabaseId, sRootTerm, sRootIndex);
								}
								break;
							case databaseId.AuthHistory:
								hitList = new OnlineAuthHistoryBrowseList(sSessionID, nDatabaseId, sRootTerm, sRootIndex);
								break;
						}

						if (hitList != null)
						{
							foreach (object found in response.browseTermList)
							{
								hitList.AddItem(found);							
							}
							// closestMatchId arrives as a string and is converted to an int on the
							// list; when it is absent, the list's value is left unchanged.
							if (response.closestMatchId != null)
							{
								hitList.m_nClosestMatchId = Convert.ToInt32(response.closestMatchId);
							}
						}
					}

				}
				// destroy the connexion
				httpConnect.Close();
			}
			return statCode;
		}
	}
}
