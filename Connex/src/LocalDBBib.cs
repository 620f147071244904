using System;
using System.Collections;
using System.Windows.Forms;
using DataLib;
using CatRecordLib;
using ConnexionUISchema;
using MacroEventLib;
using ListLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// This class represents the local database for bibliographic records.
	/// </summary>
	internal class LocalDBBib : LocalDB
	{
		/// <summary>
		/// Sentinel outside the normal status values, so a file that fails to open is never
		/// mistaken for OK and still reaches the error display with a distinct status.
		/// </summary>
		private const Db.Status STATUS_NOT_SET = (Db.Status)(-1);

		public LocalDBBib(AppDesktop app) : base (app)
		{
			if (m_App != null)
			{
				// The local file is built only when an application is supplied; the parameterless
				// constructor leaves it null, and SaveRecord then returns ERROR without saving.
				m_LocalFile = new BibLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
			}			
		}

		public LocalDBBib() : base (null)
		{
		}

		/// <summary>
		/// Message keys of the list columns. The batch reads the action statuses by position:
		/// 13 delete holdings, 14 export, 15 label, 16 produce, 17 replace, 18 update holdings,
		/// 20 submit.
		/// </summary>
		private static readonly string[] m_saListHeadingKeys = new string[]
		{
			"ListHeadingRecord", "ListHeadingTitle", "ListHeadingName", "ListHeadingControlNumber",
			"ListHeadingDate", "ListHeadingHoldingLibraryCode", "ListHeadingCallNumber", "ListHeadingFormat",
			"ListHeadingMyStatus", "ListHeadingWorkflow", "ListHeadingHeld", "ListHeadingDateTimeAdded",
			"ListHeadingModified", "ListHeadingDelHoldings", "ListHeadingExport", "ListHeadingLabel",
			"ListHeadingProduce", "ListHeadingReplace", "ListHeadingUpdateHoldings", "ListHeadingValidate",
			"ListHeadingSubmit"
		};

		internal override HitList.ListType ListType
		{
			get { return HitList.ListType.LOCALBOOKSCD; }
		}

		internal override string[] SearchIndexes
		{
			get { return GetSearchIndexes(typeof(BibLocalFile.m_SearchIndexList)); }
		}

		internal override Db.Type DatabaseType
		{
			get { return Db.Type.FILE_MANAGER_BIB; }
		}

		protected override string[] ListHeadingKeys
		{
			get { return m_saListHeadingKeys; }
		}

		internal override LocalFile CreateLocalFile()
		{
			return new BibLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
		}

		protected override System.Collections.Specialized.StringCollection CreateListRow(DataLib.LocalRecord localRec)
		{
			DataLib.BibLocalRecord rec = (DataLib.BibLocalRecord)localRec;
			System.Collections.Specialized.StringCollection scRow = new System.Collections.Specialized.StringCollection();
			scRow.Add(rec.ID.ToString());
			scRow.Add(rec.Title);
			scRow.Add(rec.Name);
			scRow.Add(rec.ControlNumber);
			scRow.Add(rec.m_sRecordDate);
			scRow.Add(rec.m_sHoldLibCode);
			scRow.Add(rec.m_sCallNumber);
			scRow.Add(GetFormatText(rec.m_sFormat));
			scRow.Add(rec.MyStatus);
			scRow.Add(GetWorkflowStatusText(rec.m_sWorkflowStatus));
			scRow.Add(rec.m_bHeld ? UtilityLib.Utility.GetHeldName() : "");
			scRow.Add(GetDateText(rec.DateSaved));
			scRow.Add(GetDateText(rec.m_DateTimeResaved));
			scRow.Add(GetActionStatusText(rec.m_sDeleteHoldStatus));
			scRow.Add(GetActionStatusText(rec.m_sExportStatus));
			scRow.Add(GetActionStatusText(rec.m_sLabelStatus));
			scRow.Add(GetActionStatusText(rec.m_sProduceStatus));
			scRow.Add(GetActionStatusText(rec.m_sReplaceStatus));
			scRow.Add(GetActionStatusText(rec.m_sUpdateHoldStatus));
			scRow.Add(GetActionStatusText(rec.m_sValidateStatus));
			scRow.Add(GetActionStatusText(rec.m_sSubmitStatus));
			return scRow;
		}

		/// <summary>
		/// Save a catalog record in the database.
		/// </summary>
		/// 
		/// <returns>The status of saving the record.</returns>
		internal override DataLib.Db.Status SaveRecord(CatRecordLib.CatRecord record, out CatRecordLib.CatRecord returnRec, out int nSaveFileNum)
		{
			DataLib.Db.Status status = DataLib.Db.Status.ERROR;
			returnRec = null;
			nSaveFileNum = 0;
			if (record != null && m_LocalFile != null)
			{
				// A save file number above zero means the record was saved before, so this save
				// counts as a resave and is stamped with the current time.
				if (record.SavefileNumber > 0)
				{
					record.DateTimeResaved = DateTime.Now;
				}

				// Convert the CatRecord to a BibSFLocalRecord with an XML node.
				CatRecordLib.BibSFLocalRecord savedRecord = new CatRecordLib.BibSFLocalRecord(m_App, record);
				// Empty subfields are dropped before the schema nodes are transferred and the XML
				// is built, so they never reach the stored XML.
				savedRecord.RemoveEmptySubfields();
				record.TransferSchemaNodes(savedRecord);
				savedRecord.CreateXMLNodes();

				// Assign the expanded record fields to the BibSFLocalRecord fields.
				savedRecord.Parse();

				// Change the BibSFLocalRecord into a BibLocalRecord
				BibLocalRecord saveRecord = new DataLib.BibLocalRecord(savedRecord.SavefileNumber, savedRecord.OuterXml);
				// Copies the status, holdings and search word list fields into the columns stored
				// beside the XML, so lists can show them without parsing the record.
				SetFields(saveRecord, savedRecord);

				// Save the record
				int saveFileNum;
				// The file assigns the save file number; a new record may arrive with number zero
				// and gets its real number only through saveFileNum.
				status = m_LocalFile.Save(saveRecord, out saveFileNum);
				if (status == Db.Status.OK)
				{
					// The returned record is the converted copy, not the caller's record; callers
					// must use returnRec to see the assigned number and file path.
					savedRecord.SavefileNumber = saveFileNum;
					savedRecord.LocalFilePath = m_sCurrentDefault;
					returnRec = savedRecord;
					nSaveFileNum = saveFileNum;
				}
			}

			return status;
		}

		/// <summary>
		/// Sets the field properties from a BibSFLocalRecord.
		/// </summary>
		/// 
		/// <param name="destRec">A reference to the destination record the values are being set into.</param>
		/// <param name="sourceRec">A reference to the source record for the values.</param>
		protected void SetFields(BibLocalRecord destRec, CatRecordLib.BibSFLocalRecord sourceRec)
		{
			if (destRec != null && sourceRec != null)
			{
				destRec.m_nHoldCount = sourceRec.HoldingsCount;
				destRec.m_bHeld = sourceRec.Held;
				destRec.m_bHeldLocally = sourceRec.LocalHoldingsIndicator;
				destRec.m_bHasIRs = sourceRec.HasIRs;
				destRec.m_nLibIRCount = sourceRec.LibIRCount;
				destRec.m_nTotalIRCount = sourceRec.TotalIRCount;
				// Enum statuses are stored as their names; CreateCatRecord parses them back by
				// name, so renaming an enum member breaks reading of files saved earlier.
				destRec.m_sFormat = sourceRec.GetRecordType().ToString();
				destRec.m_sLibrary = sourceRec.m_sLibrary;
				destRec.MyStatus = sourceRec.MyStatus;
				destRec.m_sWorkflowStatus = sourceRec.WorkflowStatus.ToString();
				destRec.m_sSourceStatus = sourceRec.SourceStatus.ToString();
				destRec.m_sImportValue = sourceRec.ImportValue;
				destRec.m_sCatL = sourceRec.m_sCatL;
				destRec.m_sProduceStatus = sourceRec.ProduceStatus.ToString();
				destRec.m_sReplaceStatus = sourceRec.ReplaceStatus.ToString();
				destRec.m_sUpdateHoldStatus = sourceRec.UpdateHoldingsStatus.ToString();
				destRec.m_sValidateStatus = sourceRec.ValidateStatus.ToString();
				destRec.m_sDeleteHoldStatus = sourceRec.DeleteHoldingsStatus.ToString();
				destRec.m_sExportStatus = sourceRec.ExportStatus.ToString();
				destRec.m_sLabelStatus = sourceRec.LabelStatus.ToString();
				destRec.m_sSubmitStatus = sourceRec.SubmitStatus.ToString();
				destRec.SubmitInstCodes = sourceRec.SubmittedInsts;
				destRec.ReserveXML = sourceRec.ReserveXML;
				destRec.m_sInstSymbol = sourceRec.InstSymbol;
				destRec.Title = sourceRec.m_sLFTitle;
				destRec.Name = sourceRec.m_sLFName;
				destRec.TitleVernacular = sourceRec.m_sLFTitleVernacular;
				destRec.NameVernacular = sourceRec.m_sLFNameVernacular;
				destRec.ControlNumber = sourceRec.m_sLFControlNum;
				destRec.m_sHoldLibCode = sourceRec.m_sLFHoldLibCode;
				destRec.m_sRecordDate = sourceRec.m_sRecordDate;
				destRec.m_DateTimeResaved = sourceRec.DateTimeResaved;
				// Stored call number is cut to at most 100 characters by GetCallNumber.
				destRec.m_sCallNumber = GetCallNumber(sourceRec);
				destRec.m_sTitleWordList = sourceRec.m_sTitleWordList;
				destRec.m_sNameWordList = sourceRec.m_sNameWordList;
				destRec.m_sCtrlNumWordList = sourceRec.m_sCtrlNumWordList;
				destRec.m_sHoldCodeWordList = sourceRec.m_sHoldCodeWordList;
				destRec.m_sStNumWordList = sourceRec.m_sStNumWordList;
				
				if (sourceRec.editor != null)
				{
					// Indicates record is opened.
					destRec.Displayed = true;
				}
			}
		}

		/// <summary>
		/// Creates a BibliographicRecord instance from a BibLocalRecord fetched from a document.
		/// </summary>
		/// 
		/// <param name="localRec">A reference to a BibLocalRecord instance to be converted into a BibliographicRecord.</param>
		/// <returns>A reference to a new BibliographicRecord instance.</returns>
		internal override CatRecordLib.CatRecord CreateCatRecord(DataLib.LocalRecord localRec)
		{
			return CreateCatRecord(localRec, Db.Type.FILE_MANAGER_BIB);
		}

		/// <summary>
		/// Creates a BibliographicRecord instance from a BibLocalRecord fetched from a document.
		/// </summary>
		/// 
		/// <param name="localRec">A reference to a BibLocalRecord instance to be converted into a BibliographicRecord.</param>
		/// <param name="type">A record type for the record to be converted into</param>
		/// <returns>A reference to a new BibliographicRecord instance.</returns>
		protected virtual CatRecordLib.CatRecord CreateCatRecord(DataLib.LocalRecord localRec, Db.Type type)
		{
			CatRecordLib.CatRecord record = null;
			if (localRec != null)
			{
				// Throws InvalidCastException if given any LocalRecord other than a
				// BibLocalRecord.
				DataLib.BibLocalRecord localBibRec = (DataLib.BibLocalRecord)localRec;
				record = m_App.m_RecordManager.CreateBibRecordFromXMLData(type, localRec.RecordXML, localBibRec.m_sFormat);
				if (record != null)
				{
					record.SavefileNumber = localBibRec.ID;
					record.HoldingsCount = localBibRec.m_nHoldCount;
					record.Held = localBibRec.m_bHeld;
					record.LocalHoldingsIndicator = localBibRec.m_bHeldLocally;
					record.TotalIRCount = localBibRec.m_nTotalIRCount;
					record.LibIRCount = localBibRec.m_nLibIRCount;
					record.HasIRs = localBibRec.m_bHasIRs;
					record.HoldingLibrary = localBibRec.m_sHoldLibCode;
					record.MyStatus = localBibRec.MyStatus;
					record.ImportValue = localBibRec.m_sImportValue;
					record.SubmittedInsts = localBibRec.SubmitInstCodes;
					record.ReserveXML = localBibRec.ReserveXML;
					record.InstSymbol = localBibRec.m_sInstSymbol;
					record.DateTimeResaved = localBibRec.m_DateTimeResaved;
					// One try covers every status parse, so a bad name stops the parsing there:
					// statuses before it are applied, the rest keep their defaults, and no error
					// is raised.
					try
					{
						// A null or empty stored status leaves the record's own default in place.
						if (localBibRec.m_sWorkflowStatus != null && localBibRec.m_sWorkflowStatus != "")
						{
							// Parsing ignores case, so "ok" and "OK" both match the same member.
							record.WorkflowStatus = (UtilityLib.Utility.WorkflowStatus)Enum.Parse(typeof(UtilityLib.Utility.WorkflowStatus), localBibRec.m_sWorkflowStatus, true);
						}

						if (localBibRec.m_sSourceStatus != null && localBibRec.m_sSourceStatus != "")
						{
							record.SourceStatus = (UtilityLib.Utility.SourceStatus)Enum.Parse(typeof(UtilityLib.Utility.SourceStatus), localBibRec.m_sSourceStatus, true);
						}

						if (localBibRec.m_sProduceStatus != null && localBibRec.m_sProduceStatus != "")
						{
							record.ProduceStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sProduceStatus, true);
						}

						if (localBibRec.m_sReplaceStatus != null && localBibRec.m_sReplaceStatus != "")
						{
							record.ReplaceStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sReplaceStatus, true);
						}

						if (localBibRec.m_sUpdateHoldStatus != null && localBibRec.m_sUpdateHoldStatus != "")
						{
							record.UpdateHoldingsStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sUpdateHoldStatus, true);
						}

						if (localBibRec.m_sValidateStatus != null && localBibRec.m_sValidateStatus != "")
						{
							record.ValidateStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sValidateStatus, true);
						}

						if (localBibRec.m_sDeleteHoldStatus != null && localBibRec.m_sDeleteHoldStatus != "")
						{
							record.DeleteHoldingsStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sDeleteHoldStatus, true);
						}

						if (localBibRec.m_sExportStatus != null && localBibRec.m_sExportStatus != "")
						{
							record.ExportStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sExportStatus, true);
						}

						if (localBibRec.m_sLabelStatus != null && localBibRec.m_sLabelStatus != "")
						{
							record.LabelStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sLabelStatus, true);
						}

						if (localBibRec.m_sSubmitStatus != null && localBibRec.m_sSubmitStatus != "")
						{
							record.SubmitStatus = (UtilityLib.Utility.ActionsStatus)Enum.Parse(typeof(UtilityLib.Utility.ActionsStatus), localBibRec.m_sSubmitStatus, true);
						}
					}
					catch
					{
					}

				}
			}
			return record;
		}

		/// <summary>
		/// Saves the new default local file in the dialog settings.
		/// </summary>
		/// 
		/// <param name="sNewDefault">The path to the new default file.</param>
		internal override void SaveNewDefaultToDialogSettings(string sNewDefault)
		{
			m_App.m_DialogSettings.SaveSetting("LocalFileManagerDlg", "DefaultBibFile", sNewDefault);
		}

		/// <summary>
		/// Sets and saves the authentication info for the local file.
		/// </summary>
		/// 
		/// <param name="filePath">The path of the local file.</param>
		/// <param name="autho">The new autho to set.</param>
		/// <param name="password">The new password to set.</param>
		internal virtual bool SetAuthenticationInfo(string filePath, string autho, string password)
		{
			bool bSuccess = false;

			// First, create a local file
			BibLocalFile tempLocalFile = CreateAndOpenLocalDB(filePath);

			// Save the new authentication info
			if(tempLocalFile != null)
			{
				tempLocalFile.Autho = autho;
				tempLocalFile.Password = password;

				// Close the file
				tempLocalFile.Close();

				// Indicate authentication info is set successfully.
				bSuccess = true;
			}

			return bSuccess;
		}

		/// <summary>
		/// Gets the authentication info of the LocalFile instance opened.
		/// </summary>
		/// 
		/// <param name="autho">The autho returned.</param>
		/// <param name="password">The password returned.</param>
		internal virtual void GetAuthenticationInfo(ref string autho, ref string password)
		{
			// Reads from the default file opened in the constructor; throws if m_LocalFile is
			// null.
			autho = m_LocalFile.Autho;
			password = m_LocalFile.Password;
		}

		/// <summary>
		/// Gets the stored authentication info without having the LocalFile instance opened.
		/// </summary>
		/// 
		/// <param name="filePath">The path of the local file.</param>
		/// <param name="autho">The autho returned.</param>
		/// <param name="password">The password returned.</param>
		internal virtual bool GetAuthenticationInfo(string filePath, out string autho, out string password)
		{
			bool bSuccess = false;
			autho = null;
			password = null;

			// First, create a local file
			BibLocalFile tempLocalFile = CreateAndOpenLocalDB(filePath);

			// Get authentication info
			if(tempLocalFile != null)
			{
				autho = tempLocalFile.Autho;
				password = tempLocalFile.Password;

				// Close the file
				tempLocalFile.Close();

				// Indicate authentication info is read successfully.
				bSuccess = true;
			}

			return bSuccess;
		}

		/// <summary>
		/// Gets the number of records and status by these statuses of records for the file manager.
		/// </summary>
		/// 
		/// <param name="filePath">The file name to get the info from.</param>
		/// <param name="bySingle">An array of single statuses.</param>
		/// <param name="byDouble">An array of doubly paired statuses.</param>
		/// <param name="nRecordCount">The number of records returned.</param>
		/// 
		/// <returns>A bool indicating whether it is successful.</returns>
		internal override bool GetStatistics(string filePath, out byStatusSingle[] bySingle, out Db.byStatusDouble[] byDouble, out int nRecordCount)
		{
			// Starts as ERROR so a file that fails to open also ends in a false return.
			Db.Status status = Db.Status.ERROR;
			bool bSuccess = true;

			bySingle = null;
			byDouble = null;
			nRecordCount = 0;

			// Create a Bib local file instance and open it.
			BibLocalFile tempLocalFile = CreateAndOpenLocalDB(filePath);
			if(tempLocalFile != null)
			{
				// Get the statistics
				status = ((LocalFile)tempLocalFile).GetStatistics(out bySingle, out byDouble);
				// Read before Close, while the file is still open.
				nRecordCount = tempLocalFile.RecordCount;
				tempLocalFile.Close();
			}
		
			// If statistics failed for some reason, this is an invalid file.
			if(status != Db.Status.OK)
			{
                // When opening failed, CreateAndOpenLocalDB has already shown an error, so the
                // user sees a second one here.
                LocalDBUI.DisplayError(status);

				bSuccess = false;
			}
		
			return bSuccess;
		}

		internal override void CloseListsAndRecords(bool bCloseRecords)
		{
			if(bCloseRecords)
			{
				m_App.m_RecordManager.CloseLocalFileWindows(Db.Type.FILE_MANAGER_BIB);
			}
			m_App.m_ListManager.CloseAllLocalBibLists();
		}

		internal override void AssembleSearchMacroCookie(ref MacroCookie cookie, DataLib.LocalQuery query)
		{
			if(cookie != null && query != null)
			{
				// Use the macro cookies to pass local bib data except for the 'instance/template editor's
				// macro type.
				cookie.AddParameter("BL", MacroCookie.Type.PORTION);
				cookie.AddParameter(query.CommandLine, MacroCookie.Type.PORTION);
			}
		}

		internal override bool SetBatchSearchInfo(string sFilePath, Db.BatchSearchInfo info)
		{
			Db.Status status = STATUS_NOT_SET;
			bool bSuccess = true;

			// Create a Bib local file instance and open it.
			BibLocalFile tempLocalFile = CreateAndOpenLocalDB(sFilePath);
			if(tempLocalFile != null)
			{
				status = ((LocalFile)tempLocalFile).SetBatchSearchInfo(info);
				tempLocalFile.Close();
			}

			// If the set failed for some reason, this is an invalid file.
			if(status != Db.Status.OK)
			{
                LocalDBUI.DisplayError(status);

				bSuccess = false;
			}
			return bSuccess;
		}

		internal override bool GetBatchSearchInfo(string sFilePath, out Db.BatchSearchInfo info)
		{
			Db.Status status = STATUS_NOT_SET;
			bool bSuccess = true;

			info = null;

			// Create a Bib local file instance and open it.
			BibLocalFile tempLocalFile = CreateAndOpenLocalDB(sFilePath);
			if(tempLocalFile != null)
			{
				status = ((LocalFile)tempLocalFile).GetBatchSearchInfo(out info);
				tempLocalFile.Close();
			}

			// If the get failed for some reason, this is an invalid file.
			if(status != Db.Status.OK)
			{
                LocalDBUI.DisplayError(status);
				bSuccess = false;
			}
			return bSuccess;			
		}

		public string GetCallNumber(CatRecordLib.BibSFLocalRecord rec)
		{
			string callInfo = null;
			if(m_App != null && m_App.m_Options != null && rec != null)
			{
				Hashtable autoStamps = m_App.m_Options.AutoStamps;
				rec.GetLabelCallNumber(rec.m_sLFHoldLibCode, out callInfo, m_App.m_Options.LabelPrintForm, m_App.m_Options.LabelPrintFormat, autoStamps);

				// Example: a 130-character call number is stored as its first 100 characters.
				if(callInfo != null && callInfo.Length > 100)
				{
					callInfo = callInfo.Substring(0, 100);
				}
			}

			return callInfo;
		}

		protected virtual BibLocalFile CreateAndOpenLocalDB(string sFilePath)
		{
			BibLocalFile tempLocalFile = new BibLocalFile(m_App.AppExePath, m_App.m_Options.LocalFileMaxRecordID);
			// Failure returns null after showing the error, so every caller only has to test for
			// null.
			Db.Status status = tempLocalFile.Open(sFilePath, false, false);
			if(status != Db.Status.OK)
			{
				tempLocalFile = null;
                LocalDBUI.DisplayError(status);

            }

			return tempLocalFile;
		}

		// Sets the MyStatus (as a record export indicator) to true for all scipio records that
		// have been exported; false for scipio records not yet exported.
		// Not relevant for non-scipio records, which will always be set to false.
		internal override DataLib.Db.Status SaveExportData(CatRecordLib.CatRecord record)
		{
			DataLib.Db.Status status = DataLib.Db.Status.ERROR;
			if (record != null && m_LocalFile != null)
			{
				string sAuthenticationCode = null;
				// The scipio code is taken only when exactly one 042 field exists; with none or
				// several it stays null.
				Field[] FLD042 = ((MarcRecord)record).GetFields("042");
				if (FLD042 != null && FLD042.GetLength(0) == 1 && ((VarField)FLD042[0] != null))
				{
					foreach (Subfield sf in ((VarField)FLD042[0]).GetAllSubfields('a'))
					{
						// Matching is exact and case-sensitive.
						if (sf.Data == "scipio")
						{
							sAuthenticationCode = sf.Data;
						}
					}
				}

				// The authentication code is null for any record without a scipio 042 $a, which
				// the export data records as not exported.
				status = ((DataLib.BibLocalFile)m_LocalFile).SaveExportData(record.GetVELTARIXNumber().ToString(), record.ImportValue, record.InstSymbol, sAuthenticationCode);

			}

			return status;
		}	
	}
}
