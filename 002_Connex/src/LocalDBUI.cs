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
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the type of the local file at 'sFilePath'.
		/// </summary>
		internal LocalFileBase.Type GetFileType(string sFilePath)
		{
			return LocalFileBase.GetFileType(sFilePath);
		}

		/// <summary>
		/// Closes the lists and windows of the local databases.
		/// </summary>
		internal void CloseListsAndWindows(bool bSaveBib, bool bSaveAuth, bool bCloseBibCD, bool bCloseAuthCD, bool bCloseRecords)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Reads the record of row 'nIndex' of 'hits'; a positive return means it was read.
		/// </summary>
		internal int GetItem(HitList hits, int nIndex, out string sNote, out CatRecord catRec)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Opens the record at 'nSearchIndex' of a local list in an editor.
		/// </summary>
		internal long GetItem(HitList hitList, int nSearchIndex, int nIndex, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Reads the constant data record named from the local file of 'eType'.
		/// </summary>
		internal void GetCDRecord(LocalFileBase.Type eType, string sCDName, out CatRecord cdRecord, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Saves 'catRec' in the local file of 'localDB'.
		/// </summary>
		internal void SaveRecord(LocalDB localDB, CatRecord catRec, out string sNote)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Unlocks 'catRec' in the local file of 'localDB'.
		/// </summary>
		internal void UnlockRecord(LocalDB localDB, CatRecord catRec, out string sNote)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Saves the status of one final action of 'catRec'.
		/// </summary>
		internal void SaveActionStatus(LocalDB localDB, CatRecord catRec, Utility.FinalActions eAction,
			Utility.ActionsStatus eStatus, out string sNote)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the export data of the default bibliographic and authority files.
		/// </summary>
		internal void GetExportData(out string[,] asBibData, out string[,] asAuthData, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Saves the export data of 'catRec'.
		/// </summary>
		internal void SaveExportData(CatRecord catRec, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the alternate produce parameters stored with 'catRec'; false if none.
		/// </summary>
		internal bool GetBatchAltProduceInfo(CatRecord catRec, out BatchAltProduce batchAltProduce)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the label print parameters stored with 'catRec'; false if none.
		/// </summary>
		internal bool GetBatchLabelsInfo(CatRecord catRec, out BatchLabels batchLabels)
		{
			throw new NotImplementedException();
		}
	}
}
