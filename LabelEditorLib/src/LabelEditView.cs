using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using MacroEventLib;
using UtilityLib;

namespace LabelEditorLib
{
	/// <summary>
	/// Dialog that shows, edits and prints the spine and pocket labels of a record. A label set
	/// is a spine label and, in the SpineAndPocket format, two pocket labels beside it; each set
	/// prints as a page of its own (label stock), through the framework's printing, or is
	/// written as text to the print file.
	/// </summary>
	public class LabelEditView : Form
	{
		#region data
		/// <summary>
		/// True when the view is made only to format label text, never to be shown.
		/// </summary>
		private bool m_bFormatOnly = false;

		private string m_sUserHoldingCode = "";
		private string m_sSpine = "";
		private string m_sPocket1CallNumber = "";
		private string m_sPocket1Author = "";
		private string m_sPocket1Title = "";
		private string m_sPocket2CallNumber = "";
		private string m_sPocket2Author = "";
		private string m_sPocket2Title = "";
		private bool m_bMirrorEdits = false;
		private bool m_bApplyAutoStamps = true;

		/// <summary>
		/// 1 after a label is printed, -1 after printing failed, 0 before any print.
		/// </summary>
		private int m_nPrintedStatus = 0;

		private LabelSaveSettingsEventReceiver m_SaveSettingsEvent;
		private short m_shCtrlFontSize;
		private string m_sCtrlFontName = "";
		private string m_sLabelPrinter = "";
		private bool m_bUseBold = false;
		private string m_sPrintFile = "";
		private bool m_bPrintToFile = false;
		private bool m_bPromptForOptions = false;
		private Utility.LabelPrintFormat m_eLabelFormat;
		private Utility.LabelPrintForm m_ePrintForm;

		/// <summary>
		/// Print parameters: copies, the two print constants and the two number sequences.
		/// </summary>
		private short m_shCopies = 1;
		private string m_sPrintConst1 = "";
		private string m_sPrintConst2 = "";
		private string m_sNumbers1 = "";
		private string m_sNumbers2 = "";

		/// <summary>
		/// The holding codes of the record, and its stamps: holding code, lines, automatic,
		/// above the call number.
		/// </summary>
		private StringCollection m_scHoldingLibCodes = new StringCollection();
		private System.Collections.ArrayList m_alStamps = new System.Collections.ArrayList();

		/// <summary>
		/// The holding code of the default automatic stamp, used where a code has none of its own.
		/// </summary>
		private const string DEFAULT_STAMP_CODE = "~DEFAULT~";
		/// <summary>
		/// The print offsets, in hundredths of an inch.
		/// </summary>
		private float m_fLeftOffset = 0;
		private float m_fTopOffset = 0;
		private string m_sLeftOffset = "0";
		private string m_sTopOffset = "0";
		private Utility.LabelPrintOffsetUnits m_eOffsetUnits;
		/// <summary>
		/// The label sets being printed (string[][]: spine, pocket 1, pocket 2 lines) and the next.
		/// </summary>
		private ArrayList m_alPrintSets = null;
		private int m_nNextPrintSet = 0;
		private Font m_PrintFont = null;

		private ComboBox m_FormatCombo = null;
		private TextBox m_LeftOffsetText = null;
		private TextBox m_TopOffsetText = null;
		private Label m_UnitsLabel = null;
		private TextBox m_SpineText = null;
		private TextBox m_Pocket1CallText = null;
		private TextBox m_Pocket1AuthorText = null;
		private TextBox m_Pocket1TitleText = null;
		private TextBox m_Pocket2CallText = null;
		private TextBox m_Pocket2AuthorText = null;
		private TextBox m_Pocket2TitleText = null;
		private NumericUpDown m_CopiesUpDown = null;
		private TextBox m_Const1Text = null;
		private TextBox m_Numbers1Text = null;
		private TextBox m_Const2Text = null;
		private TextBox m_Numbers2Text = null;
		#endregion data

