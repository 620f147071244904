using System;

namespace DataLib
{
	/// <summary>
	/// Root of the local files: a file on disk holding saved records, the logon of the batch
	/// runs and the batch reports.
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

		// path of the open file
		protected string m_sFileName;
		// kind of the file
		protected Type m_eFileType = Type.Unknown;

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
			get { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Authorization stored in the file for batch logons.
		/// </summary>
		public virtual string Autho
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		/// <summary>
		/// Password stored in the file for batch logons.
		/// </summary>
		public virtual string Password
		{
			get { throw new NotImplementedException(); }
			set { throw new NotImplementedException(); }
		}

		public virtual Db.Status Open(string sFileName, bool bCreate, bool bReadOnly)
		{
			throw new NotImplementedException();
		}

		public virtual void Close()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Saves a record; the file assigns its save number.
		/// </summary>
		public virtual Db.Status Save(LocalRecord record, out int nSaveFileNum)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the name and rule of the default constant data record.
		/// </summary>
		public virtual Db.Status GetDefaultCDInfo(out string sCDName, out int nCDRule)
		{
			throw new NotImplementedException();
		}

		public virtual Db.Status GetBatchSearchInfo(out Db.BatchSearchInfo info)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Starts a batch report of the given kind.
		/// </summary>
		public virtual Db.Status StartReport(Db.BatchReportType eType)
		{
			throw new NotImplementedException();
		}

		public virtual Db.Status SaveBatchTranReportInfo(Db.BatchTranReportInfo info)
		{
			throw new NotImplementedException();
		}

		public virtual Db.Status SaveBatchSearchReportInfo(Db.BatchSearchReportInfo info)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Finishes the batch report started last, with its header.
		/// </summary>
		public virtual Db.Status FinishReport(Db.BatchReportInfo info)
		{
			throw new NotImplementedException();
		}
	}
}
