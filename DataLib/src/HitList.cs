using System;
using System.Collections;
using System.Collections.Specialized;
using System.Resources;
using ConnexionUISchema;
using UtilityLib;

namespace DataLib
{
	/// <summary>
	/// Base of the result lists (search hits and browse terms). Online lists page and fetch
	/// their items from the host.
	/// </summary>
	public class HitList
	{
		/// <summary>
		/// Kinds of result list.
		/// </summary>
		public enum ListType
		{
			UNDEFINED,
			ASFLIST,
			AUTHORITY,
			AUTHORITYGROUP,
			AUTHORITYHISTORY,
			AUTHORITYREF,
			AUTHORITYSCOPE,
			AUTHORITY_LIST_AUTHORITY_AUTHOR,
			AUTHORITY_LIST_AUTHORITY_SERIES,
			AUTHORITY_LIST_AUTH_BROWSE,
			AUTHORITY_LIST_TERM_GOVDOC,
			AUTHORITY_LIST_TERM_PUB,
			AUTHORITY_LIST_TERM_SUBJECT,
			AUTHORITY_LIST_TERM_TITLE,
			AUTHORITY_RECORD,
			AuthConstantData,
			BASE_LIST,
			BIBLIOGRAPHICBRIEF,
			BibConstantData,
			Browse,
			BrowseAuthority,
			BrowseAuthoritySeeAlsoTerms,
			BrowseAuthoritySeeAlsoTermsExpanded,
			CD_LIST,
			CLIENTLOG,
			CONTENTSCD,
			ClassifyForeignRecords,
			DuplicateCheck,
			// 28: a record opened from this list is locked for a merge (CatRecord.LockedForMerge)
			OnlineLinkedBibsWindow,
			GROUPCD,
			GetInfoCenter,
			HOLDINGBRIEF,
			HOLDINGFULL,
			LOCAL,
			LOCALBOOKSCD,
			LOCALBROWSE,
			LOCALMINIREC,
			LOCALOTHER,
			NEWBOOK,
			OCLCVIAF,
			OCLCVIAFCorporate,
			OCLCVIAFPersonal,
			ONLINE,
			ONLINEAUTHWRKLST,
			ONLINEMINIREC,
			ONLINEOTHER,
			ONLINEWORK,
			FULLRECORD,
			RECORD_OBJ,
			REVIEWCD,
			SAVED_FILE_BRIEF_LIST,
			SAVED_FILE_LIST_AUTH,
			SAVED_FILE_LIST_CATALOG,
			SAVED_FILE_LIST_CD,
			SAVED_FILE_LIST_CDBRIEF,
			SHORTFORMCD,
			STACKS,
			SUMMARYCD,
			TYPEUNKNOWN,
			WC_MINI_ONE_LIST_FOR_CD_PROCESS,
			goToPageSearchHistory,
			/// <summary>The hits of a Z39.50 search (Z3950HitList).</summary>
			Z3950,

			// other spellings of the lists above
			/// <summary>The WorldCat brief (mini-record) list.</summary>
			ONLINE_WCMINIONE_LIST = ONLINEMINIREC,
			OLUCBRIEF = ONLINEMINIREC,
			/// <summary>The authority file's brief list, with its see-also references.</summary>
			AUTHLISTWORDSINDEX = AUTHORITYREF,
			/// <summary>The authority history brief list.</summary>
			AUTHDBHISTORY = AUTHORITYHISTORY,
			/// <summary>The WorldCat browse list.</summary>
			ONLINEBROWSE = Browse,
			OLUCLISTBROWSE = Browse,
			/// <summary>The authority file's root browse list, whose terms expand.</summary>
			AUTHLISTEXPANDED = BrowseAuthority,
			/// <summary>The authority history root browse list.</summary>
			AUTHORITYHISTORYROOT = BrowseAuthoritySeeAlsoTerms
		}

		/// <summary>
		/// The two views of a WorldCat mini-record list.
		/// </summary>
		public enum WCMiniRecListView
		{
			BRIEF_LIST,
			TRUNCTATED_LIST
		}

