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
	}
}
