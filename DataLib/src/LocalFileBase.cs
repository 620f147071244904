using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Xml;
using Mono.Data.Sqlite;
using UtilityLib;

namespace DataLib
{
	/// <summary>
	/// Root of the local files: a file on disk holding saved records, the logon of the batch
	/// runs and the batch reports. Each local file is one SQLite database (see CreateTables).
	/// </summary>
	public class LocalFileBase
	{
		/// <summary>
		/// Kinds of local file (and of the records kept in them). Several callers spell the same
		/// kind differently; a later spelling is an alias with the value of the first.
		/// </summary>
		public enum Type
		{
			Unknown,
			BIB,
			AUTH,
			BIB_CD,
			AUTH_CD,
			eLocalIR,
			HPB_ONLINE_SF,
			MCS_ONLINE_SF,
			LOCAL_MCS_SF,

			// other spellings of the kinds above
			Bibliographic = BIB,
			AUTHORITY = AUTH,
			eCDBASE = BIB,
			eCDBASEAUTH = AUTH,
			eCDBASECD = BIB_CD,
			eCDBASEAUTHCD = AUTH_CD
		}

		// version of the table layout written by CreateTables
		protected const int m_nSchemaVersion = 1;

		// keys of the settings table
		protected const string m_sKeyFileType = "FileType";
		protected const string m_sKeySchemaVersion = "SchemaVersion";
		protected const string m_sKeyAutho = "Autho";
		protected const string m_sKeyPassword = "Password";
		protected const string m_sKeyDefaultCDName = "DefaultCDName";
		protected const string m_sKeyDefaultCDRule = "DefaultCDRule";
		protected const string m_sKeyBatchSearchKeys = "BatchSearchKeys";
		protected const string m_sKeyOnlineRecordDownload = "OnlineRecordDownload";

		// the tables of a local file; every kind of file has the same layout, and the settings
		// row FileType tells the kinds apart
		private static readonly string[] m_saCreateTables = new string[]
		{
			// one row per setting: file type, logon of the batch runs, default constant data,
			// batch search keys
			"CREATE TABLE IF NOT EXISTS settings (key TEXT PRIMARY KEY, value TEXT)",
			// one row per saved record: the record XML (id = save number) and the values kept
			// beside it for the lists, the searches and the batch runs; enum statuses are kept
			// by name; cd_name is the unique name of a constant data record
			"CREATE TABLE IF NOT EXISTS records (" +
				"id INTEGER PRIMARY KEY, xml TEXT NOT NULL, format TEXT, my_status TEXT, " +
				"displayed INTEGER NOT NULL DEFAULT 0, cd_name TEXT UNIQUE, " +
				"hold_count INTEGER NOT NULL DEFAULT 0, held INTEGER NOT NULL DEFAULT 0, " +
				"held_locally INTEGER NOT NULL DEFAULT 0, has_irs INTEGER NOT NULL DEFAULT 0, " +
				"lib_ir_count INTEGER NOT NULL DEFAULT 0, total_ir_count INTEGER NOT NULL DEFAULT 0, " +
				"hold_lib_code TEXT, library TEXT, workflow_status TEXT, source_status TEXT, " +
				"import_value TEXT, catl TEXT, produce_status TEXT, replace_status TEXT, " +
				"update_hold_status TEXT, validate_status TEXT, delete_hold_status TEXT, " +
				"export_status TEXT, label_status TEXT, submit_status TEXT, add_to_af_status TEXT, " +
				"action_flags TEXT, " +
				"submit_inst_codes TEXT, reserve_xml TEXT, inst_symbol TEXT, " +
				"title TEXT, name TEXT, title_vernacular TEXT, name_vernacular TEXT, " +
				"control_number TEXT, record_date TEXT, call_number TEXT, " +
				"title_words TEXT, name_words TEXT, ctrl_num_words TEXT, hold_code_words TEXT, " +
				"st_num_words TEXT, date_saved TEXT, date_resaved TEXT)",
			// exports of records, reported to the host at the next logon
			"CREATE TABLE IF NOT EXISTS export_data (" +
				"id INTEGER PRIMARY KEY, record_number TEXT, import_value TEXT, inst_symbol TEXT, " +
				"auth_code TEXT, date_exported TEXT)",
			// one row per batch report (its header) and one per report line
			"CREATE TABLE IF NOT EXISTS report_runs (" +
				"id INTEGER PRIMARY KEY, type INTEGER NOT NULL, start_time TEXT, duration TEXT, " +
				"session_id TEXT, bibs_exported INTEGER, auths_exported INTEGER, " +
				"finished INTEGER NOT NULL DEFAULT 0)",
			"CREATE TABLE IF NOT EXISTS report_rows (" +
				"id INTEGER PRIMARY KEY, run_id INTEGER NOT NULL REFERENCES report_runs(id), " +
				"transaction_type TEXT, result TEXT, search_key TEXT, control_num TEXT, title TEXT, " +
				"error TEXT, file_path TEXT, savefile_num INTEGER, new_savefile_num INTEGER)"
		};