		#region Constructors
		public LabelEditView()
		{
			Text = "Label";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(640, 372);

			m_FormatCombo = new ComboBox();
			m_FormatCombo.Name = "FormatComboBox";
			m_FormatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_FormatCombo.Items.AddRange(Enum.GetNames(typeof(Utility.LabelPrintFormat)));
			m_FormatCombo.SelectedIndexChanged += new EventHandler(FormatCombo_SelectedIndexChanged);
			AddRow("Format:", m_FormatCombo, 8, 10, 160);
			m_LeftOffsetText = AddTextBox("Left offset:", "LeftOffsetText", 270, 10, 40);
			m_TopOffsetText = AddTextBox("Top offset:", "TopOffsetText", 420, 10, 40);
			m_UnitsLabel = new Label();
			m_UnitsLabel.SetBounds(560, 13, 76, 16);
			Controls.Add(m_UnitsLabel);

			m_SpineText = AddTextBox("Spine:", "SpineText", 8, 44, 160);
			m_SpineText.Multiline = true;
			m_SpineText.Height = 150;
			m_Pocket1CallText = AddTextBox("Call number:", "Pocket1CallText", 260, 44, 280);
			m_Pocket1AuthorText = AddTextBox("Author:", "Pocket1AuthorText", 260, 70, 280);
			m_Pocket1TitleText = AddTextBox("Title:", "Pocket1TitleText", 260, 96, 280);
			m_Pocket2CallText = AddTextBox("Call number:", "Pocket2CallText", 260, 132, 280);
			m_Pocket2AuthorText = AddTextBox("Author:", "Pocket2AuthorText", 260, 158, 280);
			m_Pocket2TitleText = AddTextBox("Title:", "Pocket2TitleText", 260, 184, 280);
			m_Pocket1CallText.TextChanged += new EventHandler(Pocket1_TextChanged);
			m_Pocket1AuthorText.TextChanged += new EventHandler(Pocket1_TextChanged);
			m_Pocket1TitleText.TextChanged += new EventHandler(Pocket1_TextChanged);

			m_CopiesUpDown = new NumericUpDown();
			m_CopiesUpDown.Name = "CopiesUpDown";
			m_CopiesUpDown.Minimum = 1;
			m_CopiesUpDown.Maximum = 999;
			AddRow("Copies:", m_CopiesUpDown, 8, 220, 60);
			m_Const1Text = AddTextBox("Spine constant:", "Const1Text", 8, 250, 60);
			m_Numbers1Text = AddTextBox("Numbers:", "Numbers1Text", 260, 250, 120);
			m_Const2Text = AddTextBox("Pocket constant:", "Const2Text", 8, 276, 60);
			m_Numbers2Text = AddTextBox("Numbers:", "Numbers2Text", 260, 276, 120);

			Button printButton = AddButton("Print", 8, new EventHandler(PrintButton_Click));
			AddButton("Alignment Label", 130, new EventHandler(AlignmentButton_Click));
			AddButton("Save Settings", 252, new EventHandler(SaveSettingsButton_Click));
			Button closeButton = AddButton("Close", 540, null);
			closeButton.DialogResult = DialogResult.Cancel;
			AcceptButton = printButton;
			CancelButton = closeButton;
		}

		/// <summary>
		/// bFormatOnly true makes a view used only to format label text.
		/// </summary>
		public LabelEditView(bool bFormatOnly)
		{
			m_bFormatOnly = bFormatOnly;
		}
		#endregion Constructors

		#region Label text
		public string UserHoldingCode
		{
			get { return m_sUserHoldingCode; }
			set { m_sUserHoldingCode = value; }
		}

		public string Spine
		{
			get { return m_sSpine; }
			set { m_sSpine = value; }
		}

		public string Pocket1CallNumber
		{
			get { return m_sPocket1CallNumber; }
			set { m_sPocket1CallNumber = value; }
		}

		public string Pocket1Author
		{
			get { return m_sPocket1Author; }
			set { m_sPocket1Author = value; }
		}

		public string Pocket1Title
		{
			get { return m_sPocket1Title; }
			set { m_sPocket1Title = value; }
		}

		public string Pocket2CallNumber
		{
			get { return m_sPocket2CallNumber; }
			set { m_sPocket2CallNumber = value; }
		}

		public string Pocket2Author
		{
			get { return m_sPocket2Author; }
			set { m_sPocket2Author = value; }
		}

		public string Pocket2Title
		{
			get { return m_sPocket2Title; }
			set { m_sPocket2Title = value; }
		}

		/// <summary>
		/// Whether an edit of one pocket is copied to the other.
		/// </summary>
		public bool MirrorEdits
		{
			get { return m_bMirrorEdits; }
			set { m_bMirrorEdits = value; }
		}

