using System;
using System.Collections;
using System.Globalization;
using Mono.Data.Sqlite;
using ConnexionUISchema;
using UtilityLib;

namespace DataLib
{
	/// <summary>
	/// A local save file with statistics and batch search keys.
	/// </summary>
	public class LocalFile : LocalFileBase
	{
		/// <summary>
		/// How a search index matches its column.
		/// </summary>
		protected enum MatchKind
		{
			// every word of the term is in the column's text
			Words,
			// the column holds the term (an enum name or a code), case ignored
			Exact,
			// the save file number is the term
			Number,
			// the batch term is one of the column's action flags
			Flags
		}

		/// <summary>
		/// The search indexes of the local files (BibLocalFile.m_SearchIndexList and
		/// AuthLocalFile.m_SearchIndexList name them): the column each one searches and how.
		/// </summary>
		protected static readonly Hashtable m_htSearchIndexes = CreateSearchIndexes();

		/// <summary>
		/// The status columns counted by GetStatistics one by one (besides the workflow status),
		/// by the name of their search index.
		/// </summary>
		protected static readonly string[] m_saStatisticsIndexes = new string[]
		{
			"MyStatus", "SourceStatus", "ProduceStatus", "ReplaceStatus", "UpdateHoldingsStatus",
			"ValidateStatus", "DeleteHoldingsStatus", "ExportStatus", "LabelStatus", "SubmitStatus",
			"AddToAFStatus"
		};

		private static Hashtable CreateSearchIndexes()
		{
			Hashtable ht = new Hashtable(StringComparer.OrdinalIgnoreCase);
			ht["ActionFlags"] = new object[] { "action_flags", MatchKind.Flags };
			ht["SaveFileNumber"] = new object[] { "id", MatchKind.Number };
			ht["Title"] = new object[] { "title_words", MatchKind.Words };
			ht["Heading"] = new object[] { "title_words", MatchKind.Words };
			ht["Name"] = new object[] { "name_words", MatchKind.Words };
			ht["CDName"] = new object[] { "cd_name", MatchKind.Words };
			ht["ControlNumber"] = new object[] { "ctrl_num_words", MatchKind.Words };
			ht["StandardNumber"] = new object[] { "st_num_words", MatchKind.Words };
			ht["HoldingLibraryCode"] = new object[] { "hold_code_words", MatchKind.Words };
			ht["CallNumber"] = new object[] { "call_number", MatchKind.Words };
			ht["Library"] = new object[] { "library", MatchKind.Exact };
			ht["Format"] = new object[] { "format", MatchKind.Exact };
			ht["Date"] = new object[] { "record_date", MatchKind.Exact };
			ht["MyStatus"] = new object[] { "my_status", MatchKind.Exact };
			ht["WorkflowStatus"] = new object[] { "workflow_status", MatchKind.Exact };
			ht["SourceStatus"] = new object[] { "source_status", MatchKind.Exact };
			ht["ProduceStatus"] = new object[] { "produce_status", MatchKind.Exact };
			ht["ReplaceStatus"] = new object[] { "replace_status", MatchKind.Exact };
			ht["UpdateHoldingsStatus"] = new object[] { "update_hold_status", MatchKind.Exact };
			ht["ValidateStatus"] = new object[] { "validate_status", MatchKind.Exact };
			ht["DeleteHoldingsStatus"] = new object[] { "delete_hold_status", MatchKind.Exact };
			ht["ExportStatus"] = new object[] { "export_status", MatchKind.Exact };
			ht["LabelStatus"] = new object[] { "label_status", MatchKind.Exact };
			ht["SubmitStatus"] = new object[] { "submit_status", MatchKind.Exact };
			ht["AddToAFStatus"] = new object[] { "add_to_af_status", MatchKind.Exact };
			return ht;
		}

		/// <summary>
		/// True if 'sIndex' is a search index of the local files.
		/// </summary>
		public static bool IsSearchIndex(string sIndex)
		{
			return sIndex != null && m_htSearchIndexes.ContainsKey(sIndex);
		}