		// path of the open file
		protected string m_sFileName;
		// kind of the file
		protected Type m_eFileType = Type.Unknown;
		// connection to the open file, null when closed
		protected SqliteConnection m_Connection;
		// true when the file was opened read-only
		protected bool m_bReadOnly;
		// folder of the program
		protected string m_sAppPath;
		// highest save number the file gives out (0: no limit)
		protected int m_nMaxRecordID;
		// the report being written, -1 for none
		protected long m_lReportRunID = -1;

		/// <summary>
		/// Path of the open file.
		/// </summary>
		public string FileName
		{
			get { return m_sFileName; }
		}

		public Type FileType
		{
			get { return m_eFileType; }
		}

		/// <summary>
		/// Number of records in the file.
		/// </summary>
		public virtual int RecordCount
		{
			get
			{
				CheckOpen();
				return Convert.ToInt32(ExecuteScalar("SELECT COUNT(*) FROM records"));
			}
		}

		/// <summary>
		/// Authorization stored in the file for batch logons (kept encrypted).
		/// </summary>
		public virtual string Autho
		{
			get { return GetEncryptedSetting(m_sKeyAutho); }
			set { SetEncryptedSetting(m_sKeyAutho, value); }
		}

		/// <summary>
		/// Password stored in the file for batch logons (kept encrypted).
		/// </summary>
		public virtual string Password
		{
			get { return GetEncryptedSetting(m_sKeyPassword); }
			set { SetEncryptedSetting(m_sKeyPassword, value); }
		}

		/// <summary>
		/// Opens the local file 'sFileName'. When it does not exist, it is created (with its
		/// folder) if 'bCreate' is true, otherwise ERROR is returned. A file of another kind, or
		/// a file that is not a local file, gives ERROR. An open file is closed first.
		/// </summary>
		public virtual Db.Status Open(string sFileName, bool bCreate, bool bReadOnly)
		{
			Close();
			if (sFileName == null || sFileName == "")
			{
				return Db.Status.ERROR;
			}

			Db.Status status = Db.Status.ERROR;
			SqliteConnection conn = null;
			try
			{
				string sFullPath = Path.GetFullPath(sFileName);
				bool bExists = File.Exists(sFullPath);
				if (!bExists && (!bCreate || bReadOnly))
				{
					return Db.Status.ERROR;
				}
				if (!bExists)
				{
					string sDir = Path.GetDirectoryName(sFullPath);
					if (sDir != null && sDir != "" && !Directory.Exists(sDir))
					{
						Directory.CreateDirectory(sDir);
					}
				}

				SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
				csb.DataSource = sFullPath;
				csb.Version = 3;
				csb.FailIfMissing = bExists;
				csb.ReadOnly = bReadOnly;
				conn = new SqliteConnection(csb.ToString());
				conn.Open();
				m_Connection = conn;
				m_bReadOnly = bReadOnly;

				if (!bReadOnly)
				{
					CreateTables();
				}

				// A new file takes the kind of this object; an existing one must be of the same
				// kind.
				string sType = GetSetting(m_sKeyFileType);
				if (sType == null)
				{
					if (!bReadOnly && !bExists)
					{
						SetSetting(m_sKeyFileType, ((int)m_eFileType).ToString());
						SetSetting(m_sKeySchemaVersion, m_nSchemaVersion.ToString());
						status = Db.Status.OK;
					}
				}
				else if (sType == ((int)m_eFileType).ToString())
				{
					status = Db.Status.OK;
				}
			}
			catch (SqliteException)
			{
				// not a SQLite file, or the file can't be read
				status = Db.Status.ERROR;
			}
			catch (IOException)
			{
				status = Db.Status.ERROR;
			}
			catch (UnauthorizedAccessException)
			{
				status = Db.Status.ERROR;
			}

			if (status == Db.Status.OK)
			{
				m_sFileName = Path.GetFullPath(sFileName);
			}
			else
			{
				if (conn != null)
				{
					conn.Dispose();
				}
				m_Connection = null;
			}
			return status;
		}

