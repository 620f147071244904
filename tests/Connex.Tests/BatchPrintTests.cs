using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CatRecordLib;
using LabelEditorLib;
using TemplateEditor;
using UtilityLib;
using Xunit;

namespace Connex.Tests
{
	/// <summary>
	/// J20 and J21: printing records, lists and labels to the PDF printer, batch processing and
	/// its reports.
	/// </summary>
	public class BatchPrintTests : AppTestBase
	{
		/// <summary>
		/// The folder the PDF printer (cups-pdf, "Out ${HOME}/PDF") writes to.
		/// </summary>
		private static readonly string m_sPdfFolder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

		/// <summary>
		/// Runs print, then waits for the PDF printer (the default printer) to write a new file
		/// holding sExpected, and gives that file's text.
		/// </summary>
		private static string Printed(string sExpected, Action print)
		{
			Assert.True(new PrinterSettings().IsValid, "a PDF printer is the default printer (.ci/run sets it up)");
			string[] asBefore = Directory.Exists(m_sPdfFolder) ? Directory.GetFiles(m_sPdfFolder, "*.pdf") : new string[0];
			print();
			string sText = null;
			Pump(() =>
			{
				if (!Directory.Exists(m_sPdfFolder))
					return false;
				foreach (string sFile in Directory.GetFiles(m_sPdfFolder, "*.pdf").Except(asBefore))
				{
					string s = PdfText(sFile);
					if (s != null && s.Contains(sExpected))
					{
						sText = s;
						return true;
					}
				}
				return false;
			});
			return sText;
		}

		private static string PdfText(string sFile)
		{
			ProcessStartInfo start = new ProcessStartInfo("pdftotext", "-layout \"" + sFile + "\" -");
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			using (Process p = Process.Start(start))
			{
				string sText = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return p.ExitCode == 0 ? sText : null;
			}
		}

		private static MarcRecord Active(AppDesktop app)
		{
			return (MarcRecord)app.m_RecordManager.GetActiveRecord();
		}

		/// <summary>
		/// A book workform with the title and the fields given (tag, indicators and text:
		/// "090  PS1305"), each in the workform's line of its tag or in a new line.
		/// </summary>
		private static MarcRecord Book(AppDesktop app, string sTitle, params string[] asFields)
		{
			app.CatalogingCreateSingleRecordBooksMenu.PerformClick();
			MarcRecord rec = Active(app);
			RecordEditor editor = rec.editor;
			foreach (string sField in asFields.Concat(new string[] { "24510" + sTitle }))
			{
				int nLine = Enumerable.Range(0, editor.FieldCount).Where(
					i => editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, i).Text == sField.Substring(0, 3)).DefaultIfEmpty(-1).First();
				if (nLine < 0)
					rec.EditorInsertNewField(true, "2" + sField);
				else
					editor.SetFieldText(nLine, sField.Substring(0, 3), sField.Substring(3, 1), sField.Substring(4, 1), sField.Substring(5));
			}
			return rec;
		}

		/// <summary>
		/// Starts the program on the stand-in and logs on; the message boxes that follow are
		/// answered with OK.
		/// </summary>
		private AppDesktop LogOn()
		{
			AppDesktop app = StartOnHost();
			m_DialogAction = dlg =>
			{
				dlg.Controls["AuthorizationTextBox"].Text = "100-200-300";
				dlg.Controls["PasswordTextBox"].Text = "cat1";
				ClickButton(dlg, "OK");
				AnswerOK();
			};
			app.FileLogonMenu.PerformClick();
			Assert.True(app.LoggedOn);
			return app;
		}

		private void AnswerOK()
		{
			m_DialogAction = dlg =>
			{
				ClickButton(dlg, "OK");
				AnswerOK();
			};
		}

		[Fact]
		public void J21PrintRecordPrintsItsFieldsAndStatus()
		{
			AppDesktop app = Start();
			Book(app, "Printed whales of the northern seas");
			string sText = Printed("Printed whales of the northern seas", () => app.FilePrintMenu.PerformClick());
			Assert.Contains("245 10 Printed whales of the northern seas", sText);
			Assert.Contains("Ldr", sText);
			Exit(app);
		}

		[Fact]
		public void J21PrintListPrintsItsHeadingsAndRows()
		{
			AppDesktop app = LogOn();
			app.tsWCSearchQueryBox.Text = "au:twain";
			app.tsWCSearchSplitButton.PerformButtonClick();
			string sText = Printed("Adventures of Huckleberry Finn", () => app.FilePrintListMenu.PerformClick());
			Assert.Contains(AppDesktop.m_MessageResourceMgr.GetString("ListHeadingDescription"), sText);
			Exit(app);
		}

