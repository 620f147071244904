///*****************************************************************************
///  This class encapsulates all the operations needed to completely process the 
///  Batch operations for VELTARIX or Reveal.  All returns are set to 
///  true if actions / operations all run successfully or false if any errors occurred.  
///  All returns are set to 
///     true if actions / operations all run successfully or 
///     false if any errors occurred.
///*****************************************************************************
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Configuration;
using DataLib;
using static DataLib.Db;
using CatRecordLib;
using ConnexionUISchema;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Summary description for BatchProcessActions.
	/// </summary>
	internal class BatchProcessActions
	{
        /// <summary>
        /// The application object through which every method here reaches the host session, the
        /// local database UI, the options, the user info, the record manager and the export
        /// handler.
        /// </summary>
        private AppDesktop m_App = null;
        /// <summary>
        /// Status dialog that receives the progress messages, the X-of-Y counter and the enabling
        /// and disabling of labels during each processing loop.
        /// </summary>
        private BatchProcessStatusDlg m_BatchStatus = null;
        /// <summary>
        /// Holder of the AbortBatch flag. Every loop tests it before each record, and
        /// CheckServerErrors sets it to stop the rest of the run.
        /// </summary>
        private BatchProcess m_batchMain = null;

        /// <summary>
        /// Transaction report entries gathered before this class runs. ProcessBibActions copies
        /// into the action report only those whose sFilePath equals the current local file's name.
        /// Null or an empty list means nothing is copied.
        /// </summary>
        internal ArrayList m_uploadError = null;
        
        /// <summary>
        /// Only stores the three collaborators. No work starts until DoActions or one of the
        /// Process methods is called.
        /// </summary>
        public BatchProcessActions(AppDesktop app, BatchProcessStatusDlg batchStatus, BatchProcess batchMain )
		{
            m_App = app;
            m_BatchStatus = batchStatus;
            m_batchMain = batchMain;
		}

        /////////////////////////////////////////
        /// Process all batch actions for Bib or Auth file
        ///  - this includes the process of online actions (delete, 
        /// remove/replace, quick update, produce, submit) and exports
        public bool DoActions(
            LocalDB localDB,
            bool bProcessActions,
            bool bCheckDateReplaced,
            bool bProcessExports,
            bool bProcessLabels,
            string sBibOrder,
            string sAuthOrder,
            int nBibExportsReported,
            int nAuthExportsReported)
        {
            // Starts true, so a call that requests no step reports success. Each step that runs
            // assigns bRet again, so the returned value is that of the last step run, not a
            // combined result of all of them.
            bool bRet = true;

            /// Show hourglass cursor until the list finishes loading
            Cursor.Current = Cursors.WaitCursor;

            /// Display actions that will be processed
            String message = AppDesktop.m_MessageResourceMgr.GetString("BatchProcessing", 
                AppDesktop.m_ci);
            // The header label is set once for the whole run. Each step below then adds its own
            // status line under it.
            m_BatchStatus.SetDownloadLabel(message);

            /// Do the exports first (in case there is an error during labels or actions
            if (bProcessExports)
            {
                // The export connection must be set on the handler before ProcessExports, because
                // ExportRecord sends every record through AppExportHandler.Export.
                m_App.m_FinalActions.AppExportHandler.SetExportParameters(
                   m_App.m_Options.ExportConnectionName, AppDesktop.ExportConnections);

                // Exports run before the online actions and labels. Their report is therefore
                // complete even if a later step fails or aborts the batch.
                bRet = ProcessExports(localDB, bCheckDateReplaced, sBibOrder, sAuthOrder);
            }
            // AbortBatch may already be set by an export failure that hit the threshold, or by the
            // user during the export loop. In that case the online actions are skipped entirely.
            if (bProcessActions && !m_batchMain.AbortBatch)
            {
                // The resource key differs from the header message, so the status list shows a
                // separate line for the action phase.
                message = AppDesktop.m_MessageResourceMgr.GetString(
                    "BatchProcessingRecordActions", AppDesktop.m_ci);
                m_BatchStatus.AddStatus(message);

                // The file type picks the bib or authority handler. The two checks are
                // independent, but a file has a single type, so at most one handler runs.
                if (localDB.m_LocalFile.FileType == LocalFileBase.Type.BIB)
                {
                    // The bib handler takes bCheckDateReplaced and the bib export count. The count
                    // only goes into the action report totals.
                    bRet = ProcessBibActions(localDB, bCheckDateReplaced, sBibOrder, nBibExportsReported);
                }
                if (localDB.m_LocalFile.FileType == LocalFileBase.Type.AUTHORITY)
                {
                    // The authority handler has no date-replaced check, and it gets the authority
                    // export count for its report.
                    bRet = ProcessAuthActions(localDB, sAuthOrder, nAuthExportsReported);
                }
            }

            /// Now run labels, since we don't include this in the final process report
            if ( bProcessLabels && !m_batchMain.AbortBatch && 
                localDB.m_LocalFile.FileType == LocalFileBase.Type.BIB )
            {
                // Labels run last and only for bib files. Their result replaces bRet, so when
                // labels are requested the returned value reflects the label step.
                bRet = ProcessLabels(localDB, sBibOrder);
            }

            // Restores the normal cursor. Each loop also sets its own wait cursor per record, so
            // this only undoes the cursor set at the start.
            Cursor.Current = Cursors.Default;
            // True or false as assigned by the last step that ran; see the note on bRet above.
            return bRet;
        }

        /////////////////////////////////////////
        /// Only process the batch actions: delete, remove or replace, 
        /// quick update, produce, submit
        public bool ProcessBibActions(LocalDB localDB, 
                bool bCheckDateReplaced, string sBibOrder, int nBibExportsReported )
        {
            // Stays false if the guard below returns early. Afterwards it is set by each action
            // branch, so it ends as the result of the last host call made.
            bool bRet = false;

            // if nothing to do, just leave
            if (m_App.m_HostSession == null || m_App.m_LocalDbUI == null ||
                localDB == null || m_batchMain.AbortBatch == true)
            {
                // A missing host session or local UI, a null database, or an already aborted batch
                // returns false without opening any report.
                return bRet;
            }
            // Counts replies that contain the lost-connection message, across all records of this
            // call.
            int nErrCount = 0;
            // Threshold read from the BatchErrorThreshold app setting. TryParse leaves it at 0
            // when the setting is missing or not a number.
            int nErrorMax = 0;
            // With the default of 0, the first lost-connection reply raises the count to 1, which
            // exceeds 0, so the batch aborts at once. With a setting of 3, the fourth such reply
            // aborts.
            Int32.TryParse( System.Configuration.ConfigurationManager.AppSettings["BatchErrorThreshold"], out nErrorMax );

            /// Clear Operation Status
            string strStatusReady = AppDesktop.m_MessageResourceMgr.GetString(
                        "StatusBarReady", AppDesktop.m_ci);

            // Summary info for the action report. It is filled in during the run and passed to
            // FinishReport at the end.
            BatchReportInfo batchActionInfo = new BatchReportInfo();
            // Marks this summary as the action report, as opposed to the export and label reports
            // built by the other methods.
            batchActionInfo.Type = BatchReportType.Action;
            /// Get the log on time.  We want the report to use the same time as
            /// the log on time
            batchActionInfo.sStartTime = System.DateTime.Now;
            // Copied before the logon check. If the user is not logged on, it is overwritten with
            // the logon error text further down.
            batchActionInfo.sSessionID = m_App.m_UserInfo.SessionID;
            // Opens the action report on the local file. Every SaveBatchTranReportInfo call until
            // FinishReport adds an entry to it.
            localDB.m_LocalFile.StartReport(BatchReportType.Action);

            /// get any upload error records created during the log on (offline) action
            if (m_uploadError != null && m_uploadError.Count > 0)
            {
                // Each item is cast to BatchTranReportInfo, so the list must hold only that type
                // or the cast throws.
                foreach (BatchTranReportInfo batchTran in m_uploadError)
                {
                    // Matching by file name keeps errors that belong to other local files out of
                    // this file's report.
                    if (batchTran.sFilePath == localDB.m_LocalFile.FileName)
                    {
                        // These entries go in before any entry from the loop, so they appear first
                        // in the action report.
                        localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
                    }
                }
            }

            /// Now log back on and start the batch processing
            if (m_App.LoggedOn)
            {
                /// Find all action requests: Upload, Produce, Replace, Submit
                string[] saIndexList = null;
                // The three arrays are filled by BuildBibActionsQuery and passed together to
                // Search: a list of indexes, a list of terms, and the operators joining them.
                string[] saTermList = null;
                // Holds one operator fewer than there are terms, because operators only sit
                // between terms.
                string[] saOperatorList = null;
                // The search result. Each Data row is a StringCollection of columns, read below by
                // fixed column numbers.
                HitList hits = null;
                // With only the online-actions flag set, the query ORs the five ready-to-process
                // action terms, so one search finds every record with any pending action.
                BuildBibActionsQuery(true, false, false, out saIndexList,
                    out saTermList, out saOperatorList);
                // sBibOrder sets the order in which the hits are processed.
                localDB.Search(saIndexList, saTermList,
                    saOperatorList, sBibOrder, false, out hits);

                // Zero hits skip the loop and write a single FatalError entry with the
                // no-transactions message instead.
                if (hits.Data.Count > 0)
                {
                    // Record read from the local database for the current hit. The host calls take
                    // it by ref and may replace it.
                    CatRecord catRec = null;
                    // Receives the host's copy of the record when a date-replaced check fails. It
                    // is then saved locally as a new record.
                    CatRecord catRecOld = null;
                    // Set by the host calls when the record changed on the host since it was last
                    // read. This selects the DuplicateUpload result.
                    bool bDateReplacedFailed = false;

                    // Current hit row. Columns 13, 16, 17, 18 and 20 are compared with the ready
                    // status text to decide which actions run.
                    StringCollection scItems = null;
                    // Validation messages from the host call. When it has entries, the result is
                    // ValidateError rather than FatalError.
                    StringCollection scValErrors = null;

                    // Message text filled by GetItem and by each host call. On failure it becomes
                    // the error text in the report.
                    string sNote = "";
                    /// BEWARE: this record can be updated
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    // One report entry object is reused for every record. Its fields are reset
                    // after a successful read, but a record that fails to read keeps the previous
                    // Transaction value.
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.None;
                    // Turns the status dialog's progress labels on for the loop. They are turned
                    // off again after the report finishes.
                    m_BatchStatus.EnableLabels(true);

                    // The abort flag is checked before each record, so an abort from
                    // CheckServerErrors or from the UI stops before the next record.
                    for (int i = 0; i < hits.Data.Count && !m_batchMain.AbortBatch; i++)
                    {
                        // Processes pending window messages between records. This keeps the dialog
                        // responsive and lets a change to AbortBatch take effect at the next
                        // check.
                        Application.DoEvents();
                        // Set per record because the UI events just processed can reset the
                        // cursor.
                        Cursor.Current = Cursors.WaitCursor;

                        // A failure on one record is shown to the user and the loop moves on to
                        // the next record.
                        try
                        {
                            // Shows a one-based position. For example, the first of 10 hits shows
                            // as 1 of 10.
                            m_BatchStatus.UpdateXofX(i + 1, hits.Data.Count);

                            // Created here so the out parameter of GetBatchAltProduceInfo always
                            // has a fresh object to replace.
                            BatchAltProduce batchAltProduce = new BatchAltProduce();

                            // The row columns are read before GetItem, which loads the full record
                            // for the same hit.
                            scItems = (StringCollection)hits.Data[i];
                            // GetItem uses a one-based position, hence i + 1. A return of 0 or
                            // less, or a null record, is treated as a read error.
                            int retCode = m_App.m_LocalDbUI.GetItem(hits, i + 1, out sNote, out catRec);
                            // Placeholder control number. It is kept if the read fails and
                            // replaced after a successful read.
                            batchTran.sControlNum = "0";
                            // Only a record that was read successfully goes through the action
                            // branches, the local save and the unlock.
                            if (retCode > 0 && catRec != null)
                            {
                                // Kept so it can be restored after the host calls, which take
                                // catRec by ref and may return it with another savefile number.
                                int prevSF = catRec.SavefileNumber;

                                /// Create a transaction entry for this record
                                batchTran.nSavefileNum = catRec.SavefileNumber;
                                batchTran.sControlNum = catRec.GetControlNumber();
                                batchTran.sTitle = catRec.GetRecordTitleWithDiacritics();
                                batchTran.nNewSavefileNum = catRec.SavefileNumber;
                                // NotProcessed stays as the result if none of the checked columns
                                // holds the ready text.
                                batchTran.Result = BatchTranResult.NotProcessed;
                                // Cleared so an error from the previous record does not carry over
                                // into this entry.
                                batchTran.sError = "";

                                /// Is this a Quick Upload, Produce, or a Replace?
                                //************************
                                /// Delete - this process will take a record thats on the VELTARIX, Reveal
                                /// and remove the holdings and leave it on VELTARIX, but not in VELTARIX holdings
                                /// (also delete is part of the remove/replace process)
                                if (scItems[13] == strStatusReady)
                                {
                                    // The branches below are not exclusive. If several columns are
                                    // ready, each runs in turn, and the last one decides
                                    // Transaction and Result in the single entry saved for this
                                    // record.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.DeleteHoldings;

                                    ///*******************
                                    /// Delete holdings
                                    bRet = m_App.m_HostSession.DeleteHoldings(ref catRec, false, out sNote,
                                        out scValErrors, bCheckDateReplaced, out catRecOld, 
                                        out bDateReplacedFailed, true, 
                                    m_App.m_Options.BatchDeleteLBDs, 
                                    m_App.m_Options.BatchDeleteLDRs,
                                    m_App.m_Options.BatchDeleteIRs
                                    );

                                    // The delete reply is checked for lost-connection text, even
                                    // when bRet is true.
                                    if (sNote != null)
                                    {
                                        // Once the threshold is passed, break leaves the loop at
                                        // once. This record's report entry, local save and unlock
                                        // are not reached, and the later branches do not run.
                                        if (CheckServerErrors(sNote, nErrorMax, ref nErrCount))
                                        {
                                            bRet = false;
                                            break;
                                        }
                                    }

                                    // On success the record is marked as not held, which is the
                                    // local effect of deleting holdings.
                                    if (bRet == true)
                                    {
                                        catRec.DeleteHoldingsStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        catRec.Held = false;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                    }
                                    else
                                    {
                                        // The failure result is chosen in this order:
                                        // date-replaced conflict, then validation errors, then any
                                        // other error with sNote as its text.
                                        catRec.DeleteHoldingsStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        /// Check if the host replace update 
                                        if (bDateReplacedFailed)
                                        {
                                            // A conflict does not overwrite the local record. The
                                            // host version returned in catRecOld is saved as
                                            // another record, and its new savefile number goes
                                            // into the report entry.
                                            batchTran.Result = BatchTranResult.DuplicateUpload;
                                            /// The update replaced date failed since thre were new updates                                        
                                            /// Update the Replace date
                                            int savefileNumOld = -1;
                                            CatRecord catRecTemp = null;
                                            // catRecTemp is not used afterwards. Only the savefile
                                            // number of the saved host copy is kept.
                                            localDB.SaveRecord(catRecOld, out catRecTemp, out savefileNumOld);
                                            batchTran.nNewSavefileNum = savefileNumOld;
                                        }
                                        else if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            // The validation messages are joined with ".  " after
                                            // each one, so they fit in the report's single error
                                            // field.
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            // Any other failure keeps the host's note text as the
                                            // error.
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }
                                /// Produce
                                if (scItems[16] == strStatusReady)
                                {
                                    // Produce can run on the same record after a delete. It then
                                    // sees catRec as changed by the delete call.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Produce;

                                    ///*******************
                                    /// Produce holdings
                                    bool bProcessAllSymbols = false;
                                    bool bProcessAdSymbols = false;
                                    int nExtraCards = 0;
                                    // Returns false when no batch produce settings are stored for
                                    // this record, leaving the defaults above in place.
                                    if (m_App.m_LocalDbUI.GetBatchAltProduceInfo(catRec, out batchAltProduce))
                                    {
                                        bProcessAllSymbols = batchAltProduce.bAllProduce;
                                        bProcessAdSymbols = batchAltProduce.bAdProduce;
                                        nExtraCards = batchAltProduce.nExtraCards;
                                    }

                                    // Unlike delete and quick upload, the produce reply is not
                                    // passed to CheckServerErrors, so it never counts toward the
                                    // abort threshold.
                                    bRet = m_App.m_HostSession.ProduceAndUpdateHoldings(ref catRec,
                                        bProcessAdSymbols, bProcessAllSymbols, nExtraCards,
                                        false, out sNote, out scValErrors, bCheckDateReplaced,
                                        false,
                                        out catRecOld, out bDateReplacedFailed);
                                    if (bRet == true)
                                    {
                                        catRec.ProduceStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        // On success the record is marked as held, and the control
                                        // number is read again because the host call may have
                                        // assigned or changed it.
                                        catRec.Held = true;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                        batchTran.sControlNum = catRec.GetControlNumber();
                                    }
                                    else
                                    {
                                        catRec.ProduceStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        /// Check if the host replace update failed
                                        if (bDateReplacedFailed)
                                        {
                                            // Same conflict handling as the delete branch: the
                                            // host copy from catRecOld is stored locally and its
                                            // savefile number reported.
                                            batchTran.Result = BatchTranResult.DuplicateUpload;
                                            /// The update replaced date failed since thre were new updates                                        
                                            /// Update the Replace date
                                            int savefileNumOld = -1;
                                            CatRecord catRecTemp = null;
                                            localDB.SaveRecord(catRecOld, out catRecTemp, out savefileNumOld);
                                            batchTran.nNewSavefileNum = savefileNumOld;
                                        }
                                        else if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            // Validation failures report the joined messages
                                            // rather than the note text.
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }
                                /// Remove/Replace - this process will take a record thats on the VELTARIX, Reveal
                                ///			and replace it with a new record to appear on the VELTARIX, Reveal and VELTARIX holdings
                                if (scItems[17] == strStatusReady)
                                {
                                    // The replace call takes no date-replaced flag from the
                                    // caller, but it still reports a conflict through
                                    // bDateReplacedFailed.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Replace;

                                    ///*******************
                                    /// Remove/Replace
                                    bRet = m_App.m_HostSession.ReplaceAndUpdateHoldings(ref catRec,
                                        false, false,
                                        out sNote, out scValErrors,
                                        out catRecOld, out bDateReplacedFailed);
                                    // On success only ReplaceStatus changes. The held state and
                                    // the control number are left as the host returned them.
                                    if (bRet == true)
                                    {
                                        catRec.ReplaceStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                    }
                                    else
                                    {
                                        catRec.ReplaceStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        /// Check if the host replace update failed
                                        if (bDateReplacedFailed)
                                        {
                                            // Conflict handling is the same as in the delete and
                                            // produce branches.
                                            batchTran.Result = BatchTranResult.DuplicateUpload;
                                            /// The update replaced date failed since thre were new updates                                        
                                            /// Update the Replace date
                                            int savefileNumOld = -1;
                                            CatRecord catRecTemp = null;
                                            localDB.SaveRecord(catRecOld, out catRecTemp, out savefileNumOld);
                                            batchTran.nNewSavefileNum = savefileNumOld;
                                        }
                                        else if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }

                                /// Quick Upload
                                if (scItems[18] == strStatusReady)
                                {
                                    // Recorded as an Update transaction for the quick upload
                                    // column.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Update;

                                    // bCheckDateReplaced is passed on, so the host can refuse the
                                    // update when the record changed there, which sets
                                    // bDateReplacedFailed.
                                    bRet = m_App.m_HostSession.UpdateHoldings(ref catRec,
                                       false, false,
                                       out sNote, out scValErrors, bCheckDateReplaced,
                                       out catRecOld, out bDateReplacedFailed);

                                    // Like delete, the quick upload reply counts toward the
                                    // lost-connection threshold.
                                    if (sNote != null)
                                    {
                                        // Reaching the threshold here also leaves the loop before
                                        // this record is reported or saved.
                                        if (CheckServerErrors(sNote, nErrorMax, ref nErrCount))
                                        {
                                            bRet = false;
                                            break;
                                        }
                                    }

                                    if (bRet == true)
                                    {
                                        catRec.UpdateHoldingsStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        // A successful upload marks the record as held and takes
                                        // the control number the host now gives it.
                                        catRec.Held = true;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                        batchTran.sControlNum = catRec.GetControlNumber();
                                    }
                                    else
                                    {
                                        catRec.UpdateHoldingsStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        /// Check if the host replace update failed
                                        if (bDateReplacedFailed)
                                        {
                                            // A conflict stores the host's copy locally, as in the
                                            // other branches.
                                            batchTran.Result = BatchTranResult.DuplicateUpload;
                                            /// The update replaced date failed since thre were new updates                                        
                                            /// Update the Replace date
                                            int savefileNumOld = -1;
                                            CatRecord catRecTemp = null;
                                            localDB.SaveRecord(catRecOld, out catRecTemp, out savefileNumOld);
                                            batchTran.nNewSavefileNum = savefileNumOld;
                                        }
                                        else if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }

                                /// Submit
                                if (scItems[20] == strStatusReady)
                                {
                                    // Submit runs last among the branches, so when it is ready its
                                    // outcome is the one recorded for the record.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Submit;

                                    ///*******************
                                    /// Submit holdings
                                    string strSymbols = catRec.SubmittedInsts;
                                    // The institutions to submit for come from the record's
                                    // SubmittedInsts. A positive return means success; zero or
                                    // negative means failure.
                                    bool bSubmitted = m_App.m_HostSession.SubmitForReview(ref catRec,
                                        strSymbols, false, out sNote, out scValErrors, bCheckDateReplaced,
                                        out catRecOld, out bDateReplacedFailed) > 0 ? true : false;
                                    if (bSubmitted)
                                    {
                                        // bRet is set here explicitly because submit returns a
                                        // count, not a bool.
                                        bRet = true;
                                        catRec.SubmitStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                    }
                                    else
                                    {
                                        catRec.SubmitStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        /// Check if the host replace update failed
                                        if (bDateReplacedFailed)
                                        {
                                            // A submit conflict is handled the same way as in the
                                            // other branches.
                                            batchTran.Result = BatchTranResult.DuplicateUpload;
                                            /// The update replaced date failed since thre were new updates                                        
                                            /// Update the Replace date
                                            int savefileNumOld = -1;
                                            CatRecord catRecTemp = null;
                                            localDB.SaveRecord(catRecOld, out catRecTemp, out savefileNumOld);
                                            batchTran.nNewSavefileNum = savefileNumOld;
                                        }
                                        else if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }

                                // Puts back the savefile number read from the local file, so the
                                // local save below applies to the record's own slot rather than
                                // one set by a host call.
                                catRec.SavefileNumber = prevSF;
                                // One report entry per record read successfully. It is written
                                // before the local save, so the report reflects the host outcome
                                // even if the save fails.
                                localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
                                /// Save the status of the fields, or bib, auth , updated record
                                /// Note: since this batch record is new, the update will be put in the bib dir.  We also
                                ///			need to remove the old file out of the Batch directory
                                m_App.m_LocalDbUI.SaveRecord(localDB, catRec, out sNote);
                                // Each record read by GetItem is unlocked after its save, so the
                                // local file is not left locked when the batch ends.
                                m_App.m_LocalDbUI.UnlockRecord(localDB, catRec, out sNote);
                            }
                            else
                            {
                                /// Error occurred reading record
                                batchTran.Result = BatchTranResult.FatalError;
                                // A read failure sets the result and error on the shared entry but
                                // does not save it. The entry is reused with the next record.
                                batchTran.sError = sNote;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is reported, but no report entry is written for this
                            // record.
                            Utility.DisplayExceptionMsg(ex, m_App, m_App.AppName);
                        }
                        // Restored after each record, so the UI shows a normal cursor while
                        // DoEvents runs at the top of the next pass.
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // With no matching records, a single entry explains this in the report rather
                    // than leaving it empty.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.None;
                    batchTran.Result = BatchTranResult.FatalError;
                    // A single space stands in for the control number because there is no record.
                    batchTran.sControlNum = " ";
                    batchTran.sError = AppDesktop.m_MessageResourceMgr.GetString(
                        "BatchNoTransactionsToProcessMsg", AppDesktop.m_ci);
                    // This is the only entry written to the action report in this case, apart from
                    // any entries copied from m_uploadError.
                    localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
                }

                /// Make sure we log off on the batch completion
                m_App.Logoff(false);

                /// save the session information
                batchActionInfo.sDuration = m_App.m_UserInfo.SessionDuration;
                // The export count from the caller is copied into the action summary so the action
                // report shows it with the session data.
                batchActionInfo.nBibsExported = nBibExportsReported;
            }
            else
            {
                // The logon error text replaces the session id, so the report header shows why
                // nothing ran.
                String sTemp  = AppDesktop.m_MessageResourceMgr.GetString("BatchLogonErrorMsg",
                    AppDesktop.m_ci);
                // The summary still goes to FinishReport below, so the report is closed even
                // though no actions ran.
                batchActionInfo.sSessionID = sTemp;

                BatchTranReportInfo batchTran = new BatchTranReportInfo();
                batchTran.Transaction = UtilityLib.Utility.FinalActions.None;
                batchTran.Result = BatchTranResult.FatalError;
                batchTran.sControlNum = " ";
                batchTran.sError = AppDesktop.m_MessageResourceMgr.GetString(
                    "BatchLogonErrorMsg", AppDesktop.m_ci);
                // A single FatalError entry records the logon failure with no record attached.
                localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
            }

            // Turns the progress labels off in every path, including the no-logon path, where they
            // were never turned on.
            m_BatchStatus.EnableLabels(false);
            // Closes the action report opened by StartReport near the top of the method with the
            // summary data gathered.
            localDB.m_LocalFile.FinishReport(batchActionInfo);

            // False after an early return or when the last host call failed; true when the last
            // action run succeeded.
            return bRet;
        }

        ////////////////////////////////////////
        /// Handles the process of turning on the error control, only permitting
        /// the configured number of server error messages, over the time of the batch process, to 
        ///     allow the process to continue.
        /// Returns true if more than the error threshold has been reached
        private bool CheckServerErrors(string sErrorMsg, int errorThreshold, ref int batchErrorCount )
        {
            // Returns true only when the count has passed the threshold.
            bool bRet = false;
           
            // The lost-connection message is looked up from resources so it matches the localized
            // text the host session places in its notes.
            String strMayHaveLostConnectionMsg = AppDesktop.m_MessageResourceMgr.GetString(
                "MayHaveLostOnlineConnection", AppDesktop.m_ci);
            // Only notes containing this text count. Other errors never move the counter.
            if ( sErrorMsg.Contains( strMayHaveLostConnectionMsg ) )
            {
                // The count is passed by ref so it accumulates across calls for the whole loop.
                batchErrorCount++;
            }
            // The count is compared on every call, not just when it grows. For example, with a
            // threshold of 2, the third lost-connection note makes the count 3, which is more than
            // 2.
            if (batchErrorCount > errorThreshold )
            {
                // Setting the flag stops this loop and the later steps in DoActions, which check
                // AbortBatch before running.
                m_batchMain.AbortBatch = true;
                // A modal message box, so the batch waits until the user closes it.
                MessageBox.Show(strMayHaveLostConnectionMsg);
                bRet = true;
            }

            return bRet;
        }
        ///////////////////////////////////////
        /// Processes the authority batch actions for this file.
        public bool ProcessAuthActions( LocalDB localDB, string sAuthOrder, int nAuthExportsReported )
        {
            // Starts false. It is set by each action branch, so it ends as the result of the last
            // host call made.
            bool bRet = false;

            // if nothing to do, just leave
            if (m_App.m_HostSession == null || m_App.m_LocalDbUI == null ||
                localDB == null || m_batchMain.AbortBatch == true)
            {
                // The same guard as the bib handler: nothing runs and no report is opened.
                return bRet;
            }

            /// Clear Operation Status
            string strStatusReady = AppDesktop.m_MessageResourceMgr.GetString(
                        "StatusBarReady", AppDesktop.m_ci);

            BatchReportInfo batchActionInfo = new BatchReportInfo();
            batchActionInfo.Type = BatchReportType.Action;
            // The start time is taken when the report is opened, not when the user logged on.
            batchActionInfo.sStartTime = System.DateTime.Now;
            // Overwritten below with the logon error text if the user is not logged on.
            batchActionInfo.sSessionID = m_App.m_UserInfo.SessionID
                ;
            // Opens the action report. The loop adds one entry per record read successfully.
            localDB.m_LocalFile.StartReport(BatchReportType.Action);

            /// Now log back on and start the batch processing
            if (m_App.LoggedOn)
            {
                /// Find all action requests: Upload, Produce, Replace, Submit
                string[] saIndexList = null;
                // Filled by BuildAuthActionsQuery. With the online flag alone there are three
                // terms joined by two OR operators.
                string[] saTermList = null;
                string[] saOperatorList = null;
                HitList hits = null;
                // Online actions only: add to authority file, submit and replace. The export term
                // is left out.
                BuildAuthActionsQuery(true, false, out saIndexList,
                    out saTermList, out saOperatorList);
                // sAuthOrder sets the order of the hits.
                localDB.Search(saIndexList, saTermList,
                    saOperatorList, sAuthOrder, false, out hits);

                // With no hits, the loop is skipped and a single no-transactions entry is written.
                if (hits.Data.Count > 0)
                {
                    CatRecord catRec = null;
                    StringCollection scItems = null;
                    StringCollection scValErrors = null;
                    // Filled by GetItem and the host calls. It supplies the error text when there
                    // are no validation messages.
                    string sNote = null;
                    // One shared entry for all records, reset after each successful read.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.None;
                    // Progress labels are on for the duration of the loop.
                    m_BatchStatus.EnableLabels(true);

                    // Checked before each record, so an abort stops processing at the next record.
                    for (int i = 0; i < hits.Data.Count && !m_batchMain.AbortBatch; i++)
                    {
                        // Lets pending UI events run, so an abort request from the dialog is seen
                        // at the next loop check.
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            // Unlike the bib loop, the counter starts from i, so the first record
                            // shows as 0 of the total.
                            m_BatchStatus.UpdateXofX(i, hits.Data.Count);
                            // Columns 8, 10 and 12 of the authority row are compared with the
                            // ready status text below.
                            scItems = (StringCollection)hits.Data[i];
                            // One-based hit position. A return of 0 or less, or a null record,
                            // counts as a read error.
                            int retCode = m_App.m_LocalDbUI.GetItem(hits, i + 1, out sNote, out catRec);

                            // Placeholder, replaced once the record is read.
                            batchTran.sControlNum = "0";
                            if (retCode > 0 && catRec != null)
                            {
                                // Restored after the host calls, so the local save uses the slot
                                // the record was read from.
                                int prevSF = catRec.SavefileNumber;

                                /// Create a transaction entry for this record
                                batchTran.nSavefileNum = catRec.SavefileNumber;
                                batchTran.sControlNum = catRec.GetControlNumber();
                                // The title for authority entries comes from the record's 1XX
                                // substring rather than a bib title.
                                batchTran.sTitle = catRec.GetSubstringOf1XX();
                                batchTran.nNewSavefileNum = catRec.SavefileNumber;
                                // Stays NotProcessed if none of the three columns is ready.
                                batchTran.Result = BatchTranResult.NotProcessed;
                                batchTran.sError = "";

                                /// Is this a Quick Upload, Add to AF, or a Replace?
                                //************************
                                /// Quick Upload add to authority file  
                                if (scItems[8] == strStatusReady)
                                {
                                    // The branches run in order add, replace, submit. If several
                                    // are ready, the last one decides the single report entry.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.AddToAF;

                                    ///*******************
                                    /// add To authority file
                                    bRet = m_App.m_HostSession.AddToAuthorityFile(ref catRec,
                                        out sNote, out scValErrors);

                                    if (bRet == true)
                                    {
                                        catRec.AddToAFStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                        // The control number is read again after success, since
                                        // the host call may have assigned it.
                                        batchTran.sControlNum = catRec.GetControlNumber();
                                    }
                                    else
                                    {
                                        // Validation messages take priority over the note as the
                                        // error text.
                                        catRec.AddToAFStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        /// Check if the host replace update failed
                                        if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }

                                /// Remove/Replace - this process will take a record thats on the VELTARIX, Reveal
                                ///			and replace it with a new record to appear on the VELTARIX, Reveal and VELTARIX holdings
                                if (scItems[10] == strStatusReady)
                                {
                                    // Replace on an authority record uses a host overload without
                                    // the date-replaced outputs.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Replace;

                                    ///*******************
                                    /// Remove/Replace
                                    bRet = m_App.m_HostSession.ReplaceAndUpdateHoldings(ref catRec,
                                        false, false,
                                        out sNote, out scValErrors);
                                    if (bRet == true)
                                    {
                                        catRec.ReplaceStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        // On success only ReplaceStatus and the result change.
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                    }
                                    else
                                    {
                                        catRec.ReplaceStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }

                                /// Submit
                                if (scItems[12] == strStatusReady)
                                {
                                    // Submit for authority records passes catRec by value, not by
                                    // ref, and has no date-replaced check.
                                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Submit;

                                    ///*******************
                                    /// Submit holdings
                                    string strSymbols = catRec.SubmittedInsts;
                                    // A positive return counts as submitted; zero or less counts
                                    // as failed.
                                    bool bSubmitted = (m_App.m_HostSession.SubmitForReview(catRec,
                                        strSymbols, out sNote, out scValErrors) > 0 ? true : false);
                                    if (bSubmitted)
                                    {
                                        // Set explicitly because the host call returns a number,
                                        // not a bool.
                                        bRet = true;
                                        catRec.SubmitStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                    }
                                    else
                                    {
                                        catRec.SubmitStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                        // Validation messages are joined into the error field if
                                        // there are any; otherwise the note is used.
                                        if (scValErrors != null && scValErrors.Count > 0)
                                        {
                                            batchTran.Result = BatchTranResult.ValidateError;
                                            batchTran.sError = this.CollapseToSingleString(scValErrors);
                                        }
                                        else
                                        {
                                            batchTran.Result = BatchTranResult.FatalError;
                                            batchTran.sError = sNote;
                                        }
                                    }
                                }

                                // Restores the savefile number read from the local file before the
                                // entry is written and the record is saved.
                                catRec.SavefileNumber = prevSF;
                                // Written before the local save, so the report records the host
                                // outcome regardless of the save.
                                localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);

                                /// Save the status of the fields, or bib, auth , updated record
                                /// Note: since this batch record is new, the update will be put in the bib dir.  We also
                                ///			need to remove the old file out of the Batch directory
                                m_App.m_LocalDbUI.SaveRecord(localDB, catRec, out sNote);
                                // Releases the lock GetItem took on the record.
                                m_App.m_LocalDbUI.UnlockRecord(localDB, catRec, out sNote);
                            }
                            else
                            {
                                /// Error occurred reading record
                                batchTran.Result = BatchTranResult.FatalError;
                                // The read failure is set on the shared entry but not written to
                                // the report, and no unlock happens for this hit.
                                batchTran.sError = sNote;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The exception is shown and the loop moves on. No report entry is
                            // written for this record.
                            Utility.DisplayExceptionMsg(ex, m_App, m_App.AppName);
                        }
                        // Resets the cursor after each record.
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // An empty result still leaves one explanatory entry in the report.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.None;
                    batchTran.Result = BatchTranResult.FatalError;
                    // A single space stands in for the control number because there is no record.
                    batchTran.sControlNum = " ";
                    batchTran.sError = AppDesktop.m_MessageResourceMgr.GetString(
                        "BatchNoTransactionsToProcessMsg", AppDesktop.m_ci);
                    // This is the only entry in the action report when nothing matched.
                    localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
                }

                /// Make sure we log off on the batch completion
                m_App.Logoff(false);

                /// save the session information
                batchActionInfo.sDuration = m_App.m_UserInfo.SessionDuration;
                // The authority export count goes into the action summary, in its own
                // nAuthExported field.
                batchActionInfo.nAuthExported = nAuthExportsReported;
            }
            else
            {
                // Used as the session id so the report header explains why nothing was processed.
                String sTemp  = AppDesktop.m_MessageResourceMgr.GetString("BatchLogonErrorMsg",
                    AppDesktop.m_ci);
                batchActionInfo.sSessionID = sTemp;

                // A single FatalError entry records the logon failure.
                BatchTranReportInfo batchTran = new BatchTranReportInfo();
                batchTran.Transaction = UtilityLib.Utility.FinalActions.None;
                batchTran.Result = BatchTranResult.FatalError;
                batchTran.sControlNum = " ";
                batchTran.sError = AppDesktop.m_MessageResourceMgr.GetString(
                    "BatchLogonErrorMsg", AppDesktop.m_ci);
                // Written to the report opened above, which is still closed below.
                localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
            }

            // Runs in every path after the guard, so the labels are always turned off before
            // returning.
            m_BatchStatus.EnableLabels(false);
            // Closes the action report with the summary filled in above.
            localDB.m_LocalFile.FinishReport(batchActionInfo);

            // False when the guard returned early or when the last host call failed.
            return bRet;
        }

        ////////////////////////////////////
        /// This process will handle pulling records 
        /// that are ready to export to a local file from the Bib Download directory
        public bool ProcessExports(LocalDB localDB, 
            bool bCheckDateReplaced, string sBibOrder, string sAuthOrder)
        {
            // Becomes true as soon as any record exports successfully and never goes back to
            // false. A run with one success among several failures therefore returns true.
            bool bRet = false;

            // Status line for the export phase, added under the batch header.
            String message = AppDesktop.m_MessageResourceMgr.GetString("BatchProcessingExports", AppDesktop.m_ci);
            // Added before the file type checks, so the line appears even when no export loop
            // runs.
            m_BatchStatus.AddStatus(message);

            // preload exclude lists - this should improve performance of the CatRecord.IncludeForExport
            m_App.m_RecordManager.BibExcludedExportFields = m_App.m_Options.ExportBibFieldsDelete;
            // Both exclude lists are set whatever the file type. DeleteExportExcludeLists at the
            // end of the method clears them again.
            m_App.m_RecordManager.AuthExcludedExportFields = m_App.m_Options.ExportAuthFieldsDelete;

            // The bib export block runs only if the batch has not been aborted and the file is a
            // bib file.
            if (!m_batchMain.AbortBatch && localDB.m_LocalFile.FileType == LocalFileBase.Type.BIB)
            {
                /// Find all export requests for current file.
                int iIndexExportFlag = 14;
                // Search arrays filled by BuildBibActionsQuery.
                string[] saIndexList = null;
                string[] saTermList = null;
                string[] saOperatorList = null;
                HitList hits = null;
                // With only the export flag set, there is a single ExportReadyToProcess term, so
                // the operator array has length 0.
                BuildBibActionsQuery(false, true, false, out saIndexList,
                    out saTermList, out saOperatorList);
                // Hits come back in sBibOrder order.
                localDB.Search(saIndexList, saTermList,
                    saOperatorList, sBibOrder, false, out hits);

                // The export report is opened after the search but before the empty check, so an
                // empty result still produces a closed report with one entry.
                localDB.m_LocalFile.StartReport(BatchReportType.Export);
                BatchReportInfo exportReport = new BatchReportInfo();
                exportReport.Type = BatchReportType.Export;
                exportReport.sStartTime = System.DateTime.Now;
                // The session duration is taken when the report starts, not when the exports
                // finish.
                exportReport.sDuration = m_App.m_UserInfo.SessionDuration;

                if (hits.Data.Count > 0)
                {
                    // One entry object is reused for every record. Its Transaction stays Export
                    // throughout.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Export;
                    // Progress labels are on while the export loop runs.
                    m_BatchStatus.EnableLabels(true);

                    /// Clear Operation Status
                    string strStatusReady = AppDesktop.m_MessageResourceMgr.GetString(
                        "StatusBarReady", AppDesktop.m_ci);

                    CatRecord catRec = null;
                    StringCollection scItems = null;
                    string sNote = "";

                    // The abort flag is checked before each record, so an abort stops the loop
                    // before the next export.
                    for (int i = 0; i < hits.Data.Count && !m_batchMain.AbortBatch; i++)
                    {
                        // Lets queued UI events run between exports, including any that set
                        // AbortBatch.
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            // Counter starting at 0 for the first record.
                            m_BatchStatus.UpdateXofX(i, hits.Data.Count);
                            scItems = (StringCollection)hits.Data[i];
                            // A return of 0 or less, or a null record, is handled as a read error.
                            int retCode = m_App.m_LocalDbUI.GetItem(hits, i + 1, out sNote, out catRec);

                            batchTran.sControlNum = "0";
                            // A record read successfully gets its fields copied into the entry
                            // before the export flag is checked.
                            if (retCode > 0 && catRec != null)
                            {
                                batchTran.nSavefileNum = catRec.SavefileNumber;
                                // Bib export entries take the control number from
                                // GetVELTARIXNumber, which differs from the action report's
                                // GetControlNumber.
                                batchTran.sControlNum = catRec.GetVELTARIXNumber().ToString();
                                batchTran.sTitle = catRec.GetRecordTitleWithDiacritics();
                                batchTran.nNewSavefileNum = catRec.SavefileNumber;
                                // Stays NotProcessed when the row matched the search but column 14
                                // is not ready.
                                batchTran.Result = BatchTranResult.NotProcessed;
                                batchTran.sError = "";

                                // The search should only return flagged records. This check on the
                                // row column decides whether ExportRecord is called.
                                if (scItems[iIndexExportFlag] == strStatusReady)
                                {
                                    // A fresh collection is passed in. ExportRecord may replace it
                                    // with the validation output or with a crosswalk error.
                                    StringCollection scExportErrors = new StringCollection();
                                    /// export the record
                                    if (!ExportRecord(localDB, catRec, ref scExportErrors))
                                    {
                                        // Any export failure is recorded as FatalError. The error
                                        // text is filled only if messages were returned, so the
                                        // field stays empty otherwise.
                                        batchTran.Result = BatchTranResult.FatalError;
                                        if (scExportErrors != null && scExportErrors.Count > 0)
                                        {
                                            // Messages are joined with ".  " after each one.
                                            batchTran.sError = this.CollapseToSingleString(scExportErrors);
                                        }
                                    }
                                    else
                                    {
                                        // One success is enough for the method to return true.
                                        bRet = true;
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                    }
                                }
                            }
                            else
                            {
                                /// Error occurred reading record
                                batchTran.Result = BatchTranResult.FatalError;
                                // The read failure is recorded on the entry, which is saved just
                                // below.
                                batchTran.sError = sNote;
                            }

                            // Unlike the action loops, the entry is saved for read failures too,
                            // so each hit that does not throw gets an entry.
                            localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);

                            // unlock the record so we do not have this file locked after we are done
                            if (catRec != null)
                            {
                                // The null check avoids unlocking when GetItem gave no record.
                                // catRec can still hold the previous record after a failed read.
                                m_App.m_LocalDbUI.UnlockRecord(localDB, catRec, out sNote);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Shows the exception. No entry is written for this hit and the record
                            // may stay locked.
                            Utility.DisplayExceptionMsg(ex, m_App, m_App.AppName);
                        }
                        // Normal cursor between records.
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // With no flagged records, the report gets one FatalError entry with the
                    // no-exports message.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Export;
                    batchTran.Result = BatchTranResult.FatalError;
                    batchTran.sControlNum = " ";
                    batchTran.sError = AppDesktop.m_MessageResourceMgr.GetString(
                        "BatchNoExportsToProcessMsg", AppDesktop.m_ci);
                    // The only entry in the bib export report in this case.
                    localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
                }

                // Labels off before the bib export report closes.
                m_BatchStatus.EnableLabels(false);
                // Closes the bib export report opened before the empty check.
                localDB.m_LocalFile.FinishReport(exportReport);
            }
            // The authority block is checked separately. A file has one type, so at most one of
            // the two blocks runs.
            if (localDB.m_LocalFile.FileType == LocalFileBase.Type.AUTHORITY && !m_batchMain.AbortBatch)
            {
                /// Find all export requests for current file.
                string[] saIndexList = null;
                string[] saTermList = null;
                string[] saOperatorList = null;
                HitList hits = null;
                // Export-only authority query: one ExportReadyToProcess term and no operators.
                BuildAuthActionsQuery(false, true, out saIndexList,
                    out saTermList, out saOperatorList);
                // Hits come back in sAuthOrder order.
                localDB.Search(saIndexList, saTermList,
                    saOperatorList, sAuthOrder, false, out hits);

                // Opened before the empty check, so an empty search still yields a report with one
                // entry.
                localDB.m_LocalFile.StartReport(BatchReportType.Export);
                BatchReportInfo exportReport = new BatchReportInfo();
                exportReport.Type = BatchReportType.Export;
                exportReport.sStartTime = System.DateTime.Now;
                exportReport.sDuration = m_App.m_UserInfo.SessionDuration;

                // Zero hits skip the loop and write the no-exports entry instead.
                if (hits.Data.Count > 0)
                {
                    // Shared entry with Transaction fixed to Export.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Export;
                    m_BatchStatus.EnableLabels(true);

                    /// Clear Operation Status
                    string strStatusReady = AppDesktop.m_MessageResourceMgr.GetString(
                        "StatusBarReady", AppDesktop.m_ci);

                    CatRecord catRec = null;
                    StringCollection scItems = null;
                    string sNote = "";

                    // Stops before the next record once AbortBatch is set.
                    for (int i = 0; i < hits.Data.Count && !m_batchMain.AbortBatch; i++)
                    {
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            // Zero-based counter, as in the bib export loop.
                            m_BatchStatus.UpdateXofX(i, hits.Data.Count);
                            scItems = (StringCollection)hits.Data[i];
                            // One-based hit position for GetItem.
                            int retCode = m_App.m_LocalDbUI.GetItem(hits, i + 1, out sNote, out catRec);

                            batchTran.sControlNum = "0";
                            if (retCode > 0 && catRec != null)
                            {
                                batchTran.nSavefileNum = catRec.SavefileNumber;
                                // Authority entries use GetControlNumber for the control number,
                                // and the 1XX substring as the title.
                                batchTran.sControlNum = catRec.GetControlNumber().ToString();
                                batchTran.sTitle = catRec.GetSubstringOf1XX();
                                batchTran.nNewSavefileNum = catRec.SavefileNumber;
                                batchTran.Result = BatchTranResult.NotProcessed;
                                batchTran.sError = "";

                                // Column 9 holds the export flag for authority rows.
                                if (scItems[9] == strStatusReady)
                                {
                                    // ExportRecord may replace this collection with validation
                                    // output. That output is then used in the count check below.
                                    StringCollection scExportErrors = new StringCollection();

                                    /// export the record
                                    if (!ExportRecord(localDB, catRec, ref scExportErrors))
                                    {
                                        batchTran.Result = BatchTranResult.FatalError;
                                        // No null check is made here, unlike the bib block. The
                                        // count test relies on the collection being non-null.
                                        if (scExportErrors.Count > 0)
                                        {
                                            batchTran.sError = this.CollapseToSingleString(scExportErrors);
                                        }
                                    }
                                    else
                                    {
                                        batchTran.Result = BatchTranResult.UploadSuccess;
                                        // A single successful export makes the method return true.
                                        bRet = true;
                                    }
                                }
                            }
                            else
                            {
                                /// Error occurred reading record
                                batchTran.Result = BatchTranResult.FatalError;
                                // catRec is only non-null here when GetItem returned a record with
                                // a non-positive code, or when an earlier record is still held in
                                // the variable.
                                if (catRec != null)
                                {
                                    catRec.LabelStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                }
                                // The read error text goes into the entry saved next.
                                batchTran.sError = sNote;
                            }

                            // An entry is saved for each hit that does not throw, whatever the
                            // outcome.
                            localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);

                            // unlock the record so we do not have this file locked after we are done
                            m_App.m_LocalDbUI.UnlockRecord(localDB, catRec, out sNote);
                        }
                        catch (Exception ex)
                        {
                            // The exception is shown and the loop continues with the next hit.
                            Utility.DisplayExceptionMsg(ex, m_App, m_App.AppName);
                        }
                        // Cursor reset per record.
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // A single explanatory entry when no authority records are flagged for export.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Export;
                    batchTran.Result = BatchTranResult.FatalError;
                    batchTran.sControlNum = " ";
                    batchTran.sError = AppDesktop.m_MessageResourceMgr.GetString(
                        "BatchNoExportsToProcessMsg", AppDesktop.m_ci);
                    // The only entry in the authority export report in this case.
                    localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
                }

                // Labels off before the report closes.
                m_BatchStatus.EnableLabels(false);
                // Closes the authority export report.
                localDB.m_LocalFile.FinishReport(exportReport);
            }

            // remove the lists - since these are just being used for batch processing, we don't need them anymore
            m_App.m_RecordManager.DeleteExportExcludeLists();

            // end exports
            m_App.m_FinalActions.EndDCExport();

            // True if at least one record exported successfully; otherwise false.
            return bRet;
        }

        //////////////////////////////////////
        /// This process will handle generating labels from the data fields, then
        /// printing the labels, if a printer is selected.
        public bool ProcessLabels(LocalDB localDB, string sBibOrder)
        {
            /// Do the labels 
            /// ***********************
            /// ***********************
            /// ***********************
            /// If labels, find all label requests
            bool bRet = false;
            // Status line for the label phase. It is added even if the guard below skips the work.
            String sMessage = AppDesktop.m_MessageResourceMgr.GetString("BatchProcessingLabels", AppDesktop.m_ci);
            m_BatchStatus.AddStatus(sMessage);

            // Unlike the action methods, the database argument is not null-checked here.
            if (m_App.m_HostSession != null && m_App.m_LocalDbUI != null && m_batchMain.AbortBatch == false)
            {
                string[] saIndexList = null;
                string[] saTermList = null;
                string[] saOperatorList = null;
                // The label search result. Its rows are read by column number below.
                HitList hits = null;

                // Column 15 of a bib row holds the label flag checked before printing.
                int iIndexUploadFlag = 15;
                // With only the label flag set, the query is the single PrintLabelReadyToProcess
                // term.
                BuildBibActionsQuery(false, false, true, out saIndexList,
                    out saTermList, out saOperatorList);
                // Hits follow sBibOrder.
                localDB.Search(saIndexList, saTermList,
                    saOperatorList, sBibOrder, false, out hits);

                CatRecord catRec = null;
                StringCollection scItems = null;
                // Set per record: first by the call number check, then by the print result.
                bool bLabelSuccess = false;
                // Also tested in the loop condition. Its value does not change inside the loop.
                bool bRetVal = true;
                // Receives notes from GetItem, SaveActionStatus and UnlockRecord. On a read
                // failure it becomes the error text.
                string m_sNote = "";

                // Opens the label report. Entries and the summary follow the same pattern as the
                // export reports.
                localDB.m_LocalFile.StartReport(BatchReportType.Labels);
                BatchReportInfo exportReport = new BatchReportInfo();
                exportReport.Type = BatchReportType.Labels;
                exportReport.sStartTime = System.DateTime.Now;
                // The duration is taken when the report starts.
                exportReport.sDuration = m_App.m_UserInfo.SessionDuration;
                // Auto-stamp settings passed to every PrintLabel call in this run.
                Hashtable autostamps = m_App.m_Options.AutoStamps;

                if (hits.Data.Count > 0)
                {
                    // One entry object shared by all records, reset at the top of each pass.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Labels;
                    // Progress labels on for the loop.
                    m_BatchStatus.EnableLabels(true);

                    /// Clear Operation Status
                    string strStatusReady = AppDesktop.m_MessageResourceMgr.GetString(
                        "StatusBarReady", AppDesktop.m_ci);

                    // Read once before the loop. It is not used later in this method.
                    string sHoldLibCode = m_App.m_UserInfo.HoldLibCode;

                    // Stops when the batch is aborted or bRetVal turns false.
                    for (int i = 0; i < hits.Data.Count && bRetVal != false && m_batchMain.AbortBatch == false; i++)
                    {
                        // Lets UI events run between labels, so an abort request is seen at the
                        // next check.
                        Application.DoEvents();
                        Cursor.Current = Cursors.WaitCursor;

                        try
                        {
                            // Zero-based counter, as in the export loops.
                            m_BatchStatus.UpdateXofX(i, hits.Data.Count);
                            scItems = (StringCollection)hits.Data[i];
                            // One-based position. A return of 0 or less, or a null record, is a
                            // read error.
                            int retCode = m_App.m_LocalDbUI.GetItem(hits, i + 1, out m_sNote, out catRec);

                            batchTran.sControlNum = "0";
                            // Reset so a success on the previous record cannot carry over.
                            bLabelSuccess = false;

                            batchTran.Transaction = UtilityLib.Utility.FinalActions.Labels;
                            // Each pass starts from NotProcessed with an empty error, so a record
                            // whose column 15 is not ready is reported as not processed.
                            batchTran.Result = BatchTranResult.NotProcessed;
                            batchTran.sError = "";
                            batchTran.sControlNum = "0";
                            // Only a record read successfully reaches the call number check,
                            // SaveActionStatus and the entry fields.
                            if (retCode > 0 && catRec != null)
                            {
                                /// Only if Labels processing selected, actually perform the labels
                                if (scItems[iIndexUploadFlag] == strStatusReady)
                                {
                                    /// We do a check on callnumber to find out if we have any labels to print
                                    if (catRec != null)
                                    {
                                        // A record without a call number is not printed and is
                                        // reported with the no-call-number message.
                                        bLabelSuccess = catRec.HasCallnumber();
                                        if (bLabelSuccess)
                                        {
                                            /// Call the manager to initialize the label printing.  It will initilize the 
                                            /// label printer if neccessary.
                                            m_App.StartLabelBatch();
                                        }
                                    }
                                    // bRetVal is true on every pass that reaches here, given the
                                    // loop condition.
                                    if (bRetVal)
                                    {
                                        batchTran.nSavefileNum = catRec.SavefileNumber;
                                        // Label entries use GetVELTARIXNumber for the control
                                        // number, like the bib export entries.
                                        batchTran.sControlNum = catRec.GetVELTARIXNumber().ToString();
                                        batchTran.sTitle = catRec.GetRecordTitleWithDiacritics();
                                        batchTran.nNewSavefileNum = catRec.SavefileNumber;

                                        if (bLabelSuccess)
                                        {
                                            // Get SF batch labels input parameters
                                            BatchLabels batchLabelParams = new BatchLabels();
                                            // Returns false when the record has no stored label
                                            // settings. The defaults below then apply.
                                            bool bLabelParams = m_App.m_LocalDbUI.GetBatchLabelsInfo(
                                                catRec, out batchLabelParams);

                                            // use the new batch label print parameters if they are present
                                            if (batchLabelParams.nCopies < 1)
                                            {
                                                batchLabelParams.nCopies = 1;
                                            }
                                            // Defaults used when no label settings are stored: one
                                            // copy, with empty prefixes and number ranges.
                                            int iCopies = 1;
                                            String sPrefix1 = "";
                                            String sNos1 = "";
                                            String sPrefix2 = "";
                                            String sNos2 = "";
                                            // Takes the stored copies, constants and number lists
                                            // only when GetBatchLabelsInfo returned true.
                                            if (bLabelParams)
                                            {
                                                iCopies = batchLabelParams.nCopies;
                                                sPrefix1 = batchLabelParams.sConstant1;
                                                sNos1 = batchLabelParams.sNumbers1;
                                                sPrefix2 = batchLabelParams.sConstant2;
                                                sNos2 = batchLabelParams.sNumbers2;
                                            }

                                            // The print result replaces the call number check
                                            // result, so a record with a call number whose print
                                            // fails ends as a failure.
                                            bLabelSuccess = catRec.PrintLabel(m_App.m_BatchLabelPrinter,
                                                sPrefix1, sPrefix2, sNos1, sNos2, iCopies, autostamps,
                                                m_App.m_Options.TagOnPocketLabel);
                                        }
                                        /// Output the internal ID from the catRecord to get the savedId number in the 
                                        /// output text box.
                                        /// The second number is total number of labels printed
                                        try
                                        {
                                            // The formatted text is built inside its own try and
                                            // then discarded.
                                            string msg = string.Format("#={0}, {1}, {2}",
                                                batchTran.nSavefileNum, batchTran.sTitle,
                                                bLabelSuccess);
                                        }
                                        catch
                                        {
                                        }
                                        // Success marks the label status and the entry, and makes
                                        // the method return true.
                                        if (bLabelSuccess)
                                        {
                                            catRec.LabelStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                                            batchTran.Result = BatchTranResult.UploadSuccess;
                                            bRet = true;
                                        }
                                        else
                                        {
                                            // The failure text is the no-call-number message,
                                            // whether the call number check failed or the print
                                            // itself failed.
                                            batchTran.sError =
                                                AppDesktop.m_MessageResourceMgr.GetString("strNoCallNumberMsg", AppDesktop.m_ci);
                                            catRec.LabelStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                                            batchTran.Result = BatchTranResult.FatalError;
                                        }
                                    }
                                }
                                // Saves only the label action status, not the whole record. The
                                // LabelStatus set above is passed explicitly.
                                m_App.m_LocalDbUI.SaveActionStatus(localDB, catRec,
                                    UtilityLib.Utility.FinalActions.Labels,
                                    catRec.LabelStatus, out m_sNote);
                            }
                            else
                            {
                                /// Error occurred reading record
                                batchTran.Result = BatchTranResult.FatalError;
                                // Read failure text from GetItem becomes the entry's error.
                                batchTran.sError = m_sNote;
                            }

                            // The entry is saved for each hit that does not throw, including
                            // records whose label flag was not ready.
                            localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);

                            // Unlocks the record read by GetItem. catRec is not checked for null
                            // first.
                            m_App.m_LocalDbUI.UnlockRecord(localDB, catRec, out m_sNote);
                        }
                        catch (Exception ex)
                        {
                            // The exception is shown and the loop continues. No entry is written
                            // for this hit.
                            Utility.DisplayExceptionMsg(ex, m_App, m_App.AppName);
                        }
                        // Normal cursor between records.
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                {
                    // With no flagged records, a single entry carries the no-labels message.
                    BatchTranReportInfo batchTran = new BatchTranReportInfo();
                    batchTran.Transaction = UtilityLib.Utility.FinalActions.Labels;
                    batchTran.Result = BatchTranResult.FatalError;
                    batchTran.sControlNum = " ";
                    batchTran.sError = AppDesktop.m_MessageResourceMgr.GetString(
                        "BatchNoLabelsToProcessMsg", AppDesktop.m_ci);
                    // The only entry in the label report in this case.
                    localDB.m_LocalFile.SaveBatchTranReportInfo(batchTran);
                }

                // Labels off before the report closes.
                m_BatchStatus.EnableLabels(false);
                // Closes the label report with the summary gathered above.
                localDB.m_LocalFile.FinishReport(exportReport);

                // Called even when no record started a label batch, because it runs whenever the
                // guard passes.
                m_App.EndLabelBatch();  // closes the label printer and shuts it down
            }
            // True if at least one label printed; false otherwise or when the guard skipped the
            // work.
            return bRet;
        }

        ////////////////////////////////////
        /// Process the current record to export to a local file
        private bool ExportRecord(LocalDB localDB, CatRecord exportRec, ref StringCollection scValErrors )
        {
            // False unless the record validates, its data is produced, and the export handler
            // accepts it.
            bool bRet = false;

            if (m_App.m_Options == null || m_App.m_HostSession == null ||
                m_App.m_FinalActions == null || m_App.m_FinalActions.AppExportHandler == null)
            {
                // Without options, a host session, final actions or an export handler, nothing is
                // validated or exported, and scValErrors is left as passed in.
                return bRet;
            }

            // Receives the note from SaveActionStatus. It is not returned to the caller.
            String sNote = "";
            // A null record or an aborted batch returns false without touching the error
            // collection.
            if (exportRec != null && m_batchMain.AbortBatch == false)
            {
                // Replaced below by the export validation level from the options that matches the
                // record type.
                validationLevel valLevel = validationLevel.NoSubstitutions;
                // Bib and authority records each use their own configured validation level for
                // export.
                if (exportRec.IsBibRecord()) {
                    valLevel = m_App.m_Options.ValLevelBibExport;
                } else {
                    valLevel = m_App.m_Options.ValLevelAuthExport;
                }

                // save the current validation status and make sure it is unchanged by this process
                Utility.ActionsStatus prevValidationStatus = exportRec.ValidateStatus;

                /// save the validation status output in this text box
                short nValStatus = m_App.m_HostSession.Validate(valLevel, ref exportRec,
                    false, out scValErrors);

                // Restores the status saved above.
                exportRec.ValidateStatus = prevValidationStatus;

                // A validation failure marks the export as failed without producing data.
                // SaveActionStatus below is then skipped, so the status is not saved to the local
                // file here.
                if (nValStatus != 0)
                {
                    exportRec.ExportStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                }
                // Do the export!!
                // apply crosswalk if needed
                else
                {
                    // Stays null if the crosswalk fails, which skips the export and the status
                    // save.
                    byte[] exportData = null;
                    // Bib records for any standard other than MARC 21 are converted by the
                    // crosswalk. Authority records and MARC 21 bib records use GetExportData.
                    if (exportRec.IsBibRecord() && m_App.m_Options.BibExportStandard != "MARC 21")
                    {
                        // The two true flags are passed to CrosswalkRecord as they stand. Its
                        // reply carries a status, the converted records and an error text.
                        Remoting.RemoteResponse rr = m_App.CrosswalkRecord(exportRec, m_App.m_Options.BibExportStandard, true, true);

                        // A null reply leaves exportData null, so the record is neither exported
                        // nor given a saved status.
                        if (rr != null)
                        {
                            // Accepted only when the reply succeeded and holds exactly one
                            // converted record. Zero or several records count as a crosswalk
                            // error.
                            if (rr.status == Remoting.RemoteResponse.Status.SUCCESS &&
                                rr.crosswalkResponse != null &&
                                rr.crosswalkResponse.records != null &&
                                ((Array)rr.crosswalkResponse.records).Length == 1)
                            {
                                // The single converted record is used as the export bytes.
                                exportData = (byte[])((Array)rr.crosswalkResponse.records).GetValue(0);

                                // Starts the export session that EndDCExport in ProcessExports
                                // closes. This happens only on the crosswalk path.
                                m_App.m_FinalActions.StartDCExport();
                            }
                            else
                            {   /// error in Z39.50 crosswalk plugin
                                // A new collection holding only the crosswalk error replaces the
                                // validation output, so the caller reports this error.
                                scValErrors = new StringCollection();
                                scValErrors.Add(rr.sError);
                            }
                        }
                    }
                    else
                    {   /// MARC 21
                        // MARC 21 bib records and all authority records are turned into export
                        // bytes by the record manager.
                        exportData = m_App.m_RecordManager.GetExportData(exportRec);
                    }
                    if (exportData != null)
                    {
                        // The common export handler writes the bytes to the connection configured
                        // in DoActions.
                        bool bExportedOK = (
                               m_App.m_FinalActions.AppExportHandler.Export(
                               exportData));  // use common export method to pick up other record syntaxes
                        if (bExportedOK)
                        {
                            exportRec.ExportStatus = UtilityLib.Utility.ActionsStatus.SUCCESS;
                            // When logged on, the export is reported to the host for billing.
                            // Otherwise the record is written out by SaveExportData.
                            if (m_App.LoggedOn)
                            {
                                /// bill the client for the export
                                if (m_App.m_HostSession != null)
                                {
                                    // Only authority records are marked with FinalActionPerformed
                                    // after billing.
                                    m_App.m_HostSession.ReportExportBilling(exportRec, false);
                                    if (exportRec.IsAuthRecord())
                                    {
                                        exportRec.FinalActionPerformed = true;
                                    }
                                }
                            }
                            /// if not logged on, copy the record to the export directory - longhand
                            else if (m_App.m_LocalDbUI != null)
                            {
                                // Saves the record's export data locally when there is no host
                                // session to report to.
                                m_App.m_LocalDbUI.SaveExportData(exportRec, false);
                            }
                            // True is returned only after the handler accepted the data, whichever
                            // follow-up path ran.
                            bRet = true;
                        }
                        else
                        {
                            // A handler failure sets the status to failure. The status is still
                            // saved below.
                            exportRec.ExportStatus = UtilityLib.Utility.ActionsStatus.FAILURE;
                        }
                        // Saves the export status for any record whose data was produced, whether
                        // the handler accepted it or not.
                        m_App.m_LocalDbUI.SaveActionStatus(localDB, exportRec,
                            UtilityLib.Utility.FinalActions.Export, exportRec.ExportStatus, out sNote);
                    }

                }
            }
            // True only when the export succeeded.
            return bRet;
        }

        //////////////////////////////////////
        /// This process will handle building the query based on 
        /// the batch actions parameter package
        private void BuildAuthActionsQuery(bool bOnlineActions, bool bExports,
            out string[] saIndexList, out string[] saTermList, out string[] saOperatorList)
        {
            // Position of the next term to fill. It also indexes the operator that joins it to the
            // previous term.
            int iIndex = 0;
            // Number of terms in the query, which sets the array sizes.
            int iCount = 0;

            saIndexList = null;
            saTermList = null;
            // All three outputs stay null when neither flag is set.
            saOperatorList = null;

            // need 3 entries : +
            //					1 - replace/remove
            //					1 - submit
            //					1 - upgload
            /// 
            if (bOnlineActions)
            {
                // Three online terms: add to authority file, submit and replace.
                iCount = 3;
            }

            // need 1 entry : +
            //					1 - export
            if (bExports)
            {
                // The export term adds one. For example, both flags give 4 terms and 3 operators.
                iCount++;
            }

            if (iCount > 0)
            {
                // Every pair of terms is joined with OR, so a record matching any one action flag
                // is returned.
                String strOperatorWord = "OR";
                // Every term searches the same index, the authority file's ActionFlags index, by
                // its name.
                string sActionField = AuthLocalFile.m_SearchIndexList.ActionFlags.ToString();
                saIndexList = new string[iCount];
                saTermList = new string[iCount];
                // For n terms there are n minus 1 operators. For example, 1 term gives an empty
                // operator array.
                saOperatorList = new string[iCount - 1];    /// because operators are only needed between terms

                if (bOnlineActions)
                {
                    /// Add to authority file batch actions
                    saIndexList[iIndex] = sActionField;
                    // The term is the enum value's name, which must match what the action flags
                    // index holds.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum.AddToAFReadyToProcess.ToString();
                    // The first term has no operator before it. Each later term writes its OR into
                    // the slot iIndex minus 1.
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;

                    /// Submit auth local file batch actions
                    saIndexList[iIndex] = sActionField;
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum.SubmitReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;

                    /// Remove/Replace auth local file batch actions
                    saIndexList[iIndex] = sActionField;
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum.ReplaceReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    // After the three online terms iIndex is 3, so a following export term is
                    // joined by operator slot 2.
                    iIndex++;
                }

                if (bExports)
                {
                    /// Export auth local file batch actions
                    saIndexList[iIndex] = sActionField;
                    // With exports only, this is term 0 and no operator is written.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum.ExportReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;
                }
            }
            // The arrays are returned through the out parameters.
            return;
        }

        //////////////////////////////////////
        /// This process will handle building the query based on 
        /// the batch actions parameter package for the BIB file
        private void BuildBibActionsQuery(bool bOnlineActions, bool bExports, bool bLabelPrint,
            out string[] saIndexList, out string[] saTermList, out string[] saOperatorList)
        {
            // Next term slot; the previous operator slot is iIndex minus 1.
            int iIndex = 0;
            // Total number of terms, which sizes the index and term arrays.
            int iCount = 0;

            saIndexList = null;
            saTermList = null;
            // All outputs stay null when no flag is set.
            saOperatorList = null;

            // need 5 entries : +
            //					1 - dele
            //					1 - replace/remove
            //					1 - submit
            //					1 - produce
            //					1 - upgload
            /// 
            if (bOnlineActions)
            {
                // Five online terms: delete holdings, upload, submit, replace and produce.
                iCount = 5;
            }

            // need 1 entry : +
            //					1 - export
            if (bExports)
            {
                // Adds the export term. For example, online plus exports gives 6 terms and 5
                // operators.
                iCount++;
            }

            // need 1 entry : +
            //					1 - print label
            if (bLabelPrint)
            {
                // Adds the print label term. For example, all three flags give 7 terms joined by 6
                // ORs.
                iCount++;
            }

            if (iCount > 0)
            {
                // Terms are joined with OR so a record with any one requested flag is found.
                string strOperatorWord = "OR";
                // Every term searches the bib file's ActionFlags index, by its name.
                string sActionField = BibLocalFile.m_SearchIndexList.ActionFlags.ToString();
                saIndexList = new string[iCount];
                saTermList = new string[iCount];
                // For n terms, n minus 1 operator slots.
                saOperatorList = new string[iCount - 1];    /// because operators are only needed between terms

                if (bOnlineActions)
                {
                    /// Delete bib local file
                    saIndexList[iIndex] = sActionField;
                    // The term is the enum value's name for delete holdings. As the first term, it
                    // gets no operator.
                    saTermList[iIndex] =
                        UtilityLib.Utility.actionStatusEnum.DelHoldReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;

                    /// Upgrade bib local file
                    saIndexList[iIndex] = sActionField;
                    // The upload term is the second, so it writes the OR in operator slot 0.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum
                        .UploadReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;

                    /// Submit bib local file batch actions
                    saIndexList[iIndex] = sActionField;
                    // Third term, joined by operator slot 1.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum
                        .SubmitReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;

                    /// Remove/Replace bib local file batch actions
                    saIndexList[iIndex] = sActionField;
                    // Fourth term, joined by operator slot 2.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum
                        .ReplaceReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;

                    /// Produce bib local file batch actions
                    saIndexList[iIndex] = sActionField;
                    // Fifth term, joined by operator slot 3. iIndex ends at 5 after it.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum
                        .ProduceReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;
                }

                if (bExports)
                {
                    /// Export bib local file batch actions
                    saIndexList[iIndex] = sActionField;
                    // Follows the online terms if present, otherwise it is term 0 with no
                    // operator.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum
                        .ExportReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;
                }
                if (bLabelPrint)
                {
                    /// Print label only bib local file batch actions
                    saIndexList[iIndex] = sActionField;
                    // Always the last term. With labels alone it is term 0, as in ProcessLabels.
                    saTermList[iIndex] = UtilityLib.Utility.actionStatusEnum
                        .PrintLabelReadyToProcess.ToString();
                    if (iIndex > 0)
                    {
                        saOperatorList[iIndex - 1] = strOperatorWord;
                    }
                    iIndex++;
                }
            }
            // Results are returned through the out parameters.
            return;
        }

        /////////////////////////////////
        /// Collapse the error collection into a single string that can fit in
        /// the error box. 
        private string CollapseToSingleString( StringCollection scValErrors )
        {            
            // Each message is followed by a period and two spaces. For example, "A" and "B" become
            // "A.  B.  ".
            System.Text.StringBuilder sbErrors = new System.Text.StringBuilder();
            // An empty collection gives an empty string. A null collection would make the foreach
            // throw.
            foreach (string errMsg in scValErrors)
            {
                sbErrors.Append(errMsg);
                sbErrors.Append(".  ");
            }

            // The joined text keeps a trailing period and spaces after the last message.
            return sbErrors.ToString();
        }
	}
}
