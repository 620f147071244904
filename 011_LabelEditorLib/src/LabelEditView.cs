using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using MacroEventLib;
using UtilityLib;

namespace LabelEditorLib
{
	/// <summary>
	/// Dialog that shows, edits and prints the spine and pocket labels of a record.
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
		#endregion data

		#region Constructors
		public LabelEditView()
		{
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

		public void SetPrintOffsets(string sLeftOffset, string sTopOffset, Utility.LabelPrintOffsetUnits eUnit)
		{
			throw new NotImplementedException();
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

		public void SelectFormat(Utility.LabelPrintFormat format)
		{
			throw new NotImplementedException();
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
		/// automatic ones only when ApplyAutoStamps.
		/// </summary>
		private StringCollection GetStampLines(string sHoldingCode, bool bAbove)
		{
			StringCollection scLines = new StringCollection();
			foreach (object[] aoStamp in m_alStamps)
			{
				if ((string)aoStamp[0] == sHoldingCode && (bool)aoStamp[3] == bAbove && (m_bApplyAutoStamps || !(bool)aoStamp[2]))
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
			throw new NotImplementedException();
		}

		public bool GetAuthor(ref string sAuthor)
		{
			throw new NotImplementedException();
		}

		public bool GetTitle(ref string sTitle)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The pocket call number with the stamp lines of the holding code (the user's, when set)
		/// above and below it, on one line. Returns true when there is any.
		/// </summary>
		public bool GetCallNumber(string sHoldingCode, ref string sCallNumber)
		{
			string sCode = (m_sUserHoldingCode != null && m_sUserHoldingCode != "") ? m_sUserHoldingCode : sHoldingCode;
			StringCollection scParts = GetStampLines(sCode, true);
			if (m_sPocket1CallNumber != null && m_sPocket1CallNumber.Trim() != "")
			{
				scParts.Add(m_sPocket1CallNumber.Trim());
			}
			foreach (string sLine in GetStampLines(sCode, false))
			{
				scParts.Add(sLine);
			}
			string[] saParts = new string[scParts.Count];
			scParts.CopyTo(saParts, 0);
			sCallNumber = String.Join(" ", saParts);
			return sCallNumber != "";
		}

		/// <summary>
		/// Prints the label and sets PrintedStatus.
		/// </summary>
		public void PrintLabel(string sHoldingCode, string sPrintConst1, string sPrintConst2, string sNumbers1, string sNumbers2, int nCopies)
		{
			throw new NotImplementedException();
		}

		public void PrintAlignmentLabel()
		{
			throw new NotImplementedException();
		}
		#endregion Formatting and printing
	}
}
