using System;
using CatRecordLib;

namespace Connex
{
	/// <summary>
	/// Runs the stored batch search keys of a local file against the host.
	/// </summary>
	internal class BatchProcessSearches
	{
		private AppDesktop m_App;
		private BatchProcessStatusDlg m_BatchStatus;
		private BatchProcess m_BatchMain;
		private bool m_bApplyBibMyStatus;
		private string m_sBibMyStatus;
		private bool m_bApplyAuthMyStatus;
		private string m_sAuthMyStatus;
		private bool m_bApplyBibCD;
		private BibCDLocalRecord m_BibCD;
		private bool m_bApplyAuthCD;
		private AuthCDLocalRecord m_AuthCD;

		public BatchProcessSearches(AppDesktop app, BatchProcessStatusDlg batchStatus, BatchProcess batchMain,
			bool bApplyBibMyStatus, string sBibMyStatus, bool bApplyAuthMyStatus, string sAuthMyStatus,
			bool bApplyBibCD, BibCDLocalRecord bibCD, bool bApplyAuthCD, AuthCDLocalRecord authCD)
		{
			m_App = app;
			m_BatchStatus = batchStatus;
			m_BatchMain = batchMain;
			m_bApplyBibMyStatus = bApplyBibMyStatus;
			m_sBibMyStatus = sBibMyStatus;
			m_bApplyAuthMyStatus = bApplyAuthMyStatus;
			m_sAuthMyStatus = sAuthMyStatus;
			m_bApplyBibCD = bApplyBibCD;
			m_BibCD = bibCD;
			m_bApplyAuthCD = bApplyAuthCD;
			m_AuthCD = authCD;
		}

		/// <summary>
		/// Runs the searches stored in the local file of 'localDB'.
		/// </summary>
		public void DoSearches(LocalDB localDB)
		{
			throw new NotImplementedException();
		}
	}
}