		/// <summary>
		/// Counts the records of the file by status: bySingle by workflow status (those that have
		/// one), byDouble by
		/// each other status (the index that searches it and its value). Statuses no record has,
		/// and the action statuses that mean no action, are left out.
		/// </summary>
		public virtual Db.Status GetStatistics(out byStatusSingle[] bySingle, out Db.byStatusDouble[] byDouble)
		{
			bySingle = null;
			byDouble = null;
			if (m_Connection == null)
			{
				return Db.Status.ERROR;
			}

			ArrayList alSingle = new ArrayList();
			foreach (object[] aoRow in CountBy("workflow_status"))
			{
				// 0: no workflow status
				if ((string)aoRow[0] == "0")
				{
					continue;
				}
				byStatusSingle single = new byStatusSingle();
				single.status = (string)aoRow[0];
				single.count = (int)aoRow[1];
				alSingle.Add(single);
			}

			ArrayList alDouble = new ArrayList();
			string sNone = Utility.ActionsStatus.None.ToString();
			string sAvailable = Utility.ActionsStatus.IsAvailable.ToString();
			string sHidden = Utility.ActionsStatus.IsHidden.ToString();
			foreach (string sIndex in m_saStatisticsIndexes)
			{
				bool bAction = sIndex.EndsWith("Status") && sIndex != "MyStatus" && sIndex != "SourceStatus";
				foreach (object[] aoRow in CountBy((string)((object[])m_htSearchIndexes[sIndex])[0]))
				{
					string sValue = (string)aoRow[0];
					if (bAction && (sValue == sNone || sValue == sAvailable || sValue == sHidden))
					{
						continue;
					}
					Db.byStatusDouble dbl = new Db.byStatusDouble();
					dbl.sIndex = sIndex;
					dbl.sStatus = sValue;
					dbl.nCount = (int)aoRow[1];
					alDouble.Add(dbl);
				}
			}

			bySingle = (byStatusSingle[])alSingle.ToArray(typeof(byStatusSingle));
			byDouble = (Db.byStatusDouble[])alDouble.ToArray(typeof(Db.byStatusDouble));
			return Db.Status.OK;
		}

