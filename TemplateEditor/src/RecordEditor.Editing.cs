using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KeymapsLib;
using MacroEventLib;
using UtilityLib;

namespace TemplateEditor
{
	public partial class RecordEditor
	{
		/// <summary>
		/// Where the fixed fields are shown. CatRecord.SetFixedEditorMode reads the mode as the
		/// int 0, 1 or 2, and RecordManager and MarcRecord use their own names for the same
		/// modes, so every name of a mode has that mode's value.
		/// </summary>
		public enum FixedEditorViewTypes
		{
			Unknown = -1,
			/// <summary>Fixed fields above the variable fields.</summary>
			BothPriorityOnFixed = 0,
			/// <summary>Fixed fields below the variable fields.</summary>
			BothPriorityOnVarFields = 1,
			/// <summary>No fixed field area: fixed fields are shown as variable field lines.</summary>
			VarFieldOnly = 2,
			eTop = BothPriorityOnFixed,
			eHidden = VarFieldOnly,
			None = BothPriorityOnFixed,
			Both = BothPriorityOnVarFields,
			First = VarFieldOnly,
			Error = Unknown
		}

		/// <summary>
		/// The boxes of a variable field line, in line order.
		/// </summary>
		public enum MarcColumn
		{
			eFieldTag = 0,
			eInd1 = 1,
			eInd2 = 2,
			eFieldContent = 3,
			Tag = eFieldTag
		}

		#region Fields
		/// <summary>
		/// The subfield delimiter as the editor shows it in field text.
		/// </summary>
		public const char g_ucSubfieldDelimiter = '\u01C2';
		/// <summary>
		/// Field line layout returned by GetVarFields: a 2 character status header, the 3
		/// character tag, the two indicators, then the field text (MarcRecord reads it so).
		/// </summary>
		private const string m_cFIELD_FORMAT = "{0}{1}{2}{3}{4}";
		/// <summary>
		/// Field line layout returned by GetFieldText: a 1 character status, tag, indicators, text.
		/// </summary>
		private const string m_cMOD_FIELD_FORMAT = "{0}{1}{2}{3}{4}";
		/// <summary>
		/// Column of a CurrentRecordArrayType row holding the field's group number (column 0
		/// holds the label's string name).
		/// </summary>
		private const int m_cnGROUPED_FIELDS_INDEX = 1;

		// Variable field lines: one control per line in each array.
		private EditorControlArray m_ModIndicatorArray = null;
		private EditorControlArray m_MarcTagArray = null;
		private EditorControlArray m_Indicator1Array = null;
		private EditorControlArray m_Indicator2Array = null;
		private EditorControlArray m_MarcTextArray = null;
		// Constant area (control number, authority status, save file number, expiry date,
		// submitted institutions ...): labels and their edits, same index.
		private EditorControlArray m_ConstLabelArray = null;
		private EditorControlArray m_ConstEditArray = null;
		// Fixed field edits and their labels, same index.
		private FixedEditorControlArray m_FixedEditArray = null;
		private EditorControlArray m_FixedLabelArray = null;
		/// <summary>
		/// The layout the fixed field edits were made for (SetRecordType).
		/// </summary>
		private string m_sCurrentLayout = null;
		private Keymaps m_Keymaps = null;
		private ResourceManager m_MessageStringManager = null;
		private Font m_EditorFont = null;
		private string[] m_saColors = null;
		private string m_sMarcHelpPath = "";
		private string m_sAuthHistoryTimeStamp = "";
		/// <summary>
		/// Set by Close: the record closes the window, so the closing event is not fired again.
		/// </summary>
		private bool m_bClosing = false;

		private MacroDispatcher m_MacroDispatcher = null;
		private ResourceManager m_SystemStringManager = null;
		private CultureInfo m_CI = null;

		private MacroEventReceiver m_FireMacroEvent = null;
		private ForwardKeyEvent m_ForwardKeyEvent = null;
		private LinkEventReceiver m_FireLinkEvent = null;
		private InsertKeyEventReceiver m_FireInsertKeyEvent = null;
		private WindowActivationEventReceiver m_WindowActivationEvent = null;
		private ContextMenuEventReceiver m_ContextMenuEvent = null;
		private DigitalContentEventReceiver m_DigitalContentEvent = null;
		private RecordTypeChangeEventReceiver m_RecordTypeChangeEventReceiver = null;
		private WindowClosingEventReceiver m_FireClosingEvent = null;

		private Utility.RecordClassType m_RecordClassType;
		private Utility.RecordMediaType m_RecordMediaType;
		private Utility.PinRecordCategory m_RecordTypeCategory;
		private FixedEditorViewTypes m_FixedEditorMode = FixedEditorViewTypes.BothPriorityOnFixed;
		/// <summary>
		/// Fixed field layout of the current record type, one row per fixed field edit.
		/// </summary>
		private string[,] m_saCurrentRecordArrayType = null;

		private bool m_bModified = false;
		private bool m_bFinalActionPerformed = false;
		private bool m_bMacroRecording = false;
		private bool m_bMacroRecorderPause = false;
		private bool m_bAuthStatusSet = false;
		private bool m_bShowSaveFileNumber = false;
		private bool m_bShowExpiresDays = false;
		private bool m_bShowSubmittedDisplay = false;
		/// <summary>
		/// True while a fixed field drop-down list is shown.
		/// </summary>
		private bool m_bComboActive = false;
		private bool m_bChangeEvent = true;
		private bool m_bComboSelectorInUse = false;
		private bool m_bCanBeSaved = false;
		private bool m_bDarkRecord = false;
		private bool m_bRightToLeftReading = false;
		private bool m_bCharactersValidated = false;
		private bool m_bLoggedOn = false;
		private bool m_bInsertMode = false;
		private bool m_bCancelClose = false;
		private bool m_bReadOnly = false;
		private bool m_bShowAllLines = false;
		private bool m_bSuspendUpdates = false;
		private bool m_bLockedStatusDisplay = false;
		private bool m_bLongTermLock = false;
		private bool m_bRecordPinned = false;
		private bool m_bLockedForMerge = false;
		private bool m_bCanActiveBeControlled = false;
		private bool m_bCanActiveBeUncontrolled = false;
		/// <summary>
		/// True while Shift+Up or Shift+Down moves the caret, so the selected fields stay.
		/// </summary>
		private bool m_bExtendingSelection = false;

		private int m_nFieldCount = 0;
		private int m_nCurrentVarField = -1;
		private int m_nCurrentFixField = -1;
		private int m_nNextVarFieldAdded = 0;
		private int m_nSearchReplacements = 0;
		private int m_nActivationZOrder = 0;
		private int m_nSelectionStart = 0;
		private int m_nSelectionEnd = 0;

		private string m_sListHelpID = "";
		private string m_sExePath = "";
		private string m_sAppDataPath = "";
		private Hashtable m_InstitionCodeHashTable = null;

		// The caret place kept by RememeberCurrentPosition: the line's whole text, the box (0 tag,
		// 1 and 2 indicators, 3 text) and the caret position in it.
		private string m_sRememberedFieldText = "";
		private int m_nRememberedBox = -1;
		private int m_nRememberedPosition = -1;
		#endregion

		#region Properties
		/// <summary>
		/// Number of variable field lines.
		/// </summary>
		public int FieldCount
		{
			get{return m_nFieldCount;}
			set{m_nFieldCount = value;}
		}

		/// <summary>
		/// Index of the active variable field line, -1 for none.
		/// </summary>
		public int CurrentVarField
		{
			get{return m_nCurrentVarField;}
			set{m_nCurrentVarField = value;}
		}

		/// <summary>
		/// Variable field lines added since the record was last shown.
		/// </summary>
		public int NextVarFieldAdded
		{
			get{return m_nNextVarFieldAdded;}
			set{m_nNextVarFieldAdded = value;}
		}

		/// <summary>
		/// False while the editor changes text itself, so the change is not taken as an edit.
		/// </summary>
		public bool ChangeEvent
		{
			get{return m_bChangeEvent;}
			set{m_bChangeEvent = value;}
		}

		/// <summary>
		/// True when every control array exists.
		/// </summary>
		public bool IsValidArrays
		{
			get
			{
				return m_ModIndicatorArray != null && m_MarcTagArray != null &&
					m_Indicator1Array != null && m_Indicator2Array != null &&
					m_MarcTextArray != null && m_ConstLabelArray != null &&
					m_ConstEditArray != null && m_FixedEditArray != null;
			}
		}

		/// <summary>
		/// Fixed field layout of the current record type: row n describes fixed field edit n.
		/// </summary>
		public string[,] CurrentRecordArrayType
		{
			get{return m_saCurrentRecordArrayType;}
		}

		/// <summary>
		/// Start of a selection over several boxes, counted as line*4+box.
		/// </summary>
		public int SelectionStart
		{
			get{return m_nSelectionStart;}
			set{m_nSelectionStart = value;}
		}

		/// <summary>
		/// End of a selection over several boxes, counted as line*4+box.
		/// </summary>
		public int SelectionEnd
		{
			get{return m_nSelectionEnd;}
			set{m_nSelectionEnd = value;}
		}

		public bool FinalActionPerformed
		{
			get{return m_bFinalActionPerformed;}
			set{m_bFinalActionPerformed = value;}
		}

		/// <summary>
		/// Shows the expiry date of a save file record.
		/// </summary>
		public bool ShowExpiresDays
		{
			get{return m_bShowExpiresDays;}
			set{m_bShowExpiresDays = value;}
		}

		public Utility.PinRecordCategory RecordTypeCategory
		{
			get{return m_RecordTypeCategory;}
			set{m_RecordTypeCategory = value;}
		}

		/// <summary>
		/// Fixed field values are picked from drop-down lists.
		/// </summary>
		public bool ComboSelectorInUse
		{
			get{return m_bComboSelectorInUse;}
			set{m_bComboSelectorInUse = value;}
		}

		public bool CanBeSaved
		{
			get{return m_bCanBeSaved;}
			set{m_bCanBeSaved = value;}
		}

		public bool DarkRecord
		{
			get{return m_bDarkRecord;}
			set{m_bDarkRecord = value;}
		}

		/// <summary>
		/// Right to left scripts are shown right to left.
		/// </summary>
		public bool RightToLeftReading
		{
			get{return m_bRightToLeftReading;}
			set{m_bRightToLeftReading = value;}
		}

		/// <summary>
		/// True after ValidateVernacularText has checked the record's characters.
		/// </summary>
		public bool CharactersValidated
		{
			get{return m_bCharactersValidated;}
			set{m_bCharactersValidated = value;}
		}

		public bool LoggedOn
		{
			get{return m_bLoggedOn;}
			set{m_bLoggedOn = value;}
		}

		/// <summary>
		/// Typing inserts (true) or overwrites (false).
		/// </summary>
		public bool InsertMode
		{
			get{return m_bInsertMode;}
			set{m_bInsertMode = value;}
		}

		/// <summary>
		/// Help topic of the editor window.
		/// </summary>
		public string ListHelpID
		{
			get{return m_sListHelpID;}
			set{m_sListHelpID = value;}
		}

		/// <summary>
		/// Set to stop a close in progress.
		/// </summary>
		public bool CancelClose
		{
			get{return m_bCancelClose;}
			set{m_bCancelClose = value;}
		}

		/// <summary>
		/// The record can't be edited.
		/// </summary>
		public bool ReadOnly
		{
			get{return m_bReadOnly;}
			set{m_bReadOnly = value;}
		}

		/// <summary>
		/// Institution codes of the user, by symbol.
		/// </summary>
		public Hashtable InstitionCodeHashTable
		{
			get{return m_InstitionCodeHashTable;}
			set{m_InstitionCodeHashTable = value;}
		}

		public string ExePath
		{
			get{return m_sExePath;}
			set{m_sExePath = value;}
		}

		public string AppDataPath
		{
			get{return m_sAppDataPath;}
			set{m_sAppDataPath = value;}
		}

		/// <summary>
		/// Where the fixed fields are shown.
		/// </summary>
		public FixedEditorViewTypes FixedEditorMode
		{
			get{return m_FixedEditorMode;}
			set{m_FixedEditorMode = value;}
		}

