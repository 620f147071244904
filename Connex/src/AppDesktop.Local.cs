using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using MacroEventLib;
using Remoting;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// The jobs of the local files: search, status, constant data, delete, copy and move, my
	/// status, import and export.
	/// </summary>
	internal partial class AppDesktop
	{
		/// <summary>
		/// Searches the default file of 'localDB' with the local search dialog (and records the
		/// search in a macro being recorded); one record found opens, several open a list.
		/// </summary>
		private void SearchLocalFile(LocalDB localDB)
		{
			using (LocalSearchDlg dlg = new LocalSearchDlg(localDB.SearchIndexes, localDB.CurrentDefault))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				if (m_Oml != null && m_Oml.Recording == 1 && m_MacroEvent != null)
				{
					LocalQuery query = new LocalQuery();
					query.CommandLine = dlg.CommandLine;
					MacroCookie cookie = new MacroCookie("Search", null);
					localDB.AssembleSearchMacroCookie(ref cookie, query);
					m_MacroEvent(this, new MacroEventArgs(cookie));
				}
				HitList hits;
				Cursor = Cursors.WaitCursor;
				localDB.Search(dlg.Indexes, dlg.Terms, dlg.Operators, dlg.Indexes[0], true, out hits);
				Cursor = Cursors.Default;
				ShowLocalHits(hits);
			}
		}

		/// <summary>
		/// Opens the one record of a local search, or the list of several.
		/// </summary>
		private void ShowLocalHits(HitList hits)
		{
			if (hits.Count == 1)
			{
				m_LocalDbUI.GetItem(hits, 1, 1, true);
			}
			else if (hits.Count > 1)
			{
				m_ListManager.OpenList(hits, m_HostSession, true);
			}
		}

		/// <summary>
		/// Counts the records of the default file of 'localDB' by status; the status chosen lists
		/// its records.
		/// </summary>
		private void ShowByLocalSaveFileStatus(LocalDB localDB)
		{
			using (LocalFileStatusDlg dlg = new LocalFileStatusDlg(localDB, localDB.CurrentDefault, true))
			{
				if (!dlg.Loaded || dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				HitList hits;
				localDB.Search(new string[] { dlg.StatusIndex }, new string[] { dlg.Status }, null, null, true, out hits);
				ShowLocalHits(hits);
			}
		}

		/// <summary>
		/// The name of the default local constant data of bibliographic or authority records.
		/// </summary>
		private string GetDefaultLocalCDName(bool bAuth)
		{
			return bAuth ? m_UserInfo.DefaultLocalAuthConstantDataName : m_UserInfo.DefaultLocalBibConstantDataName;
		}

		/// <summary>
		/// Reads the default local constant data of bibliographic or authority records; null,
		/// after saying so, when there is none.
		/// </summary>
		private CatRecord GetDefaultLocalCD(bool bAuth)
		{
			string sName = GetDefaultLocalCDName(bAuth);
			CatRecord cdRec = null;
			if (sName == null || sName == "")
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("LocalNoDefaultCD", m_ci), AppName);
			}
			else
			{
				m_LocalDbUI.GetCDRecord(bAuth ? LocalFileBase.Type.AUTH_CD : LocalFileBase.Type.BIB_CD, sName, out cdRec, true);
			}
			return cdRec;
		}

		/// <summary>
		/// Opens the default local constant data record in a window.
		/// </summary>
		private void ShowDefaultLocalConstantData(bool bAuth)
		{
			CatRecord cdRec = GetDefaultLocalCD(bAuth);
			if (cdRec != null)
			{
				InitRecordManager();
				m_RecordManager.AddRecord(cdRec);
			}
		}

		/// <summary>
		/// Applies a local constant data record to the active record by the rule of the user's
		/// default local constant data.
		/// </summary>
		private void ApplyLocalCD(CatRecord cdRec)
		{
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			if (rec == null || cdRec == null || rec.IsAuthRecord() != cdRec.IsAuthRecord())
			{
				return;
			}
			if (rec.IsAuthRecord())
			{
				m_RecordManager.ApplyAuthCD((AuthRecord)rec, (AuthCDRecord)cdRec, m_UserInfo.ApplyLocalAuthConstantDataRule);
			}
			else
			{
				m_RecordManager.ApplyBibCD((BibRecord)rec, (BibCDRecord)cdRec, m_UserInfo.ApplyLocalBibConstantDataRule);
			}
		}

		/// <summary>
		/// Applies the local constant data record chosen by name from the local constant data
		/// file of the active record's kind.
		/// </summary>
		private void ApplyLocalCDByName()
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			LocalDB localDB = rec.IsAuthRecord() ? m_LocalDbUI.m_LocalDBAuthCD : (LocalDB)m_LocalDbUI.m_LocalDBBibCD;
			HitList hits;
			localDB.Search(new string[] { "CDName" }, new string[] { "" }, null, "CDName", false, out hits);
			ArrayList alNames = new ArrayList();
			foreach (System.Collections.Specialized.StringCollection scRow in hits.Data)
			{
				alNames.Add(scRow[1]);
			}
			using (LocalCDChooseDlg dlg = new LocalCDChooseDlg(alNames))
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					CatRecord cdRec;
					m_LocalDbUI.GetCDRecord(localDB.m_LocalFile.FileType, dlg.CDName, out cdRec, true);
					ApplyLocalCD(cdRec);
				}
			}
		}

		/// <summary>
		/// Applies the constant data record of the row chosen in the open local constant data
		/// list of the active record's kind.
		/// </summary>
		private void ApplyLocalCDFromList()
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			LocalDB localDB = rec.IsAuthRecord() ? m_LocalDbUI.m_LocalDBAuthCD : (LocalDB)m_LocalDbUI.m_LocalDBBibCD;
			ListLib.ListBase list = m_ListManager.GetList(localDB.ListType);
			HitList hits = m_ListManager.GetHitList(localDB.ListType);
			if (list == null || hits == null || list.RowCount == 0)
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("LocalNoCDList", m_ci), AppName);
				return;
			}
			string sNote;
			CatRecord cdRec;
			if (m_LocalDbUI.GetItem(hits, list.GetSearchIndex(list.CurrentRow), out sNote, out cdRec) > 0)
			{
				ApplyLocalCD(cdRec);
			}
		}

		/// <summary>
		/// Makes the active constant data record the default of its local file, saving it there
		/// first when it is not saved yet.
		/// </summary>
		private void SetLocalCDAsDefault()
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			LocalDB localDB = m_LocalDbUI.GetLocalDB(rec);
			if (!rec.IsSavedLocally() || rec.LocalFilePath != localDB.CurrentDefault)
			{
				m_FinalActions.SaveToLocalFile(true, false, true, false);
				return;
			}
			Utility.ApplyConstantDataFields eRule;
			if (m_FinalActions.AskApplyRule(out eRule))
			{
				localDB.m_LocalFile.SetDefaultCDInfo(rec.CDName, (int)eRule);
				localDB.SwitchCDDefault();
			}
		}

		/// <summary>
		/// The local file a saved local record is kept in: the default file of its kind, or that
		/// file opened apart (bOpened then true, and the caller closes it).
		/// </summary>
		private LocalFile GetRecordLocalFile(CatRecord rec, out bool bOpened)
		{
			LocalDB localDB = m_LocalDbUI.GetLocalDB(rec);
			bOpened = false;
			if (rec.LocalFilePath == null || rec.LocalFilePath == localDB.CurrentDefault)
			{
				return localDB.m_LocalFile;
			}
			bOpened = true;
			return localDB.OpenLocalFile(rec.LocalFilePath);
		}

		/// <summary>
		/// Takes a deleted or moved record out of its list and closes its window.
		/// </summary>
		private void RemoveLocalRecord(CatRecord rec)
		{
			LocalDB localDB = m_LocalDbUI.GetLocalDB(rec);
			ListLib.ListBase list = m_ListManager.GetList(localDB.ListType);
			if (list != null && rec.HitListType == (int)localDB.ListType && m_ListManager.SelectListItem(rec.HitListType, rec.HitListIndex))
			{
				list.DeleteCurrentRow();
				list.Refresh();
			}
			m_RecordManager.RemoveRecordNoSavedPrompt(rec);
		}

		/// <summary>
		/// Deletes the active record from its local file, when the user agrees.
		/// </summary>
		private void DeleteLocalRecord(CatRecord rec)
		{
			if (MessageBox.Show(this, m_MessageResourceMgr.GetString("LocalDeleteConfirm", m_ci), AppName,
				MessageBoxButtons.YesNo) != DialogResult.Yes)
			{
				return;
			}
			bool bOpened;
			LocalFile file = GetRecordLocalFile(rec, out bOpened);
			if (file == null)
			{
				return;
			}
			Db.Status status = file.Delete(rec.SavefileNumber);
			if (bOpened)
			{
				file.Close();
			}
			if (status != Db.Status.OK)
			{
				LocalDBUI.DisplayError(status);
				return;
			}
			RemoveLocalRecord(rec);
		}

		/// <summary>
		/// Copies the active record, as its local file keeps it, into another local file of its
		/// kind (created when it does not exist); bMove deletes it from its own file afterwards.
		/// </summary>
		private void CopyOrMoveLocalRecord(bool bMove)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec.IsOnline() || !rec.IsSavedLocally())
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("LocalRecordNotSaved", m_ci), AppName);
				return;
			}
			string sTitle = bMove ? "Move Records" : DialogStrings.ResourceManager.GetString("LFCopyMoveDlgCopyTitle", m_ci);
			using (LFCopyMoveDlg dlg = new LFCopyMoveDlg(sTitle, AppDataPath))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				LocalDB localDB = m_LocalDbUI.GetLocalDB(rec);
				bool bOpened;
				LocalFile source = GetRecordLocalFile(rec, out bOpened);
				if (source == null)
				{
					return;
				}
				LocalFile dest = localDB.CreateLocalFile();
				Db.Status status = dest.Open(dlg.FilePath, true, false);
				LocalRecord row = source.GetRecord(rec.SavefileNumber);
				int nNewNumber = 0;
				if (status == Db.Status.OK && row != null && Path.GetFullPath(dlg.FilePath) != source.FileName)
				{
					row.ID = 0;
					row.Displayed = false;
					status = dest.Save(row, out nNewNumber);
					if (status == Db.Status.OK && bMove)
					{
						status = source.Delete(rec.SavefileNumber);
					}
				}
				else
				{
					status = Db.Status.ERROR;
				}
				dest.Close();
				if (bOpened)
				{
					source.Close();
				}
				if (status != Db.Status.OK)
				{
					LocalDBUI.DisplayError(status);
					return;
				}
				if (bMove)
				{
					RemoveLocalRecord(rec);
				}
				MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString("LocalRecordCopied", m_ci), dlg.FilePath, nNewNumber), AppName);
			}
		}

		/// <summary>
		/// Sets the My Status and workflow status of the active record; a record of a local file
		/// is saved there with them, one of the online save file is saved online.
		/// </summary>
		private void SetRecordStatus()
		{
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			using (MyStatusDlg dlg = new MyStatusDlg(rec.MyStatus, rec.WorkflowStatus))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				rec.MyStatus = dlg.MyStatus;
				rec.WorkflowStatus = dlg.WorkflowStatus;
				if (!rec.IsOnline() && rec.IsSavedLocally())
				{
					bool bOpened;
					LocalFile file = GetRecordLocalFile(rec, out bOpened);
					LocalDB localDB = m_LocalDbUI.GetLocalDB(rec);
					LocalFile defaultFile = localDB.m_LocalFile;
					string sNote = "";
					if (file != null)
					{
						// the record is saved in its own file
						localDB.m_LocalFile = file;
						m_LocalDbUI.SaveRecord(localDB, rec, out sNote);
						localDB.m_LocalFile = defaultFile;
						if (bOpened)
						{
							file.Close();
						}
					}
					if (sNote != "")
					{
						MessageBox.Show(this, sNote, AppName);
						return;
					}
				}
				else if (rec.IsOnline() && rec.IsSavefileRecord())
				{
					m_HostSession.SaveOnline(rec, true);
				}
				if (rec.HitListType >= 0 && m_ListManager.GetList((HitList.ListType)rec.HitListType) != null)
				{
					m_ListManager.SetMyStatus(rec.MyStatus, rec.HitListIndex, true);
					m_ListManager.UpdateWorkflowstatus(rec.WorkflowStatus, rec.HitListIndex, true);
				}
				StatusMyStatus.Text = rec.MyStatus;
			}
		}

		/// <summary>
		/// Imports the records of a MARC 21 file into the default local files (bibliographic
		/// and authority), with the import options the dialog gives; tells how many of each.
		/// </summary>
		internal void ImportLocalFile(ImportDlg dlg)
		{
			byte[] abFile;
			try
			{
				abFile = File.ReadAllBytes(dlg.ImportFile);
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message, AppName);
				return;
			}
			InitRecordManager();
			CatRecord bibCD = null;
			CatRecord authCD = null;
			if (dlg.ApplyBibCD && GetDefaultLocalCDName(false) != "")
			{
				m_LocalDbUI.GetCDRecord(LocalFileBase.Type.BIB_CD, GetDefaultLocalCDName(false), out bibCD, true);
			}
			if (dlg.ApplyAuthCD && GetDefaultLocalCDName(true) != "")
			{
				m_LocalDbUI.GetCDRecord(LocalFileBase.Type.AUTH_CD, GetDefaultLocalCDName(true), out authCD, true);
			}

			int nBib = 0;
			int nAuth = 0;
			Cursor = Cursors.WaitCursor;
			foreach (byte[] abRecord in SplitMarcRecords(abFile))
			{
				CatRecord rec = ReadFileRecord(abRecord, dlg.BibMyStatus, false);
				if (rec == null)
				{
					continue;
				}
				rec.SourceStatus = Utility.SourceStatus.Import;
				if (rec.IsAuthRecord() && authCD != null)
				{
					((AuthRecord)rec).ApplyAuthCD((AuthCDRecord)authCD, m_UserInfo.ApplyLocalAuthConstantDataRule);
				}
				else if (!rec.IsAuthRecord() && bibCD != null)
				{
					((BibRecord)rec).ApplyBibCD((BibCDRecord)bibCD, m_UserInfo.ApplyLocalBibConstantDataRule);
				}
				LocalDB localDB = rec.IsAuthRecord() ? (LocalDB)m_LocalDbUI.m_LocalDBAuth : m_LocalDbUI.m_LocalDBBib;
				CatRecord returnRec;
				int nSaveFileNum;
				if (localDB.SaveRecord(rec, out returnRec, out nSaveFileNum) == Db.Status.OK)
				{
					if (rec.IsAuthRecord())
					{
						nAuth++;
					}
					else
					{
						nBib++;
					}
				}
			}
			Cursor = Cursors.Default;
			MessageBox.Show(this, m_MessageResourceMgr.GetString("AuthImported", m_ci) + " " + nAuth.ToString() + "\r\n" +
				m_MessageResourceMgr.GetString("BibImported", m_ci) + " " + nBib.ToString(), AppName);
		}

		/// <summary>
		/// The record of a piece of a MARC 21 file, for the import (or with bIngest the ECS
		/// ingest); a piece that is not MARC 21 is told and gives null.
		/// </summary>
		private CatRecord ReadFileRecord(byte[] abRecord, string sMyStatus, bool bIngest)
		{
			try
			{
				return bIngest ? m_RecordManager.CreateLocalIngestECSRecord(abRecord, sMyStatus)
					: m_RecordManager.CreateLocalImportRecord(abRecord, sMyStatus);
			}
			catch (Exception e)
			{
				MessageBox.Show(this, e.Message, AppName);
				return null;
			}
		}

		/// <summary>
		/// The records of a MARC 21 (ISO 2709) file: each ends with the record terminator;
		/// line ends between records are skipped.
		/// </summary>
		internal static ArrayList SplitMarcRecords(byte[] abFile)
		{
			ArrayList alRecords = new ArrayList();
			int nStart = 0;
			for (int i = 0; i < abFile.Length; i++)
			{
				if (abFile[i] == CatRecordUtil.RECORD_TERMINATOR)
				{
					while (nStart < i && (abFile[nStart] == '\r' || abFile[nStart] == '\n'))
					{
						nStart++;
					}
					byte[] abRecord = new byte[i + 1 - nStart];
					Array.Copy(abFile, nStart, abRecord, 0, abRecord.Length);
					alRecords.Add(abRecord);
					nStart = i + 1;
				}
			}
			return alRecords;
		}

		/// <summary>
		/// Exports the active record to the export destination of the options: in MARC 21 (by
		/// the host for an online record when logged on, else by the program), or in the
		/// bibliographic standard of the options through the crosswalk. The export is reported
		/// to the host, or kept in the local file to be reported at the next logon.
		/// </summary>
		private void ExportActiveRecord()
		{
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			byte[] abData = null;
			bool bCrosswalk = rec.IsBibRecord() && m_Options.BibExportStandard != OptionsLib.Options.m_sMARC21;
			m_FinalActions.AppExportHandler.SetExportParameters(m_Options.ExportConnectionName, ExportConnections);
			if (bCrosswalk)
			{
				RemoteResponse rr = CrosswalkRecord(rec, m_Options.BibExportStandard, true, true);
				if (rr == null)
				{
					return;
				}
				if (rr.status != RemoteResponse.Status.SUCCESS || rr.crosswalkResponse == null
					|| ((Array)rr.crosswalkResponse.records).Length != 1)
				{
					MessageBox.Show(this, rr.sError, AppName);
					return;
				}
				abData = (byte[])((Array)rr.crosswalkResponse.records).GetValue(0);
				m_FinalActions.StartDCExport();
			}
			else if (LoggedOn && rec.IsOnline())
			{
				m_HostSession.Export(true, out abData);
			}
			else
			{
				abData = m_RecordManager.GetExportData(rec);
			}
			if (abData == null)
			{
				return;
			}

			string sFile = m_FinalActions.AppExportHandler.ExportFile;
			bool bExported = m_FinalActions.AppExportHandler.Export(abData);
			m_FinalActions.EndDCExport();
			rec.ExportStatus = bExported ? Utility.ActionsStatus.COMPLETE : Utility.ActionsStatus.IsFailed;
			if (bExported)
			{
				if (LoggedOn)
				{
					m_HostSession.ReportExportBilling(rec, true);
				}
				else
				{
					m_LocalDbUI.SaveExportData(rec, true);
				}
			}
			MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString(bExported ? "ExportDone" : "ExportFailedMsg", m_ci), sFile), AppName);
		}
	}
}
