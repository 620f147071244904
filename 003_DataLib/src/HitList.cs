using System;
using System.Collections;
using System.Collections.Specialized;
using ConnexionUISchema;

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
			AUTHDBHISTORY,
			AUTHLISTEXPANDED,
			AUTHLISTWORDSINDEX,
			AUTHORITY,
			AUTHORITYGROUP,
			AUTHORITYHISTORY,
			AUTHORITYHISTORYROOT,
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
			FULLRECORD,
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
			OLUCBRIEF,
			OLUCLISTBROWSE,
			ONLINE,
			ONLINEAUTHWRKLST,
			ONLINEBROWSE,
			ONLINEMINIREC,
			ONLINEOTHER,
			ONLINEWORK,
			ONLINE_WCMINIONE_LIST,
			OnlineLinkedBibsWindow,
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
			goToPageSearchHistory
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
		/// Adds an item of a host response to the list.
		/// </summary>
		public virtual void AddItem(object item)
		{
			throw new NotImplementedException();
		}

		public virtual bool IsOnlineList()
		{
			throw new NotImplementedException();
		}

		public virtual bool IsSeeAlsoRef(int nIndex)
		{
			throw new NotImplementedException();
		}

		public virtual string GetSeeAlsoRef(int nIndex)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Fetches the item at a 1-based offset of the list from the host.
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
			throw new NotImplementedException();
		}

		public virtual statusCode PageUp(out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			throw new NotImplementedException();
		}

		public virtual statusCode PageDown(out int nHits, out HitList hitList, out StringCollection scErrList)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Browses the expanded terms of the term at an offset of this list.
		/// </summary>
		public virtual statusCode BrowseExpanded(int nOffset, string sExpandedTerm, ref int nHits, ref HitList hitList, ref StringCollection scErrList)
		{
			throw new NotImplementedException();
		}
	}
}