		// rows of the list
		protected ArrayList m_alData = new ArrayList();
		// kind of list
		protected ListType m_eType;
		// database the list comes from
		protected Db.Type m_eDatabaseType;
		// the host's id of the list
		protected string m_sId;
		// number of hits or terms the whole list holds, loaded or not
		protected long m_lDataSetSize;
		// true when the list was opened from a group list
		protected bool m_bIsFromGroupList;
		/// <summary>
		/// Id of the browse term closest to the term asked for.
		/// </summary>
		public int m_nClosestMatchId;
		// session the list belongs to; null for a list of a local file
		protected string m_sSessionID;
		// the host's database of the list
		protected databaseId m_nDatabaseId;
		// the query the host ran, as it gave it back
		protected string m_sOriginalQuery;
		// browse lists: the term and index browsed
		protected string m_sRootTerm;
		protected string m_sRootIndex;
		// authority lists: show the see and see-also references
		protected bool m_bShowSeeRef;
		protected bool m_bShowSeeAlsoRef;
		// search index (1-based place in the result set) of the first item loaded
		protected int m_nStartIndex = 1;
		// items of the host loaded, see-also rows not counted
		protected int m_nItemsAdded = 0;
		// first cell of a see-also reference row
		private static string s_sSeeAlsoFlag = new ResourceManager("Connex.SystemStrings", typeof(HitList).Assembly).GetString("SeeAlsoListFlag");

		public HitList()
		{
		}

		/// <summary>
		/// A list of the host's: sHitListID is the host's id of it (null for a browse list) and
		/// nHits the number of items it holds.
		/// </summary>
		protected HitList(string sSessionID, databaseId nDatabaseId, ListType eType, string sHitListID, int nHits, string sOriginalQuery)
		{
			m_sSessionID = sSessionID;
			m_nDatabaseId = nDatabaseId;
			m_eDatabaseType = Db.GetDbType(nDatabaseId);
			m_eType = eType;
			m_sId = sHitListID;
			m_lDataSetSize = nHits;
			m_sOriginalQuery = sOriginalQuery;
		}

		/// <summary>
		/// Rows of the list.
		/// </summary>
		public ArrayList Data
		{
			get { return m_alData; }
		}

		/// <summary>
		/// Number of rows loaded.
		/// </summary>
		public int Count
		{
			get { return m_alData.Count; }
		}

		/// <summary>
		/// Number of hits or terms the whole list holds.
		/// </summary>
		public long DataSetSize
		{
			get { return m_lDataSetSize; }
		}

		public ListType Type
		{
			get { return m_eType; }
		}

		public Db.Type DatabaseType
		{
			get { return m_eDatabaseType; }
		}

		public string Id
		{
			get { return m_sId; }
		}

		public bool IsFromGroupList
		{
			get { return m_bIsFromGroupList; }
		}

		public int ClosestMatchId
		{
			get { return m_nClosestMatchId; }
		}

		/// <summary>
		/// The query the host ran, or for a browse list the term browsed.
		/// </summary>
		public string OriginalQuery
		{
			get { return (m_sOriginalQuery != null) ? m_sOriginalQuery : m_sRootTerm; }
		}

		/// <summary>
		/// Search index (1-based place in the result set) of the first item loaded.
		/// </summary>
		public int StartIndex
		{
			get { return m_nStartIndex; }
		}

		/// <summary>
		/// Adds an item of a host response to the list. A brief entry becomes a row of its search
		/// index and description (StringCollection), followed, when the list shows them, by a
		/// row for each see-also reference (the see-also flag, the text shown, the reference); a
		/// group becomes a row of its name, place and count; a browse term a row of its text, place
		/// in the page, count and record number.
		/// </summary>
		public virtual void AddItem(object item)
		{
			if (item is OLUCBriefList)
			{
				OLUCBriefList entry = (OLUCBriefList)item;
				StringCollection scRow = new StringCollection();
				scRow.Add((m_nStartIndex + m_nItemsAdded++).ToString());
				scRow.Add(Describe(entry));
				scRow.Add(entry.recordNumber);
				m_alData.Add(scRow);
				if (m_bShowSeeAlsoRef && entry.seeAlso != null)
				{
					foreach (string sRef in entry.seeAlso)
					{
						StringCollection scRef = new StringCollection();
						scRef.AddRange(new string[] { s_sSeeAlsoFlag, "    see also: " + sRef, sRef });
						m_alData.Add(scRef);
					}
				}
			}
			else if (item is OLUCGroupList)
			{
				OLUCGroupList group = (OLUCGroupList)item;
				StringCollection scRow = new StringCollection();
				scRow.AddRange(new string[] { group.groupName, (m_alData.Count + 1).ToString(), group.postingsCount });
				m_alData.Add(scRow);
				m_nItemsAdded++;
			}
			else if (item is browseResponseTerm)
			{
				browseResponseTerm term = (browseResponseTerm)item;
				StringCollection scRow = new StringCollection();
				scRow.AddRange(new string[] { term.text, (m_alData.Count + 1).ToString(), term.postingsCount, term.recordNumber });
				m_alData.Add(scRow);
				m_nItemsAdded++;
			}
			else
			{
				m_alData.Add(item);
				m_nItemsAdded++;
			}
		}

