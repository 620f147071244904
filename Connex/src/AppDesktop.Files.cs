using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using CatRecordLib;
using ConnexionUISchema;
using DataLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// The institution's online files of the main window: searching the online save file and
	/// constant data, the status of the save file, and the online constant data applied to the
	/// active record or made the default.
	/// </summary>
	internal partial class AppDesktop
	{
		// The indexes of the online file searches: the DialogStrings key of each and its label.
		private static readonly string[,] m_saBibSaveFileIndexes = new string[,]
		{
			{"KWIndexKW:", "kw:"}, {"KWIndexTI:", "ti:"}, {"KWIndexAU:", "au:"}, {"KWIndexNO:", "no:"},
			{"SaveFileNumber", "sf:"}, {"MyStatus", "ms:"}, {"WorkflowStatus", "ws:"}
		};
		private static readonly string[,] m_saAuthSaveFileIndexes = new string[,]
		{
			{"AuthSearchKeyword", "kw:"}, {"AuthSearchPersonalNames", "pn:"}, {"AuthSearchLCCN", "ln:"},
			{"SaveFileNumber", "sf:"}, {"WorkflowStatus", "ws:"}
		};
		private static readonly string[,] m_saConstantDataIndexes = new string[,]
		{
			{"Name", "nm:"}, {"KWIndexKW:", "kw:"}, {"MyStatus", "ms:"}
		};

		/// <summary>
		/// Asks for a search of an online file and shows what it finds.
		/// </summary>
		private void SearchOnlineFile(ToolStripMenuItem menu, string sSection, databaseId nDatabaseId, string[,] saIndexes)
		{
			HostSearchDlg dlg = new HostSearchDlg(this, menu.Text.Replace("&", ""), sSection, saIndexes);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				SearchHost(nDatabaseId, dlg.Query, false);
			}
		}

		/// <summary>
		/// Shows the number of save file records of each status; the status chosen lists its
		/// records.
		/// </summary>
		private void ShowByOnlineSaveFileStatus(databaseId nDatabaseId)
		{
			byStatusSingle[] bySingle;
			byStatusDouble byDouble;
			if (!m_HostSession.ShowByStatus(nDatabaseId, true, out bySingle, out byDouble))
			{
				return;
			}
			using (OnlineFileStatusDlg dlg = new OnlineFileStatusDlg(bySingle, byDouble))
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					SearchHost(nDatabaseId, dlg.Query, false);
				}
			}
		}

		/// <summary>
		/// The name of the user's default online constant data of bibliographic or authority
		/// records; after saying so, null when there is none.
		/// </summary>
		private string GetDefaultOnlineCDName(bool bAuth)
		{
			string sName = bAuth ? m_UserInfo.DefaultAuthConstantDataName : m_UserInfo.DefaultBibConstantDataName;
			if (String.IsNullOrEmpty(sName))
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("OnlineNoDefaultCD", m_ci), AppName);
				return null;
			}
			return sName;
		}

		/// <summary>
		/// Opens the default online constant data record in a window.
		/// </summary>
		private void ShowDefaultOnlineConstantData(bool bAuth)
		{
			string sName = GetDefaultOnlineCDName(bAuth);
			if (sName != null)
			{
				SearchHost(bAuth ? databaseId.authExtended : databaseId.extended, "nm=" + sName, false);
			}
		}

		/// <summary>
		/// Reads the online constant data record of that name, without showing it; null (the
		/// host's message shown) when the institution has none.
		/// </summary>
		private CatRecord GetOnlineCD(bool bAuth, string sName)
		{
			HostQuery hostQuery = new HostQuery();
			hostQuery.InitializeCommandLine("nm=" + sName);
			CatRecord cdRec;
			HitList hitList = null;
			StringCollection scErrList = null;
			m_HostSession.Search(bAuth ? databaseId.authExtended : databaseId.extended, hostQuery, false, true, true, false,
				out cdRec, ref hitList, ref scErrList);
			return cdRec;
		}

		/// <summary>
		/// Applies an online constant data record to the active record by the rule of the
		/// user's default online constant data.
		/// </summary>
		private void ApplyOnlineCD(CatRecord cdRec)
		{
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			if (rec == null || cdRec == null || rec.IsAuthRecord() != cdRec.IsAuthRecord())
			{
				return;
			}
			if (rec.IsAuthRecord())
			{
				m_RecordManager.ApplyAuthCD((AuthRecord)rec, (AuthCDRecord)cdRec, m_UserInfo.ApplyAuthConstantDataRule);
			}
			else
			{
				m_RecordManager.ApplyBibCD((BibRecord)rec, (BibCDRecord)cdRec, m_UserInfo.ApplyBibConstantDataRule);
			}
		}

		/// <summary>
		/// Asks the name of an online constant data record and applies it to the active record.
		/// </summary>
		private void ApplyOnlineCDByName()
		{
			bool bAuth = m_RecordManager.GetActiveRecord().IsAuthRecord();
			HostSearchDlg dlg = new HostSearchDlg(this, EditConstantDataOnlineApplyByNameMenu.Text.Replace("&", ""),
				"ApplyOnlineCDByNameDlg", new string[,] { { "Name", "nm=" } });
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				ApplyOnlineCD(GetOnlineCD(bAuth, dlg.Term));
			}
		}

		/// <summary>
		/// Applies the constant data record of the current row of the open online constant data
		/// list of the active record's kind.
		/// </summary>
		private void ApplyOnlineCDFromList()
		{
			HitList.ListType eType = m_RecordManager.GetActiveRecord().IsAuthRecord() ? HitList.ListType.AuthConstantData : HitList.ListType.BibConstantData;
			ListLib.ListBase list = m_ListManager.GetList(eType);
			HitList hitList = m_ListManager.GetHitList(eType);
			if (list == null || hitList == null || !hitList.IsOnlineList() || list.RowCount == 0)
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("OnlineNoCDList", m_ci), AppName);
				return;
			}
			CatRecord cdRec;
			m_HostSession.GetItem(hitList, list.GetSearchIndex(list.CurrentRow), list.CurrentRow + 1, list.RowCount, false, true, out cdRec);
			ApplyOnlineCD(cdRec);
		}

		/// <summary>
		/// Saves a constant data record online (asking its name when it has none).
		/// </summary>
		private bool SaveOnlineCD(CatRecord rec, bool bSetAsDefault)
		{
			return rec.IsAuthRecord()
				? m_HostSession.SaveOnlineAuthCDRecord(bSetAsDefault, m_UserInfo.ApplyAuthConstantDataRule, false, true, rec)
				: m_HostSession.SaveOnlineBibCDRecord(bSetAsDefault, m_UserInfo.ApplyBibConstantDataRule, false, true, rec);
		}

		/// <summary>
		/// Makes the active constant data record the user's default online constant data: one not
		/// online yet is saved online as the default.
		/// </summary>
		private void SetOnlineCDAsDefault()
		{
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			if (!rec.IsOnline())
			{
				SaveOnlineCD(rec, true);
				return;
			}
			using (ConstantDataPromptForApplyFields dlg = new ConstantDataPromptForApplyFields(this))
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					if (rec.IsAuthRecord())
					{
						m_HostSession.SetAsDefaultAuthCDRecord(dlg.FieldsToApply, true);
					}
					else
					{
						m_HostSession.SetAsDefaultBibCDRecord(dlg.FieldsToApply, true);
					}
				}
			}
		}
		/// <summary>
		/// Shows the record as the host reads it (its CDF, the XML of its schema record) in a
		/// window beside it.
		/// </summary>
		private void DumpCDF(CatRecord rec)
		{
			object schemaRecord = (rec == null) ? null : m_RecordManager.GetSchemaObjectFromCatRecord(rec, false);
			if (schemaRecord == null)
			{
				return;
			}
			StringWriter writer = new StringWriter();
			new XmlSerializer(schemaRecord.GetType()).Serialize(writer, schemaRecord);
			StringCollection scLines = new StringCollection();
			scLines.AddRange(writer.ToString().Replace("\r", "").Split('\n'));
			ErrorMessageDlg dlg = new ErrorMessageDlg(this, scLines);
			dlg.Text = VELTARIXDumpCDFMenu.Text.Replace("&", "") + ": " + rec.GetControlNumber();
			dlg.MdiParent = this;
			dlg.Show();
		}
		/// <summary>
		/// The list of the linked records of a merge; after saying so, null when none is open.
		/// </summary>
		private OnlineLinkedBibsList GetLinkedBibsList()
		{
			OnlineLinkedBibsList list = (OnlineLinkedBibsList)m_ListManager.GetHitList(HitList.ListType.OnlineLinkedBibsWindow);
			if (list == null)
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("MergeNoLinkedList", m_ci), AppName);
			}
			return list;
		}
		// the dialog settings section of ECS cataloging: the statuses ingested records take
		private const string ECS_SECTION = "ECSCataloging";

		/// <summary>
		/// The My Status of ingested records (ECS Cataloging > Options).
		/// </summary>
		private string EcsMyStatus
		{
			get
			{
				string sMyStatus = "ECS";
				m_DialogSettings.GetSetting(ECS_SECTION, "MyStatus", ref sMyStatus);
				return sMyStatus;
			}
		}

		/// <summary>
		/// The workflow status of ingested records (ECS Cataloging > Options).
		/// </summary>
		private Utility.WorkflowStatus EcsWorkflowStatus
		{
			get
			{
				int nStatus = (int)Utility.WorkflowStatus.EnumNew;
				m_DialogSettings.GetSetting(ECS_SECTION, "WorkflowStatus", ref nStatus);
				return (Utility.WorkflowStatus)nStatus;
			}
		}

		/// <summary>
		/// Asks the My Status and workflow status ingested records take.
		/// </summary>
		private void SetEcsOptions()
		{
			using (MyStatusDlg dlg = new MyStatusDlg(EcsMyStatus, EcsWorkflowStatus))
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					m_DialogSettings.SaveSetting(ECS_SECTION, "MyStatus", dlg.MyStatus);
					m_DialogSettings.SaveSetting(ECS_SECTION, "WorkflowStatus", (int)dlg.WorkflowStatus);
				}
			}
		}

		/// <summary>
		/// Ingests the records of a MARC 21 file chosen: each becomes a record of the default
		/// local bibliographic save file, with the statuses of the ECS options.
		/// </summary>
		private void IngestEcsRecords()
		{
			string sFile;
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Title = ECSCatalogingIngestRecordsMenu.Text.Replace("&", "");
				dlg.InitialDirectory = AppDataPath;
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				sFile = dlg.FileName;
			}
			byte[] abFile;
			try
			{
				abFile = File.ReadAllBytes(sFile);
			}
			catch (IOException e)
			{
				MessageBox.Show(this, e.Message, AppName);
				return;
			}
			InitRecordManager();
			int nIngested = 0;
			foreach (byte[] abRecord in SplitMarcRecords(abFile))
			{
				CatRecord rec = ReadFileRecord(abRecord, EcsMyStatus, true);
				if (rec == null)
				{
					continue;
				}
				CatRecord savedRec;
				int nSaveFileNum;
				rec.WorkflowStatus = EcsWorkflowStatus;
				if (m_LocalDbUI.m_LocalDBBib.SaveRecord(rec, out savedRec, out nSaveFileNum) == Db.Status.OK)
				{
					nIngested++;
				}
			}
			MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString("EcsIngested", m_ci), nIngested), AppName);
		}

		/// <summary>
		/// Returns the ingested records (those of the default local bibliographic save file with
		/// the My Status of the ECS options) to the online save file; each one saved online
		/// leaves the local file.
		/// </summary>
		private void ReturnEcsRecords()
		{
			LocalDB localDB = m_LocalDbUI.m_LocalDBBib;
			HitList hits;
			localDB.Search(new string[] { "MyStatus" }, new string[] { EcsMyStatus }, null, null, true, out hits);
			int nReturned = 0;
			for (int i = 1; i <= hits.Count; i++)
			{
				string sNote;
				CatRecord rec;
				int nSaveFileNum = m_LocalDbUI.GetItem(hits, i, out sNote, out rec);
				if (nSaveFileNum > 0 && rec.MyStatus == EcsMyStatus
					&& m_HostSession.SaveOnline(rec, false) != -1 && localDB.m_LocalFile.Delete(nSaveFileNum) == Db.Status.OK)
				{
					nReturned++;
				}
			}
			if (hits.Count > 0)
			{
				MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString("EcsReturned", m_ci), nReturned), AppName);
			}
		}
	}
}