		[Fact]
		public void J21LabelViewPrintsSpineAndPocketsAndPrintLabelsWritesThePrintFile()
		{
			// The classification scheme of a session without logon is read at the start.
			AppDesktop app = Start();
			app.m_Options.OfflineClassificationScheme = "lc";
			app.m_Options.LabelPrintFormat = Utility.LabelPrintFormat.SpineAndPocket;
			Exit(app);
			app = Start();
			MarcRecord rec = Book(app, "The whale atlas", "049  [REF]ABCA", "090  QL737.C4 \u01C2b W43 2001", "1001 Melville, Herman.");

			// View > Label shows the spine with the stamp above the call number; Print prints it.
			string sSpine = null;
			string sText = Printed("The whale atlas", () =>
			{
				m_DialogAction = dlg =>
				{
					sSpine = dlg.Controls["SpineText"].Text;
					ClickButton(dlg, "Print");
				};
				app.ViewLabelMenu.PerformClick();
			});
			Assert.StartsWith("REF\r\nQL\r\n737\r\n.C4\r\nW43", sSpine);
			Assert.Contains("W43", sText);
			Assert.Contains("Melville, Herman", sText);
			Assert.Equal(Utility.ActionsStatus.COMPLETE, rec.LabelStatus);

			// File > Print Labels of a record just typed, with the output to a file.
			Book(app, "The whale atlas", "049  [REF]ABCA", "090  QL737.C4 \u01C2b W43 2001");
			app.m_Options.LabelPrintOutputToFile = true;
			app.FilePrintLabelsMenu.PerformClick();
			string sFile = File.ReadAllText(Path.Combine(app.AppDataPath, app.m_Options.LabelPrintFile));
			Assert.StartsWith("REF\r\nQL\r\n737\r\n.C4\r\nW43\r\n", sFile);
			Assert.Contains("The whale atlas", sFile);

			// File > Print Accessions List of a local file list: each record's call number and title.
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			Book(app, "Whales of the south", "049  ABCA", "090  QL737.C4 \u01C2b S68 2002");
			app.ActionSaveRecordToLocalFileMenu.PerformClick();
			m_DialogAction = dlg =>
			{
				((ComboBox)dlg.Controls["IndexCombo0"]).SelectedItem = "Title";
				dlg.Controls["TermText0"].Text = "whale";
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
			app.CatalogingSearchLocalSaveFileMenu.PerformClick();
			sText = Printed("Whales of the south", () => app.FilePrintAccessionsListMenu.PerformClick());
			Assert.Contains("REF QL 737 .C4 W43 2001", sText);
			Assert.Contains("QL 737 .C4 S68 2002", sText);
			Assert.Contains("The whale atlas", sText);
			Exit(app);
		}

		/// <summary>
		/// The text of the batch report window of the kind.
		/// </summary>
		private static string ReportText(AppDesktop app, DataLib.Db.BatchReportType eType)
		{
			foreach (Form child in app.MdiChildren)
				if (child is BatchReportView && ((BatchReportView)child).ReportType == eType)
					return child.Controls["ReportText"].Text;
			return null;
		}

		/// <summary>
		/// The program on the stand-in, not logged on, whose batch runs log on with the user's
		/// default authorization.
		/// </summary>
		private AppDesktop StartForBatch()
		{
			AppDesktop app = StartOnHost();
			app.m_Options.DefaultAuthorization = "100-200-300";
			app.m_Options.DefaultPassword = "cat1";
			return app;
		}

		/// <summary>
		/// Batch > Process Batch over the default bibliographic file with what the dialog offers;
		/// message boxes are answered with OK.
		/// </summary>
		private void ProcessBatch(AppDesktop app)
		{
			m_DialogAction = dlg =>
			{
				ClickButton(dlg, "OK");
				AnswerOK();
			};
			app.BatchProcessBatchMenu.PerformClick();
			m_DialogAction = null;
		}

		private static string Message(string sKey)
		{
			return AppDesktop.m_MessageResourceMgr.GetString(sKey, AppDesktop.m_ci);
		}

		private long HostCount(string sSql)
		{
			using (Mono.Data.Sqlite.SqliteConnection conn = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + Path.Combine(m_Host.DataFolder, "host.db")))
			{
				conn.Open();
				using (Mono.Data.Sqlite.SqliteCommand cmd = new Mono.Data.Sqlite.SqliteCommand(sSql, conn))
					return Convert.ToInt64(cmd.ExecuteScalar());
			}
		}

