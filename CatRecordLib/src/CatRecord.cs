using System;
using System.Xml;

using System.Collections;
using System.Collections.Specialized;
using System.Globalization;

using ConnexionUISchema;

using DataLib;
using KeymapsLib;
using TemplateEditor;
using UtilityLib;

using MacroEventLib;



using Utility=UtilityLib.Utility;

namespace CatRecordLib
{
	public abstract class CatRecord : XmlDataDocument
	{
        #region data
        #region abstract data
        protected RecordEditor m_editor;
        protected System.Windows.Forms.Form m_mainWnd;  // must not be null
        protected MacroEventReceiver m_macroEvent;
        protected LinkEventReceiver m_LinkEvent;
        protected ForwardKeyEvent m_ForwardKeyEvent;
        protected InsertKeyEventReceiver m_InsertKeyEvent;
        protected WindowClosingEventReceiver m_ChildWindowClosingEvent;
        protected WindowActivationEventReceiver m_WindowActivationEvent;
        protected ContextMenuEventReceiver m_ContextMenuEvent;
        protected DigitalContentEventReceiver m_DigitalContentEvent;
        protected RecordTypeChangeEventReceiver m_RecordTypeChangeEvent;
        protected RecordEditor.FixedEditorViewTypes m_fixedEditorViewType;
        protected Utility.SourceStatus m_sourceStatus;
        protected Utility.WorkflowStatus m_workflowStatus;
        protected Utility.ReviewStatus m_ReviewStatus;
        /// <summary>
        /// Every action status starts at None until a workflow step sets it.
        /// </summary>
        protected Utility.ActionsStatus m_AddToAFStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_SubmitStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_DeleteHoldingsStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_ExportStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_LabelStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_ProduceStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_UpdateHoldingsStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_ReplaceStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_ReportErrorStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_ValidateStatus = Utility.ActionsStatus.None;
        protected Utility.ActionsStatus m_AddToHPBStatus = Utility.ActionsStatus.None;
        protected RecordManager m_RecordManager;
        protected CatRecord m_BackupRec; 
        protected DateTime m_dtMasterLockExpirationDate;
        protected SchemaNodeList m_NewSchemaNodes;
        /// <summary>
        /// This is static, so one window state is shared by all records. The last editor closed or
        /// replaced decides the state of the next one.
        /// </summary>
        protected static System.Windows.Forms.FormWindowState m_eLastWindowState = System.Windows.Forms.FormWindowState.Maximized;


        /// <summary>
        /// Hit list fields start at 0 or -1. A type of -1 means no hit list has been assigned.
        /// </summary>
        protected int m_nHitListIndex = 0;

        //database
        protected Db.Type m_databaseId = Db.Type.Unknown;
        //local file
        protected LocalFileBase.Type m_Type = LocalFileBase.Type.Unknown;


        #endregion abstract data
        #region common data
        // data
        protected int m_nListIndex = 0;  // index into session list of hits
        protected int m_nListTotal = 0;  // total number hits in session
        protected int m_nHoldingsCount = 0;  //holdings count
        protected int m_nTotalIRCount = 0;  //total ir count
        protected int m_nLibIRCount = 0; // library specific ir count
        protected int m_nSavefileNumber = 0;  //savefile number
        protected int m_nCurrentEditorCaretPos = 0; // stores selectionstart of current field while dynamicly switching between character sets
        /// <summary>
        /// -1 means no field change is pending. SetEditorActiveField passes it straight to the
        /// editor.
        /// </summary>
        public int m_nNewCurrentField = -1; // used to indicate that the current field has been changed due to spellcheck

        protected int m_nHitListType = -1;
        protected int m_nPrevHitListType = -1;
        protected bool m_bNewImport = false; // imported record after last save 
        protected bool m_bImported = false;  // record imported at anytime
        protected bool m_bLocked = false; 
        protected bool m_bLongTermLock = false;
        protected bool m_bHeld = false;
        protected bool m_bFinalActionPerformed = false; 
        protected bool m_bPinned = false;
        protected bool m_bWasDerivedRecord = false;

        /// <summary>
        /// This is kept in the record so that editors created later start in the application's
        /// insert mode.
        /// </summary>
        bool m_AppInsertMode = true;
        protected bool m_bRightToLeftEditing = false;
        protected bool m_bCharactersValidated = false;
        protected bool m_bExportInUnicode = false;
        protected bool m_bLocalHoldingsIndicator = false;
        protected bool m_bHasIRs = false;
        public enum IngestIndexingStatus{NONE, light, dark}; // status relating to record indexing
        protected IngestIndexingStatus m_eIngestIndexingStatus = IngestIndexingStatus.NONE;
        protected bool m_bUseEditorDropdowns = true;
        protected bool m_bCanBeSaved = true;

        /// <summary>
        /// These are the defaults used until the options supply the field lists for auto
        /// transliteration.
        /// </summary>
        protected string m_sAutotransliterateArabicFields = "12345678"; //default  set to 880 fields
        protected string m_sAutotransliteratePersianFields = "12345678";
        protected string m_sAuthHistoryTimeStamp = "";
        string m_sFieldHelpPath = "";

        protected bool m_bEnableArabicAutoTransliteration = false;
        protected bool m_bEnablePersianAutoTransliteration = false;
        protected bool m_bUseLanguageCodeForNonMarc = false;
        protected string m_sHoldingsDisplay;
        protected string m_sCheckSum;
        protected string m_sImportValue;
        protected string m_sEditSessionId; //unique id identifies editor
        protected string m_sOwningInst;
        protected string m_sMasterVELTARIXNumber;

        //strings
        protected string m_sHoldingLibrary;
		protected string m_sInstSymbol;
        protected string m_sDefClassScheme;
        protected string m_sTitle = "";
        protected string m_sCatTitle = "";
        protected string m_sLocalFilePath;
        protected string m_sMyStatus = "";
        protected string m_sExpireDays = "";
        protected string m_sSubmittedInsts = "";
        #endregion common data
        #endregion data
		public enum MCSMasterStatus
		{
		}
		protected MCSMasterStatus m_eMCSMasterStatus;

		public abstract long GetOCLCNumber();
		public abstract void CreateFieldList(); //Database field list
		public abstract void Dispose();
		public abstract void CreateFieldList(CDFRecType cdfrec);
		public abstract void CreateFieldList(CDFRecType1 cdfrec);
		public abstract void CreateFieldList(CDFRecType2 cdfrec);
		public abstract void CreateFieldList(CDFRecType3 cdfrec);
		public abstract void CreateFieldList(CDFRecType4 cdfrec);
		public abstract void Flip880WithRoman();
        internal abstract void FixForUnicodeImport();
		public abstract void RemoveNonMarcLanguageCodesForExport();

		internal abstract string GetSubfieldsNoDelimsAndCodes(VarField vfField, ArrayList alExclude);
		public abstract void CreateFieldList(CDFRecType5 cdfrec);
		public abstract void CreateFieldList(byte [] abImportRec);
		public abstract void CreateXMLNodes();
		/// <summary>
		/// Tells the Schema to remove the Record from the Database
		/// </summary>
		public abstract void RemoveRecord();
		public abstract void CreateXMLPrintNodes(string sFontName, int nFontSize, string sStatus, string sLocalPath);
        public abstract bool AppendXMLAccessionNodes(XmlDataDocument xmlDoc, XmlNode rootNode, string sLinkTag, Utility.LabelPrintForm labelPrintForm, Utility.LabelPrintFormat labelPrintFormat, Hashtable autoStamps);

		public abstract void SetEditorFields();  // copy record data to editor
		public abstract long GetVELTARIXNumber();

        public abstract string GetControlNumber();
		public abstract void SetControlNumberToNEW();	
		public abstract bool HasCallnumber();
		public abstract bool Has951Field();
        public abstract string GetReplaceDate();
		/// <summary>
		/// Determines whether this record is a Bib Record type
		/// </summary>
		/// <returns></returns>
		public abstract bool IsBibRecord();
		/// <summary>
		/// Determines whether this record is an Auth Record type
		/// </summary>
		/// <returns></returns>
		public abstract bool IsAuthRecord();
		
		/// <summary>
		/// Determines whether this record is a Workform (authority) or Workform (bibliographic) type
		/// </summary>
		/// <returns></returns>
		public abstract bool IsWorkform();


		/// <summary>
		/// Used to compare two records. If the contents of the records are the same, then they are equal.
		/// </summary>
		/// <param name="rec"></param>
		/// <returns></returns>
		public abstract bool Equals(CatRecord rec);

        /// <summary>
        /// Copies the editor contents back into the record.
        /// </summary>
        public abstract void GetDataFromEditor(bool bDisplayFixedFields, bool bKeepEmptyFields);
        public abstract void GetDataFromEditor(bool bDisplayFixedFields);
        public abstract void GetDataFromEditorWithEmptyFields();
        public abstract void GetDataFromEditor();

        /// <summary>
        /// Gets the schema records for the different database types.
        /// </summary>
        public abstract CDFRecType GetSchemaCDFRec();
        protected abstract CDFRecType1 GetSchemaCDFRec1();
        protected abstract CDFRecType2 GetSchemaCDFRec2();
        protected abstract CDFRecType3 GetSchemaCDFRec3();
        protected abstract CDFRecType4 GetSchemaCDFRec4();
        protected abstract CDFRecType5 GetSchemaCDFRec5();

        public abstract void RemoveEmptySubfields();
        public abstract void RemoveEmptyVarFields();
        public abstract void RemoveEmptyFixedFields();
        protected abstract void SetHoldings();
        public abstract void SetTitle();
        protected abstract void SetRecordTitle();
        public abstract Utility.RecordMediaType GetRecordType();

		public  virtual DateTime MasterLockExpirationDate
		{
			get{return m_dtMasterLockExpirationDate;} 
			set{m_dtMasterLockExpirationDate = value;}
		}
        /// <summary>
        /// Returns true if the record created has been derived from another record using the advanced search derive feature.
        /// </summary>
        /// <returns></returns>
        public bool WasDerivedRecord
        {
            get { return m_bWasDerivedRecord; }
            set { m_bWasDerivedRecord = value; }
        }

        /// <summary>
        /// Gets the editor's new current field.
        /// </summary>
        /// <returns></returns>
        public int NewCurrentField
        {
            get { return m_nNewCurrentField; }
        }
		public virtual bool IsSavedLocally()
		{ // default is for derived class to avoid implementing.
			return false;
		}

		public virtual string GetSubstringOf245(int nNumChars)
		{ // default is for derived class to avoid implementing.
			// used for dedup
			return (null);
		}

		public virtual string GetSubstringOf1XX(int nNumChars)
		{ // default is for derived class to avoid implementing.
			// used for dedup
			return (null);
		}

		/// <summary>
		/// The 1XX heading, used as the title in batch reports.
		/// </summary>
		public string GetSubstringOf1XX()
		{
			// The data of the first 1XX field's subfields, subfield 6 left out.
			string sHeading = "";
			MarcRecord marcRec = this as MarcRecord;
			if (marcRec != null && marcRec.VarFieldList != null)
			{
				foreach (VarField vf in marcRec.VarFieldList)
				{
					if (vf != null && vf.Tag != null && vf.Tag.Length == 3 && vf.Tag[0] == '1')
					{
						for (int i = 0; i < vf.SubfieldCount; i++)
						{
							Subfield sf = vf.GetSubfieldByIndex(i);
							if (sf != null && sf.Code != '6' && sf.Data != null)
								sHeading += sf.Data + " ";
						}
						break;
					}
				}
			}
			return sHeading.Trim();
		}

		public virtual string GetSubstringOf7XX(int nNumChars)
		{ // default is for derived class to avoid implementing.
			// used for dedup
			return (null);
		}

		#region intercept validate linking
		internal virtual void GetValidationLinkingInfo(ref System.Collections.Specialized.StringCollection scLinkingInfo)
		{ // default is for derived class to avoid implementing.
		}
		internal virtual void MergeMaster(System.Collections.Specialized.StringCollection csMasterRecordChunks)
		{ // default is for derived class to avoid implementing.
		}
		#endregion intercept validate linking

        #region authority history/editor functions
        public virtual string GetEditorActiveFieldData()
        { // default is for derived class to avoid implementing.
            return (null);
        }

        public virtual void SetEditorActiveFieldData(string sFieldText)
        { // default is for derived class to avoid implementing.
        }
        public string FieldHelpPath
        {
            get { return m_sFieldHelpPath; }
            set { m_sFieldHelpPath = value; }
        }
        public string AuthHistoryTimeStamp
        {
            get { return m_sAuthHistoryTimeStamp; }
            set { m_sAuthHistoryTimeStamp = value; }
        }

        /// <summary>
        /// Gets and sets whether Arabic auto transliteration is enabled.
        /// </summary>
        public bool EnableArabicAutoTransliteration
        {
            get { return m_bEnableArabicAutoTransliteration; }
            set { m_bEnableArabicAutoTransliteration = value; }
        }

