// Part of the host stand-in (see Host.cs): answers the master record and holdings actions.
using System;
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// The master record transactions: validate, holdings (set, produce, delete, display), lock,
	/// release, long-term lock, replace, add to the authority file, submit and recall for review,
	/// report an error.
	/// </summary>
	internal partial class Host
	{
		/// <summary>
		/// A short-term lock lasts while its session does, at most this long.
		/// </summary>
		private const int m_cnLockMinutes = 120;
		private const int m_cnLongTermLockDays = 14;

		private void CreateRecordActionTables()
		{
			// Institutions with the state and region the holdings display groups by.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS institutions (code TEXT PRIMARY KEY, state TEXT NOT NULL, region TEXT NOT NULL)");
			m_Store.Execute("CREATE TABLE IF NOT EXISTS holdings (db INTEGER NOT NULL, number INTEGER NOT NULL, "
				+ "inst_code TEXT NOT NULL, PRIMARY KEY (db, number, inst_code))");
			// kind: LBD (local bibliographic data) or LDR (local data record).
			m_Store.Execute("CREATE TABLE IF NOT EXISTS local_data (db INTEGER NOT NULL, number INTEGER NOT NULL, "
				+ "inst_code TEXT NOT NULL, kind TEXT NOT NULL)");
			m_Store.Execute("CREATE TABLE IF NOT EXISTS card_orders (id INTEGER PRIMARY KEY, db INTEGER NOT NULL, number INTEGER NOT NULL, "
				+ "inst_code TEXT NOT NULL, cards INTEGER NOT NULL, additional_symbols INTEGER NOT NULL, all_symbols INTEGER NOT NULL, ordered INTEGER NOT NULL)");
			// One lock per master record; expires is UTC ticks. A short-term lock ends with its
			// session, a long-term one (long_term 1) belongs to the user until it expires.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS locks (db INTEGER NOT NULL, number INTEGER NOT NULL, "
				+ "authorization TEXT NOT NULL, session_id TEXT NOT NULL, edit_session TEXT NOT NULL, "
				+ "expires INTEGER NOT NULL, long_term INTEGER NOT NULL, PRIMARY KEY (db, number))");
			// Records submitted for review: number is the review file number, db the review
			// database, source_db and source_number the record submitted (-1 for a new one).
			m_Store.Execute("CREATE TABLE IF NOT EXISTS reviews (number INTEGER PRIMARY KEY, db INTEGER NOT NULL, "
				+ "source_db INTEGER NOT NULL, source_number INTEGER NOT NULL, inst_code TEXT NOT NULL, xml TEXT NOT NULL, "
				+ "status TEXT NOT NULL, inst_codes TEXT NOT NULL, workflow TEXT, my_status TEXT, source TEXT, submitted INTEGER NOT NULL)");
			m_Store.Execute("CREATE TABLE IF NOT EXISTS error_reports (id INTEGER PRIMARY KEY, db INTEGER NOT NULL, number INTEGER NOT NULL, "
				+ "authorization TEXT NOT NULL, inst_symbol TEXT, user_name TEXT, user_email TEXT, copy_me INTEGER NOT NULL, "
				+ "message TEXT NOT NULL, xml TEXT NOT NULL, reported INTEGER NOT NULL)");
		}

		/// <summary>
		/// The institutions, holdings and local data of HostSeed.xml.
		/// </summary>
		private void LoadRecordActionSeed(XmlElement seed)
		{
			foreach (XmlElement inst in seed.SelectNodes("institution"))
			{
				m_Store.Execute("INSERT INTO institutions (code, state, region) VALUES (@p0, @p1, @p2)",
					inst.GetAttribute("code"), inst.GetAttribute("state"), inst.GetAttribute("region"));
			}
			foreach (XmlElement holdings in seed.SelectNodes("holdings"))
			{
				foreach (string sInst in holdings.GetAttribute("institutions").Split(' '))
				{
					m_Store.Execute("INSERT INTO holdings (db, number, inst_code) VALUES (@p0, @p1, @p2)",
						(int)Enum.Parse(typeof(databaseId), holdings.GetAttribute("databaseId")), long.Parse(holdings.GetAttribute("number")), sInst);
				}
			}
			foreach (XmlElement data in seed.SelectNodes("localData"))
			{
				m_Store.Execute("INSERT INTO local_data (db, number, inst_code, kind) VALUES (@p0, @p1, @p2, @p3)",
					(int)Enum.Parse(typeof(databaseId), data.GetAttribute("databaseId")), long.Parse(data.GetAttribute("number")),
					data.GetAttribute("institution"), data.GetAttribute("kind"));
			}
		}

		#region Stored records
		/// <summary>
		/// The master database of a request's database: the bibliographic or the authority file.
		/// </summary>
		private static databaseId MasterDb(databaseId nDatabaseId)
		{
			switch (nDatabaseId)
			{
				case databaseId.CorcAuthDB:
				case databaseId.CorcAuthDBSave:
				case databaseId.corcauthconstantData:
				case databaseId.AuthReview:
					return databaseId.CorcAuthDB;
			}
			return databaseId.oluc;
		}

		/// <summary>
		/// The stored master record, null when there is none.
		/// </summary>
		private DataRow Master(databaseId nDatabaseId, long lNumber)
		{
			return m_Store.Row("SELECT * FROM records WHERE db = @p0 AND number = @p1", (int)nDatabaseId, lNumber);
		}

		/// <summary>
		/// The record sent with a request, as XML; null when none was sent.
		/// </summary>
		private static XmlElement SentRecord(hostRecordType recordData)
		{
			return (recordData == null || recordData.record == null) ? null : RecordXml.Read(recordData.record);
		}

		/// <summary>
		/// Stores a master record (new or replacing the stored one) with a new 005.
		/// </summary>
		private void StoreMaster(databaseId nDatabaseId, long lNumber, XmlElement rec)
		{
			string sReplaced = RecordXml.Replaced(DateTime.Now);
			RecordXml.SetControl(rec, "005", sReplaced);
			m_Store.Execute("INSERT OR REPLACE INTO records (db, number, xml, replaced) VALUES (@p0, @p1, @p2, @p3)",
				(int)nDatabaseId, lNumber, rec.OuterXml, sReplaced);
		}

		/// <summary>
		/// The record's state for the session (holdings, lock, checksum), with the stored record
		/// in the type the program sent (sRecordType) when one is named.
		/// </summary>
		private hostRecordType MasterState(Session session, databaseId nDatabaseId, long lNumber, string sRecordType)
		{
			hostRecordType state = new hostRecordType();
			DataRow master = Master(nDatabaseId, lNumber);
			state.recordNumber = lNumber;
			if (master != null)
			{
				state.dateReplaced = master["replaced"] as string;
				state.checkSum = CheckSum((string)master["xml"]);
				if (sRecordType != null)
				{
					XmlElement rec = RecordXml.Parse((string)master["xml"]);
					state.record = RecordXml.ToObject((rec.Name == sRecordType) ? rec : RecordXml.Rename(rec, sRecordType));
				}
			}
			state.holdingsCount = Convert.ToInt32(m_Store.Scalar("SELECT COUNT(*) FROM holdings WHERE db = @p0 AND number = @p1", (int)nDatabaseId, lNumber));
			state.isHeld = IsHeld(session, nDatabaseId, lNumber);
			state.hasLocalHoldings = Convert.ToInt64(m_Store.Scalar("SELECT COUNT(*) FROM local_data WHERE db = @p0 AND number = @p1 AND inst_code = @p2",
				(int)nDatabaseId, lNumber, session.InstitutionCode)) > 0;
			DataRow lockRow = ActiveLock(nDatabaseId, lNumber);
			state.isLocked = lockRow != null && IsOurs(lockRow, session);
			state.editSessionId = state.isLocked ? (string)lockRow["edit_session"] : null;
			return state;
		}

		private bool IsHeld(Session session, databaseId nDatabaseId, long lNumber)
		{
			return m_Store.Row("SELECT * FROM holdings WHERE db = @p0 AND number = @p1 AND inst_code = @p2",
				(int)nDatabaseId, lNumber, session.InstitutionCode) != null;
		}

		private static recordActionResponse Refuse(statusCode eStatus, string sMessage)
		{
			recordActionResponse response = new recordActionResponse();
			response.statusCode = eStatus;
			response.ErrorsList = new string[] { sMessage };
			return response;
		}

		private static recordActionResponse Invalid(StringCollection scErrors)
		{
			recordActionResponse response = new recordActionResponse();
			response.statusCode = statusCode.failure;
			response.ValidationErrorsList = new string[scErrors.Count];
			scErrors.CopyTo(response.ValidationErrorsList, 0);
			return response;
		}

		private static recordActionResponse Done(hostRecordType state, string sMessage)
		{
			recordActionResponse response = new recordActionResponse();
			response.statusCode = statusCode.ok;
			response.recordData = state;
			response.recordNumber = (state == null) ? -1 : state.recordNumber;
			if (sMessage != null)
			{
				response.statusMessage = true;
				response.ErrorsList = new string[] { sMessage };
			}
			return response;
		}

		/// <summary>
		/// The checks a record must pass at its validation level: none at level none.
		/// </summary>
		private static StringCollection Errors(hostRecordType recordData, XmlElement rec)
		{
			return (recordData.validationLevel == validationLevel._none) ? new StringCollection() : RecordRules.Check(rec);
		}
		#endregion

		#region Locks
		/// <summary>
		/// The lock in force on a record, null when there is none: an expired lock, or a
		/// short-term one whose session is over, is dropped.
		/// </summary>
		private DataRow ActiveLock(databaseId nDatabaseId, long lNumber)
		{
			m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1 AND (expires < @p2 OR (long_term = 0 AND "
				+ "NOT EXISTS (SELECT 1 FROM sessions s WHERE s.id = locks.session_id AND s.ended IS NULL)))",
				(int)nDatabaseId, lNumber, DateTime.UtcNow.Ticks);
			return m_Store.Row("SELECT * FROM locks WHERE db = @p0 AND number = @p1", (int)nDatabaseId, lNumber);
		}

		/// <summary>
		/// A short-term lock is the session's, a long-term one the user's.
		/// </summary>
		private static bool IsOurs(DataRow lockRow, Session session)
		{
			return (string)lockRow["session_id"] == session.ID
				|| (Convert.ToInt32(lockRow["long_term"]) == 1 && (string)lockRow["authorization"] == session.Authorization);
		}

		private static string LockedMessage(DataRow lockRow, long lNumber)
		{
			return "Record " + lNumber + " is locked by authorization " + lockRow["authorization"] + " until "
				+ new DateTime(Convert.ToInt64(lockRow["expires"]), DateTimeKind.Utc).ToLocalTime().ToString("g") + ".";
		}

		private object Answer(lockRequest request, Session session)
		{
			databaseId nDatabaseId = MasterDb(request.databaseId);
			long lNumber = request.recordData.recordNumber;
			if (Master(nDatabaseId, lNumber) == null)
			{
				return Refuse(statusCode.failure, "Record " + lNumber + " is not in the " + nDatabaseId + " database.");
			}
			DataRow lockRow = ActiveLock(nDatabaseId, lNumber);
			if (lockRow != null && !IsOurs(lockRow, session))
			{
				return Refuse(statusCode.failure, LockedMessage(lockRow, lNumber));
			}
			if (lockRow == null)
			{
				m_Store.Execute("INSERT INTO locks (db, number, authorization, session_id, edit_session, expires, long_term) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 0)", (int)nDatabaseId, lNumber, session.Authorization, session.ID,
					NewEditSession(session, nDatabaseId, lNumber), DateTime.UtcNow.AddMinutes(m_cnLockMinutes).Ticks);
			}
			string sRecordType = request.returnRecord ? Host.RecordType(nDatabaseId).Name : null;
			return Done(MasterState(session, nDatabaseId, lNumber, sRecordType), null);
		}

		private object Answer(releaseRequest request, Session session)
		{
			databaseId nDatabaseId = MasterDb(request.databaseId);
			long lNumber = request.recordData.recordNumber;
			DataRow lockRow = ActiveLock(nDatabaseId, lNumber);
			if (lockRow == null || !IsOurs(lockRow, session))
			{
				return Refuse(statusCode.failure, "Record " + lNumber + " is not locked by you.");
			}
			m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1", (int)nDatabaseId, lNumber);
			return Done(MasterState(session, nDatabaseId, lNumber, null), null);
		}

		private object Answer(longTermLockRequest request, Session session)
		{
			longTermLockResponse response = new longTermLockResponse();
			databaseId nDatabaseId = MasterDb(request.databaseId);
			DataRow lockRow = ActiveLock(nDatabaseId, request.recordNumber);
			if (lockRow == null || !IsOurs(lockRow, session))
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "Lock record " + request.recordNumber + " before asking for a long-term lock." };
				return response;
			}
			DateTime dtExpires = DateTime.UtcNow.AddDays(m_cnLongTermLockDays);
			m_Store.Execute("UPDATE locks SET long_term = 1, expires = @p0 WHERE db = @p1 AND number = @p2",
				dtExpires.Ticks, (int)nDatabaseId, request.recordNumber);
			response.statusCode = statusCode.ok;
			response.editSessionId = (string)lockRow["edit_session"];
			response.isLocked = true;
			response.lockExpireDate = dtExpires.ToLocalTime();
			return response;
		}
		#endregion

		#region Validate and replace
		/// <summary>
		/// Needs no session: the program also validates logged off (the validation service).
		/// </summary>
		private object Answer(validateRequest request)
		{
			XmlElement rec = SentRecord(request.recordData);
			if (rec == null)
			{
				return Refuse(statusCode.failure, "No record was sent to validate.");
			}
			StringCollection scErrors = Errors(request.recordData, rec);
			return (scErrors.Count > 0) ? Invalid(scErrors) : Done(null, null);
		}

		/// <summary>
		/// Replaces a master the session has locked: the copy sent must be the current one (its
		/// date replaced and checksum), and must pass validation. The lock is released.
		/// </summary>
		private object Answer(replaceRequest request, Session session)
		{
			databaseId nDatabaseId = MasterDb(request.databaseId);
			XmlElement rec = SentRecord(request.recordData);
			long lNumber = request.recordData.recordNumber;
			DataRow master = Master(nDatabaseId, lNumber);
			if (rec == null || master == null)
			{
				return Refuse(statusCode.failure, "Record " + lNumber + " is not in the " + nDatabaseId + " database; a new record is added with Update Holdings.");
			}
			DataRow lockRow = ActiveLock(nDatabaseId, lNumber);
			if (lockRow == null || !IsOurs(lockRow, session))
			{
				return Refuse(statusCode.failure, (lockRow == null) ? "Lock record " + lNumber + " before replacing it." : LockedMessage(lockRow, lNumber));
			}
			string sStored = (master["replaced"] as string) ?? "";
			string sSent = request.recordData.dateReplaced ?? "";
			if (sStored.Length >= 8 && sSent.Length >= 8 && String.CompareOrdinal(sSent.Substring(0, 8), sStored.Substring(0, 8)) < 0)
			{
				return Refuse(statusCode.replaceFailedCheckDate, "Record " + lNumber + " was replaced on " + sStored.Substring(0, 8) + ", after your copy.");
			}
			if (!String.IsNullOrEmpty(request.recordData.checkSum) && request.recordData.checkSum != CheckSum((string)master["xml"]))
			{
				return Refuse(statusCode.outdatedRecord, "Record " + lNumber + " has changed since your copy was taken. Lock it again to get the current record.");
			}
			StringCollection scErrors = Errors(request.recordData, rec);
			if (scErrors.Count > 0)
			{
				return Invalid(scErrors);
			}
			StoreMaster(nDatabaseId, lNumber, rec);
			m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1", (int)nDatabaseId, lNumber);
			string sMessage = "Record " + lNumber + " replaced.";
			bool bHoldingsSet = false;
			if (request.updateHoldings && nDatabaseId == databaseId.oluc && !IsHeld(session, nDatabaseId, lNumber))
			{
				m_Store.Execute("INSERT INTO holdings (db, number, inst_code) VALUES (@p0, @p1, @p2)", (int)nDatabaseId, lNumber, session.InstitutionCode);
				sMessage += " Holdings set for " + session.InstitutionCode + ".";
				bHoldingsSet = true;
			}
			recordActionResponse response = Done(MasterState(session, nDatabaseId, lNumber, rec.Name), sMessage);
			response.holdingsUpdated = bHoldingsSet;
			return response;
		}
		#endregion

		#region Holdings
		/// <summary>
		/// Sets the institution's holdings on a master; a new record (no number yet) is
		/// validated, checked for a duplicate and added with a new number first. With
		/// produceCards, cards are ordered as well.
		/// </summary>
		private object Answer(updateHoldingsRequest request, Session session)
		{
			databaseId nDatabaseId = MasterDb(request.databaseId);
			XmlElement rec = SentRecord(request.recordData);
			long lNumber = request.recordData.recordNumber;
			string sRecordType = null;
			string sMessage;
			if (nDatabaseId != databaseId.oluc || rec == null)
			{
				return Refuse(statusCode.failure, "Holdings are set on bibliographic records only.");
			}
			if (lNumber <= 0)
			{
				StringCollection scErrors = Errors(request.recordData, rec);
				if (scErrors.Count > 0)
				{
					return Invalid(scErrors);
				}
				long lDuplicate = FindDuplicate(rec);
				if (lDuplicate > 0)
				{
					recordActionResponse duplicate = Refuse(statusCode.duplicateRecord, "The record is a duplicate of record " + lDuplicate + ".");
					duplicate.masterRecordData = MasterState(session, nDatabaseId, lDuplicate, rec.Name);
					return duplicate;
				}
				lNumber = Math.Max(100000, Convert.ToInt64(m_Store.Scalar("SELECT IFNULL(MAX(number), 0) FROM records WHERE db = @p0", (int)nDatabaseId))) + 1;
				RecordXml.SetControl(rec, "001", lNumber.ToString());
				StoreMaster(nDatabaseId, lNumber, rec);
				sRecordType = rec.Name;
				sMessage = "Record " + lNumber + " added; holdings set for " + session.InstitutionCode + ".";
			}
			else
			{
				DataRow master = Master(nDatabaseId, lNumber);
				if (master == null)
				{
					return Refuse(statusCode.failure, "Record " + lNumber + " is not in the " + nDatabaseId + " database.");
				}
				if (IsHeld(session, nDatabaseId, lNumber))
				{
					return Refuse(statusCode.failure, "Holdings are already set on record " + lNumber + " for " + session.InstitutionCode + ".");
				}
				string sStored = (master["replaced"] as string) ?? "";
				string sSent = request.recordData.dateReplaced ?? "";
				if (request.recordData.checkDateReplaced && sStored.Length >= 8 && sSent.Length >= 8
					&& String.CompareOrdinal(sSent.Substring(0, 8), sStored.Substring(0, 8)) < 0)
				{
					return Refuse(statusCode.replaceFailedCheckDate, "Record " + lNumber + " was replaced on " + sStored.Substring(0, 8) + ", after your copy.");
				}
				sMessage = "Holdings set on record " + lNumber + " for " + session.InstitutionCode + ".";
			}
			m_Store.Execute("INSERT INTO holdings (db, number, inst_code) VALUES (@p0, @p1, @p2)", (int)nDatabaseId, lNumber, session.InstitutionCode);
			if (request.produceCards)
			{
				int nCards = 1 + Math.Max(0, request.extraCards);
				m_Store.Execute("INSERT INTO card_orders (db, number, inst_code, cards, additional_symbols, all_symbols, ordered) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)", (int)nDatabaseId, lNumber, session.InstitutionCode, nCards,
					request.produceForAdditionalSymbols ? 1 : 0, request.produceForAllSymbols ? 1 : 0, DateTime.UtcNow.Ticks);
				sMessage += " " + nCards + " card(s) ordered.";
			}
			return Done(MasterState(session, nDatabaseId, lNumber, sRecordType), sMessage);
		}

		/// <summary>
		/// The stored record with the same title (245 a, b) and main entry (1XX a), -1 for none.
		/// </summary>
		private long FindDuplicate(XmlElement rec)
		{
			string sKey = DuplicateKey(rec);
			foreach (DataRow row in m_Store.Query("SELECT number, xml FROM records WHERE db = @p0", (int)databaseId.oluc).Rows)
			{
				if (DuplicateKey(RecordXml.Parse((string)row["xml"])) == sKey)
				{
					return Convert.ToInt64(row["number"]);
				}
			}
			return -1;
		}

		private static string DuplicateKey(XmlElement rec)
		{
			XmlElement heading = (XmlElement)rec.SelectSingleNode("v100|v110|v111|v130");
			return RecordXml.Normalize(RecordXml.Text(rec, "245", "ab")) + "|" + ((heading == null) ? "" : RecordXml.Normalize(RecordXml.Text(heading, "a")));
		}

		/// <summary>
		/// Deletes the institution's holdings. Local data it keeps on the record is deleted
		/// only when the request says so; otherwise the status names what is left.
		/// </summary>
		private object Answer(deleteHoldingsRequest request, Session session)
		{
			databaseId nDatabaseId = MasterDb(request.databaseId);
			long lNumber = request.recordData.recordNumber;
			if (!IsHeld(session, nDatabaseId, lNumber))
			{
				return Refuse(statusCode.failure, "Record " + lNumber + " is not held by " + session.InstitutionCode + ".");
			}
			bool bLBDs = HasLocalData(session, nDatabaseId, lNumber, "LBD") && !(request.deleteLBDsSpecified && request.deleteLBDs);
			bool bLDRs = HasLocalData(session, nDatabaseId, lNumber, "LDR") && !(request.deleteLDRsSpecified && request.deleteLDRs);
			if (bLBDs || bLDRs)
			{
				return Refuse((bLBDs && bLDRs) ? statusCode.deleteLBDsAndLDRs : (bLBDs ? statusCode.deleteLBDs : statusCode.deleteLDRs),
					session.InstitutionCode + " keeps local data on record " + lNumber + ".");
			}
			m_Store.Execute("DELETE FROM local_data WHERE db = @p0 AND number = @p1 AND inst_code = @p2", (int)nDatabaseId, lNumber, session.InstitutionCode);
			m_Store.Execute("DELETE FROM holdings WHERE db = @p0 AND number = @p1 AND inst_code = @p2", (int)nDatabaseId, lNumber, session.InstitutionCode);
			return Done(MasterState(session, nDatabaseId, lNumber, null), "Holdings deleted from record " + lNumber + " for " + session.InstitutionCode + ".");
		}

		private bool HasLocalData(Session session, databaseId nDatabaseId, long lNumber, string sKind)
		{
			return m_Store.Row("SELECT * FROM local_data WHERE db = @p0 AND number = @p1 AND inst_code = @p2 AND kind = @p3",
				(int)nDatabaseId, lNumber, session.InstitutionCode, sKind) != null;
		}

		/// <summary>
		/// The holders of a record by state, the user's state first: all of them, the user's
		/// state's or region's; the default view is the region's, or all when none is there.
		/// </summary>
		private object Answer(displayHoldingsRequest request, Session session)
		{
			displayHoldingsResponse response = new displayHoldingsResponse();
			databaseId nDatabaseId = MasterDb(request.databaseId);
			DataRow master = Master(nDatabaseId, request.recordNumber);
			if (master == null)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "Record " + request.recordNumber + " is not in the " + nDatabaseId + " database." };
				return response;
			}
			DataRow home = m_Store.Row("SELECT * FROM institutions WHERE code = @p0", session.InstitutionCode);
			string sState = (home == null) ? "" : (string)home["state"];
			string sRegion = (home == null) ? "" : (string)home["region"];
			string sSql = "SELECT h.inst_code, IFNULL(i.state, '') AS state, IFNULL(i.region, '') AS region FROM holdings h "
				+ "LEFT JOIN institutions i ON i.code = h.inst_code WHERE h.db = @p0 AND h.number = @p1";
			DataTable holders = m_Store.Query(sSql + " ORDER BY (IFNULL(i.state, '') <> @p2), i.state, h.inst_code", (int)nDatabaseId, request.recordNumber, sState);
			string sFilter = null;
			if (request.holdingsType == holdingsType.state)
				sFilter = "state = '" + sState.Replace("'", "''") + "'";
			else if (request.holdingsType != holdingsType.all)
				sFilter = "region = '" + sRegion.Replace("'", "''") + "'";
			DataRow[] rows = (sFilter == null) ? holders.Select() : holders.Select(sFilter);
			if (request.holdingsType == holdingsType._default && rows.Length == 0)
				rows = holders.Select();

			System.Collections.ArrayList alInfo = new System.Collections.ArrayList();
			displayHoldingsResponseHoldingsInfo info = null;
			foreach (DataRow row in rows)
			{
				if (info == null || info.state != (string)row["state"])
				{
					info = new displayHoldingsResponseHoldingsInfo();
					info.state = (string)row["state"];
					alInfo.Add(info);
				}
				info.institutionSymbols = (info.institutionSymbols == null) ? (string)row["inst_code"] : info.institutionSymbols + " " + row["inst_code"];
			}
			XmlElement rec = RecordXml.Parse((string)master["xml"]);
			XmlElement heading = (XmlElement)rec.SelectSingleNode("v100|v110|v111|v130");
			response.bibText = ((heading == null) ? "" : RecordXml.Text(heading, "abcdq") + " ") + RecordXml.Text(rec, "245", "abc");
			response.holdingsCount = holders.Rows.Count;
			response.isHeld = IsHeld(session, nDatabaseId, request.recordNumber);
			response.holdingsInfo = (displayHoldingsResponseHoldingsInfo[])alInfo.ToArray(typeof(displayHoldingsResponseHoldingsInfo));
			response.statusCode = statusCode.ok;
			return response;
		}
		#endregion

		#region Authority file, review and error reports
		/// <summary>
		/// Adds a new authority record with the next number, unless its heading is there already.
		/// </summary>
		private object Answer(addToAuthorityFileRequest request, Session session)
		{
			XmlElement rec = SentRecord(request.recordData);
			if (rec == null || !RecordXml.IsAuthority(rec))
			{
				return Refuse(statusCode.failure, "Only an authority record can be added to the authority file.");
			}
			if (request.recordData.recordNumber > 0)
			{
				return Refuse(statusCode.failure, "Record " + RecordXml.Control(rec, "001") + " is in the authority file already.");
			}
			StringCollection scErrors = RecordRules.Check(rec);
			if (scErrors.Count > 0)
			{
				recordActionResponse invalid = Invalid(scErrors);
				invalid.ErrorsList = invalid.ValidationErrorsList;
				return invalid;
			}
			XmlElement heading = (XmlElement)rec.SelectSingleNode("v100|v110|v111|v130|v150|v151|v155");
			foreach (AuthorityHeading known in AuthorityHeadings())
			{
				if (!known.SeeFrom && known.Tag == RecordXml.Tag(heading) && known.Key == HeadingKey(heading))
				{
					return Refuse(statusCode.duplicateRecord, "The heading is in the authority file already: " + known.Number + ".");
				}
			}
			long lNumber = Convert.ToInt64(m_Store.Scalar("SELECT IFNULL(MAX(number), 0) FROM records WHERE db = @p0", (int)databaseId.CorcAuthDB)) + 1;
			string sControlNumber = "oca" + lNumber.ToString("00000000");
			RecordXml.SetControl(rec, "001", sControlNumber);
			StoreMaster(databaseId.CorcAuthDB, lNumber, rec);
			return Done(MasterState(session, databaseId.CorcAuthDB, lNumber, rec.Name), "Record " + sControlNumber + " added to the authority file.");
		}

		private static databaseId ReviewDb(databaseId nDatabaseId)
		{
			return (MasterDb(nDatabaseId) == databaseId.CorcAuthDB) ? databaseId.AuthReview : databaseId.BibReview;
		}

		/// <summary>
		/// Puts a copy of the record in the review file for the institutions named; the number
		/// answered is its review file number, the edit session handed back names it.
		/// </summary>
		private object Answer(submitForReviewRequest request, Session session)
		{
			XmlElement rec = SentRecord(request.recordData);
			string sInstCodes = (request.institutionCodes ?? "").Trim();
			if (rec == null || sInstCodes.Length == 0)
			{
				return Refuse(statusCode.failure, "Name the institutions that are to review the record.");
			}
			databaseId nReviewDb = ReviewDb(request.databaseId);
			long lSource = request.recordData.recordNumber;
			if (lSource > 0)
			{
				object existing = m_Store.Scalar("SELECT number FROM reviews WHERE source_db = @p0 AND source_number = @p1 AND inst_code = @p2 AND status = 'submitted'",
					(int)request.databaseId, lSource, session.InstitutionCode);
				if (existing != null)
				{
					return Refuse(statusCode.failure, "Record " + lSource + " is submitted for review already (review " + existing + ").");
				}
			}
			long lNumber = m_Store.Insert("INSERT INTO reviews (db, source_db, source_number, inst_code, xml, status, inst_codes, workflow, my_status, source, submitted) "
				+ "VALUES (@p0, @p1, @p2, @p3, @p4, 'submitted', @p5, @p6, @p7, @p8, @p9)", (int)nReviewDb, (int)request.databaseId, lSource,
				session.InstitutionCode, rec.OuterXml, sInstCodes, request.workflowStatus, request.myStatus, request.sourceStatus, DateTime.UtcNow.Ticks);
			hostRecordType state = request.recordData;
			state.record = null;
			state.editSessionId = NewEditSession(session, nReviewDb, lNumber);
			recordActionResponse response = Done(state, null);
			response.recordNumber = lNumber;
			return response;
		}

		/// <summary>
		/// Recalls the institution's submitted record: the one the edit session names, the review
		/// file record itself, or the review of the record sent.
		/// </summary>
		private object Answer(recallSubmittedRequest request, Session session)
		{
			databaseId nReviewDb = ReviewDb(request.databaseId);
			DataRow edit = m_Store.Row("SELECT number FROM editsessions WHERE id = @p0 AND session_id = @p1 AND db = @p2",
				request.recordData.editSessionId, session.ID, (int)nReviewDb);
			string sWhere = "inst_code = @p0 AND status = 'submitted' AND ";
			DataRow review;
			if (edit != null)
				review = m_Store.Row("SELECT * FROM reviews WHERE " + sWhere + "number = @p1", session.InstitutionCode, Convert.ToInt64(edit["number"]));
			else if (request.databaseId == nReviewDb)
				review = m_Store.Row("SELECT * FROM reviews WHERE " + sWhere + "number = @p1", session.InstitutionCode, request.recordData.recordNumber);
			else
				review = m_Store.Row("SELECT * FROM reviews WHERE " + sWhere + "source_db = @p1 AND source_number = @p2 AND source_number > 0",
					session.InstitutionCode, (int)request.databaseId, request.recordData.recordNumber);
			if (review == null)
			{
				return Refuse(statusCode.failure, "The record is not submitted for review by " + session.InstitutionCode + ".");
			}
			m_Store.Execute("UPDATE reviews SET status = 'recalled' WHERE number = @p0", review["number"]);
			hostRecordType state = request.recordData;
			state.record = null;
			return Done(state, "Review " + review["number"] + " recalled.");
		}

		/// <summary>
		/// Keeps the report with a copy of the record; a report needs a message.
		/// </summary>
		private object Answer(reportErrorRequest request, Session session)
		{
			XmlElement rec = SentRecord(request.recordData);
			if (rec == null || String.IsNullOrEmpty((request.message ?? "").Trim()))
			{
				return Refuse(statusCode.failure, "Describe the error in the message.");
			}
			databaseId nDatabaseId = MasterDb(request.databaseId);
			long lNumber = request.recordData.recordNumber;
			m_Store.Execute("INSERT INTO error_reports (db, number, authorization, inst_symbol, user_name, user_email, copy_me, message, xml, reported) "
				+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", (int)nDatabaseId, lNumber, session.Authorization,
				request.institutionSymbol, request.userName, request.userEmail, request.copyMe ? 1 : 0, request.message, rec.OuterXml, DateTime.UtcNow.Ticks);
			if (request.resetMasterRecordLock)
			{
				DataRow lockRow = ActiveLock(nDatabaseId, lNumber);
				if (lockRow != null && IsOurs(lockRow, session))
					m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1", (int)nDatabaseId, lNumber);
			}
			return Done(null, "Error report on record " + lNumber + " sent.");
		}
		#endregion
	}
}
