/*
 * Keeps the catalog record windows open under one MDI main form and is where records are built,
 * given shared settings, shown, replaced and closed. Records come from schema objects (CDFRecType
 * through CDFRecType5), XML strings, files, workform templates or raw imported MARC bytes. Each
 * path builds the matching CatRecord subclass and copies the manager's fonts, colors, event
 * receivers, keymaps and flags into it through InitRecord or InitWorkform; shown records are then
 * appended to m_records. Before a new window is added, CloseUnpinnedRecords closes unpinned
 * windows of the same kind, and a canceled close stops the add. A settings setter changes open
 * records only when it or an Apply method walks m_records; otherwise the new value reaches a
 * record only when that record is next initialized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;
using System.Collections.Specialized;

using CatRecordLib;
using OptionsLib;
using DataLib;
using UtilityLib;
using ConnexionUISchema;
using MacroEventLib;
using TemplateEditor;
using KeymapsLib;
using LabelEditorLib;
using FixedEditorViewTypes = TemplateEditor.RecordEditor.FixedEditorViewTypes;

namespace CatRecordLib
{
	public class RecordManager
	{
        /// <summary>
        /// Number of field-tag groups tracked for deriving. Both derive flag arrays, and the
        /// strings read and written through DeriveRecordFields and DeriveIRRecordFields, must be
        /// exactly this long (19).
        /// </summary>
        public const int NUM_DERIVE_FIELD_GROUPS = 19;

        /// <summary>
        /// Open records in the order they were added. Lookups, settings pushes and close loops all
        /// walk it by index. The close loops step back one index after each Close, so they expect a
        /// closed record to leave this list.
        /// </summary>
        private ArrayList m_records;
		/// <summary>
		/// Static, so all RecordManager instances share one main form and one Options object, and
		/// building another manager replaces both for every instance.
		/// </summary>
		private static Form m_mainWnd;
		/// <summary>
		/// Read when loading workforms (the RDA bib and auth workform switches), when choosing
		/// templates, and in SetUnicodeFlags for import and export encodings.
		/// </summary>
		private static Options m_Options;
		private string m_sHoldingLibrary;
		private string m_sInstSymbol;
        private string m_sNUCSymbol;
		private string m_sDefClassScheme;
		private string m_sFontName;
		private int	m_nFontSize;
		private bool m_bEditorFieldShowAllLines;
		private string m_sDefaultBibMyStatus;
		private string m_sDefaultBibCDMyStatus;
		/// <summary>
		/// Each default status string is applied only where its Use flag is checked. Some create
		/// paths below apply the authority defaults without checking these flags.
		/// </summary>
		private bool m_bUseDefaultBibMyStatus = false;
		private bool m_bUseDefaultBibCDMyStatus = false;
		private string m_sDefaultAuthMyStatus;
		private string m_sDefaultAuthCDMyStatus;
		private bool m_bUseDefaultAuthMyStatus = false;
		private bool m_bUseDefaultAuthCDMyStatus = false;
		/// <summary>
		/// When true, bibliographic workforms also get paired vernacular fields from
		/// AddWorkformVernacularFields; authority workforms never do.
		/// </summary>
		private bool m_bWorkformIncludePairedFields = false;
        private bool m_bExportAllOtherScriptIn880 = false;
        private bool m_bExportAllLatinIn880 = false;
        private bool m_bExportLatinOnly = false;
        private bool m_bExportOtherScriptOnly = false;

        /// <summary>
        /// InitRecord and InitWorkform copy this flag into new records, and SuspendWindowUpdates
        /// pushes it to open editors.
        /// </summary>
        private bool m_bSuspendWindowUpdates = false;

        private bool m_bRightToLeftEditing = false;
        private bool m_bIncludeScriptCodeForNonMarc = false;
        private bool m_bEnableArabicAutoTransliteration = false;
        /// <summary>
        /// Handed to a record only in AddRecord, and only for a shown online bibliographic record
        /// whose database is Unknown, that is not saved locally and is not constant data.
        /// </summary>
        private string m_sAutotransliterateArabicFields = "12345678";
        private bool m_bEnablePersianAutoTransliteration = false;
        private string m_sAutotransliteratePersianFields = "12345678";
        private bool m_bUseEditorDropdowns = true;
        /// <summary>
        /// Every SetUnicodeFlags call overwrites this. It therefore reflects the import encoding
        /// for the kind of record most recently initialized or exported.
        /// </summary>
        private bool m_bImportInUnicode = false;

		// to save in case sort/search on a different db is done that would clear these lists
		// we need the defined fields to be kept when exporting and we only have those lists available
		// from the search
		private StringCollection m_slBibExportExcludeList = null;
		private StringCollection m_slAuthExportExcludeList = null;
		private string m_sBibExcdedExportFields;
		private string m_sAuthExcdedExportFields;

		/// <summary>
		/// Set by SetFixedEditorViewTypes and passed to records as an int by InitRecord,
		/// InitWorkform and ReplaceRecord.
		/// </summary>
		private FixedEditorViewTypes m_FixedEditorViewType;

		//shared keymap object
		private Keymaps m_keymaps;
		//next MDI window size
		private Size m_NextMDISize;
		//next MDI window position
		private Point m_NextMDIPosition;
		//the next MDI window state
		private FormWindowState m_NextMDIState;
		//the time the VELTARIX service was used to log on
		//used to know if VELTARIX logon needs to be done in batch operations
		private DateTime m_VELTARIXLogonTime;
		//list of most recently used bib record windows
		private ArrayList m_lActiveBibRecs;
		//list of most recently used auth record windows
		private ArrayList m_lActiveAuthRecs;

		//color values retrieved from the options file
		//stored as a string to preserve them as they are created
		//to be passed to the Documents from the MainForm
		private string m_sBibWinColor;
		private string m_sBibTextColor;
		private string m_sBibFieldColor;
		private string m_sAuthWinColor;
		private string m_sAuthTextColor;
		private string m_sAuthFieldColor;

		private string m_sFieldHelpPath;
		private string m_sAppExePath;

		//for recording of macros
		private MacroEventReceiver m_macroEvent;
        private LinkEventReceiver m_LinkEvent;
		private InsertKeyEventReceiver m_InsertKeyEvent;
		private WindowClosingEventReceiver m_ChildWindowClosingEvent;
        private WindowActivationEventReceiver m_WindowActivationEvent;
        private ContextMenuEventReceiver m_ContextMenuEvent;
		private DigitalContentEventReceiver m_DigitalContentEvent;

		/// <summary>
		/// Passed on to records only by InitRecord; InitWorkform does not hand this receiver to
		/// workforms.
		/// </summary>
		protected ForwardKeyEvent m_ForwardKeyEvent;

		private bool m_bMacroRecordingStarted;
		private bool m_bMacroRecordingPaused;

		private bool m_bLoggedOn;
		private bool m_bDisplayMessages = true;
		private CultureInfo m_ci;
        private string m_sLogonAutho = "";
		/// <summary>
		/// Each close loop sets this to false when it starts and stops as soon as it becomes true.
		/// The add and derive methods check it after CloseUnpinnedRecords and skip adding the new
		/// record when it is set.
		/// </summary>
		private bool m_bCloseWindowsCanceled;
        private bool m_AppInsertMode = true;

		// Track what fields are going to be automatically derived
		// This relates to clicking the derive button on the form
		// FIELD GROUPS:
		// [0] - 006
		// [1] - 007
		// [2] - 02x
		// [3] - 03x
		// [4] - 04x
		// [5] - 05x
		// [6] - 06x
		// [7] - 07x
		// [8] - 08x
		// [9] - 09x
		// [10] - 1xx
		// [11] - 2xx
		// [12] - 3xx
		// [13] - 4xx
		// [14] - 5xx
		// [15] - 6xx
		// [16] - 7xx
		// [17] - 8xx
		// [18] - 9xx (not 9xx)
		private string m_sMainAppName = "";
        /// <summary>
        /// Indexed by the group numbers listed above. Both arrays start all false until the
        /// matching string property is assigned.
        /// </summary>
        private bool[] m_abDeriveFields = new bool[NUM_DERIVE_FIELD_GROUPS];
        private bool[] m_abDeriveIRFields = new bool[NUM_DERIVE_FIELD_GROUPS];
        private bool m_bDeriveIR01xField = true;

		/// <summary>
		/// Stores the main form and options in the static fields and sets starting values. Event
		/// receivers, keymaps, colors and the help and exe paths stay null until callers assign
		/// them. InitRecord copies whatever these hold at that moment, so they should be set before
		/// the first record is added.
		/// </summary>
		public RecordManager( Form mainWnd, Options options )
		{
			m_mainWnd = mainWnd;
            m_Options = options;

			m_records = new ArrayList();

			m_sHoldingLibrary = "";
			m_sInstSymbol = "";
            m_sNUCSymbol = "";
			m_sDefClassScheme = "";
			// The default font name comes from the system string resources; the font size starts
			// at 10.
			m_sFontName = Resources.LoadString( Resources.Type.eSystem, "strDefaultFontName" );
			m_nFontSize = 10;

			m_macroEvent = null;
            m_LinkEvent = null;
			m_ForwardKeyEvent = null;
			m_InsertKeyEvent = null;
			m_ChildWindowClosingEvent = null;
            m_WindowActivationEvent = null;
            m_ContextMenuEvent = null;
			m_DigitalContentEvent = null;

			m_FixedEditorViewType = FixedEditorViewTypes.None;
            m_AppInsertMode = true;

			//initial next MDI window size
			m_NextMDISize = new Size( 468, 284 );
			//initial next MDI window position
			m_NextMDIPosition = new Point( 0, 0 );
			//the initial next MDI window state
			m_NextMDIState = FormWindowState.Normal;	

			//list of most recently uesd bib record windows
			m_lActiveBibRecs = new ArrayList();
			//list of the most recently used auth record windows
			m_lActiveAuthRecs = new ArrayList();

            // Default statuses start empty with their Use flags off, so no record gets a default
            // status until both the string and its flag are set.
            m_sDefaultBibMyStatus = "";
            m_sDefaultBibCDMyStatus = "";
            m_bUseDefaultBibMyStatus = false;
            m_bUseDefaultBibCDMyStatus = false;

            m_sDefaultAuthMyStatus = "";
            m_sDefaultAuthCDMyStatus = "";
            m_bUseDefaultAuthMyStatus = false;
            m_bUseDefaultAuthCDMyStatus = false;
		}

		public CultureInfo Culture
		{
			get { return m_ci; }
			set { m_ci = value; }
		}

        /// <summary>
        /// Setting the value also copies it to the editor of every open record; entries without an
        /// editor are skipped.
        /// </summary>
        public bool LoggedOn
		{
			get { return m_bLoggedOn; }
			set 
			{
				m_bLoggedOn = value;
				if( m_records != null )
				{
					for( int i = 0; i < m_records.Count; i++ )
					{
						CatRecord rec = (CatRecord)m_records[i];
						if( rec != null && rec.editor != null )
							rec.editor.LoggedOn = m_bLoggedOn;
					}
				}
			}
		}

		public string BibExcludedExportFields
		{
			get { return m_sBibExcdedExportFields; }
			set { m_sBibExcdedExportFields = value; }
		}

		public string AuthExcludedExportFields
		{
			get { return m_sAuthExcdedExportFields; }
			set { m_sAuthExcdedExportFields = value; }
		}

		/// <summary>
		/// Kept here so that a later search on another database cannot clear them.
		/// DeleteExportExcludeLists drops them.
		/// </summary>
		public StringCollection BibExcludedExportList 
		{
			get { return m_slBibExportExcludeList; }
			set { m_slBibExportExcludeList = value; }
		}
		
		public StringCollection AuthExcludedExportList 
		{
			get { return m_slAuthExportExcludeList; }
			set { m_slAuthExportExcludeList = value;}

		}

		/// <summary>
		/// Each list is cleared before its reference is dropped. This also empties it for any other
		/// code still holding the same StringCollection.
		/// </summary>
		public void DeleteExportExcludeLists()
		{
			if( m_slBibExportExcludeList != null )
			{
				m_slBibExportExcludeList.Clear();
				m_slBibExportExcludeList = null;
			}

			if( m_slAuthExportExcludeList != null )
			{
				m_slAuthExportExcludeList.Clear();
				m_slAuthExportExcludeList = null;
			}
		}
		
		/// <summary>
		/// Copies both the size and the location of the active record's editor into the next-window
		/// values. With no active record the earlier values are kept.
		/// </summary>
		public void SetNextMDISize()
		{
			CatRecord rec = GetActiveRecord();
			if( rec != null )
			{
				NextMDISize = rec.GetEditorSize();
				NextMDIPosition = rec.GetEditorLocation();
			}
		}
		
		/// <summary>
		/// Copies only the location; the stored next size is left as it was.
		/// </summary>
		public void SetNextMDIPosition()
		{
			CatRecord rec = GetActiveRecord();
			if( rec != null )
				NextMDIPosition = rec.GetEditorLocation();
		}

		public FormWindowState NextMDIState
		{
			get { return m_NextMDIState; }
			set { m_NextMDIState = value; }
		}


		/// <summary>
		/// Pushes the new state into every open record. Each entry in m_records must be non-null
		/// here, because the loop calls into it without a check.
		/// </summary>
		public bool MacroRecordingStarted
		{
			get { return m_bMacroRecordingStarted; }
			set
			{
				m_bMacroRecordingStarted = value;
				for( int i = 0; i < m_records.Count; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					rec.MacroRecordingStarted = value;
				}
			}
		}

		/// <summary>
		/// Stores the flag for records created later and pushes it to the editor of each existing
		/// record.
		/// </summary>
		public void SuspendWindowUpdates(bool bSuspend)
		{
			m_bSuspendWindowUpdates = bSuspend;
			if (m_records != null)
				for (int i = 0; i < m_records.Count; i++)
				{
					CatRecord rec = (CatRecord)m_records[i];
					if (rec != null && rec.editor != null)
						rec.editor.SuspendUpdates = m_bSuspendWindowUpdates;
				}
		}

 		/// <summary>
 		/// Pushes the paused state into every open record; entries must be non-null, as for
 		/// MacroRecordingStarted.
 		/// </summary>
 		public bool MacroRecordingPaused
		{
			get { return m_bMacroRecordingPaused; }
			set
			{
				m_bMacroRecordingPaused = value;
				for(int i = 0; i < m_records.Count; i++)
				{
					CatRecord rec = (CatRecord)m_records[i];
					rec.MacroRecordingPaused = value;
				}
			}
		}

		/// <summary>
		/// Only stores the flag. SetRecordReadingOrder is the call that also changes open records;
		/// new records read the stored flag when they are created or added.
		/// </summary>
		public bool RightToLeftEditing
		{
			get { return m_bRightToLeftEditing; }
			set
			{
				m_bRightToLeftEditing = value;
			}
		}

		/// <summary>
		/// Pushes the switch to every non-null open record; InitRecord copies it into new ones.
		/// </summary>
		public bool EnableArabicAutoTransliteration
		{
			get { return m_bEnableArabicAutoTransliteration; }
			set
			{
				m_bEnableArabicAutoTransliteration = value;
				for( int i = 0; i < m_records.Count; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null )
						rec.EnableArabicAutoTransliteration = this.m_bEnableArabicAutoTransliteration;
				}
			}
		}

		/// <summary>
		/// Same pattern as the Arabic switch: push to open records now, and InitRecord applies it
		/// later.
		/// </summary>
		public bool EnablePersianAutoTransliteration
		{
			get { return m_bEnablePersianAutoTransliteration; }
			set
			{
				m_bEnablePersianAutoTransliteration = value;
				for( int i = 0; i < m_records.Count; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null )
						rec.EnablePersianAutoTransliteration = this.m_bEnablePersianAutoTransliteration;
				}
			}
		}

        /// <summary>
        /// Stored only. AddRecord copies it into a record under the conditions described at its
        /// field.
        /// </summary>
        public string AutotransliterateArabicFields
        {
            get { return m_sAutotransliterateArabicFields; }
            set { m_sAutotransliterateArabicFields = value; }
        }

        public string AutotransliteratePersianFields
        {
            get { return m_sAutotransliteratePersianFields; }
            set { m_sAutotransliteratePersianFields = value; }
        }

		/// <summary>
		/// Updates the same stored flag as RightToLeftEditing and also calls
		/// SetRightToLeftReadingOrder on every non-null open record.
		/// </summary>
		public void SetRecordReadingOrder( bool bRight )
		{
			m_bRightToLeftEditing = bRight;
			for( int i = 0; i < m_records.Count; i++ )
			{
				CatRecord rec = (CatRecord)m_records[i];
				if( rec != null )
					rec.SetRightToLeftReadingOrder( bRight );
			}
		}

		/// <summary>
		/// Forwards the user dictionary file and path to the editor of each non-null open record.
		/// </summary>
		public void UpdateSpellingDictionary( string sUserDictionaryFile, string sUserFilePath )
		{
			for( int i = 0; i < m_records.Count; i++ )
			{
				CatRecord rec = (CatRecord)m_records[i];
				if( rec != null )
					rec.editor.UpdateSpellingDictionary( sUserDictionaryFile, sUserFilePath );
			}
		}

		/// <summary>
		/// Calls RecordEnteredText on every open record in list order; entries must be non-null.
		/// </summary>
		public void SendRecordedEditorKeys()
		{	
			for( int i = 0; i < m_records.Count; i++ )
			{
				CatRecord rec = (CatRecord)m_records[i];
				rec.RecordEnteredText();
			}
		}

		public Size NextMDISize
		{
			get { return m_NextMDISize; }
			set { m_NextMDISize = value; }
		}
		
		public Point NextMDIPosition
		{
			get { return m_NextMDIPosition; }
			set { m_NextMDIPosition = value; }
		}

		/// <summary>
		/// Stores insert or overtype mode and pushes it to every open record; InitRecord and
		/// InitWorkform apply it to later records.
		/// </summary>
		public void SetAppInsertMode( bool bInsert )
		{
			m_AppInsertMode = bInsert;
			for( int i = 0; i < m_records.Count; i++ )
			{
				CatRecord rec = (CatRecord)m_records[i];
				rec.SetAppInsertMode( m_AppInsertMode );
			}
		}

		/// <summary>
		/// Re-applies the stored font, colors and show-all-lines setting to each open record, then
		/// lets the record apply its own options. Set the properties first and then call this.
		/// </summary>
		public void ApplyOptions()
		{
			for( int i = 0; i < m_records.Count; i++ )
			{
				CatRecord rec = (CatRecord)m_records[i];
				
				rec.SetFont( m_sFontName, m_nFontSize );
				
				rec.SetColors( m_sBibWinColor, m_sBibFieldColor, m_sBibTextColor, m_sAuthWinColor,
					m_sAuthFieldColor, m_sAuthTextColor );
				
				rec.SetEditorFieldShowAll( m_bEditorFieldShowAllLines );
				rec.ApplyOptions();
			}
		}
		
		/// <summary>
		/// Passes the culture only to open records. m_ci is not changed here, so set Culture as
		/// well, or records created later will still use the old culture.
		/// </summary>
		public void ApplyCultureChange( System.Globalization.CultureInfo ci )
		{
			for( int i = 0; i < m_records.Count; i++ )
			{
				CatRecord rec = (CatRecord)m_records[i];
				if( rec != null )
					rec.ApplyCultureChange( ci );
			}
		}

		/// <summary>
		/// Builds a temporary LabelEditView, configures it from the arguments with option prompting
		/// turned off, prints one alignment label, then hides and disposes the view. No state is
		/// kept between calls.
		/// </summary>
		public void PrintAlignmentLabel( string sPrinter, bool bBold, string sFontName,
			short shFontSize, string sPrintFile, Utility.LabelPrintForm printForm, 
			Utility.LabelPrintFormat printFormat, string sPrintTopOffset,
			string sPrintLeftOffset, bool bPrintOutputToFile, Utility.LabelPrintOffsetUnits eUnit )
		{			
			LabelEditView editor = new LabelEditView();
			//very important to set the font size before setting the font name
			editor.CtrlFontSize = shFontSize;
			editor.CtrlFontName = sFontName;

			editor.LabelPrinter = sPrinter;
			editor.UseBold = bBold;
			editor.PrintFile = sPrintFile;
			editor.PrintToFile = bPrintOutputToFile;
			editor.PromptForOptions = false;
			editor.LabelFormat = printFormat;

			editor.PrintForm = printForm;
			// Left and top offsets arrive as strings and are passed with their unit for the view
			// to interpret.
			editor.SetPrintOffsets( sPrintLeftOffset, sPrintTopOffset, eUnit );

			editor.PrintAlignmentLabel();

			editor.Visible = false;
			if( editor != null ) editor.Dispose();
		}
		
		/// <summary>
		/// Copies manager-wide settings into a record built from existing data. Unlike
		/// InitWorkform, it keeps an institution symbol the record already has, and it sets the NUC
		/// symbol, the forward-key receiver, the lock status, the Unicode flags and both
		/// transliteration switches. A null record is ignored.
		/// </summary>
		private void InitRecord( CatRecord rec )
		{	
			if( rec != null )
			{
				rec.SuspendUpdates( m_bSuspendWindowUpdates );
				rec.FieldHelpPath = FieldHelpPath;
				rec.HoldingLibrary = m_sHoldingLibrary;
				// An institution symbol that arrived with the record's data wins over the manager
				// default; only a null or empty symbol is replaced.
				if( rec.InstSymbol == "" || rec.InstSymbol == null )
					rec.InstSymbol = m_sInstSymbol;  
				rec.DefClassScheme = m_sDefClassScheme;
                rec.NUCSymbol = m_sNUCSymbol;

				rec.SetFont( m_sFontName, m_nFontSize );
				rec.SetColors( m_sBibWinColor, m_sBibFieldColor, m_sBibTextColor, m_sAuthWinColor,
					m_sAuthFieldColor, m_sAuthTextColor ) ;

				rec.MacroEvent = m_macroEvent;
                rec.LinkEvent = m_LinkEvent;
				rec.ForwardKey = m_ForwardKeyEvent;
				rec.InsertKeyEvent = m_InsertKeyEvent;
				rec.ChildClosingEvent = m_ChildWindowClosingEvent;
				rec.WindowActivationEvent = m_WindowActivationEvent;
				rec.ContextMenuEvent = m_ContextMenuEvent;
				rec.DigitalContentEvent = m_DigitalContentEvent;

				rec.SetEditorFieldShowAll( m_bEditorFieldShowAllLines );
				rec.SetFixedEditorMode( (int)m_FixedEditorViewType );
				rec.SetKeymaps( m_keymaps );
                rec.SetAppInsertMode( m_AppInsertMode );
				rec.SetEditorLockStatus();
				rec.RightToLeftEditing = m_bRightToLeftEditing;
				// Also resets m_bImportInUnicode from the options, choosing bib or auth options by
				// the record's kind.
				this.SetUnicodeFlags( rec );
                rec.UseEditorDropdowns = m_bUseEditorDropdowns;
				rec.EnablePersianAutoTransliteration = m_bEnablePersianAutoTransliteration;
				rec.EnableArabicAutoTransliteration = m_bEnableArabicAutoTransliteration;
			}
		}

		/// <summary>
		/// Settings copy for records built from workform templates. It always overwrites the
		/// institution symbol and forces the record unlocked. It leaves out the forward-key
		/// receiver, NUC symbol, Unicode flags and transliteration switches that InitRecord sets.
		/// </summary>
		private void InitWorkform( CatRecord rec )
		{	
			if( rec != null )
			{
				rec.RightToLeftEditing = m_bRightToLeftEditing;
				rec.FieldHelpPath = FieldHelpPath;
				rec.HoldingLibrary = m_sHoldingLibrary;
				rec.InstSymbol = m_sInstSymbol;  
				rec.DefClassScheme = m_sDefClassScheme;
				rec.SetFont( m_sFontName, m_nFontSize );
				rec.SetColors( m_sBibWinColor, m_sBibFieldColor, m_sBibTextColor, m_sAuthWinColor,
					m_sAuthFieldColor, m_sAuthTextColor ) ;
				rec.MacroEvent = m_macroEvent;
                rec.LinkEvent = m_LinkEvent;
				rec.InsertKeyEvent = m_InsertKeyEvent;
				rec.ChildClosingEvent = m_ChildWindowClosingEvent;
				rec.WindowActivationEvent = m_WindowActivationEvent;
				rec.ContextMenuEvent = m_ContextMenuEvent;
				rec.DigitalContentEvent = m_DigitalContentEvent;
				rec.SetEditorFieldShowAll( m_bEditorFieldShowAllLines );
				rec.SetFixedEditorMode( (int)m_FixedEditorViewType );
				rec.SetKeymaps( m_keymaps );
                rec.SetAppInsertMode( m_AppInsertMode );
                rec.UseEditorDropdowns = m_bUseEditorDropdowns;
				rec.Locked = false;
                rec.SuspendUpdates( m_bSuspendWindowUpdates );
			}
		}

		/// <summary>
		/// Adds and shows the record, without hiding it.
		/// </summary>
		public bool AddRecord( CatRecord rec )
		{
			return AddRecord( rec, false );
		}

		/// <summary>
		/// Returns true when the record was added, or when an equal record was already open and was
		/// activated. Returns false for a null record, when closing other windows was canceled, or
		/// when the list is missing.
		/// </summary>
		public bool AddRecord( CatRecord rec, bool bHideRecord )
		{
			bool ret = true;
			if( rec != null )
			{
				rec.RightToLeftEditing = m_bRightToLeftEditing;
						
				// Find uses CatRecord.Equals. An equal record already on screen is reused: it
				// takes the new hit-list and list positions and is brought forward, and rec itself
				// is never added or given an editor.
				CatRecord dupRec = this.Find( rec );
				if( dupRec != null )
				{	
					//record already displayed
					dupRec.HitListIndex = rec.HitListIndex;
					dupRec.ListIndex = rec.ListIndex;
					dupRec.ActivateRecord();								
				}
				else
				{
					// Runs before the editor is created, so a canceled close returns false before
					// anything is built for rec.
					CloseUnpinnedRecords( rec );
					if( !m_bCloseWindowsCanceled )
					{
						rec.CreateEditor( m_ci );
						InitRecord( rec );

						// For example, an online bibliographic record fetched for display with
						// DatabaseID Unknown gets both transliteration field strings. A hidden
						// record, a saved record or a constant-data record does not.
						if( !bHideRecord && rec.IsOnline() 
							&& rec.DatabaseID == Db.Type.Unknown && rec.IsBibRecord() && !rec.IsSavedLocally()
							&& !rec.IsConstantDataRecord() )
						{
                            rec.AutotransliteratePersianFields = this.m_sAutotransliteratePersianFields;
                            rec.AutotransliterateArabicFields = this.m_sAutotransliterateArabicFields;
						}

						// Locally saved bibliographic records that are not constant data get a
						// call number field before the editor fields are filled.
						if( rec.IsBibRecord() && rec.IsSavedLocally() && !rec.IsConstantDataRecord() )
							rec.AddCallNumberField();

						rec.SetEditorFields();
						rec.SetHeader();
                        rec.UseEditorDropdowns = m_bUseEditorDropdowns;

						//sets the fixed and variable fields for review mode if set
						SetRecordReviewMode( rec );

						// If the list is null, ret becomes false, but the record below is still
						// displayed and backed up.
						if( m_records != null )
							m_records.Add( rec );
						else
							ret = false;

						//if record is to be hidden do the onscreen work that eventually
						//will be printed without displaying the underlying window
						if( bHideRecord )
							rec.Display( bHideRecord );
						else
						{
							// A visible non-constant-data record goes through Reformat(true); a
							// constant-data record is only displayed.
							if (rec.IsConstantDataRecord() == false)
								rec.Reformat(true);
							else
								rec.Display();
						}

						rec.Backup();
					}
					else
						ret = false;
				}
			}
			else
				ret = false;

			return ret;
		}

		/// <summary>
		/// Records from the QMW_UPDATE, QMA_UPDATE and QMRecon databases become read-only in the
		/// editor. For any other database the read-only state is left untouched.
		/// </summary>
		public void SetRecordReviewMode( CatRecord rec )
		{
			if( rec.DatabaseID == Db.Type.QMW_UPDATE
				|| rec.DatabaseID == Db.Type.QMA_UPDATE
				|| rec.DatabaseID == Db.Type.QMRecon )
			{
				rec.EditorReadOnly = true;
			}
		}

		/// <summary>
		/// creates a new record from XML data
		/// </summary>
		public CatRecord CreateBibRecordFromXMLData( Db.Type type, string sXMLData, string sFormat )
		{
			// If sFormat is not the name of a RecordMediaType (matched ignoring case), the parse
			// exception is swallowed and media type 0 is used.
			Utility.RecordMediaType mediaType = 0;
			try
			{
				mediaType = (Utility.RecordMediaType)Enum.Parse(typeof(Utility.RecordMediaType), sFormat, true);
			}
			catch( Exception )
			{
			}

			CatRecord ret = null;
			// Only SaveFile_Bib and CD_Bib produce a record; any other type returns null. The
			// result is neither initialized nor added to m_records.
			switch( type )
			{
				case Db.Type.SaveFile_Bib:
					ret = new BibSFLocalRecord( m_mainWnd, this, mediaType );
					break;
				case Db.Type.CD_Bib:
					ret = new BibCDLocalRecord( m_mainWnd, this, mediaType );
					break;
			}

			if( ret != null )
				ret.LoadFromString( sXMLData );

			return ret;
		}

		
		/// <summary>
		/// creates new Authority record from XML data
		/// </summary>
		public CatRecord CreateAuthRecordFromXMLData( Db.Type type, string sXMLData )
		{
			// Only SaveFile_Auth and CD_Auth produce a record, with the media type fixed to
			// Authorities. Other types return null, and nothing is added to m_records.
			CatRecord ret = null;
			switch( type )
			{
				case Db.Type.SaveFile_Auth:
					ret = new AuthSFLocalRecord( m_mainWnd, this, Utility.RecordMediaType.Authorities );
					break;
				case Db.Type.CD_Auth:
					ret = new AuthCDLocalRecord( m_mainWnd, this, Utility.RecordMediaType.Authorities );
					break;				
			}

			if( ret != null )
				ret.LoadFromString( sXMLData );

			return ret;
		}

		public bool AddRecordFromFile( string sFilename )
		{
			bool ret = true;

			// A null name returns true without creating anything.
			if( sFilename == null ) return ret;

			MarcRecord rec = null;
			// The text after the last backslash decides the kind. A name starting with lowercase
			// "auth", such as auth12.xml, becomes an authority record; anything else becomes a
			// books bibliographic record. With no backslash, LastIndexOf gives -1 and Substring(0)
			// keeps the whole name.
			int pos = sFilename.LastIndexOf( "\\" );
			string fn = sFilename.Substring( pos + 1 );
			if( fn != null && fn.StartsWith( "auth" ) )
				rec = new AuthOnlineRecord( m_mainWnd, this, Utility.RecordMediaType.Authorities );
			else
				rec = new BibWCOnlineRecord( m_mainWnd, this, Utility.RecordMediaType.Books_and_Mixed_Material );

			rec.RightToLeftEditing = m_bRightToLeftEditing;

			rec.CreateEditor( m_ci );
			InitRecord( rec );
			rec.Load( sFilename );
			// The field list is built from the loaded data before the editor fields are filled
			// from it.
			rec.CreateFieldList();

			rec.SetEditorFields();
			// When the list is missing, the record is neither added nor displayed, and false is
			// returned.
			if( m_records != null )
			{
				m_records.Add( rec );			
				rec.Display();
			}
			else
				ret = false;

			return ret;
		}

		/// <summary>
		/// Builds a bibliographic record from a CDFRecType. With bDisplay false, no editor is
		/// created and the record is not shown or added to m_records; ConvertRecord uses it this
		/// way.
		/// </summary>
		private BibRecord AddWorldCatRecord( ConnexionUISchema.CDFRecType CDFRec, bool bDisplay )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec( CDFRec );
			BibRecord rec = new BibWCOnlineRecord( m_mainWnd, this, type );
			if( bDisplay )
				rec.CreateEditor( m_ci );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			// After the schema fields come the 049 field, the call number field, and the holdings
			// and ingest status taken from CDFRec, in that order.
			rec.Fill049Field();
			rec.AddCallNumberField();
			rec.AddHoldingsInfo( CDFRec );
			rec.AddIngestIndexingStatus( CDFRec );
			if( bDisplay )
			{
				rec.SetEditorFields();
				if( m_records != null )
					m_records.Add( rec );				
				rec.Display();
			}

			return rec;
		}
		
		/// <summary>
		/// Authority counterpart for CDFRecType3, following the same rules about display and
		/// tracking.
		/// </summary>
		private AuthRecord AddAuthRecord( ConnexionUISchema.CDFRecType3 CDFRec, bool bDisplay )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec3( CDFRec );
			AuthRecord rec = new AuthOnlineRecord( m_mainWnd, this, type );
			if( bDisplay )
				rec.CreateEditor( m_ci );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			rec.Fill049Field();
			rec.AddCallNumberField();
			if( bDisplay )
			{
				rec.SetEditorFields();
				if( m_records != null )
					m_records.Add( rec );				
				rec.Display();
			}
			
			return rec;
		}

		/// <summary>
		/// Save-file authority counterpart for CDFRecType4, following the same rules about display
		/// and tracking.
		/// </summary>
		private AuthRecord AddAuthSaveFileRecord( ConnexionUISchema.CDFRecType4 CDFRec, bool bDisplay )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec4( CDFRec );
			AuthRecord rec = new AuthSFOnlineRecord( m_mainWnd, this, type );
			if( bDisplay )
				rec.CreateEditor( m_ci );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			rec.Fill049Field();
			rec.AddCallNumberField();
			if( bDisplay )
			{
				rec.SetEditorFields();
				if( m_records != null )
					m_records.Add( rec );				
				rec.Display();
			}
			
			return rec;
		}

		/// <summary>
		/// Constant-data authority counterpart for CDFRecType5. When it is shown, the replaced date
		/// is hidden before display.
		/// </summary>
		private AuthRecord AddAuthCDRecord( ConnexionUISchema.CDFRecType5 CDFRec, bool bDisplay )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec5( CDFRec );
			AuthRecord rec = new AuthCDOnlineRecord( m_mainWnd, this, type );
			if( bDisplay )
				rec.CreateEditor( m_ci );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			rec.Fill049Field();
			rec.AddCallNumberField();
			if( bDisplay )
			{
				rec.SetEditorFields();
				rec.HideReplacedDate();
				if( m_records != null )
					m_records.Add( rec );				
				rec.Display();
			}

			return rec;
		}

		/// <summary>
		/// Opens a save-file bibliographic record, unless the last active bibliographic window
		/// already shows the same save-file slot with unsaved changes. In that case the existing
		/// window is brought forward and null is returned, so that window's edits are not
		/// overwritten.
		/// </summary>
		private BibRecord AddBibSaveFileRecord( ConnexionUISchema.CDFRecType1 CDFRec, bool bDisplay )
		{	
			// The slot string must parse as an integer, or Int32.Parse throws.
			int nSavefileNum = Int32.Parse( CDFRec.Admin.SaveFile.Slot );
			CatRecord active = LastActiveBibRecord;	
			BibRecord rec = null;
			bool bOpenNewRecord = true;
			if( active != null && active.IsSavefileRecord()
				&& active.SavefileNumber == nSavefileNum
				&& active.Modified == true )
			{
				bOpenNewRecord = false;
			}
			
			if( bOpenNewRecord )
			{
				Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec1( CDFRec );
				rec = new BibSFOnlineRecord( m_mainWnd, this, type );
				if( bDisplay )
					rec.CreateEditor( m_ci );
				InitRecord( rec );
				rec.CreateFieldList( CDFRec );
				// Empty variable fields are dropped before the call number and holdings are added.
				rec.RemoveEmptyVarFields();
				rec.AddCallNumberField();
				rec.AddHoldingsInfo( CDFRec );
				if( bDisplay )
				{
					rec.SetEditorFields();
					rec.SetEditorSavefileNumber();
					rec.SetEditorLockedStatus();
					if( m_records != null )
						m_records.Add( rec );				
					rec.Display();
				}
			}
			else
				active.ActivateRecord();

			return rec;
		}

		/// <summary>
		/// Constant-data bibliographic record from CDFRecType2. The workflow status is set before
		/// the fields are built; when shown, the VELTARIX number and replaced date are hidden.
		/// </summary>
		private BibCDRecord AddBibCDRecord( ConnexionUISchema.CDFRecType2 CDFRec, bool bDisplay )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec2( CDFRec );
			BibCDRecord rec = new BibCDOnlineRecord( m_mainWnd, this, type );
			if( bDisplay )
				rec.CreateEditor( m_ci );
			InitRecord( rec );
			rec.WorkflowStatus = Utility.WorkflowStatus.CurrentBibliographicRecord;
			rec.CreateFieldList( CDFRec );
			if( bDisplay )
			{
				rec.SetEditorFields();
				rec.HideVELTARIXNumber();
				rec.HideReplacedDate();
				if( m_records != null )
					m_records.Add( rec );				
				rec.Display();
			}
			
			return rec;
		}

		/// <summary>
		/// Turns a schema object into a record without showing or tracking it. The switch uses the
		/// simple runtime type name. For each of the six CDF types, all four item collections must
		/// be non-null or the result stays null; an unrecognized type also gives null.
		/// </summary>
		public CatRecord ConvertRecord( object obj )
		{
			CatRecord rec = null;
			if( obj != null )
			{
				Type type = obj.GetType();
				if( type != null )
				{
					switch( type.Name )
					{
						case "CDFRecType":
							if( obj != null
								&& ((ConnexionUISchema.CDFRecType)obj).Items != null
								&& ((ConnexionUISchema.CDFRecType)obj).Items1 != null
								&& ((ConnexionUISchema.CDFRecType)obj).Items1ElementName != null
								&& ((ConnexionUISchema.CDFRecType)obj).ItemsElementName != null )
							{
								rec = AddWorldCatRecord( (ConnexionUISchema.CDFRecType)obj, false );										
							}
							break;
						case "CDFRecType1":
							if( obj != null
								&& ((ConnexionUISchema.CDFRecType1)obj).Items != null
								&& ((ConnexionUISchema.CDFRecType1)obj).Items1 != null
								&& ((ConnexionUISchema.CDFRecType1)obj).Items1ElementName != null
								&& ((ConnexionUISchema.CDFRecType1)obj).ItemsElementName != null )
							{
								// This can still be null when a matching modified save-file window
								// is open (see AddBibSaveFileRecord).
								rec = AddBibSaveFileRecord( (ConnexionUISchema.CDFRecType1)obj, false );										
							}
							break;
						case "CDFRecType2":
							if( obj != null
								&& ((ConnexionUISchema.CDFRecType2)obj).Items != null
								&& ((ConnexionUISchema.CDFRecType2)obj).Items1 != null
								&& ((ConnexionUISchema.CDFRecType2)obj).Items1ElementName != null
								&& ((ConnexionUISchema.CDFRecType2)obj).ItemsElementName != null )
							{
								rec = AddBibCDRecord( (ConnexionUISchema.CDFRecType2)obj, false );
							}
							break;
						case "CDFRecType3":
							if( obj != null
								&& ((ConnexionUISchema.CDFRecType3)obj).Items != null
								&& ((ConnexionUISchema.CDFRecType3)obj).Items1 != null
								&& ((ConnexionUISchema.CDFRecType3)obj).Items1ElementName != null
								&& ((ConnexionUISchema.CDFRecType3)obj).ItemsElementName != null )
							{
								rec = AddAuthRecord( (ConnexionUISchema.CDFRecType3)obj, false );
							}
							break;
						case "CDFRecType4":
							if( obj != null
								&& ((ConnexionUISchema.CDFRecType4)obj).Items != null
								&& ((ConnexionUISchema.CDFRecType4)obj).Items1 != null
								&& ((ConnexionUISchema.CDFRecType4)obj).Items1ElementName != null
								&& ((ConnexionUISchema.CDFRecType4)obj).ItemsElementName != null )
							{
								rec = AddAuthSaveFileRecord( (ConnexionUISchema.CDFRecType4)obj, false );
							}
							break;
						case "CDFRecType5":
							if( obj != null
								&& ((ConnexionUISchema.CDFRecType5)obj).Items != null
								&& ((ConnexionUISchema.CDFRecType5)obj).Items1 != null
								&& ((ConnexionUISchema.CDFRecType5)obj).Items1ElementName != null
								&& ((ConnexionUISchema.CDFRecType5)obj).ItemsElementName != null )
							{
								rec = AddAuthCDRecord( (ConnexionUISchema.CDFRecType5)obj, false );
							}
							break;
					}
				}
			}

			// Only a record that was actually built gets GetNewScheamNodes.
			if( rec != null )
				rec.GetNewScheamNodes();

			return rec;
		}

        /// <summary>
        /// Creates a workform from a template file. The media type picks a local save-file
        /// bibliographic or authority record, and any other type returns null. A non-null sMyStatus
        /// overrides the record status. The record is returned even if closing other windows was
        /// canceled, but then it is not added, displayed or backed up.
        /// </summary>
        public MarcRecord AddWorkform(Utility.RecordMediaType type, string sFilename, bool bPinned, bool bDisplay, string sMyStatus)
        {
            MarcRecord rec = null;

            switch (type)
            {
                case Utility.RecordMediaType.Books_and_Mixed_Material:
                case Utility.RecordMediaType.Computer_Files:
                case Utility.RecordMediaType.Maps:
                case Utility.RecordMediaType.Music:
                case Utility.RecordMediaType.SoundRecordings:
                case Utility.RecordMediaType.Continuing_Resources:
                case Utility.RecordMediaType.Visual_Materials:
                case Utility.RecordMediaType.Mixed_Materials:
                case Utility.RecordMediaType.ConstantData:
                    rec = new BibSFLocalRecord(m_mainWnd, this, type);
                    if (rec != null && sMyStatus != null)
                        rec.MyStatus = sMyStatus;
                    break;

                case Utility.RecordMediaType.Authorities:
                case Utility.RecordMediaType.SubjectAuthorities:
                    rec = new AuthSFLocalRecord(m_mainWnd, this, type);
                    if (rec != null && sMyStatus != null)
                        rec.MyStatus = sMyStatus;                   
                    break;
            }

			if( rec != null )
			{
				rec.RightToLeftEditing = m_bRightToLeftEditing;
				rec.CreateEditor( m_ci );
				InitWorkform( rec );
				// SourceStatus is set before loading. FillLocalInfo then gets the RDA bib or auth
				// workform option according to the type.
				rec.SourceStatus = Utility.SourceStatus.Workform;
				rec.LoadFromFile( sFilename );
				if( type != Utility.RecordMediaType.Authorities 
					&& type != Utility.RecordMediaType.SubjectAuthorities )
				{
					rec.FillLocalInfo( m_Options.RDAUseWorkformsBib );
				}
				else
					rec.FillLocalInfo( m_Options.RDAUseWorkformsAuth );
					
				// Paired vernacular fields are added only for bibliographic types, and only when
				// the option is on.
				if( m_bWorkformIncludePairedFields 
					&& type != Utility.RecordMediaType.Authorities 
					&& type != Utility.RecordMediaType.SubjectAuthorities )
				{
					rec.AddWorkformVernacularFields();
				}

				rec.SetEditorFields();	
				rec.SetWorkformTitle();
				// Pinning is set before other windows are closed, so this record is already
				// protected from later CloseUnpinnedRecords calls.
				rec.Pinned = bPinned;
				
				CloseUnpinnedRecords( rec );
				if( !m_bCloseWindowsCanceled )
				{
					if( m_records != null )
						m_records.Add( rec );				
					if( bDisplay )
						rec.Display();
					rec.Backup();
				}
			}

			return rec;
		}

		/// <summary>
		/// Variant that reports success. The status comes from the default-status flags rather than
		/// an argument, and the record is always displayed. Returns false for an unknown type or a
		/// canceled close; it also returns false when the list is missing, although the record is
		/// still displayed.
		/// </summary>
		public bool AddWorkform(Utility.RecordMediaType type, string sFilename, Db.Type dbType)
		{
			bool ret = true;

            MarcRecord rec = null;

            switch (type)
            {
                case Utility.RecordMediaType.Books_and_Mixed_Material:
                case Utility.RecordMediaType.Computer_Files:
                case Utility.RecordMediaType.Maps:
                case Utility.RecordMediaType.Music:
                case Utility.RecordMediaType.SoundRecordings:
                case Utility.RecordMediaType.Continuing_Resources:
                case Utility.RecordMediaType.Visual_Materials:
                case Utility.RecordMediaType.Mixed_Materials:
                case Utility.RecordMediaType.ConstantData:
                    rec = new BibSFLocalRecord(m_mainWnd, this, type);
                    if (rec != null && m_bUseDefaultBibMyStatus)
                        rec.MyStatus = m_sDefaultBibMyStatus;
                    break;

                case Utility.RecordMediaType.Authorities:
                case Utility.RecordMediaType.SubjectAuthorities:
                    rec = new AuthSFLocalRecord(m_mainWnd, this, type);
                    if (rec != null  && m_bUseDefaultAuthMyStatus)
                        rec.MyStatus = m_sDefaultAuthMyStatus;             
                    break;
            }

			if( rec != null )
			{
				rec.RightToLeftEditing = m_bRightToLeftEditing;
				rec.CreateEditor( m_ci );
				InitWorkform( rec );
				rec.SourceStatus = Utility.SourceStatus.Workform;
				rec.LoadFromFile( sFilename );
				if( type != Utility.RecordMediaType.Authorities 
					&& type != Utility.RecordMediaType.SubjectAuthorities )
				{
					rec.FillLocalInfo( m_Options.RDAUseWorkformsBib );
				}
				else
					rec.FillLocalInfo( m_Options.RDAUseWorkformsAuth );
					
				if( m_bWorkformIncludePairedFields 
					&& type != Utility.RecordMediaType.Authorities 
					&& type != Utility.RecordMediaType.SubjectAuthorities )
				{
					rec.AddWorkformVernacularFields();
				}

				rec.SetEditorFields();	
				rec.SetWorkformTitle();

				CloseUnpinnedRecords( rec );
				if( !m_bCloseWindowsCanceled )
				{
					if( m_records != null )
						m_records.Add( rec );
					else
						ret = false;
					rec.Display();
					rec.Backup();
				}
				else
					ret = false;
			}
			else
				ret = false;

			return ret;
		}

		/// <summary>
		/// Returns -1 rather than 0 when the list does not exist.
		/// </summary>
		public int RecordCount
		{
			get
			{
				int count = -1;
				if( m_records != null )
					count = m_records.Count;
				return count;
			}
		}

		public string HoldingLibrary 
		{
			get { return m_sHoldingLibrary; }
			set { m_sHoldingLibrary = value; }
		}

		public string InstSymbol
		{
			get { return m_sInstSymbol; }
			set { m_sInstSymbol = value; }
		}

        public string NUCSymbol
        {
            get { return m_sNUCSymbol; }
            set { m_sNUCSymbol = value; }
        }

		public string DefClassScheme
		{
			get { return m_sDefClassScheme; }
			set { m_sDefClassScheme = value; }
		}

		public bool EditorFieldShowAllLines
		{
			get { return m_bEditorFieldShowAllLines; }
			set { m_bEditorFieldShowAllLines = value; }
		}

		public string FontName
		{
			get { return m_sFontName; }
			set { m_sFontName = value; }
		}

		public int FontSize
		{
			get { return m_nFontSize; } 
			set { m_nFontSize = value; }
		}

		public string BibWinColor
		{
			get { return m_sBibWinColor; }
			set { m_sBibWinColor = value; }
		}

		public string BibTextColor
		{
			get { return m_sBibTextColor; }
			set { m_sBibTextColor = value; }
		}

		public string BibFieldColor
		{
			get { return  m_sBibFieldColor; }
			set { m_sBibFieldColor = value; }
		}

		public string AuthWinColor
		{
			get { return m_sAuthWinColor; }
			set { m_sAuthWinColor = value; }
		}

		public string AuthTextColor
		{
			get { return m_sAuthTextColor; }
			set { m_sAuthTextColor = value; }

		}
		
		public string AuthFieldColor
		{
			get { return m_sAuthFieldColor; }
			set { m_sAuthFieldColor = value; }
		}

		/// <summary>
		/// These receivers are write-only here and reach records only through InitRecord or
		/// InitWorkform, so records already open keep the receiver they were given.
		/// </summary>
		public MacroEventReceiver MacroEvent
		{
			set { m_macroEvent = value; }
		}

        public LinkEventReceiver LinkEvent
        {
            set { m_LinkEvent = value; }
        }

		public ForwardKeyEvent ForwardKey
		{
			set { m_ForwardKeyEvent = value; }
		}
			
		public InsertKeyEventReceiver InsertKeyEvent
		{
			set { m_InsertKeyEvent = value; }
		}

		public WindowClosingEventReceiver ChildClosingEvent
		{
			set { m_ChildWindowClosingEvent = value; }
		}

        public WindowActivationEventReceiver WindowActivateEvent
        {
            set { m_WindowActivationEvent = value; }
        }

        public ContextMenuEventReceiver ContextMenuEvent
        {
            set { m_ContextMenuEvent = value; }
        }

		public DigitalContentEventReceiver DigitalContentEvent
		{
			set { m_DigitalContentEvent = value; }
		}
		
		public string FieldHelpPath
		{
			get { return m_sFieldHelpPath; }
			set { m_sFieldHelpPath = value; }
		}

		public string DefaultBibMyStatus
		{
			get { return m_sDefaultBibMyStatus; }
			set { m_sDefaultBibMyStatus = value; }
		}
		
		public bool UseDefaultBibMyStatus
		{
			get { return m_bUseDefaultBibMyStatus; }
			set { m_bUseDefaultBibMyStatus = value; }
		}
		
		public string DefaultBibCDMyStatus
		{
			get { return m_sDefaultBibCDMyStatus; }
			set { m_sDefaultBibCDMyStatus = value; }
		}
		
		public bool UseDefaultBibCDMyStatus
		{
			get { return m_bUseDefaultBibCDMyStatus; }
			set { m_bUseDefaultBibCDMyStatus = value; }
		}
		
		public bool UseDefaultAuthMyStatus
		{
			get { return m_bUseDefaultAuthMyStatus; }
			set { m_bUseDefaultAuthMyStatus = value; }
		}

		public string DefaultAuthMyStatus
		{
			get { return m_sDefaultAuthMyStatus; }
			set { m_sDefaultAuthMyStatus = value; }
		}
		
		public bool UseDefaultAuthCDMyStatus
		{
			get { return m_bUseDefaultAuthCDMyStatus; }
			set { m_bUseDefaultAuthCDMyStatus = value; }
		}
		
		public string DefaultAuthCDMyStatus
		{
			get { return m_sDefaultAuthCDMyStatus; }
			set { m_sDefaultAuthCDMyStatus = value; }
		}

		/// <summary>
		/// Returns null for any index outside 0..Count-1, including negative values.
		/// </summary>
		public CatRecord GetRecordByIndex( int index )
		{
			CatRecord rec = null;
			if( m_records != null && index >= 0 && index < m_records.Count )
				rec = (CatRecord)m_records[index];
			return rec;
		}

		/// <summary>
		/// Finds the record whose editor is, by reference, the main form's active MDI child.
		/// Returns null when no child is active or the child is not a record editor. Editor data is
		/// not read back.
		/// </summary>
		public CatRecord GetActiveRecord()
		{
			CatRecord rec = null;
			if( m_mainWnd != null && m_records != null )
			{
				Form form = m_mainWnd.ActiveMdiChild;
				if( form != null )
				{
					bool bFound = false;
					for( int i = 0; i < m_records.Count && !bFound; i++ )
					{
						CatRecord thisRec = (CatRecord)m_records[i];							
						if( thisRec.editor == form )
						{
							rec = thisRec;
							bFound = true;
						}
					}
				}
			}
			return rec;
		}

		public CatRecord GetActiveRecordFromEditor()
		{
			return GetActiveRecordFromEditor( false );
		}

		/// <summary>
		/// Same lookup, followed by a refresh of the record from its editor. With bKeepEmptyFields
		/// false, empty variable and fixed fields are dropped after reading, so the returned record
		/// holds only filled fields.
		/// </summary>
		public CatRecord GetActiveRecordFromEditor( bool bKeepEmptyFields )
		{
			CatRecord ret = null;
			if( m_mainWnd != null )
			{
				Form form = m_mainWnd.ActiveMdiChild;
				if( form != null && m_records != null )
				{
					bool bFound = false;
					for( int i = 0; i < m_records.Count && !bFound; i++ )
					{
						CatRecord thisRec = (CatRecord)m_records[i];						
						if( thisRec.editor == form )
						{
							ret = thisRec;
							if( bKeepEmptyFields )
								ret.GetDataFromEditorWithEmptyFields();
							else
							{
								ret.GetDataFromEditor();
								ret.RemoveEmptyVarFields();
								ret.RemoveEmptyFixedFields();
							}

							bFound = true;
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Matches the given editor object instead of the active child, and always reads editor
		/// data and drops empty fields.
		/// </summary>
		public CatRecord GetActiveRecordFromEditor( object editor )
		{
			CatRecord rec = null;
			if( m_mainWnd != null && m_records != null )
			{
				bool bFound = false;
				for( int i = 0; i < m_records.Count && !bFound; i++ )
				{
					CatRecord thisRec = (CatRecord)m_records[i];						
					if( thisRec.editor == editor )
					{
						rec = thisRec;
						rec.GetDataFromEditor();
						rec.RemoveEmptyVarFields();
						rec.RemoveEmptyFixedFields();
						bFound = true;
					}
				}
			}
			return rec;
		}

		/// <summary>
		/// Lookup only, with no editor read. A null editor gives null.
		/// </summary>
		public CatRecord GetActiveRecord( object editor )
		{
			CatRecord rec = null;
			if( editor != null && m_records != null )
			{
				bool bFound = false;
				for( int i = 0; i < m_records.Count && !bFound; i++ )
				{
					CatRecord thisRec = (CatRecord)m_records[i];						
					if( thisRec.editor != null && thisRec.editor == editor )
					{
						rec = thisRec;
						bFound = true;
					}
				}
			}
			return rec;
		}

		/// <summary>
		/// Maps the stored integer option to a view type: 0 gives None, 1 gives Both and 2 gives
		/// First. Any other value, for example 5, gives Error.
		/// </summary>
		public void SetFixedEditorViewTypes( int nFixedEditorViewTypes )
		{
			switch( nFixedEditorViewTypes )
			{
				case 0:
					m_FixedEditorViewType = FixedEditorViewTypes.None;
					break;
				case 1:
					m_FixedEditorViewType  =FixedEditorViewTypes.Both;
					break;
				case 2:
					m_FixedEditorViewType = FixedEditorViewTypes.First;
					break;
				default:
					m_FixedEditorViewType = FixedEditorViewTypes.Error;
					break;
			}
		}

		public FixedEditorViewTypes GetFixedEditorViewType()
		{
			return m_FixedEditorViewType;
		}

		public Keymaps keymaps
		{
			get { return m_keymaps; }
			set { m_keymaps = value; }
		}

		/// <summary>
		/// With a null rec, falls back to the active record; returns null if there is none.
		/// </summary>
		public object GetActiveSchemaRecord( CatRecord rec )
		{	
			object obj = null;
			if( rec == null )
				rec = GetActiveRecord();
			if( rec != null )
				obj = rec.GetSchemaObject();
			return obj;
		}

		public object GetActiveSchemaRecord()
		{	
			object obj = null;
			CatRecord rec = GetActiveRecord();
			if( rec != null )
				obj = rec.GetSchemaObject();
			return obj;
		}

		/// <summary>
		/// Returns the schema object only when the active record is bibliographic; otherwise it
		/// returns null.
		/// </summary>
		public ConnexionUISchema.CDFRecType GetActiveWCSchemaRecord()
		{
			ConnexionUISchema.CDFRecType CDFRec = null;
			CatRecord rec = GetActiveRecord();
			if( rec != null
				&& rec.IsBibRecord() )
			{
				CDFRec = rec.GetSchemaCDFRec();
			}
			return CDFRec;
		}

		/// <summary>
		/// By default, reads the current editor data before building the schema object.
		/// </summary>
		public object GetSchemaObjectFromCatRecord( CatRecord rec )
		{
			return GetSchemaObjectFromCatRecord( rec, true );
		}

		public object GetSchemaObjectFromCatRecord( CatRecord rec, bool bGetDataFromEditor )
		{
			object obj = null;
			if( rec != null )
				obj = rec.GetSchemaObject( bGetDataFromEditor );
			return obj;
		}

		/// <summary>
		/// Closes through Close(false) and disposes the record. Returns false when rec is not in
		/// the list. Unlike RemoveRecordFromList, it does not itself take the entry out of
		/// m_records.
		/// </summary>
		public bool RemoveRecord( CatRecord rec )
		{
			bool ret = false;
			if( m_records != null && m_records.IndexOf( rec ) > -1 )
			{
				rec.Close( false );
				rec.Dispose();
				rec = null;
				ret = true;
				System.GC.Collect();
			}
			return ret;
		}

		/// <summary>
		/// Closes without a save prompt and calls the record's own RemoveRecord; false when rec is
		/// not tracked.
		/// </summary>
		public bool RemoveRecordNoSavedPrompt( CatRecord rec )
		{
			bool ret = false;
			if( m_records != null && m_records.IndexOf( rec ) > -1 )
			{
				rec.CloseNoPrompt();
				rec.RemoveRecord();
				System.GC.Collect();
				ret = true;
			}
			return ret;
		}


		/// <summary>
		/// Removes the entry from m_records first, then closes without a prompt and disposes.
		/// </summary>
		public bool RemoveRecordFromList( CatRecord rec )
		{
			bool ret = false;
			if( m_records != null && m_records.IndexOf( rec ) > -1 )
			{
				m_records.Remove( rec );
				rec.CloseNoPrompt();				
				rec.Dispose();
				rec = null;
				ret = true;
				System.GC.Collect();
			}
			return ret;
		}

		/// <summary>
		/// Puts newRec's content on screen in place of oldRec and returns the record now shown.
		/// Same-type pairs, local save-file records, and local pairs where neither side has a
		/// VELTARIX number are updated in place, and oldRec is returned. Otherwise newRec takes
		/// over oldRec's editor, list state and statuses, replaces it in m_records, and is
		/// returned. A null argument returns oldRec untouched.
		/// </summary>
		public CatRecord ReplaceRecord( CatRecord oldRec, CatRecord newRec )
		{
			CatRecord rec = oldRec;
			if( oldRec != null && newRec != null )
			{
				// Always 0, so Redisplay starts at the top; RestoreRememberedPosition then moves
				// to the saved spot.
				int nLine = 0;
				bool bOldIsSavefile = oldRec.IsSavefileRecord();
				bool bNewIsSavefile = newRec.IsSavefileRecord();
				Db.Type dbType = oldRec.DatabaseID;
				// Holds true when oldRec is not online. It decides whether the database id is put
				// back after an in-place replace, and whether the save-file and lock updates below
				// are skipped.
				bool bOnline = !oldRec.IsOnline();

				//search lists - replace in place except original list coming in 
				//was a derived record (bib of widget). In that case need to fall out and
				//create a new record not a replace record
				if( oldRec.GetType() == newRec.GetType()
					|| ( !oldRec.IsOnline() && oldRec.SavefileNumber > 0 )
					|| ( !oldRec.IsOnline() && oldRec.GetVELTARIXNumber() == -1 && newRec.GetVELTARIXNumber() == -1 ) )
				{	
					// For a record that was not online, the database id captured before Replace is
					// restored afterwards.
					oldRec.Replace( newRec );	
					if( bOnline )
						oldRec.DatabaseID = dbType;
					oldRec.SetHeader();
					oldRec.SetEditorFields();
					oldRec.SetEditorTypeCategory();

					// The save-file number carries over either way. For example, old 0 and new 7
					// gives the old record 7; old 3 and new 7 gives the new record 3.
					if( oldRec.SavefileNumber == 0 )
						oldRec.SavefileNumber = newRec.SavefileNumber;
					else
						newRec.SavefileNumber = oldRec.SavefileNumber;
				}
				else //derived record - searched in record so create new record and replace it everywhere
				{	
					if( oldRec != null && newRec != null  )
					{
						// newRec reuses the same window, so no new editor is created for it.
						newRec.editor = oldRec.editor;
						newRec.RecordManager = oldRec.RecordManager;
						newRec.PrevHitListType = oldRec.HitListType;
						newRec.HitListIndex = oldRec.HitListIndex;
						newRec.ListIndex = oldRec.ListIndex;
						newRec.ListTotal = oldRec.ListTotal;
						newRec.DeleteHoldingsStatus = oldRec.DeleteHoldingsStatus;
						newRec.ExportStatus = oldRec.ExportStatus;
						newRec.LabelStatus = oldRec.LabelStatus;
						newRec.ProduceStatus = oldRec.ProduceStatus;
						newRec.UpdateHoldingsStatus = oldRec.UpdateHoldingsStatus;
						newRec.ReplaceStatus = oldRec.ReplaceStatus;
						newRec.ReportErrorStatus = oldRec.ReportErrorStatus;
						newRec.ValidateStatus = oldRec.ValidateStatus;
						newRec.SetHeader();
						InitRecord( newRec );
						newRec.SetEditorFields();
						// The swap happens only when oldRec was tracked. It is taken off the
						// recent-window lists and m_records, and newRec is appended at the end.
						if( m_records.IndexOf( oldRec ) != -1 )
						{
							RemoveFromActiveList( oldRec );
							m_records.Remove( oldRec );
							oldRec.RemoveRecord();
							m_records.Add( newRec );
						}

						//old code to fix the fact that updating an
						//existing online record from a master does not recalc
						//the checksum
						newRec.Modified = false;

					}
					rec = newRec;
				}
				// This block runs only when oldRec was online.
				if( !bOnline )
				{
					// When an old save-file record is replaced by one that is not a save-file
					// record, the save-file info is hidden.
					if( bOldIsSavefile && !bNewIsSavefile )
					{
						rec.HideSaveFileInfo();
					}
					bool bIsNew = rec.IsNew();
					if( !bIsNew )
						rec.SourceStatus = Utility.SourceStatus.NotNew;

					if( bNewIsSavefile )
						rec.SetEditorSavefileNumber();

					rec.SetEditorLockedStatus();
				}
				
				// These final steps run for both the in-place and the swap branch.
				SetRecordReviewMode( rec );
				rec.SetFixedEditorMode( (int)m_FixedEditorViewType );
				rec.Redisplay( nLine  );
				rec.RestoreRememberedPosition();
			}

			return rec;
		}	

		/// <summary>
		/// Builds a record for each of the six CDF types by type name, without an editor and
		/// without tracking. Unlike ConvertRecord, it does not check the item collections, and the
		/// default-status rules below apply.
		/// </summary>
		public CatRecord CreateRecord( object obj )
		{
			CatRecord rec = null;
			if( obj != null )
			{
				Type type = obj.GetType();
				if( type != null )
				{
					switch( type.Name )
					{
						case "CDFRecType":
							rec = CreateWorldCatRecord( (ConnexionUISchema.CDFRecType)obj );
							break;
						case "CDFRecType1":
							rec = CreateBibSaveFileRecord( (ConnexionUISchema.CDFRecType1)obj );
							break;
						case "CDFRecType2":
							rec = CreateBibCDRecord( (ConnexionUISchema.CDFRecType2)obj );
							break;
						case "CDFRecType3":
							rec = CreateAuthRecord( (ConnexionUISchema.CDFRecType3)obj );
							break;
						case "CDFRecType4":
							rec = CreateAuthSaveFileRecord( (ConnexionUISchema.CDFRecType4)obj );
							break;
						case "CDFRecType5":
							rec = CreateAuthCDRecord( (ConnexionUISchema.CDFRecType5)obj );
							break;
					}
				}
			}
			return rec;
		}

		public CatRecord ReplaceActiveRecord( object obj, int nDatabaseId )
		{
			return ReplaceActiveRecord( obj, null, nDatabaseId );
		}

		/// <summary>
		/// Returns oldRec unchanged when obj is null or no record could be built. With no oldRec
		/// and no active record, the new undisplayed record is returned.
		/// </summary>
		public CatRecord ReplaceActiveRecord( object obj, CatRecord oldRec, int nDatabaseId )
		{
			CatRecord ret = oldRec;
			if( obj != null )
			{
				CatRecord newRec = CreateRecord( obj );
				if( newRec != null )
				{
					if (oldRec == null)
						oldRec = GetActiveRecord();

					//basically will now reinitialize a record with the new object and reset
					//the editor. Need to always do this 	
					//for both master to online as well as local to online
					if( oldRec != null )
					{
						//needs to be reset in case we're bringing down again
						oldRec.PrevHitListType = -1;

						// ReplaceRecord may return a different object than oldRec, so the
						// unpinned-window close is run for the record it returns. oldRec's
						// PrevHitListType was reset to -1 just before, so an in-place replace does
						// not match hit lists through an old value.
						ret = ReplaceRecord( oldRec, newRec );
						newRec = ret;

						CloseUnpinnedRecords( newRec );
					}
					else
						ret = newRec;
				}
			}
			return ret;
		}

        //factored these methods out for general use from MainForm class
		private BibRecord CreateWorldCatRecord( ConnexionUISchema.CDFRecType CDFRec )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec( CDFRec );
			BibRecord rec = new BibWCOnlineRecord( m_mainWnd, this, type );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			// The default is applied when the status is null or a single space, whatever the flag
			// says; an empty string is replaced only when the flag is set. With the flag off, ""
			// stays "" but " " becomes the default.
			if( (m_bUseDefaultBibMyStatus && rec.MyStatus == "") 
				|| rec.MyStatus == null || rec.MyStatus == " " )
			{
				rec.MyStatus = m_sDefaultBibMyStatus;
			}
			rec.AddHoldingsInfo( CDFRec );
			return rec;
		}
		
		private BibRecord CreateBibSaveFileRecord( ConnexionUISchema.CDFRecType1 CDFRec )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec1( CDFRec );
			BibRecord rec = new BibSFOnlineRecord( m_mainWnd, this, type );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			rec.RemoveEmptyVarFields();

			// Here all three empty forms are replaced only when the flag is set.
			if( m_bUseDefaultBibMyStatus )
			{
				if( rec.MyStatus == "" || rec.MyStatus == null || rec.MyStatus == " " )
					rec.MyStatus = m_sDefaultBibMyStatus;
			}

			return rec;
		}

		private BibCDRecord CreateBibCDRecord( ConnexionUISchema.CDFRecType2 CDFRec )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec2( CDFRec );
			BibCDRecord rec = new BibCDOnlineRecord( m_mainWnd, this, type );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );

			if( m_bUseDefaultBibCDMyStatus )
			{
				if( rec.MyStatus == "" || rec.MyStatus == null || rec.MyStatus == " " )
					rec.MyStatus = m_sDefaultBibCDMyStatus;
			}

			return rec;
		}

		private AuthRecord CreateAuthRecord( ConnexionUISchema.CDFRecType3 CDFRec )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec3( CDFRec );
			AuthRecord rec = new AuthOnlineRecord( m_mainWnd, this, type );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			rec.Fill049Field();
			rec.AddCallNumberField();

			// The authority default is applied to an empty, null or single-space status without
			// checking UseDefaultAuthMyStatus.
			if( rec.MyStatus == "" || rec.MyStatus == null || rec.MyStatus == " " )
				rec.MyStatus = m_sDefaultAuthMyStatus;

			return rec;
		}

		/// <summary>
		/// Loads the authority constant-data template for the workform type. Returns null when no
		/// file name is found. A relative name is prefixed with the exe path when one is set.
		/// </summary>
		public AuthCDRecord CreateAuthCDRecord( Utility.AuthorityWorkformTypes workformType )
		{
			AuthCDRecord rec = new AuthCDLocalRecord( m_mainWnd, this, Utility.RecordMediaType.Authorities );
			string sFilename = CatRecordUtil.GetXMLFilenameFromWorkformType( workformType, m_Options.RDAUseWorkformsAuth );
			if( sFilename != null )
			{
				if( m_sAppExePath != null )
					sFilename = m_sAppExePath + "/" + sFilename;

				rec.LoadFromFile( sFilename );
				rec.FillReplacedDateAndEnteredDate();

				if( m_bUseDefaultAuthCDMyStatus
					&& ( rec.MyStatus == "" || rec.MyStatus == null || rec.MyStatus == " " ) )
					rec.MyStatus = m_sDefaultAuthCDMyStatus;
			}
			else
				rec = null;
		
			return rec;
		}

		private AuthRecord CreateAuthSaveFileRecord( ConnexionUISchema.CDFRecType4 CDFRec )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec4( CDFRec );
			AuthRecord rec = new AuthSFOnlineRecord( m_mainWnd, this, type );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			rec.RemoveEmptyVarFields();
			if( rec.MyStatus == "" || rec.MyStatus == null || rec.MyStatus == " " )
				rec.MyStatus = m_sDefaultAuthMyStatus;
			return rec;
		}

		private AuthCDRecord CreateAuthCDRecord( ConnexionUISchema.CDFRecType5 CDFRec )
		{	
			Utility.RecordMediaType type = CatRecordUtil.GetRecordTypeFromCDFRec5( CDFRec );
			AuthCDRecord rec = new AuthCDOnlineRecord( m_mainWnd, this, type );
			InitRecord( rec );
			rec.CreateFieldList( CDFRec );
			rec.Fill049Field();
			rec.AddCallNumberField();
			if( rec.MyStatus == "" || rec.MyStatus == null || rec.MyStatus == " " )
				rec.MyStatus = m_sDefaultAuthMyStatus;
			return rec;
		}

		/// <summary>
		/// Constant-data bibliographic record from the media type's template. It also fills the
		/// replaced and entered dates, adds the 951 field, and adds paired fields when that option
		/// is on. Returns null when there is no template name.
		/// </summary>
		public BibCDRecord CreateBibCDRecord( Utility.RecordMediaType mediaType )
		{
			BibCDRecord rec = new BibCDLocalRecord( m_mainWnd, this, mediaType );
			string sFilename = CatRecordUtil.GetXMLFilenameFromType( mediaType, 
				m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth );
			if( sFilename != null )
			{
				if( m_sAppExePath != null )
					sFilename = m_sAppExePath + "/" + sFilename;
				rec.LoadFromFile( sFilename );
				rec.FillReplacedDateAndEnteredDate();
			    rec.Add951Field();
				if( m_bWorkformIncludePairedFields )
					rec.AddWorkformVernacularFields();
				if( m_bUseDefaultBibCDMyStatus
					&& ( rec.MyStatus == "" || rec.MyStatus == null || rec.MyStatus == " " ) )
					rec.MyStatus = m_sDefaultBibCDMyStatus;
			}
			else
				rec = null;

			return rec;
		}

		/// <summary>
		/// -1 means no hit list. Returns true only when both values are known and the current
		/// record's previous hit list equals the new record's hit list.
		/// </summary>
		private bool IsSameHitList( CatRecord currRec, CatRecord newRec )
		{
			bool ret = false;
			if( currRec.PrevHitListType > -1 
				&& newRec.HitListType > -1 
				&& currRec.PrevHitListType == newRec.HitListType )
			{
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// Closes each unpinned open record other than newRec when the two share a pin category,
		/// share a hit list, or come from the same database with save-file numbers above 0. For
		/// example, two unpinned records from save-file slots 2 and 5 of one database cause the
		/// older one to close.
		/// </summary>
		public void CloseUnpinnedRecords( CatRecord newRec )
		{
			m_bCloseWindowsCanceled = false;
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count && !m_bCloseWindowsCanceled; i++ )
				{
					CatRecord prevRec = (CatRecord)m_records[i];
					if( prevRec != null && !prevRec.Pinned && newRec != prevRec
						&& newRec != null )
					{
						UtilityLib.Utility.PinRecordCategory prevEnum =
							prevRec.GetPinCategory();
						UtilityLib.Utility.PinRecordCategory newEnum =
							newRec.GetPinCategory();
						bool bSameHitList = IsSameHitList( prevRec, newRec );
						if( prevEnum == newEnum 
							|| bSameHitList
							|| ( prevRec.DatabaseID == newRec.DatabaseID 
								  && prevRec.SavefileNumber > 0 
								  && newRec.SavefileNumber > 0 ) )
						{
							bool bClose = true;
							// Exception: with the same pin category, but only one of the two saved
							// locally, the older record is kept, even if a hit list or save-file
							// match also applied.
							if( prevRec.GetPinCategory() == newRec.GetPinCategory() 
								&& newRec.IsSavedLocally() != prevRec.IsSavedLocally() )
							{
								bClose = false;
							}
							if( bClose )
							{
								// Stepping i back expects the closed record to leave m_records, so
								// the next record is checked at the same index.
								prevRec.Close( false );
								i--;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Closes every unpinned open record in the given pin category, using the same index
		/// step-back as above.
		/// </summary>
		internal void CloseUnpinnedRecords( Utility.PinRecordCategory prc )
		{
			m_bCloseWindowsCanceled = false;
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count && !m_bCloseWindowsCanceled; i++ )
				{
					CatRecord prevRec = (CatRecord)m_records[i];
					if( prevRec != null && !prevRec.Pinned
						&& prevRec.GetPinCategory() == prc )
					{
						prevRec.Close( false );
						i--;
					}
				}
			}
		}

		/// <summary>
		/// Derives a new local record of the same media type from its template, copies transferable
		/// fields from oldrec, fills local info and marks it as derived. A subject authority is
		/// refused with a message. Returns true only when the record was added and shown.
		/// </summary>
		public bool DeriveNewRecord( CatRecord oldrec, bool bTransferFixedFields )
		{
			bool ret = false;						
			string[] abTransferVarFields = null;

			if( oldrec != null && m_records != null )
			{
				CatRecord rec = null;
				Utility.RecordMediaType newType = oldrec.GetRecordType();
				if( newType == Utility.RecordMediaType.Authorities )
				{
					rec = new AuthSFLocalRecord( m_mainWnd, this, newType );
					rec.CreateEditor( m_ci );
					((AuthRecord)rec).SetWorkformTitle();
					if( m_bUseDefaultAuthMyStatus )
						rec.MyStatus = m_sDefaultAuthMyStatus;
				}
				else if( newType == Utility.RecordMediaType.SubjectAuthorities )
				{
					string sMessage = Resources.LoadString( Resources.Type.eMessage, "strNoDeriveSubjectAuth" );
					MessageBox.Show( m_mainWnd, sMessage, MainAppName );
				}
				else
				{
					rec = new BibSFLocalRecord( m_mainWnd, this, newType );
					rec.CreateEditor( m_ci );
					((BibRecord)rec).SetWorkformTitle();
					if( m_bUseDefaultBibMyStatus )
						rec.MyStatus = m_sDefaultBibMyStatus;
				}

				if( rec != null )
				{
					InitWorkform( rec );
					string sFilename = CatRecordUtil.GetXMLFilenameFromType( newType,
						m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth );
					// Joined with a forward slash to the exe path, with no null check on the path.
					sFilename = m_sAppExePath + "/" + sFilename;
					rec.LoadFromFile( sFilename );

					rec.RemoveEmptyVarFields();
					// Empty template fields are removed first; oldrec then copies its transferable
					// fields into the new record.
					oldrec.CopyTransferableFields( rec, bTransferFixedFields, abTransferVarFields );		

					if( newType == Utility.RecordMediaType.Authorities )
						rec.FillLocalInfo( m_Options.RDAUseWorkformsAuth );
					else
						rec.FillLocalInfo( m_Options.RDAUseWorkformsBib );
					
					rec.SourceStatus = Utility.SourceStatus.DeriveRecord;
					rec.WasDerivedRecord = true;
					rec.SetEditorFields();
					
					CloseUnpinnedRecords( rec );
					if( !m_bCloseWindowsCanceled )
					{
						m_records.Add( rec );
						rec.Display();

						//old code to fix the fact that updating an
						//existing online record from a master does not recalc
						//the checksum
						rec.Modified = true;

						ret = true;
					}
				}
			}

			return ret;
		}

		public bool DeriveNewCDRecord(  CatRecord oldrec )
		{
			return DeriveNewCDRecord( oldrec, false );
		}

		/// <summary>
		/// Derives a constant-data record. The bibliographic branch sets the default status only
		/// when its flag is on, while the authority branch always sets DefaultAuthCDMyStatus. A
		/// record that is neither bibliographic nor authority returns false.
		/// </summary>
		public bool DeriveNewCDRecord( CatRecord oldrec, bool bTransferFixedFields )
		{
			bool ret = false;

			if( oldrec != null && m_records != null )
			{
				if( oldrec.IsBibRecord() )
				{
					string[] abTransferVarFields = null;

					Utility.RecordMediaType newType = oldrec.GetRecordType();

					BibCDRecord rec = new BibCDLocalRecord( m_mainWnd, this, newType );

					rec.CreateEditor( m_ci );
					InitWorkform( rec );
					string sFilename = CatRecordUtil.GetXMLFilenameFromType( newType, 
						m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth );
					sFilename = m_sAppExePath + "/" + sFilename;

					rec.LoadFromFile( sFilename );
					rec.RemoveEmptyVarFields();
					oldrec.CopyTransferableFields( rec, bTransferFixedFields, abTransferVarFields );		

					if( m_bUseDefaultBibCDMyStatus )
						rec.MyStatus = m_sDefaultBibCDMyStatus;

					rec.FillReplacedDateAndEnteredDate();
					rec.SetEditorFields();
					rec.HideVELTARIXNumber();
					rec.HideReplacedDate();
					rec.SourceStatus = Utility.SourceStatus.DeriveRecord;
					rec.WasDerivedRecord = true;

					CloseUnpinnedRecords( rec );
					if( !m_bCloseWindowsCanceled )
					{
						m_records.Add( rec );
						rec.Display();

						//old code to fix the fact that updating an
						//existing online record from a master does not recalc
						//the checksum
						rec.Modified = true;

						ret = true;
					}
				}
				else if( oldrec.IsAuthRecord() )
				{
					Utility.RecordMediaType newType = oldrec.GetRecordType();
					AuthCDRecord rec = new AuthCDLocalRecord( m_mainWnd, this, newType );
					rec.CreateEditor( m_ci );
					InitWorkform( rec );
					string sFilename = CatRecordUtil.GetXMLFilenameFromType( newType, 
						m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth );
					sFilename = m_sAppExePath + "/" + sFilename;
					rec.LoadFromFile( sFilename );
					rec.RemoveEmptyVarFields();
					oldrec.CopyTransferableFields( rec, bTransferFixedFields, null );						
					rec.MyStatus = m_sDefaultAuthCDMyStatus;
					rec.FillReplacedDateAndEnteredDate();
					rec.SetEditorFields();
					rec.HideVELTARIXNumber();
					rec.HideReplacedDate();
					rec.WasDerivedRecord = true;

					CloseUnpinnedRecords( rec );
					if( !m_bCloseWindowsCanceled )
					{
						m_records.Add( rec );
						rec.Display();

						//old code to fix the fact that updating an
						//existing online record from a master does not recalc
						//the checksum
						rec.Modified = true;

						ret = true;
					}
				}
			}

			return ret;
		}

		public DateTime VELTARIXLogonTime
		{
			get { return m_VELTARIXLogonTime; }
			set { m_VELTARIXLogonTime = value; }
		}

		/// <summary>
		/// Older name of VELTARIXLogonTime.
		/// </summary>
		public DateTime OCLCLogonTime
		{
			// Read-only; returns the same stored time as VELTARIXLogonTime.
			get { return m_VELTARIXLogonTime; }
		}

		/// <summary>
		/// Skips the call when the target is the constant-data record itself. The target window is
		/// activated after applying, whatever the result.
		/// </summary>
		public bool ApplyBibCD( BibRecord rec, BibCDRecord cdRec, Utility.ApplyConstantDataFields applyMethod )
		{
			bool ret = false;
			if( rec != null && rec != cdRec )
			{				
				ret = rec.ApplyBibCD( cdRec, applyMethod );
				rec.ActivateRecord();
			}

			return ret;
		}
		
		public bool ApplyAuthCD( AuthRecord rec, AuthCDRecord cdRec, 
			Utility.ApplyConstantDataFields applyMethod )
		{
			bool ret = false;
			if( rec != null && rec != cdRec )
			{				
				ret = rec.ApplyAuthCD( cdRec, applyMethod );
				rec.ActivateRecord();
			}

			return ret;
		}

		/// <summary>
		/// Recent-window list: the getter returns the last element. The setter moves a record to
		/// the end, so [A,B,C] with A assigned becomes [B,C,A] and the getter then returns A.
		/// </summary>
		public BibRecord LastActiveBibRecord
		{
			get
			{
				BibRecord rec = null;
				if( m_lActiveBibRecs != null && m_lActiveBibRecs.Count > 0 )
				{
					int count = m_lActiveBibRecs.Count;
					rec = (BibRecord)m_lActiveBibRecs[ count - 1 ];
				}
				return rec;
			}
			set
			{
				if( m_lActiveBibRecs == null )
					m_lActiveBibRecs = new ArrayList();

				int index = m_lActiveBibRecs.IndexOf( value );
				if( index > -1 )
					m_lActiveBibRecs.RemoveAt( index );

				m_lActiveBibRecs.Add( value );
			}
		}

		/// <summary>
		/// The same recent-window behavior for authority windows.
		/// </summary>
		public AuthRecord LastActiveAuthRecord
		{
			get
			{
				AuthRecord rec = null;
				if( m_lActiveAuthRecs != null && m_lActiveAuthRecs.Count > 0 )
				{
					int count = m_lActiveAuthRecs.Count;
					rec = (AuthRecord)m_lActiveAuthRecs[ count - 1 ];
				}
				return rec;
			}
			set
			{
				if( m_lActiveAuthRecs == null )
					m_lActiveAuthRecs = new ArrayList();

				int index = m_lActiveAuthRecs.IndexOf( value );
				if( index > -1 )
					m_lActiveAuthRecs.RemoveAt( index );

				m_lActiveAuthRecs.Add( value );	
			}
		}

		public string MainAppName
		{
			get { return m_sMainAppName; }
			set { m_sMainAppName = value; }
		}

		/// <summary>
		/// Closes only online records, passing the time-out flag to each Close.
		/// </summary>
		public bool CloseAllOnlineWindows( bool bSessionTimedOut )
		{
			return CloseAllWindows( true, bSessionTimedOut );
		}

		/// <summary>
		/// Closes records that are not online and belong to the given database. Returns false if a
		/// close was canceled.
		/// </summary>
		public bool CloseLocalFileWindows( Db.Type dbType )
		{
			m_bCloseWindowsCanceled = false;
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count
					&& !m_bCloseWindowsCanceled; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null )
						if( !rec.IsOnline()
							&& rec.DatabaseID == dbType )
						{
							rec.Close( false );
							i--;
						}
				}
			}
			return !m_bCloseWindowsCanceled;
		}

		/// <summary>
		/// Closes every record of the given database, online or not.
		/// </summary>
		public bool CloseRecordWindows( Db.Type dbType )
		{
			m_bCloseWindowsCanceled = false;
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count
					&& !m_bCloseWindowsCanceled; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null && rec.DatabaseID == dbType )
					{
						rec.Close( false );
						i--;
					}
				}
			}
			return !m_bCloseWindowsCanceled;
		}

		/// <summary>
		/// Closes records whose database type matches and whose CDName equals sName exactly.
		/// </summary>
		public bool CloseCDRecordWindowByName( Db.Type eType, string sName )
		{
			m_bCloseWindowsCanceled = false;
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count
					&& !m_bCloseWindowsCanceled; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null && rec.DatabaseID == eType
						&& rec.CDName == sName )
					{
						rec.Close( false );
						i--;
					}
				}
			}
			return !m_bCloseWindowsCanceled;
		}

		/// <summary>
		/// With bOnlineOnly false, every record is closed. Returns true when no close was canceled.
		/// </summary>
		public bool CloseAllWindows( bool bOnlineOnly, bool bSessionTimedOut )
		{
			m_bCloseWindowsCanceled = false;
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count
					&& !m_bCloseWindowsCanceled; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null )
					{
						if( !bOnlineOnly || rec.IsOnline() )
						{
							rec.Close( bSessionTimedOut );
							i--;
						}
					}
				}
			}
			return !m_bCloseWindowsCanceled;
		}
		
		public bool CloseWindowsCanceled
		{
			get { return m_bCloseWindowsCanceled; }
			set { m_bCloseWindowsCanceled = value; }
		}

		/// <summary>
		/// Returns the first open record for which rec.Equals is true, or null.
		/// </summary>
		public CatRecord Find( CatRecord rec )
		{
			CatRecord foundRec = null;
			if( rec != null && m_records != null )
			{
				int count = m_records.Count;
				for( int i = 0; i < count && foundRec == null; i++ )
				{
					CatRecord thisRec = (CatRecord)m_records[i];
					if( rec.Equals( thisRec ) )
					{
						foundRec = thisRec;
					}
				}
			}
			return foundRec;
		}

		/// <summary>
		/// Refreshes the Unicode flags, then encodes the export string. A record that exports in
		/// Unicode gets UTF-8. Otherwise each char becomes one byte holding its low 8 bits: 'é'
		/// (U+00E9) gives 0xE9, and a char above U+00FF loses its high byte. Returns null when rec
		/// or the export string is null.
		/// </summary>
		public byte[] GetExportData( CatRecord rec )
		{
			byte[] pRes = null;

			if( rec != null )
			{
				SetUnicodeFlags( rec );

				string sRet = rec.GetExportData();
				if( sRet != null )
				{
					if( rec.ExportInUnicode )
					{
						pRes = System.Text.Encoding.UTF8.GetBytes( sRet );
					}
					else
					{
						pRes = new byte[ sRet.Length ];
						for( int j = 0; j < sRet.Length; j++ )
							pRes[j] = (byte)sRet[j];
					}
				}
			}

			return pRes;
		}

		/// <summary>
		/// Both flags are reset first. Bibliographic records then use the bib options and all
		/// others the auth options, and a value equal to Options.m_sEncodingUTF8 turns the matching
		/// flag on.
		/// </summary>
		private void SetUnicodeFlags( CatRecord rec )
		{
			if( rec != null )
			{
				rec.ExportInUnicode = false;
				m_bImportInUnicode = false;
				if( rec.IsBibRecord() )
				{
					if( m_Options.BibExportEncoding == Options.m_sEncodingUTF8 )
						rec.ExportInUnicode = true;
					if( RecordManager.m_Options.BibImportEncoding == Options.m_sEncodingUTF8 )
						this.m_bImportInUnicode = true;
				}
				else
				{
					if( RecordManager.m_Options.AuthExportEncoding == Options.m_sEncodingUTF8 )
						rec.ExportInUnicode = true;
					if( RecordManager.m_Options.AuthImportEncoding == Options.m_sEncodingUTF8 )
						this.m_bImportInUnicode = true;
				}
			}
		}

		/// <summary>
		/// Byte 6 of a MARC 21 leader is the record type, and 'z' marks an authority. Input of nine
		/// bytes or fewer is rejected. A record is built only when the matching import standard is
		/// "MARC 21"; otherwise the result is null.
		/// </summary>
		public CatRecord CreateImportRecord( byte[] abImportRec, string sBibMyStatus )
		{
			CatRecord rec = null;
			if( abImportRec != null && abImportRec.Length > 9 )
			{
				if( abImportRec[6] != 'z' )
				{
					if( m_Options.BibImportStandard == "MARC 21" )
					{
						rec = new BibWCOnlineRecord( m_mainWnd, this,
							Utility.RecordMediaType.Books_and_Mixed_Material );	
						if( rec != null )
						{
							InitRecord( rec );
							rec.CreateFieldList( abImportRec );
							if( sBibMyStatus != null && sBibMyStatus != "" )
								rec.MyStatus = sBibMyStatus;
						}
					}
				}
				else
				{
					if( m_Options.AuthImportStandard == "MARC 21" )
					{
						rec = new AuthOnlineRecord( m_mainWnd, this,
							Utility.RecordMediaType.Authorities );	
						if( rec != null )
						{
							InitRecord( rec );
							rec.CreateFieldList( abImportRec );
							rec.WorkflowStatus = UtilityLib.Utility.WorkflowStatus.AuthorityRecord;
						}
					}
				}
			}

			// Every record built above gets the 049 and call number fields, loses empty variable
			// fields, and is formatted and adjusted for Unicode import.
			if( rec != null )
			{
				rec.Fill049Field();
				rec.AddCallNumberField();
				rec.RemoveEmptyVarFields();
				rec.FormatRecordForImport();
				rec.FixForUnicodeImport();
			}

			return rec;
		}


        /// <summary>
        /// The string is turned into bytes with Encoding.Default, and the first 24 bytes form the
        /// leader that picks the media type. A string shorter than 24 bytes makes Array.Copy throw.
        /// An unknown type returns null.
        /// </summary>
        public MarcRecord AddWorkformFromString(string sRec, bool bPinned, bool bDisplay, string sMyStatus)
        {
            MarcRecord rec = null;

            if (sRec != null && sRec.Length > 0)
            {
                byte[] tsRec = System.Text.Encoding.Default.GetBytes(sRec);

                Utility.RecordMediaType type = Utility.RecordMediaType.Unknown;
                char[] ldr = new char[24];

                System.Array.Copy(tsRec, 0, ldr, 0, 24);

                BibLeaderField bibLdr = new BibLeaderField(ldr);
                if (bibLdr != null)
                {
                    type = CatRecordUtil.GetBibFormat(Convert.ToChar(bibLdr.Type), Convert.ToChar(bibLdr.BibLvl));
                }

                bibLdr = null;
                ldr = null;

                switch (type)
                {
                    case Utility.RecordMediaType.Books_and_Mixed_Material:
                    case Utility.RecordMediaType.Computer_Files:
                    case Utility.RecordMediaType.Maps:
                    case Utility.RecordMediaType.Music:
                    case Utility.RecordMediaType.SoundRecordings:
                    case Utility.RecordMediaType.Continuing_Resources:
                    case Utility.RecordMediaType.Visual_Materials:
                    case Utility.RecordMediaType.Mixed_Materials:
                    case Utility.RecordMediaType.ConstantData:
                        rec = new BibSFLocalRecord(m_mainWnd, this, type);
                        if (rec != null && sMyStatus != null)
                            rec.MyStatus = sMyStatus;
                        break;

                    case Utility.RecordMediaType.Authorities:
                    case Utility.RecordMediaType.SubjectAuthorities:
                        rec = new AuthSFLocalRecord(m_mainWnd, this, type);
                        if (rec != null && sMyStatus != null)
                            rec.MyStatus = sMyStatus;
                        break;
                }

                if (rec != null)
                {
                    rec.RightToLeftEditing = m_bRightToLeftEditing;
                    rec.CreateEditor(m_ci);
                    InitWorkform(rec);
                    rec.SourceStatus = Utility.SourceStatus.Workform;
                    ((CatRecord)rec).CreateFieldList(tsRec);
                    // The control number is reset before local info is filled, so the workform
                    // carries no identifier from the source string.
                    rec.SetControlNumberToNEW();
                    if (type != Utility.RecordMediaType.Authorities
                        && type != Utility.RecordMediaType.SubjectAuthorities)
                    {
                        rec.FillLocalInfo(m_Options.RDAUseWorkformsBib);
                    }
                    else
                        rec.FillLocalInfo(m_Options.RDAUseWorkformsAuth);

                    // This check uses the record's MediaType rather than the type parsed from the
                    // leader.
                    if (m_bWorkformIncludePairedFields
                        && rec.MediaType != Utility.RecordMediaType.Authorities
                        && rec.MediaType != Utility.RecordMediaType.SubjectAuthorities)
                    {
                        rec.AddWorkformVernacularFields();
                    }

                    rec.SetEditorFields();
                    rec.SetWorkformTitle();
                    rec.Pinned = bPinned;

                    CloseUnpinnedRecords(rec);
                    if (!m_bCloseWindowsCanceled)
                    {
                        if (m_records != null)
                            m_records.Add(rec);
                        if (bDisplay)
                            rec.Display();
                        rec.Backup();
                    }
                }
            }

			return rec;
		}

		/// <summary>
		/// No leader check here: any input longer than nine bytes becomes a bibliographic save-file
		/// record, and only FormatRecordForImport runs afterwards.
		/// </summary>
		public CatRecord CreateLocalIngestECSRecord( byte[] abImportRec, string sBibMyStatus )
		{
			CatRecord rec = null;
			if( abImportRec != null && abImportRec.Length > 9 )
			{
				rec = new BibSFLocalRecord( m_mainWnd, this, Utility.RecordMediaType.Books_and_Mixed_Material );	
				if( rec != null )
				{
					InitRecord( rec );
					rec.CreateFieldList( abImportRec );
					rec.DatabaseID = Db.Type.SaveFile_Bib;
					if( sBibMyStatus != null && sBibMyStatus != "" )
						rec.MyStatus = sBibMyStatus;
				}
			}

			if( rec != null )
				rec.FormatRecordForImport();

			return rec;
		}

		/// <summary>
		/// Same branching as CreateImportRecord, but builds local save-file records and sets their
		/// DatabaseID to SaveFile_Bib or SaveFile_Auth.
		/// </summary>
		public CatRecord CreateLocalImportRecord( byte[] abImportRec, string sBibMyStatus )
		{
			CatRecord rec = null;

			if( abImportRec != null && abImportRec.Length > 9 )
			{

				if( abImportRec[6] != 'z' )
				{
					if( m_Options.BibImportStandard == "MARC 21" )
					{
						rec = new BibSFLocalRecord( m_mainWnd, this, Utility.RecordMediaType.Books_and_Mixed_Material );	
						if( rec != null )
						{
							InitRecord( rec );
							rec.CreateFieldList( abImportRec );
							rec.DatabaseID = Db.Type.SaveFile_Bib;
							if( sBibMyStatus != null && sBibMyStatus != "" )
								rec.MyStatus = sBibMyStatus;
						}
					}
				}
				else
				{
					if( m_Options.AuthImportStandard == "MARC 21" )
					{
						rec = new AuthSFLocalRecord( m_mainWnd, this, Utility.RecordMediaType.Authorities );	
						if( rec != null )
						{
							InitRecord( rec );
							rec.CreateFieldList( abImportRec );
							rec.DatabaseID = Db.Type.SaveFile_Auth;
						}
					}
				}
			}

			if( rec != null )
			{
				rec.Fill049Field();
				rec.AddCallNumberField();
				rec.RemoveEmptyVarFields();
				rec.FormatRecordForImport();
				rec.FixForUnicodeImport();
			}

			return rec;
		}

		/// <summary>
		/// Any record that is not bibliographic is removed from the authority list.
		/// </summary>
		public void RemoveFromActiveList( CatRecord rec )
		{
			if( rec != null )
			{
				if( rec.IsBibRecord() )
				{
					if( m_lActiveBibRecs != null )
						m_lActiveBibRecs.Remove( rec );
				}
				else if( m_lActiveAuthRecs != null )
					m_lActiveAuthRecs.Remove( rec );			
			}
		}

		public bool DisplayMessages
		{
			get { return m_bDisplayMessages; }
			set { m_bDisplayMessages = value; }
		}

		/// <summary>
		/// The getter writes one character per group. For example, groups 10 to 17 set gives
		/// "0000000000111111110".
		/// </summary>
		public string DeriveRecordFields
		{
			get
			{
				string value = "";
				if( m_abDeriveFields != null && m_abDeriveFields.Length == NUM_DERIVE_FIELD_GROUPS )
				{
                    System.Text.StringBuilder sb = new System.Text.StringBuilder( NUM_DERIVE_FIELD_GROUPS );
					for( int i = 0; i < NUM_DERIVE_FIELD_GROUPS; i++ )
					{
						if( m_abDeriveFields[i] )
							sb.Append( '1' );
						else
							sb.Append( '0' );
					}
					value = sb.ToString();
				}
				return value;
			}
			set
			{
				if( m_abDeriveFields != null && m_abDeriveFields.Length == NUM_DERIVE_FIELD_GROUPS )
				{	
					string sChosenFields = value;
					if( sChosenFields == null 
						|| sChosenFields.Length != NUM_DERIVE_FIELD_GROUPS )
					{
						// A null string or one of the wrong length falls back to deriving groups
						// 1xx through 8xx only; any character other than '1' counts as off.
						sChosenFields = "0000000000111111110";
					} 
					for( int i = 0; i < NUM_DERIVE_FIELD_GROUPS; i++ )
					{
						m_abDeriveFields[i] = ( sChosenFields[i] == '1' );
					}
				}
			}
		}

        public string DeriveIRRecordFields
        {
            get
            {
                string value = "";
                if (m_abDeriveIRFields != null && m_abDeriveIRFields.Length == NUM_DERIVE_FIELD_GROUPS)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(NUM_DERIVE_FIELD_GROUPS);
                    for (int i = 0; i < NUM_DERIVE_FIELD_GROUPS; i++)
                    {
                        if (m_abDeriveIRFields[i])
                            sb.Append('1');
                        else
                            sb.Append('0');
                    }
                    value = sb.ToString();
                }
                return value;
            }
            set
            {
                if (m_abDeriveIRFields != null && m_abDeriveIRFields.Length == NUM_DERIVE_FIELD_GROUPS)
                {
                    string sChosenFields = value;
                    if (sChosenFields == null
                        || sChosenFields.Length != NUM_DERIVE_FIELD_GROUPS)
                    {
                        // For institution records, the fallback turns on all 19 groups.
                        sChosenFields = "1111111111111111111";
                    }
                    for (int i = 0; i < NUM_DERIVE_FIELD_GROUPS; i++)
                    {
                        m_abDeriveIRFields[i] = (sChosenFields[i] == '1');
                    }
                }
            }
        }

        public bool DeriveIR01xField
        {
            get { return m_bDeriveIR01xField; }
            set { m_bDeriveIR01xField = value; }
        }
        
        /// <summary>
		/// Return true if the given field tag is one of those designated as fields
		/// that get transferred to a derived record.
		/// </summary>
		public bool IsDeriveField( string sFieldTag, bool bIsBibRecord, Db.Type dbId )
		{
			// Bibliographic tags map to the derive groups and authority tags are judged by their
			// first digit. For example, "245" checks group 11, "010" is never derived, "040" is
			// excluded by the fixed list, and a three-character tag such as "000" or "LDR" falls
			// through to true.
			bool isDeriveField = false;
			if( bIsBibRecord )
			{
				//fields in this list were handled in code and fixed
				string[] DEFAULT_FIELDS = { "001", "029", "040", "042", "049", "066", "079", "850", "886", "887", "938", "987" };
	
				// Tags in this fixed list always give false, whatever the group flags say.
				bool[] tmpDeriveFields = m_abDeriveFields;
				string[] DeriveDefaultFields = DEFAULT_FIELDS;

				if( sFieldTag != null && sFieldTag.Length == 3 
					&& tmpDeriveFields != null 
					&& tmpDeriveFields.Length == NUM_DERIVE_FIELD_GROUPS
					&& Array.IndexOf( DeriveDefaultFields, sFieldTag ) == -1 )
				{	
					string chkTag = sFieldTag.Substring( 0, 2 );
					if( chkTag == "01" )
						isDeriveField = false;
					else if( sFieldTag == "006" )
						isDeriveField = tmpDeriveFields[0];
					else if( sFieldTag == "007" )
						isDeriveField = tmpDeriveFields[1];
					else if( chkTag == "02" )
						isDeriveField = tmpDeriveFields[2];
					else if( chkTag == "03" )
						isDeriveField = tmpDeriveFields[3];
					else if( chkTag == "04" )
						isDeriveField = tmpDeriveFields[4];
					else if( chkTag == "05" )
						isDeriveField = tmpDeriveFields[5];
					else if( chkTag == "06" )
						isDeriveField = tmpDeriveFields[6];
					else if( chkTag == "07" )
						isDeriveField = tmpDeriveFields[7];
					else if( chkTag == "08" )
						isDeriveField = tmpDeriveFields[8];
					else if( chkTag == "09" )
						isDeriveField = tmpDeriveFields[9];
					else if( sFieldTag[0] == '1' )
						isDeriveField = tmpDeriveFields[10];
					else if( sFieldTag[0] == '2' )
						isDeriveField = tmpDeriveFields[11];
					else if( sFieldTag[0] == '3' )
						isDeriveField = tmpDeriveFields[12];
					else if( sFieldTag[0] == '4' )
						isDeriveField = tmpDeriveFields[13];
					else if( sFieldTag[0] == '5' )
						isDeriveField = tmpDeriveFields[14];
					else if( sFieldTag[0] == '6' )
						isDeriveField = tmpDeriveFields[15];
					else if( sFieldTag[0] == '7' )
						isDeriveField = tmpDeriveFields[16];
					else if( sFieldTag[0] == '8' )
						isDeriveField = tmpDeriveFields[17];
					else if( sFieldTag[0] == '9' )
						isDeriveField = tmpDeriveFields[18];
					else
						isDeriveField = true;			
				}
			}
			else
			{
				// For authority records, any three-character tag starting with 1 through 7 is
				// derived, for example "150" or "670"; "010" and "040" are not.
				if( sFieldTag != null && sFieldTag.Length == 3 )
				{
					char cFirst = sFieldTag[0];
					if( cFirst >= '1' && cFirst <= '7' )
						isDeriveField = true;

				}
			}

			return isDeriveField;
		}

		public string AppExePath
		{
			get { return m_sAppExePath; }
			set { m_sAppExePath = value; }
		}

        public string LogonAuthoLevel
        {
            get { return m_sLogonAutho; }
            set { m_sLogonAutho = value; }
        }
 
		/// <summary>
		/// Clears the edit session id on every open record.
		/// </summary>
		public void ClearRecordsESI()
		{
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null )
						rec.EditSessionId = null;
				}
			}
		}

		public bool WorkformIncludePairedFields
		{
			get { return m_bWorkformIncludePairedFields; }
			set { m_bWorkformIncludePairedFields = value; }
		}


		public bool ExportAllOtherScriptIn880
		{
			get { return m_bExportAllOtherScriptIn880; }
			set { m_bExportAllOtherScriptIn880 = value; }
		}

		public bool ExportAllLatinIn880
		{
			get { return m_bExportAllLatinIn880; }
			set { m_bExportAllLatinIn880 = value; }
		}

		public bool ExportLatinOnly
		{
			get { return m_bExportLatinOnly; }
			set { m_bExportLatinOnly = value; }
		}

		public bool ExportOtherScriptOnly
		{
			get { return m_bExportOtherScriptOnly; }
			set { m_bExportOtherScriptOnly = value; }
		}

		public bool IncludeScriptCodeForNonMarc
		{
			get { return m_bIncludeScriptCodeForNonMarc; }
			set { m_bIncludeScriptCodeForNonMarc = value; }
		}

		/// <summary>
		/// Setting this pushes the value to every open record; InitRecord and InitWorkform apply it
		/// to new ones.
		/// </summary>
		public bool UseEditorDropdowns
		{
			get { return m_bUseEditorDropdowns; }
			set
			{
				m_bUseEditorDropdowns = value;
				if( m_records != null )
				{
					for( int i = 0; i < m_records.Count; i++ )
					{
						CatRecord rec = (CatRecord)m_records[i];
						if( rec != null )
							rec.UseEditorDropdowns = m_bUseEditorDropdowns;
					}
				}
			}
		}
 
		internal bool ImportInUnicode
		{
			get { return m_bImportInUnicode; }
			set { m_bImportInUnicode = value; }
		}

		/// <summary>
		/// Closes records locked for merge. With bPromptToCancel, Close(false) is used and may be
		/// canceled; otherwise CloseNoPrompt is used. Returns false only when a close was canceled.
		/// </summary>
		public bool CloseLockedForMergeRecords( bool bPromptToCancel )
		{
			m_bCloseWindowsCanceled = false;
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count 
					&& !m_bCloseWindowsCanceled; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null )
					{
						if( rec.LockedForMerge )
						{
							if( bPromptToCancel )
								rec.Close( false );
							else
								rec.CloseNoPrompt();
	
                            i--;
						}
					}
				}
			}
			return !m_bCloseWindowsCanceled;
		}

		/// <summary>
		/// Returns a new list holding the merge-locked records; changing that list does not change
		/// m_records.
		/// </summary>
		public ArrayList GetAllLockedForMergeRecords()
		{
			ArrayList recs = new ArrayList();
			if( m_records != null )
			{
				for( int i = 0; i < m_records.Count; i++ )
				{
					CatRecord rec = (CatRecord)m_records[i];
					if( rec != null )
					{
						if( rec.LockedForMerge )
						{
							recs.Add( rec );
						}
					}
				}
			}
			return recs;
		}

		/// <summary>
		/// Searches merge-locked records for an exact control number match. Returns null for a null
		/// or empty number, or when nothing matches, because rec is cleared after each miss.
		/// </summary>
		public CatRecord GetLinkedBibRecordByVELTARIXNum( string sGetVELTARIXNum )
		{
			CatRecord rec = null;
			if( m_records != null && sGetVELTARIXNum != null && sGetVELTARIXNum != "" )
			{
				bool bFound = false;
				for( int i = 0; !bFound
					&& i < m_records.Count; i++ )
				{
					rec = (CatRecord)m_records[i];
					if( rec != null && rec.LockedForMerge
						&& rec.GetControlNumber() == sGetVELTARIXNum )
					{
						bFound = true;
					}
					else
						rec = null;
				}
			}
			return rec;
		}

		/// <summary>
		/// With a null rec, uses the active editor's record after reading its data. A null data is
		/// created here. All host fields are filled from the record only when one is found.
		/// </summary>
		public void GetSchemaRecord( CatRecord rec, ref HostRecordData data )
		{
			if( rec == null )
				rec = GetActiveRecordFromEditor();
			
			if( data == null )
				data = new HostRecordData();

			if( rec != null && data != null )
			{
				data.record = rec.GetSchemaObject();
				data.lRecordNumber = rec.GetVELTARIXNumber();
				data.sDateReplaced = rec.GetReplaceDate();
				data.sCheckSum = rec.CheckSum;
				data.sEditSessionID = rec.EditSessionId;
				data.bModified = rec.Modified;
				data.nHoldings = rec.HoldingsCount;
				data.bHeld = rec.Held;
				data.bLocked = rec.Locked;
				data.sInstSymbol = rec.InstSymbol;
				data.type = rec.GetRecordType();
				data.bHasIRs = rec.HasIRs;
				rec.GetValidationLinkingInfo( ref data.scLinkingInfo );
			}
		}

		/// <summary>
		/// Replaces the record from data.record, or just reformats oldRec when there is none. If
		/// master chunks are present, they are merged in, and ReplaceRecord(ret, ret) takes the
		/// same-type branch to refresh the header, fields and display.
		/// </summary>
		public CatRecord ReplaceActiveRecord( HostRecordData data, CatRecord oldRec, int nDatabaseId )
		{
			CatRecord ret = oldRec;
			if( data != null )
			{
				if( data.record != null )
					ret = ReplaceActiveRecord( data.record, oldRec, nDatabaseId );
				else if( ret != null )
					ret.Reformat();

				if( ret != null && data.scMasterRecordChunks != null )
				{
					RecordMerger merger = new RecordMerger( ret );
					merger.MergeMaster( data.scMasterRecordChunks );
					ret = ReplaceRecord( ret, ret );
				}
			}

			return ret;
		}

	}	
}