		public virtual void Close()
		{
			if (m_Connection != null)
			{
				m_Connection.Close();
				m_Connection.Dispose();
				m_Connection = null;
			}
		}

		/// <summary>
		/// Reads the kind of the local file at 'sFileName' without keeping it open; Unknown when
		/// it is not a local file.
		/// </summary>
		public static Type GetFileType(string sFileName)
		{
			Type eType = Type.Unknown;
			if (sFileName == null || !File.Exists(sFileName))
			{
				return eType;
			}
			try
			{
				SqliteConnectionStringBuilder csb = new SqliteConnectionStringBuilder();
				csb.DataSource = Path.GetFullPath(sFileName);
				csb.Version = 3;
				csb.FailIfMissing = true;
				csb.ReadOnly = true;
				using (SqliteConnection conn = new SqliteConnection(csb.ToString()))
				{
					conn.Open();
					using (SqliteCommand cmd = conn.CreateCommand())
					{
						cmd.CommandText = "SELECT value FROM settings WHERE key = @key";
						cmd.Parameters.AddWithValue("@key", m_sKeyFileType);
						object o = cmd.ExecuteScalar();
						int n;
						if (o != null && o != DBNull.Value && int.TryParse(o.ToString(), out n)
							&& Enum.IsDefined(typeof(Type), n))
						{
							eType = (Type)n;
						}
					}
				}
			}
			catch (SqliteException)
			{
				eType = Type.Unknown;
			}
			return eType;
		}

