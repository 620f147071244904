using System;

namespace DataLib
{
	/// <summary>
	/// A bibliographic record row of a local save file: the record XML plus the holdings,
	/// status and search word list values kept beside it.
	/// </summary>
	public class BibLocalRecord : LocalRecord
	{
		// holdings
		public int m_nHoldCount;
		public bool m_bHeld;
		public bool m_bHeldLocally;
		public bool m_bHasIRs;
		public int m_nLibIRCount;
		public int m_nTotalIRCount;
		public string m_sHoldLibCode;

		// statuses, kept as enum names
		public string m_sLibrary;
		public string m_sWorkflowStatus;
		public string m_sSourceStatus;
		public string m_sImportValue;
		public string m_sCatL;
		public string m_sProduceStatus;
		public string m_sReplaceStatus;
		public string m_sUpdateHoldStatus;
		public string m_sValidateStatus;
		public string m_sDeleteHoldStatus;
		public string m_sExportStatus;
		public string m_sLabelStatus;
		public string m_sSubmitStatus;
		public string m_sInstSymbol;

		// list and search values
		public string m_sRecordDate;
		public string m_sCallNumber;
		public string m_sTitleWordList;
		public string m_sNameWordList;
		public string m_sCtrlNumWordList;
		public string m_sHoldCodeWordList;
		public string m_sStNumWordList;
		public DateTime m_DateTimeResaved;

		protected string m_sSubmitInstCodes;
		protected string m_sReserveXML;
		protected string m_sTitle;
		protected string m_sName;
		protected string m_sTitleVernacular;
		protected string m_sNameVernacular;
		protected string m_sControlNumber;

		public BibLocalRecord(int nID, string sRecordXML) : base(nID, sRecordXML)
		{
		}

		/// <summary>
		/// Institutions the record was submitted to.
		/// </summary>
		public string SubmitInstCodes
		{
			get { return m_sSubmitInstCodes; }
			set { m_sSubmitInstCodes = value; }
		}

		/// <summary>
		/// Reserved parts of the record, as XML.
		/// </summary>
		public string ReserveXML
		{
			get { return m_sReserveXML; }
			set { m_sReserveXML = value; }
		}

		public string Title
		{
			get { return m_sTitle; }
			set { m_sTitle = value; }
		}

		public string Name
		{
			get { return m_sName; }
			set { m_sName = value; }
		}

		public string TitleVernacular
		{
			get { return m_sTitleVernacular; }
			set { m_sTitleVernacular = value; }
		}

		public string NameVernacular
		{
			get { return m_sNameVernacular; }
			set { m_sNameVernacular = value; }
		}

		public string ControlNumber
		{
			get { return m_sControlNumber; }
			set { m_sControlNumber = value; }
		}
	}
}
