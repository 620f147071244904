using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using CatRecordLib;
using DataLib;
using LabelEditorLib;
using MacroEventLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Printing: the style sheets the print paths read, the status a printed record shows, the
	/// label printer made from the options and the label parameters kept between labels; the
	/// batch reports read from the local files and the search keys kept in them.
	/// </summary>
	partial class AppDesktop
	{
		/// <summary>
		/// The label parameters of View > Label, kept for the next label of the session.
		/// </summary>
		private int m_nLabelCopies = 1;
		private string m_sLabelConst1 = "";
		private string m_sLabelNumbers1 = "";
		private string m_sLabelConst2 = "";
		private string m_sLabelNumbers2 = "";

		/// <summary>
		/// The folder of the print style sheets (beside the program), without its final separator,
		/// as CatRecord.PrintRecord adds one.
		/// </summary>
		private string PrintStyleSheetPath
		{
			get { return AppExePath.TrimEnd(Path.DirectorySeparatorChar); }
		}

		/// <summary>
		/// The language of the print style sheets named sName ("record" for record_eng.xsl): the
		/// interface language's, English where there is no style sheet in it.
		/// </summary>
		private string GetPrintLanguage(string sName)
		{
			string sLang = m_ci.ThreeLetterISOLanguageName;
			return File.Exists(Path.Combine(AppExePath, sName + "_" + sLang + ".xsl")) ? sLang : "eng";
		}

		/// <summary>
		/// The style sheet named sName in the interface language.
		/// </summary>
		private string GetPrintStyleSheet(string sName)
		{
			return Path.Combine(AppExePath, sName + "_" + GetPrintLanguage(sName) + ".xsl");
		}

		/// <summary>
		/// The statuses a printed record shows, in the order CreateXMLPrintNodes reads them:
		/// delete holdings, export, label, produce, replace, report error, update holdings,
		/// validate, source, My Status, workflow, institution; a constant data record shows its
		/// My Status alone.
		/// </summary>
		private static string GetPrintStatus(CatRecord rec)
		{
			if (rec.IsConstantDataRecord())
			{
				return rec.MyStatus;
			}
			return String.Join("|", new string[] {
				Utility.GetStatusName(rec.DeleteHoldingsStatus), Utility.GetStatusName(rec.ExportStatus),
				Utility.GetStatusName(rec.LabelStatus), Utility.GetStatusName(rec.ProduceStatus),
				Utility.GetStatusName(rec.ReplaceStatus), Utility.GetStatusName(rec.ReportErrorStatus),
				Utility.GetStatusName(rec.UpdateHoldingsStatus), Utility.GetStatusName(rec.ValidateStatus),
				rec.SourceStatus.ToString(), rec.MyStatus, Utility.GetStatusName(rec.WorkflowStatus), rec.InstSymbol });
		}

		/// <summary>
		/// The file labels are written to when they are not printed: the option's, a relative one
		/// taken in the data folder.
		/// </summary>
		private string LabelPrintFilePath
		{
			get { return Path.Combine(AppDataPath, m_Options.LabelPrintFile); }
		}

		/// <summary>
		/// A label printer with the label options.
		/// </summary>
		private LabelEditView CreateLabelPrinter()
		{
			LabelEditView labelPrinter = new LabelEditView();
			// the font size is set before the font name
			labelPrinter.CtrlFontSize = (short)m_Options.LabelFontSize;
			labelPrinter.CtrlFontName = m_Options.LabelFontName;
			labelPrinter.LabelPrinter = m_Options.LabelPrinter;
			labelPrinter.UseBold = m_Options.LabelUseBold;
			labelPrinter.PrintFile = LabelPrintFilePath;
			labelPrinter.PrintToFile = m_Options.LabelPrintOutputToFile;
			labelPrinter.PromptForOptions = m_Options.LabelPromptForOptions;
			labelPrinter.LabelFormat = m_Options.LabelPrintFormat;
			labelPrinter.PrintForm = m_Options.LabelPrintForm;
			labelPrinter.SetPrintOffsets(m_Options.LabelPrintLeftOffset, m_Options.LabelPrintTopOffset, m_Options.LabelPrintOffsetUnits);
			return labelPrinter;
		}

		/// <summary>
		/// The label view's Save Settings: its format and offsets become the label options.
		/// </summary>
		private void LabelView_SaveSettings(object sender, EventArgs e)
		{
			LabelEditView labelView = (LabelEditView)sender;
			m_Options.LabelPrintFormat = labelView.LabelFormat;
			m_Options.LabelPrintLeftOffset = labelView.LeftOffset;
			m_Options.LabelPrintTopOffset = labelView.TopOffset;
		}

		/// <summary>
		/// The kinds of batch report asked for, in the order they are shown.
		/// </summary>
		private static ArrayList GetBatchReportTypes(bool bSearches, bool bActions, bool bExports, bool bLabels, bool bHoldings)
		{
			ArrayList alTypes = new ArrayList();
			if (bSearches)
				alTypes.Add(Db.BatchReportType.SEARCH);
			if (bActions)
				alTypes.Add(Db.BatchReportType.Action);
			if (bExports)
				alTypes.Add(Db.BatchReportType.Export);
			if (bLabels)
				alTypes.Add(Db.BatchReportType.Labels);
			if (bHoldings)
				alTypes.Add(Db.BatchReportType.HOLDINGS);
			return alTypes;
		}

		/// <summary>
		/// The local file's batch report of the kind, read from the file; null, after a message,
		/// when the file can't be read or has no such report.
		/// </summary>
		private XmlDocument GetBatchReport(Db.BatchReportType eReportType, string sFileName)
		{
			LocalFileBase localFile;
			if (LocalFileBase.GetFileType(sFileName) == LocalFileBase.Type.AUTH)
				localFile = new AuthLocalFile(AppExePath, m_Options.LocalFileMaxRecordID);
			else
				localFile = new BibLocalFile(AppExePath, m_Options.LocalFileMaxRecordID);
			XmlDocument report = null;
			if (localFile.Open(sFileName, false, true) == Db.Status.OK)
			{
				report = localFile.GetBatchReport(eReportType);
				localFile.Close();
			}
			if (report == null)
			{
				MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString("BatchNoReport", m_ci), sFileName), AppName);
			}
			return report;
		}

		/// <summary>
		/// The text of a batch report, as the report style sheet lays it out; null when there is
		/// no report.
		/// </summary>
		private string GetBatchReportText(Db.BatchReportType eReportType, string sFileName)
		{
			XmlDocument report = GetBatchReport(eReportType, sFileName);
			return (report == null) ? null : PrintingDlg.Transform(report, GetPrintStyleSheet("batchreport"));
		}

		/// <summary>
		/// Offline, updating or deleting the holdings of a record of a local file is not sent:
		/// the record is marked ready for it and saved, and the next batch run does it. True when
		/// the record was marked.
		/// </summary>
		private bool MarkForBatch(CatRecord rec, Utility.FinalActions eAction)
		{
			if (LoggedOn || !rec.IsSavedLocally())
			{
				return false;
			}
			if (eAction == Utility.FinalActions.DeleteHoldings)
				rec.DeleteHoldingsStatus = Utility.ActionsStatus.RUNNING;
			else
				rec.UpdateHoldingsStatus = Utility.ActionsStatus.RUNNING;
			m_FinalActions.SaveToLocalFile(true, false, false, false);
			return true;
		}

		/// <summary>
		/// Lets the user edit the search keys the local file keeps for the next batch run.
		/// </summary>
		private void EnterBatchSearchKeys(LocalDB localDB, string sFileName, string sTitle)
		{
			Db.BatchSearchInfo info;
			if (!localDB.GetBatchSearchInfo(sFileName, out info))
			{
				return;
			}
			using (BatchSearchKeysDlg dlg = new BatchSearchKeysDlg(sTitle.Replace("&", ""), sFileName, info.scSearchKeys))
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					info.scSearchKeys = dlg.SearchKeys;
					localDB.SetBatchSearchInfo(sFileName, info);
				}
			}
		}

		/// <summary>
		/// Tells why the record's label was not printed.
		/// </summary>
		private void ShowLabelNotPrinted(CatRecord rec)
		{
			string sName = rec.HasCallnumber() ? "LabelNotPrinted" : "strNoCallNumberMsg";
			MessageBox.Show(this, m_MessageResourceMgr.GetString(sName, m_ci), AppName);
		}
	}
}