		/// <summary>
		/// The values of a column that are not empty, each with the number of records holding it
		/// (rows of value, count), in the order of the values.
		/// </summary>
		private ArrayList CountBy(string sColumn)
		{
			ArrayList alRows = new ArrayList();
			// sColumn comes from the fixed index table, never from the user
			using (SqliteCommand cmd = CreateCommand("SELECT " + sColumn + ", COUNT(*) FROM records WHERE " +
				sColumn + " IS NOT NULL AND " + sColumn + " <> '' GROUP BY " + sColumn + " ORDER BY " + sColumn))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					alRows.Add(new object[] { reader.GetValue(0).ToString(), Convert.ToInt32(reader.GetValue(1)) });
				}
			}
			return alRows;
		}

		/// <summary>
		/// Stores the search keys of a batch search (one key a line) and the online record
		/// download flag; the keys replace those stored before.
		/// </summary>
		public virtual Db.Status SetBatchSearchInfo(Db.BatchSearchInfo info)
		{
			if (m_Connection == null || info == null)
			{
				return Db.Status.ERROR;
			}
			string sKeys = "";
			if (info.scSearchKeys != null)
			{
				string[] saKeys = new string[info.scSearchKeys.Count];
				info.scSearchKeys.CopyTo(saKeys, 0);
				sKeys = String.Join("\n", saKeys);
			}
			SetSetting(m_sKeyBatchSearchKeys, sKeys);
			SetSetting(m_sKeyOnlineRecordDownload, info.bOnlineRecordDownload ? "1" : "0");
			return Db.Status.OK;
		}

		/// <summary>
		/// Searches the file. Each index of 'saIndexList' is matched against its term; the
		/// operators (AND, OR, NOT) join each term to the one before it. An empty term matches
		/// every record. The records found come in the order of the index 'sOrder' (save file
		/// number when it names none). An index the files don't know gives ERROR.
		/// </summary>
		public virtual Db.Status Search(string[] saIndexList, string[] saTermList, string[] saOperatorList,
			string sOrder, out ArrayList alRecords)
		{
			alRecords = new ArrayList();
			if (m_Connection == null || saIndexList == null || saTermList == null
				|| saTermList.Length < saIndexList.Length)
			{
				return Db.Status.ERROR;
			}

			ArrayList alParams = new ArrayList();
			string sWhere = "";
			for (int i = 0; i < saIndexList.Length; i++)
			{
				if (!IsSearchIndex(saIndexList[i]))
				{
					return Db.Status.ERROR;
				}
				object[] aoIndex = (object[])m_htSearchIndexes[saIndexList[i]];
				string sCondition = GetCondition((string)aoIndex[0], (MatchKind)aoIndex[1], saTermList[i], alParams);
				if (i > 0)
				{
					string sOperator = (saOperatorList != null && saOperatorList.Length >= i && saOperatorList[i - 1] != null)
						? saOperatorList[i - 1].Trim().ToUpper(CultureInfo.InvariantCulture) : "AND";
					if (sOperator == "OR")
					{
						sWhere += " OR ";
					}
					else if (sOperator == "NOT")
					{
						sWhere += " AND NOT ";
					}
					else
					{
						sWhere += " AND ";
					}
				}
				sWhere += "(" + sCondition + ")";
			}

			string sOrderBy = "id";
			if (IsSearchIndex(sOrder))
			{
				sOrderBy = (string)((object[])m_htSearchIndexes[sOrder])[0] + " COLLATE NOCASE, id";
			}

			using (SqliteCommand cmd = CreateCommand("SELECT * FROM records" + (sWhere != "" ? " WHERE " + sWhere : "") +
				" ORDER BY " + sOrderBy, alParams.ToArray()))
			{
				ReadRecords(cmd, alRecords);
			}
			return Db.Status.OK;
		}

		/// <summary>
		/// The SQL condition matching 'sTerm' in 'sColumn'; its values are added to 'alParams'.
		/// </summary>
		private static string GetCondition(string sColumn, MatchKind eKind, string sTerm, ArrayList alParams)
		{
			sTerm = (sTerm == null) ? "" : sTerm.Trim();
			if (sTerm == "")
			{
				return "1 = 1";
			}
			string sParam = "@p" + (alParams.Count / 2).ToString();
			switch (eKind)
			{
				case MatchKind.Number:
					int nNumber;
					if (!int.TryParse(sTerm, out nNumber))
					{
						return "0 = 1";
					}
					alParams.Add(sParam);
					alParams.Add(nNumber);
					return sColumn + " = " + sParam;

				case MatchKind.Exact:
					alParams.Add(sParam);
					alParams.Add(sTerm);
					return sColumn + " = " + sParam + " COLLATE NOCASE";

				case MatchKind.Flags:
					alParams.Add(sParam);
					alParams.Add("% " + EscapeLike(sTerm) + " %");
					return sColumn + " LIKE " + sParam + " ESCAPE '\\'";

				default:
					string sCondition = "";
					foreach (string sWord in sTerm.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
					{
						sParam = "@p" + (alParams.Count / 2).ToString();
						alParams.Add(sParam);
						alParams.Add("%" + EscapeLike(sWord) + "%");
						sCondition += (sCondition == "" ? "" : " AND ") + "IFNULL(" + sColumn + ", '') LIKE " + sParam + " ESCAPE '\\'";
					}
					return sCondition;
			}
		}

		private static string EscapeLike(string sText)
		{
			return sText.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
		}

		/// <summary>
		/// Reads the record with the save file number 'nID'; null when the file has none.
		/// </summary>
		public virtual LocalRecord GetRecord(int nID)
		{
			if (m_Connection == null)
			{
				return null;
			}
			ArrayList alRecords = new ArrayList();
			using (SqliteCommand cmd = CreateCommand("SELECT * FROM records WHERE id = @id", "@id", nID))
			{
				ReadRecords(cmd, alRecords);
			}
			return alRecords.Count > 0 ? (LocalRecord)alRecords[0] : null;
		}

		/// <summary>
		/// Reads the constant data record named 'sName'; null when the file has none.
		/// </summary>
		public virtual LocalCDRecord GetCDRecord(string sName)
		{
			if (m_Connection == null || sName == null)
			{
				return null;
			}
			ArrayList alRecords = new ArrayList();
			using (SqliteCommand cmd = CreateCommand("SELECT * FROM records WHERE cd_name = @name", "@name", sName))
			{
				ReadRecords(cmd, alRecords);
			}
			return alRecords.Count > 0 ? alRecords[0] as LocalCDRecord : null;
		}

		/// <summary>
		/// Deletes the record with the save file number 'nID'; ERROR when the file has none.
		/// </summary>
		public virtual Db.Status Delete(int nID)
		{
			if (m_Connection == null || m_bReadOnly)
			{
				return Db.Status.ERROR;
			}
			return ExecuteNonQuery("DELETE FROM records WHERE id = @id", "@id", nID) == 1 ? Db.Status.OK : Db.Status.ERROR;
		}

		/// <summary>
		/// Marks the record with the save file number 'nID' as open in a window or not; ERROR
		/// when the file has none.
		/// </summary>
		public virtual Db.Status SetDisplayed(int nID, bool bDisplayed)
		{
			if (m_Connection == null || m_bReadOnly)
			{
				return Db.Status.ERROR;
			}
			return ExecuteNonQuery("UPDATE records SET displayed = @displayed WHERE id = @id",
				"@displayed", bDisplayed ? 1 : 0, "@id", nID) == 1 ? Db.Status.OK : Db.Status.ERROR;
		}

		/// <summary>
		/// Makes the constant data record named 'sCDName' the default of the file, applied by the
		/// rule 'nCDRule'; an empty name clears the default.
		/// </summary>
		public virtual Db.Status SetDefaultCDInfo(string sCDName, int nCDRule)
		{
			if (m_Connection == null || m_bReadOnly)
			{
				return Db.Status.ERROR;
			}
			if (sCDName == null || sCDName == "")
			{
				SetSetting(m_sKeyDefaultCDName, null);
				SetSetting(m_sKeyDefaultCDRule, null);
			}
			else
			{
				SetSetting(m_sKeyDefaultCDName, sCDName);
				SetSetting(m_sKeyDefaultCDRule, nCDRule.ToString());
			}
			return Db.Status.OK;
		}

		/// <summary>
		/// Gives the space of deleted records back to the disk.
		/// </summary>
		public virtual Db.Status Compact()
		{
			if (m_Connection == null || m_bReadOnly)
			{
				return Db.Status.ERROR;
			}
			ExecuteNonQuery("VACUUM");
			return Db.Status.OK;
		}

		/// <summary>
		/// Takes the exports kept in the file, each reported once: one row per export of the
		/// record number, import value, institution symbol and, for 'nColumns' 4, the
		/// authentication code. Null when there are none.
		/// </summary>
		public virtual string[,] GetExportData(int nColumns)
		{
			if (m_Connection == null)
			{
				return null;
			}
			ArrayList alRows = new ArrayList();
			using (SqliteCommand cmd = CreateCommand("SELECT record_number, import_value, inst_symbol, auth_code " +
				"FROM export_data ORDER BY id"))
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					string[] saRow = new string[4];
					for (int i = 0; i < 4; i++)
					{
						saRow[i] = reader.IsDBNull(i) ? "" : reader.GetString(i);
					}
					alRows.Add(saRow);
				}
			}
			if (alRows.Count == 0)
			{
				return null;
			}
			string[,] asData = new string[alRows.Count, nColumns];
			for (int i = 0; i < alRows.Count; i++)
			{
				for (int j = 0; j < nColumns; j++)
				{
					asData[i, j] = ((string[])alRows[i])[j];
				}
			}
			if (!m_bReadOnly)
			{
				ExecuteNonQuery("DELETE FROM export_data");
			}
			return asData;
		}

		/// <summary>
		/// Keeps the export of a record, to be reported to the host at the next logon.
		/// </summary>
		public Db.Status SaveExportData(string sRecordNumber, string sImportValue, string sInstSymbol, string sAuthenticationCode)
		{
			if (m_Connection == null || m_bReadOnly)
			{
				return Db.Status.ERROR;
			}
			ExecuteNonQuery("INSERT INTO export_data (record_number, import_value, inst_symbol, auth_code, date_exported) " +
				"VALUES (@number, @import, @inst, @auth, @date)",
				"@number", sRecordNumber, "@import", sImportValue, "@inst", sInstSymbol,
				"@auth", sAuthenticationCode, "@date", DateTime.Now.ToString("s"));
			return Db.Status.OK;
		}

		/// <summary>
		/// Reads the rows the command selects from the records table into records of the file's
		/// kind.
		/// </summary>
		protected void ReadRecords(SqliteCommand cmd, ArrayList alRecords)
		{
			using (SqliteDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					int nID = Convert.ToInt32(reader["id"]);
					string sXML = GetString(reader, "xml");
					LocalRecord record;
					switch (m_eFileType)
					{
						case Type.BIB:
							BibLocalRecord bibRec = new BibLocalRecord(nID, sXML);
							bibRec.m_nHoldCount = GetInt(reader, "hold_count");
							bibRec.m_bHeld = GetInt(reader, "held") != 0;
							bibRec.m_bHeldLocally = GetInt(reader, "held_locally") != 0;
							bibRec.m_bHasIRs = GetInt(reader, "has_irs") != 0;
							bibRec.m_nLibIRCount = GetInt(reader, "lib_ir_count");
							bibRec.m_nTotalIRCount = GetInt(reader, "total_ir_count");
							bibRec.m_sHoldLibCode = GetString(reader, "hold_lib_code");
							bibRec.m_sLibrary = GetString(reader, "library");
							bibRec.m_sWorkflowStatus = GetString(reader, "workflow_status");
							bibRec.m_sSourceStatus = GetString(reader, "source_status");
							bibRec.m_sImportValue = GetString(reader, "import_value");
							bibRec.m_sCatL = GetString(reader, "catl");
							bibRec.m_sProduceStatus = GetString(reader, "produce_status");
							bibRec.m_sReplaceStatus = GetString(reader, "replace_status");
							bibRec.m_sUpdateHoldStatus = GetString(reader, "update_hold_status");
							bibRec.m_sValidateStatus = GetString(reader, "validate_status");
							bibRec.m_sDeleteHoldStatus = GetString(reader, "delete_hold_status");
							bibRec.m_sExportStatus = GetString(reader, "export_status");
							bibRec.m_sLabelStatus = GetString(reader, "label_status");
							bibRec.m_sSubmitStatus = GetString(reader, "submit_status");
							bibRec.m_sInstSymbol = GetString(reader, "inst_symbol");
							bibRec.SubmitInstCodes = GetString(reader, "submit_inst_codes");
							bibRec.ReserveXML = GetString(reader, "reserve_xml");
							bibRec.Title = GetString(reader, "title");
							bibRec.Name = GetString(reader, "name");
							bibRec.TitleVernacular = GetString(reader, "title_vernacular");
							bibRec.NameVernacular = GetString(reader, "name_vernacular");
							bibRec.ControlNumber = GetString(reader, "control_number");
							bibRec.m_sRecordDate = GetString(reader, "record_date");
							bibRec.m_sCallNumber = GetString(reader, "call_number");
							bibRec.m_DateTimeResaved = GetDate(reader, "date_resaved");
							record = bibRec;
							break;

						case Type.AUTH:
							AuthLocalRecord authRec = new AuthLocalRecord(nID, sXML);
							authRec.Heading = GetString(reader, "title");
							authRec.HeadingWordList = GetString(reader, "title_words");
							authRec.ControlNumber = GetString(reader, "control_number");
							authRec.MARCCode = GetString(reader, "library");
							authRec.m_sWorkflowStatus = GetString(reader, "workflow_status");
							authRec.m_sSourceStatus = GetString(reader, "source_status");
							authRec.m_sImportValue = GetString(reader, "import_value");
							authRec.m_sInstSymbol = GetString(reader, "inst_symbol");
							authRec.m_sAddToAFStatus = GetString(reader, "add_to_af_status");
							authRec.m_sExportStatus = GetString(reader, "export_status");
							authRec.m_sReplaceStatus = GetString(reader, "replace_status");
							authRec.m_sSubmitStatus = GetString(reader, "submit_status");
							authRec.m_sValidateStatus = GetString(reader, "validate_status");
							authRec.SubmitInstCodes = GetString(reader, "submit_inst_codes");
							authRec.ReserveXML = GetString(reader, "reserve_xml");
							authRec.m_DateTimeResaved = GetDate(reader, "date_resaved");
							record = authRec;
							break;

						default:
							LocalCDRecord cdRec = new LocalCDRecord(nID, sXML);
							cdRec.Name = GetString(reader, "cd_name");
							record = cdRec;
							break;
					}
					record.m_sFormat = GetString(reader, "format");
					record.MyStatus = GetString(reader, "my_status");
					record.Displayed = GetInt(reader, "displayed") != 0;
					record.DateSaved = GetDate(reader, "date_saved");
					alRecords.Add(record);
				}
			}
		}

		private static string GetString(SqliteDataReader reader, string sColumn)
		{
			object o = reader[sColumn];
			return (o == null || o == DBNull.Value) ? null : o.ToString();
		}

		private static int GetInt(SqliteDataReader reader, string sColumn)
		{
			object o = reader[sColumn];
			return (o == null || o == DBNull.Value) ? 0 : Convert.ToInt32(o);
		}

		private static DateTime GetDate(SqliteDataReader reader, string sColumn)
		{
			DateTime dt;
			string s = GetString(reader, sColumn);
			if (s == null || !DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
			{
				dt = DateTime.MinValue;
			}
			return dt;
		}
	}
}
