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
			ActionFlags,
			Title,
			Name,
			ControlNumber,
			StandardNumber,
			HoldingLibraryCode,
			CallNumber,
			Library,
			Format,
			Date,
			MyStatus,
			WorkflowStatus,
			SourceStatus,
			SaveFileNumber
		}

		public BibLocalFile(string sAppPath, int nMaxRecordID)
		{
			m_sAppPath = sAppPath;
			m_nMaxRecordID = nMaxRecordID;
			m_eFileType = Type.BIB;
		}
	}
}
