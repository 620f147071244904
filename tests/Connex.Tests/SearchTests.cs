using System;
using ListLib;
using Xunit;

namespace Connex.Tests
{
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
