using System;

namespace DataLib
{
	/// <summary>
	/// Local file of bibliographic constant data records.
	/// </summary>
	public class BibCDLocalFile : LocalFile
	{
		public BibCDLocalFile(string sAppPath, int nMaxRecordID)
		{
			m_sAppPath = sAppPath;
			m_nMaxRecordID = nMaxRecordID;
			m_eFileType = Type.BIB_CD;
		}
	}
}
