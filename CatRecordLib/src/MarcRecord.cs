/*
 * Holds a MARC record as two parallel field lists: the leader and control fields in
 * m_fixedFieldList, and the variable fields in m_varFieldList. It moves that data between the
 * record's own XML, the template editor, print and label output, and binary MARC import and
 * export. CreateFieldList and SetMarcData fill the lists, SetEditorFields pushes them into the
 * editor, and GetDataFromEditor rebuilds them from the editor rows, then sorts them and turns
 * non-Latin fields into linked 880 pairs. Sort and SortForExport order fields by numeric keys from
 * MarcOrderValue, and derived record types supply the field factories and the 0xx ranking those
 * keys use. The label, print and call-number routines call GetDataFromEditor before reading
 * fields, so they see unsaved edits, while GetExportData builds its output from cloned fields and
 * removes the fields it added only for export.
 */
using System;
using System.Collections;
using System.Xml;
using System.Collections.Specialized;
using System.Windows.Forms;
using UtilityLib;
using DataLib;
using ConnexionUISchema;
using TemplateEditor;
using System.Xml.XPath;
using System.Text;

namespace CatRecordLib
{
    /// <summary>
    /// The record object is itself the XML document for its fields: nodes are created with
    /// this.CreateNode and appended under this, and Dispose clears them with RemoveAll. Derived
    /// types supply the factory methods that build concrete field objects, and the 0xx ranking used
    /// by sorting.
    /// </summary>
    public abstract class MarcRecord : CatRecord
    {

        /// <summary>
        /// This is a list of all the fixed fields.
        /// </summary>
        protected ArrayList m_fixedFieldList;

        /// <summary>
        /// This is a list of all the variable fields.
        /// </summary>
        protected ArrayList m_varFieldList;

        /// <summary>
        /// This is a list of only the variable fields to be displayed on the print screen.
        /// This list is usually synced with m_varFieldList.
        /// </summary>
        protected ArrayList m_varFieldPrintList;

        /// <summary>
        /// This is the list of what is RESERVED.
        /// </summary>
        protected ArrayList m_reserveList;

        /// <summary>
        /// This is the list of the reserve field names, such as Title (PH, etc.) used for the editor.
        /// </summary>
        protected ArrayList m_reserveNameList;

        /// <summary>
        /// The leader captured by CreateFieldList, or set on the target record by Copy.
        /// GetDataFromEditor adds this same object back when the editor yields no leader or only an
        /// empty one, so a record rebuilt from the editor still ends up with a leader.
        /// </summary>
        private LeaderField m_OriginalLeader = null;
    
        /// <summary>
        /// First character of the XML element name that marks a variable field. IsVarField tests
        /// it, and CreateFieldList treats every element whose name does not start with it as a
        /// fixed field.
        /// </summary>
        internal const char VARFIELD_START_CHARACTER = 'v';
        internal const char FIXEDFIELD_START_CHARACTER = 'c';
        internal const string SPECIAL_FIELD_START_TAG = "3";
        internal const char REPLACEMENT_FILL_CHARACTER = '0';

        internal const int DEWEY_LINK_LENGTH = 1;
        internal const int MODIFIED_LENGTH = 1;
        internal const int FIELD_TAG_LENGTH = 3;
        internal const int INDICATOR1_LENGTH = 1;
        internal const int INDICATOR2_LENGTH = 1;
        /// <summary>
        /// Field and tag constants used across the record. "00" marks an 880 with no linked pair.
        /// </summary>
        internal const string FIELD_880 = "880";
        internal const string NON_LINKED_FIELD = "00";
        /// <summary>
        /// Placeholder text for a Latin field made only to pair with an 880. Export finds the 245
        /// placeholder by this text.
        /// </summary>
        internal const string m_sEmptyField = "<>.";

        /// <summary>
        /// Media type of the record. It is set by the three-argument constructor and by
        /// ChangeRecordType, and copied by Replace and Copy. It is passed to the editor together
        /// with the leader and the record type, so the fixed-field controls match the format.
        /// </summary>
        protected UtilityLib.Utility.RecordMediaType	m_MediaType;

        // holds any variable field subclass
        protected MarcDirectory m_MarcDirectory = new MarcDirectory();
        /// <summary>
        /// Prefix placed in front of the 001 number in the $a of the 035 that AddField035 builds,
        /// and in front of each 019 $a copied into that 035 as a $z.
        /// </summary>
        internal const string m_sOCoLCPrefix = "(OCoLC)";

        /// <summary>
        /// Older name of m_sMasterVELTARIXNumber.
        /// </summary>
        protected string m_sMasterOCLCNumber
        {
            get { return m_sMasterVELTARIXNumber; }
        }

        /// <summary>
        /// Working list that exists only while GetExportData runs. It holds clones of every fixed
        /// and variable field, is filtered, flipped, stripped and sorted, and is set back to null
        /// once the export text is built.
        /// </summary>
        protected ArrayList m_exportFieldList;

        /// <summary>
        /// True puts each 880 right above its Latin pair, false puts it right below.
        /// </summary>
        private bool				m_bInsertAbove = true;

        /// <summary>
        /// Resource strings shared by all records. Each constructor loads them again.
        /// </summary>
        internal static string m_sNew = null;
        internal static string m_sInProcess = null;
        internal static string m_sNewStatus = null;
        /// <summary>
        /// Line separator used throughout the spine, call-number and label text. The label code
        /// turns multi-line spines into one-line call numbers by replacing this two-character value
        /// with a space.
        /// </summary>
        internal static string m_sCRLF = "\r\n";
        internal static string m_sImported = null;

        /// <summary>
        /// Factory for fixed fields built from XML element nodes. The string overload is called in
        /// this class with a tag that carries the "c" prefix, as in "c006" or "c" plus an imported
        /// tag.
        /// </summary>
        public abstract FixedField CreateNewFixedField(XmlNode field);
        public abstract FixedField CreateNewFixedField(string sTag, string sData);
        /// <summary>
        /// Variable-field factories: from an XML node in CreateFieldList, from a whole editor row
        /// in GetDataFromEditor (status, tag, indicators and data in one string), and from a tag
        /// plus raw field data in SetMarcData.
        /// </summary>
        public abstract VarField CreateNewVarField(XmlNode field);
        public abstract VarField CreateNewVarField(string sText);
        public abstract VarField CreateNewVarField(string sFieldTag, string sFieldData);
        /// <summary>
        /// Builds a leader from leader data. GetDataFromEditor passes "" when it has to create a
        /// blank leader.
        /// </summary>
        public abstract LeaderField CreateNewLeaderField(string sText);
        
        /// <summary>
        /// Rank of a 0xx tag. MarcOrderValue uses it as rank×10000 plus position, and takes the
        /// export version when bExport is true. It also receives -1 for tags that cannot be parsed
        /// as numbers.
        /// </summary>
        protected abstract int MarcOrder0xxValue(int nTag);
        protected abstract int MarcOrder0xxValueExport(int nTag);
        /// <summary>
        /// Makes an empty 001 of the record's own type. Copy calls it and then sets the data.
        /// </summary>
        protected abstract Field001 CreateNewField001();

        #region Constructors

        /// <summary>
        /// Builds a record with no record manager and with the media type left at its default
        /// value. Only the shared resource strings are loaded here.
        /// </summary>
        public MarcRecord(System.Windows.Forms.Form mainWnd) : base(mainWnd)
        {
            Initialize();
        }

        /// <summary>
        /// Chains to the three-argument constructor with a null record manager. That constructor
        /// already calls Initialize, and this body calls it once more.
        /// </summary>
        public MarcRecord(System.Windows.Forms.Form mainWnd, UtilityLib.Utility.RecordMediaType type)
            : this(mainWnd, (RecordManager)null, type)
        {
            Initialize();
        }

        /// <summary>
        /// Main constructor: it stores the media type, then Initialize loads the shared strings.
        /// The field lists stay null until CreateFieldList, Copy or Replace creates them.
        /// </summary>
        public MarcRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, UtilityLib.Utility.RecordMediaType type)
            : base(mainWnd, recManager)
        {
            m_MediaType = type;
            Initialize();
        }

        #endregion

        /// <summary>
        /// Base ordering for tags 600-899: the hundreds digit ×1000000 plus position. For example,
        /// 650 at position 12 gives 6000012, so all 6xx stay in their entered order. Derived types
        /// may use the second indicator.
        /// </summary>
        protected virtual int MarcOrder6xxValue(int nTag, int nPosition, char chInd2)
        {
            // Integer division drops the last two digits of the tag, so 600, 650 and 699 all give
            // 6. Within the group only the position decides the order.
            return nTag / 100 * 1000000 + nPosition;
        }

        /// <summary>
        /// Same grouping for 7xx: a 700 at position 4 and a 710 at position 2 give 7000004 and
        /// 7000002, so the 710 sorts first because of its position alone.
        /// </summary>
        protected virtual int MarcOrder7xxValue(int nTag, int nPosition)
        {
            return nTag / 100 * 1000000 + nPosition;
        }

        /// <summary>
        /// Same grouping for 8xx tags other than 880, which MarcOrderValue handles in a branch of
        /// its own.
        /// </summary>
        protected virtual int MarcOrder8xxValue(int nTag, int nPosition)
        {
            return nTag / 100 * 1000000 + nPosition;
        }

        /// <summary>
        /// Releases the backup record, empties the XML and the two field lists, and drops the event
        /// references. Both m_varFieldList and m_fixedFieldList are read without a null test, so
        /// they must already exist, as they do after CreateFieldList, Copy or Replace.
        /// </summary>
        public override void Dispose()
        {
            if (m_BackupRec != null)
                m_BackupRec.Dispose();

            XmlNode firstNode = this.FirstChild;
            // The first node's children and attributes are removed here, before the whole document
            // is cleared at the end.
            if (firstNode != null)
                firstNode.RemoveAll();

            // Fields are removed from the end, so no indexes shift during removal.
            for (int i = m_varFieldList.Count - 1; i >= 0; i--)
                m_varFieldList.RemoveAt(i);

            for (int i = m_fixedFieldList.Count - 1; i >= 0; i--)
                m_fixedFieldList.RemoveAt(i);

            // Clearing the delegate fields drops every handler the record still holds for macros,
            // links, keys, window events and context menus.
            m_macroEvent = null;
            m_LinkEvent = null;
            m_ForwardKeyEvent = null;
            m_InsertKeyEvent = null;
            m_ChildWindowClosingEvent = null;
            m_WindowActivationEvent = null;
            m_ContextMenuEvent = null;
            // RemoveAll on the document itself comes last, after the lists that point at field
            // objects have been emptied.
            this.RemoveAll();
        }

        public UtilityLib.Utility.RecordMediaType MediaType
        {
            get { return m_MediaType; }
        }

        /// <summary>
        /// The four strings are static, so every construction reloads values shared by all records.
        /// m_sNew is the new-record placeholder for the 001 that GetOCLCNumber, IsNew,
        /// SetControlNumberToNEW and FormatRecordForImport compare against or write.
        /// </summary>
        private void Initialize()
        {
            m_sNew = Resources.LoadString(Resources.Type.eSystem, "strNew", "NEW");
            m_sInProcess = Resources.LoadString(Resources.Type.eSystem, "strInProcess");
            m_sNewStatus = Resources.LoadString(Resources.Type.eSystem, "strNewStatus", "New");
            m_sImported = Resources.LoadString(Resources.Type.eSystem, "strImported");
        }

        /// <summary>
        /// Appends to the end of the variable list without sorting. Nothing happens if the list has
        /// not been created or vf is null. The print list only picks the field up at the next Sort.
        /// </summary>
        public void AddField(VarField vf)
        {
            if (m_varFieldList != null && vf != null)
                m_varFieldList.Add(vf);
        }

        /// <summary>
        /// Nothing to do for this record type, so the override is empty.
        /// </summary>
        public override void RemoveRecord()
        {
        }

        /// <summary>
        /// Fixed fields are searched before variable fields, so a tag found in both comes back as
        /// the fixed one.
        /// </summary>
        public Field GetFirstField(string sTag)
        {
            // A single bFound flag ends both loops, so once a fixed field matches, the variable
            // list is not scanned at all. Null entries are skipped, and tags are compared as exact
            // strings.
            Field field = null;
            Field found = null;
            bool bFound = false;

            if (m_fixedFieldList != null)
            {
                for (int i = 0; i < m_fixedFieldList.Count && !bFound; i++)
                {
                    field = (Field)m_fixedFieldList[i];
                    if (field != null && field.Tag == sTag)
                    {
                        bFound = true;
                        found = field;
                    }
                }
            }

            // Reached with a result only when no fixed field matched. The first variable field
            // with the tag in list order is taken, which is key order after Sort has run.
            if (m_varFieldList != null)
            {
                for (int i = 0; i < m_varFieldList.Count && !bFound; i++)
                {
                    field = (Field)m_varFieldList[i];
                    if (field != null && field.Tag == sTag)
                    {
                        bFound = true;
                        found = field;
                    }
                }
            }

            // Null when neither list has the tag, or when the lists do not exist.
            return found;
        }