		public bool ApplyAutoStamps
		{
			get { return m_bApplyAutoStamps; }
			set { m_bApplyAutoStamps = value; }
		}

		/// <summary>
		/// 1 when printed, -1 when printing failed.
		/// </summary>
		public int PrintedStatus
		{
			get { return m_nPrintedStatus; }
		}
		#endregion Label text

		#region Print settings
		/// <summary>
		/// Called when the user saves the label settings in the dialog.
		/// </summary>
		public LabelSaveSettingsEventReceiver SaveSettingsEvent
		{
			get { return m_SaveSettingsEvent; }
			set { m_SaveSettingsEvent = value; }
		}

		/// <summary>
		/// Set before CtrlFontName.
		/// </summary>
		public short CtrlFontSize
		{
			get { return m_shCtrlFontSize; }
			set { m_shCtrlFontSize = value; }
		}

		public string CtrlFontName
		{
			get { return m_sCtrlFontName; }
			set { m_sCtrlFontName = value; }
		}

		public string LabelPrinter
		{
			get { return m_sLabelPrinter; }
			set { m_sLabelPrinter = value; }
		}

		public bool UseBold
		{
			get { return m_bUseBold; }
			set { m_bUseBold = value; }
		}

		public string PrintFile
		{
			get { return m_sPrintFile; }
			set { m_sPrintFile = value; }
		}

		public bool PrintToFile
		{
			get { return m_bPrintToFile; }
			set { m_bPrintToFile = value; }
		}

		public bool PromptForOptions
		{
			get { return m_bPromptForOptions; }
			set { m_bPromptForOptions = value; }
		}

		public Utility.LabelPrintFormat LabelFormat
		{
			get { return m_eLabelFormat; }
			set { m_eLabelFormat = value; }
		}

		public Utility.LabelPrintForm PrintForm
		{
			get { return m_ePrintForm; }
			set { m_ePrintForm = value; }
		}

		/// <summary>
		/// The offsets as given, in OffsetUnits.
		/// </summary>
		public string LeftOffset
		{
			get { return m_sLeftOffset; }
		}

		public string TopOffset
		{
			get { return m_sTopOffset; }
		}

		public Utility.LabelPrintOffsetUnits OffsetUnits
		{
			get { return m_eOffsetUnits; }
		}

		/// <summary>
		/// Sets how far from the left and top of the label stock the labels print. An offset
		/// that is no number counts as 0.
		/// </summary>
		public void SetPrintOffsets(string sLeftOffset, string sTopOffset, Utility.LabelPrintOffsetUnits eUnit)
		{
			m_eOffsetUnits = eUnit;
			m_sLeftOffset = (sLeftOffset == null) ? "0" : sLeftOffset.Trim();
			m_sTopOffset = (sTopOffset == null) ? "0" : sTopOffset.Trim();
			m_fLeftOffset = ToHundredthsOfInch(m_sLeftOffset, eUnit);
			m_fTopOffset = ToHundredthsOfInch(m_sTopOffset, eUnit);
			if (m_LeftOffsetText != null)
			{
				m_LeftOffsetText.Text = m_sLeftOffset;
				m_TopOffsetText.Text = m_sTopOffset;
				m_UnitsLabel.Text = eUnit.ToString();
			}
		}

		private static float ToHundredthsOfInch(string sOffset, Utility.LabelPrintOffsetUnits eUnit)
		{
			float f;
			if (!float.TryParse(sOffset, NumberStyles.Float, CultureInfo.InvariantCulture, out f))
			{
				return 0;
			}
			return (eUnit == Utility.LabelPrintOffsetUnits.Millimeters) ? f * 100 / 25.4f : f * 100;
		}

		public void SetParameters(short shCopies, string sPrintConst1, string sPrintConst2, string sNumbers1, string sNumbers2)
		{
			m_shCopies = shCopies;
			m_sPrintConst1 = sPrintConst1;
			m_sPrintConst2 = sPrintConst2;
			m_sNumbers1 = sNumbers1;
			m_sNumbers2 = sNumbers2;
		}