        /// <summary>
        /// Gets and sets whether Persian auto transliteration is enabled.
        /// </summary>
        public bool EnablePersianAutoTransliteration
        {
            get { return m_bEnablePersianAutoTransliteration; }
            set { m_bEnablePersianAutoTransliteration = value; }
        }
        #endregion authority history/editor functions
        /// <summary>
        /// Construct an empty record. This is needed for adding records to list.
        /// </summary>
        /// <param name="mainWnd"></param>
        public CatRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager)
        {
            // Display reads ActiveMdiChild and sets MdiParent from this form without a null check,
            // so it must be a live MDI container.
            m_mainWnd = mainWnd;
            m_fixedEditorViewType = RecordEditor.FixedEditorViewTypes.Unknown;
            m_RecordManager = recManager;
            // Each record owns its own type-change receiver. Display hands it to the editor, and
            // the close methods release it.
            m_RecordTypeChangeEvent = new RecordTypeChangeEventReceiver(this.OnRecordTypeChange);
        }

        /// <summary>
        /// Construct an empty record. This is needed for adding records to list.
        /// </summary>
        /// <param name="mainWnd"></param>
        public CatRecord(System.Windows.Forms.Form mainWnd)
            : this(mainWnd, null)
        {
            // Replaces the receiver made by the chained constructor with an equal one bound to the
            // same handler.
            m_RecordTypeChangeEvent = new RecordTypeChangeEventReceiver(this.OnRecordTypeChange);
        }


        /// <summary>
        /// Type changed from the editor context menu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnRecordTypeChange(object sender, RecordTypeChangeEventArgs e)
        {
            Utility.RecordMediaType t = e.NewType;
            ChangeRecordType(t);
        }
        
        /// <summary>
		/// Load XML document from a string.
		/// </summary>
		/// <param name="sXmlRecordData"></param>
		public void LoadFromString(string sXmlRecordData)
		{
			// Parses the XML first and then builds the field list from it. A parse error throws
			// before the field list is touched.
			this.LoadXml(sXmlRecordData);
			CreateFieldList();
		}
		/// <summary>
		/// Load an XML document from a file after it is transformed by the template xslt.
		/// </summary>
		/// <param name="sFile"></param>
		public void LoadFromFile(string sFile)
		{
			// A null path is ignored, so the record keeps its current contents and field list.
			if (sFile != null)
			{
				this.Load(sFile);
				CreateFieldList();
			}
		}

		/// <summary>
		/// Create a CatRecord editor.
		/// </summary>
		/// <param name="ci"></param>
		public void CreateEditor(CultureInfo ci)
		{
			// The editor's settings are copied from the record at creation time. Setters that
			// change these later only reach an editor that already exists.
			m_editor = new RecordEditor(ci);
            m_editor.RecordTypeCategory = GetPinCategory();
            m_editor.ComboSelectorInUse = m_bUseEditorDropdowns;
            m_editor.CanBeSaved = m_bCanBeSaved;
            // A dark-indexed record is marked in the editor when the editor is created. A later
            // status change does not reach an existing editor through this path.
            m_editor.DarkRecord = DarkRecord;
		}

        /// <summary>
        /// Gets the list of mandatory nodes this record has.
        /// This information is gleaned from the templates since some templates have nodes that other's don't as in 049.
        /// Those nodes are then placed into this nodes local list and are used when getting the schema object for export
        /// or saving to the DB. The nodes must be exported back, otherwise the schema is invalidated in the export..
        /// </summary>
        public void GetNewScheamNodes()
        {
            // Fills this record's list with the schema nodes the template reported, so they can be
            // handed to GetSchemaObject or to another record.
            Utility.GetNewScheamNodes(ref m_NewSchemaNodes);
        }

        /// <summary>
        /// Exposes current position of carrot in MarcTextBoxes.
        /// </summary>
        public int CurrentEditorCaretPos
        {
            get
            {
                // Get carret position if the editor's active control is valid
                m_nCurrentEditorCaretPos = 0;
                // The cached caret position is reset to 0 on every read and reloaded from the
                // active edit control. It stays 0 when there is no editor or no active control, so
                // the value from the setter lasts only until the next read.
                if (editor != null)
                {
                    MarcTextBoxBase mtbControl = editor.GetActiveEditControl();
                    if (mtbControl != null)
                    {
                        m_nCurrentEditorCaretPos = mtbControl.SelectionStart;
                    }
                }
                return m_nCurrentEditorCaretPos;
            }
            set
            {
                m_nCurrentEditorCaretPos = value;
            }
        }

        /// <summary>
        /// Set the editor's active field to the current field.
        /// </summary>
        public void SetEditorActiveField()
        {
            // Only do this if the editor exists
            if (editor != null)
            {
                // -1 is passed through unchanged when no spellcheck change is pending.
                editor.SetActiveRow(m_nNewCurrentField);
            }
        }


        /// <summary>
        /// Specifies that the editor should store its current position.
        /// </summary>
        public void RememeberCurrentPosition()
        {
            if (editor != null)
            {
                editor.RememeberCurrentPosition();
            }
        }


        /// <summary>
        /// Notifies editor to restore its 'remembered' positon and style.
        /// </summary>
        public void RestoreRememberedPosition()
        {
            // Only do this if the editor exists
            if (editor != null)
            {
                editor.RestoreRememberedPosition();
            }
        }


        /// <summary>
        /// Converts all editor's CJK text to MARC-8 rich text with auto transliteration.
        /// </summary>
        /// <param name="clrOptionsMARC8ConversionColor"></param>
        public void ConvertToMARC8CJK(System.Drawing.Color clrOptionsMARC8ConversionColor)
        {
            if (editor != null)
            {
                editor.ConvertCJKCharactersToMarc8(clrOptionsMARC8ConversionColor);
            }
        }


        /// <summary>
        /// Exposes the right to left editing member.
        /// This should not be used instead of setting the editor variable.
        /// This is only used by the constructors to get and pass the info to the Editor.
        /// IMPORTANT The editor routine has nothing to do with the actual conversion of
        /// Marc-8 reversed records. This is done at load time.
        /// The goal is to allow leftRight editing WYSIWYG but not to export LtoR.
        /// The reverse is also true.
        /// </summary>
        public bool RightToLeftEditing
        {
            get
            {
                return m_bRightToLeftEditing;
            }
            set
            {
                m_bRightToLeftEditing = value;
                if (editor != null)
                {
                    // Only the display direction follows this flag. Data conversion happens at
                    // load time, not here.
                    editor.RightToLeftReading = value;
                }
            }
        }

        /// <summary>
        /// Indicates that record should be exported in Unicode.
        /// If true, must convert from ALA back to Marc8.;
        /// </summary>
        public bool ExportInUnicode
        {
            get
            {
                return m_bExportInUnicode;
            }
            set
            {
                m_bExportInUnicode = value;
            }
        }


        /// <summary>
        /// Indicates that this record is a local holdings record.
        /// </summary>
        public bool LocalHoldingsIndicator
        {
            get
            {
                return m_bLocalHoldingsIndicator;
            }
            set
            {
                m_bLocalHoldingsIndicator = value;
            }
        }


        /// <summary>
        /// Indicates that this record is has item records.
        /// </summary>
        public bool HasIRs
        {
            get
            {
                return m_bHasIRs;
            }
            set
            {
                m_bHasIRs = value;
            }
        }


        /// <summary>
        /// Gets and sets the total item records
        /// </summary>
        public int TotalIRCount
        {
            get
            {
                return m_nTotalIRCount;
            }
            set
            {
                m_nTotalIRCount = value;
            }
        }


        /// <summary>
        /// Gets and sets the lib specific item records
        /// </summary>
        public int LibIRCount
        {
            get
            {
                return m_nLibIRCount;
            }
            set
            {
                m_nLibIRCount = value;
            }
        }


        public string OwningInst
        {
            get
            {
                return m_sOwningInst;
            }
            set
            {
                m_sOwningInst = value;
            }
        }


        public string MasterVELTARIXNumber
        {
            get
            {
                return m_sMasterVELTARIXNumber;
            }
            set
            {
                m_sMasterVELTARIXNumber = value;
            }
        }


        /// <summary>
        /// May this record be saved?  Used to stop record from being saved when a user is readonly.
        /// </summary>
        public bool CanBeSaved
        {
            get
            {
                return m_bCanBeSaved;
            }
            set
            {
                m_bCanBeSaved = value;
            }
        }

        public bool DarkRecord
        {
            get
            {// No editing allowed.
                // Only the dark ingest status counts. NONE and light both allow editing.
                if (m_eIngestIndexingStatus == IngestIndexingStatus.dark)
                    return true;

                return false;
            }
        }


        /// <summary>
        /// Exposes whether Editor Combo selector is in use.
        /// </summary>
        public bool UseEditorDropdowns
        {
            get
            {
                return m_bUseEditorDropdowns;
            }
            set
            {
                m_bUseEditorDropdowns = value;
                // The flag is stored first so an editor created later picks it up. A live editor
                // is updated at once.
                if (editor != null)
                {
                    editor.ComboSelectorInUse = m_bUseEditorDropdowns;
                }
            }
        }


        /// <summary>
        /// Gets the whether the last validation action found any invalid characters in the record.
        /// </summary>
        public bool CharactersValidated
        {
            get
            {
                // The cached value follows the editor whenever one exists. Without an editor, the
                // last stored result is returned.
                if (editor != null)
                {
                    m_bCharactersValidated = editor.CharactersValidated;
                }
                return m_bCharactersValidated;
            }
        }


        /// <summary>
        /// Marks the character as invalid if they are not valid for the current vernacular
        /// record.
        /// </summary>
        /// <param name="sColor"></param>
        public bool ValidateVernacularText(string sColor)
        {
            if (editor != null)
            {
                // Without an editor, the previous validation result comes back unchanged.
                m_bCharactersValidated = editor.ValidateVernacularText(sColor);
            }
            return m_bCharactersValidated;
        }


        /// <summary>
        /// Removes the highlighting that was done by ValidateTestCharacters.
        /// </summary>
        public void ClearValidateText()
        {
            if (editor != null)
            {
                // The cached flag is cleared only when an editor exists, matching the getter,
                // which reads the editor anyway.
                m_bCharactersValidated = false;
                editor.ClearValidateText();
            }
        }


        /// <summary>
        /// Gets the fields that are to be converted to Arabic script on transliteration.
        /// </summary>
        public string AutotransliterateArabicFields
        {
            get
            {
                return m_sAutotransliterateArabicFields;
            }
            set
            {
                m_sAutotransliterateArabicFields = value;
            }
        }


        /// <summary>
        /// Gets the fields that are to be converted to Persian script on transliteration.
        /// </summary>
        public string AutotransliteratePersianFields
        {
            get
            {
                return m_sAutotransliteratePersianFields;
            }
            set
            {
                m_sAutotransliteratePersianFields = value;
            }
        }


        /// <summary>
        /// Any new schema nodes that the template has calculated need to be, if known, put into the records
        /// current node list to ensure that they are exported with the record if available. Sometimes the nodes
        /// were absent from the record because of the sequence of use but the node are noww availible so they
        /// are added to the existing list.
        /// </summary>
        /// <param name="rec"></param>
        public void TransferSchemaNodes(CatRecord rec)
        {
            // The target's node list is replaced only when this record has nodes to give. An empty
            // or null source leaves the target list untouched rather than clearing it. The node
            // objects themselves are shared, not copied.
            if (m_NewSchemaNodes != null && rec != null && m_NewSchemaNodes.Count > 0)
            {
                if (rec.m_NewSchemaNodes != null)
                {
                    rec.m_NewSchemaNodes.Clear();
                }
                else
                {
                    rec.m_NewSchemaNodes = new SchemaNodeList();
                }

                foreach (SchemaNode saSchemaNode in m_NewSchemaNodes)
                {
                    rec.m_NewSchemaNodes.Add(saSchemaNode);
                }
            }
        }


