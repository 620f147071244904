using System;

namespace DataLib
{
	/// <summary>
	/// Local save file of authority records.
	/// </summary>
	public class AuthLocalFile : LocalFile
	{
		/// <summary>
		/// Search indexes of the file.
		/// </summary>
		public enum m_SearchIndexList
		{
			ActionFlags,
			Heading,
			ControlNumber,
			MyStatus,
			WorkflowStatus,
			SourceStatus,
			SaveFileNumber
		}

		public AuthLocalFile(string sAppPath, int nMaxRecordID)
		{
			m_sAppPath = sAppPath;
			m_nMaxRecordID = nMaxRecordID;
			m_eFileType = Type.AUTH;
		}
	}
}