		/// <summary>
		/// Gives back the parameters as they are after the dialog.
		/// </summary>
		public void GetParameters(ref short shCopies, ref string sPrintConst1, ref string sPrintConst2, ref string sNumbers1, ref string sNumbers2)
		{
			shCopies = m_shCopies;
			sPrintConst1 = m_sPrintConst1;
			sPrintConst2 = m_sPrintConst2;
			sNumbers1 = m_sNumbers1;
			sNumbers2 = m_sNumbers2;
		}

		/// <summary>
		/// Makes the format the one the view shows and prints.
		/// </summary>
		public void SelectFormat(Utility.LabelPrintFormat format)
		{
			m_eLabelFormat = format;
			if (m_FormatCombo != null)
			{
				m_FormatCombo.SelectedItem = format.ToString();
			}
		}
		#endregion Print settings

		#region Stamps
		public void ClearStamps()
		{
			m_scHoldingLibCodes.Clear();
			m_alStamps.Clear();
		}

		public void AddHoldingLibCode(string sHoldingLibCode)
		{
			m_scHoldingLibCodes.Add(sHoldingLibCode);
		}

		/// <summary>
		/// Adds the stamp lines of a holding code, above or below the call number. The caller may
		/// clear scLines afterwards.
		/// </summary>
		public void AddStamp(string sHoldingCode, StringCollection scLines, bool bAutoStamp, bool bAboveCallNumber)
		{
			string[] saLines = new string[scLines.Count];
			scLines.CopyTo(saLines, 0);
			m_alStamps.Add(new object[] { sHoldingCode, saLines, bAutoStamp, bAboveCallNumber });
		}

		/// <summary>
		/// The stamp lines of a holding code above (bAbove) or below the call number; the
		/// automatic ones only when ApplyAutoStamps, the default automatic stamp where the code
		/// has no automatic stamp of its own.
		/// </summary>
		private StringCollection GetStampLines(string sHoldingCode, bool bAbove)
		{
			StringCollection scLines = new StringCollection();
			bool bOwnAutoStamp = false;
			foreach (object[] aoStamp in m_alStamps)
			{
				if ((string)aoStamp[0] == sHoldingCode && (bool)aoStamp[2])
				{
					bOwnAutoStamp = true;
				}
			}
			foreach (object[] aoStamp in m_alStamps)
			{
				bool bCode = (string)aoStamp[0] == sHoldingCode || ((string)aoStamp[0] == DEFAULT_STAMP_CODE && !bOwnAutoStamp);
				if (bCode && (bool)aoStamp[3] == bAbove && (m_bApplyAutoStamps || !(bool)aoStamp[2]))
				{
					scLines.AddRange((string[])aoStamp[1]);
				}
			}
			return scLines;
		}
		#endregion Stamps

		#region Formatting and printing
		/// <summary>
		/// Formats the spine for the holding code. Returns true when a spine was set.
		/// </summary>
		public bool GetSpine(string sHoldingCode, ref string sSpine)
		{
			sSpine = String.Join("\r\n", GetSpineLines(sHoldingCode));
			return sSpine != "";
		}

		/// <summary>
		/// The author as the first pocket label prints it: one line.
		/// </summary>
		public bool GetAuthor(ref string sAuthor)
		{
			sAuthor = String.Join("\r\n", Fit(m_sPocket1Author, PocketWidth, 1));
			return sAuthor != "";
		}

		/// <summary>
		/// The title as the first pocket label prints it: the lines left below the call number
		/// and the author.
		/// </summary>
		public bool GetTitle(ref string sTitle)
		{
			sTitle = String.Join("\r\n", Fit(m_sPocket1Title, PocketWidth, PocketLines - 2));
			return sTitle != "";
		}

		/// <summary>
		/// The pocket call number with the stamp lines of the holding code (the user's, when set)
		/// above and below it, on one line. Returns true when there is any.
		/// </summary>
		public bool GetCallNumber(string sHoldingCode, ref string sCallNumber)
		{
			sCallNumber = GetCallNumberWithStamps(sHoldingCode, m_sPocket1CallNumber);
			return sCallNumber != "";
		}

		private string GetCallNumberWithStamps(string sHoldingCode, string sCall)
		{
			string sCode = (m_sUserHoldingCode != null && m_sUserHoldingCode != "") ? m_sUserHoldingCode : sHoldingCode;
			StringCollection scParts = GetStampLines(sCode, true);
			if (sCall != null && sCall.Trim() != "")
			{
				scParts.Add(sCall.Trim());
			}
			foreach (string sLine in GetStampLines(sCode, false))
			{
				scParts.Add(sLine);
			}
			string[] saParts = new string[scParts.Count];
			scParts.CopyTo(saParts, 0);
			return String.Join(" ", saParts);
		}

