// Part of the host stand-in (see Host.cs): answers the online files, merges and staff searches.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// The online files of an institution: its save files (bibliographic and authority records
	/// numbered in the file, with their workflow status, My Status and source) and its constant
	/// data files (records kept under a name). Saving, deleting, counting by status and the
	/// user's default constant data; the records are found by a search of the file's database
	/// (Host.Search.cs reads them through FileRecords and the file indexes). Also the staff's
	/// search of the users.
	/// </summary>
	internal partial class Host
	{
		// Host.Search.cs: the index names a row's keys of a file's record (FileIndex)
		private const string FILE_KEY = "#file";

		private void CreateFileTables()
		{
			// One row a record of an institution's file: db is the file's (int)databaseId,
			// number its number in the file, xml the record as the program reads it (its Admin
			// holds the number, name and statuses), master the number of the master record it was
			// saved from, name a constant data record's name; saved is UTC ticks.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS savefile (inst_code TEXT NOT NULL, db INTEGER NOT NULL, number INTEGER NOT NULL, "
				+ "xml TEXT NOT NULL, master INTEGER, name TEXT, workflow TEXT, my_status TEXT, source TEXT, saved INTEGER NOT NULL, "
				+ "PRIMARY KEY (inst_code, db, number))");
		}

		#region The files' records
		private static bool IsFileDb(databaseId nDatabaseId)
		{
			return nDatabaseId == databaseId.corc3Save || nDatabaseId == databaseId.CorcAuthDBSave || IsConstantDataDb(nDatabaseId);
		}

		private static bool IsConstantDataDb(databaseId nDatabaseId)
		{
			return nDatabaseId == databaseId.corc3constantData || nDatabaseId == databaseId.corcauthconstantData;
		}

		/// <summary>
		/// The file indexes: a row's save file number (sf), constant data name (nm), workflow
		/// status (ws) and My Status (ms); null for another index.
		/// </summary>
		private static string[] FileIndex(string sIndex)
		{
			switch (sIndex)
			{
				case "sf":
				case "nm":
				case "ws":
				case "ms":
					return new string[] { FILE_KEY, sIndex };
			}
			return null;
		}

		/// <summary>
		/// The records of the session's institution in a file, in number order, with the keys of
		/// their rows.
		/// </summary>
		private ArrayList FileRecords(databaseId nDatabaseId, Session session)
		{
			DataTable table = m_Store.Query("SELECT number AS key, xml, name, workflow, my_status, master FROM savefile "
				+ "WHERE inst_code = @p0 AND db = @p1 ORDER BY number", session.InstitutionCode, (int)nDatabaseId);
			ArrayList alRecords = ReadRecords(table);
			for (int i = 0; i < alRecords.Count; i++)
			{
				Hashtable htKeys = new Hashtable();
				htKeys["sf"] = table.Rows[i]["key"].ToString();
				htKeys["nm"] = table.Rows[i]["name"] as string;
				htKeys["ws"] = table.Rows[i]["workflow"] as string;
				htKeys["ms"] = table.Rows[i]["my_status"] as string;
				htKeys["master"] = table.Rows[i]["master"].ToString();
				((FoundRecord)alRecords[i]).htFileKeys = htKeys;
			}
			return alRecords;
		}

		/// <summary>
		/// The state of the master record a save file record found was saved from: the
		/// institution's holdings on it, in the record's save file data, and the session's lock.
		/// </summary>
		private void SetMasterState(Session session, databaseId nFileDb, string sMaster, searchResponseFindData findData)
		{
			object record = ((CDFRecs)findData.recordData.Items[0]).Items[0];
			if (String.IsNullOrEmpty(sMaster) || IsConstantDataDb(nFileDb))
			{
				return;
			}
			hostRecordType state = MasterState(session, MasterDb(nFileDb), Convert.ToInt64(sMaster), null);
			if (record is CDFRecType1)
			{
				SaveFileType1 saveFile = ((CDFRecType1)record).Admin.SaveFile;
				saveFile.HoldCount = state.holdingsCount.ToString();
				saveFile.HeldFlag = state.isHeld;
				saveFile.HeldFlagSpecified = true;
				saveFile.LHRHeldFlag = state.hasLocalHoldings ? "Y" : "N";
			}
			findData.isMasterRecordLocked = state.isLocked;
			findData.isMasterRecordLockedSpecified = true;
		}

		/// <summary>
		/// The file a record sent is kept in, by its type: the save file of its kind, or the
		/// constant data file.
		/// </summary>
		private static databaseId FileOf(object record)
		{
			if (record is CDFRecType2)
			{
				return databaseId.corc3constantData;
			}
			if (record is CDFRecType5)
			{
				return databaseId.corcauthconstantData;
			}
			return (record is CDFRecType3 || record is CDFRecType4) ? databaseId.CorcAuthDBSave : databaseId.corc3Save;
		}

		/// <summary>
		/// The number in its file of a save file record sent (0 when it has none), or the name
		/// of a constant data record (after the institution in its key).
		/// </summary>
		private static string FileKey(object record)
		{
			string sKey = null;
			if (record is CDFRecType1)
			{
				AdminType1 admin = ((CDFRecType1)record).Admin;
				sKey = (admin == null || admin.SaveFile == null) ? null : admin.SaveFile.Slot;
			}
			else if (record is CDFRecType4)
			{
				AdminType4 admin = ((CDFRecType4)record).Admin;
				sKey = (admin == null || admin.SaveFile == null) ? null : admin.SaveFile.Slot;
			}
			else if (record is CDFRecType2 || record is CDFRecType5)
			{
				ConstantDataType cd2 = (record is CDFRecType2 && ((CDFRecType2)record).Admin != null) ? ((CDFRecType2)record).Admin.ConstantData : null;
				ConstantDataType1 cd5 = (record is CDFRecType5 && ((CDFRecType5)record).Admin != null) ? ((CDFRecType5)record).Admin.ConstantData : null;
				string sFullKey = (cd2 != null) ? cd2.Key : (cd5 != null) ? cd5.Key : null;
				return (sFullKey == null) ? "" : sFullKey.Substring(sFullKey.IndexOf(':') + 1).Trim();
			}
			long lNumber;
			return long.TryParse(sKey, out lNumber) ? lNumber.ToString() : "0";
		}

		/// <summary>
		/// The row of a record sent in the session's institution's file, null when there is none.
		/// </summary>
		private DataRow FileRow(Session session, databaseId nFileDb, string sKey)
		{
			return IsConstantDataDb(nFileDb)
				? m_Store.Row("SELECT * FROM savefile WHERE inst_code = @p0 AND db = @p1 AND name = @p2 COLLATE NOCASE", session.InstitutionCode, (int)nFileDb, sKey)
				: m_Store.Row("SELECT * FROM savefile WHERE inst_code = @p0 AND db = @p1 AND number = @p2", session.InstitutionCode, (int)nFileDb, long.Parse(sKey));
		}

		/// <summary>
		/// A record as the file's type reads it, without the admin data the program sent.
		/// </summary>
		private static object AsFileRecord(object record, databaseId nFileDb)
		{
			XmlElement rec = RecordXml.Read(record);
			string sType = RecordType(nFileDb).Name;
			return RecordXml.ToObject((rec.Name == sType) ? rec : RecordXml.Rename(rec, sType));
		}

		/// <summary>
		/// The XML of a file's record as it is stored, with its admin data.
		/// </summary>
		private string FileXml(object record, databaseId nFileDb)
		{
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add("", "");
			StringWriter writer = new StringWriter();
			RecordSerializer(nFileDb).Serialize(writer, record, namespaces);
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(writer.ToString());
			return doc.DocumentElement.OuterXml;
		}

		/// <summary>
		/// Sets the admin data of a file's record: its number or name, and its statuses.
		/// </summary>
		private static void SetAdmin(object record, Session session, long lNumber, string sName, string sWorkflow, string sMyStatus, string sSource)
		{
			string sSaveKey = session.InstitutionCode + ":" + lNumber;
			if (record is CDFRecType1)
			{
				AdminType1 admin = new AdminType1();
				admin.SaveFile = new SaveFileType1();
				admin.SaveFile.SaveKey = sSaveKey;
				admin.SaveFile.Slot = lNumber.ToString();
				admin.UsedDate = DateTime.Now.ToString("yyyyMMdd");
				admin.CORCInfo = new CORCInfoType1();
				admin.CORCInfo.StatusData = new StatusDataType1();
				admin.CORCInfo.StatusData.LocalData = new LocalDataType1();
				admin.CORCInfo.StatusData.LocalData.Status = sWorkflow;
				admin.CORCInfo.StatusData.LocalData.CompMyStatus = sMyStatus;
				admin.CORCInfo.StatusData.LocalData.SourceStatus = sSource;
				((CDFRecType1)record).Admin = admin;
			}
			else if (record is CDFRecType4)
			{
				AdminType4 admin = new AdminType4();
				admin.SaveFile = new SaveFileType2();
				admin.SaveFile.SaveKey = sSaveKey;
				admin.SaveFile.Slot = lNumber.ToString();
				admin.UsedDate = DateTime.Now.ToString("yyyyMMdd");
				admin.CORCInfo = new CORCInfoType3();
				admin.CORCInfo.StatusData = new StatusDataType3();
				admin.CORCInfo.StatusData.LocalData = new LocalDataType3();
				admin.CORCInfo.StatusData.LocalData.Institution = session.InstitutionCode;
				admin.CORCInfo.StatusData.LocalData.Status = sWorkflow;
				((CDFRecType4)record).Admin = admin;
			}
			else if (record is CDFRecType2)
			{
				AdminType2 admin = new AdminType2();
				admin.ConstantData = new ConstantDataType();
				admin.ConstantData.Key = session.InstitutionCode + ":" + sName;
				admin.CORCInfo = new CORCInfoType2();
				admin.CORCInfo.StatusData = new StatusDataType2();
				admin.CORCInfo.StatusData.LocalData = new LocalDataType2();
				admin.CORCInfo.StatusData.LocalData.CompMyStatus = sMyStatus;
				((CDFRecType2)record).Admin = admin;
			}
			else if (record is CDFRecType5)
			{
				AdminType5 admin = new AdminType5();
				admin.ConstantData = new ConstantDataType1();
				admin.ConstantData.Key = session.InstitutionCode + ":" + sName;
				admin.ConstantData.Inst = session.InstitutionCode;
				((CDFRecType5)record).Admin = admin;
			}
		}
		#endregion

		#region Save and delete
		/// <summary>
		/// Saves a record to the institution's file of its kind: a save file record sent back
		/// replaces its row, another record gets the next number; a constant data record is kept
		/// under its name, which a new one may not share. A record changed since it was read
		/// (its checksum) is outdated.
		/// </summary>
		private object Answer(saveRecordRequest request, Session session)
		{
			saveRecordResponse response = new saveRecordResponse();
			object sent = (request.record == null || request.record.Items == null || request.record.Items.Length != 1) ? null : request.record.Items[0];
			if (sent == null)
			{
				return FileRefusal(response, statusCode.failure, "No record was sent to save.");
			}
			databaseId nFileDb = FileOf(sent);
			bool bConstantData = IsConstantDataDb(nFileDb);
			string sKey = FileKey(sent);
			DataRow row = (sKey == "" || sKey == "0") ? null : FileRow(session, nFileDb, sKey);
			if (bConstantData && sKey == "")
			{
				return FileRefusal(response, statusCode.failure, "A constant data record needs a name.");
			}
			if (bConstantData && row != null && request.isWorkform)
			{
				return FileRefusal(response, statusCode.outdatedRecord, "A constant data record named " + sKey + " is already in the file.");
			}
			if (!bConstantData && sKey != "0" && row == null && (sent is CDFRecType1 || sent is CDFRecType4))
			{
				return FileRefusal(response, statusCode.failure, "Save file record " + sKey + " is not in the save file.");
			}
			if (row != null && request.checkSum != null && request.checkSum != CheckSum((string)row["xml"]))
			{
				return FileRefusal(response, statusCode.outdatedRecord, "The record was changed in another session since it was read.");
			}

			long lNumber = (row != null) ? Convert.ToInt64(row["number"]) : NextFileNumber(session, nFileDb);
			// The program's rule: a new record is "new" while a workform, "in-process" once
			// taken from elsewhere; a status not sent stays as it was.
			string sWorkflow = bConstantData ? null
				: request.workflowStatus ?? ((row != null) ? row["workflow"] as string : (request.isWorkform ? "new" : "in-process"));
			string sMyStatus = request.myStatus ?? ((row != null) ? row["my_status"] as string : null);
			string sSource = request.sourceStatus ?? ((row != null) ? row["source"] as string : null);
			object master = (request.recordNumber > 0) ? (object)request.recordNumber : ((row != null && !(row["master"] is DBNull)) ? row["master"] : null);
			string sXml = StoreFileRecord(session, nFileDb, lNumber, AsFileRecord(sent, nFileDb), sKey, master, bConstantData ? sKey : null,
				sWorkflow, sMyStatus, sSource);
			if (bConstantData && request.setAsDefault)
			{
				SetDefaultCD(session, nFileDb, sKey, request.cdRuleSpecified ? request.cdRule.ToString() : null,
					request.authCDRuleSpecified ? request.authCDRule.ToString() : null);
			}

			response.statusCode = statusCode.ok;
			response.databaseId = nFileDb;
			response.recordNumber = lNumber;
			response.checkSum = CheckSum(sXml);
			response.editSessionId = request.editSessionId ?? NewEditSession(session, nFileDb, lNumber);
			if (master != null)
			{
				// the holdings and the lock of the master record (Host.Records.cs)
				hostRecordType state = MasterState(session, MasterDb(nFileDb), Convert.ToInt64(master), null);
				response.holdingsCount = state.holdingsCount;
				response.isHeld = state.isHeld;
				response.hasLocalHoldings = state.hasLocalHoldings;
				response.isLocked = state.isLocked;
			}
			return response;
		}

		/// <summary>
		/// The number a new record of the institution's file takes.
		/// </summary>
		private long NextFileNumber(Session session, databaseId nFileDb)
		{
			return Convert.ToInt64(m_Store.Scalar("SELECT COALESCE(MAX(number), 0) + 1 FROM savefile WHERE inst_code = @p0 AND db = @p1",
				session.InstitutionCode, (int)nFileDb));
		}

		/// <summary>
		/// Stores a record (its admin data set) as number lNumber of the institution's file and
		/// returns its XML.
		/// </summary>
		private string StoreFileRecord(Session session, databaseId nFileDb, long lNumber, object record, string sKey, object master,
			string sName, string sWorkflow, string sMyStatus, string sSource)
		{
			SetAdmin(record, session, lNumber, sKey, sWorkflow, sMyStatus, sSource);
			string sXml = FileXml(record, nFileDb);
			m_Store.Execute("INSERT OR REPLACE INTO savefile (inst_code, db, number, xml, master, name, workflow, my_status, source, saved) "
				+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9)", session.InstitutionCode, (int)nFileDb, lNumber, sXml, master,
				sName, sWorkflow, sMyStatus, sSource, DateTime.UtcNow.Ticks);
			return sXml;
		}

		private static saveRecordResponse FileRefusal(saveRecordResponse response, statusCode eStatus, string sMessage)
		{
			response.statusCode = eStatus;
			response.ErrorsList = new string[] { sMessage };
			return response;
		}

		/// <summary>
		/// Deletes a record of the institution's files (the save file record of its number, or
		/// the constant data record of its name), releasing the session's lock on its master
		/// record when asked; or a master record (staff) that no other session has locked and no
		/// other institution holds.
		/// </summary>
		private object Answer(deleteRecordRequest request, Session session)
		{
			deleteRecordResponse response = new deleteRecordResponse();
			object sent = (request.record == null || request.record.Items == null || request.record.Items.Length != 1) ? null : request.record.Items[0];
			if (!IsFileDb(request.databaseId))
			{
				return DeleteMaster(request, session);
			}
			databaseId nFileDb = FileOf(sent);
			string sKey = FileKey(sent);
			DataRow row = (sKey == "" || sKey == "0") ? null : FileRow(session, nFileDb, sKey);
			if (row == null)
			{
				return DeleteRefusal(response, "Record " + sKey + " is not in the " + FileName(nFileDb) + " of " + session.InstitutionCode + ".");
			}
			m_Store.Execute("DELETE FROM savefile WHERE inst_code = @p0 AND db = @p1 AND number = @p2",
				session.InstitutionCode, (int)nFileDb, row["number"]);
			DataRow lockRow = (row["master"] is DBNull) ? null : ActiveLock(MasterDb(nFileDb), Convert.ToInt64(row["master"]));
			if (lockRow != null && IsOurs(lockRow, session) && request.releaseMasterLock)
			{
				m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1", lockRow["db"], lockRow["number"]);
				lockRow = null;
			}
			response.isLocked = lockRow != null && IsOurs(lockRow, session);
			response.statusCode = statusCode.ok;
			return response;
		}

		private object DeleteMaster(deleteRecordRequest request, Session session)
		{
			deleteRecordResponse response = new deleteRecordResponse();
			databaseId nDatabaseId = MasterDb(request.databaseId);
			long lNumber = request.recordNumber;
			DataRow lockRow = ActiveLock(nDatabaseId, lNumber);
			if (Master(nDatabaseId, lNumber) == null)
			{
				return DeleteRefusal(response, "Record " + lNumber + " is not in the " + nDatabaseId + " database.");
			}
			if (lockRow != null && !IsOurs(lockRow, session))
			{
				return DeleteRefusal(response, LockedMessage(lockRow, lNumber));
			}
			if (Convert.ToInt64(m_Store.Scalar("SELECT COUNT(*) FROM holdings WHERE db = @p0 AND number = @p1 AND inst_code <> @p2",
				(int)nDatabaseId, lNumber, session.InstitutionCode)) > 0)
			{
				return DeleteRefusal(response, "Record " + lNumber + " is held by other institutions and can't be deleted.");
			}
			foreach (string sTable in new string[] { "records", "holdings", "local_data", "locks" })
			{
				m_Store.Execute("DELETE FROM " + sTable + " WHERE db = @p0 AND number = @p1", (int)nDatabaseId, lNumber);
			}
			response.statusCode = statusCode.ok;
			return response;
		}

		private static deleteRecordResponse DeleteRefusal(deleteRecordResponse response, string sMessage)
		{
			response.statusCode = statusCode.failure;
			response.ErrorsList = new string[] { sMessage };
			return response;
		}
		#endregion

		#region Status and default constant data
		/// <summary>
		/// Counts the institution's save file records by workflow status and by My Status.
		/// </summary>
		private object Answer(showByStatusRequest request, Session session)
		{
			showByStatusResponse response = new showByStatusResponse();
			if (request.databaseId != databaseId.corc3Save && request.databaseId != databaseId.CorcAuthDBSave)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "Only a save file is counted by status." };
				return response;
			}
			response.statusCode = statusCode.ok;
			response.byStatusSingle = StatusCounts(session, request.databaseId, "workflow");
			response.byStatusDouble = new byStatusDouble();
			response.byStatusDouble.myStatus = StatusCounts(session, request.databaseId, "my_status");
			return response;
		}

		/// <summary>
		/// The institution's records of a file by the values of a status column (sColumn is one
		/// of the table's own names); records without one are not counted.
		/// </summary>
		private byStatusSingle[] StatusCounts(Session session, databaseId nFileDb, string sColumn)
		{
			DataTable table = m_Store.Query("SELECT " + sColumn + " AS status, COUNT(*) AS count FROM savefile WHERE inst_code = @p0 AND db = @p1 "
				+ "AND " + sColumn + " IS NOT NULL AND " + sColumn + " <> '' GROUP BY " + sColumn + " ORDER BY " + sColumn,
				session.InstitutionCode, (int)nFileDb);
			byStatusSingle[] aCounts = new byStatusSingle[table.Rows.Count];
			for (int i = 0; i < aCounts.Length; i++)
			{
				aCounts[i] = new byStatusSingle();
				aCounts[i].status = (string)table.Rows[i]["status"];
				aCounts[i].count = Convert.ToInt32(table.Rows[i]["count"]);
			}
			return aCounts;
		}

		/// <summary>
		/// Makes a constant data record of the institution the user's default (returned at the
		/// next logon).
		/// </summary>
		private object Answer(setDefaultCDRequest request, Session session)
		{
			setDefaultCDResponse response = new setDefaultCDResponse();
			object sent = (request.record == null || request.record.Items == null || request.record.Items.Length != 1) ? null : request.record.Items[0];
			if (sent == null || !IsConstantDataDb(FileOf(sent)) || FileRow(session, FileOf(sent), FileKey(sent)) == null)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "Only a constant data record saved online can be the default." };
				return response;
			}
			SetDefaultCD(session, FileOf(sent), FileKey(sent), request.cdRuleSpecified ? request.cdRule.ToString() : null,
				request.authCDRuleSpecified ? request.authCDRule.ToString() : null);
			response.statusCode = statusCode.ok;
			response.editSessionId = request.editSessionId;
			return response;
		}

		/// <summary>
		/// Keeps the default constant data name and rule of the file's kind on the user.
		/// </summary>
		private void SetDefaultCD(Session session, databaseId nFileDb, string sName, string sBibRule, string sAuthRule)
		{
			if (nFileDb == databaseId.corc3constantData)
			{
				m_Store.Execute("UPDATE users SET bib_cd_name = @p0, bib_cd_rule = @p1 WHERE authorization = @p2", sName, sBibRule, session.Authorization);
			}
			else
			{
				m_Store.Execute("UPDATE users SET auth_cd_name = @p0, auth_cd_rule = @p1 WHERE authorization = @p2", sName, sAuthRule, session.Authorization);
			}
		}
		#endregion

		#region Merge
		/// <summary>
		/// Links WorldCat records to merge them: each must be stored and not locked by another
		/// session; the session locks those it does not hold yet, and the records are answered as
		/// a hit list in the order given (the merge keeps the first).
		/// </summary>
		private object Answer(linkBibsRequest request, Session session)
		{
			ArrayList alNumbers = new ArrayList();
			foreach (string sNumber in request.recordNumber ?? new string[0])
			{
				long lNumber = RecordXml.Number(sNumber);
				DataRow lockRow = ActiveLock(databaseId.oluc, lNumber);
				if (Master(databaseId.oluc, lNumber) == null)
				{
					return LinkRefusal("Record " + sNumber + " is not in WorldCat.");
				}
				if (lockRow != null && !IsOurs(lockRow, session))
				{
					return LinkRefusal(LockedMessage(lockRow, lNumber));
				}
				if (!alNumbers.Contains(lNumber))
				{
					alNumbers.Add(lNumber);
				}
			}
			if (alNumbers.Count < 2)
			{
				return LinkRefusal("Link two records or more to merge them.");
			}
			StringBuilder sbNumbers = new StringBuilder();
			foreach (long lNumber in alNumbers)
			{
				if (ActiveLock(databaseId.oluc, lNumber) == null)
				{
					m_Store.Execute("INSERT INTO locks (db, number, authorization, session_id, edit_session, expires, long_term) "
						+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 0)", (int)databaseId.oluc, lNumber, session.Authorization, session.ID,
						NewEditSession(session, databaseId.oluc, lNumber), DateTime.UtcNow.AddMinutes(m_cnLockMinutes).Ticks);
				}
				sbNumbers.Append(lNumber).Append(' ');
			}
			return HitsResponse(session, databaseId.oluc, "link " + sbNumbers.ToString().Trim(),
				RecordsByNumbers(databaseId.oluc, sbNumbers.ToString(), session), false);
		}

		private static searchResponse LinkRefusal(string sMessage)
		{
			searchResponse response = new searchResponse();
			response.statusCode = statusCode.failure;
			response.ErrorsList = new string[] { sMessage };
			return response;
		}

		/// <summary>
		/// Merges linked records into the first, as the program sent them: the variable fields of
		/// the others that it lacks are added to it (not their main entry and title), their
		/// numbers go into its 019, their holdings and local data move to it, and they leave
		/// WorldCat. Each record must be locked by the session (linked); the merge releases them.
		/// </summary>
		private object Answer(mergeRecordsRequest request, Session session)
		{
			mergeRecordsResponse response = new mergeRecordsResponse();
			object[] aoRecords = (request.records == null || request.records.Items == null) ? new object[0] : request.records.Items;
			ArrayList alRecords = new ArrayList();
			foreach (object record in aoRecords)
			{
				XmlElement rec = RecordXml.Read(record);
				long lNumber = RecordXml.Number(RecordXml.Control(rec, "001"));
				DataRow lockRow = ActiveLock(databaseId.oluc, lNumber);
				if (Master(databaseId.oluc, lNumber) == null || lockRow == null || !IsOurs(lockRow, session))
				{
					response.statusCode = statusCode.failure;
					response.ErrorsList = new string[] { "Record " + lNumber + " is not linked for a merge in this session." };
					return response;
				}
				alRecords.Add(rec);
			}
			if (alRecords.Count < 2)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "Link two records or more to merge them." };
				return response;
			}
			XmlElement kept = (XmlElement)alRecords[0];
			long lKept = RecordXml.Number(RecordXml.Control(kept, "001"));
			ArrayList alMerged = new ArrayList();
			for (int i = 1; i < alRecords.Count; i++)
			{
				XmlElement other = (XmlElement)alRecords[i];
				long lMerged = RecordXml.Number(RecordXml.Control(other, "001"));
				foreach (XmlElement field in RecordXml.Fields(other))
				{
					if (!RecordXml.Tag(field).StartsWith("1") && RecordXml.Tag(field) != "245" && !HasField(kept, field))
					{
						kept.AppendChild(kept.OwnerDocument.ImportNode(field, true));
					}
				}
				m_Store.Execute("INSERT OR IGNORE INTO holdings (db, number, inst_code) SELECT db, @p1, inst_code FROM holdings WHERE db = @p0 AND number = @p2",
					(int)databaseId.oluc, lKept, lMerged);
				m_Store.Execute("UPDATE local_data SET number = @p1 WHERE db = @p0 AND number = @p2", (int)databaseId.oluc, lKept, lMerged);
				foreach (string sTable in new string[] { "records", "holdings", "locks" })
				{
					m_Store.Execute("DELETE FROM " + sTable + " WHERE db = @p0 AND number = @p1", (int)databaseId.oluc, lMerged);
				}
				alMerged.Add(lMerged.ToString());
			}
			Add019(kept, alMerged);
			StoreMaster(databaseId.oluc, lKept, kept);
			m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1", (int)databaseId.oluc, lKept);

			hostRecordType state = MasterState(session, databaseId.oluc, lKept, typeof(CDFRecType).Name);
			response.statusCode = statusCode.ok;
			response.mergeStatus = "Records " + String.Join(", ", (string[])alMerged.ToArray(typeof(string))) + " were merged into " + lKept + ".";
			response.record = new CDFRecs();
			response.record.Items = new object[] { state.record };
			response.checkSum = state.checkSum;
			response.holdingsCount = state.holdingsCount;
			response.isHeld = state.isHeld;
			response.editSessionId = NewEditSession(session, databaseId.oluc, lKept);
			return response;
		}

		/// <summary>
		/// True when the record has a field of the tag with the same text.
		/// </summary>
		private static bool HasField(XmlElement rec, XmlElement field)
		{
			foreach (XmlElement own in RecordXml.Fields(rec))
			{
				if (own.Name == field.Name && RecordXml.Normalize(own.InnerText) == RecordXml.Normalize(field.InnerText))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Adds the numbers of the records merged into the record to its 019 (kept before the
		/// fields of higher tags).
		/// </summary>
		private static void Add019(XmlElement rec, ArrayList alNumbers)
		{
			XmlElement f019 = (XmlElement)rec.SelectSingleNode("v019");
			if (f019 == null)
			{
				f019 = rec.OwnerDocument.CreateElement("v019");
				f019.SetAttribute("i1", " ");
				f019.SetAttribute("i2", " ");
				XmlElement after = null;
				foreach (XmlElement field in RecordXml.Fields(rec))
				{
					after = (String.CompareOrdinal(field.Name, "v019") < 0) ? field : after;
				}
				XmlNode before = (after != null) ? after.NextSibling : (XmlNode)RecordXml.Fields(rec).FirstOrDefault();
				rec.InsertBefore(f019, before);
			}
			foreach (string sNumber in alNumbers)
			{
				RecordXml.AddSubfield(f019, 'a', sNumber);
			}
		}

		/// <summary>
		/// Cancels a merge: the session's locks on the linked records of the hit list are released.
		/// </summary>
		private object Answer(cancelMergeRequest request, Session session)
		{
			DataRow row = HitListRow(session, request.hitListID);
			foreach (string sNumber in ((string)row["items"]).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1 AND session_id = @p2 AND long_term = 0",
					(int)databaseId.oluc, long.Parse(sNumber), session.ID);
			}
			cancelMergeResponse response = new cancelMergeResponse();
			response.statusCode = statusCode.ok;
			return response;
		}
		#endregion

		#region Staff
		/// <summary>
		/// The users whose authorization (index Autho) or institution symbol (InstSym) is the
		/// query, or starts with it when it ends in *, sorted by that index.
		/// </summary>
		private object Answer(searchUserInfoRequest request, Session session)
		{
			searchUserInfoResponse response = new searchUserInfoResponse();
			string sColumn = (request.index == "Autho") ? "authorization" : (request.index == "InstSym") ? "inst_code" : null;
			if (sColumn == null)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "The user index " + request.index + " is not known." };
				return response;
			}
			string sQuery = (request.query ?? "").Trim();
			string sPattern = sQuery.EndsWith("*") ? sQuery.TrimEnd('*') + "%" : sQuery;
			string sOrder = (request.sortOrder == "InstSym") ? "u.inst_code, u.authorization" : "u.authorization";
			DataTable table = m_Store.Query("SELECT u.*, (SELECT COUNT(*) FROM sessions s WHERE s.authorization = u.authorization AND s.ended IS NULL) AS active, "
				+ "(SELECT MAX(started) FROM sessions s WHERE s.authorization = u.authorization) AS last_logon "
				+ "FROM users u WHERE u." + sColumn + " LIKE @p0 ORDER BY " + sOrder, sPattern);
			response.UserInfo = new UserInfo[table.Rows.Count];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				UserInfo user = new UserInfo();
				user.authorization = (string)row["authorization"];
				user.institutionCode = (string)row["inst_code"];
				user.institutionNumber = row["inst_number"].ToString();
				user.authorizationLevel = (string)row["level"];
				user.holdingLibrary = row["holding_library"] as string;
				user.activeSessions = Convert.ToInt32(row["active"]);
				user.lastLogonSpecified = !(row["last_logon"] is DBNull);
				if (user.lastLogonSpecified)
				{
					user.lastLogon = new DateTime(Convert.ToInt64(row["last_logon"]), DateTimeKind.Utc).ToLocalTime();
				}
				response.UserInfo[i] = user;
			}
			response.hits = table.Rows.Count;
			response.statusCode = (table.Rows.Count > 0) ? statusCode.ok : statusCode.NOHITS;
			if (table.Rows.Count == 0)
			{
				response.ErrorsList = new string[] { "No users found for " + sQuery + "." };
			}
			return response;
		}
		/// <summary>
		/// The locks in force on the records of a database (Host.Records.cs keeps them): those of
		/// an authorization (index Autho), of the authorizations of an institution (InstSym), on a
		/// record (OCLCNum), or on no record the database holds (NonRecordLocks).
		/// </summary>
		private object Answer(searchActiveLocksRequest request, Session session)
		{
			searchActiveLocksResponse response = new searchActiveLocksResponse();
			string sQuery = (request.query ?? "").Trim();
			string sWhere = (request.index == alIndex.Autho) ? "l.authorization = @p2"
				: (request.index == alIndex.InstSym) ? "u.inst_code = @p2"
				: (request.index == alIndex.OCLCNum) ? "l.number = @p2"
				: "NOT EXISTS (SELECT 1 FROM records r WHERE r.db = l.db AND r.number = l.number)";
			object value = (request.index == alIndex.OCLCNum) ? (object)Convert.ToInt64("0" + Digits(sQuery)) : sQuery;
			DataTable table = m_Store.Query("SELECT l.*, u.inst_code FROM locks l JOIN users u ON u.authorization = l.authorization "
				+ "WHERE l.db = @p0 AND l.expires >= @p1 AND (l.long_term = 1 OR EXISTS (SELECT 1 FROM sessions s WHERE s.id = l.session_id "
				+ "AND s.ended IS NULL)) AND " + sWhere + " ORDER BY l.number", (int)request.databaseId, DateTime.UtcNow.Ticks, value);
			response.LocksInfo = new LocksInfo[table.Rows.Count];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DataRow row = table.Rows[i];
				LocksInfo info = new LocksInfo();
				info.databaseId = (databaseId)Convert.ToInt32(row["db"]);
				info.recordNumber = row["number"].ToString();
				info.authorization = (string)row["authorization"];
				info.institutionCode = (string)row["inst_code"];
				info.expires = new DateTime(Convert.ToInt64(row["expires"]), DateTimeKind.Utc).ToLocalTime();
				info.longTerm = Convert.ToInt32(row["long_term"]) == 1;
				response.LocksInfo[i] = info;
			}
			response.hits = table.Rows.Count;
			response.statusCode = statusCode.ok;
			return response;
		}

		/// <summary>
		/// Releases the locks of the records given, each held by the authorization given with it.
		/// </summary>
		private object Answer(unlockRecordsRequest request, Session session)
		{
			unlockRecordsResponse response = new unlockRecordsResponse();
			ArrayList alErrors = new ArrayList();
			string[] saLocks = request.locks ?? new string[0];
			for (int i = 0; i < saLocks.Length; i++)
			{
				string sUser = (request.users != null && i < request.users.Length) ? request.users[i] : null;
				if (m_Store.Execute("DELETE FROM locks WHERE db = @p0 AND number = @p1 AND authorization = @p2",
					(int)request.databaseId, Convert.ToInt64("0" + Digits(saLocks[i])), sUser) == 0)
				{
					alErrors.Add("Record " + saLocks[i] + " is not locked by " + sUser + ".");
				}
			}
			response.statusCode = (alErrors.Count == 0) ? statusCode.ok : statusCode.failure;
			response.ErrorsList = (string[])alErrors.ToArray(typeof(string));
			return response;
		}
		/// <summary>
		/// The user's logons and time logged on, and the records of the institution's online
		/// files.
		/// </summary>
		private object Answer(usageStatisticsRequest request, Session session)
		{
			usageStatisticsResponse response = new usageStatisticsResponse();
			DataRow logons = m_Store.Row("SELECT COUNT(*) AS logons, COALESCE(SUM(COALESCE(ended, last_used) - started), 0) AS ticks "
				+ "FROM sessions WHERE authorization = @p0", session.Authorization);
			ArrayList alStatistics = new ArrayList();
			alStatistics.Add(Statistic("Logons of " + session.Authorization, Convert.ToInt64(logons["logons"])));
			alStatistics.Add(Statistic("Minutes logged on", Convert.ToInt64(logons["ticks"]) / TimeSpan.TicksPerMinute));
			foreach (databaseId nFileDb in new databaseId[] { databaseId.corc3Save, databaseId.CorcAuthDBSave, databaseId.corc3constantData, databaseId.corcauthconstantData })
			{
				alStatistics.Add(Statistic(session.InstitutionCode + " records in the " + FileName(nFileDb), Convert.ToInt64(m_Store.Scalar(
					"SELECT COUNT(*) FROM savefile WHERE inst_code = @p0 AND db = @p1", session.InstitutionCode, (int)nFileDb))));
			}
			response.statistic = (usageStatisticsResponseStatistic[])alStatistics.ToArray(typeof(usageStatisticsResponseStatistic));
			response.statusCode = statusCode.ok;
			return response;
		}

		private static usageStatisticsResponseStatistic Statistic(string sName, long lCount)
		{
			usageStatisticsResponseStatistic statistic = new usageStatisticsResponseStatistic();
			statistic.name = sName;
			statistic.count = lCount;
			return statistic;
		}

		private static string FileName(databaseId nFileDb)
		{
			switch (nFileDb)
			{
				case databaseId.corc3Save: return "bibliographic save file";
				case databaseId.CorcAuthDBSave: return "authority save file";
				case databaseId.corc3constantData: return "bibliographic constant data";
			}
			return "authority constant data";
		}
		#endregion
	}
}
