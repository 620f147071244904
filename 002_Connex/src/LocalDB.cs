using System;
using System.Collections;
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
	internal class LocalDB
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
		/// Searches the open local file.
		/// </summary>
		internal void Search(string[] saIndexList, string[] saTermList, string[] saOperatorList, string sOrder,
			bool bDisplayMessages, out HitList hits)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Gets the export data of the open local file, one row per exported record.
		/// </summary>
		internal void GetExportData(out string[,] sExportData)
		{
			throw new NotImplementedException();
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

		internal virtual bool SwitchCDDefault()
		{
			throw new NotImplementedException();
		}

		internal virtual Db.Status SaveRecord(CatRecord record, out CatRecord returnRec, out int nSaveFileNum)
		{
			throw new NotImplementedException();
		}

		internal virtual CatRecord CreateCatRecord(LocalRecord localRec)
		{
			throw new NotImplementedException();
		}

		internal virtual void SaveNewDefaultToDialogSettings(string sNewDefault)
		{
			throw new NotImplementedException();
		}

		internal virtual bool GetStatistics(string filePath, out byStatusSingle[] bySingle, out Db.byStatusDouble[] byDouble, out int nRecordCount)
		{
			throw new NotImplementedException();
		}

		internal virtual void CloseListsAndRecords(bool bCloseRecords)
		{
			throw new NotImplementedException();
		}

		internal virtual void AssembleSearchMacroCookie(ref MacroCookie cookie, LocalQuery query)
		{
			throw new NotImplementedException();
		}

		internal virtual bool SetBatchSearchInfo(string sFilePath, Db.BatchSearchInfo info)
		{
			throw new NotImplementedException();
		}

		internal virtual bool GetBatchSearchInfo(string sFilePath, out Db.BatchSearchInfo info)
		{
			throw new NotImplementedException();
		}

		internal virtual Db.Status SaveExportData(CatRecord record)
		{
			throw new NotImplementedException();
		}
	}
}