		/// <summary>
		/// Characters on a line of the spine label of the print form.
		/// </summary>
		private int SpineWidth
		{
			get { return (m_ePrintForm == Utility.LabelPrintForm.Large) ? 12 : 10; }
		}

		private int SpineLines
		{
			get { return (m_ePrintForm == Utility.LabelPrintForm.Large) ? 10 : 8; }
		}

		private int PocketWidth
		{
			get { return (m_ePrintForm == Utility.LabelPrintForm.Large) ? 36 : 30; }
		}

		private int PocketLines
		{
			get { return (m_ePrintForm == Utility.LabelPrintForm.Large) ? 5 : 4; }
		}

		/// <summary>
		/// The spine label's lines: the stamps above, the spine's lines, the stamps below, fitted
		/// to the label.
		/// </summary>
		private string[] GetSpineLines(string sHoldingCode)
		{
			string sCode = (m_sUserHoldingCode != null && m_sUserHoldingCode != "") ? m_sUserHoldingCode : sHoldingCode;
			StringCollection scLines = GetStampLines(sCode, true);
			foreach (string sLine in (m_sSpine == null ? "" : m_sSpine).Replace("\r\n", "\n").Split('\n'))
			{
				if (sLine.Trim() != "")
				{
					scLines.Add(sLine.Trim());
				}
			}
			foreach (string sLine in GetStampLines(sCode, false))
			{
				scLines.Add(sLine);
			}
			string[] saLines = new string[scLines.Count];
			scLines.CopyTo(saLines, 0);
			return Fit(String.Join("\n", saLines), SpineWidth, SpineLines);
		}

		/// <summary>
		/// The text's lines (lines split at line breaks) wrapped to nWidth characters, at a blank
		/// where there is one, and no more than nLines of them.
		/// </summary>
		private static string[] Fit(string sText, int nWidth, int nLines)
		{
			ArrayList alLines = new ArrayList();
			foreach (string sPart in (sText == null ? "" : sText).Replace("\r\n", "\n").Split('\n'))
			{
				string sLine = sPart.Trim();
				while (sLine.Length > nWidth)
				{
					int nBreak = sLine.LastIndexOf(' ', nWidth);
					if (nBreak <= 0)
					{
						nBreak = nWidth;
					}
					alLines.Add(sLine.Substring(0, nBreak).Trim());
					sLine = sLine.Substring(nBreak).Trim();
				}
				if (sLine != "")
				{
					alLines.Add(sLine);
				}
			}
			if (alLines.Count > nLines)
			{
				alLines.RemoveRange(nLines, alLines.Count - nLines);
			}
			return (string[])alLines.ToArray(typeof(string));
		}

		/// <summary>
		/// The numbers of a numbers list such as "1-3, 5": 1, 2, 3 and 5; an item that is no
		/// range is taken as it is.
		/// </summary>
		private static StringCollection ExpandNumbers(string sNumbers)
		{
			StringCollection scNumbers = new StringCollection();
			foreach (string sPart in (sNumbers == null ? "" : sNumbers).Split(','))
			{
				string sItem = sPart.Trim();
				Match range = Regex.Match(sItem, @"^(\d+)\s*-\s*(\d+)$");
				int nFrom, nTo;
				if (range.Success && Int32.TryParse(range.Groups[1].Value, out nFrom) && Int32.TryParse(range.Groups[2].Value, out nTo) && nFrom <= nTo)
				{
					for (int n = nFrom; n <= nTo; n++)
					{
						scNumbers.Add(n.ToString());
					}
				}
				else if (sItem != "")
				{
					scNumbers.Add(sItem);
				}
			}
			return scNumbers;
		}

