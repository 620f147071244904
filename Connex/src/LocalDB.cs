using System;
using System.Collections;
using System.Collections.Specialized;
using System.Windows.Forms;
using DataLib;
using CatRecordLib;
using ConnexionUISchema;
using MacroEventLib;

namespace Connex
{
	/// <summary>
	/// Base of the local save-file databases (bibliographic, authority and their constant data).
	/// </summary>
	internal abstract class LocalDB
	{
		protected AppDesktop m_App;
		/// <summary>
		/// The open local file.
		/// </summary>
		internal LocalFile m_LocalFile;
		/// <summary>
		/// Path of the default local file.
		/// </summary>
		internal string m_sCurrentDefault;

		public LocalDB(AppDesktop app)
		{
			m_App = app;
		}

		/// <summary>
		/// Path of the default local file.
		/// </summary>
		internal string CurrentDefault
		{
			get { return m_sCurrentDefault; }
		}

		/// <summary>
		/// Kind of list the searches of this database open.
		/// </summary>
		internal abstract HitList.ListType ListType { get; }

		/// <summary>
		/// Kind of the records of this database.
		/// </summary>
		internal abstract Db.Type DatabaseType { get; }

		/// <summary>
		/// Message keys of the headings of the list columns, in the order of CreateListRow.
		/// </summary>
		protected abstract string[] ListHeadingKeys { get; }

		/// <summary>
		/// The texts shown in the list columns for a record of the file; the save file number
		/// comes first.
		/// </summary>
		protected abstract StringCollection CreateListRow(LocalRecord localRec);

		/// <summary>
		/// The search indexes a user searches the file by.
		/// </summary>
		internal abstract string[] SearchIndexes { get; }

		/// <summary>
		/// The names of an enum of search indexes, but ActionFlags, which only the batch uses.
		/// </summary>
		protected static string[] GetSearchIndexes(Type indexList)
		{
			ArrayList alIndexes = new ArrayList(Enum.GetNames(indexList));
			alIndexes.Remove("ActionFlags");
			return (string[])alIndexes.ToArray(typeof(string));
		}

		/// <summary>
		/// The search indexes of the constant data files.
		/// </summary>
		protected static readonly string[] m_saCDSearchIndexes = new string[] { "CDName", "MyStatus", "Format", "SaveFileNumber" };

		/// <summary>
		/// A new, closed local file of the kind of this database.
		/// </summary>
		internal abstract LocalFile CreateLocalFile();

		/// <summary>
		/// Searches the open local file. 'hits' holds one row per record found (none when the
		/// search fails or finds nothing; the messages say so when bDisplayMessages is true).
		/// </summary>
		internal void Search(string[] saIndexList, string[] saTermList, string[] saOperatorList, string sOrder,
			bool bDisplayMessages, out HitList hits)
		{
			StringCollection scHeadings = new StringCollection();
			foreach (string sKey in ListHeadingKeys)
			{
				scHeadings.Add(AppDesktop.m_MessageResourceMgr.GetString(sKey, AppDesktop.m_ci));
			}
			string sQuery = "";
			for (int i = 0; saIndexList != null && saTermList != null && i < saIndexList.Length && i < saTermList.Length; i++)
			{
				sQuery += ((i > 0 && saOperatorList != null && saOperatorList.Length >= i) ? " " + saOperatorList[i - 1] + " " : "")
					+ GetIndexText(saIndexList[i]) + ": " + saTermList[i];
			}
			LocalHitList localHits = new LocalHitList(ListType, DatabaseType, m_LocalFile, scHeadings, sQuery);
			hits = localHits;

			ArrayList alRecords;
			Db.Status status = m_LocalFile.Search(saIndexList, saTermList, saOperatorList, sOrder, out alRecords);
			if (status != Db.Status.OK)
			{
				if (bDisplayMessages)
				{
					LocalDBUI.DisplayError(status);
				}
				return;
			}
			foreach (LocalRecord localRec in alRecords)
			{
				// a value the record lacks shows as an empty cell
				StringCollection scRow = CreateListRow(localRec);
				for (int i = 0; i < scRow.Count; i++)
				{
					if (scRow[i] == null)
					{
						scRow[i] = "";
					}
				}
				localHits.AddItem(scRow);
			}
			if (localHits.Count == 0 && bDisplayMessages)
			{
				MessageBox.Show(m_App, AppDesktop.m_MessageResourceMgr.GetString("LocalSearchNoHits", AppDesktop.m_ci), m_App.AppName);
			}
		}

