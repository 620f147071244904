using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using CatRecordLib;
using ConnexionUISchema;
using DataLib;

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
		/// Runs the search keys stored in the local file of 'localDB' against the host, one after
		/// the other. A key that finds one record saves it in the file (with My Status and the
		/// default constant data when asked); a key that finds none or several saves nothing.
		/// Each key is a line of the search report; the keys searched leave the file, those a
		/// stop left unsearched stay for the next run.
		/// </summary>
		public void DoSearches(LocalDB localDB)
		{
			Db.BatchSearchInfo info;
			if (localDB.m_LocalFile.GetBatchSearchInfo(out info) != Db.Status.OK)
			{
				return;
			}
			bool bAuth = localDB.m_LocalFile.FileType == LocalFileBase.Type.AUTH;
			databaseId nDatabaseId = bAuth ? databaseId.authority : databaseId.bibliographic;
			StringCollection scLeft = new StringCollection();
			m_BatchStatus.EnableLabels(true);
			for (int i = 0; i < info.scSearchKeys.Count; i++)
			{
				string sKey = info.scSearchKeys[i];
				if (m_BatchMain.AbortBatch || !m_App.LoggedOn)
				{
					scLeft.Add(sKey);
					continue;
				}
				Application.DoEvents();
				m_BatchStatus.UpdateXofX(i, info.scSearchKeys.Count);
				m_BatchStatus.AddStatus(sKey);

				Db.BatchSearchReportInfo report = new Db.BatchSearchReportInfo();
				report.sSearchKey = sKey;
				report.sControlNum = " ";
				HostQuery hostQuery = new HostQuery();
				hostQuery.InitializeCommandLine(sKey);
				CatRecord rec = null;
				HitList hitList = null;
				StringCollection scErrList = null;
				long nHits = m_App.m_HostSession.Search(nDatabaseId, hostQuery, false, false, true, false, out rec, ref hitList, ref scErrList);
				string sMessage = (scErrList != null && scErrList.Count > 0) ? scErrList[0] : "";
				if (nHits == 1 && rec != null)
				{
					SaveFound(localDB, rec, bAuth, report);
				}
				else if (nHits > 1)
				{
					report.Result = Db.BatchSearchResult.MULTIPLEHITS;
					report.sError = String.Format(AppDesktop.m_MessageResourceMgr.GetString("BatchSearchRecordsFound", AppDesktop.m_ci), nHits);
				}
				else
				{
					// a search that ends the session is an error; any other finds nothing
					report.Result = m_App.LoggedOn ? Db.BatchSearchResult.NOHITS : Db.BatchSearchResult.ERROR;
					report.sError = sMessage;
				}
				localDB.m_LocalFile.SaveBatchSearchReportInfo(report);
			}
			m_BatchStatus.EnableLabels(false);
			info.scSearchKeys = scLeft;
			localDB.m_LocalFile.SetBatchSearchInfo(info);
		}

		/// <summary>
		/// Saves the record a key found in the local file, after My Status and the constant data
		/// asked for, and reports it.
		/// </summary>
		private void SaveFound(LocalDB localDB, CatRecord rec, bool bAuth, Db.BatchSearchReportInfo report)
		{
			if (!bAuth && m_bApplyBibMyStatus)
			{
				rec.MyStatus = m_sBibMyStatus;
			}
			if (bAuth && m_bApplyAuthMyStatus)
			{
				rec.MyStatus = m_sAuthMyStatus;
			}
			if (!bAuth && m_bApplyBibCD && m_BibCD != null && rec is BibRecord)
			{
				((BibRecord)rec).ApplyBibCD(m_BibCD, m_App.m_UserInfo.ApplyLocalBibConstantDataRule);
			}
			if (bAuth && m_bApplyAuthCD && m_AuthCD != null && rec is AuthRecord)
			{
				((AuthRecord)rec).ApplyAuthCD(m_AuthCD, m_App.m_UserInfo.ApplyLocalAuthConstantDataRule);
			}
			report.sControlNum = rec.GetControlNumber();
			CatRecord savedRec;
			int nSaveFileNum;
			if (localDB.SaveRecord(rec, out savedRec, out nSaveFileNum) == Db.Status.OK)
			{
				report.Result = Db.BatchSearchResult.SAVED;
				report.nSavefileNum = nSaveFileNum;
			}
			else
			{
				report.Result = Db.BatchSearchResult.ERROR;
				report.sError = AppDesktop.m_MessageResourceMgr.GetString("BatchSearchNotSaved", AppDesktop.m_ci);
			}
		}
	}
}
