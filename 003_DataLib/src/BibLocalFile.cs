using System;

namespace DataLib
{
	/// <summary>
	/// Local save file of bibliographic records.
	/// </summary>
	public class BibLocalFile : LocalFile
	{
		/// <summary>
		/// Search indexes of the file.
		/// </summary>
		public enum m_SearchIndexList
		{
			ActionFlags
		}

		// folder of the program
		protected string m_sAppPath;
		// highest save number the file gives out
		protected int m_nMaxRecordID;

		public BibLocalFile(string sAppPath, int nMaxRecordID)
		{
			m_sAppPath = sAppPath;
			m_nMaxRecordID = nMaxRecordID;
			m_eFileType = Type.BIB;
		}

		/// <summary>
		/// Keeps the export of a record, to be reported to the host at the next logon.
		/// </summary>
		public Db.Status SaveExportData(string sRecordNumber, string sImportValue, string sInstSymbol, string sAuthenticationCode)
		{
			throw new NotImplementedException();
		}
	}
}
