using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CatRecordLib;
using DataLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Final actions on records: export and save to a local file.
	/// </summary>
	internal class FinalActions
	{
		/// <summary>
		/// Sends export data to the export destination chosen in the options: the file the
		/// export connection names (a path; a relative one is taken in the data folder), the file
		/// "export.dat" of the data folder when it names none. Records that went through the
		/// crosswalk go to the file of the same name with the extension ".xml".
		/// </summary>
		internal class ExportHandler
		{
			private const string DEFAULT_EXPORT_FILE = "export.dat";

			// the data folder
			private string m_sDataFolder;
			// the export connection used
			private string m_sConnectionName = "";
			// true between StartDCExport and EndDCExport
			private bool m_bCrosswalkExport = false;

			public ExportHandler(string sDataFolder)
			{
				m_sDataFolder = sDataFolder;
			}

			/// <summary>
			/// True while the records exported are those of the crosswalk.
			/// </summary>
			internal bool CrosswalkExport
			{
				get { return m_bCrosswalkExport; }
				set { m_bCrosswalkExport = value; }
			}

			/// <summary>
			/// The file the next export is written to.
			/// </summary>
			internal string ExportFile
			{
				get
				{
					string sFile = (m_sConnectionName == null || m_sConnectionName.Trim() == "") ? DEFAULT_EXPORT_FILE : m_sConnectionName.Trim();
					sFile = Path.Combine(m_sDataFolder, sFile);
					return m_bCrosswalkExport ? Path.ChangeExtension(sFile, ".xml") : sFile;
				}
			}

			/// <summary>
			/// Sets the export connection used and the connections file it comes from.
			/// </summary>
			public void SetExportParameters(string sConnectionName, string sExportConnections)
			{
				m_sConnectionName = sConnectionName;
			}

			/// <summary>
			/// Exports the record data (added at the end of the export file; an XML record of
			/// the crosswalk to the collection of the records already in it); true on success.
			/// </summary>
			public bool Export(byte[] exportData)
			{
				if (exportData == null)
				{
					return false;
				}
				try
				{
					string sFile = ExportFile;
					Directory.CreateDirectory(Path.GetDirectoryName(sFile));
					if (m_bCrosswalkExport && File.Exists(sFile))
					{
						XmlDocument file = new XmlDocument();
						file.Load(sFile);
						XmlDocument added = new XmlDocument();
						added.Load(new MemoryStream(exportData));
						XmlElement collection = file.DocumentElement;
						if (collection.LocalName != "collection")
						{
							collection = file.CreateElement("collection", file.DocumentElement.NamespaceURI);
							collection.AppendChild(file.ReplaceChild(collection, file.DocumentElement));
						}
						collection.AppendChild(file.ImportNode(added.DocumentElement, true));
						ProfileSettings.WriteXmlFile(file, sFile);
						return true;
					}
					using (FileStream stream = new FileStream(sFile, FileMode.Append, FileAccess.Write))
					{
						stream.Write(exportData, 0, exportData.Length);
					}
					return true;
				}
				catch (IOException)
				{
					return false;
				}
				catch (UnauthorizedAccessException)
				{
					return false;
				}
				catch (XmlException)
				{
					return false;
				}
			}
		}

		private AppDesktop m_App;

		public FinalActions(AppDesktop app)
		{
			m_App = app;
			AppExportHandler = new ExportHandler(app.AppDataPath);
		}

		/// <summary>
		/// The export handler of the program.
		/// </summary>
		public ExportHandler AppExportHandler { get; set; }

		/// <summary>
		/// Starts an export of records that went through the crosswalk: they go to the crosswalk
		/// export file until EndDCExport.
		/// </summary>
		public void StartDCExport()
		{
			AppExportHandler.CrosswalkExport = true;
		}

		/// <summary>
		/// Ends an export of records that went through the crosswalk.
		/// </summary>
		public void EndDCExport()
		{
			AppExportHandler.CrosswalkExport = false;
		}

		/// <summary>
		/// Saves the active record to the default local file of its kind, which gives it its save
		/// file number; the record window then shows the saved record. A constant data record
		/// without a name asks for one first (only when bDisplayMessages). bSetAsDefaultCD makes
		/// a constant data record the default of its file; bCloseRecord closes the window after
		/// the save; bShowSaveNumber tells the save file number.
		/// </summary>
		public void SaveToLocalFile(bool bDisplayMessages, bool bCloseRecord, bool bSetAsDefaultCD, bool bShowSaveNumber)
		{
			SaveToLocalFile((m_App.m_RecordManager != null) ? m_App.m_RecordManager.GetActiveRecordFromEditor() : null, bDisplayMessages, bCloseRecord, bSetAsDefaultCD, bShowSaveNumber);
		}

		public void SaveToLocalFile(CatRecord rec, bool bDisplayMessages, bool bCloseRecord, bool bSetAsDefaultCD, bool bShowSaveNumber)
		{
			if (rec == null)
			{
				return;
			}
			LocalDB localDB = m_App.m_LocalDbUI.GetLocalDB(rec);
			Utility.ApplyConstantDataFields eRule = Utility.ApplyConstantDataFields.eApplyBlanks;
			if (rec.IsConstantDataRecord() && (rec.CDName == null || rec.CDName == ""))
			{
				if (!bDisplayMessages)
				{
					return;
				}
				using (ConstantDataPromptForNameDlg dlg = new ConstantDataPromptForNameDlg(m_App, bSetAsDefaultCD, rec.MyStatus, rec.IsAuthRecord()))
				{
					if (dlg.ShowDialog(m_App) != DialogResult.OK)
					{
						return;
					}
					rec.CDName = dlg.CDName;
					rec.MyStatus = dlg.MyStatus;
					bSetAsDefaultCD = dlg.SetAsDefault;
				}
			}
			if (bSetAsDefaultCD && rec.IsConstantDataRecord() && !AskApplyRule(out eRule))
			{
				return;
			}

			CatRecord returnRec;
			int nSaveFileNum;
			Db.Status status = localDB.SaveRecord(rec, out returnRec, out nSaveFileNum);
			if (status != Db.Status.OK)
			{
				if (bDisplayMessages)
				{
					LocalDBUI.DisplayError(status);
				}
				return;
			}

			CatRecord shown = m_App.m_RecordManager.ReplaceRecord(rec, returnRec);
			shown.SavefileNumber = nSaveFileNum;
			shown.LocalFilePath = localDB.m_LocalFile.FileName;
			shown.SetEditorSavefileNumber();
			shown.SetTitle();
			shown.Modified = false;
			shown.SetEditorModifiedIndicatorsOff();
			if (bSetAsDefaultCD && shown.IsConstantDataRecord())
			{
				localDB.m_LocalFile.SetDefaultCDInfo(shown.CDName, (int)eRule);
				localDB.SwitchCDDefault();
			}
			if (bShowSaveNumber && bDisplayMessages)
			{
				MessageBox.Show(m_App, AppDesktop.m_MessageResourceMgr.GetString("LocalSaveFileMessage", AppDesktop.m_ci) + nSaveFileNum.ToString(),
					m_App.AppName);
			}
			if (bCloseRecord)
			{
				m_App.m_RecordManager.RemoveRecordNoSavedPrompt(shown);
			}
		}

		/// <summary>
		/// Asks how the default constant data is applied; false when the user cancels.
		/// </summary>
		internal bool AskApplyRule(out Utility.ApplyConstantDataFields eRule)
		{
			eRule = Utility.ApplyConstantDataFields.eApplyBlanks;
			using (ConstantDataPromptForApplyFields dlg = new ConstantDataPromptForApplyFields(m_App))
			{
				if (dlg.ShowDialog(m_App) != DialogResult.OK)
				{
					return false;
				}
				eRule = dlg.FieldsToApply;
			}
			return true;
		}
	}
}