		/// <summary>
		/// Tag of the active field.
		/// </summary>
		public string ActiveFieldTag
		{
			get
			{
				MarcTextBox tag = GetVarControl(MarcColumn.eFieldTag, CurrentVarField);
				return (tag == null) ? null : tag.Text;
			}
		}

		/// <summary>
		/// True when a field can be inserted from a cited record at the active field.
		/// </summary>
		public bool InsertFromCitedRecordTag
		{
			get
			{
				// A 670 cites the source of a heading, a 76X-78X linking entry a related record.
				string sTag = ActiveFieldTag;
				return sTag != null && (sTag == "670" || (String.CompareOrdinal(sTag, "760") >= 0 && String.CompareOrdinal(sTag, "787") <= 0));
			}
		}

		/// <summary>
		/// Help link of the active variable field.
		/// </summary>
		public string VariableFieldHelpLink
		{
			get
			{
				string sTag = ActiveFieldTag;
				return (sTag == null) ? null : m_sMarcHelpPath + sTag;
			}
		}

		/// <summary>
		/// Every line of a field is shown, not only the first.
		/// </summary>
		public bool ShowAllLines
		{
			get{return m_bShowAllLines;}
			set{m_bShowAllLines = value;}
		}

		/// <summary>
		/// Window updates are held back.
		/// </summary>
		public bool SuspendUpdates
		{
			get{return m_bSuspendUpdates;}
			set{m_bSuspendUpdates = value;}
		}

		/// <summary>
		/// The record is shown as locked: the constant area's "Locked" label.
		/// </summary>
		public bool LockedStatusDisplay
		{
			get{return m_bLockedStatusDisplay;}
			set
			{
				m_bLockedStatusDisplay = value;
				if(m_ConstLabelArray != null)
				{
					((Control)m_ConstLabelArray[1]).Visible = value;
					ResizeControls();
				}
			}
		}

		public bool LongTermLock
		{
			get{return m_bLongTermLock;}
			set{m_bLongTermLock = value;}
		}

		public bool RecordPinned
		{
			get{return m_bRecordPinned;}
			set{m_bRecordPinned = value;}
		}

		public bool LockedForMerge
		{
			get{return m_bLockedForMerge;}
			set{m_bLockedForMerge = value;}
		}

		/// <summary>
		/// The main window's state of the "control this heading" command, for the context menu.
		/// </summary>
		public bool CanActiveBeControlled
		{
			get{return m_bCanActiveBeControlled;}
			set{m_bCanActiveBeControlled = value;}
		}

		/// <summary>
		/// The main window's state of the "uncontrol this heading" command, for the context menu.
		/// </summary>
		public bool CanActiveBeUncontrolled
		{
			get{return m_bCanActiveBeUncontrolled;}
			set{m_bCanActiveBeUncontrolled = value;}
		}

		/// <summary>
		/// Place of the window in the activation order: 1 is the last active, 0 never counted.
		/// </summary>
		public int ActivationZOrder
		{
			get{return m_nActivationZOrder;}
		}
		#endregion

		#region Window
		/// <summary>
		/// Moves the window one step back in the activation order.
		/// </summary>
		public void IncrementZOrder()
		{
			m_nActivationZOrder++;
		}

		/// <summary>
		/// Puts the window first in the activation order.
		/// </summary>
		public void ResetZOrder()
		{
			m_nActivationZOrder = 1;
		}

		/// <summary>
		/// Tells the main window that this editor was activated or deactivated.
		/// </summary>
		public void FireWindowActivation(bool bActivated, bool bListWindow)
		{
			if(m_WindowActivationEvent != null)
				m_WindowActivationEvent(this, new ActivationEventArgs(bActivated, bListWindow));
		}

		public string GetMessageString(string sName)
		{
			if (m_MessageStringManager == null)
				m_MessageStringManager = new ResourceManager("TemplateEditor.MessageStrings", typeof(RecordEditor).Assembly);
			string sText = m_MessageStringManager.GetString(sName, m_CI);
			return (sText == null) ? sName : sText;
		}

		/// <summary>
		/// Ends the editing: the editor stops taking input and is hidden. The window itself goes
		/// when the record disposes the editor (CatRecord.Close, CloseNoPrompt). A record changed
		/// since its last final action (a save, an update) asks first: Local or Online hands it to
		/// the program to save (through the closing event, whose handler cancels when it was not
		/// saved), Close Record drops the changes and Cancel keeps the window (CancelClose, which
		/// the record reads and resets).
		/// </summary>
		public void Close(bool bForce, bool bDisplayMessages, bool bSessionTimedOut)
		{
			if(Modified && !m_bFinalActionPerformed && bDisplayMessages && !bSessionTimedOut && !IsDisposed && !m_bCancelClose)
			{
				Activate();
				DialogResult eAnswer;
				using(SaveLocalOrOnlinePromptDlg dlg = new SaveLocalOrOnlinePromptDlg())
				{
					dlg.Controls.Find("OnLine", true)[0].Enabled = m_bLoggedOn;
					eAnswer = dlg.ShowDialog(this);
				}
				if(eAnswer == DialogResult.Yes || eAnswer == DialogResult.No)
				{
					SaveOnCloseEventArgs args = new SaveOnCloseEventArgs(eAnswer == DialogResult.Yes);
					if(m_FireClosingEvent != null)
						m_FireClosingEvent(this, args);
					m_bCancelClose = args.Cancel;
				}
				else
					m_bCancelClose = (eAnswer != DialogResult.Abort);
			}
			if(m_bCancelClose)
				return;
			m_bClosing = true;
			if(!IsDisposed)
				Hide();
		}

		public void ProcessException(Exception e, string sName)
		{
			Utility.DisplayExceptionMsg(e, this, Text, GetMessageString(sName));
		}

		/// <summary>
		/// Keys assigned to characters or text insert them into the box with the caret; command
		/// keys are left to the main window's menus.
		/// </summary>
		public void SetKeymap(Keymaps keymaps)
		{
			m_Keymaps = keymaps;
		}

		public void SetFont(string sName, int nSize)
		{
			if(sName == null || sName.Length == 0 || nSize <= 0)
				return;
			m_EditorFont = new Font(sName, nSize);
			foreach(Control ctl in Controls)
			{
				if(ctl is MarcTextBoxBase || ctl is Label)
					ctl.Font = m_EditorFont;
			}
			RefreshLayout();
		}

		/// <summary>
		/// The window, field and text colours of bibliographic and of authority records, each
		/// an HTML colour, a colour name or an ARGB number; an empty one keeps the default.
		/// </summary>
		public void SetColors(string sBibWindow, string sBibBackColor, string sBibTextColor,
			string sAuthWindow, string sAuthBackColor, string sAuthTextColor)
		{
			m_saColors = new string[] { sBibWindow, sBibBackColor, sBibTextColor, sAuthWindow, sAuthBackColor, sAuthTextColor };
			ApplyColors();
		}

		private void ApplyColors()
		{
			if(m_saColors == null)
				return;
			int nFirst = IsAuthorityLayout(m_RecordMediaType) ? 3 : 0;
			Color clrWindow = ParseColor(m_saColors[nFirst]);
			Color clrBack = ParseColor(m_saColors[nFirst + 1]);
			Color clrText = ParseColor(m_saColors[nFirst + 2]);
			if(!clrWindow.IsEmpty)
				BackColor = clrWindow;
			foreach(Control ctl in Controls)
			{
				if(ctl is MarcTextBox)
				{
					if(!clrBack.IsEmpty)
						ctl.BackColor = clrBack;
					if(!clrText.IsEmpty && !((MarcTextBox)ctl).ControlledHeading)
						ctl.ForeColor = clrText;
				}
			}
		}

		private static Color ParseColor(string sColor)
		{
			Color clr = Color.Empty;
			if(sColor != null && sColor.Trim().Length > 0)
			{
				int nArgb;
				if(Int32.TryParse(sColor, out nArgb))
					clr = Color.FromArgb(nArgb);
				else
				{
					try
					{
						clr = ColorTranslator.FromHtml(sColor.Trim());
					}
					catch(Exception)
					{
					}
				}
			}
			return clr;
		}

		/// <summary>
		/// Help links are the field's code: the tag of a variable field, the label of a fixed
		/// field (such as "type"), after the help folder when one is set.
		/// </summary>
		public void SetMarcHelpLinks(string sProfilePath)
		{
			m_sMarcHelpPath = (sProfilePath == null) ? "" : sProfilePath;
		}

		public string GetFixedFieldHelpLink()
		{
			string sLink = null;
			if(m_FixedEditArray != null && m_nCurrentFixField >= 0 && CurrentRecordArrayType != null)
			{
				int nIdx = m_nCurrentFixField;
				while(nIdx > 0 && CurrentRecordArrayType[nIdx, 0] == null)
					nIdx--;
				StringBuilder sb = new StringBuilder();
				foreach(char ch in GetLabelForFieldIndex(nIdx).ToLower())
				{
					if(Char.IsLetter(ch))
						sb.Append(ch);
				}
				sLink = m_sMarcHelpPath + sb.ToString();
			}
			return sLink;
		}
		#endregion

		#region Layout
		/// <summary>
		/// The fixed field edits of each layout, from index 6 on (GetFixedField): "Label:length",
		/// or "Label:length*n" for a code of n one-character positions shown in n edits of one
		/// group. The leader, 008 and 005 fields write to these indexes.
		/// </summary>
		private const string m_sFixedStart = "RecStat:1 Entered:8 Replaced:0 ";
		private const string m_sBooksLayout = "Type:1 ELvl:1 Srce:1 Audn:1 Ctrl:1 Lang:3 BLvl:1 Form:1 Conf:1 Biog:1 MRec:1 Ctry:3 Cont:1*4 GPub:1 LitF:1 Indx:1 Desc:1 Ills:1*4 Fest:1 DtSt:1 Dates:4 DatesTo:4";
		private const string m_sComputerFilesLayout = "Type:1 ELvl:1 Srce:1 Audn:1 Ctrl:1 Lang:3 BLvl:1 Form:1 GPub:1 MRec:1 Ctry:3 Desc:1 File:1 DtSt:1 Dates:4 DatesTo:4";
		private const string m_sMapsLayout = "Type:1 ELvl:1 Srce:1 Relf:1*4 Ctrl:1 Lang:3 BLvl:1 Form:1 GPub:1 SpFm:1*2 MRec:1 Ctry:3 CrTp:1 Indx:1 Proj:2 DtSt:1 Dates:4 DatesTo:4 Desc:1";
		private const string m_sMixedLayout = "Type:1 ELvl:1 Srce:1 Ctrl:1 Lang:3 BLvl:1 Form:1 MRec:1 Ctry:3 Desc:1 DtSt:1 Dates:4 DatesTo:4";
		private const string m_sMusicLayout = "Type:1 ELvl:1 Srce:1 Audn:1 Ctrl:1 Lang:3 BLvl:1 Form:1 Comp:2 AccM:1*6 MRec:1 Ctry:3 Part:1 TrAr:1 Desc:1 FMus:1 LTxt:1*2 DtSt:1 Dates:4 DatesTo:4";
		private const string m_sSerialsLayout = "Type:1 ELvl:1 Srce:1 GPub:1 Ctrl:1 Lang:3 BLvl:1 Form:1 Conf:1 Freq:1 MRec:1 Ctry:3 SL:1 Orig:1 EntW:1 Regl:1 Alph:1 Desc:1 SrTp:1 Cont:1*3 DtSt:1 Dates:4 DatesTo:4";
		private const string m_sVisualLayout = "Type:1 ELvl:1 Srce:1 Audn:1 Ctrl:1 Lang:3 BLvl:1 Form:1 GPub:1 Time:1*3 MRec:1 Ctry:3 Desc:1 TMat:1 Tech:1 DtSt:1 Dates:4 DatesTo:4";
		private const string m_sAuthorityLayout = "Type:1 Upd:1 ELvl:1 Srce:1 Roman:1 RefStatus:1 MRec:1 NameUse:1 GovtAgn:1 AuthStatus:1 Subj:1 SubjUse:1 Series:1 AuthRef:1 GeoSubd:1 SerUse:1 SerNum:1 Name:1 SubdivTp:1 Rules:1";
		/// <summary>
		/// Labels of the constant edits 0 to 6 (control number, lock, status, save file number,
		/// holdings, expiry, submitting institutions).
		/// </summary>
		private static readonly string[] m_saConstLabels = { "ConstControlNumber", "ConstLocked", "ConstStatus", "ConstSaveFile", "ConstHeld", "ConstExpires", "ConstSubmitted" };
		private const int m_cnMARGIN = 4;
		/// <summary>
		/// Text colour of a controlled heading.
		/// </summary>
		private static readonly Color m_clrControlled = Color.Blue;