        /// <summary>
        /// Used to display and synchronize this CatRecord with the RecordEditor.
        /// IMPORTANT, make sure to call ResetEditorFields before this or begin workflow won't be correct.
        /// </summary>
        public void Display()
        {
            // Shows the editor. Use Display(true) to prepare it hidden.
            Display(false);
        }
        public void Display(bool bHide)
        {// Used to display and synchronize this CatRecord with the RecordEditor.
            if (editor != null)
            {
                editor.SetMarcHelpLinks(FieldHelpPath);
                editor.AddMacroEvent(m_macroEvent);
                editor.AddLinkEvent(m_LinkEvent);
                editor.AddForwardKeyEvent(m_ForwardKeyEvent);
                editor.AddInsertKeyEvent(m_InsertKeyEvent);
                editor.AddWindowClosingEvent(m_ChildWindowClosingEvent);
                editor.AddWindowActivationEvent(m_WindowActivationEvent);
                editor.AddWContextMenuEvent(m_ContextMenuEvent);
                editor.AddDigitalContentEvent(m_DigitalContentEvent);
                // Every event receiver is attached on each Display call. The receivers must be set
                // through the setter properties before the first display to take effect.
                editor.AddRecordTypeChangeEvent(m_RecordTypeChangeEvent);
                editor.RecordTypeCategory = GetPinCategory();
                editor.ComboSelectorInUse = m_bUseEditorDropdowns;

                // Get macro info from the record manager
                if (m_RecordManager != null)
                {
                    editor.MacroRecording = m_RecordManager.MacroRecordingStarted;
                    editor.MacroRecorderPause = m_RecordManager.MacroRecordingPaused;
                    editor.LoggedOn = m_RecordManager.LoggedOn;
                }
                editor.InsertMode = m_AppInsertMode;
                // The active child's size, position and window state are read before this editor
                // becomes an MDI child. The new window then opens where the previous one was, and
                // the static m_eLastWindowState carries the state over to the next record.
                System.Windows.Forms.Form frmChild = m_mainWnd.ActiveMdiChild;
                if (frmChild != null)
                {
                    m_eLastWindowState = frmChild.WindowState;
                }

                editor.MdiParent = m_mainWnd;
                // Without a record manager the editor keeps its own size and position. With one, a
                // missing active child falls back to the manager's saved next-window size,
                // position and state, which Close and CloseNoPrompt store.
                if (m_RecordManager != null)
                {
                    if (frmChild != null)
                    {
                        editor.Size = frmChild.Size;
                        editor.Location = frmChild.Location;
                        editor.WindowState = m_eLastWindowState;
                    }
                    else
                    {
                        editor.Size = m_RecordManager.NextMDISize;
                        editor.Location = m_RecordManager.NextMDIPosition;
                        editor.WindowState = m_RecordManager.NextMDIState;
                    }
                }

                //editor may be used for id type.
                if (IsAuthRecord())
                {
                    string sAuthId = Resources.LoadString(Resources.Type.eSystem, "strAuthRecordEditorType");
                    editor.ListHelpID = sAuthId;
                }
                else
                {
                    string sBibId = Resources.LoadString(Resources.Type.eSystem, "strBibRecordEditorType");
                    editor.ListHelpID = sBibId;
                }

                // A hidden display still attaches events and sizes the window, but it skips
                // activation and Reformat. A later Show has to run those itself.
                if (bHide)
                {
                    editor.Hide();
                }
                else
                {
                    editor.Show();
                    editor.SetActivationField();
                    editor.Reformat();
                }
            }
        }


        /// <summary>
        /// Runs a transliteration on the editor's Arabic fields.
        /// </summary>
        public void TransliterateArabicFields()
        {
            if (editor != null)
            {
                // Authority records are transliterated without the 880 fields. Bibliographic
                // records include them.
                bool bTranslit880s = true;
                if (IsAuthRecord())
                {
                    bTranslit880s = false;
                }
                editor.TransliterateArabicFields(bTranslit880s);
            }
        }


        /// <summary>
        /// Runs a transliteration on the editor's Persian fields.
        /// </summary>
        public void TransliteratePersianFields()
        {
            if (editor != null)
            {
                // Same rule as the Arabic path: 880 fields are left out for authority records.
                bool bTranslit880s = true;
                if (IsAuthRecord())
                {
                    bTranslit880s = false;
                }
                editor.TransliteratePersianFields(bTranslit880s);
            }
        }


        /// <summary>
        /// Set's the record in the editor to show RTL or LTR scripts appropriately.
        /// </summary>
        public void SetEditorRightToLeftScripts()
        {
            if (editor != null)
            {
                editor.SetRightToLeftScripts();
            }
        }


        /// <summary>
        /// Used to spellcheck the record in the editor.
        /// </summary>
        public void SpellCheck(StringCollection slFields, bool bIgnoreCapitalizedWords, bool bIgnoreAllCapsWords, bool bIgnoreWordsWithNumbers, bool bIgnoreDomainNames, bool bSpell505Ignore, string sUserDictionaryFile, string sUserFilePath)
        {
            if (editor != null)
            {
                editor.SpellCheck(slFields, bIgnoreCapitalizedWords, bIgnoreAllCapsWords, bIgnoreWordsWithNumbers, bIgnoreDomainNames, bSpell505Ignore, sUserDictionaryFile, sUserFilePath);
            }
        }


        /// <summary>
        /// Synchronizes the CatRecord and the RecordEditor.
        /// IMPORTANT, make sure to call ResetEditorFields before this or begin workflow won't be correct.
        /// </summary>
        public void Redisplay()
        {
            if (editor != null)
            {
                // Rebuilds the layout and returns the caret to the tag of the first row.
                editor.Reformat();
                editor.SetActiveItem(RecordEditor.MarcColumn.eFieldTag, 0, 0, false);
            }
        }
        /// <summary>
        /// Synchronizes the CatRecord and the RecordEditor
        /// IMPORTANT, make sure to call ResetEditorFields before this or begin workflow won't be correct.
        /// </summary>
        public void Redisplay(int nCaretPos)
        {
            if (editor != null)
            {
                editor.Reformat();
                // The caret argument is not used. The caret goes to m_nNewCurrentField instead.
                SetEditorActiveField();
            }
        }


        /// <summary>
        /// Get and set the path to where the file is store, if it is a local record.
        /// </summary>
        public string LocalFilePath
        {
            get
            {
                return m_sLocalFilePath;
            }
            set
            {
                m_sLocalFilePath = value;
            }
        }


        /// <summary>
        /// Exposes whether the current record has the capability to link the currently selected fields together.
        /// </summary>
        public bool EditorCanLinkFields
        {
            get
            {
                bool bCanLink = false;
                if (editor != null)
                {
                    bCanLink = editor.CanLinkFields();
                }
                return bCanLink;
            }
        }


        /// <summary>
        /// Exposes whether the current record has the capability to unlink the currently selected fields together.
        /// </summary>
        public bool EditorCanUnlinkFields
        {
            get
            {
                bool bCanUnlink = false;
                if (editor != null)
                {
                    bCanUnlink = editor.CanUnlinkFields();
                }
                return bCanUnlink;
            }
        }


        /// <summary>
        /// Links the currently selected fields together.
        /// </summary>
        public void EditorLinkFields()
        {
            if (editor != null)
            {
                editor.LinkFields();
            }
        }


        /// <summary>
        /// Unlinks the currently selected fields together.
        /// </summary>
        public void EditorUnlinkFields()
        {
            if (editor != null)
            {
                editor.UnlinkFields();
            }
        }

        /// <summary>
        /// Cancels the close() for this control when set to true.
        /// It is then a one time setting and resets to false after use.
        /// </summary>
        public void EditorCancelClose()
        {
            if (editor != null)
            {
                editor.CancelClose = true;
            }
        }


        /// <summary>
        /// Sets the type category for this control's pin control to use.
        /// </summary>
        public void SetEditorTypeCategory()
        {
            if (editor != null)
            {
                editor.RecordTypeCategory = GetPinCategory();
            }
        }


        /// <summary>
        /// Get the editor's ReadOnly status.
        /// </summary>
        public bool EditorReadOnly
        {
            get
            {
                bool bReadOnly = false;
                if (editor != null)
                {
                    bReadOnly = editor.ReadOnly;
                }
                return bReadOnly;
            }
            set
            {
                if (editor != null)
                {
                    editor.ReadOnly = value;
                }
            }
        }


        /// <summary>
        /// Gets and sets the status of macro recording.
        /// </summary>
        internal bool MacroRecordingStarted
        {
            get
            {
                // Requires a record manager. The getter does not check for null, while the setter
                // only touches the editor.
                return m_RecordManager.MacroRecordingStarted;
            }
            set
            {
                if (editor != null)
                {
                    editor.MacroRecording = value;
                }
            }
        }


        /// <summary>
        /// Gets and sets the status of macro recording pause.
        /// </summary>
        internal bool MacroRecordingPaused
        {
            get
            {
                // Same precondition as MacroRecordingStarted: the record manager must be set.
                return m_RecordManager.MacroRecordingPaused;
            }
            set
            {
                if (editor != null)
                {
                    editor.MacroRecorderPause = value;
                }
            }
        }


        internal void RecordEnteredText()
        {
            if (editor != null)
            {
                editor.RecordEnteredText();
            }
        }


        /// <summary>
        /// Gets the size of the RecordEditor control.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Size GetEditorSize()
        {
            // Without an editor, the size and location report zero, so callers placing new windows
            // must not rely on them.
            System.Drawing.Size ret = new System.Drawing.Size(0, 0);
            if (editor != null)
            {
                ret = editor.ClientSize;
            }
            return ret;
        }


        /// <summary>
        /// Resets the record editor's caret position.
        /// </summary>
        public void SetEditorCaretPoistion(int nCaret)
        {
            if (editor != null)
            {
                editor.SetActiveControlCaretPoistion(nCaret);
            }
        }


        /// <summary>
        /// Stores institution code table for 040x autoinsert
        /// </summary>
        /// <param name="instHT"></param>
        public void SetInstitionCodeHashTable(Hashtable instHT)
        {
            if (editor != null)
            {
                editor.InstitionCodeHashTable = instHT;
            }
        }


        /// <summary>
        /// Sets the editor's executable's root path.
        /// </summary>
        /// <param name="sPath"></param>
        public void SetEditorExePath(string sPath)
        {
            if (editor != null)
            {
                editor.ExePath = sPath;
            }
        }


        /// <summary>
        /// Sets the editor's application data path.
        /// </summary>
        /// <param name="sPath"></param>
        public void SetEditorAppDataPath(string sPath)
        {
            if (editor != null)
            {
                editor.AppDataPath = sPath;
            }
        }


        /// <summary>
        /// Gets the current location of the RecordEditor control.
        /// </summary>
        /// <returns></returns>
        public System.Drawing.Point GetEditorLocation()
        {
            System.Drawing.Point ret = new System.Drawing.Point(0, 0);
            if (editor != null)
            {
                ret = editor.Location;
            }
            return ret;
        }


        /// <summary>
        /// Writes a plain-text dump of the editor contents. bAppend adds to an existing file,
        /// otherwise the file is created or overwritten. Nothing is written when there is no
        /// editor, not even the status trailer.
        /// </summary>
        public void PrintRecordToFile(string sFileName, string sStatus, bool bAutoFormFeed, bool bAppend, string sLocalPath)
        {
            if (editor != null)
            {
                System.IO.StreamWriter textWriter = null;
                if (bAppend)
                {
                    textWriter = System.IO.File.AppendText(sFileName);
                }
                else
                {
                    textWriter = System.IO.File.CreateText(sFileName);
                }
                if (textWriter != null)
                {
                    StringCollection scConstant = editor.GetConstFieldContents(); // Constants
                    StringCollection scFixedFields = editor.GetFixedContents();
                    StringCollection scVarFields = editor.GetVarContents();
                    // The three content blocks are written only when the editor returns all of
                    // them. The status trailer below is written in either case, so a partial dump
                    // still ends with the status and blank lines.
                    if (scConstant != null && scFixedFields != null && scVarFields != null)
                    {
                        RecordEditor.FixedEditorViewTypes typeFixedEditorMode = editor.FixedEditorMode;
                        // sLocalPath must not be null, because its Length is read. Pass an empty
                        // string to leave out the path header line.
                        if (sLocalPath.Length > 0)
                        {
                            textWriter.Write(sLocalPath);
                            textWriter.Write("\r\n");
                        }
                        foreach (string sNextLine in scConstant)
                        {
                            textWriter.Write(sNextLine);
                        }
                        textWriter.Write("\r\n");
                        // The order of the fixed and variable blocks follows the editor's display
                        // mode, so the file matches what the user sees. In the variable-only mode,
                        // and in any other mode, the fixed fields are not written at all.
                        if (typeFixedEditorMode == RecordEditor.FixedEditorViewTypes.BothPriorityOnFixed)
                        {
                            foreach (string sNextLine in scFixedFields)
                            {
                                textWriter.Write(sNextLine);
                            }
                            textWriter.Write("\r\n");
                            foreach (string sNextLine in scVarFields)
                            {
                                textWriter.Write(sNextLine);
                            }
                        }
                        else if (typeFixedEditorMode == RecordEditor.FixedEditorViewTypes.BothPriorityOnVarFields)
                        {
                            foreach (string sNextLine in scVarFields)
                            {
                                textWriter.Write(sNextLine);
                            }
                            textWriter.Write("\r\n");
                            foreach (string sNextLine in scFixedFields)
                            {
                                textWriter.Write(sNextLine);
                            }
                        }
                        else
                        {
                            foreach (string sNextLine in scVarFields)
                            {
                                textWriter.Write(sNextLine);
                            }
                        }
                    }
                    // Each record ends with a line break, the status line, and then three line
                    // breaks. This keeps records apart when several are appended to one file.
                    textWriter.Write("\r\n");
                    textWriter.Write(sStatus);
                    textWriter.Write("\r\n");
                    textWriter.Write("\r\n");
                    textWriter.Write("\r\n");
                    textWriter.Close();
                }
            }
        }