		[Fact]
		public void J20BatchSearchesSaveTheirRecordAndTheHoldingsMarkedOfflineAreSetByTheNextRun()
		{
			AppDesktop app = StartForBatch();
			m_DialogAction = dlg =>
			{
				dlg.Controls["SearchKeysText"].Text = "ti:prince and the pauper\r\nau:twain\r\nti:no such book anywhere";
				ClickButton(dlg, "OK");
			};
			app.BatchEnterBibliographicSearchKeysMenu.PerformClick();
			ProcessBatch(app);
			Assert.False(app.LoggedOn);
			string sReport = ReportText(app, DataLib.Db.BatchReportType.SEARCH);
			Assert.Contains("ti:prince and the pauper  |  Saved  |  #100006  |  save file 1", sReport);
			Assert.Contains("au:twain  |  Several records found  |  5 records found", sReport);
			Assert.Contains("ti:no such book anywhere  |  No record found", sReport);
			Assert.Equal(1, app.m_LocalDbUI.m_LocalDBBib.m_LocalFile.RecordCount);

			// Offline, Update Holdings on the saved record marks it; the next run sets them.
			m_DialogAction = dlg =>
			{
				((ComboBox)dlg.Controls["IndexCombo0"]).SelectedItem = "Title";
				dlg.Controls["TermText0"].Text = "prince";
				((Button)dlg.Controls["OKButton"]).PerformClick();
			};
			app.CatalogingSearchLocalSaveFileMenu.PerformClick();
			app.ActionHoldingsUpdateHoldingsMenu.PerformClick();
			Assert.Equal(Utility.ActionsStatus.RUNNING, Active(app).UpdateHoldingsStatus);
			Assert.Equal(0, HostCount("SELECT COUNT(*) FROM holdings WHERE number = 100006 AND inst_code = 'ABC'"));
			ProcessBatch(app);
			Assert.Equal(1, HostCount("SELECT COUNT(*) FROM holdings WHERE number = 100006 AND inst_code = 'ABC'"));
			Assert.Contains("Update holdings  |  Done  |  #100006", ReportText(app, DataLib.Db.BatchReportType.Action));
			Exit(app);
		}

		[Fact]
		public void J20HoldingsByNumberSetsTheHoldingsAndReportsEachNumber()
		{
			AppDesktop app = StartForBatch();
			m_DialogAction = dlg =>
			{
				dlg.Controls["NumbersText"].Text = "100002, 100003\r\n999999";
				ClickButton(dlg, "OK");
				AnswerOK();
			};
			app.BatchHoldingsByVELTARIXNumberMenu.PerformClick();
			Assert.Equal(1, HostCount("SELECT COUNT(*) FROM holdings WHERE number = 100002 AND inst_code = 'ABC'"));
			string sReport = ReportText(app, DataLib.Db.BatchReportType.HOLDINGS);
			Assert.Contains("Update holdings  |  Done  |  #100002  |  Pride and prejudice : a novel /", sReport);
			Assert.Contains("Update holdings  |  Failed  |  #100003  |  Moby-Dick, or, The whale /  |  " + Message("BatchHoldingsAlreadySet"), sReport);
			Assert.Contains("Update holdings  |  Failed  |  #999999", sReport);

			// The report is kept in the local file: View Reports shows it again, and a new run
			// replaces it.
			app.CloseBatchReports();
			app.BatchViewReportsHoldingsByVELTARIXNumberReportMenu.PerformClick();
			Assert.Equal(sReport, ReportText(app, DataLib.Db.BatchReportType.HOLDINGS));
			m_DialogAction = dlg =>
			{
				dlg.Controls["NumbersText"].Text = "100002";
				((RadioButton)dlg.Controls["DeleteHoldingsRadio"]).Checked = true;
				ClickButton(dlg, "OK");
				AnswerOK();
			};
			app.BatchHoldingsByVELTARIXNumberMenu.PerformClick();
			sReport = ReportText(app, DataLib.Db.BatchReportType.HOLDINGS);
			Assert.Contains("Delete holdings  |  Done  |  #100002", sReport);
			Assert.DoesNotContain("999999", sReport);
			Assert.Equal(0, HostCount("SELECT COUNT(*) FROM holdings WHERE number = 100002 AND inst_code = 'ABC'"));
			Exit(app);
		}

		[Fact]
		public void LabelSetsFollowTheNumbersFitTheLabelAndTakeTheDefaultStamp()
		{
			string sFile = Path.Combine(m_sDataDir, "labels.txt");
			Directory.CreateDirectory(m_sDataDir);
			using (LabelEditView label = new LabelEditView())
			{
				label.PrintToFile = true;
				label.PrintFile = sFile;
				label.LabelFormat = Utility.LabelPrintFormat.SpineOnly;
				label.Spine = "QL737.C4123456\r\nW43";
				label.UserHoldingCode = "ABCA";
				StringCollection lines = new StringCollection();
				lines.Add("OVERSIZE");
				label.AddStamp("~DEFAULT~", lines, true, false);
				label.PrintLabel("ABCA", "c.", "", "1-3", "", 1);
				Assert.Equal(1, label.PrintedStatus);
				// A holding code with an automatic stamp of its own does not take the default one.
				label.AddStamp("ABCA", lines, true, true);
				string sSpine = "";
				Assert.True(label.GetSpine("ABCA", ref sSpine));
				Assert.Equal("OVERSIZE\r\nQL737.C412\r\n3456\r\nW43", sSpine);
			}
			string[] asSets = File.ReadAllText(sFile).Split(new string[] { "\r\n\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(new string[] {
				"QL737.C412\r\n3456\r\nW43\r\nOVERSIZE\r\nc.1",
				"QL737.C412\r\n3456\r\nW43\r\nOVERSIZE\r\nc.2",
				"QL737.C412\r\n3456\r\nW43\r\nOVERSIZE\r\nc.3" }, asSets);
		}
	}
}
