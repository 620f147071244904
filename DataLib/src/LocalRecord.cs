using System;

namespace DataLib
{
	/// <summary>
	/// A record row of a local file: the record XML and the values kept beside it.
	/// </summary>
	public class LocalRecord
	{
		// save number of the record in the file
		protected int m_nID;
		// record XML
		protected string m_sRecordXML;
		// user's own status of the record
		protected string m_sMyStatus;
		// true when the record is open in a window
		protected bool m_bDisplayed;
		// time of the first save in the file
		protected DateTime m_dtSaved;
		/// <summary>
		/// Format (record media type name) of the record.
		/// </summary>
		public string m_sFormat;

		public LocalRecord(int nID, string sRecordXML)
		{
			m_nID = nID;
			m_sRecordXML = sRecordXML;
		}

		public int ID
		{
			get { return m_nID; }
			set { m_nID = value; }
		}

		public string RecordXML
		{
			get { return m_sRecordXML; }
			set { m_sRecordXML = value; }
		}

		public string MyStatus
		{
			get { return m_sMyStatus; }
			set { m_sMyStatus = value; }
		}

		public bool Displayed
		{
			get { return m_bDisplayed; }
			set { m_bDisplayed = value; }
		}

		/// <summary>
		/// When the record was first saved in the file.
		/// </summary>
		public DateTime DateSaved
		{
			get { return m_dtSaved; }
			set { m_dtSaved = value; }
		}
	}
}