        /// <summary>
        /// Handles printing the record to a Session visible printer.
        /// </summary>
        /// <param name="sFontName"></param>
        /// <param name="nFontSize"></param>
        /// <param name="sStatus"></param>
        public void PrintRecord(string sPath, string sFontName, int nFontSize, string sStatus, string sLang, bool bPromptForPrinter, string sPrinter, string sLocalPath)
        {// C#096 204 *7 Handles printing the record to a Session's printer.
            UtilityLib.PrintingDlg printSession = null;
            try
            {
                printSession = new UtilityLib.PrintingDlg();
                printSession.PrinterName = sPrinter;
            }
            catch (Exception cnfEx)
            { // error in getting the document to be printed.
                // If the print dialog cannot be created, the message is shown and printing is
                // skipped. This reads m_RecordManager, so that member must be set for the error
                // path.
                System.Windows.Forms.MessageBox.Show(cnfEx.Message, m_RecordManager.MainAppName);
            }

            if (printSession != null)
            {
                string sFileName = "";
                // sFileName is empty here, so the stylesheet path becomes sPath followed by
                // "\record_" plus the language and ".xsl". For example, "C:\xsl" with "eng" gives
                // "C:\xsl\record_eng.xsl".
                sPath += "\\record";
                sPath += sFileName + "_" + sLang + ".xsl";  // record_eng.xsl
                // A record with no editor is printed from a clone. This keeps the print nodes that
                // CreateXMLPrintNodes adds out of the hit-list record itself.
                if (editor == null)
                { // Clone
                  // This record is being printed from the Hit list and is not yet loaded into an editor.
                    CatRecord recClone = (CatRecord)CloneObj();
                    // Savefile number, held flag and holdings count are copied before
                    // GetVarFieldsForPrinting and CreateXMLPrintNodes, because the Held and
                    // HoldingsCount setters call SetHoldings, and the print nodes are built from
                    // the clone's state.
                    recClone.SavefileNumber = m_nSavefileNumber;
                    recClone.Held = this.Held;
                    recClone.HoldingsCount = this.HoldingsCount;

                    recClone.GetVarFieldsForPrinting();
                    // Create the print nodes for the XML document to be printed
                    recClone.CreateXMLPrintNodes(sFontName, nFontSize, sStatus, sLocalPath);

                    // Launch the printing dialog
                    printSession.Print(recClone, sPath, bPromptForPrinter);
                }
                else // has a editor
                { // This record uses an editor.
                    // Update this record's data
                    GetDataFromEditor();
                    // Create the print nodes for the XML document to be printed
                    CreateXMLPrintNodes(sFontName, nFontSize, sStatus, sLocalPath);
                    printSession.Print(this, sPath, bPromptForPrinter);
                }
            }

            // This runs after either print path, including when the dialog could not be created.
            GetDataFromEditor();

        }


        /// <summary>
        /// Gets the current field's tag in the record editor.
        /// </summary>
        /// <returns></returns>
        public string GetEditorActiveField()
        {
            string sActiveFieldTag = null;
            if (editor != null)
            {
                sActiveFieldTag = editor.ActiveFieldTag;
            }
            return sActiveFieldTag;
        }


        /// <summary>
        /// Indicates whether the last click of the mouse was on a field able to show its code.
        /// </summary>
        /// <returns></returns>
        public bool InsertFromCitedRecordTag()
        {
            bool bInsert = false;
            if (editor != null)
            {
                bInsert = editor.InsertFromCitedRecordTag;
            }
            return bInsert;
        }


        /// <summary>
        /// Sets the reading order of the editor.
        /// This does not effect the data in the editor just makes it appear correct.
        /// Used for Arabic presently.
        /// </summary>
        public void SetRightToLeftReadingOrder(bool bRight)
        {
            m_bRightToLeftEditing = bRight;
            if (editor != null)
            {
                editor.SetReadingOrder(bRight);
            }
        }


        /// <summary>
        /// Indicates that the record may use right to left reading order.
        /// Records that use either Arabic or Hebrew may use this.
        /// </summary>
        public bool CanActiveRecordUseRightToLeftReadingOrder()
        {
            bool bRight = false;
            if (editor != null)
            {
                bRight = editor.CanRecordUseRightToLeftReadingOrder();
            }
            return bRight;
        }


        /// <summary>
        ///Insures that no fields are selected.
        /// </summary>
        public void EditorDeselectMultibleFields()
        {
            if (editor != null)
            {
                editor.DeselectAll(true, true);
            }
        }


        /// <summary>
        /// Copies the fields that are currently selected to the clipboard, 
        /// Does not copy the actual text in the control but moves the scroll back to the field.
        /// </summary>
        public void EditorCopyActiveField()
        {
            if (editor != null)
            {
                editor.ClipboardCopyField();
            }
        }


        /// <summary>
        /// Indicates whether the active field is one of the controllable fields.
        /// </summary>
        /// <param name="saTags"></param>
        public bool IsActiveFieldControllable(string[] saTags)
        {
            bool bControllable = false;
            if (editor != null)
            {
                bControllable = editor.ActiveIsControllableField(saTags);
            }
            return bControllable;
        }


        /// <summary>
        /// Indicates whether the record contains any of the controllable fields.
        /// </summary>
        /// <param name="saTags"></param>
        public bool IsActiveRecordControllable(string[] saTags)
        {
            bool bControllable = false;
            if (editor != null)
            {
                bControllable = editor.ContainsControllableField(saTags);
            }
            return bControllable;
        }


        /// <summary>
        /// Returns whether the current field accepts or rejects transliteration.
        /// </summary>
        /// <returns></returns>
        public bool IsActiveFieldControled()
        {
            bool bControl = false;
            if (editor != null)
            {
                bControl = editor.IsActiveControlled();
            }
            return bControl;
        }

        public virtual bool HasUnlinked880s()
        { // default is for derived class to avoid implementing.
            return false;
        }

        /// <summary>
        /// Returns whether the current record has fields that accept or rejects transliteration.
        /// </summary>
        /// <returns></returns>
        public bool HasControlledField()
        {
            bool bHasControlled = false;
            if (editor != null)
            {
                bHasControlled = editor.HasControlledField();
            }
            return bHasControlled;
        }


        /// <summary>
        /// Sets the controlled status of the current field to accepted.
        /// </summary>
        public bool UncontrolActiveField()
        {
            bool bControl = false;
            if (editor != null)
            {
                bControl = editor.UncontrolActiveField();
            }
            return bControl;
        }


        /// <summary>
        /// Sets the controlled status of all fields to the accepted.
        /// </summary>
        public void UncontrolAllFields()
        {
            if (editor != null)
            {
                editor.UncontrolAllFields();
            }
        }


        /// <summary>
        /// Gets the active field's index for use with 
        /// fixed fields.
        /// </summary>
        /// <returns></returns>
        public int GetEditorActiveIndex()
        {
            if (editor != null)
            {
                return editor.GetActiveRow();
            }
            // -1 means there is no editor, and is different from row 0.
            return -1;
        }


        /// <summary>
        /// Deletes the variable field control that the caret is on.
        /// </summary>
        public void EditorDeleteCurrentField()
        {
            if (editor != null)
            {
                editor.DeleteCurrentField();
            }
        }


        public bool CanEditorDeleteCurrentField()
        {
            bool bRet = false;
            if (editor != null)
            {
                bRet = editor.CanDeleteCurrentField();
            }
            return bRet;
        }


        /// <summary>
        /// Applies the options setting, after all are saved in the options dialog.
        /// </summary>
        public void ApplyOptions()
        {
            if (editor != null)
            {
                // Reformat rebuilds the lines, so display options take effect without reloading
                // the record.
                editor.Reformat(); // re-add all of the lines
            }
        }

        /// <summary>
        /// Changes the display language 
        /// </summary>
        /// <param name="ci"></param>
        public void ApplyCultureChange(CultureInfo ci)
        {
            if (editor != null)
            {
                editor.SetEditorCulture(ci);
            }
        }

        /// <summary>
        /// This method indicates whether the InsertKey is in overstrike or insert
        /// mode. WARNING: It must be declared globally because the record manager object does
        /// not always exist for the editor to refer to it. For example: changing the
        /// font from the file dropdown, in the OptionsDlg when OK is pressed does not
        /// cause the session to send the message to change the font. Thus the option
        /// is not in effect until reopen. Therefore the option has to be set by the
        /// app.
        /// </summary>
        /// <param name="bInsert"></param>
        public void SetAppInsertMode(bool bInsert)
        {
            m_AppInsertMode = bInsert;
            if (editor != null)
            {
                // This assigns to the parameter, not to the field, so the caller's value is not
                // changed. The editor takes m_AppInsertMode, which Display also applies to any
                // editor created later.
                bInsert = editor.InsertMode = m_AppInsertMode;
            }
        }


        /// <summary>
        /// Activates the previous editable area in the record previous to current.
        /// </summary>
        public void SetEditorPreviousRecordArea()
        {
            if (editor != null)
            {
                editor.ActivatePrevPane();
            }
        }


        /// <summary>
        /// Activates the next editable area in the record after to current.
        /// </summary>
        public void SetEditorNextRecordArea()
        {
            if (editor != null)
            {
                editor.ActivateNextPane();
            }
        }


        /// <summary>
        /// Gets the possible MarcTextBoxBase control activated by a mouse.
        /// </summary>
        /// <returns></returns>
        public MarcTextBoxBase GetEditorActiveControl()
        {
            MarcTextBoxBase mtbControl = null; //assume editor is null.
            if (editor != null)
            {
                mtbControl = editor.GetActiveEditControl();
            }
            return mtbControl;
        }


        /// <summary>
        /// Gets the text in the possible MarcTextBoxBase control activated by a mouse.
        /// </summary>
        /// <returns></returns>
        public string GetEditorSelectedText()
        {
            MarcTextBoxBase mtbControl = null; //assume editor is null.
            string sSelectedText = null;
            if (editor != null)
            {
                mtbControl = editor.GetActiveEditControl();
                if (mtbControl != null)
                {
                    // Returns null, not an empty string, when nothing is selected.
                    if (mtbControl.SelectionLength > 0)
                    {
                        sSelectedText = mtbControl.SelectedText;
                    }
                }
            }
            return sSelectedText;
        }

        //Gets the text of the field at the given index.
        public string GetEditorFieldText(int nIndx)
        {
            if (editor != null)
            {
                return editor.GetFieldText(nIndx);
            }
            return null;
        }

        /// <summary>
        /// Stores the path name of the help file in the MarcShared TextBox
        /// </summary>
        /// <param name="sProfilePath"></param>
        public void SetMarcHelpLinks(string sProfilePath)
        {
            if (editor != null)
            {
                editor.SetMarcHelpLinks(sProfilePath);
            }
        }

        /// <summary>
        /// Copies the records control number
        /// </summary>
        public void EditorCopyControlNumber()
        {
            if (editor != null)
            {
                editor.CopyControlNumber();
            }
        }


        /// <summary>
        /// Indicates whether the editor has any text selected or not for enabling some
        /// editor options.
        /// </summary>
        /// <returns></returns>
        public bool EditorSelectedText()
        {
            bool bCanCopy = false;
            if (editor != null)
            {
                bCanCopy = editor.SelectedText;
            }
            return bCanCopy;
        }


        /// <summary>
        /// Indicates whether the editors currently selected text can be copied to the clipboard.
        /// </summary>
        /// <returns></returns>
        public bool EditorCanCopy()
        {
            bool bCanCopy = false;
            if (editor != null)
            {
                bCanCopy = editor.SelectedText;
            }
            return bCanCopy;
        }


        /// <summary>
        /// Indicates whether the editors currently selected text can be cut and copied to the clipboard.
        /// </summary>
        /// <returns></returns>
        public bool EditorCanCut()
        {
            bool bCanCut = false;
            if (editor != null)
            {
                bCanCut = editor.CanCut();
            }
            return bCanCut;
        }


        /// <summary>
        /// Indicates whether the editors clipboard can be pasted in.
        /// </summary>
        /// <returns></returns>
        public bool EditorCanPaste()
        {
            bool bCanPaste = false;
            if (editor != null)
            {
                bCanPaste = editor.CanPaste();
            }
            return bCanPaste;
        }


        /// <summary>
        /// True if current field can be moved up in the record.
        /// </summary>
        public bool EditorCanMoveFieldUp()
        {
            bool bEditorCanMoveUp = false;
            if (editor != null)
            {
                bEditorCanMoveUp = editor.CanMoveUp;
            }
            return bEditorCanMoveUp;
        }


        /// <summary>
        /// True if current field can be moved down in the record.
        /// </summary>
        public bool EditorCanMoveFieldDown()
        {
            bool bEditorCanMoveDown = false;
            if (editor != null)
            {
                bEditorCanMoveDown = editor.CanMoveDown;
            }
            return bEditorCanMoveDown;
        }


        /// <summary>
        /// Gets any possible fixed field help link info.
        /// </summary>
        public string GetEditorFixedFieldHelpLink()
        {
            string sFixedFieldHelpLink = null;
            if (editor != null)
            {
                sFixedFieldHelpLink = editor.GetFixedFieldHelpLink();
            }
            return sFixedFieldHelpLink;
        }


        /// <summary>
        /// Used for help on the variable field.
        /// </summary>
        public string GetEditorVariableFieldHelpLink()
        {
            string sVariableFieldHelpLink = null;
            if (editor != null)
            {
                sVariableFieldHelpLink = editor.VariableFieldHelpLink;
            }
            return sVariableFieldHelpLink;
        }


