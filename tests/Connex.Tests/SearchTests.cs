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
				ClickButton(dlg, "OK");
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

			// The second hit opens as its record.
			Assert.True(app.m_ListManager.GetItem(2));
			Assert.Equal("100004", ActiveRecord(app).GetControlNumber());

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
