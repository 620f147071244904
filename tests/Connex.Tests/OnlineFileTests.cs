using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using ListLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// J12, J13, J17, J30, J31, J32: the institution's online save file and constant data, My
	/// Status, the staff and merge menus and ECS cataloging of the running program, logged on to
	/// the host stand-in.
	/// </summary>
	public class OnlineFileTests : AppTestBase
	{
		/// <summary>
		/// Texts of the message boxes answered so far.
		/// </summary>
		private List<string> m_asShown = new List<string>();

		/// <summary>
		/// Logs on with an authorization of the stand-in; message boxes are answered with OK from
		/// then on, their texts kept.
		/// </summary>
		private void LogOn(AppDesktop app, string sAuthorization, string sPassword)
		{
			m_DialogAction = dlg =>
			{
				dlg.Controls["AuthorizationTextBox"].Text = sAuthorization;
				dlg.Controls["PasswordTextBox"].Text = sPassword;
				ClickButton(dlg, "OK");
				Answer();
			};
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			m_asShown.Clear();
		}

		private AppDesktop LogOn()
		{
			AppDesktop app = StartOnHost();
			LogOn(app, "100-200-300", "cat1");
			return app;
		}

		/// <summary>
		/// Answers the dialogs that come, in turn, with the actions given (a dialog's fields,
		/// then OK); the message boxes after them with OK.
		/// </summary>
		private void Answer(params Action<Form>[] aFill)
		{
			Queue<Action<Form>> fills = new Queue<Action<Form>>(aFill);
			Action<Form> next = null;
			next = dlg =>
			{
				FieldInfo text = dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					m_asShown.Add((string)text.GetValue(dlg));
					ClickButton(dlg, "OK");
				}
				else
				{
					if (fills.Count > 0)
					{
						fills.Dequeue()(dlg);
					}
					ClickButton(dlg, "OK");
				}
				m_DialogAction = next;
			};
			m_DialogAction = next;
		}

		private static Action<Form> Term(string sTerm)
		{
			return dlg => dlg.Controls["TermComboBox"].Text = sTerm;
		}

		private static CatRecord ActiveRecord(AppDesktop app)
		{
			return app.m_RecordManager.GetActiveRecord();
		}

		private static int CountFields(CatRecord rec, string sTag, string sText)
		{
			int nCount = 0;
			Field[] fields = ((MarcRecord)rec).GetFields(sTag);
			for (int i = 0; fields != null && i < fields.Length; i++)
			{
				Subfield sf = ((VarField)fields[i]).GetSubfield('a');
				nCount += (sf != null && sf.Data == sText) ? 1 : 0;
			}
			return nCount;
		}

		[Fact]
		public void J13RecordsSavedToTheOnlineFileAreFoundByNumberAndStatusAfterTheNextLogon()
		{
			AppDesktop app = LogOn();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			MarcRecord rec = (MarcRecord)ActiveRecord(app);
			rec.editor.GetVarControl(TemplateEditor.RecordEditor.MarcColumn.eFieldContent, 3).Text = "Whaling /";
			Answer();
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			Assert.Equal(new string[] { "Bibliographic record saved to the online save file. Save file number: 1" }, m_asShown.ToArray());
			// Saved again, the window's record updates its save file record.
			for (int i = 0; i < rec.editor.FieldCount; i++)
				if (rec.editor.GetVarControl(TemplateEditor.RecordEditor.MarcColumn.eFieldTag, i).Text == "245")
					rec.editor.GetVarControl(TemplateEditor.RecordEditor.MarcColumn.eFieldContent, i).Text = "Whaling voyages / \u01C2c by Ann Lee.";
			// Changed after its save, the record asks on closing (here canceled); saved, it closes without asking.
			int nAsked = 0;
			m_SavePromptAction = ask => { nAsked++; ((Button)ask.Controls.Find("IDCANCEL", true)[0]).PerformClick(); };
			app.WindowCloseWindowMenu.PerformClick();
			Pump(() => nAsked == 1);
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			m_SavePromptAction = ask => { nAsked++; ((Button)ask.Controls.Find("CloseRecord", true)[0]).PerformClick(); };
			app.WindowCloseWindowMenu.PerformClick();
			Pump(() => app.m_RecordManager.RecordCount == 0);
			Assert.Equal(1, nAsked);
			m_SavePromptAction = null;
			// A WorldCat record is saved as a copy that keeps the holdings of its master.
			Answer(Term("Moby-Dick"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			m_asShown.Clear();
			Answer();
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			Assert.Equal(new string[] { "Bibliographic record saved to the online save file. Save file number: 2" }, m_asShown.ToArray());

			Answer();
			app.FileLogoffMenu.PerformClick();
			LogOn(app, "100-200-300", "cat1");
			Answer(IndexAndTerm("SaveFileNumber", "1"));
			app.CatalogingSearchOnlineSaveFileMenu.PerformClick();
			MarcRecord saved = (MarcRecord)ActiveRecord(app);
			Assert.True(saved.IsSavefileRecord());
			Assert.Equal(1, saved.SavefileNumber);
			Assert.Equal("28 Days", saved.ExpireDays);
			Assert.Equal("Whaling voyages /", ((VarField)saved.GetFirstField("245")).GetSubfield('a').Data.Trim());

			// The counts by status; the status chosen lists its records.
			List<string> rows = new List<string>();
			m_DialogAction = dlg =>
			{
				ListView list = (ListView)dlg.Controls["StatusList"];
				rows.AddRange(Rows(list));
				list.Items[rows.FindIndex(s => s.Contains("in-process"))].Selected = true;
				ClickButton(dlg, "OK");
			};
			app.CatalogingShowByOnlineSaveFileStatusMenu.PerformClick();
			Assert.Contains("Workflow Status|new|1", rows);
			Assert.Contains("Workflow Status|in-process|1", rows);
			MarcRecord copy = (MarcRecord)ActiveRecord(app);
			Assert.Equal(2, copy.SavefileNumber);
			Assert.Equal("14 Days", copy.ExpireDays);
			Assert.True(copy.Held);
			Assert.Equal(2, copy.HoldingsCount);

			// Deleted from the save file when the user agrees, the record's window closes and it is found no more.
			int nOpen = app.m_RecordManager.RecordCount;
			m_DialogAction = confirm => ClickButton(confirm, "Yes");
			app.ActionDeleteRecordMenu.PerformClick();
			Assert.Equal(nOpen - 1, app.m_RecordManager.RecordCount);
			Answer(IndexAndTerm("SaveFileNumber", "2"));
			app.CatalogingSearchOnlineSaveFileMenu.PerformClick();
			Assert.Contains("No records found for sf:2.", m_asShown[0]);

			// Another institution's save file holds none of them.
			Answer();
			app.FileLogoffMenu.PerformClick();
			LogOn(app, "100-200-301", "cat2");
			Answer(IndexAndTerm("SaveFileNumber", "1"));
			app.CatalogingSearchOnlineSaveFileMenu.PerformClick();
			Assert.Contains("No records found for sf:1.", m_asShown[0]);
			Exit(app);
		}

		[Fact]
		public void J12ConstantDataSavedOnlineAsTheDefaultIsAppliedAfterTheNextLogon()
		{
			AppDesktop app = LogOn();
			app.CatalogingCreateConstantDataMenu.PerformClick();
			MarcRecord cd = (MarcRecord)ActiveRecord(app);
			cd.AddField(new VarField("500", "Local note"));
			cd.SetEditorFields();
			// The name, My Status and default, then the rule of the default.
			Answer(dlg =>
			{
				dlg.Controls["NameText"].Text = "Book notes";
				dlg.Controls["MyStatusText"].Text = "ready";
				((CheckBox)dlg.Controls["DefaultCheck"]).Checked = true;
			});
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			Assert.Empty(m_asShown);
			Assert.Equal("Book notes", app.m_UserInfo.DefaultBibConstantDataName);

			// The default is the user's on the host: the next logon brings it back.
			app.m_UserInfo.DefaultBibConstantDataName = "";
			Answer();
			app.FileLogoffMenu.PerformClick();
			LogOn(app, "100-200-300", "cat1");
			Assert.Equal("Book notes", app.m_UserInfo.DefaultBibConstantDataName);

			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			CatRecord rec = ActiveRecord(app);
			Assert.Equal(0, CountFields(rec, "500", "Local note"));
			app.EditConstantDataOnlineApplyDefaultMenu.PerformClick();
			Assert.Equal(1, CountFields(app.m_RecordManager.GetActiveRecordFromEditor(), "500", "Local note"));

			// The search of the online constant data finds it by its name.
			Answer(Term("book notes"));
			app.CatalogingSearchOnlineConstantDataMenu.PerformClick();
			Assert.Equal("Book notes", ActiveRecord(app).CDName);
			Assert.True(ActiveRecord(app).IsOnline());

			// The usage statistics count the logons and the records of the files.
			m_asShown.Clear();
			Answer();
			app.ViewVELTARIXUsageStatisticsMenu.PerformClick();
			Assert.Contains("Logons of 100-200-300: 2", m_asShown[0]);
			Assert.Contains("ABC records in the bibliographic constant data: 1", m_asShown[0]);
			Exit(app);
		}
		/// <summary>
		/// The cells of a list view's rows, a row's cells joined by "|".
		/// </summary>
		private static string[] Rows(ListView list)
		{
			string[] asRows = new string[list.Items.Count];
			for (int i = 0; i < asRows.Length; i++)
			{
				string[] asCells = new string[list.Items[i].SubItems.Count];
				for (int j = 0; j < asCells.Length; j++)
				{
					asCells[j] = list.Items[i].SubItems[j].Text;
				}
				asRows[i] = String.Join("|", asCells);
			}
			return asRows;
		}

		/// <summary>
		/// Answers a staff dialog: sets its fields, searches, keeps the rows found and closes it.
		/// </summary>
		private void Search(Action<Form> fill, string sListName, List<string> found)
		{
			m_DialogAction = dlg =>
			{
				fill(dlg);
				ClickButton(dlg, "Search");
				found.AddRange(Rows((ListView)dlg.Controls[sListName]));
				dlg.DialogResult = DialogResult.Cancel;
			};
		}

		/// <summary>
		/// Creates a constant data record with a 500 note and saves it online under a name.
		/// </summary>
		private MarcRecord SaveNewCD(AppDesktop app, string sName, string sNote)
		{
			app.CatalogingCreateConstantDataMenu.PerformClick();
			MarcRecord cd = (MarcRecord)ActiveRecord(app);
			cd.AddField(new VarField("500", sNote));
			cd.SetEditorFields();
			Answer(dlg => dlg.Controls["NameText"].Text = sName);
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			return cd;
		}

		private static Action<Form> IndexAndTerm(string sIndex, string sTerm)
		{
			return dlg =>
			{
				ComboBox index = (ComboBox)dlg.Controls["IndexComboBox"];
				index.SelectedIndex = index.FindStringExact(new System.Resources.ResourceManager("Connex.DialogStrings", typeof(AppDesktop).Assembly).GetString(sIndex));
				dlg.Controls["TermComboBox"].Text = sTerm;
			};
		}

		[Fact]
		public void J12OnlineConstantDataNamesAreTheInstitutionsOwnAndApplyFromTheListOrByName()
		{
			AppDesktop app = LogOn();
			SaveNewCD(app, "Serials", "Note A");
			// A new record may not take the name of one in the file: the name is asked again.
			MarcRecord second = SaveNewCD(app, "Serials", "Note B");
			Assert.Equal(new string[] { "A constant data record named Serials is already in the file." }, m_asShown.ToArray());
			Assert.Equal("", second.CDName);
			Answer(dlg => dlg.Controls["NameText"].Text = "Maps");
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			Assert.Equal("Maps", second.CDName);

			Answer(IndexAndTerm("KWIndexKW:", "note"));
			app.CatalogingSearchOnlineConstantDataMenu.PerformClick();
			ListBase list = app.m_ListManager.GetList(HitList.ListType.BibConstantData);
			Assert.IsType<CatListCD>(list);
			Assert.Equal(new string[] { "Serials", "Maps" }, Enumerable.Range(0, list.RowCount).Select(i =>
				list.GetCellText(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingDescription"), i)).ToArray());

			// The row chosen in the list, then a record asked for by name.
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			list.SetCurrentRow(1);
			app.EditConstantDataOnlineApplyFromListMenu.PerformClick();
			Assert.Equal(1, CountFields(app.m_RecordManager.GetActiveRecordFromEditor(), "500", "Note B"));
			Answer(Term("serials"));
			app.EditConstantDataOnlineApplyByNameMenu.PerformClick();
			Assert.Equal(1, CountFields(app.m_RecordManager.GetActiveRecordFromEditor(), "500", "Note A"));

			// An online constant data record opened from the file becomes the default.
			Answer(IndexAndTerm("Name", "maps"));
			app.CatalogingSearchOnlineConstantDataMenu.PerformClick();
			Answer(dlg => ((RadioButton)dlg.Controls["Choice2"]).Checked = true);
			app.EditConstantDataOnlineSetAsDefaultMenu.PerformClick();
			Assert.Equal("Maps", app.m_UserInfo.DefaultBibConstantDataName);
			Assert.Equal(UtilityLib.Utility.ApplyConstantDataFields.eApplyAll, app.m_UserInfo.ApplyBibConstantDataRule);

			// The other institution has none of them.
			Answer();
			app.FileLogoffMenu.PerformClick();
			LogOn(app, "100-200-301", "cat2");
			Answer(IndexAndTerm("Name", "serials"));
			app.CatalogingSearchOnlineConstantDataMenu.PerformClick();
			Assert.Contains("No records found for nm:serials.", m_asShown[0]);
			Exit(app);
		}

		[Fact]
		public void J17MyStatusSetOnASaveFileRecordIsKeptOnTheHost()
		{
			AppDesktop app = LogOn();
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			((MarcRecord)ActiveRecord(app)).editor.GetVarControl(TemplateEditor.RecordEditor.MarcColumn.eFieldContent, 3).Text = "Whaling voyages";
			Answer();
			app.ActionSaveRecordToOnlineFileMenu.PerformClick();
			Answer(IndexAndTerm("SaveFileNumber", "1"));
			app.CatalogingSearchOnlineSaveFileMenu.PerformClick();
			Assert.True(ActiveRecord(app).IsOnline());
			Answer(dlg =>
			{
				dlg.Controls["MyStatusText"].Text = "ready to check";
				((ComboBox)dlg.Controls["WorkflowCombo"]).SelectedIndex = 3;
			});
			m_asShown.Clear();
			app.ActionSetStatusMenu.PerformClick();
			Assert.Empty(m_asShown);
			Assert.Equal("ready to check", app.StatusMyStatus.Text);

			app.m_RecordManager.RemoveRecordNoSavedPrompt(ActiveRecord(app));
			m_asShown.Clear();
			Answer(IndexAndTerm("MyStatus", "ready"));
			app.CatalogingSearchOnlineSaveFileMenu.PerformClick();
			CatRecord saved = ActiveRecord(app);
			Assert.Equal(1, saved.SavefileNumber);
			Assert.Equal("ready to check", saved.MyStatus);
			Assert.Equal(UtilityLib.Utility.WorkflowStatus.EnumCompleted, saved.WorkflowStatus);
			Exit(app);
		}

		[Fact]
		public void J30StaffSearchUsersDumpTheCDFUnlockAndDeleteRecords()
		{
			AppDesktop app = LogOn();
			List<string> found = new List<string>();
			Search(dlg =>
			{
				((ComboBox)dlg.Controls["IndexCombo"]).SelectedIndex = 1;
				dlg.Controls["QueryText"].Text = "XY*";
			}, "UserList", found);
			app.VELTARIXSearchUserInformationMenu.PerformClick();
			Assert.Single(found);
			Assert.StartsWith("100-200-301|XYZ|1002|full|XYZB|0|", found[0]);
			found.Clear();
			Search(dlg => dlg.Controls["QueryText"].Text = "100-200-300", "UserList", found);
			app.VELTARIXSearchUserInformationMenu.PerformClick();
			// the user's own session is open
			Assert.StartsWith("100-200-300|ABC|1001|full|ABCA|1|", found[0]);

			Answer(Term("huckleberry"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			app.ActionLockWorldCatRecordMenu.PerformClick();
			Answer(Term("Moby-Dick"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			app.VELTARIXDumpCDFMenu.PerformClick();
			ErrorMessageDlg dump = app.MdiChildren.OfType<ErrorMessageDlg>().Single();
			string sDump = String.Join("\n", ((ListBox)dump.Controls["ErrorsListBox"]).Items.Cast<string>());
			Assert.Contains("<CDFRecType", sDump);
			Assert.Contains("Moby-Dick, or, The whale /", sDump);
			dump.Close();

			// The locks of the records open are listed with the institution's locks; the first is unlocked.
			app.ActionLockWorldCatRecordMenu.PerformClick();
			Assert.True(ActiveRecord(app).Locked);
			List<string> unlocked = new List<string>();
			found.Clear();
			m_DialogAction = dlg =>
			{
				((ComboBox)dlg.Controls["IndexCombo"]).SelectedIndex = (int)ConnexionUISchema.alIndex.InstSym;
				dlg.Controls["QueryText"].Text = "ABC";
				ClickButton(dlg, "Search");
				ListView locks = (ListView)dlg.Controls["LockList"];
				found.AddRange(Rows(locks));
				locks.Items[0].Checked = true;
				ClickButton(dlg, "Unlock");
				unlocked.AddRange(Rows(locks));
				dlg.DialogResult = DialogResult.Cancel;
			};
			app.VELTARIXActiveLockInformationMenu.PerformClick();
			Assert.Equal(2, found.Count);
			Assert.StartsWith("100003|100-200-300|ABC|", found[0]);
			Assert.StartsWith("100004|", Assert.Single(unlocked));

			// A record other institutions hold stays; one no other holds is deleted.
			Answer();
			app.VELTARIXDeleteRecordMenu.PerformClick();
			Assert.Equal(new string[] { "Record 100003 is held by other institutions and can't be deleted." }, m_asShown.ToArray());
			Answer(Term("huckleberry"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			CatRecord huck = ActiveRecord(app);
			Assert.Equal("100004", huck.GetControlNumber());
			app.VELTARIXDeleteRecordMenu.PerformClick();
			Assert.DoesNotContain(huck, Enumerable.Range(0, app.m_RecordManager.RecordCount).Select(i => app.m_RecordManager.GetRecordByIndex(i)));
			m_asShown.Clear();
			Answer(Term("no:100004"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			Assert.Contains("No records found for no:100004.", m_asShown[0]);

			Exit(app);
		}
		[Fact]
		public void J31LinkedRecordsAreMergedIntoTheFirstOrTheMergeIsCanceled()
		{
			AppDesktop app = LogOn();
			Answer(Term("100004 100005"));
			app.MergeLinkBibDialogMenu.PerformClick();
			OnlineLinkedBibsList linked = (OnlineLinkedBibsList)app.m_ListManager.GetHitList(HitList.ListType.OnlineLinkedBibsWindow);
			Assert.Equal(new string[] { "100004", "100005" }, linked.VELTARIXNums);
			Assert.Equal(2, app.m_ListManager.GetList(HitList.ListType.OnlineLinkedBibsWindow).RowCount);

			// The record open joins the link; cancel releases them all.
			Answer(Term("no:100006"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			app.MergeAddToLinkBibMenu.PerformClick();
			linked = (OnlineLinkedBibsList)app.m_ListManager.GetHitList(HitList.ListType.OnlineLinkedBibsWindow);
			Assert.Equal(new string[] { "100004", "100005", "100006" }, linked.VELTARIXNums);
			app.MergeCancelMergeMenu.PerformClick();
			Assert.True(linked.MergeCanceled);
			Assert.Null(app.m_ListManager.GetList(HitList.ListType.OnlineLinkedBibsWindow));

			Answer(Term("100004, 100005"));
			app.MergeLinkBibDialogMenu.PerformClick();
			app.MergeMergeMenu.PerformClick();
			MarcRecord merged = (MarcRecord)ActiveRecord(app);
			Assert.Equal("100004", merged.GetControlNumber());
			Assert.Equal("100005", ((VarField)merged.GetFirstField("019")).GetSubfield('a').Data);
			// 100005's imprint joins the record kept; its title does not.
			Assert.Equal(2, merged.GetFields("260").Length);
			Assert.Single(merged.GetFields("245"));
			m_asShown.Clear();
			Answer(Term("no:100005"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			Assert.Contains("No records found for no:100005.", m_asShown[0]);
			Exit(app);
		}
		[Fact]
		public void J32EcsRecordsAreIngestedIntoTheLocalFileAndReturnedToTheOnlineSaveFile()
		{
			AppDesktop app = LogOn();
			Answer(dlg =>
			{
				dlg.Controls["MyStatusText"].Text = "vendor load";
				((ComboBox)dlg.Controls["WorkflowCombo"]).SelectedIndex = 1;
			});
			app.ECSCatalogingOptionsMenu.PerformClick();

			// The two bibliographic records of the test file.
			string sFile = Path.Combine(m_sDataDir, "ecs.mrc");
			System.Collections.ArrayList alRecords = AppDesktop.SplitMarcRecords(File.ReadAllBytes(
				Path.Combine(Path.GetDirectoryName(typeof(OnlineFileTests).Assembly.Location), "data", "import3.mrc")));
			File.WriteAllBytes(sFile, System.Text.Encoding.ASCII.GetBytes("not MARC 21\x1D").Concat((byte[])alRecords[0]).Concat((byte[])alRecords[1]).ToArray());
			m_DialogAction = dlg =>
			{
				dlg.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = sFile;
				ClickButton(dlg, "Open");
				Answer();
			};
			app.ECSCatalogingIngestRecordsMenu.PerformClick();
			// the text "record" is told and left out; the logon stays
			Assert.Equal(2, m_asShown.Count);
			Assert.Equal("2 record(s) ingested into the local bibliographic save file.", m_asShown[1]);
			Assert.True(app.LoggedOn);

			m_asShown.Clear();
			Answer();
			app.ECSCatalogingReturnRecordsMenu.PerformClick();
			Assert.Equal(new string[] { "2 record(s) returned to the online save file." }, m_asShown.ToArray());
			DataLib.HitList local;
			app.m_LocalDbUI.m_LocalDBBib.Search(new string[] { "MyStatus" }, new string[] { "vendor load" }, null, null, false, out local);
			Assert.Equal(0, local.Count);

			Answer(IndexAndTerm("MyStatus", "vendor"));
			app.CatalogingSearchOnlineSaveFileMenu.PerformClick();
			Assert.Equal(2, app.m_ListManager.GetList(HitList.ListType.SAVED_FILE_LIST_CATALOG).RowCount);
			Exit(app);
		}
	}
}
