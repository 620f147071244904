using System;

namespace DataLib
{
	/// <summary>
	/// A constant data record row of a local file.
	/// </summary>
	public class LocalCDRecord : LocalRecord
	{
		// name of the constant data record, unique in the file
		protected string m_sName;

		public LocalCDRecord(int nID, string sRecordXML) : base(nID, sRecordXML)
		{
		}

		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}
	}
}
