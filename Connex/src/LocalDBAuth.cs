/*
 * The authority-record variant of LocalDB. It supplies the list type, search indexes, database
 * type and list columns for authority records, and it converts between CatRecord and the
 * AuthLocalRecord rows in an AuthLocalFile. Saving copies the record into an AuthSFLocalRecord,
 * prepares it, and copies its heading, control number, codes and statuses into a row. The local
 * file then assigns the save file number. Loading reverses this: it rebuilds a record from the
 * row's XML and restores statuses stored as enum names.
 */
using System;
using System.Collections.Specialized;
using DataLib;
using CatRecordLib;
using MacroEventLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// The local database for authority records.
	/// </summary>
	internal class LocalDBAuth : LocalDB
	{
		/// <summary>
		/// Message keys of the list columns. The batch reads the action statuses by position:
		/// 8 add to authority file, 9 export, 10 replace, 12 submit.
		/// </summary>
		private static readonly string[] m_saListHeadingKeys = new string[]
		{
			"ListHeadingRecord", "ListHeadingMainEntry", "ListHeadingControlNumber", "ListHeadingMyStatus",
			"ListHeadingWorkflow", "ListHeadingDateTimeAdded", "ListHeadingModified", "ListHeadingCatalogingSource",
			"ListHeadingAdd", "ListHeadingExport", "ListHeadingReplace", "ListHeadingValidate", "ListHeadingSubmit"
		};

		public LocalDBAuth(AppDesktop app) : base (app)
		{
			// The same two arguments as in CreateLocalFile: the application's executable path and
			// the configured highest local record ID.
			m_LocalFile = new AuthLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		internal override HitList.ListType ListType
		{
			get { return HitList.ListType.ASFLIST; }
		}

		internal override string[] SearchIndexes
		{
			get { return GetSearchIndexes(typeof(AuthLocalFile.m_SearchIndexList)); }
		}

		internal override Db.Type DatabaseType
		{
			get { return Db.Type.SaveFile_Auth; }
		}

		protected override string[] ListHeadingKeys
		{
			get { return m_saListHeadingKeys; }
		}

		internal override LocalFile CreateLocalFile()
		{
			return new AuthLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		/// <summary>
		/// The cells must follow m_saListHeadingKeys one to one: ID, heading, control number, my
		/// status, workflow, added, modified, cataloging source, then the add, export, replace,
		/// validate and submit statuses at positions 8 to 12.
		/// </summary>
		protected override StringCollection CreateListRow(LocalRecord localRec)
		{
			AuthLocalRecord rec = (AuthLocalRecord)localRec;
			StringCollection scRow = new StringCollection();
			scRow.Add(rec.ID.ToString());
			scRow.Add(rec.Heading);
			scRow.Add(rec.ControlNumber);
			scRow.Add(rec.MyStatus);
			scRow.Add(GetWorkflowStatusText(rec.m_sWorkflowStatus));
			scRow.Add(GetDateText(rec.DateSaved));
			scRow.Add(GetDateText(rec.m_DateTimeResaved));
			scRow.Add(rec.MARCCode);
			scRow.Add(GetActionStatusText(rec.m_sAddToAFStatus));
			scRow.Add(GetActionStatusText(rec.m_sExportStatus));
			scRow.Add(GetActionStatusText(rec.m_sReplaceStatus));
			scRow.Add(GetActionStatusText(rec.m_sValidateStatus));
			scRow.Add(GetActionStatusText(rec.m_sSubmitStatus));
			return scRow;
		}

		/// <summary>
		/// Saves the new default local file in the dialog settings.
		/// </summary>
		/// 
		/// <param name="sNewDefault">The path to the new default file.</param>
		internal override void SaveNewDefaultToDialogSettings(string sNewDefault)
		{
			m_App.m_DialogSettings.SaveSetting("LocalFileManagerDlg", "DefaultAuthFile", sNewDefault);
		}

		/// <summary>
		/// Saves an authority record in the local file, which gives it its save file number.
		/// </summary>
		internal override Db.Status SaveRecord(CatRecord record, out CatRecord returnRec, out int nSaveFileNum)
		{
			// When record or m_LocalFile is null, the method returns ERROR with returnRec null and
			// nSaveFileNum 0.
			Db.Status status = Db.Status.ERROR;
			returnRec = null;
			nSaveFileNum = 0;
			if (record != null && m_LocalFile != null)
			{
				// The caller's record is not saved directly. A new AuthSFLocalRecord is built from
				// it, has empty subfields removed, receives the schema nodes, and is turned into
				// XML and parsed. Only after these steps are its values read into the row.
				AuthSFLocalRecord savedRecord = new AuthSFLocalRecord(m_App, record);
				savedRecord.RemoveEmptySubfields();
				record.TransferSchemaNodes(savedRecord);
				savedRecord.CreateXMLNodes();
				savedRecord.Parse();

				// Statuses are stored as enum names through ToString, which is what ParseEnum in
				// CreateCatRecord reads back.
				AuthLocalRecord saveRecord = new AuthLocalRecord(savedRecord.SavefileNumber, savedRecord.OuterXml);
				saveRecord.m_sFormat = savedRecord.GetRecordType().ToString();
				saveRecord.MyStatus = savedRecord.MyStatus;
				saveRecord.Heading = savedRecord.m_sLFHeading;
				saveRecord.HeadingWordList = savedRecord.m_sHeadingWordList;
				saveRecord.ControlNumber = savedRecord.m_sLFControlNum;
				saveRecord.MARCCode = savedRecord.m_sMARCCode;
				saveRecord.m_sWorkflowStatus = savedRecord.WorkflowStatus.ToString();
				saveRecord.m_sSourceStatus = savedRecord.SourceStatus.ToString();
				saveRecord.m_sImportValue = savedRecord.ImportValue;
				saveRecord.m_sInstSymbol = savedRecord.InstSymbol;
				saveRecord.m_sAddToAFStatus = savedRecord.AddToAFStatus.ToString();
				saveRecord.m_sExportStatus = savedRecord.ExportStatus.ToString();
				saveRecord.m_sReplaceStatus = savedRecord.ReplaceStatus.ToString();
				saveRecord.m_sSubmitStatus = savedRecord.SubmitStatus.ToString();
				saveRecord.m_sValidateStatus = savedRecord.ValidateStatus.ToString();
				saveRecord.SubmitInstCodes = savedRecord.SubmittedInsts;
				saveRecord.ReserveXML = savedRecord.ReserveXML;
				// a record saved before is stamped with the time of this save
				if (record.SavefileNumber > 0)
				{
					saveRecord.m_DateTimeResaved = DateTime.Now;
				}
				if (savedRecord.editor != null)
				{
					saveRecord.Displayed = true;
				}

				// The save file number comes from m_LocalFile.Save. Only on OK is it written into
				// the copy, along with the current default file path, and the copy returned; on
				// failure returnRec stays null.
				status = m_LocalFile.Save(saveRecord, out nSaveFileNum);
				if (status == Db.Status.OK)
				{
					savedRecord.SavefileNumber = nSaveFileNum;
					savedRecord.LocalFilePath = m_sCurrentDefault;
					returnRec = savedRecord;
				}
			}
			return status;
		}

		/// <summary>
		/// Creates an authority record from a row of the local file.
		/// </summary>
		internal override CatRecord CreateCatRecord(LocalRecord localRec)
		{
			// The method returns null when the row is not an AuthLocalRecord or when the record
			// manager cannot build a record from its XML.
			CatRecord record = null;
			AuthLocalRecord localAuthRec = localRec as AuthLocalRecord;
			if (localAuthRec != null)
			{
				// The record comes from the stored XML alone; ID, status and other row-only values
				// are copied onto it afterwards.
				record = m_App.m_RecordManager.CreateAuthRecordFromXMLData(Db.Type.SaveFile_Auth, localAuthRec.RecordXML);
				if (record != null)
				{
					record.SavefileNumber = localAuthRec.ID;
					record.MyStatus = localAuthRec.MyStatus;
					record.ImportValue = localAuthRec.m_sImportValue;
					record.InstSymbol = localAuthRec.m_sInstSymbol;
					record.SubmittedInsts = localAuthRec.SubmitInstCodes;
					record.ReserveXML = localAuthRec.ReserveXML;
					// the statuses are kept by name; an empty one leaves the record's own
					record.WorkflowStatus = (Utility.WorkflowStatus)ParseEnum(typeof(Utility.WorkflowStatus), localAuthRec.m_sWorkflowStatus, record.WorkflowStatus);
					record.SourceStatus = (Utility.SourceStatus)ParseEnum(typeof(Utility.SourceStatus), localAuthRec.m_sSourceStatus, record.SourceStatus);
					record.AddToAFStatus = (Utility.ActionsStatus)ParseEnum(typeof(Utility.ActionsStatus), localAuthRec.m_sAddToAFStatus, record.AddToAFStatus);
					record.ExportStatus = (Utility.ActionsStatus)ParseEnum(typeof(Utility.ActionsStatus), localAuthRec.m_sExportStatus, record.ExportStatus);
					record.ReplaceStatus = (Utility.ActionsStatus)ParseEnum(typeof(Utility.ActionsStatus), localAuthRec.m_sReplaceStatus, record.ReplaceStatus);
					record.SubmitStatus = (Utility.ActionsStatus)ParseEnum(typeof(Utility.ActionsStatus), localAuthRec.m_sSubmitStatus, record.SubmitStatus);
					record.ValidateStatus = (Utility.ActionsStatus)ParseEnum(typeof(Utility.ActionsStatus), localAuthRec.m_sValidateStatus, record.ValidateStatus);
				}
			}
			return record;
		}

		internal override void AssembleSearchMacroCookie(ref MacroCookie cookie, LocalQuery query)
		{
			// The cookie gets "AL" and then the query's command line, both as PORTION parameters.
			// A null cookie or query adds nothing, and the reference itself is never replaced.
			if (cookie != null && query != null)
			{
				cookie.AddParameter("AL", MacroCookie.Type.PORTION);
				cookie.AddParameter(query.CommandLine, MacroCookie.Type.PORTION);
			}
		}
	}
}
