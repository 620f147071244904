using System;
using System.Collections.Specialized;
using DataLib;
using CatRecordLib;
using MacroEventLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// The local database for authority constant data records.
	/// </summary>
	internal class LocalDBAuthCD : LocalDB
	{
		/// <summary>
		/// Message keys of the list columns.
		/// </summary>
		private static readonly string[] m_saListHeadingKeys = new string[]
		{
			"ListHeadingRecord", "ListHeadingName", "ListHeadingFormat", "ListHeadingMyStatus",
			"ListHeadingDateTimeAdded"
		};

		public LocalDBAuthCD(AppDesktop app) : base (app)
		{
			m_LocalFile = new AuthCDLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		internal override HitList.ListType ListType
		{
			get { return HitList.ListType.SUMMARYCD; }
		}

		internal override string[] SearchIndexes
		{
			get { return m_saCDSearchIndexes; }
		}

		internal override Db.Type DatabaseType
		{
			get { return Db.Type.CD_Auth; }
		}

		protected override string[] ListHeadingKeys
		{
			get { return m_saListHeadingKeys; }
		}

		internal override LocalFile CreateLocalFile()
		{
			return new AuthCDLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		protected override StringCollection CreateListRow(LocalRecord localRec)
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
			m_App.m_DialogSettings.SaveSetting("LocalFileManagerDlg", "DefaultAuthCDFile", sNewDefault);
		}

		/// <summary>
		/// Initializes the local DB with a default local file, and takes the default authority
		/// constant data record of that file into the user info.
		/// </summary>
		/// 
		/// <param name="sDefaultFile">Name of the default local file.</param>
		internal override bool Initialize(string sDefaultFile)
		{
			bool bSuccess = base.Initialize(sDefaultFile);
			if (bSuccess && m_App != null && m_App.m_UserInfo != null)
			{
				bSuccess = SwitchCDDefault();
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
			// Cleared before the read, so a failed read leaves no constant data default.
			m_App.m_UserInfo.DefaultLocalAuthConstantDataName = "";
			m_App.m_UserInfo.ApplyLocalAuthConstantDataRule = Utility.ApplyConstantDataFields.DoNotAdd;
			if (m_LocalFile.GetDefaultCDInfo(out sCDName, out nCDRule) == Db.Status.OK)
			{
				m_App.m_UserInfo.DefaultLocalAuthConstantDataName = sCDName;
				m_App.m_UserInfo.ApplyLocalAuthConstantDataRule = (Utility.ApplyConstantDataFields)nCDRule;
				bSuccess = true;
			}

			return bSuccess;
		}

		/// <summary>
		/// Saves an authority constant data record in the local file under its name.
		/// </summary>
		internal override Db.Status SaveRecord(CatRecord record, out CatRecord returnRec, out int nSaveFileNum)
		{
			Db.Status status = Db.Status.ERROR;
			returnRec = null;
			nSaveFileNum = 0;
			if (record != null && m_LocalFile != null)
			{
				AuthCDLocalRecord savedRecord = new AuthCDLocalRecord(m_App, record);
				savedRecord.CreateXMLNodes();

				LocalCDRecord saveRecord = new LocalCDRecord(savedRecord.SavefileNumber, savedRecord.OuterXml);
				saveRecord.MyStatus = savedRecord.MyStatus;
				saveRecord.Name = savedRecord.CDName;
				saveRecord.m_sFormat = savedRecord.GetRecordType().ToString();
				if (savedRecord.editor != null)
				{
					saveRecord.Displayed = true;
				}

				status = m_LocalFile.Save(saveRecord, out nSaveFileNum);
				if (status == Db.Status.OK)
				{
					savedRecord.SavefileNumber = nSaveFileNum;
					savedRecord.LocalFilePath = m_sCurrentDefault;
					returnRec = savedRecord;
				}
				else if (status == Db.Status.DUPLICATE_NAME)
				{
					// the name is taken: a new one is asked for before the next save
					record.CDName = "";
				}
			}
			return status;
		}

		/// <summary>
		/// Creates an authority constant data record from a row of the local file.
		/// </summary>
		internal override CatRecord CreateCatRecord(LocalRecord localRec)
		{
			CatRecord record = null;
			LocalCDRecord localCDRec = localRec as LocalCDRecord;
			if (localCDRec != null)
			{
				record = m_App.m_RecordManager.CreateAuthRecordFromXMLData(Db.Type.CD_Auth, localCDRec.RecordXML);
				if (record != null)
				{
					record.SavefileNumber = localCDRec.ID;
					record.MyStatus = localCDRec.MyStatus;
					record.CDName = localCDRec.Name;
				}
			}
			return record;
		}

		internal override void AssembleSearchMacroCookie(ref MacroCookie cookie, LocalQuery query)
		{
			if (cookie != null && query != null)
			{
				cookie.AddParameter("AC", MacroCookie.Type.PORTION);
				cookie.AddParameter(query.CommandLine, MacroCookie.Type.PORTION);
			}
		}
	}
}