		/// <summary>
		/// Saves a record; the file assigns its save number. A record whose save number is a row
		/// of the file replaces that row; any other record gets a new number (the next one, or
		/// the lowest free one once the highest number allowed is reached). A constant data
		/// record whose name another row has gives DUPLICATE_NAME.
		/// </summary>
		public virtual Db.Status Save(LocalRecord record, out int nSaveFileNum)
		{
			nSaveFileNum = 0;
			if (m_Connection == null || m_bReadOnly || record == null || record.RecordXML == null)
			{
				return Db.Status.ERROR;
			}

			LocalCDRecord cdRec = record as LocalCDRecord;
			BibLocalRecord bibRec = record as BibLocalRecord;
			string sNow = DateTime.Now.ToString("s");
			using (SqliteTransaction tran = m_Connection.BeginTransaction())
			{
				long lID = 0;
				if (record.ID > 0 && ExecuteScalar("SELECT id FROM records WHERE id = @id", "@id", record.ID) != null)
				{
					lID = record.ID;
				}

				if (cdRec != null)
				{
					object oOther = ExecuteScalar("SELECT id FROM records WHERE cd_name = @name AND id <> @id",
						"@name", cdRec.Name, "@id", lID);
					if (oOther != null)
					{
						return Db.Status.DUPLICATE_NAME;
					}
				}

				if (lID == 0)
				{
					lID = Convert.ToInt64(ExecuteScalar("SELECT IFNULL(MAX(id), 0) + 1 FROM records"));
					if (m_nMaxRecordID > 0 && lID > m_nMaxRecordID)
					{
						// the lowest number not in use
						lID = Convert.ToInt64(ExecuteScalar(
							"SELECT IFNULL((SELECT MIN(r.id) + 1 FROM records r WHERE NOT EXISTS " +
							"(SELECT 1 FROM records n WHERE n.id = r.id + 1)), 1)"));
						if (ExecuteScalar("SELECT id FROM records WHERE id = 1") == null)
						{
							lID = 1;
						}
						if (lID > m_nMaxRecordID)
						{
							return Db.Status.ERROR;
						}
					}
					ExecuteNonQuery("INSERT INTO records (id, xml, date_saved) VALUES (@id, @xml, @now)",
						"@id", lID, "@xml", record.RecordXML, "@now", sNow);
				}

				ExecuteNonQuery("UPDATE records SET xml = @xml, format = @format, my_status = @status, " +
					"displayed = @displayed, cd_name = @name WHERE id = @id",
					"@xml", record.RecordXML, "@format", record.m_sFormat, "@status", record.MyStatus,
					"@displayed", record.Displayed ? 1 : 0, "@name", cdRec != null ? cdRec.Name : null, "@id", lID);

				if (bibRec != null)
				{
					ExecuteNonQuery("UPDATE records SET hold_count = @hold_count, held = @held, " +
						"held_locally = @held_locally, has_irs = @has_irs, lib_ir_count = @lib_ir_count, " +
						"total_ir_count = @total_ir_count, hold_lib_code = @hold_lib_code, library = @library, " +
						"workflow_status = @workflow_status, source_status = @source_status, " +
						"import_value = @import_value, catl = @catl, produce_status = @produce_status, " +
						"replace_status = @replace_status, update_hold_status = @update_hold_status, " +
						"validate_status = @validate_status, delete_hold_status = @delete_hold_status, " +
						"export_status = @export_status, label_status = @label_status, " +
						"submit_status = @submit_status, submit_inst_codes = @submit_inst_codes, " +
						"reserve_xml = @reserve_xml, inst_symbol = @inst_symbol, title = @title, name = @name, " +
						"title_vernacular = @title_vernacular, name_vernacular = @name_vernacular, " +
						"control_number = @control_number, record_date = @record_date, " +
						"call_number = @call_number, title_words = @title_words, name_words = @name_words, " +
						"ctrl_num_words = @ctrl_num_words, hold_code_words = @hold_code_words, " +
						"st_num_words = @st_num_words, date_resaved = @date_resaved, action_flags = @flags WHERE id = @id",
						"@hold_count", bibRec.m_nHoldCount, "@held", bibRec.m_bHeld ? 1 : 0,
						"@held_locally", bibRec.m_bHeldLocally ? 1 : 0, "@has_irs", bibRec.m_bHasIRs ? 1 : 0,
						"@lib_ir_count", bibRec.m_nLibIRCount, "@total_ir_count", bibRec.m_nTotalIRCount,
						"@hold_lib_code", bibRec.m_sHoldLibCode, "@library", bibRec.m_sLibrary,
						"@workflow_status", bibRec.m_sWorkflowStatus, "@source_status", bibRec.m_sSourceStatus,
						"@import_value", bibRec.m_sImportValue, "@catl", bibRec.m_sCatL,
						"@produce_status", bibRec.m_sProduceStatus, "@replace_status", bibRec.m_sReplaceStatus,
						"@update_hold_status", bibRec.m_sUpdateHoldStatus, "@validate_status", bibRec.m_sValidateStatus,
						"@delete_hold_status", bibRec.m_sDeleteHoldStatus, "@export_status", bibRec.m_sExportStatus,
						"@label_status", bibRec.m_sLabelStatus, "@submit_status", bibRec.m_sSubmitStatus,
						"@submit_inst_codes", bibRec.SubmitInstCodes, "@reserve_xml", bibRec.ReserveXML,
						"@inst_symbol", bibRec.m_sInstSymbol, "@title", bibRec.Title, "@name", bibRec.Name,
						"@title_vernacular", bibRec.TitleVernacular, "@name_vernacular", bibRec.NameVernacular,
						"@control_number", bibRec.ControlNumber, "@record_date", bibRec.m_sRecordDate,
						"@call_number", bibRec.m_sCallNumber, "@title_words", bibRec.m_sTitleWordList,
						"@name_words", bibRec.m_sNameWordList, "@ctrl_num_words", bibRec.m_sCtrlNumWordList,
						"@hold_code_words", bibRec.m_sHoldCodeWordList, "@st_num_words", bibRec.m_sStNumWordList,
						"@date_resaved", bibRec.m_DateTimeResaved == DateTime.MinValue ? null : bibRec.m_DateTimeResaved.ToString("s"),
						"@flags", GetActionFlags(
							bibRec.m_sDeleteHoldStatus, Utility.actionStatusEnum.DelHoldReadyToProcess,
							bibRec.m_sUpdateHoldStatus, Utility.actionStatusEnum.UploadReadyToProcess,
							bibRec.m_sSubmitStatus, Utility.actionStatusEnum.SubmitReadyToProcess,
							bibRec.m_sReplaceStatus, Utility.actionStatusEnum.ReplaceReadyToProcess,
							bibRec.m_sProduceStatus, Utility.actionStatusEnum.ProduceReadyToProcess,
							bibRec.m_sExportStatus, Utility.actionStatusEnum.ExportReadyToProcess,
							bibRec.m_sLabelStatus, Utility.actionStatusEnum.PrintLabelReadyToProcess),
						"@id", lID);
				}

				AuthLocalRecord authRec = record as AuthLocalRecord;
				if (authRec != null)
				{
					// the heading is kept in the title columns, the MARC code in library
					ExecuteNonQuery("UPDATE records SET title = @heading, title_words = @heading_words, " +
						"control_number = @control_number, ctrl_num_words = @control_number, library = @marc_code, " +
						"workflow_status = @workflow_status, source_status = @source_status, " +
						"import_value = @import_value, inst_symbol = @inst_symbol, " +
						"add_to_af_status = @add_to_af_status, export_status = @export_status, " +
						"replace_status = @replace_status, submit_status = @submit_status, " +
						"validate_status = @validate_status, submit_inst_codes = @submit_inst_codes, " +
						"reserve_xml = @reserve_xml, date_resaved = @date_resaved, action_flags = @flags WHERE id = @id",
						"@heading", authRec.Heading, "@heading_words", authRec.HeadingWordList,
						"@control_number", authRec.ControlNumber, "@marc_code", authRec.MARCCode,
						"@workflow_status", authRec.m_sWorkflowStatus, "@source_status", authRec.m_sSourceStatus,
						"@import_value", authRec.m_sImportValue, "@inst_symbol", authRec.m_sInstSymbol,
						"@add_to_af_status", authRec.m_sAddToAFStatus, "@export_status", authRec.m_sExportStatus,
						"@replace_status", authRec.m_sReplaceStatus, "@submit_status", authRec.m_sSubmitStatus,
						"@validate_status", authRec.m_sValidateStatus, "@submit_inst_codes", authRec.SubmitInstCodes,
						"@reserve_xml", authRec.ReserveXML,
						"@date_resaved", authRec.m_DateTimeResaved == DateTime.MinValue ? null : authRec.m_DateTimeResaved.ToString("s"),
						"@flags", GetActionFlags(
							authRec.m_sAddToAFStatus, Utility.actionStatusEnum.AddToAFReadyToProcess,
							authRec.m_sSubmitStatus, Utility.actionStatusEnum.SubmitReadyToProcess,
							authRec.m_sReplaceStatus, Utility.actionStatusEnum.ReplaceReadyToProcess,
							authRec.m_sExportStatus, Utility.actionStatusEnum.ExportReadyToProcess),
						"@id", lID);
				}
				tran.Commit();
				nSaveFileNum = (int)lID;
			}
			return Db.Status.OK;
		}

