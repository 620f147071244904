// Part of the host stand-in (see Host.cs): answers search, browse and hit list paging.
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// Search, browse and the hit lists the host keeps: a search finds the stored records of a
	/// database by index and term (no hit: the no-hit answer with the postings of each term; one
	/// hit: the record; more: a hit list kept for the session and its first page of brief
	/// entries, or for WorldCat hits of several formats a group list). Get item and search next
	/// read a kept hit list; browse lists an index's terms around a term, and expands an
	/// authority heading into its records. The authority history file is the table history:
	/// versions of authority records, newest first.
	/// </summary>
	internal partial class Host
	{
		// entries of a page; the program asks for as many
		private const int PAGE_SIZE = 100;
		// terms of a browse page before the term browsed for
		private const int BROWSE_TERMS_BEFORE = 23;

		private void CreateSearchTables()
		{
			// kind 'list': items are record numbers in list order; kind 'groups': items are
			// "name:number number ...|name:..." one group a format. db is (int)databaseId.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS hitlists (id TEXT PRIMARY KEY, session_id TEXT NOT NULL, "
				+ "db INTEGER NOT NULL, kind TEXT NOT NULL, query TEXT, items TEXT NOT NULL)");
			// One row a version of an authority record: number the digits of its 001, replaced its
			// 005, xml the version (CDFRecType3).
			m_Store.Execute("CREATE TABLE IF NOT EXISTS history (number INTEGER NOT NULL, replaced TEXT NOT NULL, "
				+ "xml TEXT NOT NULL, PRIMARY KEY (number, replaced))");
			if (Convert.ToInt64(m_Store.Scalar("SELECT COUNT(*) FROM history")) == 0)
			{
				// The history's starting versions are the <history> records of the seed.
				XmlDocument seed = new XmlDocument();
				seed.Load(Path.Combine(Path.GetDirectoryName(typeof(Host).Assembly.Location), "HostSeed.xml"));
				foreach (XmlElement record in seed.DocumentElement.SelectNodes("history/*"))
				{
					new XmlSerializer(typeof(CDFRecType3)).Deserialize(new XmlNodeReader(record));
					m_Store.Execute("INSERT INTO history (number, replaced, xml) VALUES (@p0, @p1, @p2)",
						Digits(record.SelectSingleNode("c001").InnerText), record.SelectSingleNode("c005").InnerText, record.OuterXml);
				}
			}
		}

		#region Records and their index keys
		/// <summary>
		/// A stored record read for searching: its number, its XML and its fields.
		/// </summary>
		private class FoundRecord
		{
			public long lNumber;
			public string sXml;
			public XmlElement root;
			// a record of an institution's file: the keys of its row (index -> text, Host.Files.cs)
			public Hashtable htFileKeys;

			/// <summary>
			/// The fields of the record whose tags the pattern matches ("1..", "245").
			/// </summary>
			public ArrayList Fields(string sTagPattern)
			{
				ArrayList alFields = new ArrayList();
				foreach (XmlNode node in root.ChildNodes)
				{
					if (node is XmlElement && node.Name.Length == 4 && Regex.IsMatch(node.Name, "^[vc]" + sTagPattern + "$"))
					{
						alFields.Add(node);
					}
				}
				return alFields;
			}

			/// <summary>
			/// The text of a field: a control field's value, or the variable field's subfields
			/// (of the codes given, all when null) joined by spaces, its closing punctuation gone.
			/// </summary>
			public static string Text(XmlElement field, string sCodes)
			{
				if (field.Name.StartsWith("c"))
				{
					return field.InnerText;
				}
				StringBuilder sb = new StringBuilder();
				foreach (XmlNode sub in field.ChildNodes)
				{
					string sCode = sub.Name.Substring(sub.Name.Length - 1);
					if (sub is XmlElement && (sCodes == null || sCodes.IndexOf(sCode) >= 0))
					{
						sb.Append(sb.Length > 0 ? " " : "").Append(sub.InnerText.Trim());
					}
				}
				return sb.ToString().TrimEnd(' ', '/', ':', ';', ',', '.', '=');
			}

			/// <summary>
			/// The text of the first field of a tag, "" when there is none.
			/// </summary>
			public string First(string sTagPattern, string sCodes)
			{
				ArrayList alFields = Fields(sTagPattern);
				return (alFields.Count == 0) ? "" : Text((XmlElement)alFields[0], sCodes);
			}
		}

		/// <summary>
		/// The stored records of a database, in number order; the history file's versions by
		/// record, newest first; the records of the session's institution in a save file or
		/// constant data file (Host.Files.cs).
		/// </summary>
		private ArrayList RecordsOf(databaseId nDatabaseId, Session session)
		{
			if (IsFileDb(nDatabaseId))
			{
				return FileRecords(nDatabaseId, session);
			}
			// A version of the history file goes by its row, as a record goes by its number.
			DataTable table = (nDatabaseId == databaseId.AuthHistory)
				? m_Store.Query("SELECT rowid AS key, xml FROM history ORDER BY number, replaced DESC")
				: m_Store.Query("SELECT number AS key, xml FROM records WHERE db = @p0 ORDER BY number", (int)nDatabaseId);
			return ReadRecords(table);
		}

		/// <summary>
		/// The records of the rows of a query of key and xml.
		/// </summary>
		private static ArrayList ReadRecords(DataTable table)
		{
			ArrayList alRecords = new ArrayList();
			foreach (DataRow row in table.Rows)
			{
				FoundRecord record = new FoundRecord();
				record.lNumber = Convert.ToInt64(row["key"]);
				record.sXml = (string)row["xml"];
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(record.sXml);
				record.root = doc.DocumentElement;
				alRecords.Add(record);
			}
			return alRecords;
		}

		/// <summary>
		/// The fields (tag pattern) and subfields an index reads, for records of a bibliographic
		/// database and of the authority files (a heading, or a see reference to it: 1xx, 4xx);
		/// null for an index the host does not know.
		/// </summary>
		private static string[] IndexFields(string sIndex, bool bAuthority)
		{
			string[] saFileIndex = FileIndex(sIndex);
			if (saFileIndex != null)
			{
				return saFileIndex;
			}
			if (bAuthority)
			{
				switch (sIndex)
				{
					case "pn": return new string[] { "[14]00", "abcdq" };
					case "cn": return new string[] { "[14]1[01]", "abcdn" };
					case "gn": return new string[] { "[14]51", "a" };
					case "su": return new string[] { "[14]50", "avxyz" };
					case "ti": return new string[] { "[14]30", "a" };
					case "me": return new string[] { "1..", "abcdqtvxyz" };
					case "kw": return new string[] { "[145]..", null };
					case "ln": return new string[] { "010", "a" };
					case "no":
					case "an": return new string[] { "001", null };
				}
				return null;
			}
			switch (sIndex)
			{
				case "kw": return new string[] { "[1-9]..", null };
				case "ti": return new string[] { "(245|246|130|240|730|740)", "abnp" };
				case "au": return new string[] { "(1[01][01]|7[01][01])", "abcdq" };
				case "pn": return new string[] { "[167]00", "abcdq" };
				case "cn": return new string[] { "[167]1[01]", "abcdn" };
				case "su": return new string[] { "6[0-5].", "abcdvxyz" };
				case "pb": return new string[] { "26[04]", "b" };
				case "se": return new string[] { "(440|490|800|830)", "a" };
				case "ut": return new string[] { "(130|240|730)", "a" };
				case "bn": return new string[] { "020", "a" };
				case "sn": return new string[] { "022", "a" };
				case "no": return new string[] { "001", null };
			}
			return null;
		}

		/// <summary>
		/// Lower case letters and digits, one space between words.
		/// </summary>
		private static string Normalize(string sText)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in sText.ToLowerInvariant())
			{
				sb.Append(char.IsLetterOrDigit(c) ? c : ' ');
			}
			return Regex.Replace(sb.ToString(), " +", " ").Trim();
		}

		private static string Digits(string sText)
		{
			return Regex.Replace(sText, "[^0-9]", "");
		}

		/// <summary>
		/// The keys of a record in an index: whole headings (phrases) or their words; numbers
		/// compare by their digits. A title skips the leading characters its second indicator
		/// says do not file.
		/// </summary>
		private static ArrayList Keys(FoundRecord record, string[] saIndex, bool bPhrase, bool bDisplay)
		{
			ArrayList alKeys = new ArrayList();
			if (saIndex[0] == FILE_KEY)
			{
				// an index of a file's row: its one key, when the record has it
				string sKey = (record.htFileKeys == null) ? null : (string)record.htFileKeys[saIndex[1]];
				if (sKey != null)
				{
					alKeys.AddRange(bDisplay ? new string[] { sKey } : bPhrase ? new string[] { Normalize(sKey) } : Normalize(sKey).Split(' '));
				}
				return alKeys;
			}
			foreach (XmlElement field in record.Fields(saIndex[0]))
			{
				string sText = FoundRecord.Text(field, saIndex[1]);
				int nSkip;
				if (field.Name == "v245" && int.TryParse(field.GetAttribute("i2"), out nSkip) && nSkip < sText.Length)
				{
					sText = sText.Substring(nSkip);
				}
				if (saIndex[0] == "001")
				{
					sText = Digits(sText);
				}
				if (bDisplay)
				{
					alKeys.Add(sText);
				}
				else if (bPhrase)
				{
					alKeys.Add(Normalize(sText));
				}
				else
				{
					alKeys.AddRange(Normalize(sText).Split(' '));
				}
			}
			return alKeys;
		}
		#endregion

		#region Search
		/// <summary>
		/// One clause of a command line: an index, ':' for words or '=' for a whole heading, and
		/// the term.
		/// </summary>
		private class Clause
		{
			public string sIndex;
			public bool bPhrase;
			public string sTerm;
			public string sText;
		}

		/// <summary>
		/// Splits a command line ("ti:pride and prejudice and au=austen, jane, 1775-1817") into
		/// its clauses; a clause without an index label searches keywords. Index codes that end in
		/// "w" or "1" name the phrase form of their index ("tiw", "ti1").
		/// </summary>
		private static ArrayList ParseQuery(string sQuery)
		{
			ArrayList alClauses = new ArrayList();
			// "and" joins clauses only before an index label, so it can stay in a term.
			foreach (string sPart in Regex.Split(sQuery.Trim(), @"\s+and\s+(?=[A-Za-z][A-Za-z0-9]{1,3}[:=])", RegexOptions.IgnoreCase))
			{
				Clause clause = new Clause();
				clause.sText = sPart.Trim();
				Match match = Regex.Match(clause.sText, "^([A-Za-z][A-Za-z0-9]{1,3})([:=])(.*)$");
				clause.sIndex = match.Success ? match.Groups[1].Value.ToLowerInvariant() : "kw";
				clause.bPhrase = match.Success && match.Groups[2].Value == "=";
				clause.sTerm = (match.Success ? match.Groups[3].Value : clause.sText).Trim();
				if (clause.sIndex.Length == 3 && (clause.sIndex.EndsWith("w") || clause.sIndex.EndsWith("1")))
				{
					clause.sIndex = clause.sIndex.Substring(0, 2);
					clause.bPhrase = true;
				}
				alClauses.Add(clause);
			}
			return alClauses;
		}

		/// <summary>
		/// True when the record matches the clause: a heading equal to the term, or every word
		/// of the term among its words (a word ending in * or ? matches the words it starts).
		/// </summary>
		private static bool Matches(FoundRecord record, Clause clause, bool bAuthority)
		{
			string[] saIndex = IndexFields(clause.sIndex, bAuthority);
			if (saIndex == null)
			{
				throw new ApplicationException("The index " + clause.sIndex + " is not known.");
			}
			bool bNumber = (saIndex[0] == "001");
			ArrayList alKeys = Keys(record, saIndex, clause.bPhrase || bNumber, false);
			if (clause.bPhrase || bNumber)
			{
				return alKeys.Contains(bNumber ? Digits(clause.sTerm) : Normalize(clause.sTerm));
			}
			foreach (string sToken in Regex.Split(clause.sTerm.Trim(), @"\s+"))
			{
				bool bTruncated = sToken.EndsWith("*") || sToken.EndsWith("?");
				foreach (string sWord in Normalize(sToken).Split(' '))
				{
					bool bFound = (sWord == "");
					foreach (string sKey in alKeys)
					{
						bFound = bFound || sKey == sWord || (bTruncated && sKey.StartsWith(sWord));
					}
					if (!bFound)
					{
						return false;
					}
				}
			}
			return true;
		}

		private static bool IsAuthority(databaseId nDatabaseId)
		{
			return nDatabaseId == databaseId.CorcAuthDB || nDatabaseId == databaseId.AuthHistory
				|| nDatabaseId == databaseId.CorcAuthDBSave || nDatabaseId == databaseId.corcauthconstantData;
		}

		private object Answer(searchRequest request, Session session)
		{
			string sQuery = (request.query == null || request.query.Item == null) ? "" : request.query.Item.ToString();
			bool bAuthority = IsAuthority(request.databaseId);
			ArrayList alClauses = ParseQuery(sQuery);
			ArrayList alRecords = RecordsOf(request.databaseId, session);
			ArrayList alHits = new ArrayList();
			componentPostings[] aPostings = new componentPostings[alClauses.Count];
			for (int i = 0; i < alClauses.Count; i++)
			{
				Clause clause = (Clause)alClauses[i];
				int nCount = 0;
				foreach (FoundRecord record in alRecords)
				{
					if (Matches(record, clause, bAuthority))
					{
						nCount++;
					}
				}
				aPostings[i] = new componentPostings();
				aPostings[i].term = clause.sText;
				aPostings[i].postingsCount = nCount.ToString();
			}
			foreach (FoundRecord record in alRecords)
			{
				bool bAll = true;
				foreach (Clause clause in alClauses)
				{
					bAll = bAll && Matches(record, clause, bAuthority);
				}
				if (bAll)
				{
					alHits.Add(record);
				}
			}

			if (alHits.Count == 0)
			{
				searchResponse none = NoHits(request.databaseId, sQuery);
				none.findData.componentPostings = aPostings;
				return none;
			}
			return HitsResponse(session, request.databaseId, sQuery, alHits, true);
		}

		/// <summary>
		/// The answer of a search that found nothing.
		/// </summary>
		private static searchResponse NoHits(databaseId nDatabaseId, string sQuery)
		{
			searchResponse none = new searchResponse();
			none.statusCode = statusCode.NOHITS;
			none.ErrorsList = new string[] { "No records found for " + sQuery + "." };
			none.findData = new searchResponseFindData();
			none.findData.databaseId = nDatabaseId;
			none.findData.postingsCount = "0";
			none.findData.originalQuery = sQuery;
			return none;
		}

		/// <summary>
		/// The answer of a search with hits: the record of one hit; for more a hit list kept for
		/// the session with its first page, or, for WorldCat hits of more than one format
		/// (bGroup), a group list of the formats.
		/// </summary>
		private searchResponse HitsResponse(Session session, databaseId nDatabaseId, string sQuery, ArrayList alHits, bool bGroup)
		{
			if (alHits.Count == 1)
			{
				return RecordResponse(session, nDatabaseId, (FoundRecord)alHits[0]);
			}
			searchResponse response = new searchResponse();
			response.statusCode = statusCode.ok;
			response.findData = new searchResponseFindData();
			response.findData.databaseId = nDatabaseId;
			response.findData.postingsCount = alHits.Count.ToString();
			response.findData.originalQuery = sQuery;
			response.findData.recordData = new searchResponseFindDataRecordData();

			string sID = Guid.NewGuid().ToString("N");
			ArrayList alGroups = (bGroup && nDatabaseId == databaseId.oluc) ? GroupByFormat(alHits) : null;
			if (alGroups != null && alGroups.Count > 1)
			{
				StringBuilder sbItems = new StringBuilder();
				ArrayList alEntries = new ArrayList();
				foreach (object[] group in alGroups)
				{
					ArrayList alMembers = (ArrayList)group[1];
					sbItems.Append(sbItems.Length > 0 ? "|" : "").Append((string)group[0]).Append(":");
					foreach (FoundRecord record in alMembers)
					{
						sbItems.Append(record.lNumber).Append(" ");
					}
					OLUCGroupList entry = new OLUCGroupList();
					entry.groupName = (string)group[0];
					entry.postingsCount = alMembers.Count.ToString();
					alEntries.Add(entry);
				}
				m_Store.Execute("INSERT INTO hitlists (id, session_id, db, kind, query, items) VALUES (@p0, @p1, @p2, 'groups', @p3, @p4)",
					sID, session.ID, (int)nDatabaseId, sQuery, sbItems.ToString().Trim());
				response.findData.recordData.Items = alEntries.ToArray();
			}
			else
			{
				StringBuilder sbItems = new StringBuilder();
				foreach (FoundRecord record in alHits)
				{
					sbItems.Append(record.lNumber).Append(" ");
				}
				m_Store.Execute("INSERT INTO hitlists (id, session_id, db, kind, query, items) VALUES (@p0, @p1, @p2, 'list', @p3, @p4)",
					sID, session.ID, (int)nDatabaseId, sQuery, sbItems.ToString().Trim());
				response.findData.recordData.Items = BriefPage(nDatabaseId, alHits, 1, PAGE_SIZE);
			}
			response.findData.hitListID = sID;
			return response;
		}

		/// <summary>
		/// The hits by format (the leader's type of record and level), each group [name, records]
		/// in the order the formats first come.
		/// </summary>
		private static ArrayList GroupByFormat(ArrayList alHits)
		{
			ArrayList alGroups = new ArrayList();
			Hashtable htGroups = new Hashtable();
			foreach (FoundRecord record in alHits)
			{
				string sLeader = RecordXml.FullLeader(record.root.SelectSingleNode("a").InnerText).PadRight(8);
				string sFormat = FormatName(sLeader[6], sLeader[7]);
				if (!htGroups.Contains(sFormat))
				{
					htGroups[sFormat] = new ArrayList();
					alGroups.Add(new object[] { sFormat, htGroups[sFormat] });
				}
				((ArrayList)htGroups[sFormat]).Add(record);
			}
			return alGroups;
		}

		private static string FormatName(char cType, char cLevel)
		{
			switch (cType)
			{
				case 'a':
				case 't':
					return (cLevel == 's' || cLevel == 'i') ? "Continuing Resources" : "Books";
				case 'c':
				case 'd':
					return "Scores";
				case 'e':
				case 'f':
					return "Maps";
				case 'g':
				case 'k':
				case 'o':
				case 'r':
					return "Visual Materials";
				case 'i':
				case 'j':
					return "Sound Recordings";
				case 'm':
					return "Computer Files";
			}
			return "Mixed Materials";
		}

		/// <summary>
		/// The brief entries of the hits from the 1-based offset nOffset, at most nCount.
		/// </summary>
		private object[] BriefPage(databaseId nDatabaseId, ArrayList alHits, int nOffset, int nCount)
		{
			ArrayList alEntries = new ArrayList();
			for (int i = nOffset - 1; i >= 0 && i < alHits.Count && i < nOffset - 1 + nCount; i++)
			{
				FoundRecord record = (FoundRecord)alHits[i];
				OLUCBriefList entry = new OLUCBriefList();
				entry.recordNumber = record.First("001", null).Trim();
				entry.name = record.First("1..", IsAuthority(nDatabaseId) ? "abcdqtvxyz" : "abcdq");
				if (IsFileDb(nDatabaseId))
				{
					// a record of a file: its number there; a constant data record by its name
					entry.recordNumber = record.lNumber.ToString();
					entry.name = (string)record.htFileKeys["nm"] ?? entry.name;
				}
				if (nDatabaseId == databaseId.AuthHistory)
				{
					entry.date = record.First("005", null);
				}
				else if (IsAuthority(nDatabaseId))
				{
					ArrayList alSeeAlso = new ArrayList();
					foreach (XmlElement field in record.Fields("5.."))
					{
						alSeeAlso.Add(FoundRecord.Text(field, "abcdqtvxyz"));
					}
					entry.seeAlso = (string[])alSeeAlso.ToArray(typeof(string));
				}
				else
				{
					entry.title = record.First("245", "abnp");
					entry.publisher = record.First("26[04]", "b");
					string s008 = record.First("008", null);
					entry.date = (s008.Length >= 11) ? s008.Substring(7, 4) : record.First("26[04]", "c");
				}
				alEntries.Add(entry);
			}
			return alEntries.ToArray();
		}

		/// <summary>
		/// The answer of one record: the record as the program reads it, the date it was
		/// replaced, its checksum and an edit session on it.
		/// </summary>
		private searchResponse RecordResponse(Session session, databaseId nDatabaseId, FoundRecord record)
		{
			searchResponse response = new searchResponse();
			response.statusCode = statusCode.ok;
			response.findData = new searchResponseFindData();
			response.findData.databaseId = nDatabaseId;
			response.findData.postingsCount = "1";
			CDFRecs recs = new CDFRecs();
			recs.Items = new object[] { RecordSerializer(nDatabaseId).Deserialize(new XmlNodeReader(record.root)) };
			response.findData.recordData = new searchResponseFindDataRecordData();
			response.findData.recordData.Items = new object[] { recs };
			response.findData.dateReplaced = record.First("005", null);
			response.findData.checkSum = CheckSum(record.sXml);
			if (nDatabaseId != databaseId.AuthHistory)
			{
				// A record of a file goes by its number in the file, as it has no 001 of its own.
				response.findData.editsessionid = NewEditSession(session, nDatabaseId,
					IsFileDb(nDatabaseId) ? record.lNumber : Convert.ToInt64(Digits(record.First("001", null))));
			}
			if (nDatabaseId == databaseId.oluc)
			{
				// The institution's holdings (Host.Records.cs).
				hostRecordType state = MasterState(session, nDatabaseId, Convert.ToInt64(Digits(record.First("001", null))), null);
				response.findData.holdingsCount = state.holdingsCount.ToString();
				response.findData.isHeld = state.isHeld;
				response.findData.isHeldSpecified = true;
				response.findData.hasLocalHoldings = state.hasLocalHoldings;
				response.findData.hasLocalHoldingsSpecified = true;
			}
			else if (IsFileDb(nDatabaseId))
			{
				// The state of the master record of a save file record (Host.Files.cs).
				SetMasterState(session, nDatabaseId, (string)record.htFileKeys["master"], response.findData);
			}
			return response;
		}

		// record type -> its serializer, made once
		private Hashtable m_htRecordSerializers = new Hashtable();

		private XmlSerializer RecordSerializer(databaseId nDatabaseId)
		{
			Type type = RecordType(nDatabaseId);
			if (!m_htRecordSerializers.Contains(type))
			{
				m_htRecordSerializers[type] = new XmlSerializer(type);
			}
			return (XmlSerializer)m_htRecordSerializers[type];
		}

		/// <summary>
		/// The checksum of a stored record: the hex MD5 of its XML.
		/// </summary>
		internal static string CheckSum(string sXml)
		{
			using (MD5 md5 = MD5.Create())
			{
				return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(sXml))).Replace("-", "");
			}
		}
		#endregion

		#region Hit lists
		/// <summary>
		/// The session's hit list of that id: [kind, items, query]; an id that is not the
		/// session's is refused.
		/// </summary>
		private DataRow HitListRow(Session session, string sHitListID)
		{
			DataRow row = m_Store.Row("SELECT kind, items, query FROM hitlists WHERE id = @p0 AND session_id = @p1", sHitListID, session.ID);
			if (row == null)
			{
				throw new ApplicationException("No hit list " + sHitListID + " in this session.");
			}
			return row;
		}

		/// <summary>
		/// The records of a list of record numbers, in its order.
		/// </summary>
		private ArrayList RecordsByNumbers(databaseId nDatabaseId, string sNumbers, Session session)
		{
			Hashtable htRecords = new Hashtable();
			foreach (FoundRecord record in RecordsOf(nDatabaseId, session))
			{
				htRecords[record.lNumber] = record;
			}
			ArrayList alRecords = new ArrayList();
			foreach (string sNumber in sNumbers.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				alRecords.Add(htRecords[long.Parse(sNumber)]);
			}
			return alRecords;
		}

		/// <summary>
		/// The record at an offset of a hit list; for a group list, the hits of the group at that
		/// offset, answered as a search of them.
		/// </summary>
		private object Answer(getItemRequest request, Session session)
		{
			DataRow row = HitListRow(session, request.hitListID);
			int nOffset = int.Parse(request.offset);
			string[] asItems = ((string)row["items"]).Split('|');
			if ((string)row["kind"] == "groups")
			{
				if (nOffset < 1 || nOffset > asItems.Length)
				{
					throw new ApplicationException("The group list has no group " + nOffset + ".");
				}
				string[] asGroup = asItems[nOffset - 1].Split(new char[] { ':' }, 2);
				return HitsResponse(session, request.databaseId, (string)row["query"] + " (" + asGroup[0] + ")",
					RecordsByNumbers(request.databaseId, asGroup[1], session), false);
			}
			ArrayList alHits = RecordsByNumbers(request.databaseId, asItems[0], session);
			if (nOffset < 1 || nOffset > alHits.Count)
			{
				throw new ApplicationException("The hit list has no item " + nOffset + ".");
			}
			if (alHits[nOffset - 1] == null)
			{
				// deleted since the list was made: answered as a number that has no record
				return NoHits(request.databaseId, "record " + asItems[0].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[nOffset - 1]);
			}
			return RecordResponse(session, request.databaseId, (FoundRecord)alHits[nOffset - 1]);
		}

		/// <summary>
		/// A page of brief entries of a hit list.
		/// </summary>
		private object Answer(searchNextRequest request, Session session)
		{
			DataRow row = HitListRow(session, request.hitListID);
			ArrayList alHits = RecordsByNumbers(request.databaseId, (string)row["items"], session);
			searchResponse response = new searchResponse();
			response.statusCode = statusCode.ok;
			response.findData = new searchResponseFindData();
			response.findData.databaseId = request.databaseId;
			response.findData.postingsCount = alHits.Count.ToString();
			response.findData.hitListID = request.hitListID;
			response.findData.originalQuery = (string)row["query"];
			response.findData.recordData = new searchResponseFindDataRecordData();
			response.findData.recordData.Items = BriefPage(request.databaseId, alHits, int.Parse(request.offset),
				Math.Min(int.Parse(request.numRecords), PAGE_SIZE));
			return response;
		}
		#endregion

		#region Browse
		private object Answer(browseRequest request, Session session)
		{
			string sIndex = request.browseIndex.Item.ToString();
			SortedList slRows = String.IsNullOrEmpty(request.expandedTerm)
				? IndexTerms(request.databaseId, sIndex)
				: ExpandedTerms(request.databaseId, sIndex, request.expandedTerm);
			string sKey = Normalize(request.Term ?? "");
			int nTerms = int.Parse(request.numTerms);
			// nAt: the first term at or after the term given
			int nAt = 0;
			while (nAt < slRows.Count && String.CompareOrdinal((string)slRows.GetKey(nAt), sKey) < 0)
			{
				nAt++;
			}
			int nStart, nEnd;
			if (request.directionSpecified && request.direction == direction.next)
			{
				// the terms after the term given
				nStart = (nAt < slRows.Count && (string)slRows.GetKey(nAt) == sKey) ? nAt + 1 : nAt;
				nEnd = Math.Min(slRows.Count, nStart + nTerms);
			}
			else if (request.directionSpecified)
			{
				// the terms before it
				nEnd = nAt;
				nStart = Math.Max(0, nEnd - nTerms);
			}
			else
			{
				// a page with the term nearest it on the row asked for (24th by default)
				int nRow;
				if (!int.TryParse(request.rootTermRow, out nRow))
				{
					nRow = BROWSE_TERMS_BEFORE + 1;
				}
				nStart = String.IsNullOrEmpty(request.expandedTerm) ? Math.Max(0, Math.Min(nAt, slRows.Count - 1) - (nRow - 1)) : 0;
				nEnd = Math.Min(slRows.Count, nStart + nTerms);
			}

			browseResponse response = new browseResponse();
			if (slRows.Count == 0 && !request.directionSpecified)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "No index terms found for " + (request.expandedTerm ?? request.Term) + "." };
				return response;
			}
			response.statusCode = statusCode.ok;
			response.browseTermList = new browseResponseTerm[Math.Max(0, nEnd - nStart)];
			for (int i = nStart; i < nEnd; i++)
			{
				response.browseTermList[i - nStart] = (browseResponseTerm)slRows.GetByIndex(i);
			}
			if (!request.directionSpecified)
			{
				response.closestMatchId = (Math.Min(nAt, slRows.Count - 1) - nStart + 1).ToString();
			}
			return response;
		}

		/// <summary>
		/// The terms of an index by their keys: the whole headings of a phrase index ("tiw", "ti1"
		/// and the authority indexes) or the words of a word index ("ti"), each with the number of
		/// records it leads to.
		/// </summary>
		private SortedList IndexTerms(databaseId nDatabaseId, string sBrowseIndex)
		{
			SortedList slRows = new SortedList(StringComparer.Ordinal);
			foreach (DictionaryEntry entry in HeadingRecords(nDatabaseId, sBrowseIndex))
			{
				object[] term = (object[])entry.Value;
				browseResponseTerm row = new browseResponseTerm();
				row.text = (string)term[0];
				row.postingsCount = ((ArrayList)term[1]).Count.ToString();
				slRows[entry.Key] = row;
			}
			return slRows;
		}

		/// <summary>
		/// The records of the authority heading sHeading in the browse index, by their rows: the
		/// record's own heading, or the heading with the see or see-also reference it makes to it.
		/// </summary>
		private SortedList ExpandedTerms(databaseId nDatabaseId, string sBrowseIndex, string sHeading)
		{
			SortedList slRows = new SortedList(StringComparer.Ordinal);
			object[] term = (object[])HeadingRecords(nDatabaseId, sBrowseIndex)[Normalize(sHeading)];
			if (term == null)
			{
				return slRows;
			}
			foreach (FoundRecord record in (ArrayList)term[1])
			{
				string sRecordHeading = record.First("1..", "abcdqtvxyz");
				string sText = sRecordHeading;
				if (Normalize(sRecordHeading) != Normalize(sHeading))
				{
					sText = sHeading + " see also " + sRecordHeading;
					foreach (XmlElement field in record.Fields("4.."))
					{
						if (Normalize(FoundRecord.Text(field, "abcdqtvxyz")) == Normalize(sHeading))
						{
							sText = sHeading + " see " + sRecordHeading;
						}
					}
				}
				browseResponseTerm row = new browseResponseTerm();
				row.text = sText;
				row.postingsCount = "1";
				row.recordNumber = record.First("001", null).Trim();
				slRows[Normalize(sText) + " " + record.lNumber] = row;
			}
			return slRows;
		}

		/// <summary>
		/// The headings of a browse index: key -> [heading as shown, its records]. An authority
		/// heading's records are those it is the heading or a see reference of, and those that
		/// refer to it (see also).
		/// </summary>
		private Hashtable HeadingRecords(databaseId nDatabaseId, string sBrowseIndex)
		{
			bool bAuthority = IsAuthority(nDatabaseId);
			bool bPhrase = bAuthority || sBrowseIndex.EndsWith("w") || sBrowseIndex.EndsWith("1");
			string sIndex = sBrowseIndex;
			if (bAuthority && sIndex.Length == 3 && sIndex.StartsWith("r"))
			{
				sIndex = sIndex.Substring(1);
			}
			else if (!bAuthority && sIndex.Length == 3 && bPhrase)
			{
				sIndex = sIndex.Substring(0, 2);
			}
			string[] saIndex = IndexFields(sIndex, bAuthority);
			if (saIndex == null)
			{
				throw new ApplicationException("The index " + sBrowseIndex + " can't be browsed.");
			}
			saIndex = new string[] { saIndex[0].Replace("[14]", "[145]"), saIndex[1] };
			Hashtable htHeadings = new Hashtable();
			foreach (FoundRecord record in RecordsOf(nDatabaseId, null))
			{
				ArrayList alDisplays = Keys(record, saIndex, bPhrase, bPhrase);
				ArrayList alKeys = Keys(record, saIndex, bPhrase, false);
				for (int i = 0; i < alKeys.Count; i++)
				{
					string sKey = (string)alKeys[i];
					if (sKey == "")
					{
						continue;
					}
					object[] term = (object[])htHeadings[sKey];
					if (term == null)
					{
						term = new object[] { bPhrase ? (string)alDisplays[i] : sKey, new ArrayList() };
						htHeadings[sKey] = term;
					}
					if (!((ArrayList)term[1]).Contains(record))
					{
						((ArrayList)term[1]).Add(record);
					}
				}
			}
			return htHeadings;
		}
		#endregion
	}
}
