using System;
using DataLib;
using CatRecordLib;
using MacroEventLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// This class represents the local database for bibliographic constant data records.
	/// </summary>
	internal class LocalDBBibCD : LocalDB
	{
		public LocalDBBibCD(AppDesktop app) : base (app)
		{
			// Unlike LocalDBBib, this constructor has no null check, so a null app throws here.
			m_LocalFile = new BibCDLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		/// <summary>
		/// Message keys of the list columns.
		/// </summary>
		private static readonly string[] m_saListHeadingKeys = new string[]
		{
			"ListHeadingRecord", "ListHeadingName", "ListHeadingFormat", "ListHeadingMyStatus",
			"ListHeadingDateTimeAdded"
		};

		internal override HitList.ListType ListType
		{
			get { return HitList.ListType.CONTENTSCD; }
		}

		internal override string[] SearchIndexes
		{
			get { return m_saCDSearchIndexes; }
		}

		internal override Db.Type DatabaseType
		{
			get { return Db.Type.FILE_MANAGER_CD; }
		}

		protected override string[] ListHeadingKeys
		{
			get { return m_saListHeadingKeys; }
		}

		internal override LocalFile CreateLocalFile()
		{
			return new BibCDLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		protected override System.Collections.Specialized.StringCollection CreateListRow(LocalRecord localRec)
		{
			return CreateCDListRow((LocalCDRecord)localRec);
		}

		/// <summary>
		/// Saves the new default local file in the dialog settings.
		/// </summary>
		/// 
		/// <param name="sNewDefault">The path to the new default file.</param>
		internal override void SaveNewDefaultToDialogSettings(string sNewDefault)
		{
			m_App.m_DialogSettings.SaveSetting("LocalFileManagerDlg", "DefaultBibCDFile", sNewDefault);
		}

		/// <summary>
		/// Initializes the local DB with a default local file.
		/// </summary>
		/// 
		/// <param name="sDefaultFile">Name of the default local file.</param>
		internal override bool Initialize(string sDefaultFile)
		{
			bool bSuccess = base.Initialize(sDefaultFile);
			// Constant data defaults are loaded only after the base initialization succeeds; if
			// they cannot be read, the whole initialization reports failure.
			if(bSuccess && m_App != null && m_App.m_UserInfo != null)
			{
				string sCDName = null;
				int nCDRule = 0;
				if(m_LocalFile.GetDefaultCDInfo(out sCDName, out nCDRule) == Db.Status.OK)
				{
					m_App.m_UserInfo.DefaultLocalBibConstantDataName = sCDName;
					// The stored integer is cast to the enum without a range check.
					m_App.m_UserInfo.ApplyLocalBibConstantDataRule = (Utility.ApplyConstantDataFields)nCDRule;
				}
				else
				{
					bSuccess = false;
				}
			}
			return bSuccess;
		}

		/// <summary>
		/// Switches between Constant Data sets to the one set to the default.
		/// </summary>
		internal override bool SwitchCDDefault()
		{
			bool bSuccess = false;

			string sCDName = null;
			int nCDRule = 0;
			// Cleared before the read, so a failed read leaves no constant data default and the
			// rule DoNotAdd rather than the previous file's values.
			m_App.m_UserInfo.DefaultLocalBibConstantDataName = "";
			m_App.m_UserInfo.ApplyLocalBibConstantDataRule = Utility.ApplyConstantDataFields.DoNotAdd;
			if(m_LocalFile.GetDefaultCDInfo(out sCDName, out nCDRule) == Db.Status.OK)
			{
				m_App.m_UserInfo.DefaultLocalBibConstantDataName = sCDName;
				m_App.m_UserInfo.ApplyLocalBibConstantDataRule = (Utility.ApplyConstantDataFields)nCDRule;
				bSuccess = true;
			}
			
			return bSuccess;
		}

		/// <summary>
		/// Saves 'record' in the LocalFile.
		/// </summary>
		/// 
		/// <param name="record">A reference to a CatRecord to be saved.</param>
		/// <param name="returnRec">The saved record.</param>
		/// <param name="nSaveFileNum">A reference to the integer to hold the save file number.</param>
		internal override Db.Status SaveRecord(CatRecord record, out CatRecord returnRec, out int nSaveFileNum)
		{
			Db.Status status = Db.Status.ERROR;
			returnRec = null;
			nSaveFileNum = 0;
			if(record != null && m_LocalFile != null)
			{
				// Convert the CatRecord to a BibCDLocalRecord with an XML node.
				BibCDLocalRecord savedRecord = new BibCDLocalRecord(m_App, record);
				savedRecord.CreateXMLNodes();

				// Change the savedRecord into a LocalCDRecord
				LocalCDRecord saveRecord = new LocalCDRecord(savedRecord.SavefileNumber, savedRecord.OuterXml);
				saveRecord.MyStatus = savedRecord.MyStatus;
				saveRecord.Name = savedRecord.CDName;
				saveRecord.m_sFormat = savedRecord.GetRecordType().ToString();
				if(savedRecord.editor != null)
				{
					// Indicates record is opened.
					saveRecord.Displayed = true;
				}

				// Save the record
				status = m_LocalFile.Save(saveRecord, out nSaveFileNum);
				if(status == Db.Status.OK)
				{
					savedRecord.SavefileNumber = nSaveFileNum;
					savedRecord.LocalFilePath = m_sCurrentDefault;
					returnRec = savedRecord;
				}
					// Check for an existing name
				else if (status == Db.Status.DUPLICATE_NAME)
				{
					// On a duplicate name the caller's record loses its name, which forces a new
					// name to be chosen before the next save.
					record.CDName = "";
				}
			}
			return status;
		}

		/// <summary>
		/// Creates a CatRecord instance from a LocalCDRecord fetched from a document.
		/// </summary>
		/// 
		/// <param name="localRec">A reference to a LocalCDRecord instance to be converted into a CatRecord.</param>
		/// <returns>A reference to a new CatRecord instance.</returns>
		internal override CatRecord CreateCatRecord(LocalRecord localRec)
		{
			CatRecord record = null;
			if(localRec != null)
			{
				// Throws InvalidCastException if given any LocalRecord other than a LocalCDRecord.
				LocalCDRecord localCDRec = (LocalCDRecord)localRec;
				record = m_App.m_RecordManager.CreateBibRecordFromXMLData(Db.Type.FILE_MANAGER_CD, localRec.RecordXML, localCDRec.m_sFormat);
				if(record != null)
				{
					record.SavefileNumber = localCDRec.ID;
					record.MyStatus = localCDRec.MyStatus;
					record.CDName = localCDRec.Name;
				}
			}
			return record;
		}

		/// <summary>
		/// Close all the lists related to the local database.
		/// </summary>
		/// 
		/// <param name="bCloseRecords">A bool indicates whether or not closing records.</param>
		internal override void CloseListsAndRecords(bool bCloseRecords)
		{
			if(bCloseRecords)
			{
				m_App.m_RecordManager.CloseLocalFileWindows(Db.Type.FILE_MANAGER_CD);
			}
			m_App.m_ListManager.CloseAllLocalBibCDLists();
		}

		internal override void AssembleSearchMacroCookie(ref MacroCookie cookie, DataLib.LocalQuery query)
		{
			if(cookie != null && query != null)
			{
				// Use the macro cookies to pass local bib data except for the 'instance/template editor's
				// macro type.
				cookie.AddParameter("BC", MacroCookie.Type.PORTION);
				cookie.AddParameter(query.CommandLine, MacroCookie.Type.PORTION);
			}
		}
	}
}