		/// <summary>
		/// Gets the name and rule of the default constant data record; an empty name and rule 0
		/// when none is set.
		/// </summary>
		public virtual Db.Status GetDefaultCDInfo(out string sCDName, out int nCDRule)
		{
			sCDName = "";
			nCDRule = 0;
			if (m_Connection == null)
			{
				return Db.Status.ERROR;
			}
			string sName = GetSetting(m_sKeyDefaultCDName);
			if (sName != null)
			{
				sCDName = sName;
			}
			string sRule = GetSetting(m_sKeyDefaultCDRule);
			if (sRule != null && !int.TryParse(sRule, out nCDRule))
			{
				nCDRule = 0;
			}
			return Db.Status.OK;
		}

		/// <summary>
		/// Gets the search keys waiting in the file for a batch search, one key a line.
		/// </summary>
		public virtual Db.Status GetBatchSearchInfo(out Db.BatchSearchInfo info)
		{
			info = new Db.BatchSearchInfo();
			info.scSearchKeys = new StringCollection();
			if (m_Connection == null)
			{
				return Db.Status.ERROR;
			}
			string sKeys = GetSetting(m_sKeyBatchSearchKeys);
			if (sKeys != null && sKeys != "")
			{
				info.scSearchKeys.AddRange(sKeys.Split('\n'));
			}
			info.bOnlineRecordDownload = GetSetting(m_sKeyOnlineRecordDownload) == "1";
			return Db.Status.OK;
		}