		/// <summary>
		/// The entry's name, title, publisher and date, those it has, joined by full stops.
		/// </summary>
		protected static string Describe(OLUCBriefList entry)
		{
			StringCollection scParts = new StringCollection();
			foreach (string sPart in new string[] { entry.name, entry.title, entry.publisher, entry.date })
			{
				if (!String.IsNullOrEmpty(sPart))
				{
					scParts.Add(sPart);
				}
			}
			string[] saParts = new string[scParts.Count];
			scParts.CopyTo(saParts, 0);
			return String.Join(". ", saParts);
		}

		/// <summary>
		/// True for a list of the host's, false for one of a local file.
		/// </summary>
		public virtual bool IsOnlineList()
		{
			return m_sSessionID != null;
		}

		public virtual bool IsSeeAlsoRef(int nIndex)
		{
			StringCollection scRow = (nIndex >= 0 && nIndex < m_alData.Count) ? m_alData[nIndex] as StringCollection : null;
			return scRow != null && scRow.Count > 2 && scRow[0] == s_sSeeAlsoFlag;
		}

		/// <summary>
		/// The heading a see-also row refers to; null for another row.
		/// </summary>
		public virtual string GetSeeAlsoRef(int nIndex)
		{
			return IsSeeAlsoRef(nIndex) ? ((StringCollection)m_alData[nIndex])[2] : null;
		}

		/// <summary>
		/// Fetches the item at a 1-based offset of the list from the host: the record, or for a
		/// row of a group list the list of that group's hits (listNew).
		/// </summary>
		public virtual statusCode GetItem(
			int nOffset,
			out int nRetrievalID,
			out HitList listNew,
			out object record,
			out int nHoldings,
			out bool bHeld,
			out bool bLocalHoldings,
			out string sWorldCatStatus,
			out string sCheckSum,
			out bool bLocked,
			out DateTime dtMasterLockExpireDate,
			out string sEditSessionID,
			out StringCollection scErrList,
			out bool bInactivityTimer)
		{
			bInactivityTimer = true;
			statusCode statCode = HostUI.GetItem(m_sSessionID, m_nDatabaseId, m_sId, nOffset, m_bShowSeeRef, m_bShowSeeAlsoRef,
				out nRetrievalID, out listNew, out record, out nHoldings, out bHeld, out bLocalHoldings, out sWorldCatStatus,
				out sCheckSum, out bLocked, out dtMasterLockExpireDate, out sEditSessionID, out scErrList);
			if (listNew != null && m_eType == ListType.ONLINEOTHER)
			{
				listNew.m_bIsFromGroupList = true;
			}
			return statCode;
		}

		/// <summary>
		/// Loads the page of the host's list before the one loaded.
		/// </summary>
		public virtual statusCode PageUp(out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			return LoadPage(Math.Max(1, m_nStartIndex - HostUI.m_nSearchNextCount), out nHits, out hitList, out scErrList);
		}

		/// <summary>
		/// Loads the page of the host's list after the one loaded.
		/// </summary>
		public virtual statusCode PageDown(out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			return LoadPage(m_nStartIndex + m_nItemsAdded, out nHits, out hitList, out scErrList);
		}

		/// <summary>
		/// Loads the page that starts at search index nOffset in place of the rows loaded; on
		/// success hitList is this list.
		/// </summary>
		private statusCode LoadPage(int nOffset, out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			object[] oaItems;
			hitList = null;
			statusCode statCode = HostUI.SearchNext(m_sSessionID, m_nDatabaseId, m_sId, nOffset, HostUI.m_nSearchNextCount,
				out nHits, out oaItems, out scErrList);
			if (statCode == statusCode.ok && oaItems != null)
			{
				m_alData.Clear();
				m_nStartIndex = nOffset;
				m_nItemsAdded = 0;
				m_lDataSetSize = nHits;
				foreach (object item in oaItems)
				{
					AddItem(item);
				}
				hitList = this;
			}
			return statCode;
		}

		/// <summary>
		/// Browses the expanded terms of the term at an offset of this list.
		/// </summary>
		public virtual statusCode BrowseExpanded(int nOffset, string sExpandedTerm, ref int nHits, ref HitList hitList, ref StringCollection scErrList)
		{
			return statusCode.failure;
		}
	}
}