		private static bool IsAuthorityLayout(Utility.RecordMediaType mediaType)
		{
			return mediaType == Utility.RecordMediaType.Authorities || mediaType == Utility.RecordMediaType.SubjectAuthorities;
		}

		private static string GetFixedLayout(Utility.RecordMediaType mediaType)
		{
			switch(mediaType)
			{
				case Utility.RecordMediaType.ComputerFile: return m_sComputerFilesLayout;
				case Utility.RecordMediaType.Maps: return m_sMapsLayout;
				case Utility.RecordMediaType.MixedMaterials: return m_sMixedLayout;
				case Utility.RecordMediaType.Scores: return m_sMusicLayout;
				case Utility.RecordMediaType.SoundRecordings: return m_sMusicLayout;
				case Utility.RecordMediaType.Serial: return m_sSerialsLayout;
				case Utility.RecordMediaType.VisualMaterial: return m_sVisualLayout;
				case Utility.RecordMediaType.Authorities: return m_sAuthorityLayout;
				case Utility.RecordMediaType.SubjectAuthorities: return m_sAuthorityLayout;
			}
			return m_sBooksLayout;
		}

		/// <summary>
		/// Sets the layout of the record's format: the fixed field edits are made anew when the
		/// format changes.
		/// </summary>
		public void SetRecordType(Utility.RecordClassType classType, Utility.RecordMediaType mediaType)
		{
			m_RecordClassType = classType;
			m_RecordMediaType = mediaType;
			CreateConstFields();
			string sLayout = m_sFixedStart + GetFixedLayout(mediaType);
			if(m_FixedEditArray != null && sLayout == m_sCurrentLayout)
				return;
			m_sCurrentLayout = sLayout;
			if(m_FixedEditArray != null)
			{
				m_FixedEditArray.ClearAll();
				m_FixedLabelArray.ClearAll();
			}
			m_FixedEditArray = new FixedEditorControlArray();
			m_FixedLabelArray = new EditorControlArray();
			ArrayList alRows = new ArrayList();
			int nGroup = 0;
			foreach(string sEntry in sLayout.Split(' '))
			{
				string[] saParts = sEntry.Split(':', '*');
				int nCount = (saParts.Length > 2) ? Int32.Parse(saParts[2]) : 1;
				if(nCount > 1)
					nGroup++;
				for(int i = 0; i < nCount; i++)
				{
					string sKey = (i == 0) ? "ff" + saParts[0] : null;
					alRows.Add(new string[] { sKey, (nCount > 1) ? nGroup.ToString() : "0", saParts[1] });
				}
			}
			// One more row closes the last group for GetFixedField.
			alRows.Add(new string[] { null, "0", "0" });
			m_saCurrentRecordArrayType = new string[alRows.Count, 3];
			for(int nRow = 0; nRow < alRows.Count; nRow++)
			{
				string[] saRow = (string[])alRows[nRow];
				for(int nCol = 0; nCol < 3; nCol++)
					m_saCurrentRecordArrayType[nRow, nCol] = saRow[nCol];
			}
			for(int nRow = 0; nRow < alRows.Count - 1; nRow++)
			{
				EditorLabel label = new EditorLabel();
				// The second date's label is the comma between the dates.
				string sLabel = (m_saCurrentRecordArrayType[nRow, 0] != null) ? m_SystemStringManager.GetString(m_saCurrentRecordArrayType[nRow, 0], m_CI) : "";
				label.Text = (sLabel.Length > 0 && sLabel != ",") ? sLabel + ":" : sLabel;
				AddControl(m_FixedLabelArray, label);
				MarcTextBox edit = CreateTextBox(Int32.Parse(m_saCurrentRecordArrayType[nRow, 2]));
				// Entered and replaced are kept by the program.
				edit.ReadOnly = nRow == 1 || nRow == 2;
				AddControl(m_FixedEditArray, edit);
			}
			ApplyColors();
		}

		/// <summary>
		/// The constant area: label and edit 0 (the control number) are shown, the others when the
		/// record has the information.
		/// </summary>
		private void CreateConstFields()
		{
			if(m_ConstEditArray != null)
				return;
			m_ConstLabelArray = new EditorControlArray();
			m_ConstEditArray = new EditorControlArray();
			for(int i = 0; i < m_saConstLabels.Length; i++)
			{
				EditorLabel label = new EditorLabel();
				label.Text = m_SystemStringManager.GetString(m_saConstLabels[i], m_CI);
				AddControl(m_ConstLabelArray, label);
				MarcTextBox edit = CreateTextBox(0);
				edit.ReadOnly = true;
				edit.BorderStyle = BorderStyle.None;
				AddControl(m_ConstEditArray, edit);
				if(i != 0)
				{
					label.Hide();
					edit.Hide();
				}
			}
		}

		public void RefreshLayout()
		{
			ResizeControls();
			PaintHighLight();
			Invalidate();
		}

		/// <summary>
		/// Lays out the lines again: each field line as high as its text needs.
		/// </summary>
		public void Reformat()
		{
			RefreshLayout();
		}

		/// <summary>
		/// Places the constant area, the fixed fields (above or below the variable fields, or not
		/// at all) and the variable field lines.
		/// </summary>
		public void ResizeControls()
		{
			if(m_bSuspendUpdates || m_ConstEditArray == null)
				return;
			SuspendLayout();
			int nY = LayoutPairs(m_ConstLabelArray, m_ConstEditArray, m_cnMARGIN);
			bool bShowFixed = m_FixedEditorMode != FixedEditorViewTypes.VarFieldOnly && m_FixedEditArray != null;
			if(m_FixedEditArray != null)
			{
				for(int i = 0; i < m_FixedEditArray.Count; i++)
				{
					EditorLabel label = (EditorLabel)m_FixedLabelArray[i];
					label.SetLayoutVisible(bShowFixed);
					((Control)m_FixedEditArray[i]).Visible = bShowFixed && label.Shown;
				}
			}
			if(bShowFixed && m_FixedEditorMode != FixedEditorViewTypes.BothPriorityOnVarFields)
				nY = LayoutPairs(m_FixedLabelArray, m_FixedEditArray, nY + m_cnMARGIN);
			nY = LayoutVarFields(nY + m_cnMARGIN);
			if(bShowFixed && m_FixedEditorMode == FixedEditorViewTypes.BothPriorityOnVarFields)
				LayoutPairs(m_FixedLabelArray, m_FixedEditArray, nY + m_cnMARGIN);
			ResumeLayout();
		}

		/// <summary>
		/// Places label and edit pairs one after the other, wrapping at the window's width.
		/// Returns the bottom of the last line.
		/// </summary>
		private int LayoutPairs(EditorControlArray labels, EditorControlArray edits, int nTop)
		{
			int nX = m_cnMARGIN;
			int nLineHeight = EditorFont.Height + 6;
			int nWidth = Math.Max(ClientSize.Width, 200);
			bool bAny = false;
			for(int i = 0; i < edits.Count; i++)
			{
				EditorLabel label = (EditorLabel)labels[i];
				MarcTextBox edit = (MarcTextBox)edits[i];
				if(!label.Shown)
					continue;
				int nLabelWidth = (label.Text.Length > 0) ? TextRenderer.MeasureText(label.Text, EditorFont).Width + 2 : 0;
				int nChars = (edit.MaxLength > 0 && edit.MaxLength < 20) ? edit.MaxLength : Math.Max(edit.Text.Length, 8);
				int nEditWidth = TextRenderer.MeasureText(new string('W', nChars), EditorFont).Width + 6;
				if(nX > m_cnMARGIN && nX + nLabelWidth + nEditWidth > nWidth && label.Text.Length > 0)
				{
					nX = m_cnMARGIN;
					nTop += nLineHeight;
				}
				label.SetBounds(nX + AutoScrollPosition.X, nTop + 3 + AutoScrollPosition.Y, nLabelWidth, nLineHeight - 3);
				nX += nLabelWidth;
				edit.SetBounds(nX + AutoScrollPosition.X, nTop + AutoScrollPosition.Y, nEditWidth, nLineHeight - 2);
				nX += nEditWidth + ((edit.MaxLength == 1 && i + 1 < edits.Count && ((EditorLabel)labels[i + 1]).Text.Length == 0) ? 0 : 3 * m_cnMARGIN);
				bAny = true;
			}
			return bAny ? nTop + nLineHeight : nTop;
		}

		/// <summary>
		/// Places the variable field lines: modified mark, tag, indicators and the text, which
		/// wraps to as many lines as it needs. Returns the bottom of the last line.
		/// </summary>
		private int LayoutVarFields(int nTop)
		{
			if(m_MarcTextArray == null)
				return nTop;
			int nLineHeight = EditorFont.Height + 6;
			int nMarkWidth = TextRenderer.MeasureText("W", EditorFont).Width;
			int nTagWidth = TextRenderer.MeasureText("000", EditorFont).Width + 8;
			int nIndWidth = TextRenderer.MeasureText("0", EditorFont).Width + 8;
			int nTextLeft = m_cnMARGIN + nMarkWidth + nTagWidth + 2 * nIndWidth + 4 * 2;
			int nTextWidth = Math.Max(ClientSize.Width - nTextLeft - m_cnMARGIN, 100);
			for(int i = 0; i < FieldCount; i++)
			{
				MarcTextBox text = (MarcTextBox)m_MarcTextArray[i];
				Size sizeText = TextRenderer.MeasureText(text.Text + "W", EditorFont, new Size(nTextWidth - 8, 0),
					TextFormatFlags.WordBreak | TextFormatFlags.TextBoxControl);
				int nHeight = Math.Max(nLineHeight, sizeText.Height + 6);
				int nX = m_cnMARGIN + AutoScrollPosition.X;
				int nY = nTop + AutoScrollPosition.Y;
				((Control)m_ModIndicatorArray[i]).SetBounds(nX, nY, nMarkWidth, nLineHeight - 2);
				nX += nMarkWidth + 2;
				((Control)m_MarcTagArray[i]).SetBounds(nX, nY, nTagWidth, nLineHeight - 2);
				nX += nTagWidth + 2;
				((Control)m_Indicator1Array[i]).SetBounds(nX, nY, nIndWidth, nLineHeight - 2);
				nX += nIndWidth + 2;
				((Control)m_Indicator2Array[i]).SetBounds(nX, nY, nIndWidth, nLineHeight - 2);
				nX += nIndWidth + 2;
				text.SetBounds(nX, nY, nTextWidth, nHeight - 2);
				nTop += nHeight;
			}
			return nTop;
		}

		/// <summary>
		/// Marks the active line (or the active fixed field) with the selection bar.
		/// </summary>
		public void PaintHighLight()
		{
			VarSelectPanel.Hide();
			FixSelectPanel.Hide();
			if(m_FixedEditArray != null && m_FixedEditArray.ActiveArray && m_nCurrentFixField >= 0 && m_nCurrentFixField < m_FixedEditArray.Count)
			{
				Control edit = (Control)m_FixedEditArray[m_nCurrentFixField];
				FixSelectPanel.SetBounds(edit.Left - 2, edit.Top - 2, edit.Width + 4, edit.Height + 4);
				FixSelectPanel.Show();
				FixSelectPanel.SendToBack();
			}
			else if(m_ModIndicatorArray != null && CurrentVarField >= 0 && CurrentVarField < FieldCount)
			{
				// Selected fields share one bar.
				int nFirst = MultipleFieldsSelected ? SelectedFirstLine : CurrentVarField;
				int nLast = MultipleFieldsSelected ? SelectedLastLine : CurrentVarField;
				Control mark = (Control)m_ModIndicatorArray[nFirst];
				Control text = (Control)m_MarcTextArray[nLast];
				VarSelectPanel.SetBounds(mark.Left - 2, mark.Top - 1, text.Right - mark.Left + 4, text.Bottom - mark.Top + 2);
				VarSelectPanel.Show();
				VarSelectPanel.SendToBack();
			}
		}

