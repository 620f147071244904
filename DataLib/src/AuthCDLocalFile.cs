using System;

namespace DataLib
{
	/// <summary>
	/// Local file of authority constant data records.
	/// </summary>
	public class AuthCDLocalFile : LocalFile
	{
		public AuthCDLocalFile(string sAppPath, int nMaxRecordID)
		{
			m_sAppPath = sAppPath;
			m_nMaxRecordID = nMaxRecordID;
			m_eFileType = Type.AUTH_CD;
		}
	}
}
