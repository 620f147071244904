using System;

namespace DataLib
{
	/// <summary>
	/// An authority record row of a local save file: the record XML plus the heading, status
	/// and search values kept beside it.
	/// </summary>
	public class AuthLocalRecord : LocalRecord
	{
		// statuses, kept as enum names
		public string m_sWorkflowStatus;
		public string m_sSourceStatus;
		public string m_sImportValue;
		public string m_sInstSymbol;
		public string m_sAddToAFStatus;
		public string m_sExportStatus;
		public string m_sReplaceStatus;
		public string m_sSubmitStatus;
		public string m_sValidateStatus;
		public DateTime m_DateTimeResaved;

		protected string m_sHeading;
		protected string m_sHeadingWordList;
		protected string m_sControlNumber;
		protected string m_sMARCCode;
		protected string m_sSubmitInstCodes;
		protected string m_sReserveXML;

		public AuthLocalRecord(int nID, string sRecordXML) : base(nID, sRecordXML)
		{
		}

		/// <summary>
		/// The 1xx heading of the record.
		/// </summary>
		public string Heading
		{
			get { return m_sHeading; }
			set { m_sHeading = value; }
		}

		/// <summary>
		/// The heading with the see and see-also fields, searched by the Heading index.
		/// </summary>
		public string HeadingWordList
		{
			get { return m_sHeadingWordList; }
			set { m_sHeadingWordList = value; }
		}

		public string ControlNumber
		{
			get { return m_sControlNumber; }
			set { m_sControlNumber = value; }
		}

		/// <summary>
		/// MARC code of the cataloging source (040 $a).
		/// </summary>
		public string MARCCode
		{
			get { return m_sMARCCode; }
			set { m_sMARCCode = value; }
		}

		public string SubmitInstCodes
		{
			get { return m_sSubmitInstCodes; }
			set { m_sSubmitInstCodes = value; }
		}

		public string ReserveXML
		{
			get { return m_sReserveXML; }
			set { m_sReserveXML = value; }
		}
	}
}
