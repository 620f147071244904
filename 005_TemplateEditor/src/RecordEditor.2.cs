using System;
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.Resources;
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
		// Fixed field edits.
		private FixedEditorControlArray m_FixedEditArray = null;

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
		private int m_sRememberedField = -1;
		private int m_sRememberedPosition = -1;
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
			get{throw new NotImplementedException();}
		}

		/// <summary>
		/// True when a field can be inserted from a cited record at the active field.
		/// </summary>
		public bool InsertFromCitedRecordTag
		{
			get{throw new NotImplementedException();}
		}

		/// <summary>
		/// Help link of the active variable field.
		/// </summary>
		public string VariableFieldHelpLink
		{
			get{throw new NotImplementedException();}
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
		/// The record is shown as locked.
		/// </summary>
		public bool LockedStatusDisplay
		{
			get{return m_bLockedStatusDisplay;}
			set{m_bLockedStatusDisplay = value;}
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
			throw new NotImplementedException();
		}

		public void Close(bool bForce, bool bDisplayMessages, bool bSessionTimedOut)
		{
			throw new NotImplementedException();
		}

		public void ProcessException(Exception e, string sName)
		{
			throw new NotImplementedException();
		}

		public void SetKeymap(Keymaps keymaps)
		{
			throw new NotImplementedException();
		}

		public void SetFont(string sName, int nSize)
		{
			throw new NotImplementedException();
		}

		public void SetColors(string sBibWindow, string sBibBackColor, string sBibTextColor,
			string sAuthWindow, string sAuthBackColor, string sAuthTextColor)
		{
			throw new NotImplementedException();
		}

		public void SetMarcHelpLinks(string sProfilePath)
		{
			throw new NotImplementedException();
		}

		public string GetFixedFieldHelpLink()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Layout
		public void SetRecordType(Utility.RecordClassType classType, Utility.RecordMediaType mediaType)
		{
			throw new NotImplementedException();
		}

		public void Reformat()
		{
			throw new NotImplementedException();
		}

		public void RefreshLayout()
		{
			throw new NotImplementedException();
		}

		public void ResizeControls()
		{
			throw new NotImplementedException();
		}

		public void PaintHighLight()
		{
			throw new NotImplementedException();
		}

		public void SetActivationField()
		{
			throw new NotImplementedException();
		}

		public void ActivatePrevPane()
		{
			throw new NotImplementedException();
		}

		public void ActivateNextPane()
		{
			throw new NotImplementedException();
		}

		public void HideVELTARIXField(bool bHide)
		{
			throw new NotImplementedException();
		}

		public void HideReplaceDateField(bool bHide)
		{
			throw new NotImplementedException();
		}

		public void SetAuthHistoryTimeStamp(string sTimeStamp)
		{
			throw new NotImplementedException();
		}

		public void SetReadingOrder(bool bRightToLeft)
		{
			throw new NotImplementedException();
		}

		public bool CanRecordUseRightToLeftReadingOrder()
		{
			throw new NotImplementedException();
		}

		public void SetRightToLeftScripts()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Fixed fields
		public void SetFixedField(int nFixedIdx, string sText)
		{
			throw new NotImplementedException();
		}

		public MarcTextBox GetFixedArrayEdit(int nIdx)
		{
			throw new NotImplementedException();
		}

		public bool GetFixedFieldIndexByLabel(string sLabel, ref int nIndex, bool bExact)
		{
			throw new NotImplementedException();
		}

		public void ClearFixedFields()
		{
			throw new NotImplementedException();
		}

		public StringCollection GetConstFieldContents()
		{
			throw new NotImplementedException();
		}

		public StringCollection GetFixedContents()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Variable fields
		public void AddVarField(string sText, bool bReadOnly, bool bDeweyLink, int nLinkID)
		{
			throw new NotImplementedException();
		}

		public void RemoveExtraFields(int nFields)
		{
			throw new NotImplementedException();
		}

		public StringCollection GetVarContents()
		{
			throw new NotImplementedException();
		}

		public void SetFieldText(int nIdx, string sTag, string sInd1, string sInd2, string sText)
		{
			throw new NotImplementedException();
		}

		public MarcTextBox GetVarControl(MarcColumn column, int nIdx)
		{
			throw new NotImplementedException();
		}

		public void InsertField(bool bAfter, string sText, bool bReadOnly)
		{
			throw new NotImplementedException();
		}

		public void InsertNewField(bool bAfter)
		{
			throw new NotImplementedException();
		}

		public bool DeleteField(int nIdx, bool bAdjustFocus)
		{
			throw new NotImplementedException();
		}

		public void DeleteCurrentField()
		{
			throw new NotImplementedException();
		}

		public bool CanDeleteCurrentField()
		{
			throw new NotImplementedException();
		}

		public void MoveFieldUp()
		{
			throw new NotImplementedException();
		}

		public void MoveFieldDown()
		{
			throw new NotImplementedException();
		}

		public void CopyControlNumber()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Focus and selection
		public void ActivateField(int nIdx)
		{
			throw new NotImplementedException();
		}

		public void SetActiveItem(MarcColumn column, int nIdx, int nCaret, bool bSelect)
		{
			throw new NotImplementedException();
		}

		public MarcTextBox GetActiveItem(int nIdx)
		{
			throw new NotImplementedException();
		}

		public MarcTextBox GetActiveControl()
		{
			throw new NotImplementedException();
		}

		public MarcTextBoxBase GetActiveEditControl()
		{
			throw new NotImplementedException();
		}

		public int GetActiveRow()
		{
			throw new NotImplementedException();
		}

		public void SetActiveRow(int nIdx)
		{
			throw new NotImplementedException();
		}

		public int GetFocusIndex()
		{
			throw new NotImplementedException();
		}

		public void SetActiveControlCaretPoistion(int nCaret)
		{
			throw new NotImplementedException();
		}

		public void SetSelection(MarcColumn column, int nIdx, int nStart, int nEnd)
		{
			throw new NotImplementedException();
		}

		public void UpdateSelection(bool bMoveBar)
		{
			throw new NotImplementedException();
		}

		public void DeselectAll(bool bFocus, bool bRepaint)
		{
			throw new NotImplementedException();
		}

		public bool CheckForSelectedText()
		{
			throw new NotImplementedException();
		}

		public void RecordEnteredText()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Clipboard
		public bool CheckForClipboardText()
		{
			throw new NotImplementedException();
		}

		public void ClipboardCut()
		{
			throw new NotImplementedException();
		}

		public void ClipboardCopy()
		{
			throw new NotImplementedException();
		}

		public void ClipboardCopyALAText()
		{
			throw new NotImplementedException();
		}

		public void ClipboardCopyField()
		{
			throw new NotImplementedException();
		}

		public void ClipboardPaste()
		{
			throw new NotImplementedException();
		}

		public void ClipboardPaste(bool bUnformatted)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Find and replace
		public bool FindNext(string sFind, RichTextBoxFinds eFinds)
		{
			throw new NotImplementedException();
		}

		public bool FindReplace(string sFind, RichTextBoxFinds eFinds, string sReplace)
		{
			throw new NotImplementedException();
		}

		public int FindReplaceAll(string sFind, string sReplace, RichTextBoxFinds eFinds)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Linked and controlled fields
		public bool CanLinkFields()
		{
			throw new NotImplementedException();
		}

		public bool CanUnlinkFields()
		{
			throw new NotImplementedException();
		}

		public void LinkFields()
		{
			throw new NotImplementedException();
		}

		public void UnlinkFields()
		{
			throw new NotImplementedException();
		}

		public bool ActiveIsControllableField(string[] saTags)
		{
			throw new NotImplementedException();
		}

		public bool ContainsControllableField(string[] saTags)
		{
			throw new NotImplementedException();
		}

		public bool IsActiveControlled()
		{
			throw new NotImplementedException();
		}

		public bool HasControlledField()
		{
			throw new NotImplementedException();
		}

		public void ControlActiveField(string sNewText)
		{
			throw new NotImplementedException();
		}

		public bool UncontrolActiveField()
		{
			throw new NotImplementedException();
		}

		public void UncontrolAllFields()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Scripts and spelling
		public void TransliterateArabicFields(bool bTranslit880s)
		{
			throw new NotImplementedException();
		}

		public void TransliteratePersianFields(bool bTranslit880s)
		{
			throw new NotImplementedException();
		}

		public void AutoTransliterateFields(bool bArabic, bool bPersian, string sFields)
		{
			throw new NotImplementedException();
		}

		public void ConvertCJKCharactersToMarc8(Color clrConversion)
		{
			throw new NotImplementedException();
		}

		public bool ValidateVernacularText(string sColor)
		{
			throw new NotImplementedException();
		}

		public void ClearValidateText()
		{
			throw new NotImplementedException();
		}

		public void SpellCheck(StringCollection slFields, bool bIgnoreCapitalizedWords, bool bIgnoreAllCapsWords,
			bool bIgnoreWordsWithNumbers, bool bIgnoreDomainNames, bool bSpell505Ignore,
			string sUserDictionaryFile, string sUserFilePath)
		{
			throw new NotImplementedException();
		}

		public void UpdateSpellingDictionary(string sUserDictionaryFile, string sUserFilePath)
		{
			throw new NotImplementedException();
		}
		#endregion
	}
}