		/// <summary>
		/// Puts the caret in the active line's text, the first line when none is active yet.
		/// </summary>
		public void SetActivationField()
		{
			if(FieldCount > 0)
				SetActiveItem(MarcColumn.eFieldContent, (CurrentVarField >= 0 && CurrentVarField < FieldCount) ? CurrentVarField : 0, 0, false);
		}

		/// <summary>
		/// The record has two areas that take input, the fixed fields (when shown) and the
		/// variable fields: the caret goes to the other one.
		/// </summary>
		public void ActivatePrevPane()
		{
			ActivateOtherPane();
		}

		public void ActivateNextPane()
		{
			ActivateOtherPane();
		}

		private void ActivateOtherPane()
		{
			bool bFixedShown = m_FixedEditArray != null && m_FixedEditorMode != FixedEditorViewTypes.VarFieldOnly;
			if(bFixedShown && !m_FixedEditArray.ActiveArray)
			{
				int nIdx = (m_nCurrentFixField >= 0) ? m_nCurrentFixField : 0;
				while(nIdx < m_FixedEditArray.Count && (GetFixedArrayEdit(nIdx).ReadOnly || !((EditorLabel)m_FixedLabelArray[nIdx]).Shown))
					nIdx++;
				MarcTextBox edit = GetFixedArrayEdit(nIdx);
				if(edit != null)
				{
					FocusBox(edit);
					m_nCurrentFixField = nIdx;
					m_FixedEditArray.ActiveArray = true;
					m_ConstEditArray.ActiveArray = false;
					PaintHighLight();
				}
			}
			else
			{
				if(m_FixedEditArray != null)
					m_FixedEditArray.ActiveArray = false;
				SetActivationField();
			}
		}

		/// <summary>
		/// Shows the holdings of a master record in the constant area; an empty text hides them.
		/// </summary>
		public void SetHoldingsDisplay(string sText)
		{
			if(m_ConstEditArray != null)
			{
				((MarcTextBox)m_ConstEditArray[4]).Text = sText ?? "";
				ShowPair(m_ConstLabelArray, m_ConstEditArray, 4, !String.IsNullOrEmpty(sText));
			}
		}

		public void HideVELTARIXField(bool bHide)
		{
			ShowPair(m_ConstLabelArray, m_ConstEditArray, 0, !bHide);
		}

		/// <summary>
		/// Hides the replaced date (005), fixed index 8.
		/// </summary>
		public void HideReplaceDateField(bool bHide)
		{
			ShowPair(m_FixedLabelArray, m_FixedEditArray, 2, !bHide);
		}

		private void ShowPair(EditorControlArray labels, EditorControlArray edits, int nIdx, bool bShow)
		{
			if(labels != null && nIdx < labels.Count)
			{
				((Control)labels[nIdx]).Visible = bShow;
				((Control)edits[nIdx]).Visible = bShow;
				ResizeControls();
			}
		}

		/// <summary>
		/// The authority history timestamp of the record shown.
		/// </summary>
		public void SetAuthHistoryTimeStamp(string sTimeStamp)
		{
			m_sAuthHistoryTimeStamp = sTimeStamp;
		}

		public void SetReadingOrder(bool bRightToLeft)
		{
			m_bRightToLeftReading = bRightToLeft;
			SetRightToLeftScripts();
		}

		/// <summary>
		/// True when a line holds right-to-left script (Hebrew, Arabic).
		/// </summary>
		public bool CanRecordUseRightToLeftReadingOrder()
		{
			for(int i = 0; i < FieldCount; i++)
			{
				if(Utility.DisplayRightToLeft(Utility.GetScripts(((MarcTextBox)m_MarcTextArray[i]).Text, false)))
					return true;
			}
			return false;
		}

		/// <summary>
		/// With right-to-left reading on, lines in a right-to-left script read right to left.
		/// </summary>
		public void SetRightToLeftScripts()
		{
			for(int i = 0; i < FieldCount; i++)
			{
				MarcTextBox text = (MarcTextBox)m_MarcTextArray[i];
				bool bRightToLeft = m_bRightToLeftReading && Utility.DisplayRightToLeft(Utility.GetScripts(text.Text, true));
				text.RightToLeft = bRightToLeft ? RightToLeft.Yes : RightToLeft.No;
			}
		}
		#endregion

		#region Fixed fields
		/// <summary>
		/// Indexes 0 to 5 are the constant edits, 6 on the fixed field edits (index - 6). A code of
		/// a group of one-character edits is spread over them.
		/// </summary>
		public void SetFixedField(int nFixedIdx, string sText)
		{
			if(sText == null)
				sText = "";
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			if(nFixedIdx < 6)
			{
				if(m_ConstEditArray != null && nFixedIdx >= 0)
					((MarcTextBox)m_ConstEditArray[nFixedIdx]).Text = sText;
			}
			else if(CurrentRecordArrayType != null && nFixedIdx - 6 < m_FixedEditArray.Count)
			{
				int nIdx = nFixedIdx - 6;
				string sGroup = CurrentRecordArrayType[nIdx, m_cnGROUPED_FIELDS_INDEX];
				if(sGroup == "0")
					GetFixedArrayEdit(nIdx).Text = sText;
				else
				{
					for(int i = 0; CurrentRecordArrayType[nIdx + i, m_cnGROUPED_FIELDS_INDEX] == sGroup; i++)
						GetFixedArrayEdit(nIdx + i).Text = (i < sText.Length) ? sText.Substring(i, 1).Trim() : "";
				}
			}
			ChangeEvent = bChangeEvent;
		}

		public MarcTextBox GetFixedArrayEdit(int nIdx)
		{
			MarcTextBox edit = null;
			if(m_FixedEditArray != null && nIdx >= 0 && nIdx < m_FixedEditArray.Count)
				edit = (MarcTextBox)m_FixedEditArray[nIdx];
			return edit;
		}

		/// <summary>
		/// Finds the fixed field with the label (its GetFixedField index), whole label or, with
		/// bExact false, its start; case does not matter.
		/// </summary>
		public bool GetFixedFieldIndexByLabel(string sLabel, ref int nIndex, bool bExact)
		{
			if(sLabel == null || CurrentRecordArrayType == null)
				return false;
			for(int i = 0; i < m_FixedEditArray.Count; i++)
			{
				if(CurrentRecordArrayType[i, 0] == null)
					continue;
				string sThis = GetLabelForFieldIndex(i);
				if(String.Compare(sThis, sLabel, true) == 0
					|| (!bExact && sThis.StartsWith(sLabel, StringComparison.OrdinalIgnoreCase)))
				{
					nIndex = i + 6;
					return true;
				}
			}
			return false;
		}

		public void ClearFixedFields()
		{
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			foreach(EditorControlArray edits in new EditorControlArray[] { m_FixedEditArray, m_ConstEditArray })
			{
				for(int i = 0; edits != null && i < edits.Count; i++)
					((MarcTextBox)edits[i]).Text = "";
			}
			ChangeEvent = bChangeEvent;
		}

		/// <summary>
		/// The shown constant fields as printed: "label text" each.
		/// </summary>
		public StringCollection GetConstFieldContents()
		{
			StringCollection sc = new StringCollection();
			for(int i = 0; m_ConstEditArray != null && i < m_ConstEditArray.Count; i++)
			{
				EditorLabel label = (EditorLabel)m_ConstLabelArray[i];
				if(label.Shown)
					sc.Add(label.Text + " " + ((MarcTextBox)m_ConstEditArray[i]).Text + "   ");
			}
			return sc;
		}

		/// <summary>
		/// The fixed fields as printed: "label: value" each, a code group as one value.
		/// </summary>
		public StringCollection GetFixedContents()
		{
			StringCollection sc = new StringCollection();
			for(int i = 0; m_FixedEditArray != null && i < m_FixedEditArray.Count; i++)
			{
				EditorLabel label = (EditorLabel)m_FixedLabelArray[i];
				if(CurrentRecordArrayType[i, 0] != null && label.Shown)
					sc.Add(label.Text + " " + GetFixedField(i + 6) + "   ");
			}
			return sc;
		}
		#endregion

		#region Variable fields
		/// <summary>
		/// Fills the next line (NextVarFieldAdded) from a field's editor text: status ('1'
		/// modified, '2' added), tag, both indicators, text. A line is added when there is none
		/// left to reuse.
		/// </summary>
		public void AddVarField(string sText, bool bReadOnly, bool bDeweyLink, int nLinkID)
		{
			if(sText == null)
				sText = "";
			int nIdx = m_nNextVarFieldAdded;
			if(m_MarcTextArray == null || nIdx >= m_MarcTextArray.Count)
				nIdx = AddLine();
			m_nNextVarFieldAdded = nIdx + 1;
			FieldCount = Math.Max(FieldCount, m_nNextVarFieldAdded);
			SetFieldText(nIdx, (sText.Length > 1) ? sText.Substring(1, Math.Min(3, sText.Length - 1)) : "",
				(sText.Length > 4) ? sText.Substring(4, 1) : "", (sText.Length > 5) ? sText.Substring(5, 1) : "",
				(sText.Length > 6) ? sText.Substring(6) : "");
			ModMarcBox mark = (ModMarcBox)m_ModIndicatorArray[nIdx];
			mark.Added = sText.StartsWith("2");
			mark.Modified = sText.StartsWith("1") || mark.Added;
			((MarcTextBox)m_MarcTagArray[nIdx]).LinkID = nLinkID;
			MarcTextBox text = (MarcTextBox)m_MarcTextArray[nIdx];
			text.DeweyTypeLink = bDeweyLink;
			foreach(EditorControlArray column in new EditorControlArray[] { m_MarcTagArray, m_Indicator1Array, m_Indicator2Array, m_MarcTextArray })
				((MarcTextBox)column[nIdx]).ReadOnly = bReadOnly || m_bReadOnly || (column == m_MarcTextArray && text.ControlledHeading);
		}

		/// <summary>
		/// Adds an empty line at the end and returns its index.
		/// </summary>
		private int AddLine()
		{
			return InsertLine((m_MarcTextArray == null) ? 0 : m_MarcTextArray.Count);
		}

		/// <summary>
		/// Puts an empty line at nIdx (the lines from there on move down one) and returns nIdx.
		/// </summary>
		private int InsertLine(int nIdx)
		{
			if(m_MarcTextArray == null)
			{
				m_ModIndicatorArray = new EditorControlArray();
				m_MarcTagArray = new EditorControlArray();
				m_Indicator1Array = new EditorControlArray();
				m_Indicator2Array = new EditorControlArray();
				m_MarcTextArray = new EditorControlArray();
			}
			ModMarcBox mark = new ModMarcBox();
			mark.ReadOnly = true;
			mark.TabStop = false;
			mark.BorderStyle = BorderStyle.None;
			mark.Multiline = false;
			InsertControl(m_ModIndicatorArray, nIdx, mark);
			MarcTextBox tag = CreateTextBox(3);
			tag.KeyPress += new KeyPressEventHandler(OnTagKeyPress);
			InsertControl(m_MarcTagArray, nIdx, tag);
			InsertControl(m_Indicator1Array, nIdx, CreateTextBox(1));
			InsertControl(m_Indicator2Array, nIdx, CreateTextBox(1));
			MarcTextBox text = CreateTextBox(0);
			text.Multiline = true;
			text.WordWrap = true;
			InsertControl(m_MarcTextArray, nIdx, text);
			FieldCount++;
			if(nIdx < m_nNextVarFieldAdded)
				m_nNextVarFieldAdded++;
			if(nIdx <= CurrentVarField)
				CurrentVarField++;
			return nIdx;
		}