		/// <summary>
		/// Prints the label and sets PrintedStatus.
		/// </summary>
		/// <summary>
		/// nCopies of each label set: a set for each number of the numbers lists (one when they
		/// are empty), the first constant and number below the spine, the second below the
		/// pocket labels.
		/// </summary>
		public void PrintLabel(string sHoldingCode, string sPrintConst1, string sPrintConst2, string sNumbers1, string sNumbers2, int nCopies)
		{
			string[] saSpine = GetSpineLines(sHoldingCode);
			ArrayList alPocket1 = new ArrayList();
			ArrayList alPocket2 = new ArrayList();
			alPocket1.AddRange(Fit(GetCallNumberWithStamps(sHoldingCode, m_sPocket1CallNumber), PocketWidth, 1));
			alPocket1.AddRange(Fit(m_sPocket1Author, PocketWidth, 1));
			alPocket1.AddRange(Fit(m_sPocket1Title, PocketWidth, PocketLines - alPocket1.Count));
			alPocket2.AddRange(Fit(GetCallNumberWithStamps(sHoldingCode, m_sPocket2CallNumber), PocketWidth, 1));
			alPocket2.AddRange(Fit(m_sPocket2Author, PocketWidth, 1));
			alPocket2.AddRange(Fit(m_sPocket2Title, PocketWidth, PocketLines - alPocket2.Count));

			StringCollection scNumbers1 = ExpandNumbers(sNumbers1);
			StringCollection scNumbers2 = ExpandNumbers(sNumbers2);
			int nSets = Math.Max(1, Math.Max(scNumbers1.Count, scNumbers2.Count));
			ArrayList alSets = new ArrayList();
			for (int nCopy = 0; nCopy < Math.Max(1, nCopies); nCopy++)
			{
				for (int i = 0; i < nSets; i++)
				{
					alSets.Add(new string[][] {
						AddConstantLine(saSpine, sPrintConst1, scNumbers1, i),
						AddConstantLine((string[])alPocket1.ToArray(typeof(string)), sPrintConst2, scNumbers2, i),
						(string[])alPocket2.ToArray(typeof(string)) });
				}
			}
			try
			{
				Output(alSets);
				m_nPrintedStatus = 1;
			}
			catch (OperationCanceledException)
			{
				// the user chose not to print: the status stays as it was
			}
			catch (Exception)
			{
				m_nPrintedStatus = -1;
			}
		}

		/// <summary>
		/// The lines with the constant and the set's number of the numbers below them, when there
		/// is either.
		/// </summary>
		private static string[] AddConstantLine(string[] saLines, string sConstant, StringCollection scNumbers, int nSet)
		{
			string sLine = ((sConstant == null) ? "" : sConstant) + ((nSet < scNumbers.Count) ? scNumbers[nSet] : "");
			if (sLine.Trim() == "")
			{
				return saLines;
			}
			string[] saWith = new string[saLines.Length + 1];
			saLines.CopyTo(saWith, 0);
			saWith[saLines.Length] = sLine.Trim();
			return saWith;
		}

		/// <summary>
		/// Prints a label set whose lines fill each label with X's, to line the labels up with
		/// the stock by the offsets.
		/// </summary>
		public void PrintAlignmentLabel()
		{
			string[] saSpine = new string[SpineLines];
			string[] saPocket = new string[PocketLines];
			for (int i = 0; i < saSpine.Length; i++)
			{
				saSpine[i] = new string('X', SpineWidth);
			}
			for (int i = 0; i < saPocket.Length; i++)
			{
				saPocket[i] = new string('X', PocketWidth);
			}
			ArrayList alSets = new ArrayList();
			alSets.Add(new string[][] { saSpine, saPocket, saPocket });
			Output(alSets);
		}

