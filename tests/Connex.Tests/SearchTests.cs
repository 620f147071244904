using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using ListLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// J2, J3, J4, J22: searching, browsing and the result lists of the running program, logged on
	/// to the host stand-in.
	/// </summary>
	public class SearchTests : AppTestBase
	{
		/// <summary>
		/// Texts of the message boxes answered so far.
		/// </summary>
		private List<string> m_asShown = new List<string>();

		/// <summary>
		/// Starts the program on the stand-in and logs on; message boxes are answered with OK from
		/// then on, their texts kept.
		/// </summary>
		private AppDesktop LogOn()
		{
			AppDesktop app = StartOnHost();
			AnswerDialogs(null);
			m_DialogAction = dlg =>
			{
				dlg.Controls["AuthorizationTextBox"].Text = "100-200-300";
				dlg.Controls["PasswordTextBox"].Text = "cat1";
				ClickButton(dlg, "OK");
				AnswerDialogs(null);
			};
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			m_asShown.Clear();
			return app;
		}

		/// <summary>
		/// Answers the next modal dialog with fill (a search dialog: its term), the message boxes
		/// after it with OK.
		/// </summary>
		private void AnswerDialogs(Action<Form> fill)
		{
			m_DialogAction = dlg =>
			{
				FieldInfo text = dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					m_asShown.Add((string)text.GetValue(dlg));
				}
				else if (fill != null)
				{
					fill(dlg);
				}
				if (dlg is BrowseWorldCatDlg)
				{
					// Its buttons are in a panel.
					((Button)dlg.Controls.Find("IDOK", true)[0]).PerformClick();
				}
				else
				{
					ClickButton(dlg, "OK");
				}
				AnswerDialogs(null);
			};
		}

		private static Action<Form> Term(string sTerm)
		{
			return dlg => dlg.Controls[dlg is BrowseWorldCatDlg ? "BrowseQueryComboBox" : "TermComboBox"].Text = sTerm;
		}

		private static string[] Column(ListBase list, string sHeadingKey)
		{
			string[] asCells = new string[list.RowCount];
			for (int i = 0; i < asCells.Length; i++)
			{
				asCells[i] = list.GetCellText(AppDesktop.m_MessageResourceMgr.GetString(sHeadingKey), i);
			}
			return asCells;
		}

		private static CatRecord ActiveRecord(AppDesktop app)
		{
			return app.m_RecordManager.GetActiveRecord();
		}

		[Fact]
		public void J2QuickSearchListsTheStoredRecordsAndOpensAHitAndNoHitShowsTheHostsMessage()
		{
			AppDesktop app = LogOn();
			app.tsWCSearchQueryBox.Text = "au:twain";
			app.tsWCSearchSplitButton.PerformButtonClick();
			ListBase list = app.m_ListManager.GetActiveList();
			Assert.Equal((int)HitList.ListType.ONLINEMINIREC, list.ListType);
			Assert.Equal(new string[] { "1", "2", "3", "4", "5" }, Column(list, "ListHeadingRecord"));
			Assert.StartsWith("Twain, Mark, 1835-1910. Adventures of Huckleberry Finn", Column(list, "ListHeadingDescription")[1]);
			Assert.Equal("au:twain", (string)app.tsWCSearchQueryBox.Items[0]);
			app.clearWCSearchHistoryToolStripMenuItem.PerformClick();
			Assert.Empty(app.tsWCSearchQueryBox.Items);

			// The second hit opens as its record.
			Assert.True(app.m_ListManager.GetItem(2));
			Assert.Equal("100004", ActiveRecord(app).GetControlNumber());
			BibLeaderField leader = (BibLeaderField)((MarcRecord)ActiveRecord(app)).GetFirstField("000");
			Assert.Equal("cam a", leader.RecStat + leader.Type + leader.BibLvl + leader.EncLvl + leader.Desc);

			// No hit: the host's message and the postings of the term.
			app.tsWCSearchQueryBox.Text = "ti:nothing like this";
			app.tsWCSearchSplitButton.PerformButtonClick();
			Assert.Contains("No records found for ti:nothing like this.", m_asShown[0]);
			Assert.Contains("ti:nothing like this  (0)", m_asShown[0]);

			// The search dialog: one hit opens its record at once.
			AnswerDialogs(Term("Moby-Dick"));
			app.CatalogingSearchWorldCatMenu.PerformClick();
			Assert.Equal("100003", ActiveRecord(app).GetControlNumber());
			Exit(app);
		}

		/// <summary>
		/// Opens the current row of a list as the user does (double click or Enter).
		/// </summary>
		private static void OpenCurrentRow(ListBase list)
		{
			typeof(ListBase).GetMethod("OpenCurrentRow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, null);
		}

		[Fact]
		public void J3BrowseListsTheIndexTermsAroundTheTermAndATermOpensItsRecords()
		{
			AppDesktop app = LogOn();
			Action<Form> fill = dlg =>
			{
				ComboBox index = (ComboBox)dlg.Controls["IndexComboBox"];
				index.SelectedIndex = index.FindStringExact(new System.Resources.ResourceManager("Connex.DialogStrings", typeof(AppDesktop).Assembly).GetString("BrowseIndexAUW="));
				dlg.Controls["BrowseQueryComboBox"].Text = "twain";
			};
			// OK with no term is refused (its message closed, the last form open) and the dialog stays open.
			DialogResult eEmptyTerm = DialogResult.OK;
			m_DialogAction = dlg =>
			{
				dlg.Controls["BrowseQueryComboBox"].Text = "";
				m_DialogAction = message => OpenForms()[OpenForms().Length - 1].Close();
				dlg.BeginInvoke((Action)(() =>
				{
					((Button)dlg.Controls.Find("IDOK", true)[0]).PerformClick();
					eEmptyTerm = dlg.DialogResult;
					AnswerDialogs(fill);
				}));
			};
			app.CatalogingBrowseWorldCatMenu.PerformClick();
			Assert.Equal(DialogResult.None, eEmptyTerm);
			ListBase list = app.m_ListManager.GetActiveList();
			Assert.Equal((int)HitList.ListType.Browse, list.ListType);
			Assert.Equal(new string[] { "Austen, Jane, 1775-1817", "Melville, Herman, 1819-1891", "Nantucket Whaling Museum",
				"Scammon, Charles M., 1825-1911", "Tavener, John", "Twain, Mark, 1835-1910" }, Column(list, "ListHeadingResults"));
			Assert.Equal("5", list.GetCellText(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingRecords"), 5));
			// The term nearest the one asked for is current.
			Assert.Equal(5, list.CurrentRow);

			// The term opens the list of its records; the browse list stays.
			OpenCurrentRow(list);
			ListBase hits = app.m_ListManager.GetActiveList();
			Assert.Equal((int)HitList.ListType.ONLINEMINIREC, hits.ListType);
			Assert.Equal(5, hits.RowCount);
			Assert.NotNull(app.m_ListManager.GetList(HitList.ListType.Browse));
			Exit(app);
		}

		[Fact]
		public void J4AuthoritySearchBrowseAndHistoryWithSeeAlsoReferencesAndExpandedHeadings()
		{
			AppDesktop app = LogOn();
			AnswerDialogs(Term("pn:clemens"));
			app.AuthoritiesSearchLCNamesAndSubjectsMenu.PerformClick();
			ListBase list = app.m_ListManager.GetActiveList();
			Assert.Equal((int)HitList.ListType.AUTHORITYREF, list.ListType);
			Assert.Equal(new string[] { "Twain, Mark, 1835-1910", "Clemens, Samuel Langhorne, 1835-1910", "    see also: Twain, Mark, 1835-1910" },
				Column(list, "ListHeadingDescription"));
			// The see-also row searches for the heading it refers to.
			list.SetCurrentRow(2);
			OpenCurrentRow(list);
			Assert.Contains("90000001", ActiveRecord(app).GetControlNumber());

			// History of the record open: its versions, and the newest, the one distributed.
			app.AuthoritiesShowLCSupersededVersionsMenu.PerformClick();
			ListBase versions = app.m_ListManager.GetActiveList();
			Assert.Equal((int)HitList.ListType.AUTHORITYHISTORY, versions.ListType);
			Assert.Equal(2, versions.RowCount);
			Assert.EndsWith("20220615100000.0", versions.GetCellText(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingDescription"), 0));
			app.m_ListManager.GetItem(1);
			app.AuthoritiesShowLCDistributedVersionMenu.PerformClick();
			MarcRecord version = (MarcRecord)ActiveRecord(app);
			Assert.Equal(Db.Type.AuthorityHistory, version.DatabaseID);
			int nSeeFrom = 0;
			foreach (Field field in version.VarFieldList)
			{
				nSeeFrom += (field.Tag == "400") ? 1 : 0;
			}
			Assert.Equal(2, nSeeFrom);

			// Browse: a heading of two records expands into them; a row opens its record.
			AnswerDialogs(Term("twain"));
			app.AuthoritiesBrowseLCNamesAndSubjectsMenu.PerformClick();
			ListBase headings = app.m_ListManager.GetActiveList();
			Assert.IsType<AuthListRootBrowse>(headings);
			Assert.Equal(new string[] { "Clemens, Samuel Langhorne, 1835-1910", "Twain, Mark, 1835-1910" }, Column(headings, "ListHeadingResults"));
			Assert.Equal(1, headings.CurrentRow);
			OpenCurrentRow(headings);
			ListBase expanded = app.m_ListManager.GetActiveList();
			Assert.Equal((int)HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded, expanded.ListType);
			Assert.Equal(new string[] { "Twain, Mark, 1835-1910", "Twain, Mark, 1835-1910 see also Clemens, Samuel Langhorne, 1835-1910" },
				Column(expanded, "ListHeadingResults"));
			expanded.SetCurrentRow(1);
			OpenCurrentRow(expanded);
			Assert.Contains("90000003", ActiveRecord(app).GetControlNumber());

			// The history file browsed by main entry.
			AnswerDialogs(dlg =>
			{
				((ComboBox)dlg.Controls["IndexComboBox"]).SelectedIndex = 1;
				dlg.Controls["TermComboBox"].Text = "twain";
			});
			app.AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu.PerformClick();
			ListBase root = app.m_ListManager.GetActiveList();
			Assert.Equal((int)HitList.ListType.AUTHORITYHISTORYROOT, root.ListType);
			Assert.Equal("2", root.GetCellText(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingRecords"), 0));
			Exit(app);
		}

		[Fact]
		public void J22NavigateListTypeSortGroupsAndPages()
		{
			AppDesktop app = LogOn();
			app.tsWCSearchQueryBox.Text = "au:twain";
			app.tsWCSearchSplitButton.PerformButtonClick();
			ListBase list = app.m_ListManager.GetActiveList();

			// Forward and back from a record go to the next and previous rows' records.
			app.m_ListManager.GetItem(1);
			Assert.Equal("100001", ActiveRecord(app).GetControlNumber());
			app.ViewNavigateRecordsAndListsForwardMenu.PerformClick();
			Assert.Equal("100004", ActiveRecord(app).GetControlNumber());
			app.ViewNavigateRecordsAndListsBackMenu.PerformClick();
			Assert.Equal("100001", ActiveRecord(app).GetControlNumber());

			// The truncated view has the title and date columns to sort by.
			list.Activate();
			app.ViewListTypeTruncatedMenu.PerformClick();
			list = app.m_ListManager.GetActiveList();
			Assert.Equal((int)OLUCBriefTruncListType.NAMEORTITLE, list.TruncListType);
			app.ViewSortByTitleMenu.PerformClick();
			Assert.Equal(new string[] { "A Connecticut Yankee in King Arthur's court", "Adventures of Huckleberry Finn : Tom Sawyer's comrade",
				"Life on the Mississippi", "The adventures of Tom Sawyer", "The prince and the pauper : a tale for young people of all ages" },
				Column(list, "ListHeadingTitle"));
			app.ViewSortByDateMenu.PerformClick();
			Assert.Equal(new string[] { "1876", "1881", "1883", "1885", "1889" }, Column(list, "ListHeadingDate"));
			app.ViewListTypeBriefMenu.PerformClick();
			Assert.Equal((int)OLUCBriefTruncListType.TYPEUNKNOWN, app.m_ListManager.GetActiveList().TruncListType);

			// Hits of several formats come as groups; next and previous group open their hits.
			app.tsWCSearchQueryBox.Text = "su:whales";
			app.tsWCSearchSplitButton.PerformButtonClick();
			ListBase groups = app.m_ListManager.GetActiveList();
			Assert.Equal(new string[] { "Books", "Sound Recordings", "Scores" }, Column(groups, "ListHeadingDescription"));
			app.m_ListManager.GetItem(1);
			Assert.Equal(new string[] { "1", "2" }, Column(app.m_ListManager.GetActiveList(), "ListHeadingRecord"));
			app.ViewNavigateRecordsAndListsNextGroupMenu.PerformClick();
			Assert.StartsWith("Songs of the humpback whale", Column(app.m_ListManager.GetActiveList(), "ListHeadingDescription")[0]);
			app.ViewNavigateRecordsAndListsPreviousGroupMenu.PerformClick();
			Assert.StartsWith("Melville, Herman", Column(app.m_ListManager.GetActiveList(), "ListHeadingDescription")[0]);

			// 101 hits: pages of 100, the second of one hit.
			app.tsWCSearchQueryBox.Text = "ti:annual report";
			app.tsWCSearchSplitButton.PerformButtonClick();
			list = app.m_ListManager.GetActiveList();
			Assert.Equal(100, list.RowCount);
			app.ViewNavigateRecordsAndListsNext100RecordsMenu.PerformClick();
			Assert.Equal(new string[] { "101" }, Column(list, "ListHeadingRecord"));
			app.ViewNavigateRecordsAndListsPrevious100RecordsMenu.PerformClick();
			Assert.Equal(100, list.RowCount);
			Assert.Equal("1", Column(list, "ListHeadingRecord")[0]);
			Exit(app);
		}
	}

	/// <summary>
	/// The rules the result lists rest on: rows and their search indexes through sorting, see-also
	/// rows, and the browse index labels.
	/// </summary>
	public class ListRuleTests
	{
		[Fact]
		public void SortingKeepsEachRowsSearchIndexAndTheCurrentRow()
		{
			using (ListBase list = new ListBase())
			{
				list.AddColumn("Record", true);
				list.AddColumn("Title", false);
				list.StartSearchIndex = 101;
				list.AddRow("101\tZebra", 1, 1, true, false);
				list.AddRow("\tsee also: Horses", 1, 1, false, false);
				list.AddRow("102\tapple", 2, 1, true, false);
				list.AddRow("103\tMango", 3, 1, true, false);
				list.SetCurrentRow(2);
				Assert.False(list.IsLastMasterRow(2));
				Assert.True(list.IsLastMasterRow(3));

				// Text ignores case; the current row follows its row.
				list.Sort("Title");
				Assert.Equal(new string[] { "apple", "Mango", "see also: Horses", "Zebra" },
					new string[] { list.GetCellText("Title", 0), list.GetCellText("Title", 1), list.GetCellText("Title", 2), list.GetCellText("Title", 3) });
				Assert.Equal(0, list.CurrentRow);
				Assert.Equal(102, list.GetSearchIndex(0));
				Assert.Equal(2, list.GetFullRecordIndex(0));
				Assert.Equal(3, list.GetVisualIndex(101));

				// Sorting by the same column again reverses; numbers sort as numbers, the see-also
				// row that has none after them (before them, reversed).
				list.Sort("Title");
				Assert.Equal("Zebra", list.GetCellText("Title", 0));
				list.Sort("Record", ListSorts.Descending);
				Assert.Equal("", list.GetCellText("Record", 0));
				Assert.Equal("103", list.GetCellText("Record", 1));
				Assert.Equal("101", list.GetCellText("Record", 3));

				list.ResetSortOrder();
				Assert.Equal("Zebra", list.GetCellText("Title", 0));
				Assert.Equal(2, list.GetVisualIndex(102));
			}
		}

		[Fact]
		public void BrowseIndexCodesAndLabelsConvertBothWays()
		{
			string[,] saPairs = new string[,] { { "ti", "ti:" }, { "ti1", "ti=" }, { "tiw", "tiw=" }, { "mi", "mi=" } };
			for (int i = 0; i < saPairs.GetLength(0); i++)
			{
				Assert.Equal(saPairs[i, 1], CommandLineParser.ConvertBrowseIndex(saPairs[i, 0], true));
				Assert.Equal(saPairs[i, 0], CommandLineParser.ConvertBrowseIndex(saPairs[i, 1], false));
			}
			Assert.Equal("rpn", CommandLineParser.ConvertBrowseIndex("rpn", false));
		}
	}
}
