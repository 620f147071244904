using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using ConnexionUISchema;
using LabelEditorLib;
using ListLib;
using UtilityLib;
using static DataLib.Db;

namespace Connex
{
	/////////////////////////////////////////////////////////////////////////////
	// BatchProcess
	/////////////////////////////////////////////////////////////////////////////

	internal class BatchProcess
	{
		public StringCollection m_scLocalFiles;
		internal BatchProcessStatusDlg m_BatchStatus;

		private AppDesktop m_App;
		private bool m_bAbortBatch;
		private bool m_bProcessSearches;
		private bool m_bProcessActions;
		private bool m_bCheckDateReplaced;
		private bool m_bProcessExports;
		private bool m_bProcessLabels;
		private string m_sBibOrder;
		private string m_sAuthOrder;
		private bool m_bApplyBibMyStatus;
		private string m_sBibMyStatus;
		private bool m_bApplyAuthMyStatus;
		private string m_sAuthMyStatus;
		private bool m_bApplyBibCD;
		private bool m_bApplyAuthCD;

		private const int MAX_HOLDINGS_ACTIONS_TO_HOST = 25;

		//=========================================================
		public BatchProcess(AppDesktop app)
		{
			m_App = app;
			m_BatchStatus = new BatchProcessStatusDlg(m_App, this);
		}
		//=========================================================
		public BatchProcess(AppDesktop app, StringCollection scLocalFiles,
			bool bProcessSearches, bool bProcessActions, bool bCheckDateReplaced,
			bool bProcessExports, bool bProcessLabels, string sBibOrder,
			string sAuthOrder, bool bApplyBibMyStatus, string sBibMyStatus,
			bool bApplyAuthMyStatus, string sAuthMyStatus,
			bool bApplyBibCD, bool bApplyAuthCD)
		{
			m_App = app;
			m_BatchStatus = new BatchProcessStatusDlg(m_App, this);

			m_scLocalFiles = scLocalFiles;
			m_bProcessSearches = bProcessSearches;
			m_bProcessActions = bProcessActions;
			m_bCheckDateReplaced = bCheckDateReplaced;
			m_bProcessExports = bProcessExports;
			m_bProcessLabels = bProcessLabels;
			m_sBibOrder = sBibOrder;
			m_sAuthOrder = sAuthOrder;

			m_bApplyBibMyStatus = bApplyBibMyStatus;
			m_sBibMyStatus = sBibMyStatus;
			m_bApplyAuthMyStatus = bApplyAuthMyStatus;
			m_sAuthMyStatus = sAuthMyStatus;
			m_bApplyBibCD = bApplyBibCD;
			m_bApplyAuthCD = bApplyAuthCD;
		}
		//=========================================================
		public bool AbortBatch
		{
			get { return m_bAbortBatch; }
			set { m_bAbortBatch = value; }
		}
		//=========================================================
		internal bool IsProcessActions
		{
			get { return m_bProcessActions; }
		}
		//=========================================================
		private bool ValidateEnvironmentVariables()
		{
			// Returns false after showing a general error, followed by one message for each
			// missing object. The batch must not start without all of them.
			bool bRet = true;
			if (m_App == null ||
				m_App.m_HostSession == null ||
				m_App.m_LocalDbUI == null ||
				m_App.m_RecordManager == null ||
				m_App.m_UserInfo == null ||
				m_App.m_Options == null ||
				m_BatchStatus == null)
			{
				string sMsg = AppDesktop.m_MessageResourceMgr.GetString("BatchStartError", AppDesktop.m_ci);
				MessageBox.Show(m_App, sMsg, m_App.AppName);
                			
				if (m_App == null)
				{
					MessageBox.Show(m_App, "m_App is null", m_App.AppName);
				}
				if (m_App.m_HostSession == null)
				{
					MessageBox.Show(m_App, "m_App.m_HostSession is null", m_App.AppName);
				}
				if (m_App.m_LocalDbUI == null)
				{
					MessageBox.Show(m_App, "m_App.m_LocalDbUI is null", m_App.AppName);
				}
				if (m_App.m_RecordManager == null)
				{
					MessageBox.Show(m_App, "m_App.m_RecordManager is null", m_App.AppName);
				}
				if (m_App.m_UserInfo == null)
				{
					MessageBox.Show(m_App, "m_App.m_UserInfo is null", m_App.AppName);
				}
				if (m_App.m_Options == null)
				{
					MessageBox.Show(m_App, "m_App.m_Options is null", m_App.AppName);
				}
				if (m_BatchStatus == null)
				{
					MessageBox.Show(m_App, "m_BatchStatus is null", m_App.AppName);
				}

				bRet = false;
			}
			return bRet;
		}
		//=========================================================
		public void ProcessBatch()
		{
			ProcessBatch(null);
		}
		//=========================================================
		public void ProcessBatch(System.Collections.ArrayList uploadErrors)
		{
			if (!ValidateEnvironmentVariables())
			{
				return;
			}

			try
			{
				bool bSaveBib = true;
				bool bSaveAuth = true;
				// Bib and auth constant data windows are closed only when searches will apply that
				// constant data.
				bool bCloseBibCD = m_bProcessSearches && m_bApplyBibCD;
				bool bCloseAuthCD = m_bProcessSearches && m_bApplyAuthCD;
				m_App.m_LocalDbUI.CloseListsAndWindows(bSaveBib, bSaveAuth, bCloseBibCD, bCloseAuthCD, true);
				m_App.CloseBatchReports();
				m_BatchStatus.Show();
				//give the window time to pop up before going computationally intensive -
				int startTicks = Environment.TickCount;
				// Waits about one second, pumping messages, so the status dialog can paint before
				// the batch work starts. The "startTicks > 1000" test stops the loop when
				// TickCount is near zero or has wrapped negative, where the addition could
				// overflow and the loop would never end.
				int goUntilTicks =  startTicks + 1000;								
				while (startTicks < goUntilTicks && startTicks > 1000)
				{
					Application.DoEvents();
					startTicks = Environment.TickCount;
				}
				m_App.Refresh();
			
				LocalDB localDB	= null;
				LocalFileBase.Type eFileType = (LocalFileBase.Type)(-1);
				bool bContinue = true;
				string sFileName = "";
				int nBibExportsReported = 0;
				int nAuthExportsReported = 0;

				if (m_bProcessActions || m_bProcessSearches)
				{
					HostUI.BatchMode = true;
				}

				// An empty file list is reported but not treated as an error, so the report loops
				// below simply do nothing.
				if (m_scLocalFiles.Count == 0)
				{
					MessageBox.Show(m_App, "scLocalFiles.Count == 0", m_App.AppName);
				}

				for (int ii = 0; ii < m_scLocalFiles.Count && bContinue && !m_bAbortBatch; ii++)
				{
					sFileName = m_scLocalFiles[ii];
					eFileType = m_App.m_LocalDbUI.GetFileType(sFileName);
					switch (eFileType)
					{
						case LocalFileBase.Type.BIB:
                            localDB = new LocalDBBib(m_App);
							break;
						case LocalFileBase.Type.AUTH:
                            localDB = new LocalDBAuth(m_App);
							break;
						default:
							localDB = null;
							string sErr = "fileType is invalid: " + eFileType.ToString() + "; fileName: " + sFileName;
							MessageBox.Show(m_App, sErr, m_App.AppName);
							break;
					}
					if (localDB != null)
					{
						if (localDB.m_LocalFile.Open(sFileName, false, false) == Db.Status.OK)
						{						
							string sBatchNewFile = AppDesktop.m_MessageResourceMgr.GetString("BatchNewFile", AppDesktop.m_ci);
							m_BatchStatus.AddStatus(sBatchNewFile + localDB.m_LocalFile.FileName);
						
							// do actions, if any
							if (m_bProcessActions || m_bProcessExports || m_bProcessLabels)
							{
								if (m_bProcessActions)
								{
									// log on when actions alone or exports w/actions.
									// If no actions, it's the job of the caller to make sure that hostsession was logged on
									bContinue = Logon(localDB, out nBibExportsReported, out nAuthExportsReported);

									// report local exports after logging on, but before batch searching
									ReportExportBilling(localDB, ref nBibExportsReported, ref nAuthExportsReported);
								}
								BatchProcessActions batchActionProc = new BatchProcessActions(m_App, m_BatchStatus, this);
								batchActionProc.m_uploadError = uploadErrors;
								batchActionProc.DoActions(localDB, m_bProcessActions, m_bCheckDateReplaced, m_bProcessExports, m_bProcessLabels, m_sBibOrder, m_sAuthOrder, nBibExportsReported, nAuthExportsReported);
								// The counts were passed into DoActions for its report, so they
								// are cleared here to keep a later searches report on the same
								// file from counting them again.
								nBibExportsReported = 0;
								nAuthExportsReported = 0;
							}

							// do searches, if any
							if (m_bProcessSearches)
							{
								// log on
								bContinue = Logon(localDB, out nBibExportsReported, out nAuthExportsReported);

								// report local exports
								ReportExportBilling(localDB, ref nBibExportsReported, ref nAuthExportsReported);

								localDB.m_LocalFile.StartReport(BatchReportType.SEARCH);

								BatchReportInfo batchReportInfo = new BatchReportInfo();
								batchReportInfo.Type = BatchReportType.SEARCH;
								batchReportInfo.sStartTime = DateTime.Now;
								batchReportInfo.nBibsExported = nBibExportsReported;
								batchReportInfo.nAuthExported = nAuthExportsReported;
							
								if (bContinue && m_App.LoggedOn)
								{
									nBibExportsReported = 0;
									nAuthExportsReported = 0;

									CatRecord BibCD = null;
									CatRecord AuthCD = null;
									// The constant data records are read once, before the search
									// batch starts, rather than once per search.
									if (m_bApplyBibCD)
									{
										// attempt to read the CD here - before the batch for performance
										m_App.m_LocalDbUI.GetCDRecord(LocalFileBase.Type.BIB_CD, m_App.m_UserInfo.DefaultLocalBibConstantDataName, out BibCD, false);
									}
									if (m_bApplyAuthCD)
									{
										// attempt to read the CD here - before the batch for performance
										m_App.m_LocalDbUI.GetCDRecord(LocalFileBase.Type.AUTH_CD, m_App.m_UserInfo.DefaultLocalAuthConstantDataName, out AuthCD, false);
									}

									BatchProcessSearches batchSearchProc = new BatchProcessSearches(m_App, m_BatchStatus, this,
										m_bApplyBibMyStatus, m_sBibMyStatus, m_bApplyAuthMyStatus, m_sAuthMyStatus,
										m_bApplyBibCD, (BibCDLocalRecord)BibCD, m_bApplyAuthCD, (AuthCDLocalRecord)AuthCD);
									batchSearchProc.DoSearches(localDB);

									// logoff
									m_App.Logoff(false);
									// SessionID and SessionDuration are read after Logoff, so they
									// describe the session that just ended.
									batchReportInfo.sSessionID = m_App.m_UserInfo.SessionID;
									batchReportInfo.sDuration = m_App.m_UserInfo.SessionDuration;
								}
								else
								{
									// report error that we cannert logon
									string sLogonError = AppDesktop.m_MessageResourceMgr.GetString("BatchLogonErrorMsg", AppDesktop.m_ci);
									batchReportInfo.sSessionID = sLogonError;
									// When logon fails, one error row is written to the search
									// report so the report still shows why no searches ran.
									BatchSearchReportInfo batchSearchInfo = new BatchSearchReportInfo();
									batchSearchInfo.Result = BatchSearchResult.ERROR;
									batchSearchInfo.sSearchKey = " ";
									batchSearchInfo.sControlNum = " ";
									batchSearchInfo.sError = AppDesktop.m_MessageResourceMgr.GetString("BatchLogonErrorMsg", AppDesktop.m_ci);
									localDB.m_LocalFile.SaveBatchSearchReportInfo(batchSearchInfo);
								}

								// finish report
								localDB.m_LocalFile.FinishReport(batchReportInfo);
							}

							// close the localDB
							localDB.m_LocalFile.Close();
						}
						else
						{
							// When a file fails to open, the batch stops unless the user answers
							// Yes to continue with the next file. If the message resource is
							// missing, the batch stops without asking.
							bContinue = false;
							if (AppDesktop.m_MessageResourceMgr != null && AppDesktop.m_ci != null)
							{
								string sError = AppDesktop.m_MessageResourceMgr.GetString("BatchFileError", AppDesktop.m_ci);
								if (sError != null)
								{
									sError = string.Format(sError, sFileName);
									if (MessageBox.Show(m_App, sError, m_App.AppName, MessageBoxButtons.YesNo) == DialogResult.Yes)
									{
										bContinue = true;
									}
								}
							}
						}
					}
					else
					{
						//in case we have the wrong filetype and never get a localdb
						string sErr = "localDB is null. fileType is: " + eFileType.ToString() + "; fileName: " + sFileName;
						MessageBox.Show(m_App, sErr, m_App.AppName);
					}
				}

				// after all transactions have been completed, reopen any batch report windows - batch searching may have caused the batch report window to close because of record finalization
				string sFilename = "";
				string sDisplaying = "";
				string sPrinting = "";
				for (int ii = 0; ii < m_scLocalFiles.Count; ii++)
				{
					sFilename = m_scLocalFiles[ii];
					eFileType = m_App.m_LocalDbUI.GetFileType(sFilename);
					if (m_App.m_Options.BatchDisplayReports)
					{
						sDisplaying = AppDesktop.m_MessageResourceMgr.GetString("BatchDisplayingReports", AppDesktop.m_ci);
						m_BatchStatus.AddStatus(sDisplaying);
						switch (eFileType)
						{
							case LocalFileBase.Type.BIB:
								m_App.LaunchViewBatchReports(sFilename, m_bProcessSearches, m_bProcessActions, m_bProcessExports, m_bProcessLabels);
								break;
							case LocalFileBase.Type.AUTH:
								m_App.LaunchViewBatchReports(sFilename, m_bProcessSearches, m_bProcessActions, m_bProcessExports, false);
								break;

						}
					}
					if (m_App.m_Options.BatchPrintReports)
					{
						sPrinting = AppDesktop.m_MessageResourceMgr.GetString("BatchPrintingReports", AppDesktop.m_ci);
						m_BatchStatus.AddStatus(sPrinting);
						switch (eFileType)
						{
							case LocalFileBase.Type.BIB:
								m_App.LaunchPrintBatchReports(sFilename, m_bProcessSearches, m_bProcessActions, m_bProcessExports, m_bProcessLabels, false);
								break;
							case LocalFileBase.Type.AUTH:
								m_App.LaunchPrintBatchReports(sFilename, m_bProcessSearches, m_bProcessActions, m_bProcessExports, false, false);
								break;

						}
					}
				}
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message);
				// On an exception, any open session is logged off with true, unlike the false used
				// after normal processing.
				if (m_App.LoggedOn)
				{
					m_App.Logoff(true);
				}
			}
			finally
			{
				// BatchMode is turned off under the same condition that turned it on.
				if (m_bProcessActions || m_bProcessSearches)
				{
					HostUI.BatchMode = false;
				}
				m_BatchStatus.Close();
				Cursor.Current = Cursors.Default;
			}
		}
		//=========================================================
		private bool FileHasSearches(LocalDB localDB)
		{
			bool bHasSearches = false;

			BatchSearchInfo batchSearchInfo = new BatchSearchInfo();
			localDB.m_LocalFile.GetBatchSearchInfo(out batchSearchInfo);				
			// A file has searches when it has search keys or has online record download turned on.
			if (batchSearchInfo.scSearchKeys.Count > 0 ||
				batchSearchInfo.bOnlineRecordDownload)
			{
				bHasSearches = true;
			}

			return bHasSearches;
		}
		//=========================================================
		private bool Logon(LocalDB localDB, out int nBibExportsReported, out int nAuthExportsReported)
		{
			bool bContinue = true;
			Cursor.Current = Cursors.WaitCursor;

			string sError = "default";
			string sAuth = ((LocalFileBase)localDB.m_LocalFile).Autho;
			string sPass = ((LocalFileBase)localDB.m_LocalFile).Password;
			nBibExportsReported = 0;
			nAuthExportsReported = 0;

			// if Autho and Password are blank, look for defaults in options
			if (sAuth == null || sAuth == "" || sPass == null || sPass == "")
			{
                string sDefaultAccessMethod = "";
				m_App.m_Options.GetDefaultAuthorization(out sDefaultAccessMethod, out sAuth, out sPass);
			}

			DialogResult rslt = DialogResult.Yes;
			if (m_App.LoggedOn)
			{
				// logoff silently to change logon info w/o saving searches or exports
				m_App.Logoff(false);
			}
		
			// log on
			if (rslt == DialogResult.Yes && !m_App.LoggedOn)
			{
				//check for production and development environments, if not the same warn user of change or if we are requesting ProdChoose when the default is already Dev
				if(m_App.m_Options.AccessPageDisplayDevChoice == true && 
					(!((m_App.m_Options.AccessPageAccessMethod == "Dev") || 
					(m_App.m_Options.AccessPageAccessMethod == "DevChoose"))))
				{// This means that the users batch values have been overridden, so ask the user, even if they didn't want to see it at logon
					rslt = MessageBox.Show(m_App, "You are profiled to access Development Environments and \nare trying to logon to Production. \n\nAre you sure you want to continue?",
						m_App.AppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1); 
				}
				
				if (rslt == DialogResult.Yes && m_App.m_HostSession.Logon(sAuth, sPass, ref sError, false))
				{
					m_App.m_RecordManager.LogonAuthoLevel = m_App.m_UserInfo.AuthoLevel;
					m_App.m_RecordManager.LoggedOn = true;
					// save exports logged on to the host before processing this file
					// and then restore afterwards if something goes wrong
					nBibExportsReported = m_App.m_UserInfo.BibExportsReported;
					nAuthExportsReported = m_App.m_UserInfo.AuthExportsReported;
					m_App.m_UserInfo.BibExportsReported = 0;
					m_App.m_UserInfo.AuthExportsReported = 0;

				}
			}
			Cursor.Current = Cursors.Default;
			// Always returns true, even when logon fails. Callers must check m_App.LoggedOn to
			// learn whether logon succeeded.
			return bContinue;
		}
		//=========================================================
		private void ReportExportBilling(LocalDB localDB, ref int nBibExportsReported,  ref int nAuthExportsReported)
		{
			if (m_App.LoggedOn)
			{
				// now report exports to host, for the next file being uploaded, if any
				string[,] sExportData = null;
				StringCollection scErrorMessages = null;
				// tally reporting exports for this local file
				// don't include online records intended for the local HLD
				if (localDB.m_LocalFile.FileType == LocalFileBase.Type.BIB &&
					((LocalFileBase)localDB.m_LocalFile).FileName != m_App.m_LocalFileManager.DefaultBibFile)
				{
					localDB.GetExportData(out sExportData);
					statusCode nRet = HostUI.ReportLocalExports(m_App.m_UserInfo.SessionID, sExportData, null, out scErrorMessages);
					// The count is added only when the host returns CODE_OK and there is at least
					// one export row. A failed report leaves the counter unchanged.
					if (nRet == statusCode.CODE_OK && sExportData != null && sExportData.GetLength(0) > 0)
					{
						nBibExportsReported = nBibExportsReported+sExportData.GetLength(0);
					}
				}
				// don't include online records intended for the local HLD
				if (localDB.m_LocalFile.FileType == LocalFileBase.Type.AUTH &&
					((LocalFileBase)localDB.m_LocalFile).FileName != m_App.m_LocalFileManager.DefaultAuthFile)
				{
					localDB.GetExportData(out sExportData);
					statusCode nRet = HostUI.ReportLocalExports(m_App.m_UserInfo.SessionID, null, sExportData, out scErrorMessages);
					if (nRet == statusCode.CODE_OK && sExportData != null && sExportData.GetLength(0) > 0)
					{
						nAuthExportsReported = nAuthExportsReported+sExportData.GetLength(0);
					}
				}
			}
		}
		//=========================================================
		// this creates a collection for 25 records to stuff into an array for HostSession
		private string[] GetNumberListToProcess(ref StringCollection scRemainingNumbers)
		{
			string[] sArrayNumbers = null;
			if (scRemainingNumbers != null && scRemainingNumbers.Count > 0)
			{
				// When more than MAX_HOLDINGS_ACTIONS_TO_HOST numbers remain, the first 25 are
				// moved into the array and removed from the collection. With 60 numbers, the calls
				// return 25, then 25, then the last 10.
				if (scRemainingNumbers.Count > MAX_HOLDINGS_ACTIONS_TO_HOST)
				{
					sArrayNumbers = new string[MAX_HOLDINGS_ACTIONS_TO_HOST];
					for (int ii = 0; ii < MAX_HOLDINGS_ACTIONS_TO_HOST; ii++)
					{
						sArrayNumbers[ii] = scRemainingNumbers[0];
						// remove from collection as we put it into the array
						scRemainingNumbers.RemoveAt(0);
					}
				}
				else
				{
					// At MAX_HOLDINGS_ACTIONS_TO_HOST or fewer, all remaining numbers are copied
					// and the caller's collection is set to null. The next call then returns null,
					// which is how ProcessHoldingsBatch knows it is done.
					sArrayNumbers = new string[scRemainingNumbers.Count];
					scRemainingNumbers.CopyTo(sArrayNumbers, 0);
					scRemainingNumbers = null;
				}
			}
			return sArrayNumbers;
		}
		//=========================================================
		public void ProcessHoldingsBatch(StringCollection scVELTARIXNumbers, Utility.FinalActions eAction, bool bSetHoldsIfHeld)
		{
			if (!ValidateEnvironmentVariables())
			{
				return;
			}

			// save to the Local Bib by default
			LocalDB localDB = m_App.m_LocalDbUI.m_LocalDBBib;
			int nBibExportsReported = 0;
			int nAuthExportsReported = 0;

			// you close at start of a normal batch process, but for holdings,
			// you don't want to close, because you want to keep recording at the same
			// open local file. Also you would close our UI interface
			m_App.CloseBatchReports();
			
			// The report is started before logon, so a logon failure can still be written into it.
			localDB.m_LocalFile.StartReport(BatchReportType.HOLDINGS);

			BatchReportInfo batchReportInfo = new BatchReportInfo();
			batchReportInfo.Type = BatchReportType.HOLDINGS;
			batchReportInfo.sStartTime = DateTime.Now;

			m_BatchStatus.Show();

			//give the window time to pop up before going computationally intensive -
			Application.DoEvents();
			m_App.Refresh();
		
			HostUI.BatchMode = true;


			// the selected holding numbers are sent to the host in chunks of
			// MAX_HOLDINGS_ACTIONS_TO_HOST, getting the returned status for each chunk

			string sProcessing = AppDesktop.m_MessageResourceMgr.GetString("BatchProcessingLoggingOn", AppDesktop.m_ci);
			m_BatchStatus.AddStatus(sProcessing);

			// log on ****************
			Logon(localDB, out nBibExportsReported, out nAuthExportsReported);
			batchReportInfo.nBibsExported = nBibExportsReported;
			batchReportInfo.nAuthExported = nAuthExportsReported;

			if (m_App.LoggedOn)
			{
				sProcessing = AppDesktop.m_MessageResourceMgr.GetString("BatchProcessingHoldings", AppDesktop.m_ci);
				m_BatchStatus.AddStatus(sProcessing);

				sProcessing = AppDesktop.m_MessageResourceMgr.GetString("BatchHoldingsMsgGroupsOf", AppDesktop.m_ci);
				sProcessing = scVELTARIXNumbers.Count.ToString() + " " + sProcessing + " " + MAX_HOLDINGS_ACTIONS_TO_HOST.ToString();
				m_BatchStatus.AddStatus(sProcessing);

				bool bDone = false;
				StringCollection scMessages = null;
				batchHoldings[] batchHoldings = null;
				string[] sVELTARIXNumbers = null;
				int nIterations = 0;
				// AbortBatch is checked once per group, so an abort takes effect only after the
				// current group finishes. Numbers that have not been sent yet do not appear in the
				// report.
				while (!bDone && !m_bAbortBatch)
				{
					Application.DoEvents();
					m_App.Refresh();

					//create a list to process of 25 numbers at time
					sVELTARIXNumbers = GetNumberListToProcess(ref scVELTARIXNumbers);
					if (sVELTARIXNumbers == null)
					{
						bDone = true;
					}
					else
					{
						nIterations++;

						sProcessing = AppDesktop.m_MessageResourceMgr.GetString("BatchHoldingsMsgDoingGroup", AppDesktop.m_ci);
						sProcessing = sProcessing + " " + nIterations.ToString();
						m_BatchStatus.AddStatus(sProcessing);

						HostUI.BatchHoldings(m_App.m_UserInfo.SessionID, sVELTARIXNumbers, eAction, m_App.m_Options.BatchDeleteLBDs, m_App.m_Options.BatchDeleteLDRs, false, bSetHoldsIfHeld, out batchHoldings, out scMessages);
						// When the host returns per-record results, each one becomes a report row.
						// Otherwise each host message becomes an error row with a blank control
						// number.
						if (batchHoldings != null)
						{
							for (int nn=0; nn<batchHoldings.Length; nn++)
							{
								BatchTranReportInfo batchTranInfo = new BatchTranReportInfo();
								batchTranInfo.Transaction = eAction;
								batchTranInfo.sControlNum = batchHoldings[nn].recordNum;
								batchTranInfo.sTitle = batchHoldings[nn].Title;
								// Holdings rows do not come from a save file, so the save file
								// number is always 0.
								batchTranInfo.nSavefileNum = 0;

								// map transaction result codes
								switch (batchHoldings[nn].statusCode)
								{
									case statusCode.CODE_OK:
										batchTranInfo.Result = BatchTranResult.OK;
										break;
									// A78, holdings already set, is recorded as an error so that
									// it shows up in the report.
									case statusCode.A78:
										//Unable to Set Holdings: Holdings are already set for this library
										//treated as an Error, so it is reported
										batchTranInfo.Result = BatchTranResult.ERROR;
										batchTranInfo.sError = AppDesktop.m_MessageResourceMgr.GetString("BatchHoldingsAlreadySet", AppDesktop.m_ci);
										break;
									case statusCode.A14:
									case statusCode.A51:
									case statusCode.A52:
									case statusCode.A54:
									case statusCode.A55:
									case statusCode.A56:
									case statusCode.A57:
										// failures with warnings we can handle
										// A14 Can not Delete, Permission denied
										// A51 Can not Delete, there are holdings that should be deleted
										// A52 Not Deleted, The record does not have a corresponding holdings
										// A54 Not Deleted, Lbd and Ldr was not permitted to be deleted
										// A55 Not Deleted, Only Generic Ldr was permitted to be deleted
										// A56 Not Deleted, local records was not permitted to be deleted
										// A57 Not Deleted, No processing library record was not permitted to be deleted
										batchTranInfo.Result = BatchTranResult.ERROR;
										// For the delete-holdings codes, the text comes from the
										// host session's delete confirmation message for that
										// code.
										batchTranInfo.sError = m_App.m_HostSession.GetDelHoldsConfirmMsg(batchHoldings[nn].statusCode, true);
										break;
									case statusCode.NOHITS:
										//failure because there are no records of this number - user error
										batchTranInfo.Result = BatchTranResult.ERROR;
										batchTranInfo.sError = AppDesktop.m_MessageResourceMgr.GetString("NOHITS", AppDesktop.m_ci);
										break;
									case statusCode.A80:
										//failure because there are no holdings of this number
										batchTranInfo.Result = BatchTranResult.ERROR;
										batchTranInfo.sError = AppDesktop.m_MessageResourceMgr.GetString("BatchHoldingsNoHoldings", AppDesktop.m_ci);
										break;
									default:
										// we report failures to the user, and handle some gracefully
										batchTranInfo.Result = BatchTranResult.ERROR;
										batchTranInfo.sError = AppDesktop.m_MessageResourceMgr.GetString("TransactionFailed", AppDesktop.m_ci);
										break;
								}		
							
								localDB.m_LocalFile.SaveBatchTranReportInfo(batchTranInfo);

							}
						} // successful hold exit
						else if (scMessages != null)
						{
							// unsuccessful hosttransaction exit
							foreach (string sMsg in scMessages)
							{
								BatchTranReportInfo batchTranInfo = new BatchTranReportInfo();
								batchTranInfo.Transaction = eAction;
								batchTranInfo.sControlNum = " ";
								batchTranInfo.sTitle = null;
								batchTranInfo.nSavefileNum = 0;
								batchTranInfo.Result = BatchTranResult.ERROR;
								batchTranInfo.sError = sMsg;
							
								localDB.m_LocalFile.SaveBatchTranReportInfo(batchTranInfo);
							}
						}
					}

				} // end of while loop

				// logoff
				m_App.Logoff(false);
				batchReportInfo.sSessionID = m_App.m_UserInfo.SessionID;
				batchReportInfo.sDuration = m_App.m_UserInfo.SessionDuration;
			} // end of if logged on
			else
			{
				// report error that we cannert logon
				string sLogonError = AppDesktop.m_MessageResourceMgr.GetString("BatchLogonErrorMsg", AppDesktop.m_ci);
				batchReportInfo.sSessionID = sLogonError;
				BatchTranReportInfo batchTranInfo = new BatchTranReportInfo();
				batchTranInfo.Transaction = eAction;
				batchTranInfo.sControlNum = " ";
				batchTranInfo.sTitle = null;
				batchTranInfo.nSavefileNum = 0;
				batchTranInfo.Result = BatchTranResult.ERROR;
				batchTranInfo.sError = sLogonError;
				
				localDB.m_LocalFile.SaveBatchTranReportInfo(batchTranInfo);
			}

		
			localDB.m_LocalFile.FinishReport(batchReportInfo);

			HostUI.BatchMode = false;
		

			sProcessing = AppDesktop.m_MessageResourceMgr.GetString("BatchDisplayingReports", AppDesktop.m_ci);
			// Logs the "displaying reports" status whether or not reports are actually shown.
			m_BatchStatus.AddStatus(sProcessing);
		
			if (m_App.m_Options.BatchDisplayReports)
			{
				sProcessing = AppDesktop.m_MessageResourceMgr.GetString("BatchDisplayingReports", AppDesktop.m_ci);
				m_BatchStatus.AddStatus(sProcessing);
				m_App.LaunchViewBatchReports(BatchReportType.HOLDINGS, ((LocalFileBase)localDB.m_LocalFile).FileName);
			}
			if (m_App.m_Options.BatchPrintReports)
			{
				sProcessing = AppDesktop.m_MessageResourceMgr.GetString("BatchPrintingReports", AppDesktop.m_ci);
				m_BatchStatus.AddStatus(sProcessing);
				// Only the last argument is true, which selects the holdings report for printing.
				m_App.LaunchPrintBatchReports(((LocalFileBase)localDB.m_LocalFile).FileName, false, false, false, false, true);
			}

			m_BatchStatus.Close();
		}
	}
}