        /// <summary>
        /// Only variable fields are tested for emptiness. A fixed field with the tag is returned
        /// even if it is empty.
        /// </summary>
        public Field GetFirstNonEmptyField(string sTag)
        {
            // Built like GetFirstField, but a variable field is taken only when it is not empty,
            // so later fields with the same tag are tried in turn.
            Field field = null;
            Field found = null;
            bool bFound = false;

            if (m_fixedFieldList != null)
            {
                for (int i = 0; i < m_fixedFieldList.Count && !bFound; i++)
                {
                    field = (Field)m_fixedFieldList[i];
                    if (field != null && field.Tag == sTag)
                    {
                        bFound = true;
                        found = field;
                    }
                }
            }

            if (m_varFieldList != null)
            {
                for (int i = 0; i < m_varFieldList.Count && !bFound; i++)
                {
                    field = (Field)m_varFieldList[i];
                    // The cast to VarField relies on m_varFieldList holding only variable fields.
                    if (field != null && field.Tag == sTag && !((VarField)field).IsEmpty())
                    {
                        bFound = true;
                        found = field;
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns the first field with the tag that either has no script codes or includes basic
        /// Latin ("(B").
        /// </summary>
        public VarField GetFirstRomanVarField(string sTag)
        {
            // Only variable fields are scanned, in list order. Null is returned when no field
            // qualifies.
            VarField varField = null;
            VarField found = null;
            bool bFound = false;

            if (m_varFieldList != null)
            {
                for (int i = 0; i < m_varFieldList.Count && !bFound; i++)
                {
                    varField = (VarField)m_varFieldList[i];
                    if (varField != null)
                    {
                        // GetScripts runs on every field's data before the tag test. Only the
                        // result for a field with the requested tag is used.
                        string sScripts = UtilityLib.Utility.GetScripts(varField.Data, false);
                        if (varField.Tag == sTag)
                        {
                            // A field whose codes include "(B" is accepted even when it also
                            // carries other script codes, so a mixed field can be chosen. A 245
                            // whose only script code is something other than "(B" is skipped, and
                            // the next 245 is tried.
                            if (sScripts.Length == 0 || sScripts.IndexOf("(B") != -1)
                            {
                                bFound = true;
                                found = varField;
                            }
                        }
                    }
                }
            }

            return found;
        }

        /// <summary>
        /// Returns null rather than an empty array when nothing matches, so callers have to check
        /// for null.
        /// </summary>
        public Field[] GetFields(string sTag)
        {
            // Fixed matches come first, then variable matches, each in list order. GetRecordSpine
            // relies on this order when it walks the returned array.
            Field[] fields = null;
            ArrayList matches = new ArrayList();

            if (m_fixedFieldList != null)
            {
                int nCount = m_fixedFieldList.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Field field = (Field)m_fixedFieldList[i];
                    if (field != null && field.Tag == sTag)
                        matches.Add(field);
                }
            }

            if (m_varFieldList != null)
            {
                int nCount = m_varFieldList.Count;
                for (int i = 0; i < nCount; i++)
                {
                    Field field = (Field)m_varFieldList[i];
                    if (field != null && field.Tag == sTag)
                        matches.Add(field);
                }
            }

            // The ArrayList of matches is copied into a typed array only when something was found.
            if (matches.Count > 0)
            {
                int nCount = matches.Count;
                fields = new Field[nCount];
                for (int i = 0; i < nCount; i++)
                    fields[i] = (Field)matches[i];
            }

            return fields;
        }

        /// <summary>
        /// Skips an XML declaration node if there is one, then follows first children down to the
        /// record element. This returns null if no such element is found.
        /// </summary>
        private XmlNode GetFirstRecordfield()
        {
            // The names of the XML declaration node and of the record element are read from
            // resources rather than written in the code.
            string sXmlTag = Resources.LoadString(Resources.Type.eSystem, "strXmlTag");
            string sRecordTag = Resources.LoadString(Resources.Type.eSystem, "strRecordTag");

            // The first child is checked for the declaration. If it is one, the search starts from
            // its next sibling.
            XmlNode node = this.FirstChild;
            if (node != null && node.Name.Equals(sXmlTag))
                node = node.NextSibling;

            // Only the first-child chain is followed, so the record element must be the first
            // child at each level below the starting node.
            while (node != null && !node.Name.Equals(sRecordTag))
                node = node.FirstChild;

            return node;
        }

        public override void CreateFieldList()
        {
            // Every list is replaced, so any fields held before are dropped. The reserve lists
            // start empty here and are filled by other code.
            m_fixedFieldList = new ArrayList();
            m_varFieldList = new ArrayList();
            m_varFieldPrintList = new ArrayList();
            m_reserveList = new ArrayList();
            m_reserveNameList = new ArrayList();

            // recordNode is used below without a null test, so the document must already contain a
            // record element on the first-child chain.
            XmlNode recordNode = GetFirstRecordfield();
            VarField varField = null;
            FixedField fixedField = null;

            // This relies on GetFirstRecordfield finding a record element. Names starting with 'v'
            // are variable fields, and everything else is treated as fixed.
            foreach (XmlNode fieldNode in recordNode.ChildNodes)
            {
                // The same object goes into both the variable list and the print list, so the
                // print list starts as an alias of the variable list.
                if (IsVarField(fieldNode))
                {
                    varField = CreateNewVarField(fieldNode);
                    m_varFieldList.Add(varField);
                    m_varFieldPrintList.Add(varField);
                }
                else
                {
                    // Every element that does not start with 'v', the leader included, becomes a
                    // fixed field through the derived factory.
                    fixedField = CreateNewFixedField(fieldNode);
                    m_fixedFieldList.Add(fixedField);
                }
            }

            // The leader loaded here is the one kept when the editor later gives back an empty or
            // missing leader.
            m_OriginalLeader = (LeaderField)GetFirstField("000");
        }

        /// <summary>
        /// Exposes the live list, not a copy, so callers that add or remove entries change the
        /// record directly.
        /// </summary>
        public ArrayList VarFieldList
        {
            get { return m_varFieldList; }
        }

        /// <summary>
        /// The live fixed-field list, shared with callers in the same way as VarFieldList.
        /// </summary>
        public ArrayList FixedFieldList
        {
            get { return m_fixedFieldList; }
        }

        /// <summary>
        /// Element names starting with 'v' are variable fields. A null node or an empty name counts
        /// as not variable.
        /// </summary>
        private bool IsVarField(XmlNode field)
        {
            bool bVarField = false;
            if (field != null && field.Name.Length > 0 && field.Name[0] == VARFIELD_START_CHARACTER)
                bVarField = true;
            return bVarField;
        }

        /// <summary>
        /// Refreshes the whole editor from the field lists. Nothing happens when there is no
        /// editor.
        /// </summary>
        public override void SetEditorFields()
        {
            if (m_editor != null)
            {
                // NextVarFieldAdded is reset to 0 before any rows are added.
                m_editor.NextVarFieldAdded = 0;
                // The record type is set first. Sort then runs before the fixed and variable
                // fields are sent, so the editor receives rows in key order with each 880 beside
                // its pair.
                SetRecordType();
                Sort();
                SetFixedFields();
                SetVarFields();

                // The savefile number and locked status are set after the fields have been loaded.
                if (IsSavefileRecord())
                    SetEditorSavefileNumber();

                SetEditorLockedStatus();

                // SetTitle runs for every non-workform, for any workform with a database id set,
                // and for any workform that is not online. In this class IsWorkform returns false,
                // so the first test alone lets SetTitle run.
                if (!IsWorkform() || m_databaseId != default(DataLib.Db.Type) || !IsOnline())
                    SetTitle();

                // An offline workform that is not saved locally also gets the workform title,
                // which replaces the title set just above.
                if (IsWorkform() && !IsSavedLocally() && !IsOnline())
                    SetWorkformTitle();

                // Holdings and review status are set last. SetHoldings is empty in this class.
                SetHoldings();
                SetReviewStatusAndInsts();
            }
        }

        /// <summary>
        /// Sends each variable field to the editor as a row, then trims the rows the editor holds
        /// beyond what the record needs.
        /// </summary>
        public void SetVarFields()
        {
            if (m_varFieldList != null && m_editor != null)
            {
                VarField varField = null;
                string sText = null;

                // With no fields at all, a blank row is added only if the editor has no rows;
                // existing rows are then neither removed nor added to.
                if (m_varFieldList.Count > 0)
                {
                    for (int i = 0; i < m_varFieldList.Count; i++)
                    {
                        varField = (VarField)m_varFieldList[i];
                        if (varField != null)
                        {
                            sText = varField.GetTextForEditor();
                            // nLink stays -1 when the field has no linking number or the number is
                            // not numeric, because the conversion error is swallowed. A number
                            // such as "03" gives 3.
                            int nLink = -1;
                            try
                            {
                                if (varField.LinkingNumber != null)
                                    nLink = Convert.ToInt32(varField.LinkingNumber);
                            }
                            catch
                            {
                            }
                            // Each row carries the editor text, the read-only flag, the Dewey link
                            // flag and the linking number.
                            m_editor.AddVarField(sText, varField.IsReadOnly, varField.DeweyLink, nLink);
                        }
                    }

                    // The editor also holds one row per 006, so those are counted before the extra
                    // rows are removed.
                    int nFields = m_varFieldList.Count;
                    // GetFields returns null when there is no 006, so the count is added only when
                    // the array exists. For example, 12 variable fields and two 006 fields keep 14
                    // rows.
                    Field[] fields006 = GetFields("006");
                    if (fields006 != null)
                        nFields += fields006.GetLength(0);

                    m_editor.RemoveExtraFields(nFields);
                }
                else if (m_editor.FieldCount <= 0)
                {
                    // An empty record still gets one blank row so the editor has somewhere to
                    // type.
                    m_editor.AddVarField("", false, false, 0);
                }
            }
        }

        /// <summary>
        /// Prepares the print list by giving each field its displayed tag and removing subfield 6.
        /// Sort runs first and rebuilds the print list from m_varFieldList, so the entries are the
        /// record's own field objects and these changes reach them.
        /// </summary>
        public override void GetVarFieldsForPrinting()
        {
            Sort();

            // Nothing happens when the print list is missing or empty.
            if (m_varFieldPrintList != null && m_varFieldPrintList.Count > 0)
            {
                VarField varField = null;

                for (int i = 0; i < m_varFieldPrintList.Count; i++)
                {
                    varField = (VarField)m_varFieldPrintList[i];
                    if (varField != null)
                    {
                        string sText = varField.GetTextForEditor();
                        // Taking the tag from editor text characters 1-3 gives the displayed tag.
                        // Subfield 6 is then removed, so links are not printed.
                        varField.Tag = sText.Substring(1, 3);
                    }
                }

                // A second pass removes subfield 6 once every tag has been set from the editor
                // text.
                for (int i = 0; i < m_varFieldPrintList.Count; i++)
                {
                    varField = (VarField)m_varFieldPrintList[i];
                    if (varField != null)
                        varField.RemoveSubfield('6');
                }
            }
        }

        /// <summary>
        /// Loads the fixed fields into the editor: the authority history messages first, then each
        /// fixed field according to its tag and the fixed-field view type.
        /// </summary>
        public void SetFixedFields()
        {
            if (m_fixedFieldList != null && m_editor != null)
            {
                FixedField fixedField = null;
                string sText = null;

                // Only the first reserve entry is read, and only when its runtime type is exactly
                // AdminType3. Derived admin types do not pass the GetType comparison.
                if (m_reserveList != null && m_reserveList.Count >= 1)
                {
                    object reserve = m_reserveList[0];
                    if (reserve != null && reserve.GetType() == typeof(AdminType3))
                    {
                        AdminType3 admin = (AdminType3)m_reserveList[0];
                        // The timestamp is kept in m_sAuthHistoryTimeStamp for the leader step
                        // below and for the print XML.
                        m_sAuthHistoryTimeStamp = admin.AuthHistTimeStampKey;
                        if (m_sAuthHistoryTimeStamp != null && m_sAuthHistoryTimeStamp != "")
                        {
                            // Authority records show the timestamp. Other records clear it and may
                            // show the in-distribution message instead.
                            if (DatabaseID == DataLib.Db.Type.eAuthority)
                            {
                                m_editor.SetAuthHistoryTimeStamp(m_sAuthHistoryTimeStamp);
                            }
                            else
                            {
                                m_editor.SetAuthHistoryTimeStamp("");
                                // Character 34 of the authority history timestamp is read as a
                                // status code. '4' or '5' shows the in-distribution message on
                                // non-authority records. The string must be at least 35 characters
                                // long.
                                if (m_sAuthHistoryTimeStamp[34] == '4' || m_sAuthHistoryTimeStamp[34] == '5')
                                    m_editor.SetAuthorityInDistributionMessage();
                            }
                        }
                    }
                }

                // Fixed fields are handled in list order. When this method is called from
                // SetEditorFields, Sort has already put them in key order.
                for (int i = 0; i < m_fixedFieldList.Count; i++)
                {
                    fixedField = (FixedField)m_fixedFieldList[i];
                    if (fixedField == null)
                        continue;

                    // With fixed fields hidden, each displayable fixed field is shown as a text
                    // row in the variable-field grid.
                    if (m_fixedEditorViewType == TemplateEditor.RecordEditor.FixedEditorViewTypes.eHidden)
                    {
                        // The editor text is built for every fixed field in this mode, although
                        // only displayable ones are added as rows.
                        sText = fixedField.GetTextForEditor();
                        if (fixedField.IsDisplayable)
                        {
                            // Convert.ToInt32 gives 0 for a null linking number and throws
                            // FormatException for text that is not a number.
                            m_editor.AddVarField(sText, fixedField.IsReadOnly, false, Convert.ToInt32(fixedField.LinkingNumber));
                            // A 001 also fills its own editor control besides being shown as a
                            // row.
                            if (fixedField.Tag == "001")
                                fixedField.SetEditorText(m_editor);
                        }
                    }
                    else if (fixedField.Tag == "000")
                    {
                        // With fixed fields shown, the leader fills the fixed-field controls for
                        // the current media type.
                        LeaderField leader = (LeaderField)fixedField;
                        leader.SetEditorText(m_editor, m_MediaType);

                        if (DatabaseID == DataLib.Db.Type.eAuthority)
                        {
                            // For authority records the leader must be an AuthLeaderField. A
                            // record status of "d" or "p" shows the deleted message.
                            string sRecStat = ((AuthLeaderField)leader).RecStat;
                            if (sRecStat == "d" || sRecStat == "p")
                                m_editor.SetAuthorityDeletedMessage();
                        }

                        // The stored timestamp is checked again once the leader is displayed, with
                        // the same character-34 rule for non-authority records.
                        if (m_sAuthHistoryTimeStamp != null && m_sAuthHistoryTimeStamp != "")
                        {
                            if (DatabaseID == DataLib.Db.Type.eAuthority)
                                m_editor.SetAuthHistoryTimeStamp(m_sAuthHistoryTimeStamp);
                            else if (m_sAuthHistoryTimeStamp[34] == '4' || m_sAuthHistoryTimeStamp[34] == '5')
                                m_editor.SetAuthorityInDistributionMessage();
                        }
                    }
                    else if (fixedField.Tag == "006")
                    {
                        // 006 fields are always shown as rows in the variable grid. In a read-only
                        // editor they are made read-only before the row is built, and the flag
                        // stays set on the field afterwards.
                        if (EditorReadOnly)
                            fixedField.IsReadOnly = true;

                        sText = fixedField.GetTextForEditor();
                        m_editor.AddVarField(sText, fixedField.IsReadOnly, false, Convert.ToInt32(fixedField.LinkingNumber));
                    }
                    else
                    {
                        // Every other fixed field, such as the 008, fills its own controls.
                        fixedField.SetEditorText(m_editor);
                    }
                }

                // Loading fixed fields into the editor must not count as a user change.
                m_editor.FixedFieldsModified = false;
            }
        }

        /// <summary>
        /// Sets the editor caption, with the localized pinned word in front when the record is
        /// pinned. m_sTitle keeps the text as shown, prefix included.
        /// </summary>
        public override void SetTitle(string sTitle)
        {
            if (m_editor != null)
            {
                string sText = sTitle;
                if (m_bPinned)
                    sText = Resources.LoadString(Resources.Type.eMessage, "strPinned", "Pinned") + " " + sTitle;

                m_editor.Text = sText;
                m_sTitle = sText;
            }
        }

        /// <summary>
        /// Holdings are not shown for this record type.
        /// </summary>
        protected override void SetHoldings()
        {
        }

        /// <summary>
        /// The active field as the editor holds it: a change digit, the tag, both indicators and
        /// the field text.
        /// </summary>
        public override string GetEditorActiveFieldData()
        {
            return (m_editor == null) ? null : m_editor.GetFieldText(m_editor.CurrentVarField);
        }

        /// <summary>
        /// Puts a field (a change digit, tag, indicators and text) in the active line, which
        /// is marked modified.
        /// </summary>
        public override void SetEditorActiveFieldData(string sFieldText)
        {
            int nIdx = (m_editor == null) ? -1 : m_editor.CurrentVarField;
            // The text needs at least 6 characters: status digit, three-character tag and two
            // indicators. For example, "124510Title" sets tag 245, indicators 1 and 0, and content
            // "Title". Blank indicators are trimmed to empty strings.
            if (nIdx >= 0 && sFieldText != null && sFieldText.Length >= 6)
            {
                m_editor.GetVarControl(RecordEditor.MarcColumn.eFieldTag, nIdx).Text = sFieldText.Substring(1, 3);
                m_editor.GetVarControl(RecordEditor.MarcColumn.eInd1, nIdx).Text = sFieldText.Substring(4, 1).Trim();
                m_editor.GetVarControl(RecordEditor.MarcColumn.eInd2, nIdx).Text = sFieldText.Substring(5, 1).Trim();
                m_editor.GetVarControl(RecordEditor.MarcColumn.eFieldContent, nIdx).Text = sFieldText.Substring(6);
            }
        }

        /// <summary>
        /// Shows the submitted banner with the submitted instructions only when the review status
        /// is eSubmitted. Any other status hides it with empty text.
        /// </summary>
        protected void SetReviewStatusAndInsts()
        {
            if (m_editor != null)
            {
                if (ReviewStatus == UtilityLib.Utility.ReviewStatus.eSubmitted)
                    m_editor.SetSubmittedDisplay(true, SubmittedInsts, false);
                else
                    m_editor.SetSubmittedDisplay(false, "", false);
            }
        }

        /// <summary>
        /// Tells the editor that this is a MARC record of m_MediaType.
        /// </summary>
        protected void SetRecordType()
        {
            if (m_editor != null)
                m_editor.SetRecordType(UtilityLib.Utility.RecordClassType.eMarc, m_MediaType);
        }

        /// <summary>
        /// Parses the number held in the record's 001.
        /// </summary>
        public override long GetOCLCNumber()
        {
            long lNumber = -1L;
            Field001 f001 = (Field001)GetFirstField("001");
            if (f001 != null)
            {
                string sNumber = f001.GetOCLCNumber();
                // The placeholder for a new record, or the empty 001 of a record read without
                // one, gives -1. Any other value must be numeric, or long.Parse throws.
                if (sNumber != null && sNumber != "" && sNumber != m_sNew)
                    lNumber = long.Parse(sNumber);
            }
            // -1 is also returned when the record has no 001 at all.
            return lNumber;
        }

        /// <summary>
        /// Returns the 001 number as text, without parsing. It can be the new-record placeholder or
        /// "", and it is null when there is no 001.
        /// </summary>
        public override string GetControlNumber()
        {
            string sNumber = null;
            Field001 f001 = (Field001)GetFirstField("001");
            if (f001 != null)
                sNumber = f001.GetOCLCNumber();
            return sNumber;
        }

        /// <summary>
        /// Writes the new-record placeholder into the 001, but only when the 001 exists and the
        /// placeholder loaded from resources is not empty.
        /// </summary>
        public override void SetControlNumberToNEW()
        {
            Field001 f001 = (Field001)GetFirstField("001");
            if (f001 != null && m_sNew != null && m_sNew.Length > 0)
                f001.Data = m_sNew;
        }

        /// <summary>
        /// Returns an eight-character date: taken from the 005 for saved records, otherwise today's
        /// date from GetTodayDate.
        /// </summary>
        public override string GetReplaceDate()
        {
            string sDate = null;

            if (!IsWorkform())
            {
                // ReplacedDate is used without a null test, so a 005 present here must hold a
                // value.
                Field005 f005 = (Field005)GetFirstField("005");
                if (f005 != null)
                {
                    sDate = f005.ReplacedDate;
                    // Only the first 8 characters (the yyyyMMdd date) of the 005 value are kept.
                    // Workforms, and records without a 005, use today's date.
                    if (sDate.Length > 8)
                        sDate = sDate.Substring(0, 8);
                }
            }

            if (sDate == null)
                sDate = GetTodayDate();

            return sDate;
        }

        /// <summary>
        /// The variable fields get sort keys and are sorted. Then each 880 is moved to sit next to
        /// its Latin pair, and the print list is rebuilt from the result. The fixed fields are
        /// sorted separately.
        /// </summary>
        public override void Sort()
        {
            // One FieldComparer is used for both sorts, after OrderValue has been set on every
            // field.
            FieldComparer comparer = new FieldComparer();

            if (m_varFieldList != null)
            {
                // Keys use each field's position before sorting, so fields in the same group keep
                // their current order. A 650 at position 3 and another at position 9 get 6000003
                // and 6000009.
                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    Field field = (VarField)m_varFieldList[i];
                    if (field != null)
                        field.OrderValue = MarcOrderValue(field, i, false);
                }

                // ArrayList.Sort is not a stable sort, which is why the position is part of each
                // key.
                m_varFieldList.Sort(comparer);

                // Sorting alone would put the 880s at the end. This pass puts each one above its
                // pair, or below it when m_bInsertAbove is false. An 880 with linking number "00"
                // joins the first field with its linking tag.
                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    // The outer loop checks the live Count, so entries shifted by a move are still
                    // visited.
                    VarField field880 = (VarField)m_varFieldList[i];
                    if (field880 != null && field880.Is880())
                    {
                        bool bPlaced = false;
                        for (int j = 0; j < m_varFieldList.Count && !bPlaced; j++)
                        {
                            VarField pair = (VarField)m_varFieldList[j];
                            // The pair is the first field in list order whose tag equals the 880's
                            // linking tag. The number test below then decides whether the 880
                            // moves.
                            if (pair != null && field880.LinkingTag == pair.Tag)
                            {
                                if (field880.LinkingNumber == pair.LinkingNumber || field880.LinkingNumber == NON_LINKED_FIELD)
                                {
                                    bPlaced = true;
                                    // Remove comes before Insert, so j still points at the pair
                                    // whenever the 880 was taken from after it. The outer index
                                    // still moves forward, so a moved 880 can be visited again.
                                    m_varFieldList.Remove(field880);
                                    if (m_bInsertAbove)
                                        m_varFieldList.Insert(j, field880);
                                    else
                                        m_varFieldList.Insert(j + 1, field880);
                                }
                            }
                        }
                    }
                }

                if (m_varFieldPrintList != null)
                {
                    // The print list is rebuilt from the sorted list, so it holds the same field
                    // objects in the same order.
                    m_varFieldPrintList.Clear();
                    foreach (VarField varField in m_varFieldList)
                    {
                        if (varField != null)
                            m_varFieldPrintList.Add(varField);
                    }
                }
            }

            // Fixed fields get keys from the same function, and their 00x tags go through the 0xx
            // ranking.
            if (m_fixedFieldList != null)
            {
                for (int i = 0; i < m_fixedFieldList.Count; i++)
                {
                    Field field = (Field)m_fixedFieldList[i];
                    if (field != null)
                        field.OrderValue = MarcOrderValue(field, i, false);
                }
                m_fixedFieldList.Sort(comparer);
            }
        }

        /// <summary>
        /// The CreateFieldList overloads for the CDF record types do nothing in this class.
        /// </summary>
        public override void CreateFieldList(CDFRecType cdfrec)
        {
        }

        public override void CreateFieldList(CDFRecType1 cdfrec)
        {
        }

        public override void CreateFieldList(CDFRecType2 cdfrec)
        {
        }

        public override void CreateFieldList(CDFRecType3 cdfrec)
        {
        }

        public override void CreateFieldList(CDFRecType4 cdfrec)
        {
        }

        public override void CreateFieldList(CDFRecType5 cdfrec)
        {
        }

        /// <summary>
        /// Sort key for a field. The low digits carry the field's current position, so fields with
        /// the same tag keep their relative order. 0xx tags take a per-tag rank ×10000. Tags
        /// 100-399 take tag ×10000, so 245 at position 3 gives 2450003. Tags 400-999 group by
        /// hundreds ×1000000, so 650 at position 12 gives 6000012.
        /// </summary>
        private int MarcOrderValue(Field field, int nPosition, bool bExport)
        {
            // Three characters are allocated, but the array is replaced by LinkingTag.ToCharArray
            // when an 880 is ranked.
            char[] linkingChars = new char[3];
            string sTag = null;
            int nTag = -1;

            if (field == null)
                return -1;

            // The key starts from the field's own tag, which the steps below may replace.
            sTag = field.Tag;
            // In the editor, an 880 that is unlinked (no linking number, or "00") sorts under the
            // tag it points to instead of under 880.
            if (!bExport && field.Is880())
            {
                if (field.LinkingNumber == null || field.LinkingNumber == NON_LINKED_FIELD)
                    sTag = field.LinkingTag;
            }

            // The fill character '∎' in a tag counts as '0', so "0∎0" sorts as 000.
            if (sTag.IndexOf(CatRecordUtil.FILL_CHARACTER) != -1)
                sTag = sTag.Replace(CatRecordUtil.FILL_CHARACTER, '0');

            try
            {
                // A tag that cannot be parsed leaves nTag at -1 and so goes through the 0xx table.
                nTag = Convert.ToInt32(sTag);
            }
            catch
            {
            }

            int nOrder;
            // Outside of export, 029 skips the 0xx table. No other branch matches it, so it sorts
            // at the end, as 10000000 plus position.
            if (nTag <= 99 && (nTag != 29 || bExport))
            {
                // Export and editor use different 0xx rankings from the derived type. Both are
                // scaled the same way, so a rank of 3 at position 2 gives 30002.
                if (bExport)
                    nOrder = MarcOrder0xxValueExport(nTag);
                else
                    nOrder = MarcOrder0xxValue(nTag);
                nOrder *= 10000;
                nOrder += nPosition;
            }
            else if (nTag >= 100 && nTag <= 399)
            {
                // Keys for 100-399 stay below 4000000 while the position is under 10000. A 399 at
                // position 9999 gives 3999999, so every 3xx sorts before the 4xx group.
                nOrder = nTag;
                nOrder *= 10000;
                nOrder += nPosition;
            }
            else if (nTag >= 600 && nTag <= 699)
            {
                // Only the 6xx branch reads indicator 2, and it casts to VarField to do so.
                char chInd2 = ((VarField)field).Indicator2;
                nOrder = MarcOrder6xxValue(nTag, nPosition, chInd2);
            }
            else if (nTag >= 700 && nTag <= 799)
            {
                // The 7xx and 8xx branches go through virtual methods, so derived types can change
                // their order.
                nOrder = MarcOrder7xxValue(nTag, nPosition);
            }
            else if (nTag >= 800 && nTag <= 899 && nTag != 880)
            {
                nOrder = MarcOrder8xxValue(nTag, nPosition);
            }
            else if (nTag >= 400 && nTag <= 999 && nTag != 880)
            {
                // This branch covers 400-599 and 900-999, since 600-899 are taken above. A 500 at
                // position 7 gives 5000007, and a 994 at position 30 gives 9000030.
                nOrder = nTag / 100 * 1000000 + nPosition;
            }
            else if (field.Is880())
            {
                // A linked 880 sorts after all other 8xx fields. The hundreds digit of its linking
                // tag puts it in a group: an 880 linked to 245 at position 5 gives 8800000 +
                // 2×1000 + 5 = 8802005. This assumes the position stays below 1000.
                nOrder = 8810000 + nPosition;
                // With no linking tag, or one that starts with a non-digit, the 880 keeps 8810000
                // plus position, which places it after every grouped 880 while positions stay
                // under 1000.
                if (field.LinkingTag != null)
                {
                    linkingChars = field.LinkingTag.ToCharArray();
                    if (UtilityLib.Utility.IsNumeric(linkingChars[0].ToString()))
                    {
                        nOrder = 8800000;
                        // The character code minus 48 turns the ASCII digit into its value, for
                        // example '2' into 2.
                        int nHundreds = linkingChars[0];
                        nHundreds -= 48;
                        nHundreds *= 1000;
                        nOrder += nHundreds;
                        nOrder += nPosition;
                    }
                }
            }
            else
            {
                // Anything that matches no range, such as an 880 outside of export, goes after
                // every other field.
                nOrder = 10000000 + nPosition;
            }

            return nOrder;
        }

        /// <summary>
        /// Records of this class are never workforms. Derived types can override this.
        /// </summary>
        public override bool IsWorkform()
        {
            return false;
        }

        #region Editor Data

        /// <summary>
        /// Rebuilds the field lists from the editor rows. With fixed fields shown, the leader and
        /// 008 are updated in place, and 006 rows and variable rows are rebuilt. With fixed fields
        /// hidden, every field is rebuilt from the text rows, and 003 and 009 are carried over
        /// because the editor does not show them.
        /// </summary>
        public override void GetDataFromEditor(bool bDisplayFixedFields, bool bKeepEmptyFields)
        {
            // Tags whose rows become fixed fields when the fixed-field panel is hidden. The leader
            // appears in editor rows as "LDR", not as "000".
            string[] fixedTags = { "LDR", "001", "005", "006", "008" };
            string sLinkingNumber = "";

            // Without an editor there is nothing to read, and the lists stay as they are.
            if (m_editor == null)
                return;

            LeaderField leaderField;

            // With fixed fields shown, the leader and 008 keep their objects, and only 006 and
            // variable fields are rebuilt from rows.
            if (bDisplayFixedFields)
            {
                // FillDataFromEditor reads the fixed-field controls into the existing leader for
                // the current media type. The 008 is filled the same way just below.
                LeaderField leader = (LeaderField)GetFirstField("000");
                if (leader != null)
                    leader.FillDataFromEditor(m_editor, m_MediaType);

                Field008 field008 = (Field008)GetFirstField("008");
                if (field008 != null)
                    field008.FillDataFromEditor(m_editor);

                if (m_fixedFieldList != null)
                {
                    // Old 006 objects are removed first, because every 006 row in the editor is
                    // created fresh below. Keeping them would give duplicates.
                    Field[] fields006 = GetFields("006");
                    if (fields006 != null)
                    {
                        foreach (Field field006 in fields006)
                        {
                            if (field006 != null)
                                m_fixedFieldList.Remove(field006);
                        }
                    }
                }

                // Unless empty fields must be kept, the editor drops its unused rows before they
                // are read.
                if (!bKeepEmptyFields)
                    m_editor.DeleteUnusedFields(false);

                // m_varFieldList is replaced by a new list, so after this loop the variable fields
                // are exactly those built from the editor rows.
                StringCollection editorFields = m_editor.GetVarFields(true);
                m_varFieldList = new ArrayList();

                if (editorFields != null)
                {
                    // The read-only flags are fetched once for all rows, in row order.
                    bool[] readOnlyStatuses = new bool[editorFields.Count];
                    m_editor.GetReadOnlyVarFieldStatuses(ref readOnlyStatuses);
                    int nRow = 0;

                    foreach (string sEditorField in editorFields)
                    {
                        string sField = sEditorField;
                        // The linking-number marker is taken off the end of the row before the tag
                        // and data are read.
                        sLinkingNumber = ExtractLinkingNumber(ref sField);

                        // Rows shorter than four characters are skipped, but nRow still moves on
                        // at the end of the loop.
                        if (sField != null && sField.Length >= 4)
                        {
                            for (int j = 1; j < sField.Length; j++)
                            {
                                // An upper-case subfield code after a delimiter is lowered. The
                                // string length stays the same, so j stays valid.
                                if (sField[j - 1] == VarField.SUBFIELD_DELIMITER && Char.IsUpper(sField[j]))
                                {
                                    string sLower = Char.ToLower(sField[j]).ToString();
                                    sField = sField.Remove(j, 1);
                                    sField = sField.Insert(j, sLower);
                                }
                            }

                            // Editor rows are laid out as follows. Character 0 is a status flag
                            // ('1' modified, '2' created), characters 2-4 are the tag, and the
                            // data starts at character 7.
                            string sTag = sField.Substring(2, 3);
                            if (sTag == "006")
                            {
                                if (sField.Length >= 7)
                                {
                                    // The row data starts after the status, tag and indicator
                                    // columns.
                                    string sData = sField.Substring(7);
                                    sData = FixSpacesFor006Field(sData);
                                    // The new 006 goes into m_fixedFieldList, not the variable
                                    // list, even though the editor shows it in the variable grid.
                                    FixedField field006 = CreateNewFixedField("c006", sData);
                                    if (field006 != null)
                                    {
                                        // Status flag '1' marks the field modified and '2' marks
                                        // it created. Any other value leaves both false.
                                        field006.IsModified = sField.Substring(0, 1) == "1";
                                        field006.IsCreated = sField.Substring(0, 1) == "2";
                                        m_fixedFieldList.Add(field006);
                                    }
                                }
                            }
                            else
                            {
                                // 007 data in bibliographic records is always stored in lower
                                // case.
                                if (sTag == "007" && IsBibRecord())
                                    sField = sField.ToLower();

                                // Every other row, 007 and 880 included, becomes a variable field
                                // built from the whole row text.
                                VarField varField = CreateNewVarField(sField);
                                if (varField != null)
                                {
                                    varField.LinkingNumber = sLinkingNumber;
                                    // readOnlyStatuses is indexed by editor row. nRow moves
                                    // forward for every row, including the ones skipped, so the
                                    // two stay in step.
                                    varField.IsReadOnly = readOnlyStatuses[nRow];
                                    m_varFieldList.Add(varField);
                                }
                            }
                        }
                        nRow++;
                    }
                }
            }
            else
            {
                // 003 and 009 are fetched before m_fixedFieldList is replaced, so they can be
                // added again at the end.
                Field003 field003 = (Field003)GetFirstField("003");
                Field009 field009 = (Field009)GetFirstField("009");

                // In this mode unused rows are always deleted, whatever bKeepEmptyFields says.
                m_editor.DeleteUnusedFields(false);
                StringCollection editorFields = m_editor.GetVarFields(true);
                // Both lists are rebuilt, so even the leader and 008 become new objects made from
                // row text.
                m_fixedFieldList = new ArrayList();
                m_varFieldList = new ArrayList();
                // chType starts blank, and FixSpacesFor008Field changes nothing for a blank type.
                char chType = ' ';

                if (editorFields != null)
                {
                    bool[] readOnlyStatuses = new bool[editorFields.Count];
                    m_editor.GetReadOnlyVarFieldStatuses(ref readOnlyStatuses);
                    int nRow = 0;
                    string sField = "";

                    foreach (string sEditorField in editorFields)
                    {
                        sField = sEditorField;
                        sLinkingNumber = ExtractLinkingNumber(ref sField);

                        if (sField != null && sField.Length >= 4)
                        {
                            string sTag = sField.Substring(2, 3);
                            // Tags not listed in fixedTags become variable fields. The 003 and 009
                            // do not arrive as rows and are handled after the loop.
                            if (Array.IndexOf(fixedTags, sTag) == -1)
                            {
                                VarField varField = CreateNewVarField(sField);
                                if (varField != null)
                                {
                                    varField.LinkingNumber = sLinkingNumber;
                                    varField.IsReadOnly = readOnlyStatuses[nRow];
                                    m_varFieldList.Add(varField);
                                }
                            }
                            else if (sField.Length >= 7)
                            {
                                // Substring never returns null here. The data is "" for a row of
                                // exactly seven characters.
                                string sData = sField.Substring(7);
                                if (sData == null)
                                    sData = "";

                                FixedField fixedField = null;
                                if (sTag == "LDR")
                                {
                                    // Position 1 of the leader or fixed-field data sets chType,
                                    // which the 008 that follows uses to choose its segments. This
                                    // relies on the leader row coming before the 008 row.
                                    if (sData.Length >= 2)
                                        chType = Char.ToLower(sData[1]);
                                    fixedField = CreateNewLeaderField(sData);
                                }
                                else
                                {
                                    // For the 008 row itself, chType is replaced here by character
                                    // 1 of the 008 data, so the leader's value only remains when
                                    // that data is shorter than two characters. Other fixed rows
                                    // such as 001 or 005 also overwrite it.
                                    if (sData.Length >= 2)
                                        chType = Char.ToLower(sData[1]);

                                    if (sTag == "008")
                                        sData = FixSpacesFor008Field(chType, sData);

                                    // The 006 data is read from the row again and has spaces
                                    // removed according to its form code.
                                    if (sTag == "006" && sField.Length >= 7)
                                    {
                                        sData = sField.Substring(7);
                                        sData = FixSpacesFor006Field(sData);
                                    }

                                    // Every non-leader fixed row is built with the "c" prefix the
                                    // factory expects.
                                    fixedField = CreateNewFixedField("c" + sTag, sData);
                                }

                                if (fixedField != null)
                                {
                                    fixedField.IsModified = sField.Substring(0, 1) == "1";
                                    fixedField.IsCreated = sField.Substring(0, 1) == "2";
                                    m_fixedFieldList.Add(fixedField);
                                }
                            }
                        }
                        nRow++;
                    }
                }

                // The 003 and 009 are appended after the rows, so they sit at the end of the fixed
                // list until Sort runs below.
                if (field003 != null)
                    m_fixedFieldList.Add(field003);

                if (field009 != null)
                    m_fixedFieldList.Add(field009);
            }

            // Every record ends up with exactly one leader. An empty one is dropped. If none is
            // left, the leader captured when the fields were loaded is used, or a blank one is
            // created.
            leaderField = (LeaderField)GetFirstField("000");
            if (leaderField != null)
            {
                // A leader whose data is null or empty is taken out of the list.
                if (leaderField.Data == null || leaderField.Data == "")
                {
                    m_fixedFieldList.Remove(leaderField);
                    leaderField = null;
                }
            }

            if (leaderField == null)
            {
                // The stored leader object itself is added back, not a copy, so it is shared
                // between the list and m_OriginalLeader.
                if (m_OriginalLeader != null)
                {
                    m_fixedFieldList.Add(m_OriginalLeader);
                }
                else
                {
                    // A blank leader is built only when no leader was ever captured.
                    leaderField = CreateNewLeaderField("");
                    m_fixedFieldList.Add(leaderField);
                }
            }

            // Unlike Sort, this fills the print list with clones, so printing changes, such as
            // removing subfield 6, do not reach the edited fields. The Sort call below rebuilds it
            // from the originals.
            m_varFieldPrintList = new ArrayList();
            if (m_varFieldList != null)
            {
                foreach (VarField varField in m_varFieldList)
                {
                    if (varField != null)
                    {
                        VarField printField = (VarField)varField.Clone();
                        m_varFieldPrintList.Add(printField);
                    }
                }
            }

            // Sort sets keys, places 880s next to their pairs and rebuilds the print list from
            // m_varFieldList, replacing the clones made just above with the record's own fields.
            Sort();

            // Authority records get their script codes saved in the admin data and do not get 880
            // fields.
            if (IsAuthRecord())
            {
                AddAdminVernacularData();
                return;
            }

            // Runs after sorting, so ReplaceRomanWith880 finds its neighbouring Latin fields in
            // key order.
            ReplaceRomanWith880();
        }

        /// <summary>
        /// Takes the text between "!~~L=" and "~~!" as the linking number and cuts the field text
        /// at the marker. For example, "x!~~L=03~~!" becomes "x" and returns "03". If the marker is
        /// missing, the text is left as it is and "" is returned.
        /// </summary>
        private string ExtractLinkingNumber(ref string sFieldText)
        {
            // The start marker is searched first. Text without it is returned unchanged, with ""
            // as the number.
            int nStart = sFieldText.IndexOf("!~~L=");
            int nEnd = 0;
            int nDataStart = 0;
            string sLinkingNumber = "";

            if (nStart != -1)
            {
                // The end marker is searched from the beginning of the text, and the number starts
                // five characters after the start marker, just past "!~~L=".
                nEnd = sFieldText.IndexOf("~~!");
                nDataStart = nStart + 5;
                // At least one character must lie between the markers. "x!~~L=~~!" gives "", but
                // the text is still cut to "x".
                if (nDataStart < sFieldText.Length && nEnd - nDataStart >= 1)
                    sLinkingNumber = sFieldText.Substring(nDataStart, nEnd - nDataStart);

                // Everything from the start marker on is dropped, including any text that follows
                // the end marker.
                sFieldText = sFieldText.Substring(0, nStart);
            }

            return sLinkingNumber;
        }

        /// <summary>
        /// The segments depend on the record type code taken from the leader. Each call removes
        /// spaces inside the given character range of the 008 data.
        /// </summary>
        private string FixSpacesFor008Field(char chType, string sData)
        {
            // Null data is returned as null.
            if (sData != null)
            {
                // Types 'a' and 't' clean two ranges: 18-21 and 24-27.
                if (chType == 'a' || chType == 't')
                {
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 18, 21);
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 24, 27);
                }
                else if (chType == 's')
                {
                    // Type 's' cleans 25-27 only.
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 25, 27);
                }
                else if (chType == 'e' || chType == 'f')
                {
                    // Types 'e' and 'f' clean three ranges: 18-21, 22-23 and 33-34.
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 18, 21);
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 22, 23);
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 33, 34);
                }
                else if (chType == 'c' || chType == 'd')
                {
                    // Types 'c' and 'd' clean 18-19, 24-29 and 30-31.
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 18, 19);
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 24, 29);
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 30, 31);
                }
                else if (chType == 'j' || chType == 'i')
                {
                    // Types 'j' and 'i' clean the same three ranges as 'c' and 'd'.
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 18, 19);
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 24, 29);
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 30, 31);
                }
                else if (chType == 'g' || chType == 'k' || chType == 'o' || chType == 'r')
                {
                    // Types 'g', 'k', 'o' and 'r' clean 18-20. Any other type, including the blank
                    // default, returns the data unchanged.
                    sData = CatRecordUtil.RemoveSpacesSegment(sData, 18, 20);
                }
            }
            return sData;
        }

        /// <summary>
        /// The data is lowered first, so the form code in character 0 matches the lower-case tests.
        /// </summary>
        private string FixSpacesFor006Field(string sData)
        {
            // Null data is treated as empty, and empty data is returned after lowering.
            if (sData == null)
                sData = "";

            sData = sData.ToLower();

            if (sData.Length == 0)
                return sData;

            // The 'a' and 't' ranges are the 008 ranges moved back by 17: 18-21 becomes 1-4, and
            // 24-27 becomes 7-10.
            if (sData[0] == 'a' || sData[0] == 't')
            {
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 1, 4);
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 7, 10);
            }
            else if (sData[0] == 's')
            {
                // 's' uses 8-10, which is 25-27 moved back by 17.
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 8, 10);
            }
            else if (sData[0] == 'e' || sData[0] == 'f')
            {
                // 'e' and 'f' clean 1-4, 16-17 and 8-10, in that order.
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 1, 4);
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 16, 17);
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 8, 10);
            }
            else if (sData[0] == 'c' || sData[0] == 'd')
            {
                // 'c', 'd', 'j' and 'i' clean 7-12 and 13-14. There is no branch for 'g', 'k', 'o'
                // or 'r' in 006 data, so those forms are returned as lowered text.
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 7, 12);
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 13, 14);
            }
            else if (sData[0] == 'j' || sData[0] == 'i')
            {
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 7, 12);
                sData = CatRecordUtil.RemoveSpacesSegment(sData, 13, 14);
            }
            return sData;
        }

        /// <summary>
        /// Reads the editor while keeping empty rows. The fixed-field mode comes from the editor:
        /// any mode but hidden counts as shown.
        /// </summary>
        public override void GetDataFromEditorWithEmptyFields()
        {
            if (m_editor != null)
                GetDataFromEditor(m_editor.FixedEditorMode != TemplateEditor.RecordEditor.FixedEditorViewTypes.eHidden, true);
        }

        /// <summary>
        /// Drops unused editor rows; the caller says whether fixed fields are shown.
        /// </summary>
        public override void GetDataFromEditor(bool bDisplayFixedFields)
        {
            GetDataFromEditor(bDisplayFixedFields, false);
        }

        /// <summary>
        /// Default read: the mode is taken from the editor, and unused rows are dropped.
        /// </summary>
        public override void GetDataFromEditor()
        {
            if (m_editor != null)
                GetDataFromEditor(m_editor.FixedEditorMode != TemplateEditor.RecordEditor.FixedEditorViewTypes.eHidden, false);
        }

        #endregion

        #region XML Nodes

        /// <summary>
        /// Appends one Accessions_List_Entry element for this record to rootNode, holding the call
        /// number, the 1xx, 245, 250 and 260 text with their 880 pairs, and optional pocket-tag
        /// data. It returns true once the call element was created, even if a later step throws and
        /// the entry is not appended.
        /// </summary>
        public override bool AppendXMLAccessionNodes(XmlDataDocument xmlDoc, XmlNode rootNode, string sLinkTag,
            UtilityLib.Utility.LabelPrintForm labelPrintForm, UtilityLib.Utility.LabelPrintFormat labelPrintFormat, Hashtable autoStamps)
        {
            bool bAppended = false;

            if (xmlDoc != null)
            {
                try
                {
                    XmlNode entryNode = xmlDoc.CreateNode("element", "Accessions_List_Entry", "");
                    if (entryNode != null)
                    {
                        XmlNode node = xmlDoc.CreateNode("element", "call", "");
                        if (node != null)
                        {
                            // bAppended is set before the call number is fetched.
                            bAppended = true;
                            string sCall = "";
                            // The call number is taken for the first holding code, because null is
                            // passed.
                            GetLabelCallNumber(null, out sCall, labelPrintForm, labelPrintFormat, autoStamps);
                            node.InnerText = sCall;
                            entryNode.AppendChild(node);
                        }

                        // Subfield 6 is excluded from every text taken below; the list holds the
                        // char '6'.
                        ArrayList excludeCodes = new ArrayList();
                        excludeCodes.Add('6');
                        string sText = "";

                        // The 1xx is the first Latin 100, 110, 111 or 130, tried in that order.
                        VarField field1xx = Get1XXfield();
                        if (field1xx != null)
                        {
                            // An 880 pair exists only when some 880 has the same linking number
                            // and links to this field's tag. Its element is written before the
                            // Latin one.
                            VarField pair880 = Get880Pair(field1xx);
                            if (pair880 != null)
                            {
                                node = xmlDoc.CreateNode("element", "v8801xx", "");
                                if (node != null)
                                {
                                    sText = GetSubfieldsNoDelimsAndCodes(pair880, excludeCodes);
                                    // Each accession entry ends with a period, which is added if
                                    // missing. Subfield 6 is left out of the text.
                                    if (!sText.EndsWith("."))
                                        sText += ".";
                                    node.InnerText = sText;
                                    entryNode.AppendChild(node);
                                }
                            }

                            node = xmlDoc.CreateNode("element", "v1xx", "");
                            if (node != null)
                            {
                                sText = GetSubfieldsNoDelimsAndCodes(field1xx, excludeCodes);
                                if (!sText.EndsWith("."))
                                    sText += ".";
                                node.InnerText = sText;
                                entryNode.AppendChild(node);
                            }
                        }

                        // The title, edition and 260 blocks follow the same pattern: the 880 text
                        // first, then the Latin text, each ending in a period.
                        VarField field245 = GetFirstRomanVarField("245");
                        if (field245 != null)
                        {
                            VarField pair880 = Get880Pair(field245);
                            if (pair880 != null)
                            {
                                node = xmlDoc.CreateNode("element", "v880245", "");
                                if (node != null)
                                {
                                    sText = GetSubfieldsNoDelimsAndCodes(pair880, excludeCodes);
                                    if (!sText.EndsWith("."))
                                        sText += ".";
                                    node.InnerText = sText;
                                    entryNode.AppendChild(node);
                                }
                            }

                            node = xmlDoc.CreateNode("element", "v245", "");
                            if (node != null)
                            {
                                sText = GetSubfieldsNoDelimsAndCodes(field245, excludeCodes);
                                if (!sText.EndsWith("."))
                                    sText += ".";
                                node.InnerText = sText;
                                entryNode.AppendChild(node);
                            }
                        }

                        VarField field250 = GetFirstRomanVarField("250");
                        if (field250 != null)
                        {
                            VarField pair880 = Get880Pair(field250);
                            if (pair880 != null)
                            {
                                node = xmlDoc.CreateNode("element", "v880250", "");
                                if (node != null)
                                {
                                    sText = GetSubfieldsNoDelimsAndCodes(pair880, excludeCodes);
                                    if (!sText.EndsWith("."))
                                        sText += ".";
                                    node.InnerText = sText;
                                    entryNode.AppendChild(node);
                                }
                            }

                            node = xmlDoc.CreateNode("element", "v250", "");
                            if (node != null)
                            {
                                sText = GetSubfieldsNoDelimsAndCodes(field250, excludeCodes);
                                if (!sText.EndsWith("."))
                                    sText += ".";
                                node.InnerText = sText;
                                entryNode.AppendChild(node);
                            }
                        }

                        VarField field260 = GetFirstRomanVarField("260");
                        if (field260 != null)
                        {
                            VarField pair880 = Get880Pair(field260);
                            if (pair880 != null)
                            {
                                node = xmlDoc.CreateNode("element", "v880260", "");
                                if (node != null)
                                {
                                    sText = GetSubfieldsNoDelimsAndCodes(pair880, excludeCodes);
                                    if (!sText.EndsWith("."))
                                        sText += ".";
                                    node.InnerText = sText;
                                    entryNode.AppendChild(node);
                                }
                            }

                            node = xmlDoc.CreateNode("element", "v260", "");
                            if (node != null)
                            {
                                sText = GetSubfieldsNoDelimsAndCodes(field260, excludeCodes);
                                if (!sText.EndsWith("."))
                                    sText += ".";
                                node.InnerText = sText;
                                entryNode.AppendChild(node);
                            }
                        }

                        // Pocket-tag data is added only when a tag of three or more characters is
                        // given, such as "500" or "650ax".
                        if (sLinkTag != null && sLinkTag.Length >= 3)
                        {
                            // Each string in the list is one code's subfield text, one subfield
                            // for a bare tag, or the 001 number for "001".
                            StringCollection tagData = PullPocketTagList(sLinkTag);
                            if (tagData != null && tagData.Count > 0)
                            {
                                node = xmlDoc.CreateNode("element", "TagOnAL", "");
                                if (node != null)
                                {
                                    XmlNode subNode = null;
                                    foreach (string sData in tagData)
                                    {
                                        // Empty strings are skipped, and other data is trimmed
                                        // before it is tested and written.
                                        if (sData.Length > 0)
                                        {
                                            string sTrimmed = sData.Trim();
                                            string sLower = sTrimmed.ToLower();
                                            // Link-looking data gets its own element so the list
                                            // can show it as a link.
                                            if (sLower.StartsWith("www."))
                                                subNode = xmlDoc.CreateNode("element", "LinkSubTagShort", "");
                                            else if (sLower.StartsWith("http:"))
                                                subNode = xmlDoc.CreateNode("element", "LinkSubTagLong", "");
                                            else
                                                subNode = xmlDoc.CreateNode("element", "SubTag", "");

                                            if (subNode != null)
                                            {
                                                subNode.InnerText = sTrimmed;
                                                node.AppendChild(subNode);
                                            }
                                        }
                                    }
                                    entryNode.AppendChild(node);
                                }
                            }
                        }

                        // The entry joins the root only when nothing above threw.
                        rootNode.AppendChild(entryNode);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception is shown in a message box titled with the application name and
                    // is not passed on.
                    MessageBox.Show(ex.Message, m_RecordManager.MainAppName);
                }
            }

            return bAppended;
        }

        /// <summary>
        /// Rebuilds the document as print XML: a cdfile root with one cdfrec element whose
        /// attributes carry font, statuses, view, record type and status text, followed by the
        /// fixed-field and variable-field nodes.
        /// </summary>
        public override void CreateXMLPrintNodes(string sFontName, int nFontSize, string sStatuses, string sLocalPath)
        {
            // The document is emptied first, then the lists are read from the editor, so the print
            // reflects the current editor rows.
            this.RemoveAll();
            GetDataFromEditor();

            // The 12 status values are joined by '|' in the order of statusNames. A constant-data
            // record takes a single value, which is used for "mst".
            string[] statuses = sStatuses.Split(new char[] { '|' });

            // If the root node cannot be made, nothing is printed.
            XmlNode fileNode = this.CreateNode("element", "cdfile", "");
            if (fileNode == null)
                return;

            this.AppendChild(fileNode);

            XmlNode recNode = this.CreateNode("element", "cdfrec", "");
            if (recNode != null)
            {
                // The font name and size come from the caller.
                XmlAttribute attr = this.CreateAttribute("recfont");
                attr.Value = sFontName;
                recNode.Attributes.Append(attr);

                attr = this.CreateAttribute("recsize");
                attr.Value = String.Format("{0}", nFontSize);
                recNode.Attributes.Append(attr);

                // With 12 or more values on a record without constant data, the first 12 become
                // attributes named in statusNames order; with fewer, no status attribute is
                // written. A constant-data record writes "mst" only when exactly one value is
                // given.
                if (statuses.Length >= 12 && !IsConstantDataRecord())
                {
                    string[] statusNames = { "dhd", "exp", "lbl", "pro", "rep", "err", "uhd", "val", "src", "mst", "wfl", "ins" };
                    for (int i = 0; i < statusNames.Length; i++)
                    {
                        attr = this.CreateAttribute(statusNames[i]);
                        attr.Value = statuses[i];
                        recNode.Attributes.Append(attr);
                    }
                }
                else if (statuses.Length == 1 && IsConstantDataRecord())
                {
                    attr = this.CreateAttribute("mst");
                    attr.Value = statuses[0];
                    recNode.Attributes.Append(attr);
                }

                // The view, type, database and status attributes are written only when there is a
                // record manager.
                if (m_RecordManager != null)
                {
                    // The view type is refreshed from the manager and also stored in
                    // m_fixedEditorViewType, which SetFixedFields reads.
                    m_fixedEditorViewType = m_RecordManager.GetFixedEditorViewType();
                    attr = this.CreateAttribute("fixedview");
                    if (m_fixedEditorViewType == TemplateEditor.RecordEditor.FixedEditorViewTypes.eTop)
                        attr.Value = "top";
                    else if (m_fixedEditorViewType == TemplateEditor.RecordEditor.FixedEditorViewTypes.eHidden)
                        attr.Value = "hide";
                    else
                        attr.Value = "bottom";
                    recNode.Attributes.Append(attr);

                    attr = this.CreateAttribute("recordtype");
                    string sRecordType = "";
                    // Media types not listed here, books included, print as "book".
                    switch (GetRecordType())
                    {
                        case UtilityLib.Utility.RecordMediaType.eComputerFiles:
                            sRecordType = "computer";
                            break;
                        case UtilityLib.Utility.RecordMediaType.eMaps:
                            sRecordType = "map";
                            break;
                        case UtilityLib.Utility.RecordMediaType.eMixedMaterials:
                            sRecordType = "mixed";
                            break;
                        case UtilityLib.Utility.RecordMediaType.eScores:
                            sRecordType = "score";
                            break;
                        case UtilityLib.Utility.RecordMediaType.eSerials:
                            sRecordType = "serial";
                            break;
                        case UtilityLib.Utility.RecordMediaType.eSoundRecordings:
                            sRecordType = "recording";
                            break;
                        case UtilityLib.Utility.RecordMediaType.eVisualMaterials:
                            sRecordType = "visual";
                            break;
                        case UtilityLib.Utility.RecordMediaType.eAuth:
                        case UtilityLib.Utility.RecordMediaType.eAuthorityAccess:
                            sRecordType = "authority";
                            break;
                        default:
                            sRecordType = "book";
                            break;
                    }
                    attr.Value = sRecordType;
                    recNode.Attributes.Append(attr);

                    // Constant-data records are marked "cdrecord" with their name, and all others
                    // are marked "other".
                    if (IsConstantDataRecord())
                    {
                        attr = this.CreateAttribute("dbtype");
                        attr.Value = "cdrecord";
                        recNode.Attributes.Append(attr);

                        attr = this.CreateAttribute("cdname");
                        attr.Value = CDName;
                        recNode.Attributes.Append(attr);
                    }
                    else
                    {
                        attr = this.CreateAttribute("dbtype");
                        attr.Value = "other";
                        recNode.Attributes.Append(attr);

                        if (IsAuthRecord())
                        {
                            // The arn attribute holds the 001 number text, which may be the
                            // new-record placeholder.
                            attr = this.CreateAttribute("arn");
                            string sArn = "";
                            Field001 f001 = (Field001)GetFirstField("001");
                            if (f001 != null)
                            {
                                if (f001.GetOCLCNumber() == m_sNew)
                                    sArn = m_sNew;
                                else
                                    sArn = f001.GetOCLCNumber();
                            }
                            attr.Value = sArn;
                            recNode.Attributes.Append(attr);

                            // The timestamp is written only when the record comes from the
                            // authority database.
                            if (m_sAuthHistoryTimeStamp != null && DatabaseID == DataLib.Db.Type.eAuthority)
                            {
                                attr = this.CreateAttribute("timestamp");
                                attr.Value = m_sAuthHistoryTimeStamp;
                                recNode.Attributes.Append(attr);
                            }

                            if (m_editor != null)
                            {
                                // The authority status shown in the editor is copied when it is
                                // not empty.
                                string sAuthStatus = m_editor.GetAuthorityStatusDisplay();
                                if (sAuthStatus != null && sAuthStatus.Length > 0)
                                {
                                    attr = this.CreateAttribute("authstatus");
                                    attr.Value = sAuthStatus;
                                    recNode.Attributes.Append(attr);
                                }
                            }
                        }
                    }

                    // The holdings and locked attributes are always written, locked as the
                    // localized word or "".
                    attr = this.CreateAttribute("holdings");
                    attr.Value = m_sHoldingsDisplay;
                    recNode.Attributes.Append(attr);

                    attr = this.CreateAttribute("locked");
                    string sLocked = "";
                    if (m_bLocked)
                        sLocked = Resources.LoadString(Resources.Type.eMessage, "strLocked");
                    attr.Value = sLocked;
                    recNode.Attributes.Append(attr);

                    // Savefile records also get a slot label with their number and, when online,
                    // an expiry label built from m_sExpireDays.
                    if (IsSavefileRecord())
                    {
                        string sSlot = Resources.LoadString(Resources.Type.eMessage, "strSlot");
                        sSlot = sSlot + " " + m_nSavefileNumber.ToString();
                        if (sSlot.Length > 0)
                        {
                            attr = this.CreateAttribute("slot");
                            attr.Value = sSlot;
                            recNode.Attributes.Append(attr);
                        }

                        string sExpires = "";
                        if (IsOnline())
                        {
                            sExpires = Resources.LoadString(Resources.Type.eMessage, "strExpires");
                            sExpires = sExpires + " " + m_sExpireDays;
                        }
                        if (sExpires.Length > 0)
                        {
                            attr = this.CreateAttribute("expires");
                            attr.Value = sExpires;
                            recNode.Attributes.Append(attr);
                        }
                    }

                    // sLocalPath must not be null. The path is written only for records saved
                    // locally.
                    if (sLocalPath.Length > 0 && IsSavedLocally())
                    {
                        attr = this.CreateAttribute("localpath");
                        attr.Value = sLocalPath;
                        recNode.Attributes.Append(attr);
                    }
                }

                fileNode.AppendChild(recNode);
            }

            if (recNode != null)
            {
                // Fixed fields come out in list order, which is key order after the Sort inside
                // GetDataFromEditor. The 003 and 009 are left out.
                foreach (FixedField fixedField in m_fixedFieldList)
                {
                    if (fixedField != null && fixedField.Tag != "003" && fixedField.Tag != "009")
                    {
                        // A 006 prints its spaces as non-breaking spaces so its fixed positions do
                        // not collapse. This changes the field's own data.
                        if (fixedField.Tag == "006" && fixedField.Data != null)
                            fixedField.Data = fixedField.Data.Replace(" ", "\u00A0");

                        XmlNode fieldNode = fixedField.CreateXmlNode(this);
                        if (fieldNode != null)
                            recNode.AppendChild(fieldNode);
                    }
                }

                // Starts as "00", so the first linked field always gets "true0".
                string sLastLinkingNumber = NON_LINKED_FIELD;
                bool bRightToLeft = false;

                // The print list is walked in its own order, which Sort made the same as the
                // variable list.
                foreach (VarField varField in m_varFieldPrintList)
                {
                    if (varField == null)
                        continue;

                    bRightToLeft = false;
                    // Subfield 6 is removed from the print-list fields, which are clones after
                    // GetDataFromEditor.
                    varField.RemoveSubfield('6');

                    // Right-to-left text is built into rtlField, but the XML node is still made
                    // from varField. Only the RTL attribute reflects the check.
                    if (m_bRightToLeftEditing && UtilityLib.Utility.DisplayRightToLeft(UtilityLib.Utility.GetScripts(varField.Data, true)))
                    {
                        string sRtlText = UtilityLib.Utility.SetRTLFieldText(varField.Data);
                        VarField rtlField = new VarField(varField.Tag, sRtlText);
                        rtlField.LinkingNumber = varField.LinkingNumber;
                        rtlField.m_sLanguageCode = varField.m_sLanguageCode;
                        rtlField.DeweyLink = varField.DeweyLink;
                        rtlField.Copy(varField);
                        bRightToLeft = true;
                    }

                    // The field node is built from the field after subfield 6 has been removed.
                    XmlNode fieldNode = varField.CreateXmlNode(this);
                    if (fieldNode != null)
                    {
                        XmlAttribute rtlAttr = this.CreateAttribute("RTL");
                        rtlAttr.Value = bRightToLeft ? "true" : "false";
                        fieldNode.Attributes.Append(rtlAttr);

                        XmlAttribute linkAttr = this.CreateAttribute("fieldlink");
                        // "true0" marks the first field of a linked pair and "true1" marks the
                        // field right after it with the same number. "false" means the field is
                        // not linked.
                        if (varField.LinkingNumber == null || varField.LinkingNumber == NON_LINKED_FIELD)
                            linkAttr.Value = "false";
                        else if (sLastLinkingNumber == varField.LinkingNumber)
                            linkAttr.Value = "true1";
                        else
                            linkAttr.Value = "true0";
                        fieldNode.Attributes.Append(linkAttr);

                        // The last number is updated for every field, unlinked ones included. An
                        // 880 with "01", a 245 with "01" and an unlinked 500 give true0, true1 and
                        // false.
                        sLastLinkingNumber = varField.LinkingNumber;

                        // Subfields are matched to child nodes by the same index i.
                        for (int i = 0; i < varField.SubfieldCount; i++)
                        {
                            Subfield sub = varField.GetSubfieldByIndex(i);
                            if (sub != null && fieldNode.HasChildNodes)
                            {
                                bool bHyperLink = CheckForHyperLink(sub.Data);
                                XmlAttribute subLinkAttr = this.CreateAttribute("link");
                                if (sub.Link != null || bHyperLink)
                                {
                                    subLinkAttr.Value = "true";
                                    // This relies on subfield i of the field being XML child i of
                                    // the node.
                                    fieldNode.ChildNodes[i].Attributes.Append(subLinkAttr);
                                }
                                else
                                {
                                    subLinkAttr.Value = "false";
                                    fieldNode.ChildNodes[i].Attributes.Append(subLinkAttr);
                                    // Only plain subfields go through the word-break step. Link
                                    // subfields keep their text as it is.
                                    CheckForSpecialProcessing(fieldNode.ChildNodes[i]);
                                }
                            }
                        }

                        recNode.AppendChild(fieldNode);
                    }
                }
            }
        }

        private bool CheckForHyperLink(string sSubFieldText)
        {
            bool bLink = false;
            if (sSubFieldText != null)
            {
                string sLower = sSubFieldText.ToLower();
                if (sLower.StartsWith("http:") || sLower.StartsWith("www."))
                    bLink = true;
            }
            return bLink;
        }

        /// <summary>
        /// Runs InsertWordBreaks on each child of a subfield node. A node without children is left
        /// alone.
        /// </summary>
        private void CheckForSpecialProcessing(XmlNode parentNode)
        {
            if (parentNode != null && parentNode.HasChildNodes)
            {
                foreach (XmlNode child in parentNode.ChildNodes)
                    InsertWordBreaks(child);
            }
        }

        /// <summary>
        /// A subfield longer than 50 characters with no space, comma or hyphen, such as a long URL,
        /// is split after each '/', '%' or '='. A wbr element is placed at each split so the text
        /// can wrap.
        /// </summary>
        private void InsertWordBreaks(XmlNode parentNode)
        {
            if (parentNode == null)
                return;

            // Text of 50 characters or fewer, or text containing a space, comma or hyphen, is left
            // alone.
            string sText = parentNode.InnerText;
            if (sText != null && sText.Length > 50)
            {
                char[] breakChars = { ' ', ',', '-' };
                if (sText.IndexOfAny(breakChars) == -1)
                {
                    // The node's text is cleared and rebuilt from pieces.
                    parentNode.InnerText = "";
                    string sPart = "";

                    for (int i = 0; i < sText.Length; i++)
                    {
                        char ch = sText[i];
                        sPart += ch.ToString();
                        // Each break character stays at the end of its piece: inside a long text,
                        // "a/b=c" ends as "a/", wbr, "b=", wbr, "c", wbr.
                        if (ch == '/' || ch == '%' || ch == '=')
                        {
                            XmlNode textNode = this.CreateTextNode(sPart);
                            if (textNode != null)
                            {
                                parentNode.AppendChild(textNode);
                                XmlElement wbr = base.CreateElement("wbr");
                                if (wbr != null)
                                    parentNode.AppendChild(wbr);
                            }
                            sPart = "";
                        }
                    }

                    // The last piece also gets a wbr after it.
                    if (sPart.Length > 0)
                    {
                        XmlNode textNode = this.CreateTextNode(sPart);
                        if (textNode != null)
                        {
                            parentNode.AppendChild(textNode);
                            XmlElement wbr = base.CreateElement("wbr");
                            if (wbr != null)
                                parentNode.AppendChild(wbr);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rewrites the record element from the field lists, creating the element when the document
        /// has none.
        /// </summary>
        public override void CreateXMLNodes()
        {
            XmlNode recordNode = GetFirstRecordfield();
            if (recordNode == null)
            {
                string sRecordTag = Resources.LoadString(Resources.Type.eSystem, "strRecordTag");
                // The new element is appended directly to the document, with no namespace.
                recordNode = this.CreateNode(XmlNodeType.Element, sRecordTag, null);
                this.AppendChild(recordNode);
            }

            if (recordNode != null)
            {
                // The record node is cleared and written again in list order: fixed fields first,
                // then variable fields.
                recordNode.RemoveAll();

                // Both lists are read without a null test, so they must exist.
                foreach (FixedField fixedField in m_fixedFieldList)
                {
                    if (fixedField != null)
                    {
                        XmlNode node = fixedField.CreateXmlNode(this);
                        if (node != null)
                            recordNode.AppendChild(node);
                    }
                }

                foreach (VarField varField in m_varFieldList)
                {
                    if (varField != null)
                    {
                        // A variable field with a tag of fewer than 3 characters stops the whole
                        // XML rebuild.
                        if (varField.Tag.Trim().Length < 3)
                            throw new Exception(Resources.LoadString(Resources.Type.eMessage, "strMissingTag"));

                        XmlNode node = varField.CreateXmlNode(this);
                        if (node != null)
                            recordNode.AppendChild(node);
                    }
                }
            }
        }

        /// <summary>
        /// This class supplies no schema records; the schema getters return null.
        /// </summary>
        public override CDFRecType GetSchemaCDFRec()
        {
            return null;
        }

        protected override CDFRecType1 GetSchemaCDFRec1()
        {
            return null;
        }

        protected override CDFRecType2 GetSchemaCDFRec2()
        {
            return null;
        }

        protected override CDFRecType3 GetSchemaCDFRec3()
        {
            return null;
        }

        /// <summary>
        /// A control field's data as the host reads it: fill characters as vertical bars, and in a
        /// new record's 008 today's date as the date entered.
        /// </summary>
        protected string GetSchemaControlFieldData(FixedField fixedField, bool bNew)
        {
            // Null data is treated as empty before fill characters are replaced.
            string sData = CatRecordUtil.ReplaceFillCharWithVBar(fixedField.Data ?? "");
            // Only a new record's 008 of at least six characters gets the date. The last six
            // characters of GetTodayDate replace characters 0-5.
            if (fixedField.Tag == "008" && bNew && sData.Length >= 6)
            {
                string sToday = GetTodayDate();
                sData = sToday.Substring(sToday.Length - 6) + sData.Substring(6);
            }
            return sData;
        }

        protected override CDFRecType4 GetSchemaCDFRec4()
        {
            return null;
        }

        protected override CDFRecType5 GetSchemaCDFRec5()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Takes over newRec's state: base data first, then the media type and copies of its lists.
        /// ArrayList.Clone is shallow, so both records share the same field objects afterwards. The
        /// print list and the reserve-name list are not changed.
        /// </summary>
        public override void Replace(CatRecord newRec)
        {
            if (newRec != null)
            {
                base.Replace(newRec);
                // newRec must be a MarcRecord with both field lists created, since the cast and
                // the Clone calls rely on it.
                MarcRecord marcRec = (MarcRecord)newRec;
                m_MediaType = marcRec.m_MediaType;
                m_fixedFieldList = (ArrayList)marcRec.m_fixedFieldList.Clone();
                m_varFieldList = (ArrayList)marcRec.m_varFieldList.Clone();

                if (marcRec.m_reserveList != null)
                    m_reserveList = (ArrayList)marcRec.m_reserveList.Clone();
                else
                    m_reserveList = null;

                // A list index or hit-list index of 0 in newRec leaves this record's value as it
                // is.
                if (newRec.ListIndex != 0)
                    ListIndex = newRec.ListIndex;

                if (newRec.HitListIndex != 0)
                    HitListIndex = newRec.HitListIndex;
            }
        }

        /// <summary>
        /// Keeps m_nNewCurrentField pointing at the same editor row after removal. Each removed row
        /// at or above the active row moves it up by one.
        /// </summary>
        public override void RemoveEmptyVarFields()
        {
            if (m_varFieldList != null)
            {
                // -1 without an editor, so no decrement can apply then.
                m_nNewCurrentField = -1;
                if (m_editor != null)
                    m_nNewCurrentField = m_editor.GetActiveRow();

                // After a removal i steps back, so the field that moved into slot i is checked.
                // For example, active row 3 with empty fields at 1 and 5 ends at 2: removing index
                // 1 moves it to 2, and the field from 5, now at 4, lies after it.
                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    VarField varField = (VarField)m_varFieldList[i];
                    if (varField == null || varField.IsEmpty())
                    {
                        m_varFieldList.RemoveAt(i);
                        if (i <= m_nNewCurrentField)
                            m_nNewCurrentField--;
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Each variable field drops its own empty subfields; the fields themselves stay.
        /// </summary>
        public override void RemoveEmptySubfields()
        {
            if (m_varFieldList != null)
            {
                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    VarField varField = (VarField)m_varFieldList[i];
                    if (varField != null)
                        varField.RemoveEmptySubfields();
                }
            }
        }

        /// <summary>
        /// Null entries and fixed fields whose data is null or only whitespace are removed, and i
        /// steps back after each removal.
        /// </summary>
        public override void RemoveEmptyFixedFields()
        {
            if (m_fixedFieldList != null)
            {
                for (int i = 0; i < m_fixedFieldList.Count; i++)
                {
                    FixedField fixedField = (FixedField)m_fixedFieldList[i];
                    if (fixedField == null || fixedField.Data == null || fixedField.Data.Trim() == "")
                    {
                        m_fixedFieldList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Reformats without keeping empty fields.
        /// </summary>
        public override void Reformat()
        {
            Reformat(false);
        }

        /// <summary>
        /// Reads the editor back, tidies the fields and refills the editor, keeping the modified,
        /// fixed-modified and locked states the record had.
        /// </summary>
        public override void Reformat(bool bRetainEmptyFields)
        {
            if (m_editor != null)
            {
                // Modified, fixed-field-modified and locked states are saved first and restored
                // after the rebuild, because rebuilding the editor would otherwise mark the record
                // as changed.
                bool bModified = Modified;
                bool bFixedModified = editor.FixedFieldsModified;
                bool bLocked = Locked;

                // Unused rows are deleted here even when empty fields are retained.
                m_editor.DeleteUnusedFields(false);
                GetDataFromEditor();

                // Empty subfields go first, then the fields left empty by that.
                if (!bRetainEmptyFields)
                {
                    RemoveEmptySubfields();
                    RemoveEmptyVarFields();
                }

                // These run after empty fields are removed and before the editor is refilled, so
                // their changes show up in the display.
                Copy082aTo092a();
                GetDateFrom260C();
                Check020and022();
                Check040DLC();
                CheckURLStrings();
                // Trim runs on every field except 007 and 010 before the editor is refilled.
                Trim();
                SetEditorFields();

                if (IsSavefileRecord())
                    SetEditorSavefileNumber();

                SetEditorLockedStatus();
                editor.FixedFieldsModified = bFixedModified;
                Modified = bModified;
                Locked = bLocked;
                // Auto transliteration runs on the refilled editor with the record's Arabic and
                // Persian settings and field list.
                editor.AutoTransliterateFields(m_bEnableArabicAutoTransliteration, m_bEnablePersianAutoTransliteration, m_sAutotransliterateArabicFields);
                // The validation flag is reset, so characters are checked again after
                // reformatting.
                m_bCharactersValidated = false;
                Display();
            }
        }

        /// <summary>
        /// Runs each subfield's text through the utility URL check. Nothing is done when either
        /// resource string is missing; their values are not passed on.
        /// </summary>
        private void CheckURLStrings()
        {
            if (m_varFieldList != null)
            {
                string sHttp = Resources.LoadString(Resources.Type.eSystem, "sysHTTP");
                string sWww = Resources.LoadString(Resources.Type.eSystem, "sysWWW");
                if (sHttp != null && sWww != null)
                {
                    foreach (VarField varField in m_varFieldList)
                    {
                        if (varField != null)
                        {
                            for (int i = 0; i < varField.SubfieldCount; i++)
                            {
                                Subfield sub = varField.GetSubfieldByIndex(i);
                                if (sub != null)
                                    sub.Data = UtilityLib.Utility.CheckURLStrings(sub.Data);
                            }
                        }
                    }
                }
            }
        }

        private void GetDateFrom260C()
        {
            // Only bibliographic records are checked.
            if (IsBibRecord())
            {
                VarField field260 = (VarField)GetFirstField("260");
                // A bibliographic 008 must be a Field008Bib for this cast.
                Field008Bib field008 = (Field008Bib)GetFirstField("008");
                // The 008 Date1 is filled only while it still holds fill characters. It is then
                // set from the 260 $c digits, and only when exactly four digits are found, as in
                // "c1998." giving 1998.
                if (field008 != null && field008.Date1.IndexOf(CatRecordUtil.FILL_CHARACTER) != -1 && field260 != null)
                {
                    Subfield subC = field260.GetSubfield('c');
                    if (subC != null)
                    {
                        string sDate = "";
                        // Every digit in $c is collected, wherever it sits. A $c with eight
                        // digits, such as two four-digit years, gives no change.
                        for (int i = 0; i < subC.Data.Length; i++)
                        {
                            if (Char.IsNumber(subC.Data[i]))
                                sDate += subC.Data[i].ToString();
                        }

                        if (sDate.Length == 4)
                            field008.Date1 = sDate;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null; this record type does not clone itself through this method.
        /// </summary>
        public override object CloneObj()
        {
            return null;
        }

        /// <summary>
        /// Copies this record into rec, not the other way round. Fixed and variable fields are
        /// cloned one by one, the reserve list is cloned shallowly, and the reserve-name list is
        /// replaced with an empty list.
        /// </summary>
        public override void Copy(CatRecord rec)
        {
            if (rec != null)
            {
                base.Copy(rec);
                MarcRecord marcRec = (MarcRecord)rec;
                // rec must be a MarcRecord.
                marcRec.m_MediaType = m_MediaType;

                if (m_fixedFieldList != null)
                {
                    marcRec.m_fixedFieldList = new ArrayList();
                    foreach (FixedField fixedField in m_fixedFieldList)
                    {
                        if (fixedField != null)
                        {
                            FixedField copy = null;
                            // The 001 is rebuilt through CreateNewField001 rather than cloned, so
                            // its type follows the target record.
                            if (fixedField.Tag == "001")
                            {
                                copy = CreateNewField001();
                                copy.Data = fixedField.Data;
                            }
                            else
                            {
                                copy = (FixedField)fixedField.Clone();
                            }
                            marcRec.m_fixedFieldList.Add(copy);
                        }
                    }
                    // The target's stored leader is this record's leader object, not the clone
                    // just added to its list.
                    marcRec.m_OriginalLeader = (LeaderField)GetFirstField("000");
                }

                if (m_varFieldList != null)
                {
                    marcRec.m_varFieldList = new ArrayList();
                    marcRec.m_varFieldPrintList = new ArrayList();
                    foreach (VarField varField in m_varFieldList)
                    {
                        if (varField != null)
                        {
                            // Null fields are not copied, so indexes may differ between the two
                            // records.
                            VarField copy = (VarField)varField.Clone();
                            marcRec.m_varFieldList.Add(copy);
                            // In the copy, the variable list and the print list share the same
                            // cloned objects.
                            marcRec.m_varFieldPrintList.Add(copy);
                        }
                    }
                }

                if (m_reserveList != null)
                    marcRec.m_reserveList = (ArrayList)m_reserveList.Clone();

                if (m_reserveNameList != null)
                    marcRec.m_reserveNameList = new ArrayList();
            }
        }

        /// <summary>
        /// Removes from rec the fields that can be transferred, then copies in this record's fields
        /// of the same kind. The removal must come first, or the copies would be removed together
        /// with the old fields.
        /// </summary>
        public override void CopyTransferableFields(CatRecord rec, bool bTransferFixedFields, string[] saKeepReadOnly)
        {
            rec.RemoveTransferableFields(bTransferFixedFields);
            CopyVarFields(rec, saKeepReadOnly);
            if (bTransferFixedFields)
                CopyFixedFields(rec);
        }

        /// <summary>
        /// Appends clones of every 1xx-8xx variable field to rec without removing what rec already
        /// has. rec's variable list must exist.
        /// </summary>
        public void Copy1xx8xx(CatRecord rec)
        {
            if (rec != null)
            {
                MarcRecord marcRec = (MarcRecord)rec;
                if (m_varFieldList != null)
                {
                    foreach (VarField varField in m_varFieldList)
                    {
                        // Tags from 1xx to 8xx, including 880, are chosen by their first
                        // character.
                        if (varField != null && varField.Tag != null && varField.Tag.Length == 3 && varField.Tag[0] >= '1' && varField.Tag[0] <= '8')
                        {
                            VarField copy = (VarField)varField.Clone();
                            marcRec.m_varFieldList.Add(copy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes every variable field whose three-character tag starts with 1 to 8, 880 included.
        /// 0xx and 9xx fields stay.
        /// </summary>
        public void Remove1xx8xxFields()
        {
            if (m_varFieldList != null)
            {
                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    VarField varField = (VarField)m_varFieldList[i];
                    if (varField != null && varField.Tag != null && varField.Tag.Length == 3 && varField.Tag[0] >= '1' && varField.Tag[0] <= '8')
                    {
                        m_varFieldList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Copies into rec the variable fields the record manager marks as derivable for rec's kind
        /// of record. Nothing happens without a record manager.
        /// </summary>
        public void CopyVarFields(CatRecord rec, string[] saKeepReadOnly)
        {
            if (rec != null && m_RecordManager != null)
            {
                MarcRecord marcRec = (MarcRecord)rec;
                if (m_varFieldList != null)
                {
                    foreach (VarField varField in m_varFieldList)
                    {
                        if (varField != null && varField.Tag != null && varField.Tag.Length == 3)
                        {
                            string sTag = varField.Tag;
                            // An 880 is judged by the tag it links to, so it is copied along with
                            // its Latin pair.
                            if (varField.Is880() && varField.LinkingTag != null)
                                sTag = varField.LinkingTag;

                            // The derive test uses rec's bibliographic flag and database, not this
                            // record's.
                            if (m_RecordManager.IsDeriveField(sTag, rec.IsBibRecord(), rec.DatabaseID))
                            {
                                VarField copy = (VarField)varField.Clone();
                                // Read-only is cleared unless the tag is in saKeepReadOnly. A null
                                // list keeps every copy's read-only flag.
                                if (saKeepReadOnly != null && Array.IndexOf(saKeepReadOnly, sTag) == -1)
                                    copy.IsReadOnly = false;
                                marcRec.m_varFieldList.Add(copy);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies derivable fixed fields into rec, one per tag. It is virtual, so derived types can
        /// change which fields move.
        /// </summary>
        public virtual void CopyFixedFields(CatRecord rec)
        {
            if (rec != null && m_RecordManager != null)
            {
                MarcRecord marcRec = (MarcRecord)rec;
                if (m_fixedFieldList != null)
                {
                    foreach (FixedField fixedField in m_fixedFieldList)
                    {
                        if (fixedField != null && fixedField.Tag != null && fixedField.Tag.Length == 3
                            && m_RecordManager.IsDeriveField(fixedField.Tag, rec.IsBibRecord(), rec.DatabaseID))
                        {
                            FixedField copy = (FixedField)fixedField.Clone();
                            // The source's field takes the place of the one the new record kept
                            // (RemoveFixedFields keeps the leader, 005 and 008).
                            marcRec.m_fixedFieldList.Remove(marcRec.GetFirstField(copy.Tag));
                            // ArrayList.Remove does nothing when rec has no field with that tag,
                            // so the copy is then simply added.
                            marcRec.m_fixedFieldList.Add(copy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the derivable variable fields and, when asked, the derivable fixed fields other
        /// than 000, 005 and 008.
        /// </summary>
        public override void RemoveTransferableFields(bool bRemoveFixedFields)
        {
            RemoveVarFields();
            if (bRemoveFixedFields)
                RemoveFixedFields();
        }

        /// <summary>
        /// Uses m_RecordManager without a null test, so a manager must be set. An 880 is judged by
        /// its linking tag, as in CopyVarFields.
        /// </summary>
        protected void RemoveVarFields()
        {
            if (m_varFieldList != null)
            {
                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    VarField varField = (VarField)m_varFieldList[i];
                    if (varField != null && varField.Tag != null && varField.Tag.Length == 3)
                    {
                        if (!varField.Is880())
                        {
                            if (m_RecordManager.IsDeriveField(varField.Tag, IsBibRecord(), DatabaseID))
                            {
                                m_varFieldList.RemoveAt(i);
                                i--;
                            }
                        }
                        else if (m_RecordManager.IsDeriveField(varField.LinkingTag, IsBibRecord(), DatabaseID))
                        {
                            m_varFieldList.RemoveAt(i);
                            i--;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The leader, 005 and 008 are never removed here, whatever the derive test says.
        /// </summary>
        protected void RemoveFixedFields()
        {
            if (m_fixedFieldList != null)
            {
                for (int i = 0; i < m_fixedFieldList.Count; i++)
                {
                    FixedField fixedField = (FixedField)m_fixedFieldList[i];
                    if (fixedField != null && fixedField.Tag != null && fixedField.Tag.Length == 3
                        && m_RecordManager.IsDeriveField(fixedField.Tag, IsBibRecord(), DatabaseID)
                        && fixedField.Tag != "008" && fixedField.Tag != "005" && fixedField.Tag != "000")
                    {
                        m_fixedFieldList.RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        #region Automation Routines
        
        /// <summary>
        /// Only bibliographic records produce text; others get null.
        /// </summary>
        internal override string GetSubfieldsNoDelimsAndCodes(VarField vfField, ArrayList alExclude)
        {
            string sSubfields = null;
            if (this.IsBibRecord())
            {
                sSubfields = ((BibRecord)this).GetSubfieldsNoDelimsAndCodes(vfField, alExclude);
            }

            return sSubfields;

        }

        /// <summary>
        /// Prints one label for each non-empty $a of the first 049, reading the editor again for
        /// each one. The result reflects the last label printed.
        /// </summary>
        public override bool PrintLabel(LabelEditorLib.LabelEditView labelPrinter, string sPrintConst1, 
            string sPrintConst2, string sNumbers1, string sNumbers2, int nCopies, Hashtable htAutoStamps, string sTOPL)
        {
            bool bCallSet = false;
            string Spine = "";
            string strCallNum = "";
            string defClassScheme = "";
            string stamp = "";

            // Nothing is printed without a 049 or a record manager.
            VarField vfInputStamp = (VarField)this.GetFirstField("049");
            if (vfInputStamp != null && m_RecordManager != null)
            {
                defClassScheme = m_RecordManager.DefClassScheme;
                
                for (int i = 0; i < vfInputStamp.SubfieldCount; i++)
                {
                    Subfield sub = vfInputStamp.GetSubfieldByIndex(i);
                    if (sub != null && sub.Code == 'a')
                    {
                        // Each $a is trimmed, and an empty one, or a call without a label view, is
                        // skipped.
                        stamp = sub.Data.Trim();
                        if (stamp != null && stamp.Length > 0 && labelPrinter != null)
                        {
                            // The bracketed stamps are taken out of 049 $a, and what is left is
                            // the holding code.
                            string holdinglibcode = this.StripInputStamps(stamp);
                            labelPrinter.UserHoldingCode = holdinglibcode;

                            // AddStamps clears the view's stamps and adds them again from the
                            // whole 049 and the auto-stamp table.
                            this.AddStamps(labelPrinter, htAutoStamps);

                            defClassScheme = defClassScheme.ToLower();

                            // Reading the editor here makes the spine follow unsaved edits.
                            this.GetDataFromEditor();

                            string sDeweyCall = "";
                            // A true result means the call number is "x", constant data, so the
                            // spine and pocket call number are left blank.
                            if (GetRecordSpine(defClassScheme, ref Spine, ref sDeweyCall))
                            {
                                Spine = "";
                                labelPrinter.Spine = Spine;
                                strCallNum = "";
                            }
                            else if (Spine.Length > 0)
                            {
                                char[] ignore = { '\r', '\n' };
                                // Trailing CR and LF are trimmed. The one-line call number
                                // replaces each CRLF with a space and uses the Dewey call when one
                                // was built, so "QA76\r\n.A1" gives "QA76 .A1".
                                Spine = Spine.TrimEnd(ignore);
                                bCallSet = true;
                                labelPrinter.Spine = Spine;
                                if (sDeweyCall.Length > 0)
                                    strCallNum = sDeweyCall.Replace(m_sCRLF, " ");
                                else
                                    strCallNum = Spine.Replace(m_sCRLF, " ");
                            }
                            labelPrinter.Pocket1CallNumber = strCallNum;
                            // Both pockets get the same call number, author and title.
                            labelPrinter.Pocket1Author = GetLabelAuthor();
                            labelPrinter.Pocket1Title = GetLabelTitle(sTOPL);

                            labelPrinter.Pocket2CallNumber = strCallNum;
                            labelPrinter.Pocket2Author = GetLabelAuthor();
                            labelPrinter.Pocket2Title = GetLabelTitle(sTOPL);

                            labelPrinter.MirrorEdits = false;

                            // Printing happens only when there is a main window; the status check
                            // below still runs.
                            if (m_mainWnd != null)
                            {
                                labelPrinter.Visible = false;
                                labelPrinter.PrintLabel(holdinglibcode, sPrintConst1, sPrintConst2, sNumbers1, sNumbers2, nCopies);
                            }
                            // PrintedStatus is 1 when printed and -1 when failed. Any other value
                            // leaves the label status as it was.
                            if (labelPrinter.PrintedStatus == 1)
                            {
                                bCallSet = true;
                                this.m_LabelStatus = UtilityLib.Utility.ActionsStatus.eDone;
                            }
                            else if (labelPrinter.PrintedStatus == -1)
                            {
                                bCallSet = false;
                                this.m_LabelStatus = UtilityLib.Utility.ActionsStatus.eFailed;
                            }
                        }
                    }
                }
            }

            return bCallSet;
        }

        /// <summary>
        /// Prints one label from values the caller supplies. Every string argument, the stamp table
        /// and the label view must be non-null, or nothing is printed.
        /// </summary>
        public override bool PrintLabel(LabelEditorLib.LabelEditView label, string sHoldingCode, string sSpine, 
            string sCallNumber1, string sAuthor1, string sTitle1, string sCallNumber2, string sAuthor2, 
            string sTitle2, int nCopies, string sPrintConst1, string sNumbers1, string sPrintConst2, string sNumbers2, 
            Hashtable htAutoStamps, string sTOPL)
        {
            bool bCallSet = false;
            
            if (sSpine != null && sHoldingCode != null && sCallNumber1 != null && sAuthor1 != null && sTitle1 != null && sCallNumber2 != null 
                && sAuthor2 != null && sTitle2 != null && sPrintConst1 != null && sNumbers1 != null && sPrintConst2 != null && sNumbers2 != null
                && htAutoStamps != null && label != null)
            {
                label.Visible = false;

                // The user holding code comes from the 049, while PrintLabel below is given the
                // sHoldingCode argument.
                string holdinglibcode = GetFirstHoldingCode();
                label.UserHoldingCode = holdinglibcode;

                // Automatic stamps are turned off while printing with the values given, then
                // turned back on.
                bool bApplyAutoStamps = label.ApplyAutoStamps;
                label.ApplyAutoStamps = false;

                label.Spine = sSpine;
                label.Pocket1CallNumber = sCallNumber1;
                label.Pocket1Author = sAuthor1;
                label.Pocket1Title = sTitle1;

                // A blank second pocket takes the first pocket's values.
                if (sCallNumber2.Length <= 0)
                    sCallNumber2 = sCallNumber1;

                if (sAuthor2.Length <= 0)
                    sAuthor2 = sAuthor1;

                if (sTitle2.Length <= 0)
                    sTitle2 = sTitle1;
                
                label.Pocket2CallNumber = sCallNumber2;
                label.Pocket2Author = sAuthor2;
                label.Pocket2Title = sTitle2;

                label.MirrorEdits = false;

                // bCallSet is true only when PrintedStatus is 1.
                label.PrintLabel(sHoldingCode, sPrintConst1, sPrintConst2, sNumbers1, sNumbers2, nCopies);
                if (label.PrintedStatus == 1)
                    bCallSet = true;
                else
                    bCallSet = false;

                label.ApplyAutoStamps = bApplyAutoStamps;
            }
            // The label status follows PrintedStatus: 1 gives done, -1 gives failed, and anything
            // else leaves it unchanged.
            if (label.PrintedStatus == 1)
                this.m_LabelStatus = UtilityLib.Utility.ActionsStatus.eDone;
            else if (label.PrintedStatus == -1)
                this.m_LabelStatus = UtilityLib.Utility.ActionsStatus.eFailed;

            return bCallSet;
        }

        /// <summary>
        /// Shows the label editor dialog for this record with the caller's printer, font, format
        /// and offset settings, then hands back the copies and constants the user may have changed.
        /// Returns false without a record manager.
        /// </summary>
        public override bool ViewLabel(string sPrinter, bool bBold, string sFontName, short shFontSize, string sPrintFile, 
            UtilityLib.Utility.LabelPrintForm printForm, UtilityLib.Utility.LabelPrintFormat printFormat, string sPrintTopOffset, 
            string sPrintLeftOffset, bool bPrintOutputToFile, UtilityLib.Utility.LabelPrintOffsetUnits eUnit, 
            MacroEventLib.LabelSaveSettingsEventReceiver saveSettingsEventReceiver, bool bMirror, bool bPromptForOptions, 
            ref int nCopies, ref string sConstant1, ref string sNumbers1, ref string sConstant2, ref string sNumbers2, 
            Hashtable htAutoStamps, string sTOPL, string sHoldingCode)
        {
            bool bCallSet = false;
            string Spine = "";
            string strCallNum = "";
            string defClassScheme = "";
            
            if (m_RecordManager != null)
            {
                defClassScheme = m_RecordManager.DefClassScheme;
            }
            else
            {
                return false;
            }

            defClassScheme = defClassScheme.ToLower();
    
            this.GetDataFromEditor();

            string tempCallNumber = "";
            // The label status is marked requested before the spine is built.
            m_LabelStatus = UtilityLib.Utility.ActionsStatus.eRequested;
            bool bConstData = GetRecordSpine(defClassScheme, ref Spine, ref tempCallNumber);

            // The dialog opens when there is a spine or the record is constant data; otherwise
            // false is returned and nothing is shown.
            if (Spine.Length > 0 || bConstData)
            {
                char[] ignore = { '\r', '\n' };
                Spine = Spine.TrimEnd(ignore);
                bCallSet = true;
                
                LabelEditorLib.LabelEditView labelPrinter = new LabelEditorLib.LabelEditView();

                // The sHoldingCode argument is replaced by the first holding code from the 049.
                sHoldingCode = GetFirstHoldingCode();
                labelPrinter.UserHoldingCode = sHoldingCode;

                this.AddStamps(labelPrinter, htAutoStamps);
                
                labelPrinter.SaveSettingsEvent = saveSettingsEventReceiver;
                
                labelPrinter.CtrlFontSize = shFontSize;
                labelPrinter.CtrlFontName = sFontName;
                labelPrinter.LabelPrinter = sPrinter;
                labelPrinter.UseBold = bBold;
                labelPrinter.PrintFile = sPrintFile;
                labelPrinter.PrintToFile = bPrintOutputToFile;
                labelPrinter.PromptForOptions = bPromptForOptions;

                labelPrinter.Spine = Spine;
                if (tempCallNumber.Length > 0)
                    strCallNum = tempCallNumber.Replace(m_sCRLF, " ");
                else
                    strCallNum = Spine.Replace(m_sCRLF, " ");
                labelPrinter.Pocket1CallNumber = strCallNum;
                labelPrinter.Pocket1Author = GetLabelAuthor();
                labelPrinter.Pocket1Title = GetLabelTitle(sTOPL);

                labelPrinter.Pocket2CallNumber = strCallNum;
                labelPrinter.Pocket2Author = GetLabelAuthor();
                labelPrinter.Pocket2Title = GetLabelTitle(sTOPL);

                labelPrinter.MirrorEdits = bMirror;

                labelPrinter.LabelFormat = printFormat;
                labelPrinter.PrintForm = printForm;
                labelPrinter.SetPrintOffsets(sPrintLeftOffset, sPrintTopOffset, eUnit);
                // nCopies is narrowed to short for the view.
                labelPrinter.SetParameters((short)nCopies, sConstant1, sConstant2, sNumbers1, sNumbers2);

                if (m_mainWnd != null)
                {
                    // The view is owned by the main window and shown modally. After it closes, the
                    // edited copies and constants are read back into the ref arguments.
                    m_mainWnd.AddOwnedForm(labelPrinter);
                    labelPrinter.SelectFormat(printFormat);
                    labelPrinter.Visible = false;
                    labelPrinter.ShowDialog();

                    short copy = (short)nCopies;
                    labelPrinter.GetParameters(ref copy, ref sConstant1, ref sConstant2, ref sNumbers1, ref sNumbers2);
                    nCopies = copy;
                }

                if (labelPrinter.PrintedStatus == 1)
                    m_LabelStatus = UtilityLib.Utility.ActionsStatus.eDone;
                else if (labelPrinter.PrintedStatus == -1)
                    m_LabelStatus = UtilityLib.Utility.ActionsStatus.eFailed;

                // The view is disposed only after its printed status has been read.
                labelPrinter.Dispose();
            }
            
            return bCallSet;
        }

        /// <summary>
        /// Builds the formatted spine for holding code sCode. Without a record manager the spine
        /// stays "" when the view formats it.
        /// </summary>
        public override bool GetLabelSpine(string sCode, out string sSpine, UtilityLib.Utility.LabelPrintForm printForm,
            UtilityLib.Utility.LabelPrintFormat printFormat, Hashtable htAutoStamps, bool bUnformatted)
        {
            sSpine = "";
            string defClassScheme = "";
            if (m_RecordManager != null)
            {
                defClassScheme = m_RecordManager.DefClassScheme;
                defClassScheme = defClassScheme.ToLower();
    
                this.GetDataFromEditor();
                string strCallNum = "";
                // bUnformatted passes through to ParseSubA and ParseDeweyNumber, which then return
                // $a unchanged.
                bool bConstData = GetRecordSpine(defClassScheme, ref sSpine, ref strCallNum, bUnformatted);
                if (sSpine.Length > 0 || bConstData)
                {
                    char[] ignore = { '\r', '\n' };
                    sSpine = sSpine.TrimEnd(ignore);
                }
            }

            // The view is built with true and is never shown.
            LabelEditorLib.LabelEditView labelPrinter = new LabelEditorLib.LabelEditView(true);
            
            labelPrinter.LabelFormat = printFormat;
            labelPrinter.PrintForm = printForm;
          
            labelPrinter.UserHoldingCode = sCode;
            this.AddStamps(labelPrinter, htAutoStamps);

            labelPrinter.Spine = sSpine;
            // The request code is the first 049 holding code, while the view's user holding code
            // is sCode.
            string sLabelRequestCode = this.GetFirstHoldingCode();
            // GetSpine may rewrite sSpine through ref, and its result is returned.
            bool bCallSet = labelPrinter.GetSpine(sLabelRequestCode, ref sSpine);

            labelPrinter.Dispose();

            return bCallSet;
        }

        /// <summary>
        /// Reads the editor and reports whether a call number can be built. Constant data counts as
        /// having one.
        /// </summary>
        public override bool HasCallnumber()
        {
            string Spine = "";
            bool bCallSet = false;
            string defClassScheme = "";

            if (m_RecordManager != null)
            {
                defClassScheme = m_RecordManager.DefClassScheme;
                defClassScheme = defClassScheme.ToLower();

                this.GetDataFromEditor();

                string strCallNum = "";
                bool bCallConst = GetRecordSpine(defClassScheme, ref Spine, ref strCallNum);
                if (bCallConst)
                {
                    bCallSet = true;
                }
                else
                {
                    if (Spine.Length > 0)
                    {
                        char[] ignore = { '\r', '\n' };
                        Spine = Spine.TrimEnd(ignore);
                    }
                    // Otherwise a spine that is not empty after trimming trailing CR and LF means
                    // true.
                    bCallSet = Spine.Length > 0;
                }
            }

            return bCallSet;
        }

        /// <summary>
        /// True when any 951 field exists; the field's content is not looked at.
        /// </summary>
        public override bool Has951Field()
        {
            bool bHas951Field = false;

            if ((VarField)this.GetFirstField("951") != null)
                bHas951Field = true;

            return bHas951Field;
        }

        /// <summary>
        /// Formats the record's label author through a hidden label view for the given form and
        /// format.
        /// </summary>
        public override bool GetLabelAuthor(out string sAuthor, UtilityLib.Utility.LabelPrintForm printForm, UtilityLib.Utility.LabelPrintFormat printFormat)
        {
            sAuthor = "";

            LabelEditorLib.LabelEditView labelPrinter = new LabelEditorLib.LabelEditView(true);

            labelPrinter.LabelFormat = printFormat;
            labelPrinter.PrintForm = printForm;
            labelPrinter.Pocket1Author = this.GetLabelAuthor();
            bool bCallSet = labelPrinter.GetAuthor(ref sAuthor);

            labelPrinter.Dispose();

            return bCallSet;
        }

        /// <summary>
        /// Same as GetLabelAuthor(out ...), for the title with pocket text sTOPL.
        /// </summary>
        public override bool GetLabelTitle(out string sTitle, UtilityLib.Utility.LabelPrintForm printForm, UtilityLib.Utility.LabelPrintFormat printFormat, string sTOPL)
        {
            sTitle = "";

            LabelEditorLib.LabelEditView labelPrinter = new LabelEditorLib.LabelEditView(true);

            labelPrinter.LabelFormat = printFormat;
            labelPrinter.PrintForm = printForm;
            labelPrinter.Pocket1Title = this.GetLabelTitle(sTOPL);

            bool bCallSet = labelPrinter.GetTitle(ref sTitle);
            labelPrinter.Dispose();

            return bCallSet;
        }

        /// <summary>
        /// Builds the formatted call number for sCode, or for the first 049 holding code when sCode
        /// is null.
        /// </summary>
        public override bool GetLabelCallNumber(string sCode, out string sCall, UtilityLib.Utility.LabelPrintForm printForm, UtilityLib.Utility.LabelPrintFormat printFormat, Hashtable htAutoStamps)
        {
            string Spine = "";
            string strCallNum = "";
            string defClassScheme = "";
            bool bCallSet = false;

            sCall = "";

            // GetFirstHoldingCode does not return null, so the block below runs whenever sCode was
            // null.
            if (sCode == null)
                sCode = GetFirstHoldingCode();
            
            if (sCode != null)
            {
                sCall = "";

                if (m_RecordManager != null)
                {
                    defClassScheme = m_RecordManager.DefClassScheme;
                    defClassScheme = defClassScheme.ToLower();

                    this.GetDataFromEditor();

                    // Constant data gives a blank call number.
                    if (GetRecordSpine(defClassScheme, ref Spine, ref strCallNum))
                    {
                        Spine = "";
                        strCallNum = "";
                    }
                    else if (Spine.Length > 0)
                    {
                        char[] ignore = { '\r', '\n' };
                        Spine = Spine.TrimEnd(ignore);
                    }
                }

                // The Dewey call is preferred over the spine, and either one becomes a single
                // line.
                if (strCallNum.Length > 0)
                    sCall = strCallNum.Replace(m_sCRLF, " ");
                else
                    sCall = Spine.Replace(m_sCRLF, " ");

                // The view built here with true is used only to format the call number with
                // stamps.
                LabelEditorLib.LabelEditView labelPrinter = new LabelEditorLib.LabelEditView(true);

                labelPrinter.LabelFormat = printFormat;
                labelPrinter.PrintForm = printForm;
                              
                labelPrinter.UserHoldingCode = sCode;
                labelPrinter.Dispose();

                // Stamps come from the 049 and the auto-stamp table.
                this.AddStamps(labelPrinter, htAutoStamps);

                labelPrinter.Pocket1CallNumber = sCall;

                string sLabelRequestCode = this.GetFirstHoldingCode();
                // The request code is the first 049 holding code.
                bCallSet = labelPrinter.GetCallNumber(sLabelRequestCode, ref sCall);

                labelPrinter.Dispose();
            }

            return bCallSet;
        }

        /// <summary>
        /// Takes the first subfield of 049 only when the field has at least one $a, and drops any
        /// [bracketed] stamp text. For example, "[REF]ABCD" gives "ABCD".
        /// </summary>
        private string GetFirstHoldingCode()
        {
            // strHolding stays "" without a usable 049, and the result is then "".
            string strHolding = "";

            VarField vfInputStamp = (VarField)this.GetFirstField("049");
            if (vfInputStamp != null && vfInputStamp.GetSubfieldCount('a') > 0)
            {
                // Subfield 0 by position is taken, whatever its code, once the field has any $a.
                Subfield sub = vfInputStamp.GetSubfieldByIndex(0);
                if (sub != null)
                    strHolding = sub.Data;
            }

            string stripped = "";
            bool bInStamp = false;

            for (int i = 0; i < strHolding.Length; i++)
            {
                if (strHolding[i] == '[')
                    bInStamp = true;
                else if (strHolding[i] == ']')
                    bInStamp = false;
                else if (!bInStamp)
                    stripped = stripped + strHolding[i].ToString();
            }

            // The result is trimmed, so "[REF] ABCD " gives "ABCD".
            strHolding = stripped.Trim();

            return strHolding;
        }

        /// <summary>
        /// Rebuilds the stamps on a label view from the 049 $a values and from the auto-stamp
        /// table.
        /// </summary>
        private void AddStamps(LabelEditorLib.LabelEditView label, Hashtable htAutoStamps)
        {
            if (label != null)
            {
                VarField vfInputStamp = (VarField)this.GetFirstField("049");

                // Existing stamps are cleared first, so repeated calls do not pile up.
                label.ClearStamps();

                if (vfInputStamp != null)
                {
                    // The loop takes the first n subfields by position, n being the number of $a
                    // in the field.
                    int nSubfields = vfInputStamp.GetSubfieldCount('a');
                    for (int i = 0; i < nSubfields; i++)
                    {
                        Subfield sub = vfInputStamp.GetSubfieldByIndex(i);
                        if (sub != null)
                        {
                            string holdinglibcode = StripInputStamps(sub.Data);

                            // A subfield left empty once its bracketed stamps are removed adds
                            // nothing.
                            if (holdinglibcode != null && holdinglibcode.Length > 0)
                            {
                                label.AddHoldingLibCode(holdinglibcode);

                                // stamps entered in the 049
                                ParseInputStamps(sub.Data, label);

                                // automatic stamp
                                ParseAutoStamps(holdinglibcode, htAutoStamps, label);
                            }
                        }
                    }
                }

                // The default auto stamp is considered last, whether or not the record has a 049.
                AddDefaultAutoStamp(htAutoStamps, label);
            }
        }

        private string StripInputStamps(string s049)
        {
            bool bInStamp = false;
            string sStripped = "";

            // s049 must not be null.
            s049 = s049.Trim();

            // Text inside [ ] is dropped, brackets included, so "[REF] ABCD" gives "ABCD".
            for (int i = 0; i < s049.Length; i++)
            {
                if (s049[i] == '[')
                    bInStamp = true;
                else if (s049[i] == ']')
                    bInStamp = false;
                else if (!bInStamp)
                    sStripped = sStripped + s049[i].ToString();
            }

            return sStripped.Trim();
        }

        /// <summary>
        /// Bracketed groups before the holding code become stamp lines above the call number, and
        /// groups after it become lines below. Each is cut to 8 characters. For example,
        /// "[REF]ABCD[2ND]" gives above "REF" and below "2ND".
        /// </summary>
        private void ParseInputStamps(string s049, LabelEditorLib.LabelEditView label)
        {
            // Text outside brackets builds the holding code with spaces removed, so "AB CD" gives
            // "ABCD".
            bool bInStamp = false;
            string levels = "";
            string stamp = "";
            StringCollection aboveLines = new StringCollection();
            StringCollection belowLines = new StringCollection();

            s049 = s049.Trim();

            bool bFirstData = false;

            for (int i = 0; i < s049.Length; i++)
            {
                if (s049[i] == '[')
                    bInStamp = true;
                else if (s049[i] == ']')
                {
                    bInStamp = false;

                    // Each stamp line is cut to 8 characters: "[REFERENCE]" gives "REFERENC".
                    if (levels.Length > 8) levels = levels.Substring(0, 8);
                    // bFirstData turns true at the first non-space character outside brackets, so
                    // groups closed before that point go above.
                    if (bFirstData)
                        belowLines.Add(levels);
                    else
                        aboveLines.Add(levels);
                    levels = "";
                }
                else if (!bInStamp)
                {
                    if (s049[i] != ' ')
                    {
                        stamp = stamp + s049[i].ToString();
                        bFirstData = true;
                    }
                }
                else
                {
                    levels = levels + s049[i].ToString();
                }
            }

            // Both calls are made whenever a holding code was found, even with empty line lists.
            // The third argument is false here and true for auto stamps; the fourth is true for
            // the above list.
            if (stamp.Length > 0)
            {
                label.AddStamp(stamp.Trim(), aboveLines, false, true);
                label.AddStamp(stamp.Trim(), belowLines, false, false);
            }

            stamp = "";
            aboveLines.Clear();
            belowLines.Clear();
        }

        /// <summary>
        /// ParseAutoStamps() looks up the matching autostamp in htAutoStamps for the institution in 
        /// sHoldingCode. If found, it adds that stamp to the label editor.
        /// </summary>
        private void ParseAutoStamps(string sHoldingCode, Hashtable htAutoStamps, LabelEditorLib.LabelEditView label)
        {
            StringCollection stamps = null;
            if (label == null && sHoldingCode != null)
                return;

            stamps = new StringCollection();
            
            if (sHoldingCode.Length > 0)
            {
                // The code is trimmed before the table lookup.
                sHoldingCode = sHoldingCode.Trim();
                if (htAutoStamps != null)
                {
                    // Auto stamps are keyed by the holding code in upper case.
                    UtilityLib.Utility.StampInfo info = (UtilityLib.Utility.StampInfo)htAutoStamps[sHoldingCode.ToUpper()];

                    if (info != null)
                    {
                        AppendAutoStamps(sHoldingCode, info, ref stamps);
                        
                        // Auto stamps are added with true as the third argument and with the
                        // placement that the table entry gives.
                        label.AddStamp(sHoldingCode, stamps, true, info.bPlaceAboveCallNum);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the "Default" table entry under the name "~DEFAULT~" when it is flagged for default
        /// use.
        /// </summary>
        private void AddDefaultAutoStamp(Hashtable htAutoStamps, LabelEditorLib.LabelEditView label)
        {
            StringCollection stamps = null;

            if (label == null)
                return;

            stamps = new StringCollection();
            
            if (htAutoStamps != null)
            {
                // The "Default" entry is added only when it is marked to be used as the default.
                UtilityLib.Utility.StampInfo info = (UtilityLib.Utility.StampInfo)htAutoStamps["Default"];

                // The key is exactly "Default"; Hashtable lookups are case-sensitive by default,
                // so other case forms are not found.
                if (info != null && info.bUseAsDefault)
                {
                    AppendAutoStamps("~DEFAULT~", info, ref stamps);

                    label.AddStamp("~DEFAULT~", stamps, true, info.bPlaceAboveCallNum);
                }
            }
        }

        /// <summary>
        /// Collects up to three non-blank stamp lines in order. The lines in info are trimmed in
        /// place.
        /// </summary>
        private void AppendAutoStamps(string sHoldingCode, UtilityLib.Utility.StampInfo info, ref StringCollection stamps)
        {
            // stamps must not be null. It is cleared before lines are added, so only this entry's
            // lines remain; null info leaves it as it was.
            if (info != null)
            {
                stamps.Clear();

                if (info.sLine1 != null)
                {
                    info.sLine1 = info.sLine1.Trim();
                    if (info.sLine1.Length > 0)
                        stamps.Add(info.sLine1);
                }

                if (info.sLine2 != null)
                {
                    info.sLine2 = info.sLine2.Trim();
                    if (info.sLine2.Length > 0)
                        stamps.Add(info.sLine2);
                }

                if (info.sLine3 != null)
                {
                    info.sLine3 = info.sLine3.Trim();
                    if (info.sLine3.Length > 0)
                        stamps.Add(info.sLine3);
                }
            }
        }

        /// <summary>
        /// Finds the first bracketed stamp in the first 049 $a when the record manager's holding
        /// library code appears in it. For "[REF]ABCD" with library "ABCD", the stamp is "REF" and
        /// bBefore is true, because the ']' at 4 comes before the code at 5.
        /// </summary>
        private bool GetInputStamp(ref string sStamp, ref bool bBefore)
        {
            // m_RecordManager must be set.
            string sHoldingLibCode = m_RecordManager.HoldingLibrary;

            sStamp = "";
            bBefore = false;
            bool bInputStamp = false;

            if (sHoldingLibCode != null && sHoldingLibCode.Length > 0)
            {
                VarField f049 = (VarField)this.GetFirstField("049");
                if (f049 != null)
                {
                    Subfield s049 = f049.GetSubfield('a');
                    if (s049 != null)
                    {
                        string s = s049.Data;
                        int iStart = s.IndexOf("[");
                        int iEnd = s.IndexOf("]");
                        int iOurLib = s.IndexOf(sHoldingLibCode);

                        // Only the first '[' and the first ']' are used, and they must appear in
                        // that order.
                        if (iStart != -1 && iEnd != -1 && iStart < iEnd && iOurLib != -1)
                        {
                            bInputStamp = true;
                            sStamp = s.Substring(iStart + 1, iEnd - iStart - 1);

                            if (iEnd < iOurLib)
                                bBefore = true;
                        }
                    }
                }
            }

            return bInputStamp;
        }

        public override string GetLabelTitle(string sPocketTag)
        {
            // The title comes from the $a of the first Latin 245 only.
            VarField vfTitle = this.GetFirstRomanVarField("245");
            string sTitle = "";

            // Pocket text for the last line comes from PullPocketTag, and null becomes "".
            string sSubF = this.PullPocketTag(sPocketTag);
        
            if (sSubF == null)
                sSubF = "";
            
            if (vfTitle != null && sSubF != null)
            {
                Subfield a = vfTitle.GetSubfield('a');
                if (a != null)
                {
                    sTitle = a.Data;
                    if (sTitle.Length > 0)
                    {
                        char[] ignore = { ',', ' ' };
                        // Trailing commas and spaces go first, so "Title :," becomes "Title :"
                        // before the loop below removes " :".
                        sTitle = sTitle.TrimEnd(ignore);
                        
                        // drop trailing colon, semicolon, equal sign or slash
                        bool fnd = false;
                        int i = sTitle.Length - 1;
                        // Trims trailing ':', ';', '=', '/' and spaces from a title, such as
                        // "Title :" becoming "Title". The loop relies on the title holding at
                        // least one other character.
                        while (!fnd)
                        {
                            if (sTitle[i] == ':' || sTitle[i] == ';' || sTitle[i] == '=' || sTitle[i] == '/' || sTitle[i] == ' ')
                                i--;
                            else
                            {
                                fnd = true;
                                sTitle = sTitle.Substring(0, i + 1);
                            }
                        }
                    }
                }
            }

            // FormatLines wraps the title into at most two lines and adds the pocket text.
            sTitle = FormatLines(sTitle, sSubF);
            return sTitle;
        }

        /// <summary>
        /// The first three characters are the tag, and any characters after them are subfield
        /// codes. The data of those subfields is joined with leading spaces. A bare tag takes every
        /// subfield except 6. "001" gives the control number.
        /// </summary>
        public string PullPocketTag(string sPocketTag)
        {
            // sResult stays null when the tag is shorter than three characters or nothing is
            // found.
            string sResult = null;

            if (sPocketTag != null && sPocketTag.Length >= 3)
            {
                VarField varField = null;
                string sTag = sPocketTag.Substring(0, 3);
                string sCodes = "";
                string sCode = "";

                if (sPocketTag.Length >= 4)
                    sCodes = sPocketTag.Substring(3);

                if (sCodes.Length > 0)
                {
                    // Codes are looked up in the first Latin field of the tag, and each code adds
                    // the data of all its subfields with a leading space. For "245ab" with $a
                    // "Title" and $b "sub", the trimmed result is "Title sub".
                    varField = GetFirstRomanVarField(sTag);
                    if (varField != null)
                    {
                        for (int i = 0; i < sCodes.Length; i++)
                        {
                            // Each code is one character. Concatenating onto the initial null
                            // gives just the added text.
                            sCode = sCodes.Substring(i, 1);
                            if (sCode.Length == 1)
                                sResult += GetSubfieldData(varField, sCode);
                        }
                    }
                }
                else
                {
                    // A bare tag takes every subfield but 6 from the first Latin field.
                    varField = GetFirstRomanVarField(sPocketTag);
                    if (varField != null)
                    {
                        sResult = GetSubfieldData(varField, "");
                    }
                    else if (sPocketTag == "001")
                    {
                        // When no variable field has tag 001, the number held in the fixed 001 is
                        // used.
                        Field001 f001 = (Field001)GetFirstField("001");
                        if (f001 != null)
                            sResult = f001.GetOCLCNumber();
                    }
                }

                // The leading space added before each subfield is removed here.
                if (sResult != null)
                    sResult = sResult.Trim();
            }

            return sResult;
        }

        /// <summary>
        /// Like PullPocketTag, but returns one trimmed string per code, or per subfield for a bare
        /// tag, and an empty collection rather than null.
        /// </summary>
        public StringCollection PullPocketTagList(string sPocketTag)
        {
            StringCollection results = new StringCollection();
            string sData = "";

            if (sPocketTag != null && sPocketTag.Length >= 3)
            {
                string sTag = sPocketTag.Substring(0, 3);
                if (sTag == "001")
                {
                    Field001 f001 = (Field001)GetFirstField("001");
                    if (f001 != null)
                    {
                        // GetOCLCNumber must not return null here.
                        sData = f001.GetOCLCNumber().Trim();
                        results.Add(sData);
                    }
                }
                else
                {
                    VarField varField = GetFirstRomanVarField(sTag);
                    if (varField != null)
                    {
                        if (sPocketTag.Length >= 4)
                        {
                            string sCodes = sPocketTag.Substring(3);
                            for (int i = 0; i < sCodes.Length; i++)
                            {
                                string sCode = sCodes.Substring(i, 1);
                                if (sCode.Length == 1)
                                {
                                    // Each code gives one entry holding all subfields with that
                                    // code. A code with no match adds nothing.
                                    sData = GetSubfieldData(varField, sCode);
                                    if (sData != null)
                                    {
                                        sData = sData.Trim();
                                        results.Add(sData);
                                    }
                                }
                            }
                        }
                        else if (sPocketTag.Length == 3)
                        {
                            // A bare tag adds every subfield, subfield 6 included, each trimmed.
                            int nCount = varField.SubfieldCount;
                            for (int i = 0; i < nCount; i++)
                            {
                                Subfield sub = varField.GetSubfieldByIndex(i);
                                if (sub != null)
                                    results.Add(sub.Data.Trim());
                            }
                        }
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Builds the label author from the first Latin 100, 110, 111 or 130, then wraps it with
        /// FormatLines.
        /// </summary>
        public override string GetLabelAuthor()
        {
            string[] fieldArray = { "100", "110", "111", "130" };
            string fieldTag = null;
            VarField varField = null;
            string sAuthor = "";
            bool bFound = false;
            
            for (int i = 0; i < fieldArray.GetLength(0) && fieldTag == null; i++)
            {
                varField = this.GetFirstRomanVarField(fieldArray[i]);
                if (varField != null)
                {
                    fieldTag = fieldArray[i];
                    bFound = true;
                }
            }

            if (bFound == true)
            {
                // A 130 uses $a and $d.
                if (fieldTag == "130")
                {
                    Subfield sub = varField.GetSubfield('a');
                    Subfield subD = varField.GetSubfield('d');
                    if (sub != null && sub.Data.Length > 0)
                        sAuthor = sub.Data.Trim();
                    if (subD != null && subD.Data.Length > 0)
                        sAuthor = sAuthor + " " + subD.Data.Trim();
                } 
                else if (fieldTag == "100" || fieldTag == "110" || fieldTag == "111")
                {
                    // A 100, 110 or 111 uses $a, every $b, then $n and $d, joined by single
                    // spaces.
                    Subfield subA = varField.GetSubfield('a');
                    Subfield subN = varField.GetSubfield('n');
                    Subfield subD = varField.GetSubfield('d');
                    
                    // $a is not trimmed, unlike the parts added after it.
                    if (subA != null)
                        sAuthor = subA.Data;

                    // All of a 1xx's $b subfields are added after $a, then $n and $d.
                    int nCount = varField.GetSubfieldCount('b');
                    Subfield subB = null;

                    for (int i = 0; i < nCount; i++)
                    {
                        subB = varField.GetSubfield('b', i);
                        if (subB != null && subB.Data.Length > 0)
                            sAuthor = sAuthor + " " + subB.Data.Trim();
                    }

                    if (subN != null && subN.Data.Length > 0)
                        sAuthor = sAuthor + " " + subN.Data.Trim();

                    if (subD != null && subD.Data.Length > 0)
                        sAuthor = sAuthor + " " + subD.Data.Trim();
                }
                else
                {
                    Subfield subA = varField.GetSubfield('a');
                    Subfield subN = varField.GetSubfield('n');
                    Subfield subD = varField.GetSubfield('d');
                    
                    if (subA != null)
                        sAuthor = subA.Data;

                    if (subN != null && subN.Data.Length > 0)
                        sAuthor = sAuthor + " " + subN.Data.Trim();

                    if (subD != null && subD.Data.Length > 0)
                        sAuthor = sAuthor + " " + subD.Data.Trim();
                }
            }
            
            // FormatLines keeps at most two lines, and no pocket text is added.
            sAuthor = FormatLines(sAuthor, "");
            
            return sAuthor;
        }

        /// <summary>
        /// First Latin main entry in the order 100, 110, 111, 130, or null.
        /// </summary>
        public VarField Get1XXfield()
        {
            string[] fieldArray = { "100", "110", "111", "130" };
            VarField varField = null;

            for (int i = 0; i < fieldArray.GetLength(0) && varField == null; i++)
                varField = GetFirstRomanVarField(fieldArray[i]);

            return varField;
        }

        /// <summary>
        /// Wraps text at spaces into lines of at most 28 characters and keeps only the first two
        /// lines, each ending in CRLF. sTOPL is then added as one more line, indented by one space
        /// and limited to 27 characters.
        /// </summary>
        internal string FormatLines(string sField, string sTOPL)
        {
            // sField must not be null.
            string sLine = "";
            int nLines = 0;
            StringCollection words = new StringCollection();
            StringCollection lines = new StringCollection();

            // Text is split after each space, and the space stays with its word: "The history of"
            // gives "The ", "history " and "of".
            for (int i = 0; i < sField.Length; i++)
            {
                sLine = sLine + sField[i].ToString();
                if (sField[i] == ' ')
                {
                    words.Add(sLine);
                    sLine = "";
                }
            }

            if (sLine.Length > 0)
                words.Add(sLine);

            sLine = "";
            foreach (string word in words)
            {
                // A word that would go past 28 characters starts a new line. That line begins with
                // a space, which is the label's indent.
                if (sLine.Length + word.TrimEnd().Length > 28)
                {
                    // The full line is trimmed and stored, and the word starts the next line after
                    // one space. A 24-character line plus "record" would reach 30, so "record"
                    // goes to the next line.
                    sLine = sLine.TrimEnd();
                    lines.Add(sLine);
                    sLine = " " + word;
                }
                else
                {
                    sLine += word;
                }
            }

            sLine = sLine.TrimEnd();
            if (sLine.Length > 0)
                lines.Add(sLine);

            string sResult = "";
            // Every line, the last included, ends with CRLF.
            foreach (string line in lines)
                sResult = sResult + line + m_sCRLF;

            // keep at most two lines
            int nPos = 0;
            // This finds the second CRLF and cuts the text there, so at most two lines are kept.
            // Text with fewer than two line breaks is kept whole.
            while (nLines < 2 && nPos != -1)
            {
                nPos = sResult.IndexOf(m_sCRLF, nPos);
                if (nPos != -1)
                {
                    nLines++;
                    if (nLines < 2)
                        nPos += 2;
                }
            }

            // The text is cut at the second CRLF; a single line keeps its trailing CRLF.
            if (nPos != -1)
                sResult = sResult.Substring(0, nPos);

            string sLastLine = "";
            // Without pocket text the wrapped lines are returned as they are.
            if (sTOPL != null && sTOPL.Length > 0)
            {
                // Only empty text has no CRLF at this point, since each line ends with one. The
                // pocket text then forms the only line, as "\r\n v.2".
                if (sResult.IndexOf(m_sCRLF) == -1)
                {
                    sResult = sResult + m_sCRLF + " " + sTOPL;
                }
                else
                {
                    // With one line, the last CRLF is at the very end, so the last line is empty
                    // and the pocket text goes on its own second line. With two lines, the second
                    // line is merged with the pocket text.
                    int nLast = sResult.LastIndexOf(m_sCRLF);
                    if (nLast != -1)
                    {
                        sLastLine = sResult.Substring(nLast);
                        sResult = sResult.Substring(0, nLast);
                        sLastLine = sLastLine.Trim();

                        // Pocket text over 27 characters is cut to 27 and takes the place of the
                        // last line, which is dropped.
                        if (sTOPL.Length > 27)
                        {
                            sTOPL = sTOPL.Substring(0, 27);
                            sResult = sResult + m_sCRLF + " " + sTOPL;
                        }
                        else if (sTOPL.Length + sLastLine.Length + 1 >= 27)
                        {
                            // When the last line and sTOPL do not fit together in 27 characters,
                            // the last line is shortened by the overflow. Characters back to the
                            // previous space or punctuation become blanks, so no broken word is
                            // shown.
                            int nOver = sTOPL.Length + sLastLine.Length + 1 - 27;
                            if (nOver > 0)
                            {
                                // For a 20-character last line and 10-character pocket text, the
                                // overflow is 4 and the line is cut to 16 characters. If character
                                // 16 was a space or punctuation, no blanking is done, and 16 + 1 +
                                // 10 fills exactly 27.
                                int nCut = Math.Max(0, sLastLine.Length - nOver);
                                bool bAtBreak = false;
                                if (nCut < sLastLine.Length && (Char.IsPunctuation(sLastLine[nCut]) || sLastLine[nCut] == ' '))
                                    bAtBreak = true;

                                sLastLine = sLastLine.Substring(0, nCut);
                                nCut = sLastLine.Length - 1;

                                while (nCut > 0 && !Char.IsPunctuation(sLastLine[nCut]) && sLastLine[nCut] != ' ' && !bAtBreak)
                                {
                                    sLastLine = sLastLine.Remove(nCut, 1);
                                    sLastLine = sLastLine.Insert(nCut, " ");
                                    nCut--;
                                }

                                sLastLine = sLastLine + " " + sTOPL;
                                if (sLastLine.Length > 27)
                                    sLastLine = sLastLine.Substring(0, 27);

                                sResult = sResult + m_sCRLF + " " + sLastLine;
                            }
                            else
                            {
                                // When the two fit exactly, as 16 + 1 + 10 = 27, they are joined
                                // with one space.
                                sResult = sResult + m_sCRLF + " " + sLastLine + " " + sTOPL;
                            }
                        }
                        else if (sTOPL.Length + sLastLine.Length < 27)
                        {
                            // When there is room, the last line is padded with spaces so sTOPL
                            // sits toward the right end. For example, a 5-character line and a
                            // 10-character tag give 28 - 15 - 2 = 11 spaces.
                            int nPad = 28 - (sTOPL.Length + sLastLine.Length) - 2;
                            sLastLine = sLastLine.PadRight(sLastLine.Length + nPad, ' ');
                            sLastLine = sLastLine + " " + sTOPL;
                            if (sLastLine.Length > 27)
                                sLastLine = sLastLine.Substring(0, 27);

                            sResult = sResult + m_sCRLF + " " + sLastLine;
                        }
                    }
                }
            }

            return sResult;
        }

        /// <summary>
        /// Formatted spine: the same as passing false for bUnformatted.
        /// </summary>
        internal bool GetRecordSpine(string sClass, ref string sSpine, ref string sDeweyCall)
        {
            return GetRecordSpine(sClass, ref sSpine, ref sDeweyCall, false);
        }

        /// <summary>
        /// Returns true only for constant data, meaning the call field's only subfield a is "x".
        /// Otherwise it fills sSpine with CRLF-separated spine lines. For 092 it also fills
        /// sDeweyCall with a single-line call number.
        /// </summary>
        internal bool GetRecordSpine(string sClass, ref string sSpine, ref string sDeweyCall, bool bUnformatted)
        {
            bool bConstData = false;
            sSpine = "";
            string sCallTag = "";
            VarField callField = null;
            VarField field082 = null;
            Subfield subA = null;
            Subfield subACheck = null;
            Subfield subB = null;

            // The classification scheme sets which call-number tags are tried and in what order.
            // The first tag that has a non-empty subfield a or b wins. Any scheme not listed
            // (none before logon) leaves tags null and finds no call number.
            string[] lcTags = { "099", "098", "090", "050", "092" };
            string[] deweyTags = { "099", "098", "092", "090", "050" };
            string[] nlmTags = { "099", "098", "096", "060", "090", "050" };
            string[] canTags = { "099", "098", "055", "090", "050" };
            string[] gdTags = { "099", "098", "090", "050", "092" };
            string[] nalTags = { "099", "098", "070", "090", "050" };
            string[] tags = null;

            // The scheme is expected in lower case, as the callers lower it first. "udc" uses the
            // same order as "lc".
            switch (sClass)
            {
                case "lc":
                    tags = lcTags;
                    break;
                case "udc":
                    tags = lcTags;
                    break;
                case "dewey":
                    tags = deweyTags;
                    break;
                case "nlm":
                    tags = nlmTags;
                    break;
                case "can":
                    tags = canTags;
                    break;
                case "gd":
                    tags = gdTags;
                    break;
                case "nal":
                    tags = nalTags;
                    break;
            }

            // The 082 supplies $a for a 092 that has none.
            field082 = (VarField)GetFirstField("082");
            VarField field049 = (VarField)GetFirstField("049");
            int n049Index = GetVarFieldIndex(field049);
            Field[] fields = null;

            for (int i = 0; tags != null && i < tags.GetLength(0) && sCallTag == ""; i++)
            {
                fields = GetFields(tags[i]);
                if (fields != null)
                {
                    // Among several fields with one tag, the one nearest the 049 in list positions
                    // is preferred, provided it has its own non-empty $a.
                    int nMinDistance = 9999;
                    int nIndex = 0;
                    int nClosest = 0;

                    // use the call number field nearest to the 049
                    for (int j = 0; j < fields.GetLength(0); j++)
                    {
                        callField = (VarField)fields[j];
                        subA = null;
                        if (callField != null)
                        {
                            subA = callField.GetSubfield('a');
                            subACheck = callField.GetSubfield('a');
                            if (subA == null && callField.Tag == "092" && field082 != null)
                                subA = field082.GetSubfield('a');
                        }

                        nIndex = GetVarFieldIndex(callField);
                        int nDistance = Math.Abs(n049Index - nIndex);
                        if (nDistance < nMinDistance && subA != null && subACheck != null && subACheck.Data.Length > 0)
                        {
                            nMinDistance = nDistance;
                            nClosest = j;
                        }
                    }

                    // nClosest stays 0 when no field qualifies, so the first field of the tag is
                    // examined.
                    callField = (VarField)fields[nClosest];
                    if (callField != null)
                    {
                        subA = callField.GetSubfield('a');
                        subB = callField.GetSubfield('b');
                        if ((subA != null && subA.Data != null && subA.Data.Trim().Length > 0)
                            || (subB != null && subB.Data != null && subB.Data.Trim().Length > 0))
                        {
                            // The tag is accepted when that field has a non-empty $a or $b;
                            // otherwise the next tag in the order is tried.
                            sCallTag = tags[i];
                        }
                    }
                }
            }

            subA = null;
            bool bHasSubA = false;
            // callField still points at the field chosen for sCallTag, because the loop stops once
            // a tag is accepted.
            if (callField != null && sCallTag != "")
            {
                subA = callField.GetSubfield('a');
                if (subA == null && sCallTag == "092" && field082 != null)
                    subA = field082.GetSubfield('a');

                if (subA != null)
                    bHasSubA = true;
            }

            if (bHasSubA)
            {
                subB = callField.GetSubfield('b');
                string sSubA = "";
                string sSubB = "";

                if (subA != null)
                {
                    sSubA = subA.Data;
                    sSubA = sSubA.Trim();
                }

                // The $a count comes from the call field itself, not from the 082.
                int nSubACount = callField.GetSubfieldCount('a');
                // A lone subfield a of "x" marks a record with no printed call number.
                if (sSubA == "x" && nSubACount == 1)
                {
                    bConstData = true;
                    sSpine = "";
                }
                else
                {
                    if (subB != null)
                    {
                        sSubB = subB.Data;
                        sSubB = sSubB.Trim();
                    }

                    // 050 and 090: $a is split by ParseSubA, $b follows on the next lines, and a
                    // 090 also adds any $e and $f.
                    if (sCallTag == "050" || sCallTag == "090")
                    {
                        sSpine = "";
                        sSpine = ParseSubA(sSubA, bUnformatted);
                        if (sSubB.Length > 0)
                        {
                            sSpine = sSpine + m_sCRLF;
                            sSpine = sSpine + ParseSubB(sSubB);
                        }

                        if (sCallTag == "090")
                            AppendSub_E_F(callField, ref sSpine);
                    }

                    if (sCallTag == "092")
                    {
                        // Slashes are removed, so "945.5/2" becomes "945.52" for both the spine
                        // and the call.
                        sSubA = RemoveSlash(sSubA);
                        sSpine = "";
                        sSpine = ParseDeweyNumber(sSubA, bUnformatted);
                        if (!sSpine.EndsWith(m_sCRLF))
                            sSpine = sSpine + m_sCRLF;

                        // The spine gets $b with commas as breaks, and the one-line call gets the
                        // $b parts joined by spaces.
                        sSpine = sSpine + ParseDeweySubBSpine(sSubB);
                        sDeweyCall = "";
                        sDeweyCall = sSubA + " " + ParseDeweySubBCall(sSubB);
                        AppendSub_E_F(callField, ref sSpine);
                        AppendSub_E_F(callField, ref sDeweyCall);
                    }

                    // 060, 096, 055 and 070 are split like 050, and only 096 adds $e and $f.
                    if (sCallTag == "060" || sCallTag == "096" || sCallTag == "055" || sCallTag == "070")
                    {
                        sSpine = ParseSubA(sSubA, bUnformatted);
                        if (sSubB.Length > 0)
                        {
                            sSpine = sSpine + m_sCRLF;
                            sSpine = sSpine + ParseSubB(sSubB);
                        }

                        if (sCallTag == "096")
                            AppendSub_E_F(callField, ref sSpine);
                    }

                    // For 099 and 098, each subfield a is its own spine line. Subfields are taken
                    // by position, so this assumes the a subfields come first.
                    if (sCallTag == "099" || sCallTag == "098")
                    {
                        sSpine = "";
                        int nCount = callField.GetSubfieldCount('a');
                        for (int i = 0; i < nCount; i++)
                        {
                            subA = callField.GetSubfieldByIndex(i);
                            sSpine = sSpine + subA.Data;
                            if (i < nCount - 1)
                                sSpine = sSpine + m_sCRLF;
                        }
                        AppendSub_E_F(callField, ref sSpine);
                    }
                }
            }

            return bConstData;
        }

        /// <summary>
        /// Breaks an LC-style class number into spine lines: the leading letters, then a break
        /// before the first digit group, then a break before each period that is followed by a
        /// letter. With bUnformatted set, the text is returned unchanged.
        /// </summary>
        private string ParseSubA(string sSubA, bool bUnformatted)
        {
            // Traced for "QA76.73.J38 A5": letters "QA", a break, "76.73", a break before the
            // period followed by "J", ".J38", a break at the space, then "A5".
            string sResult = "";

            if (bUnformatted)
                sResult = sSubA;
            else
            {
                int i = 0;

                // Letters
                while (i < sSubA.Length && Char.IsLetter(sSubA[i]))
                {
                    if (sSubA[i] == ' ')
                    {
                        sResult += m_sCRLF;
                    }
                    else
                    {
                        sResult += sSubA[i].ToString();
                    }
                    i++;
                }

                bool bCRLFAppended = false;
                // A break follows the leading letters only when there were any.
                if (sResult.Length > 0)
                {
                    sResult += m_sCRLF;
                    bCRLFAppended = true;
                }

                // Other characters
                bool bPreviousDigit = false;
                bool bDigit;
                bool bDigitPreceedsAnonymous = false;
                bool bLastWasHyphen = false;
                while (i < sSubA.Length)
                {
                    bDigit = Char.IsDigit(sSubA[i]);

                    if (sSubA[i] == ' ' && !bCRLFAppended)
                    {
                        sResult += m_sCRLF;
                        bCRLFAppended = true;
                    }
                    else if (sSubA[i] == '.')
                    {
                        if (i < sSubA.Length - 1)
                        {
                            if (Char.IsLetter(sSubA[i + 1]) && !bCRLFAppended)
                            {
                                sResult += m_sCRLF;
                                bCRLFAppended = true;
                            }
                        }
                        sResult += sSubA[i].ToString();
                    }
                    else if (bDigit && !bDigitPreceedsAnonymous && !bPreviousDigit && !bCRLFAppended && !bLastWasHyphen)
                    {
                        // This break happens once: the first digit sets bDigitPreceedsAnonymous,
                        // and a digit right after a hyphen or another digit gets no break.
                        sResult += m_sCRLF;
                        bCRLFAppended = true;
                        bDigitPreceedsAnonymous = true;
                        sResult += sSubA[i].ToString();
                    }
                    else if (sSubA[i] != ' ' && sSubA[i] != ',')
                    {
                        // Spaces and commas that bring no break are dropped.
                        sResult += sSubA[i].ToString();
                    }

                    // The flag clears as soon as anything other than a line break is written, so
                    // only one CRLF is added in a row.
                    if (sResult[sResult.Length - 1] != '\n')
                        bCRLFAppended = false;

                    if (!bDigitPreceedsAnonymous)
                        if (bDigit)
                            bDigitPreceedsAnonymous = true;

                    bLastWasHyphen = false;
                    if (sSubA[i] == '-')
                        bLastWasHyphen = true;

                    bPreviousDigit = bDigit;
                    i++;
                }
            }
            return sResult;
        }

        /// <summary>
        /// Adds each $e and $f, in field order, on new lines, with a CRLF after each one that added
        /// text.
        /// </summary>
        private void AppendSub_E_F(VarField callFld, ref string sSpine)
        {
            int nSubfields = callFld.SubfieldCount;

            for (int i = 0; i < nSubfields; i++)
            {
                Subfield field = callFld.GetSubfieldByIndex(i);
                if (field.Code == 'e' || field.Code == 'f')
                {
                    if (this.AppendSubData(field, ref sSpine))
                        sSpine += m_sCRLF;
                }
            }
        }

        /// <summary>
        /// Adds a subfield's text on a new line, wrapped every 8 characters. Returns true if any
        /// character was added.
        /// </summary>
        private bool AppendSubData(Subfield sub, ref string sSpine)
        {
            bool bAdded = false;
            if (sub != null)
            {
                string s = sub.Data.Trim();
                int nCount = 0;

                // A spine that does not end in CRLF is trimmed and given one before the subfield
                // text.
                if (s.Length > 0 && sSpine.Length > 0 && !sSpine.EndsWith(m_sCRLF))
                {
                    sSpine = sSpine.Trim();
                    sSpine += m_sCRLF;
                }

                // A new line starts after every 8 characters: "ABCDEFGHIJ" gives "ABCDEFGH", CRLF,
                // "IJ".
                for (int i = 0; i < s.Length; i++)
                {
                    if (nCount >= 8)
                    {
                        sSpine += m_sCRLF;
                        nCount = 0;
                    }
                    nCount++;
                    sSpine += s[i].ToString();
                    bAdded = true;
                }
            }
            return bAdded;
        }

        /// <summary>
        /// Breaks a Dewey number for the spine. The first pass counts digits and periods that come
        /// after a digit. If that count is over 8, the period starts a new line. Lines are also
        /// wrapped every 8 characters.
        /// </summary>
        private string ParseDeweyNumber(string sSubA, bool bUnformatted)
        {
            string sResult = "";

            if (bUnformatted)
                sResult = sSubA;
            else
            {
                int nCount = 0;
                int i = 0;
                int nDigits = 0;
                bool bDigit = false;
                bool bDigitSeen = false;
                bool bLastWasDigit = false;

                // First pass: count the digits, plus any period once a digit has been seen. For
                // "641.59597 3" the count is 10, over 8, so the period will start a new line.
                for (i = 0; i < sSubA.Length; i++)
                {
                    if (Char.IsDigit(sSubA[i]) || (sSubA[i] == '.' && bDigitSeen))
                    {
                        bDigit = true;
                        bDigitSeen = true;
                    }
                    else
                        bDigit = false;

                    if (bDigit)
                        nDigits++;
                }

                bDigit = false;
                // Second pass: bDigit turns true at the first digit and stays true, so spaces
                // after it are kept. "641.59597 3" comes out as "641", ".59597 3", with a break
                // after the eighth character of that second line.
                for (i = 0; i < sSubA.Length; i++)
                {
                    if (Char.IsDigit(sSubA[i]))
                        bDigit = true;

                    if (sSubA[i] == '.')
                    {
                        // a long number is broken before the period on the spine
                        if (nDigits > 8)
                            sResult += m_sCRLF;

                        sResult += sSubA[i].ToString();
                        nCount = 1;
                    }
                    else if ((sSubA[i] == ' ' && !bDigit) || (bDigit && !bLastWasDigit && (i > 0) && !sResult.EndsWith(m_sCRLF)))
                    {
                        // A space before any digit ends a line and is not written, and the first
                        // digit after leading letters, as in "J945", starts a new line.
                        sResult += m_sCRLF;
                        if (sSubA[i] != ' ')
                            sResult += sSubA[i].ToString();

                        nCount = 0;
                    }
                    else
                    {
                        sResult += sSubA[i].ToString();
                        nCount++;

                        if (nCount >= 8)
                        {
                            sResult += m_sCRLF;
                            nCount = 0;
                        }
                    }

                    bLastWasDigit = bDigit;
                }
            }
            return sResult;
        }

        /// <summary>
        /// Commas and spaces each give a single break: "B34 A5" gives "B34", CRLF, "A5", and ", "
        /// together gives only one break.
        /// </summary>
        private string ParseSubB(string sSubB)
        {
            string sResult = "";

            for (int i = 0; i < sSubB.Length; i++)
            {
                if (sSubB[i] == ',' && !sResult.EndsWith(m_sCRLF))
                {
                    sResult += m_sCRLF;
                }
                else if (sSubB[i] == ' ' && !sResult.EndsWith(m_sCRLF))
                {
                    sResult += m_sCRLF;
                }
                else if (sSubB[i] != ' ' && sSubB[i] != ',')
                {
                    sResult += sSubB[i].ToString();
                }
            }
            return sResult;
        }

        /// <summary>
        /// Commas become line breaks, with trailing blanks trimmed first. Spaces are kept, except
        /// when they come right after a break.
        /// </summary>
        private string ParseDeweySubBSpine(string sSubB)
        {
            // "B3, v.2" gives "B3", CRLF, "v.2", because the space right after the break is
            // dropped.
            string sResult = "";

            for (int i = 0; i < sSubB.Length; i++)
            {
                if (sSubB[i] == ',' && !sResult.EndsWith(m_sCRLF))
                {
                    if (sResult.EndsWith(" "))
                        sResult = sResult.TrimEnd();

                    sResult += m_sCRLF;
                }
                else if (sSubB[i] == ' ' && !sResult.EndsWith(m_sCRLF))
                {
                    sResult += sSubB[i].ToString();
                }
                else if (sSubB[i] != ' ')
                {
                    sResult += sSubB[i].ToString();
                }
            }
            return sResult;
        }

        // concatenate the parts of subfield b separated by a single space
        private string ParseDeweySubBCall(string sSubB)
        {
            // Commas split the text when present, otherwise spaces do: "B3, v.2" gives "B3 v.2".
            string[] eachSubB = null;
            if (sSubB.IndexOf(',') != -1)
                eachSubB = sSubB.Split(new char[] { ',' });
            else
                eachSubB = sSubB.Split(new char[] { ' ' });

            string local = "";

            for (int i = 0; i < eachSubB.GetLength(0); i++)
            {
                eachSubB[i] = eachSubB[i].Trim();
            }

            if (eachSubB.Length > 0)
            {
                for (int i = 0; i < eachSubB.Length; i++)
                {
                    if (eachSubB[i].Length > 0)
                    {
                        local = local + eachSubB[i];
                        if (i < eachSubB.Length - 1)
                            local += " ";
                    }
                }
            }
            return local;
        }

        /// <summary>
        /// Removes every '/' character.
        /// </summary>
        private string RemoveSlash(string sSrc)
        {
            string sResult = "";
            for (int i = 0; i < sSrc.Length; i++)
            {
                if (sSrc[i] != '/')
                    sResult += sSrc[i].ToString();
            }
            return sResult;
        }

        /// <summary>
        /// A record with no 001, an empty 001 number or the placeholder counts as new.
        /// </summary>
        public override bool IsNew()
        {
            bool bIsNew = true;

            Field001 f001 = (Field001)GetFirstField("001");
            if (f001 != null)
            {
                bIsNew = (f001.GetOCLCNumber() == "" || f001.GetOCLCNumber() == m_sNew);
            }

            return bIsNew;
        }
        
        /// <summary>
        /// Records of this class always report that they are online.
        /// </summary>
        public override bool IsOnline()
        {
            return true;
        }

        /// <summary>
        /// Returns -1 for a field that is not in the list, including null.
        /// </summary>
        public int GetVarFieldIndex(VarField fd)
        {
            int index = -1;

            if (m_varFieldList != null)
                index = m_varFieldList.IndexOf(fd); // returns -1 if not found

            return index;
        }

        /// <summary>
        /// Trims each variable field except 007 and 010.
        /// </summary>
        public override void Trim()
        {
            if (m_varFieldList != null)
            {
                foreach (VarField varField in m_varFieldList)
                {
                    if (varField != null)
                    {
                        string sTag = varField.Tag;
                        // 007 and 010 are not trimmed.
                        if (sTag != "007" && sTag != "010")
                        {
                            varField.Trim();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The 008 is rebuilt as the type for the new media type, with its data kept. The leader,
        /// title and media type follow. An unknown type changes nothing.
        /// </summary>
        protected override void ChangeRecordType(UtilityLib.Utility.RecordMediaType eNewType)
        {
            Field008 f008 = (Field008)GetFirstField("008");

            if (f008 != null)
            {
                string sData = f008.Data;
                Field008 newFld008 = null;

                switch (eNewType)
                {
                    case UtilityLib.Utility.RecordMediaType.eBooks:
                        newFld008 = new Field008Bks(sData);
                        break;

                    case UtilityLib.Utility.RecordMediaType.eComputerFiles:
                        newFld008 = new Field008ComputerFiles(sData);
                        break;

                    case UtilityLib.Utility.RecordMediaType.eMaps:
                        newFld008 = new Field008Maps(sData);
                        break;

                    case UtilityLib.Utility.RecordMediaType.eMixedMaterials:
                        newFld008 = new Field008MixedMaterials(sData);
                        break;

                    case UtilityLib.Utility.RecordMediaType.eScores:
                        newFld008 = new Field008Scores(sData);
                        break;

                    case UtilityLib.Utility.RecordMediaType.eSerials:
                        newFld008 = new Field008Serials(sData);
                        break;

                    case UtilityLib.Utility.RecordMediaType.eSoundRecordings:
                        newFld008 = new Field008SoundRecordings(sData);
                        break;

                    case UtilityLib.Utility.RecordMediaType.eVisualMaterials:
                        newFld008 = new Field008VisualMaterials(sData);
                        break;
                    case UtilityLib.Utility.RecordMediaType.eAuth:
                    case UtilityLib.Utility.RecordMediaType.eAuthorityAccess:
                        newFld008 = new Field008Auth(sData);
                        break;
                }

                if (newFld008 != null && m_fixedFieldList != null)
                {
                    // The new 008 is added at the end of the fixed list and stays there until the
                    // next Sort.
                    m_fixedFieldList.Remove(f008);
                    m_fixedFieldList.Add(newFld008);
                    m_MediaType = eNewType;
                
                    // SetBibLvl and SetRecType are empty in this class, so the leader codes change
                    // only in derived types.
                    char cBlvl = CatRecordUtil.GetBlvlFromFormat(eNewType);
                    SetBibLvl(cBlvl);
                
                    char cType = CatRecordUtil.GetTypeFromFormat(eNewType);
                    SetRecType(cType);

                    LeaderField lf = (LeaderField)GetFirstField("000");
                    if (lf != null)
                    {
                        // The leader redraws its controls for the new type.
                        lf.SetEditorText(m_editor, eNewType);
                    }

                    // Records not saved locally get the workform title; others get their normal
                    // title.
                    if (!IsSavedLocally())
                        this.SetWorkformTitle();
                    else
                        SetTitle();
                }
            }
        }

        /// <summary>
        /// Default bibliographic level '\0'. Convert539to533 reads it to choose defaults.
        /// </summary>
        public virtual char GetBibLvl()
        {
            return '\0';
        }

        /// <summary>
        /// Default record type '\0'. Convert539to533 reads it to choose the 008 form.
        /// </summary>
        public virtual char GetRecType()
        {
            return '\0';
        }

        /// <summary>
        /// No-op in this class; derived types set the leader code.
        /// </summary>
        public virtual void SetBibLvl(char cBlvl)
        {

        }

        public virtual void SetRecType(char cType)
        {
        }

        /// <summary>
        /// Sets the 005 (replaced date and time) to now, adding a 005 to a record without one.
        /// </summary>
        protected void FillReplacedDate()
        {
            // A new 005 is appended to the fixed list. The ".0" after the 14 digits matches the
            // form GetExportData writes.
            Field005 f005 = (Field005)GetFirstField("005");
            if (f005 == null)
            {
                f005 = new Field005("");
                m_fixedFieldList.Add(f005);
            }
            f005.ReplacedDate = DateTime.Now.ToString("yyyyMMddHHmmss") + ".0";
        }

        /// <summary>
        /// Applies a constant data record by the rule given. Its variable fields that the record
        /// lacks are added, unless only the fixed fields are asked for (eFixed). Its coded values
        /// (the leader from the control position on, the 008 after the date entered) replace the
        /// record's where the constant data sets them, for eApplyBlanks only where the record's
        /// position is blank; eApplyNone and eAlways apply no coded values. True if the record
        /// changed.
        /// </summary>
        protected bool ApplyConstantData(MarcRecord cdRec, UtilityLib.Utility.ApplyConstantDataFields applyMethod)
        {
            bool bApplied = false;
            if (cdRec == null || cdRec.m_varFieldList == null || m_varFieldList == null)
                return false;
            // Editor rows are read with empty fields kept, so the comparison below sees what the
            // user has.
            if (m_editor != null)
                GetDataFromEditorWithEmptyFields();

            // Variable fields are skipped when only fixed fields are to be applied.
            if (applyMethod != UtilityLib.Utility.ApplyConstantDataFields.eFixed)
            {
                foreach (VarField cdField in cdRec.m_varFieldList)
                {
                    if (cdField == null || cdField.IsEmpty())
                        continue;
                    bool bHas = false;
                    foreach (VarField recField in m_varFieldList)
                    {
                        // Fields are compared by editor text after its first character, so the
                        // same tag, indicators and text count as already present.
                        if (recField != null && recField.GetTextForEditor().Substring(1) == cdField.GetTextForEditor().Substring(1))
                            bHas = true;
                    }
                    if (!bHas)
                    {
                        VarField copy = (VarField)cdField.Clone();
                        // Added fields are marked as created.
                        copy.IsCreated = true;
                        m_varFieldList.Add(copy);
                        bApplied = true;
                    }
                }
            }

            // Coded values are applied for every method except eApplyNone and eAlways.
            if (applyMethod != UtilityLib.Utility.ApplyConstantDataFields.eApplyNone
                && applyMethod != UtilityLib.Utility.ApplyConstantDataFields.eAlways)
            {
                foreach (string sTag in new string[] { "000", "008" })
                {
                    FixedField recField = (FixedField)GetFirstField(sTag);
                    FixedField cdField = (FixedField)cdRec.GetFirstField(sTag);
                    if (recField == null || cdField == null || recField.Data == null || cdField.Data == null
                        || recField.Data.Length != cdField.Data.Length)
                        continue;
                    // '*' keeps the record's character (ApplyCDFixedFieldString).
                    int nFirst = (sTag == "000") ? LeaderField.CONTROL_OFFSET : 6;
                    // Leader positions start at CONTROL_OFFSET and 008 positions at 6, so earlier
                    // positions are never taken from the constant data.
                    StringBuilder sbMask = new StringBuilder();
                    for (int i = 0; i < cdField.Data.Length; i++)
                    {
                        char ch = cdField.Data[i];
                        // A constant-data position is used only when it is not blank, '*' or a
                        // fill character. A record 'b' against a constant 'a' at one position
                        // gives 'a', but eApplyBlanks keeps 'b'.
                        bool bSet = i >= nFirst && ch != ' ' && ch != '*' && ch != CatRecordUtil.FILL_CHARACTER;
                        if (applyMethod == UtilityLib.Utility.ApplyConstantDataFields.eApplyBlanks
                            && recField.Data[i] != ' ' && recField.Data[i] != CatRecordUtil.FILL_CHARACTER)
                            bSet = false;
                        sbMask.Append(bSet ? ch : '*');
                    }
                    string sData = CatRecordUtil.ApplyCDFixedFieldString(recField.Data, sbMask.ToString());
                    // bApplied turns true only when the data actually changed.
                    if (sData != recField.Data)
                    {
                        recField.Data = sData;
                        bApplied = true;
                    }
                }
            }

            // With changes and an editor, the editor is reset and the record is marked modified.
            if (bApplied && m_editor != null)
            {
                ResetEditorFields(true);
                Modified = true;
            }
            return bApplied;
        }

        /// <summary>
        /// The title depends on the local file type. Any type not listed gets an empty title, which
        /// SetTitle still shows.
        /// </summary>
        public void SetWorkformTitle()
        {
            string title = "";
            string sFormat = CatRecordUtil.GetFormatName(m_MediaType);

            switch (Type)
            {
                case LocalFileBase.Type.eCDBASE:
                    title = CatRecordUtil.LoadMessageString("strBibWorkform") + ": " + sFormat;
                    break;

                case LocalFileBase.Type.eCDBASECD:
                    title = CatRecordUtil.LoadMessageString("strBibCDWorkform") + ": " + sFormat;
                    break;

                case LocalFileBase.Type.eLocalIR:
                    // The local IR workform shows the master number and the record title instead
                    // of the format name.
                    title = CatRecordUtil.LoadMessageString("strBibIRWorkform") + " (#" + m_sMasterOCLCNumber + "): " + GetRecordTitle();
                    break;

                case LocalFileBase.Type.eCDBASEAUTH:
                    title = CatRecordUtil.LoadMessageString("strAuthWorkform") + ": " + sFormat;
                    break;

                case LocalFileBase.Type.eCDBASEAUTHCD:
                    title = CatRecordUtil.LoadMessageString("strAuthCDWorkform") + ": " + sFormat;
                    break;
            }

            SetTitle(title);
        }
        
        /// <summary>
        /// This method copies the call number found in an 082 subfield 'a' into an empty
        /// 092 subfield 'a' when the 092 has a subfield 'b'.
        /// </summary>
        protected void Copy082aTo092a()
        {
            // Uses the first 082 and the first 092 only.
            VarField vf082 = (VarField)GetFirstField("082");
            VarField vf092 = (VarField)GetFirstField("092");

            if (vf082 != null && vf092 != null)
            {
                Subfield sub082a = vf082.GetSubfield('a');
                Subfield sub092a = vf092.GetSubfield('a');
                Subfield sub092b = vf092.GetSubfield('b');

                if (sub092a == null || sub092a.Data == null || sub092a.Data.Trim() == "")
                {
                    if (sub092b != null && sub092b.Data != null && sub092b.Data.Trim() != "")
                    {
                        if (sub082a != null && sub082a.Data != null && sub082a.Data.Trim() != "")
                        {
                            // An empty $a is removed before the new one is inserted at position 0.
                            if (sub092a != null)
                                vf092.RemoveSubfield(sub092a);

                            // The 082 $a is copied into 092 $a only when 092 $a is empty and 092
                            // $b is not. Slashes are removed, and the copy goes first in the 092.
                            string s = sub082a.Data.Replace("/", "");
                            Subfield sub = new Subfield('a', s);
                            vf092.AddSubfield(0, sub);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Upper-cases "dlc" in the first $a of the first 040 of a bibliographic record. Every
        /// occurrence in that subfield is replaced.
        /// </summary>
        private void Check040DLC()
        {

            if (this.IsBibRecord())
            {
                VarField f040 = (VarField)this.GetFirstField("040");
                if (f040 != null)
                {
                    Subfield s040 = f040.GetSubfield('a');
                    if (s040 != null)
                    {
                        if (s040.Data.IndexOf("dlc") != -1)
                        {
                            s040.Data = s040.Data.Replace("dlc", "DLC");
                        }
                    }
                }
            }
        }

        protected void Check020and022()
        {
            VarField varField = null;

            // Both tags are checked in every variable field, and m_varFieldList must exist.
            for (int i = 0; i < m_varFieldList.Count; i++)
            {
                varField = (VarField)m_varFieldList[i];

                if (varField != null)
                {
                    if (varField.Tag == "020")
                    {
                        Subfield sub = null;
                        for (int j = 0; j < varField.SubfieldCount; j++)
                        {
                            sub = varField.GetSubfieldByIndex(j);
                            if (sub != null)
                            {
                                if (sub.Code == 'a' || sub.Code == 'z')
                                {
                                    // Character 9 is the check digit of a 10-character ISBN and
                                    // character 8 is the ISSN check digit, as in "1234-567x". A
                                    // lower-case x is made upper case.
                                    if (sub.Data.Length > 9 && sub.Data[9] == 'x')
                                    {
                                        // Insert then Remove replaces the one character:
                                        // "012345678x" becomes "012345678X".
                                        sub.Data = sub.Data.Insert(9, "X");
                                        sub.Data = sub.Data.Remove(10, 1);
                                    }
                                }
                            }
                        }
                    }

                    if (varField.Tag == "022")
                    {
                        Subfield sub = null;
                        for (int j = 0; j < varField.SubfieldCount; j++)
                        {
                            sub = varField.GetSubfieldByIndex(j);
                            if (sub != null)
                            {
                                if (sub.Code == 'a' || sub.Code == 'y')
                                {
                                    if (sub.Data.Length > 8 && sub.Data[8] == 'x')
                                    {
                                        // For 022, index 8 needs at least 9 characters:
                                        // "1234-567x" becomes "1234-567X".
                                        sub.Data = sub.Data.Insert(8, "X");
                                        sub.Data = sub.Data.Remove(9, 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        protected string GetRomanISBN(VarField vf020)
        {
            // Returns null when there is no usable $a or its first character fails the test.
            string sISBN = null;
            
            if (vf020 != null)
            {
                Subfield subA = vf020.GetSubfield('a');
                if (subA != null && subA.Data != null && subA.Data != "")
                {
                    bool bEnd = false;
                    for (int i = 0; i < subA.Data.Length && !bEnd; i++)
                    {
                        string currChar = subA.Data[i].ToString();
                        // Collects the leading basic-Latin characters of $a and stops at the first
                        // space or non-Latin character. Returns null if the first character is not
                        // Latin.
                        if ((currChar != " ") && (UtilityLib.Utility.GetScripts(currChar, true) == "(B"))
                        {
                            // "0123456789 (v. 1)" gives "0123456789".
                            sISBN = sISBN + currChar;
                        }
                        else
                        {
                            // End of the $a, so skip the rest and return what has been found up till now
                            bEnd = true;
                        }
                    }
                }
            }

            return sISBN;
        }

        /// <summary>
        /// Padding applies only to 006 fields.
        /// </summary>
        public override void PadFields()
        {
            Pad006Fields();
        }

        protected void Pad006Fields() 
        {
            if (this.m_fixedFieldList != null)
            {
                foreach (FixedField field in m_fixedFieldList)
                {
                    if (field != null)
                    {
                        if (field.Tag == "006")
                        {
                            string data = field.Data;
                            if (data != null)
                            {
                                int length = data.Length;
                                // A 006 is padded with spaces to 18 characters, because shorter
                                // data would move later positions.
                                if (length < 18) // minimum size of 006 field
                                {
                                    // A 12-character 006 gets 6 spaces.
                                    data = data.PadRight(18, ' ');
                                    field.Data = data;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when nothing is found. Each subfield's text is added with a leading space,
        /// so $a "Title" and $b "sub" with no code give " Title sub".
        /// </summary>
        protected string GetSubfieldData(VarField varField, string sSubfield)
        {
            string sSubfieldData = null;

            if (varField != null && sSubfield != null)
            {
                if (sSubfield.Length > 0)
                {
                    // Only the first character of sSubfield is used as the code.
                    int nSubfield = varField.GetSubfieldCount(sSubfield[0]);
                    for (int i = 0; i < nSubfield; i++)
                    {
                        Subfield field = varField.GetSubfield(sSubfield[0], i);
                        if (field != null && field.Data != null)
                        {
                            sSubfieldData = sSubfieldData + " " + field.Data;
                        }
                    }
                }
                else
                {
                    int nSubfield = varField.SubfieldCount;
                    for (int i = 0; i < nSubfield; i++)
                    {
                        Subfield field = varField.GetSubfieldByIndex(i);
                        // With no code, every subfield except 6 is taken.
                        if (field != null && field.Data != null && field.Code != '6')
                        {
                            sSubfieldData = sSubfieldData + " " + field.Data;
                        }
                    }
                }
            }

            return sSubfieldData;
        }

        /// <summary>
        /// Joins the subfield text of every field with the tag. The foreach cast requires every
        /// field GetFields returns for the tag to be a VarField.
        /// </summary>
        protected string GetAllFieldData(string sTag)
        {
            string sFieldData = null;

            if (sTag != null)
            {
                Field[] fields = GetFields(sTag);
                if (fields != null)
                {
                    foreach (VarField field in fields)
                    {
                        sFieldData = sFieldData + GetSubfieldData(field, "");
                    }
                }
            }

            return sFieldData;
        }

        /// <summary>
        /// For each field with the tag, adds the text of the first 880 whose linking tag and number
        /// match. Null when the tag or the 880s are missing or no pair matches.
        /// </summary>
        protected string GetAllVernacularFieldData(string sTag)
        {
            string result = null;

            if (sTag != null)
            {
                Field[] relatedFields = GetFields(sTag);
                Field[] eightyTwoFields = GetFields(FIELD_880);

                if (relatedFields != null && eightyTwoFields != null)
                {
                    foreach (VarField relatedField in relatedFields)
                    {
                        bool bFound = false;

                        for (int i = 0; i < eightyTwoFields.Length && !bFound; i++)
                        {
                            VarField eightyTwoField = (VarField)eightyTwoFields[i];
                            if (eightyTwoField.LinkingTag == relatedField.Tag && eightyTwoField.LinkingNumber == relatedField.LinkingNumber)
                            {
                                result = result + GetSubfieldData(eightyTwoField, "");
                                bFound = true;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Stores the script codes found in the variable fields as the vernacular data
        /// of the record's admin section.
        /// </summary>
        private void AddAdminVernacularData()
        {
            // The distinct script codes of all variable fields are gathered as subfield c codes,
            // and their text is stored as the vernacular value of the first reserve entry.
            if (m_varFieldList != null && this.IsAuthRecord())
            {
                StringCollection listOfScriptCodes = new StringCollection();
                string currCode = null;

                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    VarField vf = (VarField)m_varFieldList[i];
                    if (vf != null)
                    {
                        currCode = UtilityLib.Utility.GetScripts(vf.Data, false);
                        // Codes shorter than two characters are ignored, and a value holding
                        // several codes separated by spaces is split.
                        if (currCode != null && currCode.Length > 1)
                        {
                            string[] eachCode = currCode.Split(new Char[] { ' ' });
                            foreach (string code in eachCode)
                            {
                                if (code != null && code.Length > 0)
                                {
                                    if (!listOfScriptCodes.Contains(code))
                                    {
                                        listOfScriptCodes.Add(code);
                                    }
                                }
                            }
                        }
                    }
                }

                if (listOfScriptCodes.Count > 0)
                {
                    VarField vf066 = new VarField("066", "");
                    Subfield sub = null;
                    foreach (string code in listOfScriptCodes)
                    {
                        sub = new Subfield('c', code);
                        vf066.AddSubfield(sub);
                    }

                    if (this.m_reserveList != null && this.m_reserveList.Count > 0 && this.m_reserveList[0] != null)
                    {
                        vf066.GetTextForEditor();
                        object obj = m_reserveList[0];

                        // The vernacular value is set only for AdminType3, AdminType4 or
                        // AdminType5, compared by exact type.
                        if (obj.GetType() == typeof(AdminType3))
                        {
                            ((AdminType3)m_reserveList[0]).Vernacular = vf066.Data;
                        }
                        else if (obj.GetType() == typeof(AdminType4))
                        {
                            ((AdminType4)m_reserveList[0]).Vernacular = vf066.Data;
                        }
                        else if (obj.GetType() == typeof(AdminType5))
                        {
                            ((AdminType5)m_reserveList[0]).Vernacular = vf066.Data;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// For authority records, the Admin vernacular data will be set earlier, since 
        /// a 066 does not get created from the fields.
        /// </summary>
        private void ReplaceRomanWith880()
        {
            // This runs for non-authority records. Each non-880 field whose text is in a script
            // other than basic Latin ("(B") becomes an 880. A Latin field is then linked to it,
            // either a neighbouring one or a new placeholder. Linking numbers are given out one
            // after another through curr.
            bool done = false;
            // fieldchange counts fields that got a positive link, and curr is the last number
            // handed out.
            int fieldchange = 0;
            string tag = null;
            string charset = null;
            string scriptCode = null;
            VarField vMarc = null;
            VarField v880 = null;
            int curr = 0;

            if (!IsAuthRecord())
            {
                // The linking numbers the editor gave, before the pass clears those of Latin fields.
                Hashtable htEditorLinks = new Hashtable();
                foreach (VarField vEditor in m_varFieldList)
                    htEditorLinks[vEditor] = vEditor.LinkingNumber;
                // done stops the loop early once too many links have been given out.
                for (int i = 0; i < m_varFieldList.Count && !done; i++)
                {
                    vMarc = (VarField)m_varFieldList[i];

                    if (vMarc != null && !vMarc.Is880())
                    {
                        // The script test uses GetScripts with true on the field's data, and "(B"
                        // alone means Latin.
                        scriptCode = UtilityLib.Utility.GetScripts(vMarc.Data, true);
                        if (scriptCode != "(B" && scriptCode != null && scriptCode.Length > 1)
                        {
                            int fld_lnk = -1;
                            bool bMakeEmptyField = false;

                            try
                            {
                                // A missing linking number takes the next number in sequence. A
                                // number that is not numeric leaves fld_lnk at -1, and that field
                                // is skipped.
                                if (vMarc.LinkingNumber != null)
                                {
                                    // A number such as "03" gives 3. "00" gives 0, which is
                                    // neither counted nor renumbered, so the field keeps a link of
                                    // 0.
                                    fld_lnk = Convert.ToInt32(vMarc.LinkingNumber);
                                }
                                else
                                    fld_lnk = (curr + 1);
                            }
                            catch
                            {
                            }

                            if (fld_lnk > -1)
                            {
                                if (fld_lnk > 0)
                                {
                                    fieldchange += 1;
                                    // Linking numbers are renumbered so that they run 1, 2, 3 in
                                    // the order processed, whatever the editor held.
                                    if (((curr + 1) != fld_lnk))
                                        fld_lnk = curr + 1;

                                    // With curr 0, a field holding "03" is renumbered to 1, and
                                    // curr becomes 1.
                                    curr = fld_lnk;
                                }
                                tag = vMarc.Tag;

								// The 880 copies the field's data and indicators, and its modified
								// and created flags follow the source.
								VarField v880New = new VarField(FIELD_880, vMarc.Data, vMarc.Indicator1, vMarc.Indicator2, false);
                                v880New.IsModified = vMarc.IsModified;
                                v880New.IsCreated = vMarc.IsCreated;

								v880 = null;
                                // The Latin pair is the field of the tag the editor linked to
                                // this one; else it is expected on the side where the 880s are
                                // placed: the field after when inserting above, the field before
                                // otherwise.
                                foreach (VarField vLinked in m_varFieldList)
                                {
                                    // There is no break, so when several fields match, the last
                                    // one in list order is taken.
                                    if (vLinked != vMarc && vLinked.Tag == tag && vMarc.LinkingNumber != null && vMarc.LinkingNumber != NON_LINKED_FIELD && (string)htEditorLinks[vLinked] == vMarc.LinkingNumber)
                                        v880 = vLinked;
                                }
                                if (v880 == null && m_bInsertAbove)
                                {
                                    if (i < m_varFieldList.Count - 1)
                                        v880 = (VarField)m_varFieldList[i + 1];
                                }
                                else if (v880 == null)
                                {
                                    if (i > 0)
                                        v880 = (VarField)m_varFieldList[i - 1];
                                }

								if (v880 != null)
								{
									string v880ScriptCode = UtilityLib.Utility.GetScripts(v880.Data, true);

									// A neighbour counts as the pair if it is in Latin script and
									// either has the same linking number or the same tag. Only
									// then does it get subfield 6 pointing at the 880.
									if ((v880New.LinkingNumber != null && v880New.LinkingNumber == v880.LinkingNumber && v880ScriptCode == "(B") ||
										(tag == v880.Tag && v880ScriptCode == "(B"))
									{
										// A link of 0 adds no subfield 6 to the Latin field.
										if (fld_lnk != -1 && fld_lnk != 0)
										{
											v880.AddSubfield6(fld_lnk, FIELD_880, scriptCode);
										}
									}
									else
										bMakeEmptyField = true;

								}
								else
									bMakeEmptyField = true;
                                
								if (bMakeEmptyField)
								{
									//make blank roman field
									charset = m_sEmptyField;

									// Indicators are copied from the non-Latin field before a 245
									// overrides them.
									char char1 = vMarc.Indicator1;
									char char2 = vMarc.Indicator2;

									// Only 245 and 020 get a placeholder Latin field. A 245
									// placeholder gets indicators 0/0 and the "<>." text, which
									// RemoveDummy245 looks for at export. A 020 keeps the leading
									// Latin ISBN characters.
									if (vMarc.Tag == "245" || vMarc.Tag == "020")
									{
										if (vMarc.Tag == "245")
										{
											char1 = '0';
											char2 = '0';
										}
										else if (vMarc.Tag == "020")
										{
											// copy the ISBN from the 880 into the regular 020
											charset = this.GetRomanISBN(vMarc);
										}

										// When the 020 has no leading Latin characters, charset is
										// null and no placeholder is made.
										if (charset != null)
										{
											// The placeholder goes in at i, so vMarc moves to i+1.
											// Removing vMarc below brings the next field to i+1,
											// where the loop continues.
											VarField vNew = new VarField(tag, charset, char1, char2, false);
											
											vNew.AddSubfield6(fld_lnk, FIELD_880, scriptCode);
											m_varFieldList.Insert(i, vNew);
										}
										
										if (vMarc.Tag == "245")
										{
											charset = Resources.LoadString(Resources.Type.eSystem, "NonLatinScript");
											if (charset != null)
											{
												// A single 500 note saying non-Latin script is added
												// at the end of the record when a 245 placeholder is
												// made.
												VarField vNote = new VarField("500", "  " + charset);
												m_varFieldList.Add(vNote); //at end
											}								
										}

									}
									else
									{
										// Other tags get no Latin pair. The link is set to 0, the
										// counter is taken back, and i is stepped back because
										// removing vMarc below shifts the next field into this
										// slot.
										if (i < m_varFieldList.Count - 1)
											i--;

										if (fld_lnk > 0)
											curr--;

										fld_lnk = 0;
									}
								}

                                // The 880's subfield 6 names the original tag, with the link
                                // number decided above (0 when no Latin pair was kept).
                                v880New.AddSubfield6(fld_lnk, tag, scriptCode);

                                // The converted field moves to the end of the list. Because the
                                // loop runs against the live Count, it visits it again, but the
                                // Is880 test skips it.
                                m_varFieldList.Remove(vMarc);
                                m_varFieldList.Add(v880New);
                            }
                        } else if (vMarc.LinkingTag == FIELD_880)
                        {
                            // A Latin field still pointing at an 880 loses its linking number. The
                            // map taken before the loop keeps the editor's number, so a later
                            // non-Latin field can still match it.
                            vMarc.LinkingNumber = null;
                        }
                    }
                    // Linking numbers have two digits, so more than 99 conversions stops the pass
                    // with a message.
                    if (fieldchange > 99)
                    {
                        MessageBox.Show(Resources.LoadString(Resources.Type.eMessage, "strInvalid880Num"), m_RecordManager.MainAppName);
                        done = true;
                    }
                }
            }

            // This runs for authority records too. It rebuilds 066 from the script codes of all
            // 880 fields.
            AddField066();
        }

        /// <summary>
        /// Any existing 066 is always removed first. A new one, with one subfield c per distinct
        /// script code, is added only if some 880 carries a non-Latin script.
        /// </summary>
        private void AddField066()
        {
            if (m_varFieldList != null)
            {
                // Only the first 066 is looked for and removed.
                VarField vf066 = (VarField)this.GetFirstField("066");
                if (vf066 != null)
                {
                    m_varFieldList.Remove(vf066);
                    vf066 = null;
                }

                StringCollection listOfScriptCodes = new StringCollection();
                string currCode = null;

                // Script codes come from 880 fields only, split on spaces and kept once each in
                // first-seen order.
                Field[] eightTwoFields = GetFields(FIELD_880);
                if (eightTwoFields != null)
                {
                    for (int i = 0; i < eightTwoFields.Length; i++)
                    {
                        VarField vf = (VarField)eightTwoFields[i];
                        if (vf != null)
                        {
                            currCode = UtilityLib.Utility.GetScripts(vf.Data, false);
                            if (currCode != null && currCode.Length > 1)
                            {
                                string[] eachCode = currCode.Split(new Char[] { ' ' });
                                foreach (string code in eachCode)
                                {
                                    if (code != null && code.Length > 0)
                                    {
                                        if (!listOfScriptCodes.Contains(code))
                                        {
                                            listOfScriptCodes.Add(code);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (listOfScriptCodes.Count > 0)
                    {
                        vf066 = new VarField("066", "");
                        Subfield sub = null;
                        foreach (string code in listOfScriptCodes)
                        {
                            sub = new Subfield('c', code);
                            vf066.AddSubfield(sub);
                        }
                    }
                }

                // The new 066 goes to the end of the variable list.
                if (vf066 != null)
                    m_varFieldList.Add(vf066);
            }
        }

        internal  void AddWorkformVernacularFields()
        {
            // "1xx"-style entries match any tag with that first digit. Each eligible field without
            // a subfield 6 gets a matching 880 copy at the end of the list, with links numbered
            // from 1.
            string[] eligibleFields = { "1xx", "245", "246", "250", "260", "300", "4xx", "5xx", "6xx", "7xx", "8xx" };
            // nLink starts at 1 and rises by one for each pair made.
            int nLink = 1;


            for (int j = 0; j < m_varFieldList.Count; j++)
            {
                bool bFound = false;
                VarField currMarcField = (VarField)m_varFieldList[j];
                for (int eligibleCounter = 0; eligibleCounter < eligibleFields.Length && !bFound; eligibleCounter++)
                {
                    if (currMarcField != null)
                    {
                        // A field matches an entry by exact tag or, for "xx" entries, by first
                        // digit, so "650" matches "6xx".
                        if (currMarcField.Tag == eligibleFields[eligibleCounter]
                            || (eligibleFields[eligibleCounter].Substring(1,2) == "xx"
                                && currMarcField.Tag.Substring(0,1) == eligibleFields[eligibleCounter].Substring(0,1)))
                        {
                            bFound = true;
                            // Fields that already have a subfield 6 are left alone.
                            if (currMarcField.GetSubfield('6') == null)
                            {
                                currMarcField.AddSubfield6(nLink, FIELD_880, "");
                                VarField hidden = new VarField(FIELD_880, currMarcField.Data, currMarcField.Indicator1, currMarcField.Indicator2, false);
                                hidden.AddSubfield6(nLink, currMarcField.Tag, "");
                                m_varFieldList.Add(hidden);
                                nLink += 1;
                            }
                        }
                    }
                }
            }
        }

        protected VarField Get880Pair(VarField vf)
        {
            // Searches the record's own variable list.
            return Get880Pair(this.m_varFieldList, vf);
        }

        protected VarField Get880Pair(ArrayList fieldsList, Field vf)
        {
            VarField v880 = null;

            // Null input, an empty tag or a missing list returns null.
            if (vf != null && vf.Tag != null && vf.Tag != "" && fieldsList != null)
            {
                foreach (Field fieldPair in fieldsList)
                {
                    // A pair needs the same linking number and a linking tag equal to the field's
                    // tag. Fields without a linking number never match.
                    if (fieldPair != null && fieldPair.IsVarField && fieldPair.Is880() && fieldPair.LinkingNumber != null && fieldPair.LinkingTag != null
                        && vf.Tag == fieldPair.LinkingTag && vf.LinkingNumber == fieldPair.LinkingNumber)
                    {
                        v880 = (VarField)fieldPair;
                        break;
                    }
                }
            }

            return v880;
        }

        internal override void GetValidationLinkingInfo(ref StringCollection scLinkingInfo)
        {
            if (m_varFieldList != null)
            {
                // A null collection is created; otherwise entries are added to what the caller
                // passed.
                if (scLinkingInfo == null)
                    scLinkingInfo = new StringCollection();

                string lastTag = null;
                string currTag = null;
                int count = 1;

                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    Field field = (Field)m_varFieldList[i];
                    if (field != null)
                    {
                        if (field.Is880())
                        {
                            Subfield sub = ((VarField)field).GetSubfield('6');
                            // Each 880 with a usable subfield 6 adds "tag-n", where n counts how
                            // many 880s in a row have linked to that tag. For example, 245, 245,
                            // 650 gives 245-1, 245-2, 650-1.
                            if (sub != null && sub.Data != null && sub.Data.Length > 5)
                            {
                                // The first three characters of the subfield 6 data are the linked
                                // tag. Data of 5 characters or fewer is skipped.
                                currTag = sub.Data.Substring(0, 3);
                                if (currTag == lastTag)
                                    count++;
                                else
                                    count = 1;

                                scLinkingInfo.Add(currTag + "-" + count.ToString());
                                lastTag = currTag;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True if any field with the tag has a subfield with the code. Every match must be a
        /// VarField.
        /// </summary>
        public bool HasSubfield(string sTag, char chCode)
        {
            bool bHasSubfield = false;

            Field[] fields = this.GetFields(sTag);
            if (fields != null)
            {
                for (int i = 0; i < fields.Length && !bHasSubfield; i++)
                {
                    if (((VarField)fields[i]).GetSubfield(chCode) != null)
                        bHasSubfield = true;
                }
            }

            return bHasSubfield;
        }

        /// <summary>
        /// The seven tags that SetMarcData stores as fixed fields.
        /// </summary>
        protected bool IsFixedField(string sFieldTag)
        {
            bool bResult = false;
            string[] sFieldTags = { "000", "001", "003", "005", "006", "008", "009" };
            foreach (string tag in sFieldTags)
            {
                if (tag == sFieldTag)
                {
                    bResult = true;
                    break;
                }
            }
            return bResult;

        }

        #endregion

        #region Marc Export



        public override string GetExportData()
        {
            string sRecordData = null;

            // Without a record manager or either list, null is returned and nothing changes.
            if (m_RecordManager == null || m_varFieldList == null || m_fixedFieldList == null)
                return sRecordData;

            // Empty fields are removed from the record itself, not only from the export.
            RemoveEmptyFixedFields();
            RemoveEmptyVarFields();

            Field003 fd003 = (Field003)this.GetFirstField("003");
            bool f003nvFlag = false;
            // A missing 003 is added for the export and taken out again at the end.
            if (fd003 == null)
            {
                fd003 = new Field003();
                this.m_fixedFieldList.Add(fd003);
                f003nvFlag = true;
            }

            Field005 fd005 = (Field005)GetFirstField("005");

            bool f005nvFlag = false;
            string bkupFd005 = "";
            DateTime todaytime = DateTime.Now;
            // The 005 value takes the form yyyyMMddHHmmss followed by ".0". "HH" is the 24-hour
            // clock.
            string currtime = todaytime.ToString("yyyyMMddHHmmss") + ".0";
            // A missing 005 gets the current time and is removed later. An existing one has its
            // value saved and replaced until the end.
            if (fd005 == null)
            {
                fd005 = new Field005(currtime);
                this.m_fixedFieldList.Add(fd005);
                f005nvFlag = true;
            }
            else
            {
                bkupFd005 = fd005.ReplacedDate;
                fd005.ReplacedDate = currtime;
            }

            bool v035flag = false;
            VarField v035Field = null;

            bool vf994flag = false;
            VarField fd994 = null;
            if (IsBibRecord())
            {
                fd994 = new VarField("994", "");
                Subfield a = new Subfield('a', "C0");
                fd994.AddSubfield(a);
                Subfield b = new Subfield('b', m_sInstSymbol);
                fd994.AddSubfield(b);
                m_varFieldList.Add(fd994);
                vf994flag = true;

                v035flag = this.AddField035(ref v035Field);
            }


            // Export works on a separate list, so excluding, flipping and stripping fields does
            // not reorder or shrink m_fixedFieldList or m_varFieldList. The field objects
            // are cloned as well, so edits to their data stay out of the record.
            m_exportFieldList = new ArrayList();
            foreach (FixedField exportFixed in this.m_fixedFieldList)
            {
                if (exportFixed != null)
                    m_exportFieldList.Add(exportFixed.Clone());
            }
            foreach (VarField exportVar in this.m_varFieldList)
            {
                if (exportVar != null)
                    m_exportFieldList.Add(exportVar.Clone());
            }

            this.RemoveExportExcludeFields(this.IsBibRecord());

            // Only one script option applies. Export-other-script-only swaps each 880 with its
            // Latin pair first and then strips the 880s, which now hold the Latin text.
            if (m_RecordManager.ExportAllLatinIn880)
            {
                this.Flip880WithRoman();
            }
            else if (m_RecordManager.ExportLatinOnly)
            {
                this.Strip880s();
            }
            else if (m_RecordManager.ExportOtherScriptOnly)
            {
                this.Flip880WithRoman();
                Strip880s();
            }
            this.SortForExport();

            string sLeader = GetLeaderForExport();
            string sDirectory = this.GetDirectoryForExport();

            if (sDirectory != null)
            {
                string sData = this.GetFieldDataForExport();

                if (sLeader != null && sDirectory != null)
                {
                    // Leader positions 12-16 hold the base address of data, which is the leader
                    // length plus the directory length. For example, a 24-character leader plus a
                    // 37-character directory gives 61.
                    sLeader = CatRecordUtil.ReplaceSegment(sLeader, LeaderField.START_BASE_ADDRESS, LeaderField.BASE_ADDRESS_LENGTH, sDirectory.Length + sLeader.Length); //Base address of data (base of data area)
                    // The +1 counts the 0x1D record terminator appended below. When exporting in
                    // Unicode, the length is the UTF-8 byte count rather than the character count,
                    // because multi-byte characters widen the record.
                    int len = sData.Length + 1;
                    if (this.m_bExportInUnicode)
                    {
                        byte[] cleandata = System.Text.Encoding.UTF8.GetBytes(sData);
                        if (cleandata != null)
                            len = cleandata.GetLength(0) + 1;
                    }

                    // Leader positions 0-4 hold the total record length. With a leader of 24, a
                    // directory of 37 and 100 data bytes, the value is 24 + 37 + 101 = 162.
                    sLeader = CatRecordUtil.ReplaceSegment(sLeader, LeaderField.START_RECORD_LENGTH, LeaderField.RECORD_LENGTH_LENGTH, sDirectory.Length + sLeader.Length + len); //Record length
                }

                // The record is leader, then directory (ending in 0x1E), then field data, then the
                // 0x1D record terminator.
                sRecordData = sLeader + sDirectory + sData + "\u001D";
            }

            m_exportFieldList = null;

            // Every field added only for export is taken out again here, and the original 005
            // timestamp is restored, so exporting leaves the record as it was apart from the empty
            // fields removed at the start.
            if (f003nvFlag)
                this.m_fixedFieldList.Remove(fd003);

            if (f005nvFlag)
                this.m_fixedFieldList.Remove(fd005);
            else
                fd005.ReplacedDate = bkupFd005;

            if (vf994flag)
                this.m_varFieldList.Remove(fd994);

            if (v035flag)
                this.m_varFieldList.Remove(v035Field);

            return sRecordData;
        }

        public override void AddFieldsForCWSExport()
        {
            Field003 fd003 = (Field003)GetFirstField("003");

            if (fd003 == null)
            {
                fd003 = new Field003();
                m_fixedFieldList.Add(fd003);
            }
            Field005 fd005 = (Field005)GetFirstField("005");

            DateTime logontime = this.m_RecordManager.OCLCLogonTime;
            string currtime = logontime.ToString("yyyyMMddHHmmss") + ".0";

            if (fd005 == null)
            {
                fd005 = new Field005(currtime);
                m_fixedFieldList.Add(fd005);
            }
            else
            {
                fd005.ReplacedDate = currtime;

            }


            VarField v035Field = null;
            VarField fd994 = null;
            if (IsBibRecord())
            {
                fd994 = new VarField("994", "");
                Subfield a = new Subfield('a', "C0");
                fd994.AddSubfield(a);
                Subfield b = new Subfield('b', m_sInstSymbol);
                fd994.AddSubfield(b);
                m_varFieldList.Add(fd994);

                this.AddField035(ref v035Field);
            }


        }

        /// <summary>
        /// Remove all the fields that are in the exclude export list, if any
        /// </summary>
        /// <param name="bBib">True, if a bibliographic record, false otherwise</param>
        public void RemoveExportExcludeFields(bool bBib)
        {
            int i = 0;
            StringCollection sc = this.BuildExportExcludeList(bBib);
            if (sc != null && sc.Count > 0)
            {
                if (m_exportFieldList != null && m_exportFieldList.Count > 0)
                {
                    Field fld = null;
                    for (i = m_exportFieldList.Count - 1; i >= 0; i--)
                    {
                        fld = (Field)m_exportFieldList[i];
                        if (fld != null)
                        {
                            // An 880 is dropped when the tag it links to is excluded. Both checks
                            // can match the same field, so both removals can happen on one index.
                            if (sc.Contains(fld.Tag))
                                m_exportFieldList.RemoveAt(i);

                            else if (fld.Is880() && sc.Contains(fld.LinkingTag))
                                m_exportFieldList.RemoveAt(i);
                        }
                    }
                }
            }
            // The "<>." placeholder 245 is always dropped from export, even when nothing is
            // excluded.
            this.RemoveDummy245(m_exportFieldList);
        }

        /// <summary>
        /// Build the list of fields to exclude when exporting.  Return the built string collection or null
        /// if no field to exclude specified.
        /// </summary>
        /// <param name="bBib"></param>
        /// <returns></returns>
        internal StringCollection BuildExportExcludeList(bool bBib)
        {
            // Parses the excluded-fields setting, for example "500,650-655", into single
            // three-digit tags. Ranges are expanded, so 650-655 gives six tags. The result is
            // cached in the record manager, so it is parsed only once.
            int i = 0;
            string sStart = "";
            string sEnd = "";
            bool bDash = false;
            StringCollection sc = null;
            string exportFields = null;

            if (bBib)
            {
                exportFields = m_RecordManager.BibExcludedExportFields;
                sc = m_RecordManager.BibExcludedExportList;
            }
            else
            {
                exportFields = m_RecordManager.AuthExcludedExportFields;
                sc = m_RecordManager.AuthExcludedExportList;
            }


            if (sc == null && exportFields != null)
            {

                sc = new StringCollection();

                // The loop runs one step past the end so the last entry is handled. A range or tag
                // is taken only when both of its ends have exactly three digits.
                for (i = 0; i <= exportFields.Length; i++)
                {
                    if (i < exportFields.Length)
                    {
                        if (Char.IsDigit(exportFields[i]))
                        {
                            if (bDash)
                            {
                                sEnd = sEnd + exportFields[i].ToString();
                                sEnd = sEnd.Trim();
                            }
                            else
                            {
                                sStart = sStart + exportFields[i].ToString();
                                sStart = sStart.Trim();
                            }
                        }
                    }

                    if (i != exportFields.Length)
                    {
                        if ((exportFields[i] == ',') || (i == exportFields.Length - 1))
                        {
                            if ((sStart != null) && (sEnd != null))
                            {
                                if (sEnd.Length == 3 && sStart.Length == 3)
                                {
                                    int nStart = Int32.Parse(sStart);
                                    int nEnd = Int32.Parse(sEnd);
                                    string s999 = "";
                                    for (int j = nStart; j <= nEnd; j++)
                                    {
                                        s999 = j.ToString("000");
                                        sc.Add(s999);
                                    }
                                }
                                else if (sEnd.Length == 0 && sStart.Length == 3)
                                {
                                    sc.Add(sStart);
                                }
                                sStart = "";
                                sEnd = "";
                                bDash = false;
                            }
                        }

                        if (exportFields[i] == '-')
                        {
                            bDash = true;
                        }
                    }
                }

                if (bBib)
                    m_RecordManager.BibExcludedExportList = sc;
                else
                    m_RecordManager.AuthExcludedExportList = sc;
            }
            return sc;
        }

        protected void SortForExport()
        {
            FieldComparer newfieldComparer = new FieldComparer();
            if (this.m_exportFieldList != null)
            {
                Field fd = null;
                for (int i = 0; i < m_exportFieldList.Count; i++)
                {
                    fd = (Field)m_exportFieldList[i];
                    if (fd != null)
                    {
                        fd.OrderValue = MarcOrderValue(fd, i, true);
                    }
                }
                m_exportFieldList.Sort(newfieldComparer);
            }

        }

        /// <summary>
        /// This method add a 035 field copied from the tag 019 field (OlinIDs)
        /// </summary>
        internal bool AddField035(ref VarField vf035)
        {
            // Builds a 035 holding the control number with "(OCoLC)" in $a, plus each 019 $a in
            // $z. It is added if there is no 035, or placed before the existing one if that one
            // differs. Returns true if a field was added; vf035 is given the field built, so the
            // caller can take an added one out again.
            bool bNeededEmptyField = false;

            if (m_varFieldList == null)
                return bNeededEmptyField;

            FixedField fd001 = (FixedField)GetFirstField("001");
            if (fd001 != null)
            {
                Subfield sub035 = null;
                string strOclcNumber = fd001.Data;
                Field[] fd019Array = GetFields("019");

                if (strOclcNumber != null && strOclcNumber != "")
                {
                    vf035 = new VarField("035", null, ' ', ' ', false);
                    sub035 = new Subfield('a', m_sOCoLCPrefix + strOclcNumber);
                    vf035.AddSubfield(sub035);

                    if (fd019Array != null)
                    {
                        foreach (Field fd in fd019Array)
                        {
                            Subfield[] sub019Array = ((VarField)fd).GetAllSubfields('a');
                            if (sub019Array != null)
                            {
                                foreach (Subfield sub in sub019Array)
                                {
                                    sub035 = new Subfield('z', m_sOCoLCPrefix + sub.Data);
                                    vf035.AddSubfield(sub035);
                                }
                            }
                        }
                    }

                    VarField fd035 = (VarField)GetFirstField("035");
                    if (fd035 == null)
                    {
                        m_varFieldList.Add(vf035);
                        bNeededEmptyField = true;
                    }
                    else
                    {
                        vf035.FormatFieldData();
                        if (fd035.Data != vf035.Data)
                        {
                            bNeededEmptyField = true;
                            int index = m_varFieldList.IndexOf(fd035);
                            if (index >= 0)
                                m_varFieldList.Insert(index, vf035);
                        }
                    }
                }
            }
            return bNeededEmptyField;
        }

        public override void RemoveNonMarcLanguageCodesForExport()
        {
            if (m_varFieldList != null)
            {
                for (int i = 0; i < m_varFieldList.Count; i++)
                {
                    VarField vf = (VarField)m_varFieldList[i];
                    if (vf != null)
                    {
                        string sLangVal = UtilityLib.Utility.GetScripts(vf.Data, false);
                        vf.SetSubfield6ForExport(sLangVal);
                    }
                }

            }
        }

        protected string GetLeaderForExport()
        {
            string sLeader = null;

            LeaderField fd000 = (LeaderField)GetFirstField("000");
            if (fd000 != null)
            {
                sLeader = fd000.GetFieldDataForExport(this.m_bExportInUnicode);
            }

            return sLeader;
        }

        /// <summary>
        /// Directory entries are built in export order. Any field that cannot be encoded stops the
        /// export with a message, and null is returned. The entry list ends with 0x1E.
        /// </summary>
        protected virtual string GetDirectoryForExport()
        {
            string sDirectory = null;
            StringBuilder sbDirectory = new StringBuilder();
            int currAddrPos = 0;

            if (m_exportFieldList != null)
            {
                bool bSuccessful = true;
                for (int i = 0; i < m_exportFieldList.Count && bSuccessful; i++)
                {
                    Field fd = (Field)m_exportFieldList[i];
                    if (fd != null && fd.Tag != "000")
                    {
                        string sDir = fd.GetDirectoryForExport(ref currAddrPos, this.m_bExportInUnicode);
                        if (sDir != null)
                        {
                            sbDirectory.Append(sDir);
                        }
                        else
                        {
                            string sTemp = Resources.LoadString(Resources.Type.eMessage, "strInvalidCharForExport");
                            if (sTemp == null)
                                sTemp = "Invalid character";
                            else
                                sTemp = String.Format(sTemp, fd.Tag);

                            if (m_RecordManager != null && m_RecordManager.DisplayMessages)
                                MessageBox.Show(sTemp, m_RecordManager.MainAppName);
                            bSuccessful = false;
                        }
                    }
                }
                if (bSuccessful)
                {
                    sbDirectory.Append('\u001E');
                    sDirectory = sbDirectory.ToString();
                }
            }
            return sDirectory;
        }

        protected virtual string GetFieldDataForExport()
        {
            StringBuilder sbData = new StringBuilder();

            if (m_exportFieldList != null)
            {
                foreach (Field fd in m_exportFieldList)
                {
                    if (fd != null && fd.Tag != "000")
                    {
                        string currdata = fd.GetFieldDataForExport(this.m_bExportInUnicode);
                        if (currdata != null)
                        {
                            sbData.Append(currdata);
                        }
                    }
                }
            }

            string sData = sbData.ToString();
            // Fill characters become vertical bars before encoding.
            sData = CatRecordUtil.ReplaceFillCharWithVBar(sData);

            int len = 0;
            if (this.m_bExportInUnicode)
            {
                sData = UtilityLib.Utility.UnicodeToUTF8(sData, ref len);
            }
            else
            {
                sData = UtilityLib.Utility.ExportUnicodeToALA(sData);
            }


            return sData;
        }

        /// <summary>
        /// Swaps the data of each 880 and its Latin pair in the export list, so the non-Latin text
        /// sits under the regular tag.
        /// </summary>
        public override void Flip880WithRoman()
        {
            if (m_exportFieldList != null)
            {
                VarField temp = new VarField();
                for (int i = 0; i < m_exportFieldList.Count; i++)
                {
                    Field fdPair880 = (Field)m_exportFieldList[i];
                    if (fdPair880 != null && fdPair880.Is880())
                    {
                        bool bDone = false;
                        for (int j = 0; j < m_exportFieldList.Count && !bDone; j++)
                        {
                            Field fdRoman = (Field)m_exportFieldList[j];
                            if (fdRoman != null && fdRoman.Tag == fdPair880.LinkingTag && fdRoman.LinkingNumber == fdPair880.LinkingNumber)
                            {
                                ((VarField)fdRoman).CopyData(temp);
                                ((VarField)fdPair880).CopyData(((VarField)fdRoman));
                                temp.CopyData(((VarField)fdPair880));
                                bDone = true;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Removes each 880 and the subfield 6 from its pair. After a removal the index steps back,
        /// except at position 0.
        /// </summary>
        private void Strip880s()
        {
            if (m_exportFieldList != null)
            {
                for (int i = 0; i < m_exportFieldList.Count; i++)
                {
                    Field fdPair880 = (Field)m_exportFieldList[i];
                    if (fdPair880!= null && fdPair880.Is880())
                    {
                        bool bDone = false;
                        for (int j = 0; j < m_exportFieldList.Count && !bDone; j++)
                        {
                            Field fdRoman = (Field)m_exportFieldList[j];
                            if (fdRoman != null && fdRoman.Tag == fdPair880.LinkingTag && fdRoman.LinkingNumber == fdPair880.LinkingNumber)
                            {
                                Subfield sub = ((VarField)fdRoman).GetSubfield('6');
                                ((VarField)fdRoman).RemoveSubfield(sub);
                                bDone = true;
                            }
                        }
                        m_exportFieldList.Remove(fdPair880);
                        if (i > 0)
                            i--;
                    }
                }
            }
        }

        /// <summary>
        /// After the placeholder 245 is dropped, the linking numbers in subfield 6 are given out
        /// again, counting 880s and their pairs separately. Latin 245 links get 0.
        /// </summary>
        private void RemoveDummy245(ArrayList exportFieldList)
        {
            if (exportFieldList != null)
            {
                bool bFound = false;
                foreach (Field field in exportFieldList)
                {
                    if (field != null && field.Tag == "245" && field.Data != null && field.Data.Contains(m_sEmptyField))
                    {
                        exportFieldList.Remove(field);
                        bFound = true;
                        break;
                    }
                }

                if (bFound)
                {
                    int f880ctr = 1;
                    int otherctr = 1;
                    foreach (Field field in m_exportFieldList)
                    {
                        if (field.IsVarField && field.LinkingNumber != null) //only relate to pair
                        {
                            VarField fld = (VarField)field;
                            Subfield sub = fld.GetSubfield('6');
                            if (sub != null)
                            {
                                string tag = fld.LinkingTag;
                                string linkingcharset = fld.LinkingCharSet;
                                fld.RemoveSubfield(sub);
                                if (tag != FIELD_880)
                                    if (tag != "245")
                                        fld.AddSubfield6(otherctr++, tag, linkingcharset);
                                    else
                                        fld.AddSubfield6(0, tag, linkingcharset);

                                else
                                    fld.AddSubfield6(f880ctr++, tag, linkingcharset);

                            }
                        }
                    }
                }
            }
        }
    

        #endregion

        #region Marc Import

        /// <summary>
        /// Set the data from an OCLC record, either from Connexion or an imported file
        /// Set bNewImport to true as the record is new and it will always need to be
        /// saved before doing an adhoc export or add to SR.
        /// </summary>
        /// <param name="abMarcRec"></param>
        public void SetMarcData(byte[] abMarcRec)
        {
            bool bRead = true;
            this.m_bNewImport = true;
            int baseAddrDataAreaMarc = 0;
            int reclenMarc = 0;
            LeaderField fd000Main = (LeaderField)GetFirstField("000");
            if (fd000Main != null)
            {
                reclenMarc = fd000Main.RecordLength;
                baseAddrDataAreaMarc = fd000Main.DataFieldsAddr;
            }
            reclenMarc = Math.Max(0, Math.Min(reclenMarc, abMarcRec.Length));
            if (baseAddrDataAreaMarc < 0 || baseAddrDataAreaMarc > reclenMarc)
                baseAddrDataAreaMarc = reclenMarc;
            // The directory's data offsets count from the base address, so the data area is cut
            // out on its own. The length is clamped to the byte array, and the base address is
            // clamped to the record length, so a header that lies about either still gives an
            // array of zero or more bytes.
            byte[] extractmarcRecData = new byte[reclenMarc - baseAddrDataAreaMarc];
            Array.Copy(abMarcRec, baseAddrDataAreaMarc, extractmarcRecData, 0, extractmarcRecData.Length);

            // The directory starts right after the 24-byte leader and runs until the 0x1E field
            // terminator. Each pass reads one entry and moves the pointer to the next.
            int nDirPos = 24;

            while ((nDirPos < abMarcRec.Length && abMarcRec[nDirPos] != 0x1E) && bRead)
            {
                bRead = m_MarcDirectory.FillInDirectory(abMarcRec, nDirPos);

                if (bRead)
                {
                    string tag = this.m_MarcDirectory.GetFieldTag();
                    int fieldLength = this.m_MarcDirectory.GetFieldLength();
                    int offset = this.m_MarcDirectory.GetDataOffset();
                    byte[] outdata = null;
                    // The field is taken only if its whole span fits inside the data area. A bad
                    // offset or length leaves outdata null, and the field is skipped.
                    if (fieldLength > 0 && offset >= 0 && offset <= extractmarcRecData.Length - fieldLength)
                    {
                        outdata = new byte[fieldLength];
                        Array.Copy(extractmarcRecData, offset, outdata, 0, fieldLength);
                    }

                    // A field that does not end with the 0x1E terminator is dropped rather than
                    // read.
                    if (outdata != null && outdata[fieldLength - 1] == 0x1E)
                    {
                        string sFieldData = "";
                        if (this.RecordManager.ImportInUnicode)
                        {
                            byte[] outbytes = System.Text.Encoding.Convert(Encoding.UTF8, Encoding.Unicode, outdata);
                            if (outbytes != null)
                            {
                                sFieldData = System.Text.Encoding.Unicode.GetString(outbytes, 0, outbytes.Length);
                                // In the Unicode path, each 0x1F byte becomes the editor's
                                // subfield delimiter, so VarField can parse the subfields the same
                                // way as in the non-Unicode path.
                                for (int i = 0; i < sFieldData.Length; i++)
                                    if (sFieldData[i] == '\u001F')
                                    {
                                        sFieldData = sFieldData.Substring(0, i) + VarField.SUBFIELD_DELIMITER.ToString() + sFieldData.Substring(i + 1);
                                    }

                                sFieldData = sFieldData.TrimEnd(new char[] { '\u001E' });
                            }
                        }
                        else
                        {
                            // One char for each byte, so ImportMARCToUnicode sees the MARC-8 codes.
                            Char[] chVal = System.Text.Encoding.GetEncoding(28591).GetChars(outdata, 0, outdata.GetLength(0));
                            if (chVal != null)
                            {
                                sFieldData = new string(chVal);
                                sFieldData = sFieldData.TrimEnd(new char[] { '\u001E' });
                                sFieldData = UtilityLib.Utility.ImportMARCToUnicode(sFieldData);
                            }
                        }

                        // 003 and 009 from an imported record are never kept. GetDataFromEditor
                        // carries these two over from the current record instead.
                        if (tag != "003" && tag != "009")
                        {
                            if (IsFixedField(tag))
                            {
                                FixedField ff = CreateNewFixedField("c" + tag, sFieldData);
                                if (ff != null)
                                {
                                    this.m_fixedFieldList.Add(ff);
                                }
                            }
                            else
                            {
                                VarField vf = CreateNewVarField(tag, sFieldData);
                                if (vf != null)
                                {
                                    VarField vf539 = null;
                                    // A 533 with a 15-character subfield 7 gets split into a
                                    // separate 539 field, which is added right after it.
                                    // Convert539to533 builds the packed form back again.
                                    if (tag == "533")
                                    {
                                        vf539 = this.Convert533to539(ref vf);
                                    }

                                    this.m_varFieldList.Add(vf);
                                    if (vf539 != null)
                                        this.m_varFieldList.Add(vf539);
                                }

                            }
                        }
                    }
                }
                nDirPos = m_MarcDirectory.MovePointer(nDirPos);
            }
        }

        /// <summary>
        /// Subfield 7 has a fixed 15-character layout: 1 + 4 + 4 + 3 + 1 + 1 + 1 characters map to
        /// 539 $a through $g. Blank parts are left out. Subfield 7 is removed from the 533 whatever
        /// its length.
        /// </summary>
        private VarField Convert533to539(ref VarField vf533)
        {
            VarField vf539 = null;

            if (vf533 != null)
            {
                Subfield sub = vf533.GetSubfield('7');
                if (sub != null)
                {
                    string data = sub.Data;
                    if (data.Length == 15)
                    {
                        vf539 = new VarField("539", "", ' ', ' ', false);
                        if (data[0] != ' ')
                        {
                            Subfield sub539 = new Subfield('a', data[0].ToString());
                            vf539.AddSubfield(sub539);
                        }

                        if (data.Substring(1, 4) != "    ")
                        {
                            Subfield sub539 = new Subfield('b', data.Substring(1, 4));
                            vf539.AddSubfield(sub539);
                        }

                        if (data.Substring(5, 4) != "    ")
                        {
                            Subfield sub539 = new Subfield('c', data.Substring(5, 4));
                            vf539.AddSubfield(sub539);
                        }

                        if (data.Substring(9, 3) != "   ")
                        {
                            Subfield sub539 = new Subfield('d', data.Substring(9, 3));
                            vf539.AddSubfield(sub539);
                        }

                        if (data[12] != ' ')
                        {
                            Subfield sub539 = new Subfield('e', data[12].ToString());
                            vf539.AddSubfield(sub539);
                        }

                        if (data[13] != ' ')
                        {
                            Subfield sub539 = new Subfield('f', data[13].ToString());
                            vf539.AddSubfield(sub539);
                        }

                        if (data[14] != ' ')
                        {
                            Subfield sub539 = new Subfield('g', data[14].ToString());
                            vf539.AddSubfield(sub539);
                        }

                        if (vf539.SubfieldCount == 0)
                            vf539 = null;

                    }
                    vf533.RemoveSubfield(sub);
                }
            }
            return vf539;
        }

        /// <summary>
        /// Builds the 15-character 533 subfield 7 back from 539. Short $b and $c are padded with
        /// 'u' and short $d with spaces. Missing $e, $f and $g come from the bibliographic level
        /// and the 008 form.
        /// </summary>
        protected string Convert539to533(VarField fd539)
        {
            string data = "";
            string data533 = "";
            int nIndex = 0;

            if (fd539 != null && fd539.Tag == "539")
            {
                Subfield subA = fd539.GetSubfield('a');
                if (subA != null && subA.Data.Length > 0)
                    data533 = subA.Data[0].ToString();
                else
                    data533 = 'ü'.ToString();

                Subfield subB = fd539.GetSubfield('b');
                if (subB != null && subB.Data != null)
                {
                    data533 = data533 + subB.Data.Substring(0, Math.Min(4, subB.Data.Length));
                    nIndex = 0;
                    for (; nIndex < 4 - subB.Data.Length; nIndex++)
                        data533 = data533 + "u";
                }
                else
                    data533 = data533 + "    ";

                Subfield subC = fd539.GetSubfield('c');
                if (subC != null && subC.Data != null)
                {
                    data533 = data533 + subC.Data.Substring(0, Math.Min(4, subC.Data.Length));
                    nIndex = 0;
                    for (; nIndex < 4 - subC.Data.Length; nIndex++)
                        data533 = data533 + "u";
                }
                else
                    data533 = data533 + "    ";

                Subfield subD = fd539.GetSubfield('d');
                if (subD != null && subD.Data != null)
                {
                    data533 = data533 + subD.Data.Substring(0, Math.Min(3, subD.Data.Length));
                    nIndex = 0;
                    for (; nIndex < 3 - subD.Data.Length; nIndex++)
                        data533 = data533 + " ";
                }
                else
                    data533 = data533 + "xx ";

                Subfield subE = fd539.GetSubfield('e');
                if (subE != null && subE.Data != null && subE.Data.Length > 0)
                    data533 = data533 + subE.Data[0].ToString();
                else
                {
                    char cBlvl = this.GetBibLvl();
                    if (cBlvl == 's' || cBlvl == 'b')
                        data533 = data533 + "u";
                    else
                        data533 = data533 + "n";
                }

                Subfield subF = fd539.GetSubfield('f');
                if (subF != null && subF.Data != null && subF.Data.Length > 0)
                    data533 = data533 + subF.Data[0].ToString();
                else
                {
                    char cBlvl = this.GetBibLvl();
                    if (cBlvl == 's' || cBlvl == 'b')
                        data533 = data533 + "u";
                    else
                        data533 = data533 + " ";
                }

                Subfield subG = fd539.GetSubfield('g');
                if (subG != null && subG.Data != null && subG.Data.Length > 0)
                    data533 = data533 + subG.Data[0].ToString();
                else
                {
                    string cForm = " ";
                    if (this.IsBibRecord() && GetFirstField("008") != null)
                    {
                        char cType = this.GetRecType();
                        switch (cType)
                        {
                            case 'a':
                            case 't':
                                if (GetBibLvl() == 's' && cType == 'a')
                                    cForm = ((Field008Serials)this.GetFirstField("008")).Form;
                                else
                                    cForm = ((Field008Bks)this.GetFirstField("008")).Form;
                                break;

                            case 'c':
                            case 'd':
                                cForm = ((Field008Scores)this.GetFirstField("008")).Form;
                                break;

                            case 'i':
                            case 'j':
                                cForm = ((Field008SoundRecordings)this.GetFirstField("008")).Form;
                                break;

                            case 'b':
                                cForm = ((Field008Serials)this.GetFirstField("008")).Form;
                                break;

                            case 'p':
                                cForm = ((Field008MixedMaterials)this.GetFirstField("008")).Form;
                                break;
                        }
                    }
                    data533 = data533 + cForm;
                }

                if (data533.Length > 0)
                {
                    data = '\u001F'.ToString();
                    data = data + "7" + data533;
                }
            }

            return data;
        }

        public override void FormatRecordForImport()
        {
            string currval = null;

            Field001 fd001 = (Field001)this.GetFirstField("001");
            if (fd001 != null)
            {
                string s = fd001.Data.ToUpper();
                currval = this.GetImportInstCode(s);

                // A 001 with prefix OCM, OCN or ON is kept as a bare number with leading zeros
                // removed. Any prefix other than OCA makes the record a new workform.
                if (currval == "OCM" || currval == "OCN" || currval == "ON")
                {
                    s = s.Substring(currval.Length);
                    s = s.TrimStart(new char[] { '0' });
                    s = s.Trim();
                    fd001.Data = s;
                }
                else if (currval != "OCA")
                {
                    fd001.Data = m_sNew;
                    ConvertImportWorkform();
                }
            }
            else
            {
                fd001 = new Field001Bib(m_sNew);
                ConvertImportWorkform();
            }

            m_sImportValue = currval;
            this.m_bImported = true;
        }

        /// <summary>
        /// Returns the leading run of letters, or null if the value starts with a non-letter.
        /// </summary>
        private string GetImportInstCode(string s001ImportValue)
        {
            string code = null;
            int nIndex = 0;
            string s = s001ImportValue;
            for (int i = 0; i < s.Length; i++)
            {
                if (!Char.IsLetter(s[i]))
                    break;
                nIndex++;
            }
            if (nIndex > 0)
            {
                code = s001ImportValue.Substring(0, nIndex);
            }
            return code;
        }

        /// <summary>
        /// For Unicode imports, each 880's subfield 6 script code is set from the text itself, then
        /// 066 is rebuilt.
        /// </summary>
        internal override void FixForUnicodeImport()
        {
            if (this.RecordManager != null && this.RecordManager.ImportInUnicode)
            {
                Field[] fd880Pairs = this.GetFields(FIELD_880);
                if (fd880Pairs != null)
                {
                    for (int i = 0; i < fd880Pairs.Length; i++)
                    {
                        VarField vf880 = (VarField)fd880Pairs[i];
                        if (vf880 != null)
                        {
                            string scriptcode = UtilityLib.Utility.GetScripts(vf880.Data, false);
                            if (scriptcode != null && scriptcode.Length > 1)
                            {
                                Subfield subLinking = vf880.GetSubfield('6');
                                if (subLinking != null)
                                {
                                    subLinking.LinkingCharSet = scriptcode;
                                }
                            }
                        }
                    }
                }

                this.AddField066();
            }
        }

        #endregion
    }
}