		/// <summary>
		/// Takes the export data of the open local file, one row per exported record (null when
		/// there is none): 4 columns in a bibliographic file, 3 in an authority file.
		/// </summary>
		internal void GetExportData(out string[,] sExportData)
		{
			sExportData = m_LocalFile.GetExportData(m_LocalFile.FileType == LocalFileBase.Type.BIB ? 4 : 3);
		}

		/// <summary>
		/// Opens 'sDefaultFile' as the default local file, creating it when it does not exist;
		/// false when it can't be opened (then there is no default file).
		/// </summary>
		internal virtual bool Initialize(string sDefaultFile)
		{
			bool bSuccess = false;
			m_sCurrentDefault = null;
			if (m_LocalFile != null && sDefaultFile != null && sDefaultFile != "")
			{
				if (m_LocalFile.Open(sDefaultFile, true, false) == Db.Status.OK)
				{
					m_sCurrentDefault = m_LocalFile.FileName;
					bSuccess = true;
				}
			}
			return bSuccess;
		}

		/// <summary>
		/// Takes the default constant data of the open file into the user info; only the constant
		/// data databases have one, the others give false.
		/// </summary>
		internal virtual bool SwitchCDDefault()
		{
			return false;
		}

		internal abstract Db.Status SaveRecord(CatRecord record, out CatRecord returnRec, out int nSaveFileNum);

		internal abstract CatRecord CreateCatRecord(LocalRecord localRec);

		internal abstract void SaveNewDefaultToDialogSettings(string sNewDefault);

		/// <summary>
		/// Counts the records of the local file at 'filePath' by status; false (after the
		/// message) when it is not a local file of this kind.
		/// </summary>
		internal virtual bool GetStatistics(string filePath, out byStatusSingle[] bySingle, out Db.byStatusDouble[] byDouble, out int nRecordCount)
		{
			Db.Status status = Db.Status.ERROR;
			bySingle = null;
			byDouble = null;
			nRecordCount = 0;

			LocalFile tempLocalFile = OpenLocalFile(filePath);
			if (tempLocalFile != null)
			{
				status = tempLocalFile.GetStatistics(out bySingle, out byDouble);
				nRecordCount = tempLocalFile.RecordCount;
				tempLocalFile.Close();
				if (status != Db.Status.OK)
				{
					LocalDBUI.DisplayError(status);
				}
			}
			return status == Db.Status.OK;
		}

		/// <summary>
		/// Closes the lists of this database and, if bCloseRecords, its record windows.
		/// </summary>
		internal virtual void CloseListsAndRecords(bool bCloseRecords)
		{
			if (bCloseRecords)
			{
				m_App.m_RecordManager.CloseLocalFileWindows(DatabaseType);
			}
			m_App.m_ListManager.CloseLists(ListType);
		}

		/// <summary>
		/// Writes the search 'query' of this database into a macro step.
		/// </summary>
		internal abstract void AssembleSearchMacroCookie(ref MacroCookie cookie, LocalQuery query);

		/// <summary>
		/// Stores batch search keys in the local file at 'sFilePath'.
		/// </summary>
		internal virtual bool SetBatchSearchInfo(string sFilePath, Db.BatchSearchInfo info)
		{
			Db.Status status = Db.Status.ERROR;
			LocalFile tempLocalFile = OpenLocalFile(sFilePath);
			if (tempLocalFile != null)
			{
				status = tempLocalFile.SetBatchSearchInfo(info);
				tempLocalFile.Close();
				if (status != Db.Status.OK)
				{
					LocalDBUI.DisplayError(status);
				}
			}
			return status == Db.Status.OK;
		}

		/// <summary>
		/// Reads the batch search keys of the local file at 'sFilePath'.
		/// </summary>
		internal virtual bool GetBatchSearchInfo(string sFilePath, out Db.BatchSearchInfo info)
		{
			Db.Status status = Db.Status.ERROR;
			info = null;
			LocalFile tempLocalFile = OpenLocalFile(sFilePath);
			if (tempLocalFile != null)
			{
				status = tempLocalFile.GetBatchSearchInfo(out info);
				tempLocalFile.Close();
				if (status != Db.Status.OK)
				{
					LocalDBUI.DisplayError(status);
				}
			}
			return status == Db.Status.OK;
		}