		/// <summary>
		/// Writes the label sets to the print file, or prints them, a page to a set, on the
		/// label printer (the default one when none is named), asking for it first when
		/// PromptForOptions.
		/// </summary>
		private void Output(ArrayList alSets)
		{
			bool bPocket = m_eLabelFormat == Utility.LabelPrintFormat.SpineAndPocket;
			if (m_bPrintToFile)
			{
				StringBuilder sb = new StringBuilder();
				foreach (string[][] aSet in alSets)
				{
					for (int i = 0; i < (bPocket ? 3 : 1); i++)
					{
						foreach (string sLine in aSet[i])
						{
							sb.Append(sLine).Append("\r\n");
						}
						sb.Append("\r\n");
					}
				}
				File.AppendAllText(m_sPrintFile, sb.ToString());
				return;
			}
			using (PrintDocument printDoc = new PrintDocument())
			{
				if (m_sLabelPrinter != null && m_sLabelPrinter != "")
				{
					printDoc.PrinterSettings.PrinterName = m_sLabelPrinter;
				}
				if (m_bPromptForOptions)
				{
					using (PrintDialog dlg = new PrintDialog())
					{
						dlg.Document = printDoc;
						dlg.UseEXDialog = true;
						if (dlg.ShowDialog() != DialogResult.OK)
						{
							throw new OperationCanceledException();
						}
					}
				}
				string[] saFirst = ((string[][])alSets[0])[0];
				printDoc.DocumentName = (saFirst.Length > 0) ? "Label " + String.Join(" ", saFirst) : "Label";
				m_alPrintSets = alSets;
				m_nNextPrintSet = 0;
				using (m_PrintFont = new Font((m_sCtrlFontName == null || m_sCtrlFontName == "") ? "Arial" : m_sCtrlFontName,
					(m_shCtrlFontSize > 0) ? m_shCtrlFontSize : 10, m_bUseBold ? FontStyle.Bold : FontStyle.Regular))
				{
					printDoc.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
					printDoc.Print();
				}
			}
		}

		/// <summary>
		/// One label set: the spine at the offsets, the pocket labels to its right, one below the
		/// other.
		/// </summary>
		private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			string[][] aSet = (string[][])m_alPrintSets[m_nNextPrintSet++];
			// drawn in points (the offsets are in hundredths of an inch), in which Mono's printing
			// places text and lines alike
			e.Graphics.PageUnit = GraphicsUnit.Point;
			float fLineHeight = m_PrintFont.GetHeight(e.Graphics);
			float fLeft = (e.PageBounds.Left + m_fLeftOffset) * 0.72f;
			float fTop = (e.PageBounds.Top + m_fTopOffset) * 0.72f;
			DrawLines(e.Graphics, aSet[0], fLeft, fTop, fLineHeight);
			if (m_eLabelFormat == Utility.LabelPrintFormat.SpineAndPocket)
			{
				float fPocketLeft = fLeft + e.Graphics.MeasureString(new string('X', SpineWidth + 2), m_PrintFont).Width;
				DrawLines(e.Graphics, aSet[1], fPocketLeft, fTop, fLineHeight);
				DrawLines(e.Graphics, aSet[2], fPocketLeft, fTop + (PocketLines + 2) * fLineHeight, fLineHeight);
			}
			e.HasMorePages = m_nNextPrintSet < m_alPrintSets.Count;
		}

		private void DrawLines(Graphics g, string[] saLines, float fLeft, float fTop, float fLineHeight)
		{
			for (int i = 0; i < saLines.Length; i++)
			{
				g.DrawString(saLines[i], m_PrintFont, Brushes.Black, fLeft, fTop + i * fLineHeight);
			}
		}
		#endregion Formatting and printing

		#region Dialog
		private TextBox AddTextBox(string sLabel, string sName, int nLeft, int nTop, int nWidth)
		{
			TextBox text = new TextBox();
			text.Name = sName;
			AddRow(sLabel, text, nLeft, nTop, nWidth);
			return text;
		}

		private void AddRow(string sLabel, Control control, int nLeft, int nTop, int nWidth)
		{
			Label label = new Label();
			label.Text = sLabel;
			label.SetBounds(nLeft, nTop + 3, 92, 16);
			control.SetBounds(nLeft + 94, nTop, nWidth, 20);
			Controls.Add(label);
			Controls.Add(control);
		}

