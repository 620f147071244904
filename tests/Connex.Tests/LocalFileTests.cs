using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CatRecordLib;
using TemplateEditor;
using ConnexionUISchema;
using DataLib;
using Mono.Data.Sqlite;
using UtilityLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// Local save files: the rules of the store, and the jobs on them from the running program.
	/// </summary>
	public class LocalFileTests : AppTestBase
	{
		/// <summary>
		/// Creates the test's data folder first so a database file can be made in it; the base
		/// class deletes the folder and its files in Dispose.
		/// </summary>
		private string TempFile(string sName)
		{
			Directory.CreateDirectory(m_sDataDir);
			return Path.Combine(m_sDataDir, sName);
		}

		/// <summary>
		/// Builds a row with ID 0, which Save treats as new and numbers, as the first test shows.
		/// The title and name word lists are what Search matches against, and the in-process
		/// workflow and None export status are what the statistics test counts.
		/// </summary>
		private static BibLocalRecord BibRow(string sTitle, string sName, string sMyStatus)
		{
			BibLocalRecord rec = new BibLocalRecord(0, "<record/>");
			rec.m_sTitleWordList = sTitle;
			rec.Title = sTitle;
			rec.m_sNameWordList = sName;
			rec.MyStatus = sMyStatus;
			rec.m_sWorkflowStatus = Utility.WorkflowStatus.EnumInProcess.ToString();
			rec.m_sExportStatus = Utility.ActionsStatus.None.ToString();
			return rec;
		}

		/// <summary>
		/// Returns the number the file gave the row through the out parameter, after asserting the
		/// save succeeded.
		/// </summary>
		private static int Save(LocalFileBase file, LocalRecord rec)
		{
			int nID;
			Assert.Equal(Db.Status.OK, file.Save(rec, out nID));
			return nID;
		}

		/// <summary>
		/// Results are sorted by "Title"; saOp has one entry fewer than saIndex, joining each term
		/// to the next.
		/// </summary>
		private static ArrayList Search(LocalFile file, string[] saIndex, string[] saTerm, string[] saOp)
		{
			ArrayList alRecords;
			Assert.Equal(Db.Status.OK, file.Search(saIndex, saTerm, saOp, "Title", out alRecords));
			return alRecords;
		}

		[Fact]
		public void SaveNumbersAreGivenUpToTheCeilingAndFreedNumbersAreReused()
		{
			// The second argument is the save-number ceiling here: with 3, numbers 1 to 3 are
			// given out.
			BibLocalFile file = new BibLocalFile("", 3);
			Assert.Equal(Db.Status.OK, file.Open(TempFile("ceiling.db"), true, false));
			Assert.Equal(1, Save(file, BibRow("one", "", "")));
			Assert.Equal(2, Save(file, BibRow("two", "", "")));
			Assert.Equal(3, Save(file, BibRow("three", "", "")));

			// a row saved again keeps its number
			BibLocalRecord again = BibRow("two again", "", "");
			again.ID = 2;
			Assert.Equal(2, Save(file, again));

			int nID;
			// With 1, 2 and 3 all taken, a fourth save reaches the ceiling and returns ERROR
			// instead of a number.
			Assert.Equal(Db.Status.ERROR, file.Save(BibRow("four", "", ""), out nID));
			Assert.Equal(Db.Status.OK, file.Delete(2));
			// The number freed by deleting row 2 is reused, so the new row gets 2 rather than 4,
			// and the count is back to 3.
			Assert.Equal(2, Save(file, BibRow("four", "", "")));
			Assert.Equal(3, file.RecordCount);
			file.Close();

			// an authority file is not opened as a bibliographic one
			Assert.Equal(Db.Status.ERROR, new AuthLocalFile("", 0).Open(TempFile("ceiling.db"), true, false));
			// GetFileType reads the kind from the closed file itself, which is why the authority
			// open above fails.
			Assert.Equal(LocalFileBase.Type.BIB, LocalFileBase.GetFileType(TempFile("ceiling.db")));
		}

		[Fact]
		public void SearchMatchesEveryWordOfTheTermAndJoinsTermsByTheirOperators()
		{
			BibLocalFile file = new BibLocalFile("", 0);
			Assert.Equal(Db.Status.OK, file.Open(TempFile("search.db"), true, false));
			Save(file, BibRow("The history of Rome", "Gibbon, Edward", "todo"));
			BibLocalRecord ready = BibRow("Rome and its roads", "Smith, Anne", "");
			ready.m_sExportStatus = Utility.ActionsStatus.RUNNING.ToString();
			Save(file, ready);
			Save(file, BibRow("A history of Paris", "Gibbon, Edward", ""));

			// Matching is per word and ignores case: only "The history of Rome" holds both
			// "history" and "rome".
			Assert.Single(Search(file, new[] { "Title" }, new[] { "history ROME" }, null));
			Assert.Equal(2, Search(file, new[] { "Title" }, new[] { "rome" }, null).Count);
			// AND keeps rows matching both terms: the two Rome titles and two Gibbon names overlap
			// only in "The history of Rome".
			ArrayList alFound = Search(file, new[] { "Title", "Name" }, new[] { "rome", "gibbon" }, new[] { "AND" });
			Assert.Single(alFound);
			Assert.Equal("The history of Rome", ((BibLocalRecord)alFound[0]).Title);
			// OR gives the union: the two Rome titles plus the Paris title by Gibbon, three rows.
			Assert.Equal(3, Search(file, new[] { "Title", "Name" }, new[] { "rome", "gibbon" }, new[] { "OR" }).Count);
			// NOT takes the second term's rows away from the first's: Gibbon's two rows minus the
			// one with Rome in its title leaves Paris.
			alFound = Search(file, new[] { "Name", "Title" }, new[] { "gibbon", "rome" }, new[] { "NOT" });
			Assert.Equal("A history of Paris", ((BibLocalRecord)Assert.Single(alFound)).Title);
			Assert.Equal("todo", ((LocalRecord)Assert.Single(Search(file, new[] { "MyStatus" }, new[] { "TODO" }, null))).MyStatus);

			// the batch finds the records whose actions are ready by their action flags
			alFound = Search(file, new[] { "ActionFlags", "ActionFlags" },
				new[] { Utility.actionStatusEnum.ExportReadyToProcess.ToString(), Utility.actionStatusEnum.ProduceReadyToProcess.ToString() },
				new[] { "OR" });
			// Only the row saved with export status RUNNING is found, so a running export is what
			// the ExportReadyToProcess flag search matches.
			Assert.Equal("Rome and its roads", ((BibLocalRecord)Assert.Single(alFound)).Title);

			// an empty term finds all, in the order asked for; an unknown index is refused
			alFound = Search(file, new[] { "Title" }, new[] { "" }, null);
			// Sorted by title, "A history of Paris" sorts before "Rome and its roads" and "The
			// history of Rome".
			Assert.Equal("A history of Paris", ((BibLocalRecord)alFound[0]).Title);
			Assert.Equal(3, alFound.Count);
			// An unknown index name makes the whole search return ERROR.
			Assert.Equal(Db.Status.ERROR, file.Search(new[] { "Nothing" }, new[] { "x" }, null, null, out alFound));
			file.Close();
		}

		[Fact]
		public void StatisticsCountTheRecordsByEachStatus()
		{
			BibLocalFile file = new BibLocalFile("", 0);
			Assert.Equal(Db.Status.OK, file.Open(TempFile("stats.db"), true, false));
			Save(file, BibRow("a", "", "todo"));
			Save(file, BibRow("b", "", "todo"));
			BibLocalRecord done = BibRow("c", "", "");
			done.m_sWorkflowStatus = Utility.WorkflowStatus.EnumCompleted.ToString();
			done.m_sExportStatus = Utility.ActionsStatus.COMPLETE.ToString();
			Save(file, done);

			byStatusSingle[] bySingle;
			Db.byStatusDouble[] byDouble;
			Assert.Equal(Db.Status.OK, file.GetStatistics(out bySingle, out byDouble));
			// Rows a and b keep BibRow's in-process workflow and c is completed, so the workflow
			// counts are 2 and 1.
			Assert.Equal(2, Array.Find(bySingle, s => s.status == Utility.WorkflowStatus.EnumInProcess.ToString()).count);
			Assert.Equal(1, Array.Find(bySingle, s => s.status == Utility.WorkflowStatus.EnumCompleted.ToString()).count);
			Assert.Equal(2, Array.Find(byDouble, d => d.sIndex == "MyStatus" && d.sStatus == "todo").nCount);
			// an action that was not asked for is not counted
			Db.byStatusDouble export = Assert.Single(Array.FindAll(byDouble, d => d.sIndex == "ExportStatus"));
			// Rows a and b carry export status None, so the single ExportStatus row is c's
			// COMPLETE with a count of 1.
			Assert.Equal(Utility.ActionsStatus.COMPLETE.ToString(), export.sStatus);
			Assert.Equal(1, export.nCount);
			file.Close();
		}

		[Fact]
		public void ExportDataIsTakenOnceInTheColumnsOfItsKind()
		{
			BibLocalFile file = new BibLocalFile("", 0);
			Assert.Equal(Db.Status.OK, file.Open(TempFile("exports.db"), true, false));
			// An empty store gives null rather than an empty array.
			Assert.Null(file.GetExportData(4));
			file.SaveExportData("123", "imp", "ABC", "scipio");
			file.SaveExportData("456", "", "ABC", null);
			// Each saved set becomes one row of four columns, in the order saved; the second set's
			// "" and null still fill a row.
			string[,] asData = file.GetExportData(4);
			Assert.Equal(2, asData.GetLength(0));
			Assert.Equal(4, asData.GetLength(1));
			Assert.Equal("scipio", asData[0, 3]);
			Assert.Equal("456", asData[1, 0]);
			// Reading the data removes it, so a second read finds nothing.
			Assert.Null(file.GetExportData(4));
			file.Close();
		}

		[Fact]
		public void FileManagerCreatesAFileMakesItTheDefaultAndCountsItsRecords()
		{
			AppDesktop app = Start();
			string sNewFile = TempFile("second.db");
			bool bCounted = false;
			m_DialogAction = dlg =>
			{
				((ComboBox)dlg.Controls["TypeCombo"]).SelectedIndex = 0;
				dlg.Controls["FileText"].Text = sNewFile;
				((Button)dlg.Controls["CreateButton"]).PerformClick();
				((Button)dlg.Controls["SetDefaultButton"]).PerformClick();
				Assert.Equal(sNewFile, dlg.Controls["DefaultText"].Text);
				((Button)dlg.Controls["CompactButton"]).PerformClick();
				// The statistics open over the manager once this answer is done.
				m_DialogAction = manager =>
				{
					// The timer hands this answer the first modal form it finds, which need not be
					// the statistics dialog, so the dialog is looked up among the open forms.
					foreach (Form stats in OpenForms())
						if (stats is LocalFileStatusDlg)
						{
							// The new file is empty, so the first status row's third column holds
							// the count "0".
							bCounted = ((ListView)stats.Controls["StatusList"]).Items[0].SubItems[2].Text == "0";
							stats.Close();
						}
					// Once the statistics dialog is closed, the next tick hands over the
					// still-open manager; closing it lets the menu click return.
					m_DialogAction = last => last.Close();
				};
				dlg.BeginInvoke((Action)(() => ((Button)dlg.Controls["StatisticsButton"]).PerformClick()));
			};
			app.FileLocalFileManagerMenu.PerformClick();
			Assert.True(bCounted);
			// Set Default in the dialog changes the default the running program uses; the restart
			// below shows it is also kept.
			Assert.Equal(sNewFile, app.m_LocalDbUI.m_LocalDBBib.CurrentDefault);
			Assert.Equal(LocalFileBase.Type.BIB, LocalFileBase.GetFileType(sNewFile));
			Exit(app);

			AppDesktop second = Start();
			Assert.Equal(sNewFile, second.m_LocalDbUI.m_LocalDBBib.CurrentDefault);
			Exit(second);
		}

		private static MarcRecord Active(AppDesktop app)
		{
			return (MarcRecord)app.m_RecordManager.GetActiveRecord();
		}

		/// <summary>
		/// Types the text into the first line of the editor with the tag.
		/// </summary>
		private static void TypeField(AppDesktop app, string sTag, string sText)
		{
			// Only the first line with the tag is typed into; if no line has it, nothing is typed
			// and no error is raised.
			RecordEditor editor = Active(app).editor;
			for (int i = 0; i < editor.FieldCount; i++)
				if (editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sTag)
				{
					editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, i).Text = sText;
					return;
				}
		}

		private static string SubfieldA(MarcRecord rec, string sTag)
		{
			// Gives null when the field or its subfield a is missing, so assertions can compare
			// against null.
			VarField vf = (VarField)rec.GetFirstField(sTag);
			return (vf == null || vf.GetSubfield('a') == null) ? null : vf.GetSubfield('a').Data;
		}

		/// <summary>
		/// Answers the local search dialog with one term in an index.
		/// </summary>
		private void AnswerSearch(string sIndexText, string sTerm)
		{
			// The answer has to be set before the search menu is clicked, because the search
			// dialog is modal and blocks the click until it is answered.
			m_DialogAction = dlg =>
			{
				((ComboBox)dlg.Controls["IndexCombo0"]).SelectedItem = sIndexText;
				dlg.Controls["TermText0"].Text = sTerm;
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
		}

		[Fact]
		public void ARecordSavedToTheLocalFileIsFoundAgainAfterARestart()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			TypeField(app, "245", "Local rivers of the north");
			TypeField(app, "100", "Ferrand, Ada.");
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			MarcRecord saved = Active(app);
			// In a fresh data folder the first save gets number 1, and saving clears the modified
			// flag.
			Assert.Equal(1, saved.SavefileNumber);
			Assert.True(saved.IsSavedLocally());
			Assert.False(saved.Modified);
			Exit(app);

			AppDesktop second = Start();
			// Both words have to match, which "Local rivers of the north" does.
			AnswerSearch("Title", "rivers north");
			second.CatalogingSearchLocalSaveFileMenu.PerformClick();
			MarcRecord found = Active(second);
			Assert.Equal(1, found.SavefileNumber);
			Assert.Equal("Local rivers of the north", SubfieldA(found, "245"));
			Assert.Equal("Ferrand, Ada.", SubfieldA(found, "100"));
			TypeField(second, "100", "Ferrand, Ada Lee.");
			// This second save of the same record is what fills its Modified column in the list
			// below.
			second.ActionSaveRecordToLocalFileMenu.PerformClick();

			// several records found open a list, whose rows open their records; a record saved again shows its resave date
			SaveNewRecord(second, "Rivers of the south");
			AnswerSearch("Title", "rivers");
			second.CatalogingSearchLocalSaveFileMenu.PerformClick();
			ListLib.ListBase list = second.m_ListManager.GetActiveList();
			// "rivers" matches both titles, so a list opens instead of a record.
			Assert.Equal(2, list.RowCount);
			Assert.Equal("Local rivers of the north", list.GetCellText(Message("ListHeadingTitle"), 0));
			Assert.NotEqual("", list.GetCellText(Message("ListHeadingModified"), 0));
			// Row 0 is the record saved twice and shows a Modified date; row 1 was saved only once
			// and shows an empty cell.
			Assert.Equal("", list.GetCellText(Message("ListHeadingModified"), 1));
			// GetItem counts rows from 1, so 2 opens "Rivers of the south".
			Assert.True(second.m_ListManager.GetItem(2));
			Assert.Equal("Rivers of the south", SubfieldA(Active(second), "245"));
			Exit(second);
		}

		[Fact]
		public void AChangedRecordAsksOnClosingAndIsKeptSavedLocallyOrDropped()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			TypeField(app, "245", "Closing rivers");
			// Cancelling the save question stops Close All, so the changed record stays open.
			m_SavePromptAction = ask => ((Button)ask.Controls.Find("IDCANCEL", true)[0]).PerformClick();
			app.WindowCloseAllMenu.PerformClick();
			Assert.Equal(1, app.m_RecordManager.RecordCount);
			// After the canceled Close All, its window closes alone.
			m_SavePromptAction = ask => ((Button)ask.Controls.Find("Local", true)[0]).PerformClick();
			// Answering Local saves the record before its window closes; Pump waits until the
			// record manager's count reaches zero.
			app.WindowCloseWindowMenu.PerformClick();
			Pump(() => app.m_RecordManager.RecordCount == 0);
			AnswerSearch("Title", "closing rivers");
			app.CatalogingSearchLocalSaveFileMenu.PerformClick();
			Assert.Equal("Closing rivers", SubfieldA(Active(app), "245"));
			// Close Record drops the changes.
			TypeField(app, "245", "Dropped rivers");
			// Close Record is also the base class's default answer; it is set here to make the
			// test's intent explicit.
			m_SavePromptAction = ask => ((Button)ask.Controls.Find("CloseRecord", true)[0]).PerformClick();
			app.WindowCloseAllMenu.PerformClick();
			Assert.Equal(0, app.m_RecordManager.RecordCount);
			AnswerSearch("Title", "closing rivers");
			app.CatalogingSearchLocalSaveFileMenu.PerformClick();
			// The search still finds the old title, because the typed change was dropped and never
			// saved.
			Assert.Equal("Closing rivers", SubfieldA(Active(app), "245"));
			Exit(app);
		}

		private static string Message(string sKey)
		{
			return AppDesktop.m_MessageResourceMgr.GetString(sKey, AppDesktop.m_ci);
		}

		private static string DataFile(string sName)
		{
			// Test data files sit in a data folder next to the test assembly.
			return Path.Combine(Path.GetDirectoryName(typeof(LocalFileTests).Assembly.Location), "data", sName);
		}

		[Fact]
		public void ImportPutsEachRecordOfAMarcFileInTheLocalFileOfItsKind()
		{
			AppDesktop app = Start();
			// a last record that is not MARC 21 is told and left out
			string sFile = Path.Combine(m_sDataDir, "import.mrc");
			// The appended text becomes the last record of the copied file.
			File.Copy(DataFile("import3.mrc"), sFile);
			File.AppendAllText(sFile, "not MARC 21\x1D");
			// a folder's name is told and nothing is imported
			string sShown = null;
			m_DialogAction = dlg =>
			{
				// A folder path is given on purpose; the message that follows has to name it.
				dlg.Controls["FilePathTextBox"].Text = m_sDataDir;
				((RadioButton)dlg.Controls["groupBox2"].Controls["panel2"].Controls["ImportToLocalRadioButton"]).Checked = true;
				// The message answer is queued before OK is pressed, because the message opens
				// from inside that click.
				m_DialogAction = message => { sShown = MessageText(message); message.Close(); };
				((Button)dlg.Controls["panel1"].Controls["IDOK"]).PerformClick();
			};
			app.FileImportRecordsMenu.PerformClick();
			Assert.Contains(m_sDataDir, sShown);
			m_DialogAction = dlg =>
			{
				dlg.Controls["FilePathTextBox"].Text = sFile;
				((RadioButton)dlg.Controls["groupBox2"].Controls["panel2"].Controls["ImportToLocalRadioButton"]).Checked = true;
				// The private MyStatus of the dialog is set by reflection, so every imported
				// record carries "imported".
				dlg.GetType().GetField("m_sMyStatus", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dlg, "imported");
				// Two modal boxes follow OK: the first queues a close for the second before it
				// closes itself.
				m_DialogAction = unread => { m_DialogAction = message => message.Close(); unread.Close(); };
				((Button)dlg.Controls["panel1"].Controls["IDOK"]).PerformClick();
			};
			app.FileImportRecordsMenu.PerformClick();

			HitList hits;
			app.m_LocalDbUI.m_LocalDBBib.Search(new[] { "Title" }, new[] { "" }, null, "Title", false, out hits);
			// The file holds three records, but the non-MARC 21 one is left out and the authority
			// record goes to the authority file, leaving two bibliographic records.
			Assert.Equal(2, hits.Count);
			string sNote;
			CatRecord rec;
			// GetItem gives the save number of the row at a list position; sorted by title,
			// position 1 is "Roads of the empire.", which was saved second.
			Assert.Equal(2, app.m_LocalDbUI.GetItem(hits, 1, out sNote, out rec));
			Assert.Equal("Roads of the empire.", SubfieldA((MarcRecord)rec, "245"));
			Assert.Equal("imported", rec.MyStatus);
			Assert.Equal(1, app.m_LocalDbUI.GetItem(hits, 2, out sNote, out rec));
			Assert.Equal("The history of Rome /", SubfieldA((MarcRecord)rec, "245"));
			Assert.Equal("Gibbon, Edward.", SubfieldA((MarcRecord)rec, "100"));
			// its export data gets a 035 of its 001 and a 005 of the hour, which the record itself doesn't keep
			string sHour = DateTime.Now.ToString("yyyyMMddHH");
			string sExported = ((MarcRecord)rec).GetExportData();
			Assert.Contains("(OCoLC)NEW", sExported);
			Assert.Contains(sHour, sExported);
			// The 035 appears only in the export data; the stored record has none.
			Assert.Null(((MarcRecord)rec).GetFirstField("035"));

			app.m_LocalDbUI.m_LocalDBAuth.Search(new[] { "Heading" }, new[] { "gibbon" }, null, null, false, out hits);
			Assert.Equal(1, app.m_LocalDbUI.GetItem(hits, 1, out sNote, out rec));
			Assert.True(rec.IsAuthRecord());
			Assert.Equal("Gibbon, Edward,", SubfieldA((MarcRecord)rec, "100"));

			// an authority record saved again lists the date of that save, one saved once none
			app.AuthoritiesCreateSingleRecordPersonalNameMenu.PerformClick();
			TypeField(app, "100", "Lee, Ann.");
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			AnswerSearch("Heading", "gibbon");
			app.AuthoritiesSearchLocalSaveFileMenu.PerformClick();
			TypeField(app, "100", "Gibbon, Edward, 1737-1794.");
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			AnswerSearch("Heading", "");
			app.AuthoritiesSearchLocalSaveFileMenu.PerformClick();
			ListLib.ListBase list = app.m_ListManager.GetActiveList();
			Assert.Equal(2, list.RowCount);
			// Checked per row, so the assertion holds whatever order the two rows come in.
			for (int i = 0; i < 2; i++)
				Assert.Equal(list.GetCellText(Message("ListHeadingMainEntry"), i).StartsWith("Gibbon"), list.GetCellText(Message("ListHeadingModified"), i) != "");
			Exit(app);
		}

		[Fact]
		public void ExportWritesAMarcRecordThatImportsBackAndAMarcXmlRecord()
		{
			AppDesktop app = Start();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			TypeField(app, "245", "Maps of the coast");
			TypeField(app, "100", "Ortiz, Lena.");
			// A message box follows the export and is closed.
			m_DialogAction = message => message.Close();
			app.ActionExportMenu.PerformClick();
			// The MARC 21 export is read back from export.dat in the program's data path and
			// parsed as an import to prove it round-trips.
			byte[] abExported = File.ReadAllBytes(Path.Combine(app.AppDataPath, "export.dat"));
			MarcRecord again = (MarcRecord)app.m_RecordManager.CreateImportRecord(abExported, "");
			Assert.Equal("Maps of the coast", SubfieldA(again, "245"));
			Assert.Equal("Ortiz, Lena.", SubfieldA(again, "100"));
			Assert.Equal(Utility.ActionsStatus.COMPLETE, Active(app).ExportStatus);

			// Other standards go through the crosswalk, which asks for a logon when there is none.
			app.m_Options.BibExportStandard = "MARCXML";
			// The same logon answer is set for each of the two MARCXML exports.
			for (int i = 0; i < 2; i++)
			{
				m_DialogAction = logon =>
				{
					logon.Controls["AuthorizationTextBox"].Text = "100-200-300";
					logon.Controls["PasswordTextBox"].Text = "cat1";
					m_DialogAction = message => message.Close();
					ClickButton(logon, "OK");
				};
				app.ActionExportMenu.PerformClick();
			}
			XmlDocument marcXml = new XmlDocument();
			marcXml.Load(Path.Combine(app.AppDataPath, "export.xml"));
			XmlNamespaceManager ns = new XmlNamespaceManager(marcXml.NameTable);
			ns.AddNamespace("m", "http://www.loc.gov/MARC21/slim");
			// a later export adds its record to the collection in the file
			Assert.Equal(2, marcXml.SelectNodes("/m:collection/m:record", ns).Count);
			Assert.Equal("Maps of the coast", marcXml.SelectSingleNode("//m:record[2]/m:datafield[@tag='245']/m:subfield[@code='a']", ns).InnerText);
			Assert.Equal("Ortiz, Lena.", marcXml.SelectSingleNode("//m:record[2]/m:datafield[@tag='100']/m:subfield[@code='a']", ns).InnerText);
			// The leader is the record's own; the test only compares it as given.
			Assert.Equal("00000nam a22     Ia 4500", marcXml.SelectSingleNode("//m:record[2]/m:leader", ns).InnerText);
			// Offline, the exports wait in the local file to be reported at the next logon.
			Assert.Equal(3, app.m_LocalDbUI.m_LocalDBBib.m_LocalFile.GetExportData(4).GetLength(0));
			Exit(app);
		}

		[Fact]
		public void LocalConstantDataSavedAsTheDefaultIsAppliedToANewRecord()
		{
			AppDesktop app = Start();
			app.CatalogingCreateConstantDataMenu.PerformClick();
			Assert.True(Active(app).IsConstantDataRecord());
			// SetEditorFields shows the added field in the editor, so that it is saved with the
			// record.
			Active(app).AddField(new VarField("500", "Local note"));
			Active(app).SetEditorFields();
			// The name dialog sets the record as the default, then queues an OK for the apply-rule
			// dialog that its own OK opens.
			m_DialogAction = name =>
			{
				name.Controls["NameText"].Text = "N1";
				((CheckBox)name.Controls["DefaultCheck"]).Checked = true;
				m_DialogAction = rule => ((Button)rule.Controls["OKButton"]).PerformClick();
				((Button)name.Controls["OKButton"]).PerformClick();
			};
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			Assert.Equal("N1", app.m_UserInfo.DefaultLocalBibConstantDataName);
			// Accepting the rule dialog without changes leaves the rule at eApplyBlanks.
			Assert.Equal(Utility.ApplyConstantDataFields.eApplyBlanks, app.m_UserInfo.ApplyLocalBibConstantDataRule);

			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			app.EditConstantDataLocalApplyDefaultMenu.PerformClick();
			MarcRecord rec = (MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor();
			Assert.Equal("Local note", SubfieldA(rec, "500"));

			app.CatalogingShowDefaultLocalConstantDataMenu.PerformClick();
			Assert.Equal("N1", Active(app).CDName);

			// a second record, applied by name and from the list of the file's records
			app.CatalogingCreateConstantDataMenu.PerformClick();
			Active(app).AddField(new VarField("590", "Second note"));
			Active(app).SetEditorFields();
			m_DialogAction = name =>
			{
				name.Controls["NameText"].Text = "N2";
				((Button)name.Controls["OKButton"]).PerformClick();
			};
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			m_DialogAction = choose =>
			{
				choose.Controls["NameCombo"].Text = "N2";
				((Button)choose.Controls["OKButton"]).PerformClick();
			};
			app.EditConstantDataLocalApplyByNameMenu.PerformClick();
			Assert.Equal("Second note", SubfieldA((MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor(), "590"));

			AnswerSearch("Name", "");
			app.CatalogingSearchLocalConstantDataMenu.PerformClick();
			// Row 0 is the N1 record, whose field shows up in the last assertion.
			app.m_ListManager.GetActiveList().SetCurrentRow(0);
			// The constant data list, opened last, hides the record window opened before it.
			ListLib.ListBase targetList = null;
			CatRecord target = null;
			Assert.False(app.m_ListManager.GetTopMostCDTarget(ref targetList, ref target));
			// A new workform is opened so that Apply From List has a record window to apply to.
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			app.EditConstantDataLocalApplyFromListMenu.PerformClick();
			Assert.Equal("Local note", SubfieldA((MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor(), "500"));
			Exit(app);
		}

		/// <summary>
		/// A new workform with its title, saved to the default local file.
		/// </summary>
		private static MarcRecord SaveNewRecord(AppDesktop app, string sTitle)
		{
			// Returns the active record after the save, so its save number can be read.
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			TypeField(app, "245", sTitle);
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			return Active(app);
		}

		[Fact]
		public void MyStatusSetOnALocalRecordIsSavedAndItsRecordsAreShownByStatus()
		{
			AppDesktop app = Start();
			SaveNewRecord(app, "First draft");
			SaveNewRecord(app, "Second draft");
			m_DialogAction = dlg =>
			{
				dlg.Controls["MyStatusText"].Text = "todo";
				((ComboBox)dlg.Controls["WorkflowCombo"]).SelectedIndex = 2;
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
			// The status is set on the active record, "Second draft", the one saved last.
			app.ActionSetStatusMenu.PerformClick();
			Assert.Equal("todo", app.StatusMyStatus.Text);
			Exit(app);

			AppDesktop second = Start();
			m_DialogAction = dlg =>
			{
				ListView list = (ListView)dlg.Controls["StatusList"];
				foreach (ListViewItem item in list.Items)
					item.Selected = (item.SubItems[1].Text == "todo");
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
			second.CatalogingShowByLocalSaveFileStatusMenu.PerformClick();
			MarcRecord rec = Active(second);
			Assert.Equal("Second draft", SubfieldA(rec, "245"));
			Assert.Equal("todo", rec.MyStatus);
			Assert.Equal(Utility.WorkflowStatus.EnumInReview, rec.WorkflowStatus);
			Exit(second);
		}

		[Fact]
		public void ALocalRecordIsCopiedAndMovedToAnotherFileAndDeleted()
		{
			AppDesktop app = Start();
			string sOther = TempFile("other.db");
			SaveNewRecord(app, "Kept here");
			MarcRecord moved = SaveNewRecord(app, "Moved away");
			// The second save into the fresh file gets number 2.
			Assert.Equal(2, moved.SavefileNumber);
			m_DialogAction = dlg =>
			{
				dlg.Controls["FileText"].Text = sOther;
				m_DialogAction = message => message.Close();
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
			app.ActionCopyRecordMenu.PerformClick();
			m_DialogAction = dlg =>
			{
				dlg.Controls["FileText"].Text = sOther;
				m_DialogAction = message => message.Close();
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
			app.ActionMoveRecordMenu.PerformClick();
			// the moved record's window is closed
			Assert.Equal(1, app.m_RecordManager.RecordCount);

			BibLocalFile other = new BibLocalFile("", 0);
			Assert.Equal(DataLib.Db.Status.OK, other.Open(sOther, false, true));
			// The other file holds the copy and the moved record, while the default file keeps
			// only "Kept here".
			Assert.Equal(2, other.RecordCount);
			other.Close();
			Assert.Equal(1, app.m_LocalDbUI.m_LocalDBBib.m_LocalFile.RecordCount);

			AnswerSearch("Title", "kept");
			app.CatalogingSearchLocalSaveFileMenu.PerformClick();
			m_DialogAction = confirm => ClickButton(confirm, "Yes");
			app.ActionDeleteRecordMenu.PerformClick();
			// Deleting the open record removes it from the file and closes its window.
			Assert.Equal(0, app.m_LocalDbUI.m_LocalDBBib.m_LocalFile.RecordCount);
			Assert.Equal(0, app.m_RecordManager.RecordCount);
			Exit(app);
		}

		/// <summary>
		/// A count of the host stand-in's store.
		/// </summary>
		private long HostCount(string sSql)
		{
			using (SqliteConnection conn = new SqliteConnection("Data Source=" + Path.Combine(m_Host.DataFolder, "host.db")))
			{
				conn.Open();
				using (SqliteCommand cmd = new SqliteCommand(sSql, conn))
					return Convert.ToInt64(cmd.ExecuteScalar());
			}
		}

		[Fact]
		public void ExportsAreReportedToTheHostAndAFileImportsIntoTheOnlineSaveFile()
		{
			AppDesktop app = StartOnHost();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			TypeField(app, "245", "Exported offline");
			m_DialogAction = message => message.Close();
			// Not logged on, so the export is kept in the local file instead of going to the host.
			app.ActionExportMenu.PerformClick();

			// The logon reports the export kept in the local file.
			m_DialogAction = logon =>
			{
				logon.Controls["AuthorizationTextBox"].Text = "100-200-300";
				logon.Controls["PasswordTextBox"].Text = "cat1";
				// Logging on shows a welcome box, then a report box; each answer queues the next.
				m_DialogAction = welcome =>
				{
					m_DialogAction = report => report.Close();
					welcome.Close();
				};
				ClickButton(logon, "OK");
			};
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			Assert.Equal(1, HostCount("SELECT COUNT(*) FROM exports WHERE authorization = '100-200-300'"));
			// Once the host has been told, the pending export data is gone from the local file.
			Assert.Null(app.m_LocalDbUI.m_LocalDBBib.m_LocalFile.GetExportData(4));

			// Logged on, an export is reported at once.
			m_DialogAction = message => message.Close();
			app.ActionExportMenu.PerformClick();
			// Logged on, the export reaches the host at once, making two in total.
			Assert.Equal(2, HostCount("SELECT COUNT(*) FROM exports"));

			// A name of blanks is told, and nothing is imported.
			string sShown = null;
			m_DialogAction = dlg =>
			{
				dlg.Controls["FilePathTextBox"].Text = "   ";
				m_DialogAction = message => { sShown = MessageText(message); message.Close(); };
				((Button)dlg.Controls["panel1"].Controls["IDOK"]).PerformClick();
			};
			app.FileImportRecordsMenu.PerformClick();
			Assert.NotNull(sShown);
			// The blank path is refused before anything reaches the online save file.
			Assert.Equal(0, HostCount("SELECT COUNT(*) FROM savefile"));
			m_DialogAction = dlg =>
			{
				// The import-to-local option is not chosen, so the records go to the online save
				// file: two bibliographic and one authority record.
				dlg.Controls["FilePathTextBox"].Text = DataFile("import3.mrc");
				m_DialogAction = message => message.Close();
				((Button)dlg.Controls["panel1"].Controls["IDOK"]).PerformClick();
			};
			app.FileImportRecordsMenu.PerformClick();
			Assert.Equal(2, HostCount("SELECT COUNT(*) FROM savefile WHERE db = " + (int)databaseId.corc3Save));
			Assert.Equal(1, HostCount("SELECT COUNT(*) FROM savefile WHERE db = " + (int)databaseId.CorcAuthDBSave));

			// The host gives the MARC 21 export data of a record it is sent.
			HostRecordData data = new HostRecordData();
			data.record = ((MarcRecord)app.m_RecordManager.GetActiveRecordFromEditor()).GetSchemaCDFRec();
			byte[] abMarc;
			StringCollection scValidation, scErrors;
			Assert.Equal(statusCode.ok, HostUI.Export(app.m_UserInfo.SessionID, databaseId.oluc, data, out abMarc, out scValidation, out scErrors));
			Assert.Equal("Exported offline", SubfieldA((MarcRecord)app.m_RecordManager.CreateImportRecord(abMarc, ""), "245"));
			// Each opens from the status list (a 001 of letters and digits, none); one deleted meanwhile is not there.
			m_DialogAction = dlg =>
			{
				((ListView)dlg.Controls["StatusList"]).Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == "in-process").Selected = true;
				ClickButton(dlg, "OK");
			};
			app.CatalogingShowByOnlineSaveFileStatusMenu.PerformClick();
			ListLib.ListBase list = app.m_ListManager.GetActiveList();
			// Rows 2 and 1 are opened in turn, leaving row 1, "The history of Rome", as the active
			// record.
			Assert.True(app.m_ListManager.GetItem(2));
			Assert.True(app.m_ListManager.GetItem(1));
			Assert.Equal("The history of Rome /", SubfieldA(Active(app), "245"));
			m_DialogAction = confirm => ClickButton(confirm, "Yes");
			app.ActionDeleteRecordMenu.PerformClick();
			sShown = null;
			m_DialogAction = message => { sShown = MessageText(message); message.Close(); };
			// OpenCurrentRow is private and is invoked by reflection to reopen the row whose
			// record was just deleted; the host then finds nothing.
			typeof(ListLib.ListBase).GetMethod("OpenCurrentRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, null);
			Assert.Contains("No records found", sShown);
			// The MARC-8 authority record reads as at a local import; without its foreign 001 it is saved again and deleted.
			m_DialogAction = dlg =>
			{
				((ListView)dlg.Controls["StatusList"]).Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == "in-process").Selected = true;
				ClickButton(dlg, "OK");
			};
			app.AuthoritiesShowByOnlineSaveFileStatusMenu.PerformClick();
			// The É in subfield b shows that the authority record was read the same way as in the
			// local import.
			Assert.Equal("t.p. (\u00C9douard Gibbon)", ((VarField)Active(app).GetFirstField("670")).GetSubfield('b').Data);
			Assert.Equal("90 Days", Active(app).ExpireDays);
			m_DialogAction = message => message.Close();
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			m_DialogAction = confirm => ClickButton(confirm, "Yes");
			app.ActionDeleteRecordMenu.PerformClick();
			// Saving the authority record again and then deleting it leaves no authority rows in
			// the host's save file.
			Assert.Equal(0, HostCount("SELECT COUNT(*) FROM savefile WHERE db = " + (int)databaseId.CorcAuthDBSave));
			Exit(app);
		}

		[Fact]
		public void CrosswalkGivesDublinCoreAndRefusesAConversionItDoesNotOffer()
		{
			AppDesktop app = Start();
			MarcRecord rec = (MarcRecord)app.m_RecordManager.CreateImportRecord(
				(byte[])AppDesktop.SplitMarcRecords(File.ReadAllBytes(DataFile("import3.mrc")))[0], "");
			// The same lookup gives "DC" for this name but null for MARCXML when the last flag is
			// false.
			Assert.Equal("DC", app.m_Options.GetOutputFormat("veltarix dublin core", true, true));
			Assert.Null(app.m_Options.GetOutputFormat("MARCXML", true, false));

			OptionsLib.CrosswalkOptions options = new OptionsLib.CrosswalkOptions();
			options.record = rec.GetSchemaCDFRec();
			options.sourceFormat = app.m_Options.GetDefaultFormat();
			options.targetFormat = "DC";
			// StartService fills options.response before it returns, so the result can be read on
			// the next line.
			new Remoting.RemotingMgr().StartService(Remoting.RemotingMgr.Service.Crosswalk, options);
			XmlDocument dc = new XmlDocument();
			dc.LoadXml(System.Text.Encoding.UTF8.GetString((byte[])((Array)options.response.crosswalkResponse.records).GetValue(0)));
			XmlNamespaceManager ns = new XmlNamespaceManager(dc.NameTable);
			ns.AddNamespace("dc", "http://purl.org/dc/elements/1.1/");
			Assert.Equal("The history of Rome", dc.SelectSingleNode("//dc:title", ns).InnerText);
			Assert.Equal("Gibbon, Edward", dc.SelectSingleNode("//dc:creator", ns).InnerText);
			Assert.Equal("Rome History", dc.SelectSingleNode("//dc:subject", ns).InnerText);

			options.targetFormat = "UNIMARC";
			new Remoting.RemotingMgr().StartService(Remoting.RemotingMgr.Service.Crosswalk, options);
			// A target the crosswalk does not offer comes back as a response with status ERROR,
			// not as an exception.
			Assert.Equal(Remoting.RemoteResponse.Status.ERROR, options.response.status);
			Exit(app);
		}

		[Fact]
		public void TheDefaultConstantDataFollowsTheDefaultConstantDataFile()
		{
			AppDesktop app = Start();
			LocalDB cdDB = app.m_LocalDbUI.m_LocalDBBibCD;
			string sFirst = cdDB.CurrentDefault;
			// The default name and apply rule are stored in the current default constant data
			// file.
			Assert.Equal(DataLib.Db.Status.OK, cdDB.m_LocalFile.SetDefaultCDInfo("N1", (int)Utility.ApplyConstantDataFields.eApplyAll));
			// Switching to a new, empty file clears the user's default name and sets the rule to
			// DoNotAdd.
			Assert.True(cdDB.SetDefault(TempFile("second-cd.db")));
			Assert.Equal("", app.m_UserInfo.DefaultLocalBibConstantDataName);
			Assert.Equal(Utility.ApplyConstantDataFields.DoNotAdd, app.m_UserInfo.ApplyLocalBibConstantDataRule);
			// a file of another kind can't be the default; the default stays
			m_DialogAction = message => message.Close();
			// The authority constant data store refuses a bibliographic file and shows a message,
			// which is closed; its default does not change.
			Assert.False(app.m_LocalDbUI.m_LocalDBAuthCD.SetDefault(sFirst));
			Assert.True(cdDB.SetDefault(sFirst));
			// Switching back reads N1 and eApplyAll from the first file again.
			Assert.Equal("N1", app.m_UserInfo.DefaultLocalBibConstantDataName);
			Assert.Equal(Utility.ApplyConstantDataFields.eApplyAll, app.m_UserInfo.ApplyLocalBibConstantDataRule);
			Exit(app);
		}
	}
}