		/// <summary>
		/// Keeps the export of 'record' in the open file, to be reported to the host at the next
		/// logon: its number, import value and institution symbol.
		/// </summary>
		internal virtual Db.Status SaveExportData(CatRecord record)
		{
			Db.Status status = Db.Status.ERROR;
			if (record != null && m_LocalFile != null)
			{
				status = m_LocalFile.SaveExportData(record.GetVELTARIXNumber().ToString(), record.ImportValue, record.InstSymbol, null);
			}
			return status;
		}

		/// <summary>
		/// Makes the local file at 'sFilePath' the open default file of this database, created
		/// when it does not exist, and stores it in the dialog settings. The lists and record
		/// windows of the file open before are closed first. False (after the message) when the
		/// file can't be opened as a file of this kind; the file open before stays open then.
		/// </summary>
		internal virtual bool SetDefault(string sFilePath)
		{
			LocalFile newFile = CreateLocalFile();
			Db.Status status = newFile.Open(sFilePath, true, false);
			if (status != Db.Status.OK)
			{
				LocalDBUI.DisplayError(status);
				return false;
			}
			CloseListsAndRecords(true);
			if (m_LocalFile != null)
			{
				m_LocalFile.Close();
			}
			m_LocalFile = newFile;
			m_sCurrentDefault = newFile.FileName;
			SaveNewDefaultToDialogSettings(m_sCurrentDefault);
			SwitchCDDefault();
			return true;
		}

		/// <summary>
		/// Opens the local file of this kind at 'sFilePath' apart from the default one; null
		/// (after the message) when it can't be opened.
		/// </summary>
		internal LocalFile OpenLocalFile(string sFilePath)
		{
			LocalFile tempLocalFile = CreateLocalFile();
			Db.Status status = tempLocalFile.Open(sFilePath, false, false);
			if (status != Db.Status.OK)
			{
				LocalDBUI.DisplayError(status);
				return null;
			}
			return tempLocalFile;
		}

		/// <summary>
		/// The name of a search index as the user reads it.
		/// </summary>
		internal static string GetIndexText(string sIndex)
		{
			string sText = DialogStrings.ResourceManager.GetString(sIndex == "CDName" ? "Name" : sIndex, AppDesktop.m_ci);
			return (sText == null) ? sIndex : sText;
		}

		/// <summary>
		/// Display text of an action status kept by name, as the lists show it.
		/// </summary>
		protected static string GetActionStatusText(string sStatus)
		{
			return UtilityLib.Utility.GetStatusName((UtilityLib.Utility.ActionsStatus)ParseEnum(
				typeof(UtilityLib.Utility.ActionsStatus), sStatus, UtilityLib.Utility.ActionsStatus.None));
		}

		/// <summary>
		/// Display text of a workflow status kept by name.
		/// </summary>
		protected static string GetWorkflowStatusText(string sStatus)
		{
			return LocalDBUI.GetStatusText("WorkflowStatus", sStatus);
		}

		/// <summary>
		/// Text of a date kept in a row, empty when it has none.
		/// </summary>
		protected static string GetDateText(DateTime dt)
		{
			return dt == DateTime.MinValue ? "" : dt.ToString("g", AppDesktop.m_ci);
		}

		/// <summary>
		/// The value of the enum 'type' named 'sName' (case ignored); 'oDefault' when the name is
		/// empty or names none.
		/// </summary>
		internal static object ParseEnum(Type type, string sName, object oDefault)
		{
			if (sName != null && sName != "")
			{
				try
				{
					return Enum.Parse(type, sName, true);
				}
				catch (ArgumentException)
				{
				}
			}
			return oDefault;
		}

		/// <summary>
		/// Display name of a record format kept by name.
		/// </summary>
		protected static string GetFormatText(string sFormat)
		{
			object oType = ParseEnum(typeof(UtilityLib.Utility.RecordMediaType), sFormat, null);
			return (oType == null) ? sFormat : UtilityLib.Utility.GetFormatName((UtilityLib.Utility.RecordMediaType)oType);
		}

		/// <summary>
		/// The list columns of a constant data record: save file number, name, format, My Status
		/// and the time of its first save.
		/// </summary>
		protected static StringCollection CreateCDListRow(LocalCDRecord rec)
		{
			StringCollection scRow = new StringCollection();
			scRow.Add(rec.ID.ToString());
			scRow.Add(rec.Name);
			scRow.Add(GetFormatText(rec.m_sFormat));
			scRow.Add(rec.MyStatus);
			scRow.Add(GetDateText(rec.DateSaved));
			return scRow;
		}
	}
}
