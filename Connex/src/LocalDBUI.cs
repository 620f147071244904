using System;
using System.Windows.Forms;
using DataLib;
using CatRecordLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// The user interface side of the local databases: it holds the four local databases and
	/// reads and saves their records.
	/// </summary>
	internal class LocalDBUI
	{
		private AppDesktop m_App;
		/// <summary>
		/// The local bibliographic database.
		/// </summary>
		internal LocalDBBib m_LocalDBBib;
		/// <summary>
		/// The local authority database.
		/// </summary>
		internal LocalDBAuth m_LocalDBAuth;
		/// <summary>
		/// The local bibliographic constant data database.
		/// </summary>
		internal LocalDBBibCD m_LocalDBBibCD;
		/// <summary>
		/// The local authority constant data database.
		/// </summary>
		internal LocalDB m_LocalDBAuthCD;

		public LocalDBUI(AppDesktop app)
		{
			m_App = app;
			m_LocalDBBib = new LocalDBBib(app);
			m_LocalDBAuth = new LocalDBAuth(app);
			m_LocalDBBibCD = new LocalDBBibCD(app);
			m_LocalDBAuthCD = new LocalDBAuthCD(app);
		}

		/// <summary>
		/// Shows the error message of a local file status.
		/// </summary>
		internal static void DisplayError(Db.Status status)
		{
			string sKey = (status == Db.Status.DUPLICATE_NAME) ? "LocalFileDuplicateName" : "LocalFileError";
			MessageBox.Show(Client.app, AppDesktop.m_MessageResourceMgr.GetString(sKey, AppDesktop.m_ci), Client.app.AppName);
		}

		/// <summary>
		/// Display text of the kind of status a statistics row counts (the search index that
		/// finds its records): My Status, workflow, source or action status.
		/// </summary>
		internal static string GetStatusTypeText(string sIndex)
		{
			string sKey = (sIndex == "MyStatus" || sIndex == "WorkflowStatus" || sIndex == "SourceStatus") ? sIndex : "ActionStatus";
			return DialogStrings.ResourceManager.GetString(sKey, AppDesktop.m_ci);
		}

		/// <summary>
		/// Display text of a status value kept by name in a local file, for the status counted
		/// by the search index 'sIndex'.
		/// </summary>
		internal static string GetStatusText(string sIndex, string sStatus)
		{
			string sKey = null;
			switch (sIndex)
			{
				case "MyStatus":
					return sStatus;
				case "WorkflowStatus":
					object oStatus = LocalDB.ParseEnum(typeof(Utility.WorkflowStatus), sStatus, null);
					return (oStatus == null) ? sStatus : Utility.GetStatusName((Utility.WorkflowStatus)oStatus);
				case "SourceStatus":
					object oSource = LocalDB.ParseEnum(typeof(Utility.SourceStatus), sStatus, null);
					switch (oSource == null ? Utility.SourceStatus.Initial : (Utility.SourceStatus)oSource)
					{
						case Utility.SourceStatus.Import:
							sKey = "Imported";
							break;
						case Utility.SourceStatus.DeriveRecord:
							sKey = "Derived";
							break;
						case Utility.SourceStatus.EnumExtracted:
							sKey = "Extracted";
							break;
						case Utility.SourceStatus.Workform:
							sKey = "Workform";
							break;
					}
					break;
				default:
					// the action (the index without "Status") and its outcome
					object oAction = LocalDB.ParseEnum(typeof(Utility.ActionsStatus), sStatus, null);
					string sOutcome = "NotSet";
					if (oAction != null && (Utility.ActionsStatus)oAction == Utility.ActionsStatus.RUNNING)
					{
						sOutcome = "Ready";
					}
					else if (oAction != null && (Utility.ActionsStatus)oAction == Utility.ActionsStatus.COMPLETE)
					{
						sOutcome = "Completed";
					}
					else if (oAction != null && (Utility.ActionsStatus)oAction == Utility.ActionsStatus.IsFailed)
					{
						sOutcome = "Failed";
					}
					string sAction = sIndex.Replace("Status", "");
					sKey = (sAction == "AddToAF" ? "Add" : sAction) + sOutcome;
					break;
			}
			string sText = (sKey != null) ? DialogStrings.ResourceManager.GetString(sKey, AppDesktop.m_ci) : null;
			return (sText != null) ? sText : sStatus;
		}

		/// <summary>
		/// Gets the type of the local file at 'sFilePath'.
		/// </summary>
		internal LocalFileBase.Type GetFileType(string sFilePath)
		{
			return LocalFileBase.GetFileType(sFilePath);
		}

		/// <summary>
		/// The local database of the records of 'eType'; null for another kind.
		/// </summary>
		internal LocalDB GetLocalDB(LocalFileBase.Type eType)
		{
			switch (eType)
			{
				case LocalFileBase.Type.BIB:
					return m_LocalDBBib;
				case LocalFileBase.Type.AUTH:
					return m_LocalDBAuth;
				case LocalFileBase.Type.BIB_CD:
					return m_LocalDBBibCD;
				case LocalFileBase.Type.AUTH_CD:
					return m_LocalDBAuthCD;
			}
			return null;
		}

		/// <summary>
		/// The local database a record of the local files belongs to: its kind, and whether it is
		/// constant data.
		/// </summary>
		internal LocalDB GetLocalDB(CatRecord catRec)
		{
			if (catRec == null)
			{
				return null;
			}
			if (catRec.IsAuthRecord())
			{
				return catRec.IsConstantDataRecord() ? m_LocalDBAuthCD : (LocalDB)m_LocalDBAuth;
			}
			return catRec.IsConstantDataRecord() ? (LocalDB)m_LocalDBBibCD : m_LocalDBBib;
		}

		/// <summary>
		/// Closes the lists and windows of the local databases: those of the bibliographic and
		/// authority files when bSaveBib and bSaveAuth (their records are saved or dropped as the
		/// user answers), of the constant data files when bCloseBibCD and bCloseAuthCD; the record
		/// windows only when bCloseRecords.
		/// </summary>
		internal void CloseListsAndWindows(bool bSaveBib, bool bSaveAuth, bool bCloseBibCD, bool bCloseAuthCD, bool bCloseRecords)
		{
			if (bSaveBib)
			{
				m_LocalDBBib.CloseListsAndRecords(bCloseRecords);
			}
			if (bSaveAuth)
			{
				m_LocalDBAuth.CloseListsAndRecords(bCloseRecords);
			}
			if (bCloseBibCD)
			{
				m_LocalDBBibCD.CloseListsAndRecords(bCloseRecords);
			}
			if (bCloseAuthCD)
			{
				m_LocalDBAuthCD.CloseListsAndRecords(bCloseRecords);
			}
		}

		/// <summary>
		/// Reads the record of row 'nIndex' (1-based) of 'hits'; a positive return (its save file
		/// number) means it was read. Otherwise 'sNote' says why.
		/// </summary>
		internal int GetItem(HitList hits, int nIndex, out string sNote, out CatRecord catRec)
		{
			sNote = "";
			catRec = null;
			LocalHitList localHits = hits as LocalHitList;
			if (localHits == null || localHits.LocalFile == null)
			{
				sNote = AppDesktop.m_MessageResourceMgr.GetString("LocalFileError", AppDesktop.m_ci);
				return 0;
			}
			int nSaveFileNum = localHits.GetSaveFileNumber(nIndex - 1);
			LocalRecord localRec = localHits.LocalFile.GetRecord(nSaveFileNum);
			LocalDB localDB = GetLocalDB(localHits.LocalFile.FileType);
			if (localRec == null || localDB == null)
			{
				sNote = AppDesktop.m_MessageResourceMgr.GetString("LocalRecordNotFound", AppDesktop.m_ci);
				return 0;
			}
			m_App.InitRecordManager();
			catRec = localDB.CreateCatRecord(localRec);
			if (catRec == null)
			{
				sNote = AppDesktop.m_MessageResourceMgr.GetString("LocalRecordNotFound", AppDesktop.m_ci);
				return 0;
			}
			catRec.LocalFilePath = localHits.LocalFile.FileName;
			return nSaveFileNum;
		}

		/// <summary>
		/// Opens the record at 'nSearchIndex' (1-based) of a local list in an editor; 'nIndex' is
		/// its place in the list shown. Returns its save file number, 0 when it can't be read.
		/// </summary>
		internal long GetItem(HitList hitList, int nSearchIndex, int nIndex, bool bDisplayMessages)
		{
			string sNote;
			CatRecord catRec;
			int nSaveFileNum = GetItem(hitList, nSearchIndex, out sNote, out catRec);
			if (nSaveFileNum <= 0)
			{
				if (bDisplayMessages)
				{
					MessageBox.Show(m_App, sNote, m_App.AppName);
				}
				return 0;
			}
			catRec.HitListType = (int)hitList.Type;
			catRec.HitListIndex = nSearchIndex;
			catRec.ListIndex = nIndex;
			catRec.ListTotal = hitList.Count;
			m_App.m_RecordManager.AddRecord(catRec);
			return nSaveFileNum;
		}

		/// <summary>
		/// Reads the constant data record named from the local file of 'eType'; null when the
		/// file has none of that name.
		/// </summary>
		internal void GetCDRecord(LocalFileBase.Type eType, string sCDName, out CatRecord cdRecord, bool bDisplayMessages)
		{
			cdRecord = null;
			LocalDB localDB = GetLocalDB(eType);
			LocalCDRecord localRec = (localDB != null) ? localDB.m_LocalFile.GetCDRecord(sCDName) : null;
			if (localRec != null)
			{
				m_App.InitRecordManager();
				cdRecord = localDB.CreateCatRecord(localRec);
				if (cdRecord != null)
				{
					cdRecord.LocalFilePath = localDB.m_LocalFile.FileName;
				}
			}
			if (cdRecord == null && bDisplayMessages)
			{
				MessageBox.Show(m_App, AppDesktop.m_MessageResourceMgr.GetString("LocalCDNotFound", AppDesktop.m_ci) + " " + sCDName,
					m_App.AppName);
			}
		}

		/// <summary>
		/// Saves 'catRec' in the local file of 'localDB'; 'sNote' is empty on success, else the
		/// error. The record takes the save file number given.
		/// </summary>
		internal void SaveRecord(LocalDB localDB, CatRecord catRec, out string sNote)
		{
			sNote = "";
			CatRecord returnRec;
			int nSaveFileNum;
			Db.Status status = localDB.SaveRecord(catRec, out returnRec, out nSaveFileNum);
			if (status == Db.Status.OK)
			{
				catRec.SavefileNumber = nSaveFileNum;
				catRec.LocalFilePath = localDB.m_LocalFile.FileName;
			}
			else
			{
				sNote = AppDesktop.m_MessageResourceMgr.GetString(
					status == Db.Status.DUPLICATE_NAME ? "LocalFileDuplicateName" : "LocalFileError", AppDesktop.m_ci);
			}
		}

		/// <summary>
		/// Marks 'catRec' as no longer in use in the local file of 'localDB'.
		/// </summary>
		internal void UnlockRecord(LocalDB localDB, CatRecord catRec, out string sNote)
		{
			sNote = "";
			if (catRec == null || localDB.m_LocalFile.SetDisplayed(catRec.SavefileNumber, false) != Db.Status.OK)
			{
				sNote = AppDesktop.m_MessageResourceMgr.GetString("LocalRecordNotFound", AppDesktop.m_ci);
			}
		}

		/// <summary>
		/// Sets the status of one final action of 'catRec' and saves the record in the local file
		/// of 'localDB'.
		/// </summary>
		internal void SaveActionStatus(LocalDB localDB, CatRecord catRec, Utility.FinalActions eAction,
			Utility.ActionsStatus eStatus, out string sNote)
		{
			switch (eAction)
			{
				case Utility.FinalActions.VALIDATE:
					catRec.ValidateStatus = eStatus;
					break;
				case Utility.FinalActions.Update:
					catRec.UpdateHoldingsStatus = eStatus;
					break;
				case Utility.FinalActions.Produce:
					catRec.ProduceStatus = eStatus;
					break;
				case Utility.FinalActions.Labels:
					catRec.LabelStatus = eStatus;
					break;
				case Utility.FinalActions.Export:
					catRec.ExportStatus = eStatus;
					break;
				case Utility.FinalActions.DeleteHoldings:
					catRec.DeleteHoldingsStatus = eStatus;
					break;
				case Utility.FinalActions.Replace:
					catRec.ReplaceStatus = eStatus;
					break;
				case Utility.FinalActions.AddToAF:
					catRec.AddToAFStatus = eStatus;
					break;
				case Utility.FinalActions.Submit:
					catRec.SubmitStatus = eStatus;
					break;
			}
			SaveRecord(localDB, catRec, out sNote);
		}

		/// <summary>
		/// Takes the export data of the default bibliographic and authority files (null for a
		/// file without exports).
		/// </summary>
		internal void GetExportData(out string[,] asBibData, out string[,] asAuthData, bool bDisplayMessages)
		{
			m_LocalDBBib.GetExportData(out asBibData);
			m_LocalDBAuth.GetExportData(out asAuthData);
		}

		/// <summary>
		/// Keeps the export of 'catRec' in the default file of its kind, to be reported to the
		/// host at the next logon.
		/// </summary>
		internal void SaveExportData(CatRecord catRec, bool bDisplayMessages)
		{
			LocalDB localDB = catRec.IsAuthRecord() ? (LocalDB)m_LocalDBAuth : m_LocalDBBib;
			Db.Status status = localDB.SaveExportData(catRec);
			if (status != Db.Status.OK && bDisplayMessages)
			{
				DisplayError(status);
			}
		}

		/// <summary>
		/// Gets the alternate produce parameters stored with 'catRec'; false if none. No job of
		/// the program stores them with a local record, so there are none.
		/// </summary>
		internal bool GetBatchAltProduceInfo(CatRecord catRec, out BatchAltProduce batchAltProduce)
		{
			batchAltProduce = new BatchAltProduce();
			return false;
		}

		/// <summary>
		/// Gets the label print parameters stored with 'catRec'; false if none. No job of the
		/// program stores them with a local record, so there are none.
		/// </summary>
		internal bool GetBatchLabelsInfo(CatRecord catRec, out BatchLabels batchLabels)
		{
			batchLabels = new BatchLabels();
			return false;
		}
	}
}
