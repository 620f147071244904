/*
 * Holds the state that HostUI's host transactions share and runs those transactions. Every public
 * method builds a request body from the ConnexionUISchema types and passes it to SendRequest.
 * SendRequest calls PostRequest, which wraps the body in a connexionRequest envelope, logs it, and
 * posts it through HTTPConnect to the base URI plus "connexion/" and the session ID. SendRequest
 * then checks the answer's type, and the caller copies the statusCode, the ErrorsList and its own
 * fields out of the response. Record transactions go one step further through SendRecordRequest,
 * which moves record state between HostRecordData and hostRecordType both ways. All state is
 * static, so every caller shares it: the base URI and the serializers must be set before a
 * transaction runs or is logged.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Xml.Serialization;

using UtilityLib;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Part of HostUI: the transport settings, the state shared by the transactions, and
	/// the host transactions besides logon, logoff, search and browse.
	/// </summary>
	public partial class HostUI
	{
		// application path
		private static string m_sAppPath;
		// URL of the validation service
		private static string m_sValidationUrl;
		// true while a batch runs; sent with every request
		private static bool m_bBatchMode;
		// general access URL, and the URL that replaces it in batch mode
		private static string m_sURLGeneral;
		private static string m_sBatchURLGeneral;
		// base URI of the host, set at logon
		private static string m_sBaseURI;
		// path of the host service; the session ID (or "0" before logon) is appended to it
		private static string m_sConnexionURI = "connexion/";
		// serializers of the request and response envelopes (HTTPConnect uses them)
		internal static XmlSerializer m_reqSerializer;
		internal static XmlSerializer m_respSerializer;
		// encrypts the credentials sent at logon
		private static Encrypt encrypter = new Encrypt();
		/// <summary>
		/// Decides where Validate sends a record: to the host session when true, otherwise to
		/// m_sValidationUrl with session "0".
		/// </summary>
		private static bool m_bLoggedOn;
		// ID of the last WorldCat group list
		private static string m_sGroupListID;
		// last HTTP error the host returned
		private static HTTPConnect.ErrorWebResponse m_ErrorWebResponse;

		// transport settings
		private static bool m_bCompress;
		/// <summary>
		/// m_bCompress above, this field and m_sUserAgent below are read by ApplyConnectionSettings
		/// each time a request is prepared. Changing them therefore affects the next request
		/// without any reset. In this file the other transport settings are only stored and
		/// returned through their properties.
		/// </summary>
		private static bool m_bKeepAlive;
		private static string m_sUserAgent;
		private static int m_nThinkTime;
		private static string m_sWebServiceProtocol;
		private static bool m_bDevWidgets;

		// logging settings
		private static bool m_bLogLocalFileErrors;
		/// <summary>
		/// Together with the threshold below, this is passed to every HTTPConnect that PostRequest
		/// creates. Whatever HTTPConnect does with the two values happens per request.
		/// </summary>
		private static bool m_bLogOnlineResponseStats;
		private static int m_nLogOnlineResponseStatsThreshold;
		/// <summary>
		/// Turns on the writing of full request and response envelopes to OnlineTransactions.log in
		/// LogTransactionRequest and LogTransactionResponse.
		/// </summary>
		private static bool m_bLogOnlineTransactions;

		// proxy settings
		private static bool m_bProxy;
		/// <summary>
		/// The proxy fields are written together only by SetProxyInfo and read only by
		/// ApplyConnectionSettings.
		/// </summary>
		private static string m_sProxyAddress;
		private static int m_nProxyPort;
		private static bool m_bProxyAuth;
		private static string m_sProxyUserId;
		private static string m_sProxyPassword;
		private static string m_sProxyDomain;
		/// <summary>
		/// Only matters when m_bProxy is false. An explicit proxy always wins over this flag.
		/// </summary>
		private static bool m_bProxyDisableDefault;

		/// <summary>
		/// True while a batch runs.
		/// </summary>
		public static bool BatchMode
		{
			// PostRequest copies this value into isBatch of every envelope, so a change takes
			// effect on the next request sent.
			get { return m_bBatchMode; }
			set { m_bBatchMode = value; }
		}

		public static string URLGeneral
		{
			get { return m_sURLGeneral; }
			set { m_sURLGeneral = value; }
		}

		/// <summary>
		/// URL used instead of URLGeneral in batch mode.
		/// </summary>
		public static string BatchURLGeneral
		{
			get { return m_sBatchURLGeneral; }
			set { m_sBatchURLGeneral = value; }
		}

		/// <summary>
		/// When true, requests accept gzip and deflate answers, and the framework decompresses
		/// them.
		/// </summary>
		public static bool Compress
		{
			get { return m_bCompress; }
			set { m_bCompress = value; }
		}

		public static bool KeepAlive
		{
			get { return m_bKeepAlive; }
			set { m_bKeepAlive = value; }
		}

		public static string UserAgent
		{
			get { return m_sUserAgent; }
			set { m_sUserAgent = value; }
		}

		public static int ThinkTime
		{
			get { return m_nThinkTime; }
			set { m_nThinkTime = value; }
		}

		public static string WebServiceProtocol
		{
			get { return m_sWebServiceProtocol; }
			set { m_sWebServiceProtocol = value; }
		}

		public static bool DevWidgets
		{
			get { return m_bDevWidgets; }
			set { m_bDevWidgets = value; }
		}

		public static bool LogLocalFileErrors
		{
			get { return m_bLogLocalFileErrors; }
			set { m_bLogLocalFileErrors = value; }
		}

		public static bool LogOnlineResponseStats
		{
			get { return m_bLogOnlineResponseStats; }
			set { m_bLogOnlineResponseStats = value; }
		}

		/// <summary>
		/// Only meaningful together with LogOnlineResponseStats. Both values go to HTTPConnect
		/// unchanged.
		/// </summary>
		public static int LogOnlineResponseStatsThreshold
		{
			get { return m_nLogOnlineResponseStatsThreshold; }
			set { m_nLogOnlineResponseStatsThreshold = value; }
		}

		public static bool LogOnlineTransactions
		{
			get { return m_bLogOnlineTransactions; }
			set { m_bLogOnlineTransactions = value; }
		}

		/// <summary>
		/// The last HTTP error the host returned, or null.
		/// </summary>
		public static HTTPConnect.ErrorWebResponse ErrorWebResponse
		{
			// HostUI does not clear this value; it holds the last HTTP error until someone sets it
			// again.
			get { return m_ErrorWebResponse; }
			set { m_ErrorWebResponse = value; }
		}

		/// <summary>
		/// Stores the proxy settings used for the host connection.
		/// </summary>
		public static void SetProxyInfo(
			bool bProxy,
			string sProxyAddress,
			int nProxyPort,
			bool bProxyAuth,
			string sProxyUserId,
			string sProxyPassword,
			string sProxyDomain,
			bool bProxyDisableDefault)
		{
			// Only stores the values and checks none of them. The proxy is built anew from these
			// fields for each request in ApplyConnectionSettings, so new settings apply from the
			// next request on.
			m_bProxy = bProxy;
			m_sProxyAddress = sProxyAddress;
			m_nProxyPort = nProxyPort;
			m_bProxyAuth = bProxyAuth;
			m_sProxyUserId = sProxyUserId;
			m_sProxyPassword = sProxyPassword;
			m_sProxyDomain = sProxyDomain;
			m_bProxyDisableDefault = bProxyDisableDefault;
		}

		/// <summary>
		/// Sets the transport and proxy options on a request to the host.
		/// </summary>
		internal static void ApplyConnectionSettings(HttpWebRequest webRequest)
		{
			// KeepAlive is assigned in every case, so a false setting actively turns keep-alive
			// off rather than leaving the framework default.
			webRequest.KeepAlive = m_bKeepAlive;
			if (m_bCompress)
			{
				// With AutomaticDecompression set, HttpWebRequest advertises gzip and deflate and
				// decompresses the response stream itself. The serializers therefore always read
				// plain XML.
				webRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
			}
			// A null or empty setting leaves the request's default user agent in place.
			if (m_sUserAgent != null && m_sUserAgent != "")
			{
				webRequest.UserAgent = m_sUserAgent;
			}
			if (m_bProxy)
			{
				// The proxy is created per request from the stored host name and port.
				WebProxy proxy = new WebProxy(m_sProxyAddress, m_nProxyPort);
				if (m_bProxyAuth)
				{
					// Credentials are attached only when proxy authentication is on. Otherwise the
					// proxy is used without any.
					proxy.Credentials = new NetworkCredential(m_sProxyUserId, m_sProxyPassword, m_sProxyDomain);
				}
				webRequest.Proxy = proxy;
			}
			else if (m_bProxyDisableDefault)
			{
				// Setting Proxy to null makes the request bypass the system's default proxy. When
				// neither flag is set, the request keeps the default proxy.
				webRequest.Proxy = null;
			}
		}

		/// <summary>
		/// Adds a time-stamped entry to a log file in the application path.
		/// </summary>
		internal static void AppendToLog(string sFileName, string sText)
		{
			// With no application path, the entry is dropped without notice. File errors from
			// AppendAllText are not caught here and reach the caller.
			if (m_sAppPath != null && m_sAppPath != "")
			{
				// The "s" format gives a sortable local time stamp (yyyy-MM-ddTHH:mm:ss), followed
				// by a tab and the text. AppendAllText creates the file if it is missing.
				File.AppendAllText(Path.Combine(m_sAppPath, sFileName), DateTime.Now.ToString("s") + "\t" + sText + Environment.NewLine);
			}
		}

		/// <summary>
		/// Logs a request when LogOnlineTransactions is on.
		/// </summary>
		private static void LogTransactionRequest(connexionRequest request, string sSessionID)
		{
			// Serializes the whole envelope, so m_reqSerializer must be set before transaction
			// logging is turned on.
			if (m_bLogOnlineTransactions)
			{
				StringWriter writer = new StringWriter();
				m_reqSerializer.Serialize(writer, request);
				// Each entry is the session ID on its own line, followed by the request XML.
				AppendToLog("OnlineTransactions.log", "session " + sSessionID + Environment.NewLine + writer.ToString());
			}
		}

		/// <summary>
		/// Logs a response when LogOnlineTransactions is on.
		/// </summary>
		private static void LogTransactionResponse(object response, Type responseType)
		{
			if (m_bLogOnlineTransactions)
			{
				// The response serializer writes connexionResponse envelopes, so the bare response
				// body is wrapped in a new envelope before it is written out.
				connexionResponse envelope = new connexionResponse();
				envelope.Item = response;
				StringWriter writer = new StringWriter();
				m_respSerializer.Serialize(writer, envelope);
				// The response type's name heads the entry, which tells a maintainer which
				// transaction the XML answers.
				AppendToLog("OnlineTransactions.log", responseType.Name + Environment.NewLine + writer.ToString());
			}
		}

		/// <summary>
		/// Adds the messages of a response's error list to scErrList.
		/// </summary>
		private static void GetErrorList(ref StringCollection scErrList, string[] saErrorsList, bool bClear)
		{
			// Callers may pass null. The list is created on demand and handed back through ref,
			// which is why every caller passes its list by ref.
			if (scErrList == null)
			{
				scErrList = new StringCollection();
			}
			// Every call in this file passes false, so messages build up across the steps of one
			// transaction rather than replacing each other.
			if (bClear)
			{
				scErrList.Clear();
			}
			if (saErrorsList != null)
			{
				foreach (string sError in saErrorsList)
				{
					// Null and empty entries are skipped. Duplicates are kept in the order the
					// host sent them.
					if (sError != null && sError != "")
					{
						scErrList.Add(sError);
					}
				}
			}
		}

		/// <summary>
		/// Sends a request in the session and returns the response when it is of the expected
		/// type. Otherwise it returns null with statCode SYSTEMERROR and the host's message for a
		/// BadResponse, SYSTEMUNAVAILABLE (network_failed) when no answer could be read (the HTTP
		/// error, if any, is in ErrorWebResponse for HostSession.ProcessWebErrors), or
		/// UNKNOWNRESPONSESTATUS for an answer of another type.
		/// </summary>
		internal static object SendRequest(
			string sSessionID,
			RequestType eRequestType,
			object requestBody,
			databaseId nDatabaseId,
			Type expectedType,
			out statusCode statCode,
			ref StringCollection scErrList)
		{
			// Uses the base URI stored at logon. Validate is the only caller here that picks
			// another host, through the private overload.
			return SendRequest(m_sBaseURI, sSessionID, eRequestType, requestBody, nDatabaseId, expectedType, out statCode, ref scErrList);
		}

		/// <summary>
		/// SendRequest to the host at sBaseURI.
		/// </summary>
		private static object SendRequest(
			string sBaseURI,
			string sSessionID,
			RequestType eRequestType,
			object requestBody,
			databaseId nDatabaseId,
			Type expectedType,
			out statusCode statCode,
			ref StringCollection scErrList)
		{
			// This default holds when an answer came back that is neither the expected type nor a
			// BadResponse. In that case null is returned with UNKNOWNRESPONSESTATUS.
			statCode = statusCode.UNKNOWNRESPONSESTATUS;
			if (scErrList == null)
			{
				scErrList = new StringCollection();
			}
			object response = null;
			object responseObject;
			Type responseType = expectedType;
			// responseType goes in as the expected type and comes back as the type HTTPConnect
			// actually read. That returned type decides which branch below applies.
			if (PostRequest(sBaseURI, sSessionID, eRequestType, requestBody, nDatabaseId, ref responseType, out responseObject))
			{
				if (responseType == expectedType)
				{
					// The response is returned only on an exact type match, so the callers' casts
					// to the expected type cannot fail.
					response = responseObject;
				}
				else if (responseType == typeof(BadResponse))
				{
					statCode = statusCode.SYSTEMERROR;
					// The host's diagnostic text joins the error list, and the caller sees
					// SYSTEMERROR with a null response.
					scErrList.Add(((BadResponse)responseObject).diagnosticMessage);
				}
			}
			else
			{
				// No answer was read. The failure text that PostRequest put in responseObject is
				// not passed on; the HTTP detail, if any, is left in ErrorWebResponse.
				statCode = statusCode.SYSTEMUNAVAILABLE;
			}
			return response;
		}

		/// <summary>
		/// Posts a request in the session to the host at sBaseURI, both logged: true when an
		/// answer was read, with its type in responseType (the type expected on entry); false
		/// with the failure's text in responseObject otherwise.
		/// </summary>
		private static bool PostRequest(
			string sBaseURI,
			string sSessionID,
			RequestType eRequestType,
			object requestBody,
			databaseId nDatabaseId,
			ref Type responseType,
			out object responseObject)
		{
			connexionRequest request = new connexionRequest();
			request.RequestType = eRequestType;
			// Under the XmlSerializer convention, a value-type member with a matching ...Specified
			// field is written only when that field is true. Setting both makes the element always
			// appear in the envelope.
			request.useGenericResponse = true;
			request.useGenericResponseSpecified = true;
			request.Item = requestBody;
			// Every request carries the current batch flag, with isBatchSpecified forcing the
			// element to be written even when the flag is false.
			request.isBatch = m_bBatchMode;
			request.isBatchSpecified = true;

			// The request is logged before it is posted, so a request whose post fails still
			// appears in the log.
			LogTransactionRequest(request, sSessionID);

			// The resource path is the service path with the session ID appended, for example
			// "connexion/" plus "0" gives "connexion/0" for the calls made without a session.
			HTTPConnect httpConnect = new HTTPConnect(sBaseURI, m_sConnexionURI + sSessionID, request, nDatabaseId, m_bLogOnlineResponseStats, m_nLogOnlineResponseStatsThreshold);
			// GetResponse may change responseType to the type of what it actually read, such as
			// BadResponse.
			bool bAnswered = httpConnect.GetResponse(ref responseType, out responseObject);
			if (bAnswered)
			{
				// Only answers that were read are logged. A failed post leaves just the request
				// entry.
				LogTransactionResponse(responseObject, responseType);
			}
			// Close runs whether or not an answer was read.
			httpConnect.Close();
			return bAnswered;
		}

		/// <summary>
		/// The record and its state as the host reads them.
		/// </summary>
		private static hostRecordType GetHostRecord(HostRecordData hostRecordData)
		{
			// Copies the caller's record state into the wire type. masterRecord and
			// bMasterRecReturned are not sent, and validationLevelSpecified is always true, so the
			// level is always written.
			hostRecordType recordData = new hostRecordType();
			recordData.record = hostRecordData.record;
			recordData.recordNumber = hostRecordData.lRecordNumber;
			recordData.dateReplaced = hostRecordData.sDateReplaced;
			recordData.checkSum = hostRecordData.sCheckSum;
			recordData.editSessionId = hostRecordData.sEditSessionID;
			recordData.isModified = hostRecordData.bModified;
			recordData.holdingsCount = hostRecordData.nHoldings;
			recordData.isHeld = hostRecordData.bHeld;
			recordData.hasLocalHoldings = hostRecordData.bHasLocalHoldings;
			recordData.isLocked = hostRecordData.bLocked;
			recordData.checkDateReplaced = hostRecordData.bCheckDateReplaced;
			recordData.validationLevel = hostRecordData.ValLevel;
			recordData.validationLevelSpecified = true;
			return recordData;
		}

		/// <summary>
		/// The record data of the transactions that take a record's number and state one by one.
		/// </summary>
		private static HostRecordData GetHostRecordData(object record, long lRecordNumber, string sDateReplaced,
			string sCheckSum, string sEditSessionID, int nHoldings, bool bHeld, bool bLocalHoldings, bool bLocked)
		{
			// bModified and ValLevel are not set here, so they keep the values of a new
			// HostRecordData when GetHostRecord sends them.
			HostRecordData hostRecordData = new HostRecordData();
			hostRecordData.record = record;
			hostRecordData.lRecordNumber = lRecordNumber;
			hostRecordData.sDateReplaced = sDateReplaced;
			hostRecordData.sCheckSum = sCheckSum;
			hostRecordData.sEditSessionID = sEditSessionID;
			hostRecordData.nHoldings = nHoldings;
			hostRecordData.bHeld = bHeld;
			hostRecordData.bHasLocalHoldings = bLocalHoldings;
			hostRecordData.bLocked = bLocked;
			return hostRecordData;
		}

		/// <summary>
		/// Sends a record transaction. The host's copy of the record (null when it sent none back)
		/// and the state it returns go into hostRecordData, a duplicate master into its
		/// masterRecord.
		/// </summary>
		private static recordActionResponse SendRecordRequest(
			string sSessionID,
			RequestType eRequestType,
			object requestBody,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			out statusCode statCode,
			out bool bStatusMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			// Starting from null lets SendRequest create the list. Because this parameter is out,
			// any list the caller held is replaced, not added to.
			scErrList = null;
			// The validation list is always non-null on return, even when no response came back.
			scValidationErrList = new StringCollection();
			bStatusMessage = false;
			recordActionResponse response = (recordActionResponse)SendRequest(sSessionID, eRequestType, requestBody,
				nDatabaseId, typeof(recordActionResponse), out statCode, ref scErrList);
			if (response != null)
			{
				// Once a response arrives, its own status replaces the one SendRequest chose.
				statCode = response.statusCode;
				bStatusMessage = response.statusMessage;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				GetErrorList(ref scValidationErrList, response.ValidationErrorsList, false);
				// The record is cleared for every response. A response without recordData
				// therefore leaves record null, while the other state fields keep the caller's
				// values.
				hostRecordData.record = null;
				hostRecordType recordData = response.recordData;
				if (recordData != null)
				{
					// Every state field is taken from the host's copy, including the record
					// number, which may differ from the one sent.
					hostRecordData.record = recordData.record;
					hostRecordData.lRecordNumber = recordData.recordNumber;
					hostRecordData.sDateReplaced = recordData.dateReplaced;
					hostRecordData.sCheckSum = recordData.checkSum;
					hostRecordData.sEditSessionID = recordData.editSessionId;
					hostRecordData.bModified = recordData.isModified;
					hostRecordData.nHoldings = recordData.holdingsCount;
					hostRecordData.bHeld = recordData.isHeld;
					hostRecordData.bHasLocalHoldings = recordData.hasLocalHoldings;
					hostRecordData.bLocked = recordData.isLocked;
				}
				// masterRecord and bMasterRecReturned are only set here, never cleared. They
				// change only when the host includes masterRecordData.
				if (response.masterRecordData != null)
				{
					hostRecordData.masterRecord = response.masterRecordData.record;
					hostRecordData.bMasterRecReturned = true;
				}
			}
			// The whole response is returned so that callers can read fields not copied above,
			// such as recordNumber and holdingsUpdated.
			return response;
		}

		/// <summary>
		/// Validates a record on the host.
		/// </summary>
		public static statusCode Validate(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			// Logged off, the record goes to the validation service.
			validateRequest requestBody = new validateRequest();
			requestBody.databaseId = nDatabaseId;
			// The full record goes with the request, since the host validates the record's
			// content.
			requestBody.recordData = GetHostRecord(hostRecordData);
			statusCode statCode;
			scErrList = null;
			scValidationErrList = new StringCollection();
			// Logged on, the request goes to the session's host. Logged off, it goes to
			// m_sValidationUrl with session "0", which gives the path "connexion/0".
			recordActionResponse response = (recordActionResponse)SendRequest(m_bLoggedOn ? m_sBaseURI : m_sValidationUrl,
				m_bLoggedOn ? sSessionID : "0", RequestType.validateRequest, requestBody, nDatabaseId,
				typeof(recordActionResponse), out statCode, ref scErrList);
			// The caller's record is cleared whatever the outcome. Unlike SendRecordRequest, no
			// other state is copied back, so callers must keep their own copy of the record.
			hostRecordData.record = null;
			if (response != null)
			{
				// Validation problems come back in ValidationErrorsList, separate from the
				// transaction errors in ErrorsList.
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				GetErrorList(ref scValidationErrList, response.ValidationErrorsList, false);
			}
			return statCode;
		}

		/// <summary>
		/// Sets the institution's holdings on a record; a new record is added to WorldCat.
		/// </summary>
		public static statusCode UpdateHoldings(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			bool bAddIR,
			out bool bStatusMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			updateHoldingsRequest requestBody = new updateHoldingsRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			// addIR is passed through as given. Everything the host returns is copied back by
			// SendRecordRequest.
			requestBody.addIR = bAddIR;
			statusCode statCode;
			// The response object is not needed here. The status comes through statCode, and the
			// record state comes back in hostRecordData.
			SendRecordRequest(sSessionID, RequestType.updateHoldingsRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scErrList);
			return statCode;
		}

		/// <summary>
		/// Produces cards for a record and sets the institution's holdings on it.
		/// </summary>
		public static statusCode ProduceAndUpdateHoldings(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			bool bAdFlag,
			bool bAllFlag,
			int nExtraCards,
			bool bAddIR,
			out bool bStatusMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			updateHoldingsRequest requestBody = new updateHoldingsRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			requestBody.addIR = bAddIR;
			// Uses the same request type as UpdateHoldings. Only produceCards being true and the
			// card options tell the two transactions apart.
			requestBody.produceCards = true;
			requestBody.produceForAdditionalSymbols = bAdFlag;
			requestBody.produceForAllSymbols = bAllFlag;
			// The extra-card count is sent as given and is not checked here.
			requestBody.extraCards = nExtraCards;
			statusCode statCode;
			SendRecordRequest(sSessionID, RequestType.updateHoldingsRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scErrList);
			return statCode;
		}

		/// <summary>
		/// Deletes the institution's holdings from a record.
		/// </summary>
		public static statusCode DeleteHoldings(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			bool bDeleteLBDsSpecified,
			bool bDeleteLBDs,
			bool bDeleteLDRsSpecified,
			bool bDeleteLDRs,
			bool bUCL,
			bool bLCL,
			out bool bStatusMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			deleteHoldingsRequest requestBody = new deleteHoldingsRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			// Each Specified flag comes from the caller, so a false flag leaves that delete option
			// out of the request entirely instead of sending false.
			requestBody.deleteLBDsSpecified = bDeleteLBDsSpecified;
			requestBody.deleteLBDs = bDeleteLBDs;
			requestBody.deleteLDRsSpecified = bDeleteLDRsSpecified;
			requestBody.deleteLDRs = bDeleteLDRs;
			requestBody.deleteUCL = bUCL;
			requestBody.deleteLCL = bLCL;
			statusCode statCode;
			SendRecordRequest(sSessionID, RequestType.deleteHoldingsRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scErrList);
			return statCode;
		}

		/// <summary>
		/// Locks a master record for editing.
		/// </summary>
		public static statusCode Lock(
			bool bReturnRecord,
			string sSessionID,
			databaseId nDatabaseId,
			long lRecordNumber,
			ref object record,
			string sDateReplaced,
			ref string sCheckSum,
			ref string sEditSessionID,
			out long lProxyID,
			ref int nHoldings,
			ref bool bHeld,
			ref bool bLocalHoldings,
			ref bool bLocked,
			out bool bLocalLocked,
			out StringCollection scErrList)
		{
			// The host names no proxy.
			lProxyID = 0;
			// The host never reports a local lock, so bLocalLocked always comes back false,
			// whatever the outcome.
			bLocalLocked = false;
			// Builds a HostRecordData from the loose parameters so that the shared record path can
			// be used.
			HostRecordData hostRecordData = GetHostRecordData(record, lRecordNumber, sDateReplaced, sCheckSum,
				sEditSessionID, nHoldings, bHeld, bLocalHoldings, bLocked);
			lockRequest requestBody = new lockRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			// The record body is removed, so only the number and state are sent. The host sends
			// the record back only when bReturnRecord is set.
			requestBody.recordData.record = null;
			requestBody.returnRecord = bReturnRecord;
			statusCode statCode;
			bool bStatusMessage;
			StringCollection scValidationErrList;
			if (SendRecordRequest(sSessionID, RequestType.lockRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scErrList) != null)
			{
				// SendRecordRequest nulls the record when the host sends none back, so the
				// caller's record is kept in that case.
				if (hostRecordData.record != null)
					record = hostRecordData.record;
				// The state is copied back only when a response arrived. On failure, every ref
				// value stays as the caller passed it.
				sCheckSum = hostRecordData.sCheckSum;
				sEditSessionID = hostRecordData.sEditSessionID;
				nHoldings = hostRecordData.nHoldings;
				bHeld = hostRecordData.bHeld;
				bLocalHoldings = hostRecordData.bHasLocalHoldings;
				bLocked = hostRecordData.bLocked;
			}
			return statCode;
		}

		/// <summary>
		/// Releases the lock on a master record.
		/// </summary>
		public static statusCode Release(
			bool bReturnRecord,
			string sSessionID,
			databaseId nDatabaseId,
			long lRecordNumber,
			ref object record,
			string sDateReplaced,
			bool bLongTermLock,
			bool bResetMasterRecordLock,
			ref string sCheckSum,
			ref string sEditSessionID,
			ref int nHoldings,
			ref bool bHeld,
			ref bool bLocalHoldings,
			ref bool bLocked,
			ref bool bLocalLocked,
			ref StringCollection scErrList)
		{
			// Same request building as Lock, plus the long-term and reset options below.
			HostRecordData hostRecordData = GetHostRecordData(record, lRecordNumber, sDateReplaced, sCheckSum,
				sEditSessionID, nHoldings, bHeld, bLocalHoldings, bLocked);
			releaseRequest requestBody = new releaseRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			requestBody.recordData.record = null;
			requestBody.returnRecord = bReturnRecord;
			requestBody.longTermLock = bLongTermLock;
			requestBody.resetMasterRecordLock = bResetMasterRecordLock;
			statusCode statCode;
			bool bStatusMessage;
			StringCollection scValidationErrList;
			// SendRecordRequest's error list is an out parameter that would replace the caller's
			// list. Collecting into a local list lets the messages be appended to scErrList
			// afterwards.
			StringCollection scMsgList;
			if (SendRecordRequest(sSessionID, RequestType.releaseRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scMsgList) != null)
			{
				if (hostRecordData.record != null)
					record = hostRecordData.record;
				sCheckSum = hostRecordData.sCheckSum;
				sEditSessionID = hostRecordData.sEditSessionID;
				nHoldings = hostRecordData.nHoldings;
				bHeld = hostRecordData.bHeld;
				bLocalHoldings = hostRecordData.bHasLocalHoldings;
				bLocked = hostRecordData.bLocked;
				// The local lock flag is cleared only when the host answered.
				bLocalLocked = false;
			}
			// Runs with or without a response. When the post failed, scMsgList holds any
			// SYSTEMERROR message, and ToArray turns a null list into an empty array, so nothing
			// is added.
			GetErrorList(ref scErrList, ToArray(scMsgList), false);
			return statCode;
		}

		/// <summary>
		/// Replaces a locked master record, setting holdings when asked.
		/// </summary>
		public static statusCode ReplaceAndUpdateHoldings(
			bool bUpdateHoldings,
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			bool bLongTermLock,
			bool bMasterRecordLocked,
			bool bAddIR,
			out long lRecordNumber,
			out bool bUpdateHoldingsResponse,
			out bool bStatusMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			replaceRequest requestBody = new replaceRequest();
			requestBody.databaseId = nDatabaseId;
			// The full record with its state is sent for the replace.
			requestBody.recordData = GetHostRecord(hostRecordData);
			requestBody.updateHoldings = bUpdateHoldings;
			requestBody.longTermLock = bLongTermLock;
			requestBody.masterRecordLocked = bMasterRecordLocked;
			requestBody.addIR = bAddIR;
			statusCode statCode;
			recordActionResponse response = SendRecordRequest(sSessionID, RequestType.replaceRequest, requestBody, nDatabaseId,
				hostRecordData, out statCode, out bStatusMessage, out scValidationErrList, out scErrList);
			// -1 marks that no response came. A response's recordNumber is returned even when its
			// status is not ok.
			lRecordNumber = (response != null) ? response.recordNumber : -1;
			// False unless the host answered and reported that it updated the holdings.
			bUpdateHoldingsResponse = (response != null) && response.holdingsUpdated;
			return statCode;
		}

		/// <summary>
		/// Saves a bibliographic record or constant data record to the online save file.
		/// </summary>
		public static statusCode SaveOnline(
			string sSessionID,
			ref databaseId nDatabaseId,
			long lRequestRecordNumber,
			ref object record,
			string sDateReplaced,
			bool bLongTermLock,
			bool bMasterRecordLocked,
			ref string sCheckSum,
			ref string sEditSessionID,
			ref long lHoldings,
			ref int nHoldingCount,
			ref bool bHeld,
			ref bool bLocalHoldings,
			ref bool bLocked,
			bool bWorkformRecord,
			Utility.SourceStatus eSourceStatus,
			Utility.WorkflowStatus eWorkflowStatus,
			string sMyStatus,
			string sImportValue,
			bool bSetAsDefaultCD,
			CDRule eCDRule,
			out long lRecordNumber,
			out StringCollection scErrList)
		{
			// bSetAsDefaultCD both sets setAsDefault and, below, decides through cdRuleSpecified
			// whether the constant data rule is written at all.
			saveRecordRequest requestBody = NewSaveRequest(nDatabaseId, lRequestRecordNumber, record, sCheckSum, sEditSessionID,
				bWorkformRecord, eSourceStatus, eWorkflowStatus, sMyStatus, bSetAsDefaultCD);
			requestBody.importValue = sImportValue;
			requestBody.cdRule = eCDRule;
			requestBody.cdRuleSpecified = bSetAsDefaultCD;
			// Stays -1 unless the save returns ok. SendSaveRequest assigns the number only then.
			lRecordNumber = -1;
			// Starts empty, so the list returned holds only this save's messages.
			scErrList = null;
			return SendSaveRequest(sSessionID, requestBody, ref nDatabaseId, ref sCheckSum, ref sEditSessionID, ref lHoldings, ref nHoldingCount,
				ref bHeld, ref bLocalHoldings, ref bLocked, ref lRecordNumber, ref scErrList);
		}

		/// <summary>
		/// Saves an authority record or constant data record to the online save file.
		/// </summary>
		public static statusCode SaveOnlineAuthCD(
			string sSessionID,
			ref databaseId nDatabaseId,
			long lRequestRecordNumber,
			ref object record,
			string sDateReplaced,
			ref string sCheckSum,
			ref string sEditSessionID,
			ref long lHoldings,
			ref int nHoldingCount,
			ref bool bHeld,
			ref bool bLocked,
			bool bWorkformRecord,
			Utility.SourceStatus eSourceStatus,
			Utility.WorkflowStatus eWorkflowStatus,
			string sMyStatus,
			bool bSetAsDefaultCD,
			AuthCDRule eAuthCDRule,
			ref long lRecordNumber,
			ref StringCollection scErrList)
		{
			// Shares the request building with SaveOnline. Only the constant data rule differs:
			// here it is the authority rule.
			saveRecordRequest requestBody = NewSaveRequest(nDatabaseId, lRequestRecordNumber, record, sCheckSum, sEditSessionID,
				bWorkformRecord, eSourceStatus, eWorkflowStatus, sMyStatus, bSetAsDefaultCD);
			requestBody.authCDRule = eAuthCDRule;
			requestBody.authCDRuleSpecified = bSetAsDefaultCD;
			// The authority form has no local holdings parameter, so the value the host returns is
			// received into a local variable and dropped.
			bool bLocalHoldings = false;
			return SendSaveRequest(sSessionID, requestBody, ref nDatabaseId, ref sCheckSum, ref sEditSessionID, ref lHoldings, ref nHoldingCount,
				ref bHeld, ref bLocalHoldings, ref bLocked, ref lRecordNumber, ref scErrList);
			}

			/// <summary>
			/// A save request of the record and its statuses.
			/// </summary>
			private static saveRecordRequest NewSaveRequest(databaseId nDatabaseId, long lRequestRecordNumber, object record, string sCheckSum,
				string sEditSessionID, bool bWorkformRecord, Utility.SourceStatus eSourceStatus, Utility.WorkflowStatus eWorkflowStatus,
				string sMyStatus, bool bSetAsDefaultCD)
			{
				saveRecordRequest requestBody = new saveRecordRequest();
				requestBody.databaseId = nDatabaseId;
				requestBody.recordNumber = lRequestRecordNumber;
				// The record goes in as the single item of a CDFRecs wrapper.
				requestBody.record = RecordItems(record);
				requestBody.checkSum = sCheckSum;
				requestBody.editSessionId = sEditSessionID;
				requestBody.isWorkform = bWorkformRecord;
				// Statuses with no host name map to null. XmlSerializer omits a null string
				// element, so the host then receives no status.
				requestBody.sourceStatus = SourceStatusName(eSourceStatus);
				requestBody.workflowStatus = WorkflowStatusName(eWorkflowStatus);
				requestBody.myStatus = sMyStatus;
				requestBody.setAsDefault = bSetAsDefaultCD;
				return requestBody;
			}

			/// <summary>
			/// Sends a save request; on success the database, number, checksum, edit session, holdings
			/// and lock are those the host gives the record saved.
			/// </summary>
			private static statusCode SendSaveRequest(string sSessionID, saveRecordRequest requestBody, ref databaseId nDatabaseId,
				ref string sCheckSum, ref string sEditSessionID, ref long lHoldings, ref int nHoldingCount, ref bool bHeld,
				ref bool bLocalHoldings, ref bool bLocked, ref long lRecordNumber, ref StringCollection scErrList)
			{
				statusCode statCode;
				saveRecordResponse response = (saveRecordResponse)SendRequest(sSessionID, RequestType.saveRecordRequest, requestBody,
					nDatabaseId, typeof(saveRecordResponse), out statCode, ref scErrList);
				if (response != null)
				{
					statCode = response.statusCode;
					GetErrorList(ref scErrList, response.ErrorsList, false);
					// The record's identity and state are taken over only on ok. Any other status
					// leaves all ref values as they were, while the errors are still added.
					if (statCode == statusCode.ok)
					{
						// The database can change on save, which is why nDatabaseId is passed by
						// ref through SaveOnline.
						nDatabaseId = response.databaseId;
						lRecordNumber = response.recordNumber;
						sCheckSum = response.checkSum;
						sEditSessionID = response.editSessionId;
						// The one host count fills both the long and the int holdings parameters.
						lHoldings = response.holdingsCount;
						nHoldingCount = response.holdingsCount;
						bHeld = response.isHeld;
						bLocalHoldings = response.hasLocalHoldings;
						bLocked = response.isLocked;
					}
				}
				return statCode;
			}

			/// <summary>
			/// A record to send, as the one item of a CDFRecs.
			/// </summary>
			private static CDFRecs RecordItems(object record)
			{
				CDFRecs recs = new CDFRecs();
				// Always a one-element array. A null record gives an array holding one null item.
				recs.Items = new object[] { record };
				return recs;
			}

			/// <summary>
			/// The source status as the host keeps it; null for a record of no source the host knows.
			/// </summary>
			private static string SourceStatusName(Utility.SourceStatus eSourceStatus)
			{
				switch (eSourceStatus)
				{
					// For example, Import is sent as "imported" and DeriveRecord as "derived".
					case Utility.SourceStatus.DeriveRecord: return "derived";
					case Utility.SourceStatus.EnumExtracted: return "extracted";
					case Utility.SourceStatus.Import: return "imported";
					case Utility.SourceStatus.Workform: return "workform";
					case Utility.SourceStatus.VELTARIX: return "veltarix";
				}
				// Any other source status returns null, and so is left out of the request.
				return null;
			}

			/// <summary>
			/// The workflow status as the host keeps it (as the save file records read it back); null
			/// for a status it does not keep.
			/// </summary>
			private static string WorkflowStatusName(Utility.WorkflowStatus eWorkflowStatus)
			{
				switch (eWorkflowStatus)
				{
					case Utility.WorkflowStatus.EnumNew: return "new";
					case Utility.WorkflowStatus.EnumInProcess: return "in-process";
					case Utility.WorkflowStatus.EnumInReview: return "in-review";
					case Utility.WorkflowStatus.EnumCompleted: return "completed";
					case Utility.WorkflowStatus.EnumNeedsDARecord: return "needs-da-record";
					case Utility.WorkflowStatus.EnumDARecordComplete: return "da-record-complete";
					// STAT_CAT is sent with the same name as an imported source, "imported".
					case Utility.WorkflowStatus.STAT_CAT: return "imported";
				}
				// Any other workflow status returns null, and so is left out of the request.
				return null;
		}

		/// <summary>
		/// Deletes a record from the online save file.
		/// </summary>
		public static statusCode Delete(
			string sSessionID,
			databaseId nDatabaseId,
			long lRecordNumber,
			bool bReleaseMasterLock,
			ref object record,
			string sDateReplaced,
			ref string sCheckSum,
			ref string sEditSessionID,
			ref int nHoldings,
			ref bool bHeld,
			ref bool bLocalHoldings,
			ref bool bLocked,
			ref bool bLocalLocked,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			deleteRecordRequest requestBody = new deleteRecordRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordNumber = lRecordNumber;
			// Unlike Lock and Release, the delete request carries the whole record, wrapped like a
			// save.
			requestBody.record = RecordItems(record);
			requestBody.editSessionId = sEditSessionID;
			requestBody.releaseMasterLock = bReleaseMasterLock;
			deleteRecordResponse response = (deleteRecordResponse)SendRequest(sSessionID, RequestType.deleteRecordRequest, requestBody,
				nDatabaseId, typeof(deleteRecordResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				if (statCode == statusCode.ok)
				{
					// Only the lock state is taken from the response, and only on ok. The other
					// ref parameters are not changed by this transaction.
					bLocked = response.isLocked;
				}
			}
			return statCode;
		}

		/// <summary>
		/// Sets or deletes holdings on a batch of records.
		/// </summary>
		public static statusCode BatchHoldings(
			string sSessionID,
			string[] saRecordNumbers,
			Utility.FinalActions eAction,
			bool bDeleteLBDs,
			bool bDeleteLDRs,
			bool bUCL,
			bool bSetHoldsIfHeld,
			out batchHoldings[] batchHoldingResults,
			out StringCollection scErrList)
		{
			batchHoldingResults = null;
			scErrList = null;
			batchHoldingsRequest requestBody = new batchHoldingsRequest();
			requestBody.recordNumbers = saRecordNumbers;
			// Any action other than DeleteHoldings makes the batch set holdings.
			requestBody.deleteHoldings = eAction == Utility.FinalActions.DeleteHoldings;
			requestBody.deleteLBDs = bDeleteLBDs;
			requestBody.deleteLDRs = bDeleteLDRs;
			requestBody.deleteUCL = bUCL;
			requestBody.setHoldingsIfHeld = bSetHoldsIfHeld;
			statusCode statCode;
			batchHoldingsResponse response = (batchHoldingsResponse)SendRequest(sSessionID, RequestType.batchHoldingsRequest,
				requestBody, databaseId.oluc, typeof(batchHoldingsResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// The per-record results are returned as the host sent them, and stay null when no
				// response came.
				batchHoldingResults = response.batchHoldingsList;
			}
			return statCode;
		}

		/// <summary>
		/// Counts the institution's save file records by status.
		/// </summary>
		public static statusCode ShowByStatus(
			string sSessionID,
			databaseId nDatabaseId,
			ref byStatusSingle[] bySingle,
			ref byStatusDouble byDouble,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			showByStatusRequest requestBody = new showByStatusRequest();
			requestBody.databaseId = nDatabaseId;
			showByStatusResponse response = (showByStatusResponse)SendRequest(sSessionID, RequestType.showByStatusRequest, requestBody,
				nDatabaseId, typeof(showByStatusResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// Both outputs are replaced only when a response arrived, and may be null when the
				// host leaves them out.
				bySingle = response.byStatusSingle;
				byDouble = response.byStatusDouble;
			}
			return statCode;
		}

		/// <summary>
		/// Gets the MARC 21 export data of a record.
		/// </summary>
		public static statusCode Export(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			out byte[] abMarcRecord,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			abMarcRecord = null;
			// Both lists start null. GetErrorList creates them only when a response is processed,
			// so callers must allow for null lists after a failed post.
			scValidationErrList = null;
			scErrList = null;
			statusCode statCode;
			exportRequest requestBody = new exportRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.editSessionId = hostRecordData.sEditSessionID;
			// The record is sent as is, without the CDFRecs wrapper that save and delete use.
			requestBody.record = hostRecordData.record;
			exportResponse response = (exportResponse)SendRequest(sSessionID, RequestType.exportRequest, requestBody,
				nDatabaseId, typeof(exportResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				GetErrorList(ref scValidationErrList, response.validationErrors, false);
				// The export bytes are returned untouched. They stay null when there is no
				// response or the host sends none.
				abMarcRecord = response.marcRecord;
			}
			return statCode;
		}

		/// <summary>
		/// Cancels the edit session of a record on the host.
		/// </summary>
		public static statusCode CancelRequest(
			string sSessionID,
			databaseId nDatabaseId,
			string sEditSessionID,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			cancelEditSessionRequest requestBody = new cancelEditSessionRequest();
			requestBody.databaseId = nDatabaseId;
			// Only the edit session ID identifies what is cancelled. No record data is sent.
			requestBody.editSessionId = sEditSessionID;
			cancelEditSessionResponse response = (cancelEditSessionResponse)SendRequest(sSessionID, RequestType.cancelEditSessionRequest,
				requestBody, nDatabaseId, typeof(cancelEditSessionResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
			}
			return statCode;
		}

		/// <summary>
		/// Controls all headings of a record against the authority file.
		/// </summary>
		public static statusCode ControlAllHeading(
			string sSessionID,
			databaseId nDatabaseId,
			long lRecordNumber,
			ref object record,
			string sDateReplaced,
			ref string sCheckSum,
			ref string sEditSessionID,
			ref int nHoldings,
			ref bool bHeld,
			ref bool bLocalHoldings,
			ref bool bLocked,
			ref bool bLocalLocked,
			ref StringCollection scErrList)
		{
			HostRecordData hostRecordData = GetHostRecordData(record, lRecordNumber, sDateReplaced, sCheckSum,
				sEditSessionID, nHoldings, bHeld, bLocalHoldings, bLocked);
			controlAllHeadingsRequest requestBody = new controlAllHeadingsRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			statusCode statCode;
			bool bStatusMessage;
			StringCollection scValidationErrList;
			StringCollection scMsgList;
			if (SendRecordRequest(sSessionID, RequestType.controlAllHeadingsRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scMsgList) != null)
			{
				// Unlike Lock, the record is replaced unconditionally, so a response without a
				// record sets the caller's record to null.
				record = hostRecordData.record;
				sCheckSum = hostRecordData.sCheckSum;
				sEditSessionID = hostRecordData.sEditSessionID;
				nHoldings = hostRecordData.nHoldings;
				bHeld = hostRecordData.bHeld;
				bLocalHoldings = hostRecordData.bHasLocalHoldings;
				bLocked = hostRecordData.bLocked;
				// The messages (headings left uncontrolled) are shown when this is set.
				bLocalLocked = bStatusMessage;
			}
			// The host messages, including any about uncontrolled headings, are appended to the
			// caller's list, as in Release.
			GetErrorList(ref scErrList, ToArray(scMsgList), false);
			return statCode;
		}

		/// <summary>
		/// Controls one heading against the authority file.
		/// </summary>
		public static statusCode ControlSingleHeading(
			string sSessionID,
			databaseId nDatabaseId,
			ref AuthControlRecType controlRecType,
			ref AuthControlRowType[] controlRowType,
			ref string sBaseURL,
			ref string sURL,
			ref bool bExactMatch,
			ref bool bUnqualifiedName,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			controlHeadingRequest requestBody = new controlHeadingRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.AuthControlRec = controlRecType;
			controlHeadingResponse response = (controlHeadingResponse)SendRequest(sSessionID, RequestType.controlHeadingRequest,
				requestBody, nDatabaseId, typeof(controlHeadingResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// All five outputs are overwritten whenever a response arrives, whatever its
				// status.
				controlRowType = response.AuthControlRows;
				sBaseURL = response.baseURL;
				sURL = response.URL;
				bExactMatch = response.exactMatch;
				bUnqualifiedName = response.unqualifiedName;
			}
			return statCode;
		}

		/// <summary>
		/// Finalizes a heading chosen from the authority file.
		/// </summary>
		public static statusCode FinalizeControlledHeading(
			string sSessionID,
			databaseId nDatabaseId,
			ref AuthControlRecType controlRecType,
			ref AuthControlFinalizeType controlFinalizeType,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			finalizeControlledHeadingRequest requestBody = new finalizeControlledHeadingRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.AuthControlRec = controlRecType;
			requestBody.AuthControlFinalize = controlFinalizeType;
			finalizeControlledHeadingResponse response = (finalizeControlledHeadingResponse)SendRequest(sSessionID,
				RequestType.finalizeControlledHeadingRequest, requestBody, nDatabaseId, typeof(finalizeControlledHeadingResponse),
				out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// The caller's finalize data is kept when the host returns none.
				if (response.AuthControlFinalize != null)
					controlFinalizeType = response.AuthControlFinalize;
			}
			return statCode;
		}

		/// <summary>
		/// Gets the holdings of a record.
		/// </summary>
		public static statusCode GetHoldingsInfo(
			string sSessionID,
			databaseId nDatabaseId,
			holdingsType eHoldingsType,
			long lRecordNumber,
			ref string sBibText,
			ref int nHoldings,
			ref bool bHeld,
			ref displayHoldingsResponseHoldingsInfo[] holdingsInfo,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			displayHoldingsRequest requestBody = new displayHoldingsRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.holdingsType = eHoldingsType;
			requestBody.recordNumber = lRecordNumber;
			displayHoldingsResponse response = (displayHoldingsResponse)SendRequest(sSessionID, RequestType.displayHoldingsRequest,
				requestBody, nDatabaseId, typeof(displayHoldingsResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// The display data is replaced only when a response arrived.
				sBibText = response.bibText;
				nHoldings = response.holdingsCount;
				bHeld = response.isHeld;
				holdingsInfo = response.holdingsInfo;
			}
			return statCode;
		}

		/// <summary>
		/// Makes a bibliographic constant data record the default.
		/// </summary>
		public static statusCode SetDefaultBibCDName(
			string sSessionID,
			databaseId nDatabaseId,
			object record,
			string sMyStatus,
			string sDateReplaced,
			ref string sCheckSum,
			ref string sEditSessionID,
			CDRule eCDRule,
			ref StringCollection scErrList)
		{
			setDefaultCDRequest requestBody = new setDefaultCDRequest();
			requestBody.myStatus = sMyStatus;
			requestBody.cdRule = eCDRule;
			// cdRuleSpecified is forced true, so the bibliographic rule is always written.
			requestBody.cdRuleSpecified = true;
			return SendSetDefaultCD(sSessionID, nDatabaseId, record, requestBody, ref sEditSessionID, ref scErrList);
		}

		/// <summary>
		/// Makes an authority constant data record the default.
		/// </summary>
		public static statusCode SetDefaultAuthCDName(
			string sSessionID,
			databaseId nDatabaseId,
			object record,
			ref string sEditSessionID,
			AuthCDRule eAuthCDRule,
			ref StringCollection scErrList)
		{
			setDefaultCDRequest requestBody = new setDefaultCDRequest();
			requestBody.authCDRule = eAuthCDRule;
			requestBody.authCDRuleSpecified = true;
			// Only the authority rule is set. The bibliographic rule and myStatus stay unset, and
			// are left out when they are null or unspecified.
			return SendSetDefaultCD(sSessionID, nDatabaseId, record, requestBody, ref sEditSessionID, ref scErrList);
			}

			/// <summary>
			/// Sends the request that makes the constant data record the user's default.
			/// </summary>
			private static statusCode SendSetDefaultCD(string sSessionID, databaseId nDatabaseId, object record, setDefaultCDRequest requestBody,
				ref string sEditSessionID, ref StringCollection scErrList)
			{
				statusCode statCode;
				// The common fields are filled here after the caller has set the rule, so both
				// entry points send the same record framing.
				requestBody.databaseId = nDatabaseId;
				requestBody.record = RecordItems(record);
				requestBody.editSessionId = sEditSessionID;
				setDefaultCDResponse response = (setDefaultCDResponse)SendRequest(sSessionID, RequestType.setDefaultCDRequest, requestBody,
					nDatabaseId, typeof(setDefaultCDResponse), out statCode, ref scErrList);
				if (response != null)
				{
					statCode = response.statusCode;
					GetErrorList(ref scErrList, response.ErrorsList, false);
					// The caller's edit session ID is kept when the host returns none.
					if (response.editSessionId != null)
					{
						sEditSessionID = response.editSessionId;
					}
				}
				return statCode;
		}

		/// <summary>
		/// Reports the export of a record.
		/// </summary>
		public static statusCode ReportExportBilling(
			string sSessionID,
			databaseId nDatabaseId,
			string sRecordNumber,
			string sImportValue,
			string sInstSymbol,
			ref StringCollection scErrList)
		{
			// an authority record is reported in the three columns of the authority exports
			setExportStatRequest requestBody = (nDatabaseId == databaseId.CorcAuthDB || nDatabaseId == databaseId.CorcAuthDBSave)
				? InitExportBilling(null, new string[,] { { sRecordNumber, sImportValue, sInstSymbol } })
				: InitExportBilling(new string[,] { { sRecordNumber, sImportValue, sInstSymbol, null } }, null);
			// A bibliographic export is reported as one row of four values with a null fourth
			// column. An authority export is one row of three values. InitExportBilling builds the
			// request from those rows.
			return SendExportStat(sSessionID, requestBody, ref scErrList);
		}

		/// <summary>
		/// Reports the exports kept in the local files (rows of 4 bibliographic and 3 authority columns).
		/// </summary>
		public static statusCode ReportLocalExports(
			string sSessionID,
			string[,] asExportBibData,
			string[,] asExportAuthData,
			out StringCollection scErrList)
		{
			scErrList = null;
			// Null from InitExportBilling means there are no rows to report.
			setExportStatRequest requestBody = InitExportBilling(asExportBibData, asExportAuthData);
			// nothing is sent when no record was exported
			if (requestBody == null)
			{
				// Returns ok without contacting the host, and scErrList stays null.
				return statusCode.ok;
			}
			return SendExportStat(sSessionID, requestBody, ref scErrList);
		}

		/// <summary>
		/// Sends the exported records of 'requestBody' to the host.
		/// </summary>
		private static statusCode SendExportStat(string sSessionID, setExportStatRequest requestBody, ref StringCollection scErrList)
		{
			statusCode statCode;
			// Export statistics are not tied to a database, so oluc is given for the post.
			setExportStatResponse response = (setExportStatResponse)SendRequest(sSessionID, RequestType.setExportStatRequest,
				requestBody, databaseId.oluc, typeof(setExportStatResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
			}
			return statCode;
		}

		/// <summary>
		/// Keeps the session alive.
		/// </summary>
		public static statusCode ResetSessionTimer(
			string sSessionID,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			// The request body is empty. The post itself is what carries the session ID to the
			// host.
			resetSessionTimerResponse response = (resetSessionTimerResponse)SendRequest(sSessionID, RequestType.resetSessionTimerRequest,
				new resetSessionTimerRequest(), databaseId.oluc, typeof(resetSessionTimerResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
			}
			return statCode;
		}

		/// <summary>
		/// Imports a file of records to the online save files.
		/// </summary>
		public static statusCode ImportAFile(
			string sSessionID,
			string sFileName,
			bool bApplyAuthCD,
			bool bApplyBibCD,
			string sMyStatus,
			ref int nAuthCount,
			ref int nBibCount,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			importRequest requestBody = new importRequest();
			// Only the file name, without its directory, is sent. The data follows as raw bytes.
			requestBody.fileName = Path.GetFileName(sFileName);
			try
			{
				// The whole file is read into memory in one go.
				requestBody.fileData = File.ReadAllBytes(sFileName);
			}
			catch (Exception e)
			{
				if (scErrList == null)
				{
					scErrList = new StringCollection();
				}
				scErrList.Add(e.Message);
				// A read failure returns identifiedError with the exception text in the list, and
				// nothing is sent.
				return statusCode.identifiedError;
			}
			requestBody.applyBibCD = bApplyBibCD;
			requestBody.applyAuthCD = bApplyAuthCD;
			requestBody.myStatus = sMyStatus;
			importResponse response = (importResponse)SendRequest(sSessionID, RequestType.importRequest, requestBody,
				databaseId.oluc, typeof(importResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// Both counts are overwritten only when a response arrived.
				nBibCount = response.bibCount;
				nAuthCount = response.authCount;
			}
			return statCode;
		}

		/// <summary>
		/// Sends a message to the host's staff.
		/// </summary>
		public static statusCode ContactVELTARIX(
			string sSessionID,
			string sMessage,
			string sContactEmail,
			string sContactName,
			string sContactPhone,
			bool bCopyMe,
			bool bAnyEmail,
			bool bPhoneMe,
			string sTypeOfMessage,
			string sRecipient,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			contactRequest requestBody = new contactRequest();
			requestBody.message = sMessage;
			requestBody.contactEmail = sContactEmail;
			requestBody.contactName = sContactName;
			requestBody.contactPhone = sContactPhone;
			requestBody.copyMe = bCopyMe;
			requestBody.anyEmail = bAnyEmail;
			requestBody.phoneMe = bPhoneMe;
			requestBody.typeOfMessage = sTypeOfMessage;
			requestBody.recipient = sRecipient;
			// The message is not tied to a database, so oluc is given for the post.
			contactResponse response = (contactResponse)SendRequest(sSessionID, RequestType.contactRequest,
				requestBody, databaseId.oluc, typeof(contactResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
			}
			return statCode;
		}

		/// <summary>
		/// Reports an error in a master record.
		/// </summary>
		public static statusCode ReportError(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			bool bLongTermLock,
			bool bResetMasterRecordLock,
			string sVELTARIXSymbol,
			string sUserName,
			string sUserEmail,
			bool bCopyMe,
			string sMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			reportErrorRequest requestBody = new reportErrorRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			requestBody.longTermLock = bLongTermLock;
			requestBody.resetMasterRecordLock = bResetMasterRecordLock;
			// The institution symbol comes from the parameter, not from session state.
			requestBody.institutionSymbol = sVELTARIXSymbol;
			requestBody.userName = sUserName;
			requestBody.userEmail = sUserEmail;
			requestBody.copyMe = bCopyMe;
			requestBody.message = sMessage;
			statusCode statCode;
			bool bStatusMessage;
			SendRecordRequest(sSessionID, RequestType.reportErrorRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scErrList);
			return statCode;
		}

		/// <summary>
		/// Adds a record to the authority file.
		/// </summary>
		public static statusCode AddToAuthorityFile(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			ref bool bStatusMessage,
			ref StringCollection scValidationErrList,
			ref StringCollection scErrList)
		{
			addToAuthorityFileRequest requestBody = new addToAuthorityFileRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			statusCode statCode;
			StringCollection scValidationErrors;
			StringCollection scMsgList;
			SendRecordRequest(sSessionID, RequestType.addToAuthorityFileRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrors, out scMsgList);
			// Both lists are appended to the caller's ref lists rather than replacing them.
			GetErrorList(ref scValidationErrList, ToArray(scValidationErrors), false);
			GetErrorList(ref scErrList, ToArray(scMsgList), false);
			return statCode;
		}

		/// <summary>
		/// Submits a record for review.
		/// </summary>
		public static statusCode SubmitForReview(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			bool bLongTermLock,
			bool bResetMasterRecordLock,
			Utility.WorkflowStatus eWorkflowStatus,
			string sMyStatus,
			Utility.SourceStatus eSourceStatus,
			string sInstCodes,
			out long lRecordNumber,
			out bool bStatusMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			submitForReviewRequest requestBody = new submitForReviewRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			requestBody.longTermLock = bLongTermLock;
			requestBody.resetMasterRecordLock = bResetMasterRecordLock;
			// The enum names are sent as they stand, for example EnumNew as "EnumNew", not the
			// host strings that WorkflowStatusName gives for saves.
			requestBody.workflowStatus = eWorkflowStatus.ToString();
			requestBody.myStatus = sMyStatus;
			requestBody.sourceStatus = eSourceStatus.ToString();
			requestBody.institutionCodes = sInstCodes;
			statusCode statCode;
			recordActionResponse response = SendRecordRequest(sSessionID, RequestType.submitForReviewRequest, requestBody,
				nDatabaseId, hostRecordData, out statCode, out bStatusMessage, out scValidationErrList, out scErrList);
			// The number is returned only when the host answered ok. Otherwise it is -1.
			lRecordNumber = (response != null && statCode == statusCode.ok) ? response.recordNumber : -1;
			return statCode;
		}

		/// <summary>
		/// Recalls a record submitted for review.
		/// </summary>
		public static statusCode RecallSubmitted(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			out bool bStatusMessage,
			out StringCollection scValidationErrList,
			out StringCollection scErrList)
		{
			recallSubmittedRequest requestBody = new recallSubmittedRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			statusCode statCode;
			// The record state the host returns is left in hostRecordData by SendRecordRequest.
			SendRecordRequest(sSessionID, RequestType.recallSubmittedRequest, requestBody, nDatabaseId, hostRecordData,
				out statCode, out bStatusMessage, out scValidationErrList, out scErrList);
			return statCode;
		}

		/// <summary>
		/// Locks a master record for a long term.
		/// </summary>
		public static statusCode RequestLongTermLock(
			string sSessionID,
			databaseId nDatabaseId,
			long lRecordNumber,
			ref string sEditSessionID,
			ref bool bLocked,
			ref DateTime dtMasterLockExpireDate,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			longTermLockRequest requestBody = new longTermLockRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordNumber = lRecordNumber;
			requestBody.editSessionId = sEditSessionID;
			longTermLockResponse response = (longTermLockResponse)SendRequest(sSessionID, RequestType.longTermLockRequest,
				requestBody, nDatabaseId, typeof(longTermLockResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// These three are overwritten whenever a response arrives, even with null or
				// default values.
				sEditSessionID = response.editSessionId;
				bLocked = response.isLocked;
				dtMasterLockExpireDate = response.lockExpireDate;
			}
			return statCode;
		}

		/// <summary>
		/// Links bibliographic records for a merge and lists them.
		/// </summary>
		public static statusCode VELTARIXLinkBibs(
			string sSessionID,
			databaseId nDatabaseId,
			string[] saRecordNumbers,
			ref HitList hitList,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			linkBibsRequest requestBody = new linkBibsRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordNumber = saRecordNumbers;
			// The linked records come back as a searchResponse, the same shape a search returns.
			searchResponse response = (searchResponse)SendRequest(sSessionID, RequestType.linkBibsRequest, requestBody,
				nDatabaseId, typeof(searchResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// The caller's hit list is replaced only on ok, and only when records were
				// returned. Otherwise it is left as passed.
				if (statCode == statusCode.ok && response.findData != null && response.findData.recordData != null)
				{
					hitList = new OnlineLinkedBibsList(sSessionID, nDatabaseId, response.findData.hitListID, response.findData.originalQuery,
						response.findData.recordData.Items);
				}
			}
			return statCode;
		}

		/// <summary>
		/// Merges the linked records into one.
		/// </summary>
		public static statusCode MergeRecords(
			string sSessionID,
			databaseId nDatabaseId,
			object[] aMergeRecords,
			out object record,
			out int nHoldings,
			out bool bHeld,
			out string sMergeStatus,
			out string sCheckSum,
			out bool bLocked,
			out string sEditSessionID,
			out StringCollection scErrList)
		{
			// Every output starts at its default, so a failed or partial merge returns nulls,
			// zeros and false.
			record = null;
			nHoldings = 0;
			bHeld = false;
			sMergeStatus = null;
			sCheckSum = null;
			bLocked = false;
			sEditSessionID = null;
			scErrList = null;
			statusCode statCode;
			mergeRecordsRequest requestBody = new mergeRecordsRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.records = new CDFRecs();
			requestBody.records.Items = aMergeRecords;
			mergeRecordsResponse response = (mergeRecordsResponse)SendRequest(sSessionID, RequestType.mergeRecordsRequest, requestBody,
				nDatabaseId, typeof(mergeRecordsResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				sMergeStatus = response.mergeStatus;
				// The merged record and its state are returned only when exactly one record came
				// back. Any other count leaves the defaults, even with status ok.
				if (response.record != null && response.record.Items != null && response.record.Items.Length == 1)
				{
					record = response.record.Items[0];
					nHoldings = response.holdingsCount;
					bHeld = response.isHeld;
					sCheckSum = response.checkSum;
					bLocked = response.isLocked;
					sEditSessionID = response.editSessionId;
				}
			}
			return statCode;
		}


		/// <summary>
		/// Cancels the merge of the linked records of the host's list sHitListID.
		/// </summary>
		internal static statusCode CancelMerge(string sSessionID, databaseId nDatabaseId, string sHitListID, ref StringCollection scErrList)
		{
			statusCode statCode;
			cancelMergeRequest requestBody = new cancelMergeRequest();
			requestBody.databaseId = nDatabaseId;
			// The hit list ID identifies which linked set's merge is cancelled.
			requestBody.hitListID = sHitListID;
			cancelMergeResponse response = (cancelMergeResponse)SendRequest(sSessionID, RequestType.cancelMergeRequest, requestBody,
				nDatabaseId, typeof(cancelMergeResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
			}
			return statCode;
		}
		/// <summary>
		/// Searches the host's user information (staff).
		/// </summary>
		public static statusCode SearchUserInfo(
			string sSessionID,
			string sQuery,
			string sIndex,
			string sSortOrder,
			ref long lHits,
			ref UserInfo[] userInfoList,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			searchUserInfoRequest requestBody = new searchUserInfoRequest();
			requestBody.query = sQuery;
			requestBody.index = sIndex;
			requestBody.sortOrder = sSortOrder;
			// The search is not tied to a database, so oluc is given for the post.
			searchUserInfoResponse response = (searchUserInfoResponse)SendRequest(sSessionID, RequestType.searchUserInfoRequest, requestBody,
				databaseId.oluc, typeof(searchUserInfoResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// The hit count and the list are taken as the host sent them.
				lHits = response.hits;
				userInfoList = response.UserInfo;
			}
			return statCode;
		}

		/// <summary>
		/// Searches the active locks (staff).
		/// </summary>
		public static statusCode SearchActiveLockInfo(
			string sSessionID,
			databaseId nDatabaseId,
			string sQuery,
			alIndex eIndex,
			ref long lHits,
			ref LocksInfo[] activeLocksInfoList,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			searchActiveLocksRequest requestBody = new searchActiveLocksRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.query = sQuery;
			requestBody.index = eIndex;
			// The lock search uses the database passed in, unlike the user search.
			searchActiveLocksResponse response = (searchActiveLocksResponse)SendRequest(sSessionID, RequestType.searchActiveLocksRequest, requestBody,
				nDatabaseId, typeof(searchActiveLocksResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				lHits = response.hits;
				activeLocksInfoList = response.LocksInfo;
			}
			return statCode;
		}

		/// <summary>
		/// Releases active locks (staff).
		/// </summary>
		public static statusCode VELTARIXUnlockRecords(
			string sSessionID,
			databaseId nDatabaseId,
			string[] saLocks,
			string[] saUsers,
			alIndex eIndex,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			unlockRecordsRequest requestBody = new unlockRecordsRequest();
			requestBody.databaseId = nDatabaseId;
			// Both arrays are sent exactly as given.
			requestBody.locks = saLocks;
			requestBody.users = saUsers;
			requestBody.index = eIndex;
			unlockRecordsResponse response = (unlockRecordsResponse)SendRequest(sSessionID, RequestType.unlockRecordsRequest, requestBody,
				nDatabaseId, typeof(unlockRecordsResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
			}
			return statCode;
		}

		/// <summary>
		/// Gets the usage statistics of the user and the user's institution: the name and the
		/// figure of each.
		/// </summary>
		public static statusCode UsageStatistics(
			string sSessionID,
			out usageStatisticsResponseStatistic[] aStatistics,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			// Null unless a response arrives.
			aStatistics = null;
			usageStatisticsResponse response = (usageStatisticsResponse)SendRequest(sSessionID, RequestType.usageStatisticsRequest,
				new usageStatisticsRequest(), databaseId.oluc, typeof(usageStatisticsResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				aStatistics = response.statistic;
			}
			return statCode;
		}
		/// <summary>
		/// Gets the field to insert from a cited record.
		/// </summary>
		public static statusCode GetCitedRecordData(
			string sSessionID,
			ref string sTag,
			ref string sIndicators,
			string sData,
			string sCatL,
			ref string sFieldText,
			ref StringCollection scErrList)
		{
			statusCode statCode;
			citedRecordRequest requestBody = new citedRecordRequest();
			requestBody.tag = sTag;
			requestBody.indicators = sIndicators;
			requestBody.data = sData;
			requestBody.catalogingLanguage = sCatL;
			citedRecordResponse response = (citedRecordResponse)SendRequest(sSessionID, RequestType.citedRecordRequest,
				requestBody, databaseId.oluc, typeof(citedRecordResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				// Only an ok answer changes the outputs. For example, a null indicators value
				// becomes two blanks, "1" becomes "1 ", and "12" is kept as it is.
				if (statCode == statusCode.ok)
				{
					sTag = response.tag;
					// Blank indicators may come back as an empty element.
					sIndicators = (response.indicators ?? "").PadRight(2);
					sFieldText = response.fieldText;
				}
			}
			return statCode;
		}

		/// <summary>
		/// Gets the class numbers of the records on the host that are like the record sent, the
		/// most used first.
		/// </summary>
		public static statusCode Classify(
			string sSessionID,
			databaseId nDatabaseId,
			HostRecordData hostRecordData,
			out classifyResponseClassNumber[] classNumbers,
			out StringCollection scErrList)
		{
			statusCode statCode;
			scErrList = null;
			classNumbers = null;
			classifyRequest requestBody = new classifyRequest();
			requestBody.databaseId = nDatabaseId;
			requestBody.recordData = GetHostRecord(hostRecordData);
			// The full record with its state is sent so that the host can find similar records.
			classifyResponse response = (classifyResponse)SendRequest(sSessionID, RequestType.classifyRequest,
				requestBody, nDatabaseId, typeof(classifyResponse), out statCode, ref scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				classNumbers = response.classNumbers;
			}
			return statCode;
		}

		/// <summary>
		/// Turns a possibly null StringCollection into an array that GetErrorList can append. A
		/// null collection gives an empty array, so nothing is added.
		/// </summary>
		private static string[] ToArray(StringCollection sc)
		{
			string[] sa = new string[(sc == null) ? 0 : sc.Count];
			if (sc != null)
				sc.CopyTo(sa, 0);
			return sa;
		}
	}
}
