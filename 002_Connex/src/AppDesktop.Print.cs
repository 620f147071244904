using System;
using System.IO;
using System.Windows.Forms;
using CatRecordLib;
using LabelEditorLib;
using MacroEventLib;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Printing: the style sheets the print paths read, the status a printed record shows, the
	/// label printer made from the options and the label parameters kept between labels.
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
		/// Tells why the record's label was not printed.
		/// </summary>
		private void ShowLabelNotPrinted(CatRecord rec)
		{
			string sName = rec.HasCallnumber() ? "LabelNotPrinted" : "strNoCallNumberMsg";
			MessageBox.Show(this, m_MessageResourceMgr.GetString(sName, m_ci), AppName);
		}
	}
}