		/// <summary>
		/// Removes the lines after the ones the last display filled (at least nFields lines stay).
		/// </summary>
		public void RemoveExtraFields(int nFields)
		{
			int nKeep = Math.Max(nFields, m_nNextVarFieldAdded);
			// The caret leaves the lines taken away first: a line's control taken away with the
			// focus would leave the keyboard nowhere and the highlight on a line that is gone.
			if(nKeep > 0 && CurrentVarField >= nKeep)
				SetActiveItem(MarcColumn.eFieldContent, nKeep - 1, 0, false);
			while(m_MarcTextArray != null && m_MarcTextArray.Count > nKeep)
				RemoveLine(m_MarcTextArray.Count - 1);
			FieldCount = (m_MarcTextArray == null) ? 0 : m_MarcTextArray.Count;
			if(CurrentVarField >= FieldCount)
				CurrentVarField = FieldCount - 1;
		}

		/// <summary>
		/// The lines as printed: tag, indicators and text.
		/// </summary>
		public StringCollection GetVarContents()
		{
			StringCollection sc = new StringCollection();
			for(int i = 0; i < FieldCount; i++)
			{
				sc.Add(((MarcTextBox)m_MarcTagArray[i]).Text + " " + ((MarcTextBox)m_Indicator1Array[i]).MarcText
					+ ((MarcTextBox)m_Indicator2Array[i]).MarcText + " " + ((MarcTextBox)m_MarcTextArray[i]).Text + "\r\n");
			}
			return sc;
		}

		public void SetFieldText(int nIdx, string sTag, string sInd1, string sInd2, string sText)
		{
			if(nIdx < 0 || nIdx >= FieldCount)
				return;
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			// Tags are upper case, as the leader's "LDR".
			((MarcTextBox)m_MarcTagArray[nIdx]).Text = (sTag == null) ? "" : sTag.ToUpper();
			((MarcTextBox)m_Indicator1Array[nIdx]).Text = (sInd1 == null) ? "" : sInd1.Trim();
			((MarcTextBox)m_Indicator2Array[nIdx]).Text = (sInd2 == null) ? "" : sInd2.Trim();
			SetHeadingText((MarcTextBox)m_MarcTextArray[nIdx], (sText == null) ? "" : sText);
			ChangeEvent = bChangeEvent;
		}

		/// <summary>
		/// Text with authority links between tabs is a controlled heading: the box shows it
		/// without the links, in the controlled colour and read only, and keeps the text with them
		/// (RawHeadingFieldText, which GetVarFields reads back).
		/// </summary>
		private void SetHeadingText(MarcTextBox box, string sText)
		{
			bool bWasControlled = box.ControlledHeading;
			box.ControlledHeading = sText.IndexOf('\t') >= 0;
			box.RawHeadingFieldText = box.ControlledHeading ? sText : "";
			if(box.ControlledHeading)
			{
				StringBuilder sb = new StringBuilder();
				string[] saParts = sText.Split('\t');
				for(int i = 0; i < saParts.Length; i += 2)
					sb.Append(saParts[i]);
				box.Text = sb.ToString();
				box.ForeColor = m_clrControlled;
			}
			else
			{
				box.Text = sText;
				Color clrText = (m_saColors == null) ? Color.Empty : ParseColor(m_saColors[IsAuthorityLayout(m_RecordMediaType) ? 5 : 2]);
				box.ForeColor = clrText.IsEmpty ? SystemColors.WindowText : clrText;
			}
			if(box.ControlledHeading || bWasControlled)
				box.ReadOnly = box.ControlledHeading || m_bReadOnly;
		}

		public MarcTextBox GetVarControl(MarcColumn column, int nIdx)
		{
			MarcTextBox box = null;
			EditorControlArray array = GetColumnArray(column);
			if(array != null && nIdx >= 0 && nIdx < array.Count)
				box = (MarcTextBox)array[nIdx];
			return box;
		}

		private EditorControlArray GetColumnArray(MarcColumn column)
		{
			switch(column)
			{
				case MarcColumn.eInd1: return m_Indicator1Array;
				case MarcColumn.eInd2: return m_Indicator2Array;
				case MarcColumn.eFieldContent: return m_MarcTextArray;
			}
			return m_MarcTagArray;
		}

		/// <summary>
		/// Inserts a field below (bAfter) or above the active line. sText is as AddVarField takes
		/// it: status, tag, indicators, text. The caret goes to the new field's text.
		/// </summary>
		public void InsertField(bool bAfter, string sText, bool bReadOnly)
		{
			if(sText == null)
				sText = "";
			int nIdx = NewLine(bAfter);
			SetFieldText(nIdx, (sText.Length > 1) ? sText.Substring(1, Math.Min(3, sText.Length - 1)) : "",
				(sText.Length > 4) ? sText.Substring(4, 1) : "", (sText.Length > 5) ? sText.Substring(5, 1) : "",
				(sText.Length > 6) ? sText.Substring(6) : "");
			foreach(EditorControlArray column in new EditorControlArray[] { m_MarcTagArray, m_Indicator1Array, m_Indicator2Array, m_MarcTextArray })
				((MarcTextBox)column[nIdx]).ReadOnly = bReadOnly || m_bReadOnly;
			RefreshLayout();
			SetActiveItem(MarcColumn.eFieldContent, nIdx, 0, false);
		}

		/// <summary>
		/// Inserts an empty field below (bAfter) or above the active line; the caret goes to its tag.
		/// </summary>
		public void InsertNewField(bool bAfter)
		{
			int nIdx = NewLine(bAfter);
			RefreshLayout();
			SetActiveItem(MarcColumn.eFieldTag, nIdx, 0, false);
		}

		/// <summary>
		/// A new line below or above the active one (at the end when none is active), marked as
		/// added.
		/// </summary>
		private int NewLine(bool bAfter)
		{
			int nIdx = (CurrentVarField >= 0 && CurrentVarField < FieldCount) ? CurrentVarField + (bAfter ? 1 : 0) : FieldCount;
			InsertLine(nIdx);
			ModMarcBox mark = (ModMarcBox)m_ModIndicatorArray[nIdx];
			mark.Added = true;
			mark.Modified = true;
			ModifiedInternal = true;
			return nIdx;
		}

		/// <summary>
		/// Removes line nIdx; the last line left is emptied instead. With bAdjustFocus the caret
		/// goes to the line now in its place.
		/// </summary>
		public bool DeleteField(int nIdx, bool bAdjustFocus)
		{
			if(m_MarcTextArray == null || nIdx < 0 || nIdx >= FieldCount)
				return false;
			if(FieldCount == 1)
				SetFieldText(nIdx, "", "", "", "");
			else
			{
				RemoveLine(nIdx);
				if(nIdx < m_nNextVarFieldAdded)
					m_nNextVarFieldAdded--;
				AdjustCurrentField(nIdx);
				if(CurrentVarField >= FieldCount)
					CurrentVarField = FieldCount - 1;
			}
			ModifiedInternal = true;
			DeselectAll(false, false);
			RefreshLayout();
			if(bAdjustFocus)
				SetActiveItem(MarcColumn.eFieldContent, Math.Min(nIdx, FieldCount - 1), 0, false);
			return true;
		}

		/// <summary>
		/// Removes the boxes of line nIdx. The count drops first: removing the focused box moves
		/// the focus, and the highlight then painted must not reach the line being removed.
		/// </summary>
		private void RemoveLine(int nIdx)
		{
			FieldCount--;
			foreach(EditorControlArray column in new EditorControlArray[] { m_ModIndicatorArray, m_MarcTagArray, m_Indicator1Array, m_Indicator2Array, m_MarcTextArray })
				column.Remove(nIdx);
		}

		public void DeleteCurrentField()
		{
			if(CanDeleteCurrentField())
				DeleteField(CurrentVarField, true);
		}

		/// <summary>
		/// True when the caret is in a variable field that may be changed.
		/// </summary>
		public bool CanDeleteCurrentField()
		{
			MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, CurrentVarField);
			return text != null && !text.ReadOnly && !m_FixedEditArray.ActiveArray && !m_ConstEditArray.ActiveArray;
		}

		public void MoveFieldUp()
		{
			if(CanMoveUp)
				SwapLines(CurrentVarField, CurrentVarField - 1);
		}

		public void MoveFieldDown()
		{
			if(CanMoveDown)
				SwapLines(CurrentVarField, CurrentVarField + 1);
		}

		/// <summary>
		/// Moves the active line to nTo, its neighbour taking its place; the caret moves with it.
		/// </summary>
		private void SwapLines(int nFrom, int nTo)
		{
			foreach(EditorControlArray column in new EditorControlArray[] { m_ModIndicatorArray, m_MarcTagArray, m_Indicator1Array, m_Indicator2Array, m_MarcTextArray })
				column.Swap(nFrom, nTo);
			((ModMarcBox)m_ModIndicatorArray[nTo]).Modified = true;
			ModifiedInternal = true;
			CurrentVarField = nTo;
			DeselectAll(false, false);
			RefreshLayout();
		}

		/// <summary>
		/// Puts the record's control number on the clipboard.
		/// </summary>
		public void CopyControlNumber()
		{
			string sNumber = GetFixedField(0).Trim();
			if(sNumber.Length > 0)
				Clipboard.SetText(sNumber);
		}
		#endregion

		#region Focus and selection
		public void ActivateField(int nIdx)
		{
			SetActiveItem(MarcColumn.eFieldContent, nIdx, 0, false);
		}

		/// <summary>
		/// Puts the caret in a box of line nIdx, at nCaret, or selects the box's text.
		/// </summary>
		public void SetActiveItem(MarcColumn column, int nIdx, int nCaret, bool bSelect)
		{
			MarcTextBox box = GetVarControl(column, nIdx);
			if(box == null)
				return;
			CurrentVarField = nIdx;
			FocusBox(box);
			if(bSelect)
				box.SelectAll();
			else
				box.SelectionStart = Math.Max(0, Math.Min(nCaret, box.TextLength));
			PaintHighLight();
		}

		/// <summary>
		/// The box of line nIdx that has the focus, or its text when none has.
		/// </summary>
		public MarcTextBox GetActiveItem(int nIdx)
		{
			MarcTextBox active = GetActiveControl();
			if(active != null && GetLineOf(active) == nIdx)
				return active;
			return GetVarControl(MarcColumn.eFieldContent, nIdx);
		}

		/// <summary>
		/// The editor's box that has the focus: a line's box, a fixed field or a constant edit.
		/// </summary>
		public MarcTextBox GetActiveControl()
		{
			return ActiveControl as MarcTextBox;
		}

		public MarcTextBoxBase GetActiveEditControl()
		{
			return GetActiveControl();
		}

		public int GetActiveRow()
		{
			return CurrentVarField;
		}

		public void SetActiveRow(int nIdx)
		{
			if(nIdx >= 0 && nIdx < FieldCount)
				ActivateField(nIdx);
		}

		/// <summary>
		/// The line whose box has the focus, -1 for none.
		/// </summary>
		public int GetFocusIndex()
		{
			MarcTextBox active = GetActiveControl();
			return (active == null) ? -1 : GetLineOf(active);
		}

		private int GetLineOf(Control box)
		{
			foreach(EditorControlArray column in new EditorControlArray[] { m_MarcTagArray, m_Indicator1Array, m_Indicator2Array, m_MarcTextArray })
			{
				for(int i = 0; column != null && i < column.Count; i++)
				{
					if(column[i] == box)
						return i;
				}
			}
			return -1;
		}

		public void SetActiveControlCaretPoistion(int nCaret)
		{
			MarcTextBox active = GetActiveControl();
			if(active != null)
				active.SelectionStart = Math.Max(0, Math.Min(nCaret, active.TextLength));
		}

		/// <summary>
		/// Selects characters nStart to nEnd of a box of line nIdx.
		/// </summary>
		public void SetSelection(MarcColumn column, int nIdx, int nStart, int nEnd)
		{
			MarcTextBox box = GetVarControl(column, nIdx);
			if(box == null)
				return;
			CurrentVarField = nIdx;
			FocusBox(box);
			nStart = Math.Max(0, Math.Min(nStart, box.TextLength));
			box.Select(nStart, Math.Max(0, Math.Min(nEnd, box.TextLength) - nStart));
		}

		/// <summary>
		/// Shows the selection: the bar over the selected lines, moved to the active line with
		/// bMoveBar.
		/// </summary>
		public void UpdateSelection(bool bMoveBar)
		{
			if(bMoveBar || MultipleFieldsSelected)
				PaintHighLight();
		}