		private Button AddButton(string sText, int nLeft, EventHandler handler)
		{
			Button button = new Button();
			button.Text = sText;
			button.SetBounds(nLeft, 336, 110, 26);
			if (handler != null)
			{
				button.Click += handler;
			}
			Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Shows the label as it will print, in the label font.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Font font = new Font((m_sCtrlFontName == null || m_sCtrlFontName == "") ? Font.Name : m_sCtrlFontName,
				(m_shCtrlFontSize > 0) ? m_shCtrlFontSize : Font.Size, m_bUseBold ? FontStyle.Bold : FontStyle.Regular);
			string sSpine = "";
			GetSpine(m_sUserHoldingCode, ref sSpine);
			m_SpineText.Text = sSpine;
			// the pockets are filled with mirroring off, so that each keeps its own text
			bool bMirror = m_bMirrorEdits;
			m_bMirrorEdits = false;
			m_Pocket1CallText.Text = GetCallNumberWithStamps(m_sUserHoldingCode, m_sPocket1CallNumber);
			m_Pocket1AuthorText.Text = m_sPocket1Author;
			m_Pocket1TitleText.Text = m_sPocket1Title;
			m_Pocket2CallText.Text = GetCallNumberWithStamps(m_sUserHoldingCode, m_sPocket2CallNumber);
			m_Pocket2AuthorText.Text = m_sPocket2Author;
			m_Pocket2TitleText.Text = m_sPocket2Title;
			m_bMirrorEdits = bMirror;
			foreach (TextBox text in new TextBox[] { m_SpineText, m_Pocket1CallText, m_Pocket1AuthorText, m_Pocket1TitleText,
				m_Pocket2CallText, m_Pocket2AuthorText, m_Pocket2TitleText })
			{
				text.Font = font;
			}
			m_CopiesUpDown.Value = Math.Max(1, Math.Min((int)m_CopiesUpDown.Maximum, (int)m_shCopies));
			m_Const1Text.Text = m_sPrintConst1;
			m_Numbers1Text.Text = m_sNumbers1;
			m_Const2Text.Text = m_sPrintConst2;
			m_Numbers2Text.Text = m_sNumbers2;
			SetPrintOffsets(m_sLeftOffset, m_sTopOffset, m_eOffsetUnits);
			SelectFormat(m_eLabelFormat);
		}

		/// <summary>
		/// Takes the label and the settings as edited. The spine and call numbers as edited
		/// replace them with their stamps, so the stamps are not added again.
		/// </summary>
		private void ReadControls()
		{
			m_sSpine = m_SpineText.Text;
			ClearStamps();
			m_sPocket1CallNumber = m_Pocket1CallText.Text;
			m_sPocket1Author = m_Pocket1AuthorText.Text;
			m_sPocket1Title = m_Pocket1TitleText.Text;
			m_sPocket2CallNumber = m_Pocket2CallText.Text;
			m_sPocket2Author = m_Pocket2AuthorText.Text;
			m_sPocket2Title = m_Pocket2TitleText.Text;
			SetParameters((short)m_CopiesUpDown.Value, m_Const1Text.Text, m_Const2Text.Text, m_Numbers1Text.Text, m_Numbers2Text.Text);
			SetPrintOffsets(m_LeftOffsetText.Text, m_TopOffsetText.Text, m_eOffsetUnits);
		}

		private void FormatCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_eLabelFormat = (Utility.LabelPrintFormat)Enum.Parse(typeof(Utility.LabelPrintFormat), (string)m_FormatCombo.SelectedItem);
			bool bPocket = m_eLabelFormat == Utility.LabelPrintFormat.SpineAndPocket;
			foreach (TextBox text in new TextBox[] { m_Pocket1CallText, m_Pocket1AuthorText, m_Pocket1TitleText,
				m_Pocket2CallText, m_Pocket2AuthorText, m_Pocket2TitleText, m_Const2Text, m_Numbers2Text })
			{
				text.Enabled = bPocket;
			}
		}

		private void Pocket1_TextChanged(object sender, EventArgs e)
		{
			if (m_bMirrorEdits)
			{
				m_Pocket2CallText.Text = m_Pocket1CallText.Text;
				m_Pocket2AuthorText.Text = m_Pocket1AuthorText.Text;
				m_Pocket2TitleText.Text = m_Pocket1TitleText.Text;
			}
		}

		private void PrintButton_Click(object sender, EventArgs e)
		{
			ReadControls();
			PrintLabel(m_sUserHoldingCode, m_sPrintConst1, m_sPrintConst2, m_sNumbers1, m_sNumbers2, m_shCopies);
			if (m_nPrintedStatus == 1)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show(this, "The label was not printed.", Text);
			}
		}

		private void AlignmentButton_Click(object sender, EventArgs e)
		{
			ReadControls();
			try
			{
				PrintAlignmentLabel();
			}
			catch (Exception x)
			{
				MessageBox.Show(this, x.Message, Text);
			}
		}

		private void SaveSettingsButton_Click(object sender, EventArgs e)
		{
			ReadControls();
			if (m_SaveSettingsEvent != null)
			{
				m_SaveSettingsEvent(this, EventArgs.Empty);
			}
		}
		#endregion Dialog
	}
}