		/// <summary>
		/// Starts a batch report of the given kind; it replaces the file's earlier report of that
		/// kind, which is deleted.
		/// </summary>
		public virtual Db.Status StartReport(Db.BatchReportType eType)
		{
			if (m_Connection == null)
			{
				return Db.Status.ERROR;
			}
			ExecuteNonQuery("DELETE FROM report_rows WHERE run_id IN (SELECT id FROM report_runs WHERE type = @type)", "@type", (int)eType);
			ExecuteNonQuery("DELETE FROM report_runs WHERE type = @type", "@type", (int)eType);
			ExecuteNonQuery("INSERT INTO report_runs (type, start_time) VALUES (@type, @start)",
				"@type", (int)eType, "@start", DateTime.Now.ToString("s"));
			m_lReportRunID = (long)ExecuteScalar("SELECT last_insert_rowid()");
			return Db.Status.OK;
		}

		/// <summary>
		/// Adds a line for a record's transaction to the report started last; the transaction is
		/// kept by number, as several of its names are spellings of one.
		/// </summary>
		public virtual Db.Status SaveBatchTranReportInfo(Db.BatchTranReportInfo info)
		{
			if (m_Connection == null || m_lReportRunID < 0)
			{
				return Db.Status.ERROR;
			}
			ExecuteNonQuery("INSERT INTO report_rows (run_id, transaction_type, result, control_num, title, error, " +
				"file_path, savefile_num, new_savefile_num) VALUES (@run, @tran, @result, @num, @title, @error, @path, @sf, @newsf)",
				"@run", m_lReportRunID, "@tran", ((int)info.Transaction).ToString(), "@result", info.Result.ToString(),
				"@num", info.sControlNum, "@title", info.sTitle, "@error", info.sError, "@path", info.sFilePath,
				"@sf", info.nSavefileNum, "@newsf", info.nNewSavefileNum);
			return Db.Status.OK;
		}

		/// <summary>
		/// Adds a line for a search key to the report started last.
		/// </summary>
		public virtual Db.Status SaveBatchSearchReportInfo(Db.BatchSearchReportInfo info)
		{
			if (m_Connection == null || m_lReportRunID < 0)
			{
				return Db.Status.ERROR;
			}
			ExecuteNonQuery("INSERT INTO report_rows (run_id, result, search_key, control_num, error, savefile_num) " +
				"VALUES (@run, @result, @key, @num, @error, @sf)",
				"@run", m_lReportRunID, "@result", info.Result.ToString(), "@key", info.sSearchKey,
				"@num", info.sControlNum, "@error", info.sError, "@sf", info.nSavefileNum);
			return Db.Status.OK;
		}

		/// <summary>
		/// Finishes the batch report started last, with its header.
		/// </summary>
		public virtual Db.Status FinishReport(Db.BatchReportInfo info)
		{
			if (m_Connection == null || m_lReportRunID < 0)
			{
				return Db.Status.ERROR;
			}
			ExecuteNonQuery("UPDATE report_runs SET start_time = @start, duration = @duration, session_id = @session, " +
				"bibs_exported = @bibs, auths_exported = @auths, finished = 1 WHERE id = @run",
				"@start", info.sStartTime.ToString("s"), "@duration", info.sDuration.ToString(), "@session", info.sSessionID,
				"@bibs", info.nBibsExported, "@auths", info.nAuthExported, "@run", m_lReportRunID);
			m_lReportRunID = -1;
			return Db.Status.OK;
		}