		/// <summary>
		/// Ends a selection of several fields: only the active line is selected.
		/// </summary>
		public void DeselectAll(bool bFocus, bool bRepaint)
		{
			SelectionStart = SelectionEnd = Math.Max(CurrentVarField, 0) * 4 + (int)MarcColumn.eFieldContent;
			if(bFocus)
				SetActivationField();
			if(bRepaint)
				PaintHighLight();
		}

		/// <summary>
		/// True when text in the box with the caret, or several fields, are selected.
		/// </summary>
		public bool CheckForSelectedText()
		{
			MarcTextBox box = GetActiveControl();
			return MultipleFieldsSelected || (box != null && box.SelectionLength > 0);
		}

		/// <summary>
		/// While a macro is recorded, hands the text typed so far to the recorder.
		/// </summary>
		public void RecordEnteredText()
		{
			if(m_bMacroRecording && !m_bMacroRecorderPause && m_MacroDispatcher != null)
				m_MacroDispatcher.SendRecordedKeys();
		}

		/// <summary>
		/// The first and last line of the selected fields (SelectionStart and SelectionEnd count
		/// line*4+box).
		/// </summary>
		private int SelectedFirstLine
		{
			get{return Math.Min(SelectionStart, SelectionEnd) / 4;}
		}

		private int SelectedLastLine
		{
			get{return Math.Min(Math.Max(SelectionStart, SelectionEnd) / 4, FieldCount - 1);}
		}

		private bool MultipleFieldsSelected
		{
			get{return SelectedLastLine > SelectedFirstLine;}
		}

		/// <summary>
		/// Shift+Up and Shift+Down in a line extend the selection of fields by a line.
		/// </summary>
		private bool ExtendFieldSelection(Keys keyData, int nLine)
		{
			int nTo = nLine + ((keyData == (Keys.Shift | Keys.Up)) ? -1 : 1);
			if(nLine < 0 || nTo < 0 || nTo >= FieldCount)
				return false;
			if(!MultipleFieldsSelected)
				SelectionStart = nLine * 4 + (int)MarcColumn.eFieldContent;
			SelectionEnd = nTo * 4 + (int)MarcColumn.eFieldContent;
			m_bExtendingSelection = true;
			SetActiveItem(MarcColumn.eFieldContent, nTo, 0, false);
			m_bExtendingSelection = false;
			return true;
		}

		/// <summary>
		/// The selected lines: the selected fields, else the active line.
		/// </summary>
		private int[] GetSelectedLines()
		{
			int nFirst = MultipleFieldsSelected ? SelectedFirstLine : CurrentVarField;
			int nLast = MultipleFieldsSelected ? SelectedLastLine : CurrentVarField;
			if(nFirst < 0 || nLast >= FieldCount)
				return new int[0];
			int[] anLines = new int[nLast - nFirst + 1];
			for(int i = 0; i < anLines.Length; i++)
				anLines[i] = nFirst + i;
			return anLines;
		}

		/// <summary>
		/// The box that commands act on: the one with the caret, else the active line's text.
		/// </summary>
		private MarcTextBox GetCommandBox()
		{
			MarcTextBox box = GetActiveControl();
			return (box != null) ? box : GetVarControl(MarcColumn.eFieldContent, CurrentVarField);
		}

		private void FocusBox(MarcTextBox box)
		{
			box.Focus();
			if(ActiveControl != box)
				ActiveControl = box;
		}
		#endregion

		#region Clipboard
		public bool CheckForClipboardText()
		{
			return Clipboard.ContainsText();
		}

		/// <summary>
		/// Moves the selected text to the clipboard; selected fields go there whole.
		/// </summary>
		public void ClipboardCut()
		{
			MarcTextBox box = GetCommandBox();
			if(box != null && box.SelectionLength > 0)
			{
				if(!box.ReadOnly)
				{
					Clipboard.SetText(box.SelectedText);
					box.SelectedText = "";
				}
			}
			else if(MultipleFieldsSelected)
			{
				int[] anLines = GetSelectedLines();
				ClipboardCopyField();
				for(int i = anLines.Length - 1; i >= 0; i--)
				{
					if(!GetVarControl(MarcColumn.eFieldContent, anLines[i]).ReadOnly)
						DeleteField(anLines[i], false);
				}
				SetActivationField();
			}
		}

		public void ClipboardCopy()
		{
			MarcTextBox box = GetCommandBox();
			if(box != null && box.SelectionLength > 0)
				Clipboard.SetText(box.SelectedText);
			else if(MultipleFieldsSelected)
				ClipboardCopyField();
		}

		/// <summary>
		/// Copies the selected text (the active field's text when none is selected) as plain
		/// text: the subfield delimiter is written "$".
		/// </summary>
		public void ClipboardCopyALAText()
		{
			MarcTextBox box = GetCommandBox();
			if(box == null)
				return;
			string sText = (box.SelectionLength > 0) ? box.SelectedText : box.MarcText;
			if(sText.Length > 0)
				Clipboard.SetText(sText.Replace(ALAChars.SubfieldDelimiter, '$').Normalize(NormalizationForm.FormC));
		}

		/// <summary>
		/// Copies the selected fields (the active one when a single line is selected) as field
		/// lines: tag, blank, indicators, blank, text, line end. Paste inserts them as fields.
		/// </summary>
		public void ClipboardCopyField()
		{
			StringBuilder sb = new StringBuilder();
			foreach(int nLine in GetSelectedLines())
			{
				sb.Append(GetVarControl(MarcColumn.eFieldTag, nLine).Text.PadRight(3)).Append(' ')
					.Append(GetVarControl(MarcColumn.eInd1, nLine).MarcText).Append(GetVarControl(MarcColumn.eInd2, nLine).MarcText)
					.Append(' ').Append(GetVarControl(MarcColumn.eFieldContent, nLine).MarcText).Append("\r\n");
			}
			if(sb.Length > 0)
				Clipboard.SetText(sb.ToString());
		}

		public void ClipboardPaste()
		{
			ClipboardPaste(false);
		}

		/// <summary>
		/// Pastes the clipboard: field lines (as Copy Field puts there) become fields below the
		/// active line; other text goes into the box with the caret. Unformatted, everything is
		/// text for the box, its line ends made blanks.
		/// </summary>
		public void ClipboardPaste(bool bUnformatted)
		{
			if(!Clipboard.ContainsText())
				return;
			string sText = Clipboard.GetText();
			string[] saLines = GetFieldLines(sText);
			if(!bUnformatted && saLines != null)
			{
				foreach(string sLine in saLines)
					InsertField(true, "2" + sLine.Substring(0, 3) + sLine.Substring(4, 2) + sLine.Substring(7), false);
				return;
			}
			MarcTextBox box = GetCommandBox();
			if(box != null && !box.ReadOnly)
			{
				sText = sText.Replace("\r\n", " ").Replace('\n', ' ').Replace('\r', ' ').TrimEnd(' ');
				if(box.MaxLength > 0)
					sText = sText.Substring(0, Math.Min(sText.Length, box.MaxLength - box.TextLength + box.SelectionLength));
				box.SelectedText = sText;
			}
		}

		/// <summary>
		/// The lines of text that is made of field lines ("245 10 text", each ended by a line
		/// end), null for other text.
		/// </summary>
		private static string[] GetFieldLines(string sText)
		{
			if(!sText.EndsWith("\n"))
				return null;
			string[] saLines = sText.TrimEnd('\r', '\n').Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
			foreach(string sLine in saLines)
			{
				if(sLine.Length < 7 || sLine[3] != ' ' || sLine[6] != ' ' || !Char.IsLetterOrDigit(sLine[0]))
					return null;
			}
			return saLines;
		}
		#endregion

		#region Find and replace
		/// <summary>
		/// Finds the text in the field texts from the caret on (back to the start of the record
		/// with Reverse) and selects it. False when it is not found before the record's end.
		/// </summary>
		public bool FindNext(string sFind, RichTextBoxFinds eFinds)
		{
			if(String.IsNullOrEmpty(sFind) || FieldCount == 0)
				return false;
			bool bReverse = (eFinds & RichTextBoxFinds.Reverse) != 0;
			int nLine = Math.Max(CurrentVarField, 0);
			MarcTextBox box = GetActiveControl();
			int nFrom;
			if(box != null && box == GetVarControl(MarcColumn.eFieldContent, nLine))
				nFrom = bReverse ? box.SelectionStart - 1 : box.SelectionStart + box.SelectionLength;
			else
				nFrom = bReverse ? -1 : 0;
			if(bReverse && nFrom < 0)
				nFrom = Int32.MaxValue;
			for(; nLine >= 0 && nLine < FieldCount; nLine += bReverse ? -1 : 1)
			{
				string sText = GetVarControl(MarcColumn.eFieldContent, nLine).Text;
				int nPos = FindInText(sText, sFind, eFinds, nFrom);
				if(nPos >= 0)
				{
					SetSelection(MarcColumn.eFieldContent, nLine, nPos, nPos + sFind.Length);
					PaintHighLight();
					return true;
				}
				nFrom = bReverse ? Int32.MaxValue : 0;
			}
			return false;
		}

		/// <summary>
		/// Replaces the found text when it is selected, then finds the next.
		/// </summary>
		public bool FindReplace(string sFind, RichTextBoxFinds eFinds, string sReplace)
		{
			MarcTextBox box = GetActiveControl();
			if(box != null && !box.ReadOnly && box.SelectionLength == sFind.Length
				&& FindInText(box.SelectedText, sFind, eFinds & ~RichTextBoxFinds.Reverse, 0) == 0)
			{
				box.SelectedText = sReplace;
				m_nSearchReplacements++;
			}
			return FindNext(sFind, eFinds);
		}

