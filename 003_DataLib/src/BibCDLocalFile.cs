using System;

namespace DataLib
{
	/// <summary>
	/// Local file of bibliographic constant data records.
	/// </summary>
	public class BibCDLocalFile : LocalFile
	{
		// folder of the program
		protected string m_sAppPath;
		// highest save number the file gives out
		protected int m_nMaxRecordID;

		public BibCDLocalFile(string sAppPath, int nMaxRecordID)
		{
			m_sAppPath = sAppPath;
			m_nMaxRecordID = nMaxRecordID;
			m_eFileType = Type.BIB_CD;
		}
	}
}