		/// <summary>
		/// The file's report of the given kind as a document: a batchreport element with the
		/// kind, the file and the header as attributes, and a row element for each line; null
		/// when the file has none.
		/// </summary>
		public virtual XmlDocument GetBatchReport(Db.BatchReportType eType)
		{
			CheckOpen();
			XmlDocument doc = new XmlDocument();
			XmlElement report = doc.CreateElement("batchreport");
			long lRun = -1;
			using (SqliteCommand cmd = CreateCommand("SELECT * FROM report_runs WHERE type = @type ORDER BY id DESC LIMIT 1", "@type", (int)eType))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				if (!reader.Read())
				{
					return null;
				}
				lRun = Convert.ToInt64(reader["id"]);
				report.SetAttribute("type", eType.ToString());
				report.SetAttribute("file", m_sFileName);
				foreach (string sColumn in new string[] { "start_time", "duration", "session_id", "bibs_exported", "auths_exported" })
				{
					report.SetAttribute(sColumn.Replace("_", ""), Convert.ToString(reader[sColumn]));
				}
			}
			doc.AppendChild(report);
			using (SqliteCommand cmd = CreateCommand("SELECT * FROM report_rows WHERE run_id = @run ORDER BY id", "@run", lRun))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					XmlElement row = doc.CreateElement("row");
					for (int i = 0; i < reader.FieldCount; i++)
					{
						if (reader.GetName(i) != "id" && reader.GetName(i) != "run_id" && !reader.IsDBNull(i))
						{
							row.SetAttribute(reader.GetName(i).Replace("_", ""), Convert.ToString(reader.GetValue(i)));
						}
					}
					report.AppendChild(row);
				}
			}
			return doc;
		}

		#region Storage helpers
		/// <summary>
		/// The batch terms of the actions that wait to be processed, as the ActionFlags column
		/// keeps them: " term term ". The arguments are pairs of a stored action status (an
		/// ActionsStatus name) and the term it gives when the action is ready (RUNNING).
		/// </summary>
		protected static string GetActionFlags(params object[] aoStatusAndTerm)
		{
			string sFlags = " ";
			string sReady = Utility.ActionsStatus.RUNNING.ToString();
			for (int i = 0; i + 1 < aoStatusAndTerm.Length; i += 2)
			{
				if ((string)aoStatusAndTerm[i] == sReady)
				{
					sFlags += aoStatusAndTerm[i + 1].ToString() + " ";
				}
			}
			return sFlags;
		}

		/// <summary>
		/// Creates the tables a local file needs, where missing.
		/// </summary>
		protected void CreateTables()
		{
			using (SqliteTransaction tran = m_Connection.BeginTransaction())
			{
				foreach (string sSql in m_saCreateTables)
				{
					using (SqliteCommand cmd = m_Connection.CreateCommand())
					{
						cmd.Transaction = tran;
						cmd.CommandText = sSql;
						cmd.ExecuteNonQuery();
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// Throws when no file is open.
		/// </summary>
		protected void CheckOpen()
		{
			if (m_Connection == null)
			{
				throw new InvalidOperationException("The local file is not open.");
			}
		}

		/// <summary>
		/// Runs a command on the open file with its parameters given as name, value pairs.
		/// </summary>
		protected SqliteCommand CreateCommand(string sSql, params object[] aoParams)
		{
			CheckOpen();
			SqliteCommand cmd = m_Connection.CreateCommand();
			cmd.CommandText = sSql;
			for (int i = 0; i + 1 < aoParams.Length; i += 2)
			{
				object oValue = aoParams[i + 1];
				cmd.Parameters.AddWithValue((string)aoParams[i], oValue == null ? DBNull.Value : oValue);
			}
			return cmd;
		}

		protected object ExecuteScalar(string sSql, params object[] aoParams)
		{
			using (SqliteCommand cmd = CreateCommand(sSql, aoParams))
			{
				return cmd.ExecuteScalar();
			}
		}

		protected int ExecuteNonQuery(string sSql, params object[] aoParams)
		{
			using (SqliteCommand cmd = CreateCommand(sSql, aoParams))
			{
				return cmd.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Value of a row of the settings table, or null when it has none.
		/// </summary>
		protected string GetSetting(string sKey)
		{
			object o = ExecuteScalar("SELECT value FROM settings WHERE key = @key", "@key", sKey);
			if (o == null || o == DBNull.Value)
			{
				return null;
			}
			return o.ToString();
		}

		/// <summary>
		/// Stores a row of the settings table; null deletes it.
		/// </summary>
		protected void SetSetting(string sKey, string sValue)
		{
			if (sValue == null)
			{
				ExecuteNonQuery("DELETE FROM settings WHERE key = @key", "@key", sKey);
			}
			else
			{
				ExecuteNonQuery("INSERT OR REPLACE INTO settings (key, value) VALUES (@key, @value)",
					"@key", sKey, "@value", sValue);
			}
		}

		private string GetEncryptedSetting(string sKey)
		{
			string sValue = GetSetting(sKey);
			if (sValue == null || sValue == "")
			{
				return sValue;
			}
			return new Encrypt().deCryptStr(sValue);
		}

		private void SetEncryptedSetting(string sKey, string sValue)
		{
			CheckOpen();
			if (sValue != null && sValue != "")
			{
				sValue = new Encrypt().enCryptStr(sValue);
			}
			SetSetting(sKey, sValue);
		}
		#endregion
	}
}