		/// <summary>
		/// Replaces the text in every field text that may be changed; returns the number of
		/// replacements.
		/// </summary>
		public int FindReplaceAll(string sFind, string sReplace, RichTextBoxFinds eFinds)
		{
			int nCount = 0;
			if(String.IsNullOrEmpty(sFind))
				return 0;
			for(int nLine = 0; nLine < FieldCount; nLine++)
			{
				MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, nLine);
				if(text.ReadOnly)
					continue;
				string sText = text.Text;
				int nPos = FindInText(sText, sFind, eFinds & ~RichTextBoxFinds.Reverse, 0);
				if(nPos < 0)
					continue;
				StringBuilder sb = new StringBuilder();
				int nLast = 0;
				while(nPos >= 0)
				{
					sb.Append(sText, nLast, nPos - nLast).Append(sReplace);
					nLast = nPos + sFind.Length;
					nCount++;
					nPos = FindInText(sText, sFind, eFinds & ~RichTextBoxFinds.Reverse, nLast);
				}
				sb.Append(sText.Substring(nLast));
				text.Text = sb.ToString();
			}
			m_nSearchReplacements = nCount;
			RefreshLayout();
			return nCount;
		}

		/// <summary>
		/// Position of sFind in sText from nFrom on (before nFrom with Reverse), -1 for none;
		/// MatchCase and WholeWord as the finds say.
		/// </summary>
		private static int FindInText(string sText, string sFind, RichTextBoxFinds eFinds, int nFrom)
		{
			StringComparison comparison = ((eFinds & RichTextBoxFinds.MatchCase) != 0) ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			bool bReverse = (eFinds & RichTextBoxFinds.Reverse) != 0;
			int nPos = bReverse ? Math.Min(nFrom, sText.Length - sFind.Length) : Math.Max(nFrom, 0);
			while(nPos >= 0 && nPos + sFind.Length <= sText.Length)
			{
				nPos = bReverse ? sText.LastIndexOf(sFind, nPos + sFind.Length - 1, nPos + sFind.Length, comparison)
					: sText.IndexOf(sFind, nPos, comparison);
				if(nPos < 0)
					return -1;
				bool bWhole = (nPos == 0 || !Char.IsLetterOrDigit(sText[nPos - 1]))
					&& (nPos + sFind.Length == sText.Length || !Char.IsLetterOrDigit(sText[nPos + sFind.Length]));
				if((eFinds & RichTextBoxFinds.WholeWord) == 0 || bWhole)
					return nPos;
				nPos += bReverse ? -1 : 1;
			}
			return -1;
		}
		#endregion

		#region Linked and controlled fields
		/// <summary>
		/// Two selected fields of one tag, one in Latin script and one in another script (the
		/// 880 when saved), not linked to each other yet, can be linked.
		/// </summary>
		public bool CanLinkFields()
		{
			int[] anLines = GetSelectedLines();
			if(anLines.Length != 2)
				return false;
			MarcTextBox tag1 = GetVarControl(MarcColumn.eFieldTag, anLines[0]);
			MarcTextBox tag2 = GetVarControl(MarcColumn.eFieldTag, anLines[1]);
			bool bLatin1 = IsLatinLine(anLines[0]);
			bool bLatin2 = IsLatinLine(anLines[1]);
			return tag1.Text == tag2.Text && bLatin1 != bLatin2 && !(tag1.LinkID > 0 && tag1.LinkID == tag2.LinkID);
		}

		/// <summary>
		/// The active field is linked to another one.
		/// </summary>
		public bool CanUnlinkFields()
		{
			return GetLinkedLines(CurrentVarField).Count > 1;
		}

		public void LinkFields()
		{
			if(!CanLinkFields())
				return;
			int nLink = GetNextLinkID();
			foreach(int nLine in GetSelectedLines())
			{
				GetVarControl(MarcColumn.eFieldTag, nLine).LinkID = nLink;
				((ModMarcBox)m_ModIndicatorArray[nLine]).Modified = true;
			}
			ModifiedInternal = true;
			DeselectAll(false, true);
		}

		public void UnlinkFields()
		{
			foreach(int nLine in GetLinkedLines(CurrentVarField))
			{
				GetVarControl(MarcColumn.eFieldTag, nLine).LinkID = 0;
				((ModMarcBox)m_ModIndicatorArray[nLine]).Modified = true;
			}
			ModifiedInternal = true;
			PaintHighLight();
		}

		/// <summary>
		/// Line nIdx and the lines of its tag linked to it.
		/// </summary>
		private ArrayList GetLinkedLines(int nIdx)
		{
			ArrayList alLines = new ArrayList();
			MarcTextBox tag = GetVarControl(MarcColumn.eFieldTag, nIdx);
			for(int i = 0; tag != null && tag.LinkID > 0 && i < FieldCount; i++)
			{
				MarcTextBox other = GetVarControl(MarcColumn.eFieldTag, i);
				if(other.LinkID == tag.LinkID && other.Text == tag.Text)
					alLines.Add(i);
			}
			return alLines;
		}

		private bool IsLatinLine(int nIdx)
		{
			string sScripts = Utility.GetScripts(GetVarControl(MarcColumn.eFieldContent, nIdx).Text, false);
			return sScripts.Length == 0 || sScripts == "(B";
		}

		/// <summary>
		/// True when the active line's tag is one of saTags.
		/// </summary>
		public bool ActiveIsControllableField(string[] saTags)
		{
			return saTags != null && Array.IndexOf(saTags, ActiveFieldTag) >= 0;
		}

		/// <summary>
		/// True when a line's tag is one of saTags.
		/// </summary>
		public bool ContainsControllableField(string[] saTags)
		{
			for(int i = 0; saTags != null && i < FieldCount; i++)
			{
				if(Array.IndexOf(saTags, ((MarcTextBox)m_MarcTagArray[i]).Text) >= 0)
					return true;
			}
			return false;
		}

		public bool IsActiveControlled()
		{
			MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, CurrentVarField);
			return text != null && text.ControlledHeading;
		}

		public bool HasControlledField()
		{
			for(int i = 0; i < FieldCount; i++)
			{
				if(((MarcTextBox)m_MarcTextArray[i]).ControlledHeading)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Puts a heading's controlled field text (with its authority links) in the active line.
		/// </summary>
		public void ControlActiveField(string sNewText)
		{
			MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, CurrentVarField);
			if(text != null && sNewText != null)
			{
				SetHeadingText(text, sNewText);
				MarkLineModified(CurrentVarField);
			}
		}

		/// <summary>
		/// The active line's heading drops its authority links and can be edited again; false
		/// when it was not controlled.
		/// </summary>
		public bool UncontrolActiveField()
		{
			if(!IsActiveControlled())
				return false;
			Uncontrol(CurrentVarField);
			return true;
		}

		public void UncontrolAllFields()
		{
			for(int i = 0; i < FieldCount; i++)
			{
				if(((MarcTextBox)m_MarcTextArray[i]).ControlledHeading)
					Uncontrol(i);
			}
		}

		private void Uncontrol(int nIdx)
		{
			MarcTextBox text = (MarcTextBox)m_MarcTextArray[nIdx];
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			SetHeadingText(text, text.Text);
			ChangeEvent = bChangeEvent;
			MarkLineModified(nIdx);
		}

		private void MarkLineModified(int nIdx)
		{
			((ModMarcBox)m_ModIndicatorArray[nIdx]).Modified = true;
			ModifiedInternal = true;
			ResizeControls();
			PaintHighLight();
		}
		#endregion

		#region Editor controls
		/// <summary>
		/// A label that remembers whether it is meant to be shown, whatever its window's state
		/// (Visible is false while the window is hidden).
		/// </summary>
		private class EditorLabel : Label
		{
			internal bool Shown = true;
			private bool m_bLayoutSetting = false;

			public EditorLabel()
			{
				AutoSize = false;
				TabStop = false;
			}

			/// <summary>
			/// Shows the label if the layout shows its area and the label is meant to be shown,
			/// leaving Shown as it is.
			/// </summary>
			internal void SetLayoutVisible(bool bAreaShown)
			{
				m_bLayoutSetting = true;
				Visible = Shown && bAreaShown;
				m_bLayoutSetting = false;
			}

			protected override void SetVisibleCore(bool value)
			{
				if(!m_bLayoutSetting)
					Shown = value;
				base.SetVisibleCore(value);
			}
		}

		private Font EditorFont
		{
			get
			{
				if(m_EditorFont == null)
					m_EditorFont = Font;
				return m_EditorFont;
			}
		}

		private MarcTextBox CreateTextBox(int nMaxLength)
		{
			MarcTextBox box = new MarcTextBox();
			box.Multiline = false;
			box.WordWrap = false;
			box.ScrollBars = RichTextBoxScrollBars.None;
			box.BorderStyle = BorderStyle.FixedSingle;
			box.DetectUrls = false;
			box.Font = EditorFont;
			if(nMaxLength > 0)
				box.MaxLength = nMaxLength;
			box.Enter += new EventHandler(OnBoxEnter);
			box.TextChanged += new EventHandler(OnBoxTextChanged);
			box.KeyDown += new KeyEventHandler(OnBoxKeyDown);
			return box;
		}

		private void AddControl(EditorControlArray array, Control ctl)
		{
			InsertControl(array, array.Count, ctl);
		}

		private void InsertControl(EditorControlArray array, int nIdx, Control ctl)
		{
			if(ctl is Label)
				ctl.Font = EditorFont;
			array.Insert(nIdx, ctl);
			Controls.Add(ctl);
		}

		/// <summary>
		/// Follows the focus: the active line, fixed field or constant edit.
		/// </summary>
		private void OnBoxEnter(object sender, EventArgs e)
		{
			if(m_FixedEditArray == null || m_ConstEditArray == null)
				return;
			m_FixedEditArray.ActiveArray = false;
			m_ConstEditArray.ActiveArray = false;
			int nLine = GetLineOf((Control)sender);
			if(nLine >= 0)
			{
				CurrentVarField = nLine;
				if(!m_bExtendingSelection)
					DeselectAll(false, false);
			}
			else
			{
				for(int i = 0; i < m_FixedEditArray.Count; i++)
				{
					if(m_FixedEditArray[i] == sender)
					{
						m_nCurrentFixField = i;
						m_FixedEditArray.ActiveArray = true;
					}
				}
				m_ConstEditArray.ActiveArray = !m_FixedEditArray.ActiveArray;
			}
			PaintHighLight();
		}

		/// <summary>
		/// A change typed by the user marks the line, or the fixed fields, and the record as
		/// modified; a line whose text needs more or fewer lines is laid out again.
		/// </summary>
		private void OnBoxTextChanged(object sender, EventArgs e)
		{
			if(!ChangeEvent)
				return;
			int nLine = GetLineOf((Control)sender);
			if(nLine >= 0)
			{
				((ModMarcBox)m_ModIndicatorArray[nLine]).Modified = true;
				ModifiedInternal = true;
				ResizeControls();
				PaintHighLight();
			}
			else if(m_FixedEditArray != null && m_FixedEditArray.ActiveArray)
				FixedFieldsModified = true;
		}

		private void OnBoxKeyDown(object sender, KeyEventArgs e)
		{
			MarcTextBox box = (MarcTextBox)sender;
			if((e.KeyData == (Keys.Shift | Keys.Up) || e.KeyData == (Keys.Shift | Keys.Down)) && ExtendFieldSelection(e.KeyData, GetLineOf(box)))
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				return;
			}
			Keymaps.KeyEntry entry = (m_Keymaps != null) ? m_Keymaps.Find(e.KeyData) : null;
			if(entry != null && !box.ReadOnly && (entry.Type == Keymaps.Type.Character || entry.Type == Keymaps.Type.Text))
			{
				string sInsert = entry.Definition;
				int nCode;
				// A character is given as its hexadecimal code, such as 01C2.
				if(entry.Type == Keymaps.Type.Character && sInsert.Length == 4
					&& Int32.TryParse(sInsert, NumberStyles.HexNumber, null, out nCode))
					sInsert = ((char)nCode).ToString();
				box.SelectedText = sInsert;
				e.SuppressKeyPress = true;
				e.Handled = true;
			}
		}

		private void OnTagKeyPress(object sender, KeyPressEventArgs e)
		{
			e.KeyChar = Char.ToUpper(e.KeyChar);
		}

		private void OnEditorActivated(object sender, EventArgs e)
		{
			FireWindowActivation(true, false);
		}

		private void OnEditorDeactivate(object sender, EventArgs e)
		{
			FireWindowActivation(false, false);
		}

		/// <summary>
		/// A record window the user closes is closed by its record (through the closing event),
		/// so the record leaves the open records.
		/// </summary>
		private void OnEditorClosing(object sender, FormClosingEventArgs e)
		{
			if(!m_bClosing && e.CloseReason == CloseReason.UserClosing && m_FireClosingEvent != null)
			{
				e.Cancel = true;
				BeginInvoke(m_FireClosingEvent, new object[] { this, EventArgs.Empty });
			}
		}

		private void OnEditorResize(object sender, EventArgs e)
		{
			ResizeControls();
			PaintHighLight();
		}
		#endregion

		#region Scripts and spelling
		/// <summary>
		/// Turns the romanized Arabic text of the active line into Arabic script: with
		/// bTranslit880s into the line of the same tag linked to it (a new one above it, an 880
		/// when the record is saved), else in place.
		/// </summary>
		public void TransliterateArabicFields(bool bTranslit880s)
		{
			TransliterateLine(CurrentVarField, false, bTranslit880s);
			RefreshLayout();
		}

		/// <summary>
		/// As TransliterateArabicFields, with the Persian table.
		/// </summary>
		public void TransliteratePersianFields(bool bTranslit880s)
		{
			TransliterateLine(CurrentVarField, true, bTranslit880s);
			RefreshLayout();
		}

		/// <summary>
		/// In a record whose language (Lang, or 008/35-37) is Arabic ("ara", with bArabic) or
		/// Persian ("per", with bPersian), each romanized line whose tag starts with one of the
		/// digits of sFields and that has no Arabic script line linked to it gets one.
		/// </summary>
		public void AutoTransliterateFields(bool bArabic, bool bPersian, string sFields)
		{
			if((!bArabic && !bPersian) || String.IsNullOrEmpty(sFields) || m_MarcTextArray == null)
				return;
			string sLanguage = GetRecordLanguage();
			if(!(bArabic && sLanguage == "ara") && !(bPersian && sLanguage == "per"))
				return;
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			for(int i = FieldCount - 1; i >= 0; i--)
			{
				string sTag = GetVarControl(MarcColumn.eFieldTag, i).Text;
				if(sTag.Length == 3 && sFields.IndexOf(sTag[0]) >= 0 && GetScriptPair(i) < 0)
					TransliterateLine(i, sLanguage == "per", true);
			}
			ChangeEvent = bChangeEvent;
			RefreshLayout();
		}

		private void TransliterateLine(int nIdx, bool bPersian, bool bParallel)
		{
			MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, nIdx);
			if(text == null || text.ReadOnly || !ArabicScriptTransliteration.IsRomanized(text.Text))
				return;
			string sScript = ArabicScriptTransliteration.Transliterate(text.MarcText, bPersian);
			int nLine = bParallel ? GetScriptPair(nIdx) : nIdx;
			if(nLine < 0)
			{
				MarcTextBox tag = GetVarControl(MarcColumn.eFieldTag, nIdx);
				if(tag.LinkID <= 0)
					tag.LinkID = GetNextLinkID();
				nLine = InsertLine(nIdx);
				nIdx++;
				SetFieldText(nLine, tag.Text, GetVarControl(MarcColumn.eInd1, nIdx).Text, GetVarControl(MarcColumn.eInd2, nIdx).Text, "");
				GetVarControl(MarcColumn.eFieldTag, nLine).LinkID = tag.LinkID;
				((ModMarcBox)m_ModIndicatorArray[nLine]).Added = true;
			}
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			GetVarControl(MarcColumn.eFieldContent, nLine).Text = sScript;
			ChangeEvent = bChangeEvent;
			((ModMarcBox)m_ModIndicatorArray[nLine]).Modified = true;
			ModifiedInternal = true;
		}

		/// <summary>
		/// The line in Arabic script linked to line nIdx: same tag and linking number; -1 for none.
		/// </summary>
		private int GetScriptPair(int nIdx)
		{
			MarcTextBox tag = GetVarControl(MarcColumn.eFieldTag, nIdx);
			for(int i = 0; tag != null && tag.LinkID > 0 && i < FieldCount; i++)
			{
				MarcTextBox other = GetVarControl(MarcColumn.eFieldTag, i);
				if(i != nIdx && other.LinkID == tag.LinkID && other.Text == tag.Text
					&& Utility.GetScripts(GetVarControl(MarcColumn.eFieldContent, i).Text, false).Contains("(3"))
					return i;
			}
			return -1;
		}

		private int GetNextLinkID()
		{
			int nMax = 0;
			for(int i = 0; i < FieldCount; i++)
				nMax = Math.Max(nMax, GetVarControl(MarcColumn.eFieldTag, i).LinkID);
			return nMax + 1;
		}

		/// <summary>
		/// The language code of the record: the Lang fixed field, else 008/35-37 of an 008 line.
		/// </summary>
		private string GetRecordLanguage()
		{
			string sLanguage = GetFixedField("Lang");
			for(int i = 0; sLanguage.Length == 0 && i < FieldCount; i++)
			{
				string sText = GetVarControl(MarcColumn.eFieldContent, i).MarcText;
				if(GetVarControl(MarcColumn.eFieldTag, i).Text == "008" && sText.Length >= 38)
					sLanguage = sText.Substring(35, 3);
			}
			return sLanguage.Trim().ToLower();
		}

		/// <summary>
		/// Replaces each CJK character that MARC-8 lacks by its MARC-8 equivalent (the normal form
		/// of a half-width or full-width character), shown in clrConversion.
		/// </summary>
		public void ConvertCJKCharactersToMarc8(Color clrConversion)
		{
			Marc8Repertoire.Load(ProgramFolder);
			for(int nLine = 0; nLine < FieldCount; nLine++)
			{
				MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, nLine);
				if(text.ReadOnly)
					continue;
				for(int i = 0; i < text.TextLength; i++)
				{
					string sCharacter = GetCharacterAt(text.Text, i);
					if(!IsCJKCharacter(sCharacter) || Marc8Repertoire.IsValid(sCharacter))
						continue;
					string sEquivalent = Marc8Repertoire.GetEquivalent(sCharacter);
					if(sEquivalent != null)
					{
						text.Select(i, sCharacter.Length);
						text.SelectedText = sEquivalent;
						text.Select(i, sEquivalent.Length);
						text.SelectionColor = clrConversion;
						((ModMarcBox)m_ModIndicatorArray[nLine]).Modified = true;
						ModifiedInternal = true;
					}
				}
			}
		}

		/// <summary>
		/// Shows the characters of the fields that MARC-8 can't code in the colour (an HTML
		/// colour or its name); true when there is none.
		/// </summary>
		public bool ValidateVernacularText(string sColor)
		{
			Marc8Repertoire.Load(ProgramFolder);
			Color clrInvalid = ParseColor(sColor);
			bool bValid = true;
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			for(int nLine = 0; nLine < FieldCount; nLine++)
			{
				MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, nLine);
				string sText = text.Text;
				for(int i = 0; i < sText.Length; i += GetCharacterAt(sText, i).Length)
				{
					if(!Marc8Repertoire.IsValid(GetCharacterAt(sText, i)))
					{
						bValid = false;
						text.Select(i, GetCharacterAt(sText, i).Length);
						text.SelectionColor = clrInvalid.IsEmpty ? Color.Red : clrInvalid;
					}
				}
				text.Select(0, 0);
			}
			ChangeEvent = bChangeEvent;
			m_bCharactersValidated = bValid;
			return bValid;
		}

		/// <summary>
		/// Shows every field's text in its own colour again.
		/// </summary>
		public void ClearValidateText()
		{
			bool bChangeEvent = ChangeEvent;
			ChangeEvent = false;
			for(int nLine = 0; nLine < FieldCount; nLine++)
			{
				MarcTextBox text = GetVarControl(MarcColumn.eFieldContent, nLine);
				text.SelectAll();
				text.SelectionColor = text.ForeColor;
				text.Select(0, 0);
			}
			ChangeEvent = bChangeEvent;
			m_bCharactersValidated = false;
		}

		/// <summary>
		/// The character at i: one char, or the two of a surrogate pair.
		/// </summary>
		private static string GetCharacterAt(string sText, int i)
		{
			return sText.Substring(i, Char.IsSurrogatePair(sText, i) ? 2 : 1);
		}

		private static bool IsCJKCharacter(string sCharacter)
		{
			return Utility.GetScripts(sCharacter, false) == "$1";
		}

		/// <summary>
		/// The program's folder, where its data files are.
		/// </summary>
		private string ProgramFolder
		{
			get{return (m_sExePath != null && m_sExePath.Length > 0) ? m_sExePath : Path.GetDirectoryName(typeof(RecordEditor).Assembly.Location);}
		}

		/// <summary>
		/// The spelling check's main language (its word list SpellWords.language.txt beside the
		/// program) and the checker loaded for it, shared by every record.
		/// </summary>
		private static string m_sSpellLanguage = "en-US";
		private static SpellEngine.SpellChecker m_SpellChecker = null;
		private static string m_sSpellUserDictionary = null;

		/// <summary>
		/// Checks the words of the fields with the tags of slFields (every field from 1xx on when
		/// it is empty), and of 505 unless bSpell505Ignore, against the word list and the user
		/// dictionary. The first unknown word is selected, and all are listed, to be added to the
		/// user dictionary.
		/// </summary>
		public void SpellCheck(StringCollection slFields, bool bIgnoreCapitalizedWords, bool bIgnoreAllCapsWords,
			bool bIgnoreWordsWithNumbers, bool bIgnoreDomainNames, bool bSpell505Ignore,
			string sUserDictionaryFile, string sUserFilePath)
		{
			SpellEngine.SpellChecker checker = GetSpellChecker(Path.Combine(sUserFilePath ?? "", sUserDictionaryFile ?? ""));
			ArrayList alUnknown = new ArrayList();
			int nFirstLine = -1;
			int nFirstPos = 0;
			int nFirstLength = 0;
			for(int nLine = 0; nLine < FieldCount; nLine++)
			{
				string sTag = GetVarControl(MarcColumn.eFieldTag, nLine).Text;
				if((slFields != null && slFields.Count > 0) ? !slFields.Contains(sTag) : (sTag.CompareTo("100") < 0))
					continue;
				if(bSpell505Ignore && sTag == "505")
					continue;
				// Subfield codes are no words.
				string sText = Regex.Replace(GetVarControl(MarcColumn.eFieldContent, nLine).Text, ALAChars.SubfieldDelimiter + ".", "  ");
				foreach(Match match in Regex.Matches(sText, @"[\p{L}\p{M}\p{Nd}]+(?:['.\-@/:][\p{L}\p{M}\p{Nd}]+)*"))
				{
					string sWord = match.Value;
					if(bIgnoreDomainNames && (sWord.IndexOf('.') >= 0 || sWord.IndexOf('@') >= 0 || sWord.IndexOf("://") >= 0))
						continue;
					int nPos = match.Index;
					foreach(string sPart in sWord.Split('-', '.', '/', ':', '@'))
					{
						if(sPart.Length > 0 && !IsKnownWord(checker, sPart, bIgnoreCapitalizedWords, bIgnoreAllCapsWords, bIgnoreWordsWithNumbers))
						{
							if(!alUnknown.Contains(sPart))
								alUnknown.Add(sPart);
							if(nFirstLine < 0)
							{
								nFirstLine = nLine;
								nFirstPos = nPos;
								nFirstLength = sPart.Length;
							}
						}
						nPos += sPart.Length + 1;
					}
				}
			}
			if(alUnknown.Count == 0)
			{
				MessageBox.Show(this, GetMessageString("sysSpellingNoErrors"), Text);
				return;
			}
			SetSelection(MarcColumn.eFieldContent, nFirstLine, nFirstPos, nFirstPos + nFirstLength);
			PaintHighLight();
			string sWords = String.Join(", ", (string[])alUnknown.ToArray(typeof(string)));
			if(MessageBox.Show(this, String.Format(GetMessageString("sysSpellingUnknownWords"), sWords), Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				foreach(string sWord in alUnknown)
					checker.AddToUserDictionary(sWord);
			}
		}

		private static bool IsKnownWord(SpellEngine.SpellChecker checker, string sWord, bool bIgnoreCapitalizedWords,
			bool bIgnoreAllCapsWords, bool bIgnoreWordsWithNumbers)
		{
			bool bDigits = false;
			bool bLetters = false;
			foreach(char ch in sWord)
			{
				bDigits = bDigits || Char.IsDigit(ch);
				bLetters = bLetters || Char.IsLetter(ch);
			}
			if(!bLetters || (bDigits && bIgnoreWordsWithNumbers))
				return true;
			if((bIgnoreAllCapsWords && sWord.ToUpper() == sWord) || (bIgnoreCapitalizedWords && Char.IsUpper(sWord[0])))
				return true;
			// A word with diacritics is also known by its letters alone.
			StringBuilder sbLetters = new StringBuilder();
			foreach(char ch in sWord.Normalize(NormalizationForm.FormD))
			{
				if(Char.GetUnicodeCategory(ch) != UnicodeCategory.NonSpacingMark)
					sbLetters.Append(ch);
			}
			return checker.IsKnown(sWord) || checker.IsKnown(sbLetters.ToString());
		}

		/// <summary>
		/// The checker of the main language and that user dictionary, loaded when first needed.
		/// </summary>
		private SpellEngine.SpellChecker GetSpellChecker(string sUserDictionary)
		{
			if(m_SpellChecker == null || m_sSpellUserDictionary != sUserDictionary)
			{
				m_SpellChecker = new SpellEngine.SpellChecker(Path.Combine(ProgramFolder, "SpellWords." + m_sSpellLanguage + ".txt"), sUserDictionary);
				m_sSpellUserDictionary = sUserDictionary;
			}
			return m_SpellChecker;
		}

		/// <summary>
		/// A new main language (or profile): the next check loads its word list.
		/// </summary>
		public void UpdateSpellingDictionary(string sMainLanguage, string sUserFilePath)
		{
			if(sMainLanguage != null && sMainLanguage.Length > 0)
				m_sSpellLanguage = sMainLanguage;
			m_SpellChecker = null;
		}
		#endregion
	}
}
