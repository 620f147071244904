// Part of the host stand-in (see Host.cs): answers logon, logoff and the session clock.
using System;
using System.Data;
using System.Xml;
using ConnexionUISchema;
using UtilityLib;

namespace HostServer
{
	/// <summary>
	/// Users and sessions: logon, logoff, the session clock and the edit sessions of records.
	/// </summary>
	internal partial class Host
	{
		private Encrypt m_Encrypt = new Encrypt();

		private void CreateLogonTables()
		{
			m_Store.Execute("CREATE TABLE IF NOT EXISTS users (authorization TEXT PRIMARY KEY, password TEXT NOT NULL, "
				+ "level TEXT NOT NULL, local_holdings_level TEXT NOT NULL, inst_code TEXT NOT NULL, inst_number INTEGER NOT NULL, "
				+ "holding_library TEXT, nuc_symbol TEXT, classification TEXT, greeting TEXT, message_of_the_day TEXT, "
				+ "timeout_minutes INTEGER NOT NULL, bib_cd_name TEXT, bib_cd_rule TEXT, auth_cd_name TEXT, auth_cd_rule TEXT)");
			// Times are UTC ticks; a session is over once ended is set or it was idle past the
			// user's timeout.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS sessions (id TEXT PRIMARY KEY, authorization TEXT NOT NULL, "
				+ "started INTEGER NOT NULL, last_used INTEGER NOT NULL, ended INTEGER)");
			// The edit session the host hands out with a record (editsessionid); db is (int)databaseId.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS editsessions (id TEXT PRIMARY KEY, session_id TEXT NOT NULL, "
				+ "db INTEGER NOT NULL, number INTEGER NOT NULL)");
		}

		/// <summary>
		/// The live session of that id, its clock restarted; null when it is unknown or over.
		/// </summary>
		private Session FindSession(string sSessionID)
		{
			DataRow row = m_Store.Row("SELECT s.authorization, s.last_used, u.inst_code, u.inst_number, u.timeout_minutes "
				+ "FROM sessions s JOIN users u ON u.authorization = s.authorization WHERE s.id = @p0 AND s.ended IS NULL", sSessionID);
			if (row == null)
			{
				return null;
			}
			long lNow = DateTime.UtcNow.Ticks;
			if (lNow - Convert.ToInt64(row["last_used"]) > TimeSpan.FromMinutes(Convert.ToInt32(row["timeout_minutes"])).Ticks)
			{
				EndSession(sSessionID);
				return null;
			}
			m_Store.Execute("UPDATE sessions SET last_used = @p0 WHERE id = @p1", lNow, sSessionID);
			return new Session(sSessionID, (string)row["authorization"], (string)row["inst_code"], Convert.ToInt32(row["inst_number"]));
		}

		private void EndSession(string sSessionID)
		{
			m_Store.Execute("UPDATE sessions SET ended = @p0 WHERE id = @p1", DateTime.UtcNow.Ticks, sSessionID);
			m_Store.Execute("DELETE FROM editsessions WHERE session_id = @p0", sSessionID);
		}

		/// <summary>
		/// Opens an edit session on a record for the session; returns its id.
		/// </summary>
		internal string NewEditSession(Session session, databaseId nDatabaseId, long lNumber)
		{
			string sID = Guid.NewGuid().ToString("N");
			m_Store.Execute("INSERT INTO editsessions (id, session_id, db, number) VALUES (@p0, @p1, @p2, @p3)", sID, session.ID, (int)nDatabaseId, lNumber);
			return sID;
		}

		/// <summary>
		/// Checks the user's authorization and password and opens a session.
		/// </summary>
		private object Answer(logonRequest request)
		{
			logonResponse response = new logonResponse();
			string sAuthorization = m_Encrypt.deCryptStr(request.authorization);
			DataRow user = m_Store.Row("SELECT * FROM users WHERE authorization = @p0", sAuthorization);
			if (user == null)
			{
				response.statusCode = statusCode.invalidAuthorization;
				response.ErrorsList = new string[] { "Authorization " + sAuthorization + " is not valid." };
				return response;
			}
			if ((string)user["password"] != m_Encrypt.deCryptStr(request.password))
			{
				response.statusCode = statusCode.identifiedError;
				response.ErrorsList = new string[] { "The password is not correct for authorization " + sAuthorization + "." };
				return response;
			}

			string sSessionID = Guid.NewGuid().ToString("N");
			m_Store.Execute("INSERT INTO sessions (id, authorization, started, last_used) VALUES (@p0, @p1, @p2, @p2)",
				sSessionID, sAuthorization, DateTime.UtcNow.Ticks);

			logonResponseSuccessfulLogonData data = new logonResponseSuccessfulLogonData();
			data.sessionId = sSessionID;
			data.currentTime = DateTime.Now;
			data.inactivityTimeout = XmlConvert.ToString(TimeSpan.FromMinutes(Convert.ToInt32(user["timeout_minutes"])));
			data.institutionCode = (string)user["inst_code"];
			data.institutionNumber = user["inst_number"].ToString();
			data.mainHoldingLibraryCode = user["holding_library"] as string;
			data.nucSymbol = user["nuc_symbol"] as string;
			data.defaultClassification = (user["classification"] as string) ?? "";
			data.logonGreeting = user["greeting"] as string;
			data.messageOfTheDay = user["message_of_the_day"] as string;
			data.cdname = user["bib_cd_name"] as string;
			if (user["bib_cd_rule"] is string)
			{
				data.CDRule = (CDRule)Enum.Parse(typeof(CDRule), (string)user["bib_cd_rule"]);
				data.CDRuleSpecified = true;
			}
			data.authcdname = user["auth_cd_name"] as string;
			if (user["auth_cd_rule"] is string)
			{
				data.AuthCDRule = (AuthCDRule)Enum.Parse(typeof(AuthCDRule), (string)user["auth_cd_rule"]);
				data.AuthCDRuleSpecified = true;
			}
			// The user's level holds for the bibliographic and the authority database.
			databaseId[] anDatabases = new databaseId[] { databaseId.oluc, databaseId.CorcAuthDB };
			data.authorizationLevelsList = new authorizationLevelsListDatabaseAuthorizations[anDatabases.Length];
			for (int i = 0; i < anDatabases.Length; i++)
			{
				authorizationLevelsListDatabaseAuthorizations level = new authorizationLevelsListDatabaseAuthorizations();
				level.databaseId = anDatabases[i];
				level.authorizationLevel = (authorizationLevel)Enum.Parse(typeof(authorizationLevel), (string)user["level"]);
				level.localHoldingsLevel = (string)user["local_holdings_level"];
				data.authorizationLevelsList[i] = level;
			}
			response.statusCode = statusCode.ok;
			response.successfulLogonData = data;
			return response;
		}

		private object Answer(logoffRequest request, Session session)
		{
			EndSession(session.ID);
			logoffResponse response = new logoffResponse();
			response.statusCode = statusCode.ok;
			return response;
		}

		/// <summary>
		/// The dispatcher has already restarted the session's clock on finding the session.
		/// </summary>
		private object Answer(resetSessionTimerRequest request, Session session)
		{
			resetSessionTimerResponse response = new resetSessionTimerResponse();
			response.statusCode = statusCode.ok;
			return response;
		}

		private object Answer(cancelEditSessionRequest request, Session session)
		{
			cancelEditSessionResponse response = new cancelEditSessionResponse();
			int nEnded = m_Store.Execute("DELETE FROM editsessions WHERE id = @p0 AND session_id = @p1 AND db = @p2",
				request.editSessionId, session.ID, (int)request.databaseId);
			response.statusCode = (nEnded == 1) ? statusCode.ok : statusCode.identifiedError;
			if (nEnded != 1)
			{
				response.ErrorsList = new string[] { "No edit session " + request.editSessionId + " in this session." };
			}
			return response;
		}
	}
}
