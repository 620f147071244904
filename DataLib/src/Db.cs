using System;
using System.Collections.Specialized;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Database kinds of the client, their mapping to the host's database ids, and the batch
	/// report records kept in a local file.
	/// </summary>
	public class Db
	{
		/// <summary>
		/// Header of one batch report kept in a local file.
		/// </summary>
		public class BatchReportInfo
		{
			public BatchReportType Type;
			public DateTime sStartTime;
			public TimeSpan sDuration;
			public string sSessionID;
			public int nBibsExported;
			public int nAuthExported;
		}

		/// <summary>
		/// Kinds of batch report.
		/// </summary>
		public enum BatchReportType
		{
			SEARCH,
			Action,
			HOLDINGS,
			Export,
			Labels
		}

		/// <summary>
		/// Search keys waiting in a local file for a batch search.
		/// </summary>
		public class BatchSearchInfo
		{
			public StringCollection scSearchKeys;
			public bool bOnlineRecordDownload;
		}

		/// <summary>
		/// One line of a batch search report.
		/// </summary>
		public class BatchSearchReportInfo
		{
			public BatchSearchResult Result;
			public string sSearchKey;
			public string sControlNum;
			public string sError;
			/// <summary>
			/// The save number of the record the search saved in the file, 0 for none.
			/// </summary>
			public int nSavefileNum;
		}

		/// <summary>
		/// Result of one batch search: an error, no record found, one found and saved, or
		/// several found (none saved).
		/// </summary>
		public enum BatchSearchResult
		{
			ERROR,
			NOHITS,
			SAVED,
			MULTIPLEHITS
		}

		/// <summary>
		/// One line of a batch transaction report.
		/// </summary>
		public class BatchTranReportInfo
		{
			public UtilityLib.Utility.FinalActions Transaction;
			public BatchTranResult Result;
			public string sControlNum;
			public string sTitle;
			public string sError;
			public string sFilePath;
			public int nSavefileNum;
			public int nNewSavefileNum;
		}

		/// <summary>
		/// Result of one batch transaction.
		/// </summary>
		public enum BatchTranResult
		{
			OK,
			ERROR,
			NotProcessed,
			UploadSuccess,
			DuplicateUpload,
			ValidateError,
			FatalError
		}

		/// <summary>
		/// Result of a local file operation.
		/// </summary>
		public enum Status
		{
			OK,
			ERROR,
			DUPLICATE_NAME
		}

		/// <summary>
		/// Database (and record store) a record or list belongs to. Several callers spell the
		/// same kind differently; a later spelling is an alias with the value of the first.
		/// </summary>
		public enum Type
		{
			Unknown,
			WorldCat,
			Authority,
			AuthorityHistory,
			BibReviewFile,
			AuthReviewFile,
			OnlineBibSavefile,
			OnlineAuthSavefile,
			OnlineBibConstantData,
			OnlineAuthConstantData,
			LocalBibSavefile,
			LocalAuthSavefile,
			LocalBibConstantData,
			LocalAuthConstantData,
			NameTitleAuthRecord,
			GetInfoCenterBib,
			GetInfoCenterCustom,
			GetInfoCenterAuthority,
			QMW_UPDATE,
			QMA_UPDATE,
			QMRecon,
			UNIFIED,
			WorldCatHPB,
			WorldCatNoTag,
			ONLINE_HPB_BIB_SF,
			ONLINE_MCS_BIB_SF,
			LOCAL_MCS_BIB_SF,

			// other spellings of the kinds above
			Cat_Bib = WorldCat,
			WorldCatDb = WorldCat,
			AuthOnlineRecord = Authority,
			AuthorityDb = Authority,
			eAuthority = Authority,
			ReviewFile = BibReviewFile,
			AuthSFReview = AuthReviewFile,
			SaveTempDb = OnlineBibSavefile,
			AuthSFOnline = OnlineAuthSavefile,
			AuthoritySaveTempDb = OnlineAuthSavefile,
			BibCDOnline = OnlineBibConstantData,
			AuthCDOnlineRecord = OnlineAuthConstantData,
			CR_BIB_VELTARIX_SAVED = LocalBibSavefile,
			SaveFile_Bib = LocalBibSavefile,
			FILE_MANAGER_BIB = LocalBibSavefile,
			AuthSFLocal = LocalAuthSavefile,
			SaveFile_Auth = LocalAuthSavefile,
			BibCDLocal = LocalBibConstantData,
			CD_Bib = LocalBibConstantData,
			FILE_MANAGER_CD = LocalBibConstantData,
			AuthCDLocalRecord = LocalAuthConstantData,
			CD_Auth = LocalAuthConstantData
		}

		/// <summary>
		/// Statistics row of a local file: the number of records with one value of a status,
		/// the status named by the search index that finds those records.
		/// </summary>
		public class byStatusDouble
		{
			public string sIndex;
			public string sStatus;
			public int nCount;
		}

		/// <summary>
		/// Returns the client database kind of a host database id.
		/// </summary>
		public static Type GetDbType(databaseId nDatabaseId)
		{
			switch (nDatabaseId)
			{
				case databaseId.oluc:					return Type.WorldCat;
				case databaseId.CorcAuthDB:				return Type.Authority;
				case databaseId.AuthHistory:			return Type.AuthorityHistory;
				case databaseId.corc3Save:				return Type.OnlineBibSavefile;
				case databaseId.CorcAuthDBSave:			return Type.OnlineAuthSavefile;
				case databaseId.corc3constantData:		return Type.OnlineBibConstantData;
				case databaseId.corcauthconstantData:	return Type.OnlineAuthConstantData;
				case databaseId.BibReview:				return Type.BibReviewFile;
				case databaseId.AuthReview:				return Type.AuthReviewFile;
				case databaseId.tiSpecial:				return Type.GetInfoCenterBib;
				case databaseId.tiCustom:				return Type.GetInfoCenterCustom;
				case databaseId.tiAuth:					return Type.GetInfoCenterAuthority;
			}
			return Type.Unknown;
		}

		/// <summary>
		/// Returns the host database id of a client database kind.
		/// </summary>
		public static databaseId GetHostDbType(Type eType)
		{
			// A local save file or constant data record goes online to the master database or
			// the online constant data of its kind; every other bibliographic kind is WorldCat.
			switch (eType)
			{
				case Type.Authority:
				case Type.NameTitleAuthRecord:
				case Type.LocalAuthSavefile:			return databaseId.CorcAuthDB;
				case Type.AuthorityHistory:				return databaseId.AuthHistory;
				case Type.OnlineBibSavefile:
				case Type.ONLINE_HPB_BIB_SF:
				case Type.ONLINE_MCS_BIB_SF:			return databaseId.corc3Save;
				case Type.OnlineAuthSavefile:			return databaseId.CorcAuthDBSave;
				case Type.OnlineBibConstantData:
				case Type.LocalBibConstantData:			return databaseId.corc3constantData;
				case Type.OnlineAuthConstantData:
				case Type.LocalAuthConstantData:		return databaseId.corcauthconstantData;
				case Type.BibReviewFile:				return databaseId.BibReview;
				case Type.AuthReviewFile:				return databaseId.AuthReview;
				case Type.GetInfoCenterBib:				return databaseId.tiSpecial;
				case Type.GetInfoCenterCustom:			return databaseId.tiCustom;
				case Type.GetInfoCenterAuthority:		return databaseId.tiAuth;
			}
			return databaseId.oluc;
		}
	}
}