        /// <summary>
        /// Finds the first instance of the search string.
        /// </summary>
        /// <param name="sNext"></param>
        /// <param name="eFinds"></param>
        /// <returns></returns>
        public bool EditorFindNext(string sNext, System.Windows.Forms.RichTextBoxFinds eFinds)
        {
            bool bFound = false;
            MarcTextBoxBase mtbEditControl = null;
            if (editor != null)
            {
                mtbEditControl = editor.GetActiveEditControl();
                // Only the return value of FindNext is used. The active control is read before and
                // after, but neither value changes the result.
                bFound = editor.FindNext(sNext, eFinds);
                mtbEditControl = editor.GetActiveEditControl();
            }
            return bFound;
        }


        public bool EditorInsertNewField(bool bAfter, string sText)
        {
            bool bInserted = false;
            if (editor != null)
            {
                // True means only that an editor existed. Insertion success is not checked, and
                // the record is always marked modified.
                bInserted = true;
                editor.InsertField(bAfter, sText, false);
                editor.Modified = true;
                editor.RefreshLayout();
            }
            return bInserted;
        }


        /// <summary>
        /// Replaces the text in the variable field control.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="sText"></param>
        /// <returns></returns>
        public bool EditorEditField(int nIndex, string sInd1, string sInd2, string sText)
        {
            bool bEdited = false;
            if (editor != null)
            {
                bEdited = true;
                // True means only that an editor existed. The text and indicators are passed to
                // the editor without further checks.
                editor.SetFieldText(nIndex, null, sInd1, sInd2, sText);
            }
            return bEdited;
        }


        /// <summary>
        /// Replaces the text in the variable field control.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="sText"></param>
        /// <returns></returns>
        public bool EditorEditField(int nIndex, string sText)
        {
            bool bEdited = false;
            System.Windows.Forms.TextBoxBase tbxVariableField = null;
            if (editor != null)
            {
                bEdited = true;
                tbxVariableField = (System.Windows.Forms.TextBoxBase)editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, nIndex);
                // When no control exists at nIndex, the text is skipped but the row is still
                // selected and the record is still marked modified.
                if (tbxVariableField != null)
                {
                    tbxVariableField.Text = sText;
                }
                editor.SetActiveItem(RecordEditor.MarcColumn.eFieldContent, nIndex, 0, false);
                editor.Modified = true;
                editor.RefreshLayout();
            }
            return bEdited;
        }


        /// <summary>
        /// First indictor edit replaces.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="sText"></param>
        /// <returns></returns>
        public bool EditorSetFirstIndicator(int nIndex, string sText)
        {
            bool bEdited = false;
            System.Windows.Forms.TextBoxBase tbxVariableField = null;
            if (editor != null)
            {
                bEdited = true;
                tbxVariableField = (System.Windows.Forms.TextBoxBase)editor.GetVarControl(RecordEditor.MarcColumn.eInd1, nIndex);
                if (tbxVariableField != null)
                {
                    tbxVariableField.Text = sText;
                }
                // After an indicator edit the caret goes to the content column of the same row,
                // not to the indicator.
                editor.SetActiveItem(RecordEditor.MarcColumn.eFieldContent, nIndex, 0, false);
                editor.Modified = true;
                editor.RefreshLayout();
            }
            return bEdited;
        }


        /// <summary>
        /// Second indictor edit replaces.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <param name="sText"></param>
        /// <returns></returns>
        public bool EditorSetSecondIndicator(int nIndex, string sText)
        {
            bool bEdited = false;
            System.Windows.Forms.TextBoxBase tbxVariableField = null;
            if (editor != null)
            {
                bEdited = true;
                tbxVariableField = (System.Windows.Forms.TextBoxBase)editor.GetVarControl(RecordEditor.MarcColumn.eInd2, nIndex);
                if (tbxVariableField != null)
                {
                    tbxVariableField.Text = sText;
                }
                editor.SetActiveItem(RecordEditor.MarcColumn.eFieldContent, nIndex, 0, false);
                editor.Modified = true;
                editor.RefreshLayout();
            }
            return bEdited;
        }


        /// <summary>
        /// Sets the selection to the specified variable field number.
        /// </summary>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        public bool SetEditorActiveItem(int nIndex)
        {
            bool bSpecified = false;
            if (editor != null)
            {
                bSpecified = true;
                editor.SetActiveItem(RecordEditor.MarcColumn.eFieldContent, nIndex, 0, false);
                editor.RefreshLayout();
            }
            return bSpecified;
        }


        /// <summary>
        /// Gets all of the 006 Fields in the table, if more than one is present.
        /// </summary>
        /// <returns></returns>
        public StringCollection EditorGet006Fields()
        {
            // Requires an editor. Unlike most wrappers here, editor is used without a null check.
            StringCollection ret = editor.GetVarFields();
            if (ret != null)
            {
                int nIndexCount = 0;
                string sIdx = "";
                StringCollection slRet = null;
                slRet = new StringCollection();
                foreach (string sText in ret)
                {
                    // A field line counts as an 006 only when "006" first appears at character
                    // position 2. Each hit is prefixed with its row index and a colon, so the
                    // third line holding an 006 tag comes back as "2:" followed by the line text.
                    // The index counts all lines, not just the matches.
                    if (sText.IndexOf("006") == 2)
                    {
                        sIdx = nIndexCount.ToString() + ":" + sText;
                        slRet.Add(sIdx);
                    }
                    nIndexCount++;
                }
                return slRet;
            }
            // Only reached when the editor returned no field list, so the result is null in that
            // case and an empty collection when there are fields but no 006.
            return ret;
        }


        /// <summary>
        /// Replaces the next instance of the search string.
        /// </summary>
        /// <param name="sNext"></param>
        /// <param name="eFinds"></param>
        /// <returns></returns>
        public bool EditorReplace(string sNext, System.Windows.Forms.RichTextBoxFinds eFinds, string sReplace)
        {
            bool bFound = false;
            if (editor != null)
            {
                bFound = editor.FindReplace(sNext, eFinds, sReplace);
            }
            return bFound;
        }


        /// <summary>
        /// Replaces all instances of the search string.
        /// </summary>
        /// <param name="sFind"></param>
        /// <param name="sReplace"></param>
        /// <param name="eFinds"></param>
        /// <returns></returns>
        public int EditorReplaceAll(string sFind, string sReplace, System.Windows.Forms.RichTextBoxFinds eFinds)
        {
            int nReplaced = 0;
            if (editor != null)
            {
                nReplaced = editor.FindReplaceAll(sFind, sReplace, eFinds);
            }
            return nReplaced;
        }


        /// <summary>
        /// Gets and sets the number of replacments.
        /// </summary>
        public int EditorReplaceCount
        {
            get
            {
                // -1 means there is no editor. The editor's own count is never read in that case.
                int nCnt = -1;
                if (editor != null)
                {
                    nCnt = editor.SearchReplacementCount;
                }
                return nCnt;
            }
            set
            {
                if (editor != null)
                {
                    editor.SearchReplacementCount = value;
                }
            }
        }


        /// <summary>
        /// Fills the 049 local info field for the current record.
        /// </summary>
        /// <param name="bRDA"></param>
        public virtual void FillLocalInfo(bool bRDA)
        {
        }

        /// <summary>
        /// Fills the 079 field.
        /// </summary>
        public virtual void Add079Field()
        { // default is for derived class to avoid implementing.
        }

        public virtual void Add079Field(MarcRecord oldrec)
        { // default is for derived class to avoid implementing.
        }
        /// <summary>
        /// Strips all 040 subfield C's and puts in institution code,p replaced by 040 subfield e.
        /// </summary>
        public virtual void StripAndAdd040SubfieldC()
        { // default is for derived class to avoid implementing.
        }

        /// <summary>
        /// Used to add an institution code to the 049, required at some institutions.
        /// </summary>
        public virtual void Fill049Field()
        { // default is for derived class to avoid implementing.
        }

        /// <summary>
        /// Used to add the institution code to the 099. Required at some institutions.
        /// </summary>
        public virtual void AddCallNumberField()
        { // default is for derived class to avoid implementing.
        }

        public virtual void Add951Field()
        { // default is for derived class to avoid implementing.
        }

        /// <summary>
        /// Gets and sets the holding Library symbol
        /// e.g. DLC = Library of Congress
        /// </summary>
        public string HoldingLibrary
        {
            get { return m_sHoldingLibrary; }
            set { m_sHoldingLibrary = value; }
        }


        /// <summary>
        /// Gets and sets the InstSymbol
        /// </summary>
        public string InstSymbol
        {
            get { return m_sInstSymbol; }
            set { m_sInstSymbol = value; }
        }

        /// <summary>
        /// Gets and sets the record type group, so the pin control knows which record to update
        /// the pin buttons count for. Different types of records belong to different groups, such as
        /// derived records and those from regular searches.
        /// </summary>
        public RecordManager RecordManager
        {
            get { return m_RecordManager; }
            set { m_RecordManager = value; }
        }


        /// <summary>
        /// Gets and sets the type of classificaation for the LOC Classification second indicator based on what the cataloger
        /// has selected for the particular record.
        /// </summary>
        public string DefClassScheme
        { // Database Determination Class Scheme
            get { return m_sDefClassScheme; }
            set { m_sDefClassScheme = value; }
        }
        /// <summary>
        /// Gets and sets the NUC symbol for use when calling ALA screens.
        /// </summary>
        public virtual string NUCSymbol
        {
            // Always null here, and set does nothing. Only derived records keep a symbol.
            get { return null; }
            set { }
        }


        /// <summary>
        /// Gets and sets the review status for this record for review and E-mail forwarding.
        /// </summary>
        public Utility.ReviewStatus ReviewStatus
        {
            get { return m_ReviewStatus; }
            set
            {
                m_ReviewStatus = value;
                if (editor != null)
                {
                    // The submitting institutions are shown only while the status is Submitted.
                    // Any other status clears the display, so setting SubmittedInsts alone does
                    // not show them.
                    if (m_ReviewStatus == Utility.ReviewStatus.Submitted)
                    {
                        editor.SetSubmittedDisplay(true, SubmittedInsts, false);
                    }
                    else
                    {
                        editor.SetSubmittedDisplay(false, "", false);
                    }
                }
            }
        }


        /// <summary>
        /// Submitted from institutions written by the review file processor.
        /// </summary>
        public string SubmittedInsts
        {
            get { return m_sSubmittedInsts; }
            set
            {
                m_sSubmittedInsts = value;
                if (editor != null)
                {
                    // Order does not matter: whichever of the two properties is set last refreshes
                    // the display from both values.
                    if (m_ReviewStatus == Utility.ReviewStatus.Submitted)
                    {
                        editor.SetSubmittedDisplay(true, m_sSubmittedInsts, false);
                    }
                    else
                    {
                        editor.SetSubmittedDisplay(false, "", false);
                    }
                }
            }
        }


        /// <summary>
        /// Sets the editor font.
        /// </summary>
        public void SetFont(string sName, int nSize)
        {
            if (editor != null)
            {
                editor.SetFont(sName, nSize);
            }
        }



        /// <summary>
        /// Sets the record editor with the colors for the objects that affect the colors of the record editor.
        /// </summary>
        public void SetColors(
            string sBibWindow,
            string sBibBackColor,
            string sBibTextColor,
            string sAuthWindow,
            string sAuthBackColor,
            string sAuthTextColor)
        {
            if (editor != null)
            {
                editor.SetColors(
                    sBibWindow,
                    sBibBackColor,
                    sBibTextColor,
                    sAuthWindow,
                    sAuthBackColor,
                    sAuthTextColor);
            }
        }


        /// <summary>
        /// Records whether the ShowAll menu option has been selected.
        /// </summary>
        public void SetEditorFieldShowAll(bool bShowAll)
        {
            if (editor != null)
            {
                editor.ShowAllLines = bShowAll;
            }
        }


        /// <summary>
        /// Allows macro event event handler to receive macro events.
        /// </summary>
        public MacroEventReceiver MacroEvent
        {
            set
            {
                m_macroEvent = value;
            }
        }


        /// <summary>
        /// Sets the editor canBeSaved member.
        /// </summary>
        /// <param name="bCanBeSaved"></param>
        public void SetEditorCanBeSaved(bool bCanBeSaved)
        {
            if (editor != null)
            {
                editor.CanBeSaved = bCanBeSaved;
            }
        }


        /// <summary>
        /// Allows link event handler to receive link events.
        /// </summary>
        public LinkEventReceiver LinkEvent
        {
            set
            {
                m_LinkEvent = value;
            }
        }


        /// <summary>
        /// Allows Forward Key event handler to receive forward key events.
        /// </summary>
        public ForwardKeyEvent ForwardKey
        {
            set
            {
                m_ForwardKeyEvent = value;
            }
        }


        /// <summary>
        /// Allows InsertKey event handler to receive insert key events.
        /// </summary>
        public InsertKeyEventReceiver InsertKeyEvent
        {
            set
            {
                m_InsertKeyEvent = value;
            }
        }


        /// <summary>
        /// Sets the member to catch the system close event for the window.
        /// </summary>
        public WindowClosingEventReceiver ChildClosingEvent
        {
            set
            {
                m_ChildWindowClosingEvent = value;
            }
        }


        /// <summary>
        /// Sets the member to catch the window activation event for the window.
        /// </summary>
        public WindowActivationEventReceiver WindowActivationEvent
        {
            set
            {
                m_WindowActivationEvent = value;
            }
        }


        /// <summary>
        /// Sets the member to catch the context menu event for the window.
        /// </summary>
        public ContextMenuEventReceiver ContextMenuEvent
        {
            set
            {
                m_ContextMenuEvent = value;
            }
        }


        /// <summary>
        /// Sets the member to catch the digital content menu event for the window.
        /// </summary>
        public DigitalContentEventReceiver DigitalContentEvent
        {
            set
            {
                m_DigitalContentEvent = value;
            }
        }


        /// <summary>
        /// Moves the current field up 1 field in the record.
        /// </summary>
        public void EditorMoveFieldUp()
        {
            if (editor != null)
            {
                editor.MoveFieldUp();
            }
        }


        /// <summary>
        /// Moves the current field down 1 field in the record.
        /// </summary>
        public void EditorMoveFieldDown()
        {
            if (editor != null)
            {
                editor.MoveFieldDown();
            }
        }


        /// <summary>
        /// Used to optimize switching between types.
        /// </summary>
        public void SuspendUpdates(bool bSuspend)
        {
            if (editor != null)
            {
                // Wrap type switches in true then false so the editor does not redraw at each
                // step.
                editor.SuspendUpdates = bSuspend;
            }
        }


        /// <summary>
        /// Sets the fixed display mode to the value specified. Doesn't change
        /// if the value is already the current setting.
        /// </summary>
        /// <param name="nMode"></param>
        public void SetFixedEditorMode(int nMode)
        {
            if (editor != null)
            {
                RecordEditor.FixedEditorViewTypes fixedEditorViewType = RecordEditor.FixedEditorViewTypes.Unknown;
                // The caller's integer maps as 0 to fixed fields first, 1 to variable fields first
                // and 2 to variable fields only. Any other value gives Unknown, which the check
                // below ignores, so an out-of-range mode leaves the display unchanged.
                switch (nMode)
                {
                    case 0: //0x
                        fixedEditorViewType = RecordEditor.FixedEditorViewTypes.BothPriorityOnFixed;
                        break;
                    case 1: //01
                        fixedEditorViewType = RecordEditor.FixedEditorViewTypes.BothPriorityOnVarFields;
                        break;
                    case 2: //10
                        fixedEditorViewType = RecordEditor.FixedEditorViewTypes.VarFieldOnly;
                        break;
                    default:
                        fixedEditorViewType = RecordEditor.FixedEditorViewTypes.Unknown;
                        break;
                }

                // The editor is switched only when the mode really changes and the new mode is
                // known. The fields are rebuilt only when there was an earlier known mode. The
                // first assignment from Unknown just records the mode, because no fields have been
                // laid out in an older mode yet.
                RecordEditor.FixedEditorViewTypes nOld = m_fixedEditorViewType;
                if (nOld != fixedEditorViewType && fixedEditorViewType != RecordEditor.FixedEditorViewTypes.Unknown)
                {
                    editor.FixedEditorMode = fixedEditorViewType;
                    m_fixedEditorViewType = fixedEditorViewType;
                    if (nOld != RecordEditor.FixedEditorViewTypes.Unknown)
                    {
                        ResetEditorFields(true);
                    }
                }
            }
        }


        /// <summary>
        /// Inserts a new field after the currently selected row.
        /// </summary>
        public void EditorInsertNewField(bool bAfter)
        {
            if (editor != null)
            {
                editor.InsertNewField(bAfter);
            }
        }


        /// <summary>
        /// Performs an undo operation in the editor.
        /// </summary>
        public void EditorUndo()
        {
            if (editor != null)
            {
                editor.UndoEditor();
            }
        }


        /// <summary>
        /// Returns whether or not the record editor has anything to undo.
        /// </summary>
        public bool CanUndoEditor()
        {
            bool bRet = false;
            if (editor != null)
            {
                bRet = editor.CanUndo();
            }
            return bRet;
        }


        /// <summary>
        /// Sets the controlled status of the current field to accepted and
        /// inserts the transliteration into the field. Assumes that the transliteration
        /// should be applied to the current field.
        /// </summary>
        /// <param name="sNewText"></param>
        public void EditorControlActiveField(string sNewText)
        {
            if (editor != null)
            {
                editor.ControlActiveField(sNewText);
                editor.Modified = true;
            }
        }


        /// <summary>
        /// Pastes the clipboard into the editor.
        /// </summary>
        public void EditorPaste()
        {
            if (editor != null)
            {
                editor.ClipboardPaste();
            }
        }


        /// <summary>
        /// Pastes the clipboard into the editor.
        /// </summary>
        public void EditorPasteUnformatted()
        {
            if (editor != null)
            {
                editor.ClipboardPaste(true);
            }
        }


        /// <summary>
        /// Copies the selected text in the editor to the clipboard.
        /// </summary>
        public void EditorCopy()
        {
            if (editor != null)
            {
                editor.ClipboardCopy();
            }
        }


        /// <summary>
        /// Copies the selected text in the editor to the clipboard.
        /// </summary>
        public void EditorCopyAsText()
        {
            if (editor != null)
            {
                editor.ClipboardCopyALAText();
            }
        }

        /// <summary>
        /// Cuts the selected text in the editor to the clipboard.
        /// </summary>
        public void EditorCut()
        {
            if (editor != null)
            {
                editor.ClipboardCut();
            }
        }

        public RecordEditor editor
        {
            get { return m_editor; }
            set { m_editor = value; }
        }


        public void ResetEditorFields(bool bKeepModifiedFlags)
        {
            // The modified flag, the fixed-field modified flag and the lock state are read before
            // ClearRecord and SetEditorFields, because those calls reset the editor's flags.
            // Reading them afterwards would always give the cleared values.
            bool bRecordModified = Modified;
            bool bFixedFieldsModified = false;
            bool bIsLocked = this.Locked;

            if (editor != null)
            {
                bFixedFieldsModified = editor.FixedFieldsModified;
                editor.ClearRecord();
            }

            // This runs even when there is no editor, so the derived SetEditorFields must tolerate
            // a null editor.
            SetEditorFields();

            if (editor != null)
            {
                editor.Reformat(); // re-add all of the lines
                // The saved flags are put back only after Reformat has rebuilt the lines. Doing it
                // earlier would let the rebuild set them again. With bKeepModifiedFlags false, the
                // record is left in the state the reload produced.
                if (bKeepModifiedFlags)
                {// since the reset fields sets the flags, must reset after called.
                    editor.FixedFieldsModified = bFixedFieldsModified;
                    editor.Modified = bRecordModified;
                    editor.LockedStatusDisplay = bIsLocked;
                }
                editor.Show(); // added because 3rd record loaded didn't show up sometimes
                editor.RefreshLayout(); // this is needed when reloading using the cancel on a validation...

                // Set the active item; if the workform is derived FROM another workform the field header
                // may exist so display should go to the fixed field. 
                editor.SetActiveItem(RecordEditor.MarcColumn.eFieldTag, 0, 0, false);
            }
        }


        /// <summary>
        /// Resets the editor fields not keeping the modified flags.
        /// </summary>
        public void ResetEditorFields()
        {
            // After this reset the modified and lock displays reflect the reloaded data, not the
            // previous edits.
            ResetEditorFields(false);
        }


        /// <summary>
        /// Set record's keymaps settings to keymaps object.
        /// </summary>
        public void SetKeymaps(Keymaps keymapsObj)
        {
            if (editor != null)
            {
                editor.SetKeymap(keymapsObj);
            }
        }


        /// <summary>
        /// Indicates to caller the record contains changes from its original load.
        /// </summary>
        public bool IsModified()
        {
            return Modified;
        }


        /// <summary>
        /// Sets the title of the this record. The record has member and also has the editor
        /// modified status indicator, which need to be synchronized, so this method is used 
        /// to make sure they are.
        /// </summary>
        /// <param name="sTitle"></param>
        public virtual void SetTitle(string sTitle)
        {
        }


        /// <summary>
        /// Gets and sets the database id that this record is from.
        /// </summary>
        public Db.Type DatabaseID
        {
            get
            {
                return m_databaseId;
            }
            set
            {
                m_databaseId = value;
            }
        }


        /// <summary>
        /// Sorts the 505s
        /// </summary>
        public virtual void Sort()
        {
        }


        /// <summary>
        /// Gets and sets the held indicator for the record.
        /// </summary>
        public bool Held
        {
            get { return m_bHeld; }
            set
            {
                m_bHeld = value;
                // Setting either holdings value rebuilds the holdings display through the derived
                // SetHoldings, so it must be safe to call before an editor exists.
                SetHoldings();
            }
        }


        /// <summary>
        /// Gets and sets the holdings count.
        /// </summary>
        public int HoldingsCount
        {
            get { return m_nHoldingsCount; }
            set
            {
                m_nHoldingsCount = value;
                SetHoldings();
            }
        }


        /// <summary>
        /// This function returns the appropriate CDF record and assumes that the data can be gotten from the editors.
        /// </summary>
        /// <returns></returns>
        public object GetSchemaObject()
        {// C#049
            // Always pulls from the editor first. Use the overload with false when the record data
            // is already current.
            return GetSchemaObject(true);
        }


        /// <summary>
        /// Returns the CDF record that matches the database this record is from.
        /// When requested, the editor data is pulled into the record and tidied first.
        /// </summary>
        /// <param name="bGetDataFromEditor"></param>
        /// <returns></returns>
        public object GetSchemaObject(bool bGetDataFromEditor)
        {
            object schemaRec = null;
            // Hands the template's extra schema nodes to the shared utility before the schema
            // record is built, and only then clears the local list. Swapping these two steps would
            // pass an empty list. Each call uses the collected nodes once, so a second call finds
            // nothing to hand over unless GetNewScheamNodes or TransferSchemaNodes has refilled
            // the list.
            Utility.PutNewScheamNodes(m_NewSchemaNodes);
            if (m_NewSchemaNodes != null)
            {
                m_NewSchemaNodes.Clear();
            }

            // When the editor is the source, its data is pulled into the record first. Empty
            // variable and fixed fields are then dropped before padding and trimming, so padding
            // never gives length to a field that is about to be removed. Pass false when the
            // record already holds the data, as on the print-from-hit-list path, or the editor
            // state would overwrite it.
            if (bGetDataFromEditor)
            {
                GetDataFromEditor();
                RemoveEmptyVarFields();
                RemoveEmptyFixedFields();
                PadFields();
                Trim();
            }

            // Each database type maps to exactly one schema record type, and the online and local
            // variants of one kind share a builder. For example, OnlineBibSavefile and
            // BibReviewFile both use GetSchemaCDFRec1. Any type not listed, such as Unknown or
            // AuthorityHistory, falls through and returns null, so callers must handle a null
            // schema object.
            switch (m_databaseId)
            {
                case Db.Type.WorldCat:
                case Db.Type.LocalBibSavefile:
                    schemaRec = GetSchemaCDFRec();
                    break;
                case Db.Type.OnlineBibSavefile:
                case Db.Type.BibReviewFile:
                    schemaRec = GetSchemaCDFRec1();
                    break;
                case Db.Type.OnlineBibConstantData:
                case Db.Type.LocalBibConstantData:
                    schemaRec = GetSchemaCDFRec2();
                    break;
                case Db.Type.Authority:
                case Db.Type.LocalAuthSavefile:
                    schemaRec = GetSchemaCDFRec3();
                    break;
                case Db.Type.OnlineAuthSavefile:
                case Db.Type.AuthReviewFile:
                    schemaRec = GetSchemaCDFRec4();
                    break;
                case Db.Type.OnlineAuthConstantData:
                case Db.Type.LocalAuthConstantData:
                    schemaRec = GetSchemaCDFRec5();
                    break;
            }
            return schemaRec;
        }


        /// <summary>
        /// Gets and sets the locked status of the record.
        /// </summary>
        public bool Locked
        {
            get { return m_bLocked; }
            set
            {
                m_bLocked = value;
                // The lock setter refreshes both the lock display and the merge-lock display.
                SetEditorLockStatus();
            }
        }


        /// <summary>
        /// Gets and sets the long term lock status of the record.
        /// </summary>
        public bool LongTermLock
        {
            get { return m_bLongTermLock; }
            set
            {
                m_bLongTermLock = value;
                // The long-term lock display is updated here, but ResetEditorFields does not
                // restore it.
                if (editor != null)
                {
                    editor.LongTermLock = m_bLongTermLock;
                }
            }
        }


        /// <summary>
        /// Closes the record's editor without prompting and removes the record from the list.
        /// </summary>
        public void CloseNoPrompt()
        {
            bool bDisplayMessages = false;
            // The type-change receiver is dropped first so that no type-change event reaches a
            // record that is closing.
            m_RecordTypeChangeEvent = null;
            // A close without a prompt can't be canceled, whatever an earlier close answered.
            if (m_RecordManager != null)
                m_RecordManager.CloseWindowsCanceled = false;
            if (editor != null)
            {
                // Window state, size and position are saved before the editor closes, so the next
                // record window opens with the same placement.
                m_eLastWindowState = editor.WindowState;
                if (m_RecordManager != null)
                {
                    m_RecordManager.NextMDISize = editor.Size;
                    m_RecordManager.NextMDIPosition = editor.Location;
                }
                // Macro recording is paused around the close so the closing actions are not
                // recorded. The editor is checked again afterwards because closing it may clear
                // it.
                editor.MacroRecorderPause = true;
                editor.Hide();
                editor.Close(true, bDisplayMessages, false);
                if (editor != null)
                {
                    editor.MacroRecorderPause = false;
                }
            }

            // The record leaves the list only if the record manager did not cancel the window
            // close. Unlike Close, the editor is disposed and released in all cases.
            if (m_RecordManager != null && !m_RecordManager.CloseWindowsCanceled)
            {
                m_RecordManager.RemoveRecordFromList(this);
            }

            if (editor != null)
            {
                editor.Dispose();
                m_editor = null;
            }
            // The editor is a large form, so a collection is forced right after releasing it.
            GC.Collect();
        }


        /// <summary>
        /// Closes the record's editor and, unless the close was canceled, removes the record from the list.
        /// </summary>
        /// <param name="bSessionTimedOut"></param>
        public void Close(bool bSessionTimedOut)
        {
            bool bDisplayMessages = true;
            m_RecordTypeChangeEvent = null;
            if (m_RecordManager != null)
            {
                bDisplayMessages = m_RecordManager.DisplayMessages;
                // Each close starts uncanceled; only its own Cancel stops the loop that runs it.
                m_RecordManager.CloseWindowsCanceled = false;
            }

            if (editor != null)
            {
                m_eLastWindowState = editor.WindowState;
                if (m_RecordManager != null)
                {
                    m_RecordManager.NextMDISize = editor.Size;
                    m_RecordManager.NextMDIPosition = editor.Location;
                }
                editor.MacroRecorderPause = true;
                editor.Close(true, bDisplayMessages, bSessionTimedOut);
                if (editor != null)
                {
                    editor.MacroRecorderPause = false;
                    // The user canceled the close: the loop that closes windows stops too.
                    if (editor.CancelClose && m_RecordManager != null)
                    {
                        editor.CancelClose = false;
                        m_RecordManager.CloseWindowsCanceled = true;
                    }
                }
            }

            // On a canceled close, the editor and the record stay alive, and so do their list
            // entry and window.
            if (m_RecordManager != null && !m_RecordManager.CloseWindowsCanceled)
            {
                m_RecordManager.RemoveRecordFromList(this);
                if (editor != null)
                {
                    editor.Dispose();
                    m_editor = null;
                }
                GC.Collect();
            }
        }


        /// <summary>
        /// Takes over the identifying and holdings information of the new record.
        /// </summary>
        /// <param name="newRec"></param>
        public virtual void Replace(CatRecord newRec)
        {
            if (newRec != null)
            {
                m_sHoldingLibrary = newRec.m_sHoldingLibrary;
                m_sInstSymbol = newRec.m_sInstSymbol;
                m_sDefClassScheme = newRec.m_sDefClassScheme;
                m_databaseId = newRec.m_databaseId;
                m_bHeld = newRec.m_bHeld;
                // Replace copies the lock and held flags straight into the fields without calling
                // the setters. The editor display and holdings stay as they were until refreshed.
                m_bLocked = newRec.m_bLocked;
                // These go through properties, which here only store the values.
                HasIRs = newRec.HasIRs;
                LibIRCount = newRec.LibIRCount;
                TotalIRCount = newRec.TotalIRCount;
                OwningInst = newRec.OwningInst;
                MasterVELTARIXNumber = newRec.MasterVELTARIXNumber;
            }
        }


        /// <summary>
        /// Gets and sets the savefile number.
        /// </summary>
        public int SavefileNumber
        {
            get { return m_nSavefileNumber; }
            set
            {
                m_nSavefileNumber = value;
                if (editor != null)
                {
                    // The savefile number is shown only for records without a constant-data name.
                    // Constant-data records keep their own display.
                    if (CDName == null || CDName == "")
                    {
                        editor.SetSaveFileNumberDisplay(m_nSavefileNumber.ToString(), m_sExpireDays);
                    }
                }
            }
        }


        /// <summary>
        /// Gets and sets the number of days until the savefile record expires.
        /// </summary>
        public string ExpireDays
        {
            get { return m_sExpireDays; }
            set
            {
                m_sExpireDays = value;
                if (editor != null)
                {
                    // Unlike SavefileNumber, this refreshes the display whatever the CDName is.
                    editor.SetSaveFileNumberDisplay(m_nSavefileNumber.ToString(), m_sExpireDays);
                }
            }
        }


        /// <summary>
        /// Shows the savefile number in the editor.
        /// </summary>
        public void SetEditorSavefileNumber()
        {
            if (editor != null)
            {
                editor.SetSaveFileNumberDisplay(m_nSavefileNumber.ToString(), m_sExpireDays);
            }
        }


        /// <summary>
        /// Shows the locked status in the editor.
        /// </summary>
        public void SetEditorLockedStatus()
        {
            if (editor != null)
            {
                // This shows only the plain lock. SetEditorLockStatus also shows the merge lock.
                editor.LockedStatusDisplay = m_bLocked;
            }
        }


        /// <summary>
        /// Gets and sets whether the record is pinned.
        /// </summary>
        public bool Pinned
        {
            get { return m_bPinned; }
            set
            {
                m_bPinned = value;
                if (editor != null)
                {
                    editor.RecordPinned = m_bPinned;
                }
            }
        }


        public Utility.ActionsStatus AddToAFStatus
        {
            get { return m_AddToAFStatus; }
            set { m_AddToAFStatus = value; }
        }


        public Utility.ActionsStatus AddToHPBStatus
        {
            get { return m_AddToHPBStatus; }
            set { m_AddToHPBStatus = value; }
        }


        public MCSMasterStatus MasterStatus
        {
            get { return m_eMCSMasterStatus; }
            set { m_eMCSMasterStatus = value; }
        }


        public Utility.ActionsStatus SubmitStatus
        {
            get { return m_SubmitStatus; }
            set { m_SubmitStatus = value; }
        }


        public Utility.ActionsStatus DeleteHoldingsStatus
        {
            get { return m_DeleteHoldingsStatus; }
            set { m_DeleteHoldingsStatus = value; }
        }


        public Utility.ActionsStatus ExportStatus
        {
            get { return m_ExportStatus; }
            set { m_ExportStatus = value; }
        }


        public Utility.ActionsStatus LabelStatus
        {
            get { return m_LabelStatus; }
            set { m_LabelStatus = value; }
        }


        public Utility.ActionsStatus ProduceStatus
        {
            get { return m_ProduceStatus; }
            set { m_ProduceStatus = value; }
        }


        public Utility.ActionsStatus UpdateHoldingsStatus
        {
            get { return m_UpdateHoldingsStatus; }
            set { m_UpdateHoldingsStatus = value; }
        }


        public Utility.ActionsStatus ReplaceStatus
        {
            get { return m_ReplaceStatus; }
            set { m_ReplaceStatus = value; }
        }


        public Utility.ActionsStatus ReportErrorStatus
        {
            get { return m_ReportErrorStatus; }
            set { m_ReportErrorStatus = value; }
        }


        public Utility.ActionsStatus ValidateStatus
        {
            get { return m_ValidateStatus; }
            set { m_ValidateStatus = value; }
        }


        /// <summary>
        /// Gets and sets the user defined status of the record.
        /// </summary>
        public string MyStatus
        {
            get { return m_sMyStatus; }
            set { m_sMyStatus = value; }
        }


        /// <summary>
        /// Gets the pin category matching the database and type of this record.
        /// </summary>
        /// <returns></returns>
        internal Utility.PinRecordCategory GetPinCategory()
        {
            // The pin category depends on the database and, for savefile, review and local
            // constant-data sources, on whether the record is a workform. Online constant data has
            // no workform variant. Unknown types give None.
            Utility.PinRecordCategory pinCategory = Utility.PinRecordCategory.None;
            switch (m_databaseId)
            {
                case Db.Type.WorldCat:
                    pinCategory = Utility.PinRecordCategory.WorldCat;
                    break;
                case Db.Type.OnlineBibSavefile:
                case Db.Type.BibReviewFile:
                    if (IsWorkform())
                    {
                        pinCategory = Utility.PinRecordCategory.OnlineBibWorkform;
                    }
                    else
                    {
                        pinCategory = Utility.PinRecordCategory.OnlineBibSavefile;
                    }
                    break;
                case Db.Type.OnlineBibConstantData:
                    pinCategory = Utility.PinRecordCategory.OnlineBibConstantData;
                    break;
                case Db.Type.LocalBibSavefile:
                    if (IsWorkform())
                    {
                        pinCategory = Utility.PinRecordCategory.LocalBibWorkform;
                    }
                    else
                    {
                        pinCategory = Utility.PinRecordCategory.LocalBibSavefile;
                    }
                    break;
                case Db.Type.LocalBibConstantData:
                    if (IsWorkform())
                    {
                        pinCategory = Utility.PinRecordCategory.LocalBibConstantDataWorkform;
                    }
                    else
                    {
                        pinCategory = Utility.PinRecordCategory.LocalBibConstantData;
                    }
                    break;
                case Db.Type.Authority:
                    pinCategory = Utility.PinRecordCategory.Authority;
                    break;
                case Db.Type.OnlineAuthSavefile:
                case Db.Type.AuthReviewFile:
                    if (IsWorkform())
                    {
                        pinCategory = Utility.PinRecordCategory.OnlineAuthWorkform;
                    }
                    else
                    {
                        pinCategory = Utility.PinRecordCategory.OnlineAuthSavefile;
                    }
                    break;
                case Db.Type.OnlineAuthConstantData:
                    pinCategory = Utility.PinRecordCategory.OnlineAuthConstantData;
                    break;
                case Db.Type.LocalAuthSavefile:
                    if (IsWorkform())
                    {
                        pinCategory = Utility.PinRecordCategory.LocalAuthWorkform;
                    }
                    else
                    {
                        pinCategory = Utility.PinRecordCategory.LocalAuthSavefile;
                    }
                    break;
                case Db.Type.LocalAuthConstantData:
                    if (IsWorkform())
                    {
                        pinCategory = Utility.PinRecordCategory.LocalAuthConstantDataWorkform;
                    }
                    else
                    {
                        pinCategory = Utility.PinRecordCategory.LocalAuthConstantData;
                    }
                    break;
                case Db.Type.AuthorityHistory:
                    pinCategory = Utility.PinRecordCategory.AuthorityHistory;
                    break;
            }
            return pinCategory;
        }


        /// <summary>
        /// Gets and sets the unique id of the editing session.
        /// </summary>
        public string EditSessionId
        {
            get { return m_sEditSessionId; }
            set { m_sEditSessionId = value; }
        }


        public int HitListType
        {
            get { return m_nHitListType; }
            set { m_nHitListType = value; }
        }


        public int PrevHitListType
        {
            get { return m_nPrevHitListType; }
            set { m_nPrevHitListType = value; }
        }


        public int HitListIndex
        {
            get { return m_nHitListIndex; }
            set { m_nHitListIndex = value; }
        }


        /// <summary>
        /// Gets the text shown in the editor window border for the database of this record.
        /// </summary>
        /// <returns></returns>
        public string GetWindowBorderText()
        {
            string sBorderText = null;
            switch (m_databaseId)
            {
                case Db.Type.WorldCat:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineWorldcat");
                    break;
                case Db.Type.BibReviewFile:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineBibReviewFile");
                    break;
                case Db.Type.OnlineBibSavefile:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineBibSavefile");
                    break;
                case Db.Type.OnlineBibConstantData:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineBibCD");
                    break;
                case Db.Type.Authority:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineAuth");
                    break;
                case Db.Type.AuthorityHistory:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineAuthHistory");
                    break;
                case Db.Type.AuthReviewFile:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineAuthReviewFile");
                    break;
                case Db.Type.OnlineAuthSavefile:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineAuthSavefile");
                    break;
                case Db.Type.OnlineAuthConstantData:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strOnlineAuthCD");
                    break;
                case Db.Type.LocalBibSavefile:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strLocalBibSavefile");
                    break;
                case Db.Type.LocalBibConstantData:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strLocalBibCD");
                    break;
                case Db.Type.LocalAuthSavefile:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strLocalAuthSavefile");
                    break;
                case Db.Type.LocalAuthConstantData:
                    sBorderText = Resources.LoadString(Resources.Type.eMessage, "strLocalAuthCD");
                    break;
            }
            // A database type with no border string, or a missing resource, gives an empty string,
            // so the window caption never receives null.
            if (sBorderText == null)
            {
                sBorderText = "";
            }
            return sBorderText;
        }


        public string CheckSum
        {
            get { return m_sCheckSum; }
            set { m_sCheckSum = value; }
        }


        /// <summary>
        /// Changes the workflow and user defined statuses and marks the record as modified.
        /// </summary>
        public void ModifyWorkflowMyStatuses(Utility.WorkflowStatus workflowStatus, string sMyStatus)
        {
            m_workflowStatus = workflowStatus;
            m_sMyStatus = sMyStatus;
            if (editor != null)
            {
                // Changing either status counts as an edit, so the record is prompted for save on
                // close.
                editor.Modified = true;
            }
        }


        /// <summary>
        /// Gets and sets the editor's modified flag.
        /// </summary>
        public bool Modified
        {
            get
            {
                bool bModified = false;
                // A record with no editor always reports unmodified, and setting the flag then has
                // no effect.
                if (editor != null)
                {
                    bModified = editor.Modified;
                }
                return bModified;
            }
            set
            {
                if (editor != null)
                {
                    editor.Modified = value;
                }
            }
        }


        /// <summary>
        /// Copies this record's members into the given record.
        /// </summary>
        /// <param name="rec"></param>
        public virtual void Copy(CatRecord rec)
        {
            // This base copy transfers only the institution symbol. Derived classes extend it for
            // RestoreBackup to restore more.
            rec.m_sInstSymbol = m_sInstSymbol;
        }


        /// <summary>
        /// Shows the locked and locked for merge status in the editor.
        /// </summary>
        public void SetEditorLockStatus()
        {
            if (editor != null)
            {
                editor.LockedStatusDisplay = m_bLocked;
                editor.LockedForMerge = LockedForMerge;
            }
        }


        public void SetEditorModifiedIndicatorsOff()
        {
            if (editor != null)
            {
                editor.SetModifiedIndicatorsOff();
            }
        }


        public void HideVELTARIXNumber()
        {
            if (editor != null)
            {
                editor.HideVELTARIXField(true);
            }
        }


        public void HideSaveFileInfo()
        {
            if (editor != null)
            {
                editor.HideSaveFileNumberDisplay();
            }
        }


        public void HideReplacedDate()
        {
            if (editor != null)
            {
                editor.HideReplaceDateField(true);
            }
        }


        /// <summary>
        /// Gets the cat Title member.
        /// </summary>
        /// <returns></returns>
        public string GetTitle()
        { // returns the field 245 or leader 100
            // needed to determine whether getting the 
            // title off of the 852 holdings count
            // or the holding library.
            return m_sTitle;
        }
        /// <summary>
        /// Gets the record title.
        /// </summary>
        /// <returns></returns>
        public virtual string GetRecordTitle()
        { // Leaves the exclamation etc in for the project appliction.
            return (null);
        }
        public virtual string GetRecordTitleWithDiacritics()
        { // leaves exclamation etc as well as diacritics/enchancers for the plain english names and name form.
            return (null);
        }
        public virtual string GetRecordTitle(bool bKeepDiacritics)
        { // Leaves the exclamation and keeps the diacritics or removes based on flag.
            return (null);
        }

        /// <summary>
        /// Gets and sets whether an editor has performed an update or replace.
        /// </summary>
        public bool FinalActionPerformed
        {
            get
            {
                bool bPerformed = false;
                if (editor != null)
                {
                    bPerformed = editor.FinalActionPerformed;
                }
                return bPerformed;
            }
            set
            {
                if (editor != null)
                {
                    editor.FinalActionPerformed = value;
                }
                // The member is set to true whatever value is passed. Only the editor copy follows
                // the given value, and the getter reads the editor.
                m_bFinalActionPerformed = true;
            }
        }


        /// <summary>
        /// Gets and sets the status that the record imported.
        /// </summary>
        public Utility.SourceStatus SourceStatus
        {
            get { return m_sourceStatus; }
            set
            {
                m_sourceStatus = value;
                // The import flag only ever becomes true here. Setting another source status later
                // does not clear it, so ImportedX reports an import at any time.
                if (m_sourceStatus == Utility.SourceStatus.Import)
                {
                    m_bImported = true;
                }
            }
        }


        /// <summary>
        /// Get or set the Worflow status.
        /// </summary>
        public Utility.WorkflowStatus WorkflowStatus
        {
            get { return m_workflowStatus; }
            set { m_workflowStatus = value; }
        }


        /// <summary>
        /// Makes a copy of this record.
        /// </summary>
        public void Backup()
        {
            // The backup is a full clone taken when Backup is called. RestoreBackup copies back
            // only what Copy transfers, which in this base class is the institution symbol.
            m_BackupRec = (CatRecord)CloneObj();
        }


        /// <summary>
        /// Restores the editor from a backup
        /// </summary>
        public void RestoreBackup()
        {
            // With no backup taken yet, restore does nothing.
            if (m_BackupRec != null)
            {
                m_BackupRec.Copy(this);
            }
        }


        public void ActivateRecord()
        {
            if (editor != null)
            {
                editor.BringToFront();
            }
        }

    
        /// <summary>
        /// Gets whether this record was imported.
        /// </summary>
        public bool ImportedX
        {
            // True once the record has ever been imported. Compare NewImport, which tracks only
            // imports since the last save.
            get { return m_bImported; }
        }


        /// <summary>
        /// Gets the binary representation of the record.
        /// </summary>
        public string ImportValue
        {
            get
            {
                return m_sImportValue;
            }
            set
            {
                m_sImportValue = value;
            }
        }


        /// <summary>
        /// Gets the whether the record was just imported or has been saved.
        /// </summary>
        public bool NewImport
        {
            get { return m_bNewImport; }
            set { m_bNewImport = value; }
        }


        /// <summary>
        /// Format according to specified region configured in the windows profile.
        /// </summary>
        /// <returns></returns>
        internal string GetTodayDate()
        {
            string sFormat = null;
            sFormat = Resources.LoadString(Resources.Type.eSystem, "strReplacedDateFormat");
            string sDate = null;
            DateTime todayTime = DateTime.Now;
            // With no format resource the date is empty. The format string is passed to
            // DateTime.ToString as is, so it decides both the layout and which culture fields
            // appear.
            if (sFormat != null)
            {
                sDate = todayTime.ToString(sFormat);
            }
            if (sDate == null)
            {
                sDate = "";
            }
            return sDate;
        }

        #region record identification functions
        public abstract object CloneObj();
        public abstract void FormatRecordForImport();
        public abstract void ConvertImportWorkform();

        /// <summary>
        /// Gets and sets the current index in the search results a record exist in.
        /// </summary>
        public int ListIndex
        {
            get { return m_nListIndex; }
            set { m_nListIndex = value; }
        }


        /// <summary>
        /// Gets and ses the current search results totals.
        /// </summary>
        public int ListTotal
        {
            get { return m_nListTotal; }
            set { m_nListTotal = value; }
        }


        /// <summary>
        /// Gets the local file type.
        /// </summary>
        public LocalFileBase.Type Type
        {
            get
            {
                return m_Type;
            }
        }
        #endregion

        #region undefined
        public virtual bool IsSavefileRecord()
        { // default is for derived class to avoid implementing.
            return false;
        }
        public virtual bool IsReviewFileRecord()
        { // default is for derived class to avoid implementing.
            return false;
        }
        public virtual bool IsConstantDataRecord()
        { // default is for derived class to avoid implementing.
            return false;
        }
        public virtual void SetHeader()
        { // default is for derived class to avoid implementing.
        }

        public virtual string CDName
        { // default is for derived class to avoid implementing.
            // Null here, so savefile numbers are always shown for records that do not override
            // this.
            get
            { return (null); }
            set
            { }
        }

        public virtual string ReserveXML
        { // default is for derived class to avoid implementing.
            get
            { return (null); }
            set
            { }
        }

        public virtual bool LockedForMerge
        {
            get
            {
                // Hit list type 28 marks a record opened from a list where it is locked for
                // merging. This getter ignores the lock flags.
                return HitListType == 28;  //HitList = 28 list of hits
            }
        }

        public virtual DateTime DateTimeResaved
        { //default is for derived class to avoid implementing.
            // Used when attaching to a session after a save in the mean time.
            //Used for checking for logon timeouts
            get
            {
                // MinValue means no resave time is known.
                return DateTime.MinValue;
            }
            set
            { }
        }
        public virtual void SetAttachedSymbol()
        { // default is for derived class to avoid implementing.
        }
        public virtual void AddFieldsForCWSExport()
        { // this method is applicable only for implementing bib record.
        }
        public virtual String GetCatL()
        { // this method is applicable only for implementing authority record.
            // An empty string, not null, is the default for records that are not authority
            // records.
            return "";
        }
        #endregion undefined

        #region labels
        /// <summary>
        /// This function prints the label for the current record.
        /// </summary>
        public abstract bool ViewLabel(
            string sPrinter,
           bool bBold,
           string sFontName,
           short shFontSize,
           string sPrintFile, 
            Utility.LabelPrintForm printForm, 
            Utility.LabelPrintFormat printFormat,
            string sPrintTopOffset,
            string sPrintLeftOffset,
            bool bPrintOutputToFile,
            Utility.LabelPrintOffsetUnits eUnit,
            LabelSaveSettingsEventReceiver saveSettingsEventReceiver,
            bool bMirror,
            bool bPromptForOptions,
            ref int nCopies,
            ref string sConstant1,
            ref string sNumbers1,
            ref string sConstant2,
            ref string sNumbers2,
            Hashtable m_htAutoStamps,
            string sTOPL // taken from 100 first indicator
            ,string sHoldingCode
            );


        /// <summary>
        /// This function prints the label for the current record.
        /// Print the label by getting the tag from the fixed info which is known per collection.
        /// </summary>
        public abstract bool PrintLabel(
            LabelEditorLib.LabelEditView labelPrinter,
            string sPrintConst1,
            string sPrintConst2,
            string sNumbers1,
            string sNumbers2,
            int nCopies,
            Hashtable m_htAutoStamps,
            string sTOPL
            );


        /// <summary>
        /// This function prints the label for the current record.
        /// This is used when printing the whole list to a file. Actually each line field is obtained seperately
        /// and just passed into the editor, so the editor is actually just formatting it.
        /// </summary>
        public abstract bool PrintLabel(LabelEditorLib.LabelEditView label,string sHoldingCode, string sSpine, string sCallNumber1, string sAuthor1, string sTitle1, string sCallNumber2, string sAuthor2, string sTitle2, int nCopies, string sPrintConst1, string sNumbers1, string sPrintConst2, string sNumbers2
            ,Hashtable htAutoStamps
            ,string sTOPL
            );


        /// <summary>
        /// Gets the Spine string to be printed on the spine label.
        /// OLIB/W/TTT/I
        /// O = standard localization
        /// L = Library abbreviations
        /// I = Item End, i = Item Start
        /// I = one Item, D = a Duplicate
        /// B = Boundwith Parent, b = Boundwith Child
        /// H = Holdings on Item Level 81x, h = Holdings on Item-Sets Level 86x   
        /// HIDb = Item record for a Holdings record that follows for a Boundwith child record
        /// Id = Item record for a subsequent bibliographich record
        /// Hidb = Item record for a Holdings record that follows for a bibliographic child record
        /// Bi = Boundwith Parent Item record in the list of subsequent records
        /// Bh = Boundwith Parent Itemsets record in the list of subsequent records
        /// T:
        /// </summary>
        /// <param name="sSpine"></param>
        /// <returns></returns>
        public abstract bool GetLabelSpine(string sCode, out string sSpine, Utility.LabelPrintForm printForm, Utility.LabelPrintFormat printFormat, Hashtable htAutoStamps, bool bUnformatted);


        /// <summary>
        /// Gets the LabelAuthor string to be printed on the spine label.
        /// </summary>
        /// <param name="sAuthor"></param>
        /// <returns></returns>
        public abstract bool GetLabelAuthor(out string sAuthor,Utility.LabelPrintForm printForm, Utility.LabelPrintFormat printFormat);


        /// <summary>
        /// Gets the Label title to be printed on the spine label
        /// TOPL = Title of first part of label
        /// Title = 245 minus title page sub, parallel, section and part
        /// </summary>
        /// <returns></returns>
        public abstract string GetLabelTitle(string sTOPL);

        /// <summary>
        /// Gets the Author string to be printed on the spine label
        /// Author = 100$a or 110$a
        /// </summary>
        public abstract string GetLabelAuthor();




        /// <summary>
        /// Gets the callnumber stringn to be printed on the spine label. This is created by
        /// the callnumber formatter.
        /// </summary>
        /// <param name="sCall"></param>
        /// <returns></returns>
        public abstract bool GetLabelCallNumber(string sCode,out string sCall,Utility.LabelPrintForm printForm, Utility.LabelPrintFormat printFormat, Hashtable htAutoStamps);

        /// <summary>
        /// The above spine is formatted if there is more than one spine included in the line.
        /// This returns the unformatted spine.
        /// </summary>
        public abstract bool GetLabelTitle(out string sTitle,Utility.LabelPrintForm printForm, Utility.LabelPrintFormat printFormat,string sTOPL);


        #endregion labels

        #region reformatting
        #region abstract reformatting methods
        public abstract void GetVarFieldsForPrinting();
		public abstract bool IsNew();
		public abstract void CopyTransferableFields(CatRecord rec, bool bTransferFixedFields, string[] saKeepReadOnly);
		public abstract void RemoveTransferableFields(bool bRemoveFixedFields);
		public abstract bool IsOnline();
		public abstract string GetExportData();
		public abstract void PadFields();
		#endregion
		#endregion reformatting

		#region export/import
        #region abstract methods
		/// <summary>
		/// This method converts the record so that it is available for export.
		/// </summary>
		public abstract void Reformat();
		public abstract void Reformat(bool bRetainEmptyFields);
		public abstract void Trim();
		protected abstract void ChangeRecordType(Utility.RecordMediaType eNewType);
        #endregion
		#endregion export
	}
}
