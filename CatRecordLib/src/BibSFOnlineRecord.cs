/*
 * Converts a bibliographic savefile record between the serialized schema object (CDFRecType1) and
 * the in-memory fixed-field, variable-field and reserve lists inherited from the base record.
 * CreateFieldList reads the schema object: it parses slot, workflow, source, action and review
 * statuses, builds the field lists and computes the expiry display text. GetSchemaCDFRec1 does the
 * reverse. It writes the lists back, adds the reserved entries kept aside during parsing, and
 * fills in admin defaults. The reserve list and the reserve name list are parallel, so index i of
 * one names entry i of the other. AddHoldingsInfo refreshes only the holdings counters from a
 * schema object.
 */
using System;
using System.Text;
using System.Windows.Forms;

using ConnexionUISchema;

using DataLib;

using UtilityLib;

namespace CatRecordLib
{
    /// <summary>
    /// Bibliographic Online Savefile record class
    /// </summary>
    public class BibSFOnlineRecord : BibSFRecord
    {
        /// <summary>
        /// Days a savefile copy of a record with no real record number (blank or the "new" marker)
        /// stays available, counted from its used date in CalcExpireDate.
        /// </summary>
        private const int BIB_SAVEFILE_EXPIRE_DAYS_NEW = 28;
        /// <summary>
        /// Days a savefile copy of a record that already has a record number stays available;
        /// CalcExpireDate uses this when the 001 number is neither blank nor the "new" marker.
        /// </summary>
        private const int BIB_SAVEFILE_EXPIRE_DAYS_EXISTING = 14;

        #region Constructor

        /// <summary>
        /// Each constructor passes its arguments to the base class and then tags the record with
        /// the online bib savefile database id, which BibSFRecord.Equals compares.
        /// </summary>
        public BibSFOnlineRecord(Form mainWnd)
            : base(mainWnd)
        {
            m_databaseId = Db.Type.OnlineBibSavefile;
        }

        public BibSFOnlineRecord(Form mainWnd, Utility.RecordMediaType type)
            : base(mainWnd, type)
        {
            m_databaseId = Db.Type.OnlineBibSavefile;
        }

        public BibSFOnlineRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
            : base(mainWnd, recManager, type)
        {
            m_databaseId = Db.Type.OnlineBibSavefile;
        }

        #endregion


        #region Methods

        /// <summary>
        /// Builds a new instance with the same window, record manager and media type, then lets
        /// Copy move this record's state onto it.
        /// </summary>
        public override object CloneObj()
        {
            BibRecord rec = new BibSFOnlineRecord(m_mainWnd, m_RecordManager, m_MediaType);
            Copy(rec);
            return rec;
        }

        /// <summary>
        /// Applies the holdings information of the schema serialization object to the record.
        /// </summary>
        /// <param name="cdfrec">an object containing the record.</param>
        public override void AddHoldingsInfo(CDFRecType1 cdfrec)
        {
            // Nothing changes unless both Admin and SaveFile are present.
            if (cdfrec.Admin != null && cdfrec.Admin.SaveFile != null)
            {
                // Only "Y" sets the local holdings indicator; any other value leaves it as it was,
                // so it is never cleared here.
                if (cdfrec.Admin.SaveFile.LHRHeldFlag == "Y")
                {
                    LocalHoldingsIndicator = true;
                }

                // Held is taken only when the serializer marks the flag as present, so an absent
                // flag keeps the current value.
                if (cdfrec.Admin.SaveFile.HeldFlagSpecified)
                {
                    Held = cdfrec.Admin.SaveFile.HeldFlag;
                }

                // Institution-record counters are reset to zero on every refresh; this class never
                // reads them from the schema object.
                HasIRs = false;
                TotalIRCount = 0;
                LibIRCount = 0;
                // Convert.ToInt32 gives 0 for a null string but throws FormatException for
                // non-numeric text.
                HoldingsCount = Convert.ToInt32(cdfrec.Admin.SaveFile.HoldCount);
                SetHoldings();
            }
        }

        /// <summary>
        /// Creates a new record using the .NET XML serialization schema object.
        /// </summary>
        /// <param name="cdfrec">an object containing a new record.</param>
        public override void CreateFieldList(CDFRecType1 cdfrec)
        {
            // A null schema object leaves the record untouched. Otherwise the field lists are
            // rebuilt from scratch, so any earlier fields are discarded.
            if (cdfrec != null)
            {
                if (cdfrec.Admin != null && cdfrec.Admin.SaveFile != null)
                {
                    if (cdfrec.Admin.SaveFile.Slot != null)
                    {
                        // Int32.Parse throws on a non-numeric slot; a null slot keeps the current
                        // savefile number.
                        SavefileNumber = Int32.Parse(cdfrec.Admin.SaveFile.Slot);
                    }
                }

                if (cdfrec.Admin != null && cdfrec.Admin.CORCInfo != null && cdfrec.Admin.CORCInfo.StatusData != null && cdfrec.Admin.CORCInfo.StatusData.LocalData != null)
                {
                    if (cdfrec.Admin.CORCInfo.StatusData.LocalData.Status != null)
                    {
                        // Statuses are compared in lower case. A value outside the listed cases
                        // leaves m_workflowStatus as it was.
                        string statusVal = cdfrec.Admin.CORCInfo.StatusData.LocalData.Status.ToLower();
                        switch (statusVal)
                        {
                            case "new":
                                m_workflowStatus = Utility.WorkflowStatus.EnumNew;
                                break;
                            case "in-process":
                                m_workflowStatus = Utility.WorkflowStatus.EnumInProcess;
                                break;
                            case "in-review":
                                m_workflowStatus = Utility.WorkflowStatus.EnumInReview;
                                break;
                            case "completed":
                                m_workflowStatus = Utility.WorkflowStatus.EnumCompleted;
                                break;
                            case "needs-da-record":
                                m_workflowStatus = Utility.WorkflowStatus.EnumNeedsDARecord;
                                break;
                            case "da-record-complete":
                                m_workflowStatus = Utility.WorkflowStatus.EnumDARecordComplete;
                                break;
                        }
                    }

                    // The composite "my status" string is stored as given, with no parsing.
                    if (cdfrec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus != null)
                    {
                        m_sMyStatus = cdfrec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus;
                    }

                    if (cdfrec.Admin.CORCInfo.StatusData.LocalData.SourceStatus != null)
                    {
                        // Same lower-case matching as the workflow status; unknown source statuses
                        // keep the current value.
                        switch (cdfrec.Admin.CORCInfo.StatusData.LocalData.SourceStatus.ToLower())
                        {
                            case "derived":
                                m_sourceStatus = Utility.SourceStatus.EnumDerived;
                                break;
                            case "extracted":
                                m_sourceStatus = Utility.SourceStatus.EnumExtracted;
                                break;
                            case "imported":
                                m_sourceStatus = Utility.SourceStatus.EnumImported;
                                break;
                            case "workform":
                                m_sourceStatus = Utility.SourceStatus.EnumWorkform;
                                break;
                            case "veltarix":
                                m_sourceStatus = Utility.SourceStatus.EnumVELTARIX;
                                break;
                        }
                    }

                    // Six entries are needed. Their order (delete holdings, export, label,
                    // produce, update holdings, validate) is the order GetSchemaCDFRec1 writes
                    // them back in, so the two methods must change together.
                    if (cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus != null && cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus.Length >= 6)
                    {
                        m_DeleteHoldingsStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[0]);
                        m_ExportStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[1]);
                        m_LabelStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[2]);
                        m_ProduceStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[3]);
                        m_UpdateHoldingsStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[4]);
                        m_ValidateStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[5]);
                    }

                    // Any non-null import value, even an empty one, marks the record as imported.
                    if (cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue != null)
                    {
                        m_bImported  = true;
                        m_sImportValue = cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue;
                    }

                    if (cdfrec.Admin.CORCInfo.StatusData.LocalData.GeneralReviewStatus != null)
                    {
                        // Review status starts at None and becomes Submitted only for "submitted",
                        // in any case.
                        ReviewStatus = Utility.ReviewStatus.EnumNone;
                        if (cdfrec.Admin.CORCInfo.StatusData.LocalData.GeneralReviewStatus.ToLower() == "submitted")
                        {
                            ReviewStatus = Utility.ReviewStatus.EnumSubmitted;
                        }

                        // Joins the reviewing institutions with semicolons; for example ["A", "B",
                        // "C"] becomes "A;B;C".
                        StringBuilder sb = new StringBuilder(cdfrec.Admin.CORCInfo.ReviewingInstitution[0]);
                        for (int i = 1; i < cdfrec.Admin.CORCInfo.ReviewingInstitution.GetLength(0); ++i)
                        {
                            sb.Append(";");
                            sb.Append(cdfrec.Admin.CORCInfo.ReviewingInstitution[i]);
                        }

                        SubmittedInsts = sb.ToString();
                    }
                }

                if (cdfrec.Admin != null && cdfrec.Admin.SaveFile != null)
                {
                    // Unlike AddHoldingsInfo, Held is assigned here without checking
                    // HeldFlagSpecified.
                    Held = cdfrec.Admin.SaveFile.HeldFlag;

                    if (cdfrec.Admin.SaveFile.HoldCount != null)
                    {
                        // A null HoldCount keeps the current holdings count; non-numeric text
                        // makes Int32.Parse throw.
                        HoldingsCount = Int32.Parse(cdfrec.Admin.SaveFile.HoldCount);
                    }

                    HasIRs = false;
                    TotalIRCount = 0;
                    LibIRCount = 0;
                }

                FixedField newFld = null;

	            // The reserve lists hold schema objects that are not edited as fields but must be
	            // written back unchanged by GetSchemaCDFRec1.
	            m_fixedFieldList = new System.Collections.ArrayList();
	            m_varFieldList = new System.Collections.ArrayList();
                m_reserveList = new System.Collections.ArrayList();
                m_reserveNameList = new System.Collections.ArrayList();

                if (cdfrec.Admin != null)
                {
                    // Admin is kept whole under the name "Admin" so GetSchemaCDFRec1 can restore
                    // it into the outgoing record.
                    m_reserveList.Add(cdfrec.Admin);
                    m_reserveNameList.Add("Admin");
                }

                if (cdfrec.a != null)
                {
                    // The leader goes into the fixed-field list first; GetSchemaCDFRec1 later
                    // recognizes it by tag "000".
                    newFld = CreateNewLeaderField(cdfrec.a);
                    if (newFld != null)
                    {
                        m_fixedFieldList.Add(newFld);
                    }
                }

                // Items is null when the record has no control fields, and then none are added.
                // ItemsElementName runs in parallel and supplies the tag of each item.
                for (int i = 0; cdfrec.Items != null && i < cdfrec.Items.Length; ++i)
                {
                    // Null items are skipped. Tags that CreateNewFixedField does not know give
                    // null and are dropped as well.
                    if (cdfrec.Items[i] != null)
                    {
                        string tagName = cdfrec.ItemsElementName[i].ToString();
                        newFld = CreateNewFixedField(cdfrec.Items[i], tagName);
                        if (newFld != null)
                        {
                            m_fixedFieldList.Add(newFld);
                        }
                    }
                }

                VarField newVar = null;
                if (cdfrec.Items1 != null)
                {
                    for (int i = 0; i < cdfrec.Items1.Length; ++i)
                    {
                        if (cdfrec.Items1[i] != null)
                        {
                            string tagName = cdfrec.Items1ElementName[i].ToString();

                            // These three tags are parked in the reserve lists with their names
                            // instead of becoming editable variable fields.
                            if (tagName == "v1100" || tagName == "v2001" || tagName == "v4000")
                            {
                                m_reserveList.Add(cdfrec.Items1[i]);
                                m_reserveNameList.Add(tagName);
                            }
                            else
                            {
                                // Items1 entries other than the three reserved tags are cast to
                                // variableFieldType1; any other runtime type makes the cast throw.
                                newVar = CreateNewVarField((variableFieldType1)cdfrec.Items1[i], tagName);
                                if (newVar != null)
                                {
                                    m_varFieldList.Add(newVar);
                                }
                            }
                        }
                    }
                }

                if (cdfrec.Admin != null)
                {
                    // When either replaced part is present, any parsed 005 is replaced by one
                    // built from the replaced date followed by the replaced time. A null part adds
                    // nothing to the concatenation.
                    if (cdfrec.Admin.ReplacedDate != null || cdfrec.Admin.ReplacedTime != null)
                    {
                        Field005 fld005 = (Field005)GetFirstField("005");
                        if (fld005 != null)
                        {
                            m_fixedFieldList.Remove(fld005);
                        }
                        fld005 = new Field005(cdfrec.Admin.ReplacedDate + cdfrec.Admin.ReplacedTime);
                        m_fixedFieldList.Add(fld005);
                    }
                    else
                    {
                        // Without replaced values, a parsed 005 is kept. A missing one is built
                        // from UsedDate, or from "00000000" when that is null too.
                        Field005 fld005 = (Field005)GetFirstField("005");
                        if (fld005 == null)
                        {
                            if (cdfrec.Admin.UsedDate != null)
                            {
                                fld005 = new Field005(cdfrec.Admin.UsedDate);
                                m_fixedFieldList.Add(fld005);
                            }
                            else
                            {
                                fld005 = new Field005("00000000");
                                m_fixedFieldList.Add(fld005);
                            }
                        }
                    }
                }


                // Each record ends with an 001; CreateNewField001 supplies one when the data had
                // none.
                Field001 fld001 = (Field001)GetFirstField("001");

                if (fld001 == null)
                {
                    fld001 = CreateNewField001();
                    if (m_fixedFieldList != null)
                    {
                        m_fixedFieldList.Add(fld001);
                    }
                }

                // The expiry text is computed only when there is a used date and the 001 yields a
                // record number; otherwise ExpireDays keeps its current value.
                if (cdfrec.Admin != null && cdfrec.Admin.UsedDate != null)
                {
                    fld001 = (Field001)GetFirstField("001");

                    if (fld001 != null && fld001.GetVELTARIXNumber() != null)
                    {
                        ExpireDays = CalcExpireDate(cdfrec.Admin.UsedDate, fld001.GetVELTARIXNumber());
                    }
                }
            }
        }

        /// <summary>
        /// Drops everything up to the first colon plus one more character. For example "ABC: C" has
        /// its colon at 3, so Substring(5) gives "C". Without a colon, IndexOf gives -1 and only
        /// the first character is dropped. Null or one-character input becomes null, which maps to
        /// EnumNone.
        /// </summary>
        private static Utility.ActionsStatus StripAndConvertToActionStatus(string sStatus)
        {
            string statusWOInst = null;
            if (sStatus != null && sStatus.Length > 1)
            {
                int i = sStatus.IndexOf(':');
                statusWOInst = sStatus.Substring(i + 2 );
            }

            return StringToActionStatus(statusWOInst);
        }

        /// <summary>
        /// Returns display text such as "4 Days", not a date. It needs an 8-character yyyyMMdd used
        /// date and a record manager; otherwise the count stays 0 and "0 Days" is returned.
        /// </summary>
        private string CalcExpireDate(string sUsedDate, string sRecordNumber)
        {
            string sDisplay = "";
            int nExpires = 0;
            if (sUsedDate != null && sUsedDate.Length == 8 && m_RecordManager != null)
            {
                DateTime logonDate = m_RecordManager.VELTARIXLogonTime;
                string sYear = sUsedDate.Substring(0, 4);
                string sMonth = sUsedDate.Substring(4, 2);
                string sDay = sUsedDate.Substring(6);

                // Int32.Parse throws on non-digits, and the DateTime constructor throws for an
                // impossible month or day.
                int nYear = Int32.Parse(sYear);
                int nMonth = Int32.Parse(sMonth);
                int nDay = Int32.Parse(sDay);

                // The used date takes the logon time of day so the subtraction below counts whole
                // days cleanly.
                DateTime dateUsed = new DateTime(nYear, nMonth, nDay, logonDate.Hour, logonDate.Minute, 
                    logonDate.Second, logonDate.Millisecond);

                //add millisceonds as a buffer, as logon/validate records often have 000.1 for Replaced Time (last mod).
                dateUsed = dateUsed.AddMilliseconds(5);

                DateTime dateExpires;
                // A blank number or the "new" marker means the record has none yet and gets the
                // longer period. Callers pass a non-null number.
                if (sRecordNumber.Trim() != "" && sRecordNumber.Trim() != MarcRecord.m_sNew)
                {
                    dateExpires = dateUsed.AddDays(BIB_SAVEFILE_EXPIRE_DAYS_EXISTING);
                }
                else
                {
                    dateExpires = dateUsed.AddDays(BIB_SAVEFILE_EXPIRE_DAYS_NEW);
                }

                // TimeSpan.Days truncates. For example, a used date 10 days before logon on an
                // existing record gives 14 days plus 5 ms minus 10 days, which is 4.
                nExpires = dateExpires.Subtract(logonDate).Days;
            }

            string sDaysStr = Resources.LoadString(Resources.Type.eMessage, "strDays", "Days");
            string sDayStr = Resources.LoadString(Resources.Type.eMessage, "strDay", "Day");

            // Expired records show 0 rather than a negative count. Exactly 1 uses the singular
            // word.
            nExpires = Math.Max(nExpires, 0);
            if (nExpires == 1)
            {
                sDisplay = nExpires.ToString() + " " + sDayStr;
            }
            else
            {
                sDisplay = nExpires.ToString() + " " + sDaysStr;
            }

            return sDisplay;
        }

        /// <summary>
        /// Maps the single-letter codes C, F and R. Any other value, including null, gives
        /// EnumNone.
        /// </summary>
        private static Utility.ActionsStatus StringToActionStatus(string sStatus) 
        {
            Utility.ActionsStatus actionStatus = Utility.ActionsStatus.EnumNone;
            switch (sStatus)
            {
                case "C":
                    actionStatus = Utility.ActionsStatus.EnumComplete;
                    break;
                case "F":
                    actionStatus = Utility.ActionsStatus.EnumFailed;
                    break;
                case "R":
                    actionStatus = Utility.ActionsStatus.EnumReady;
                    break;
            }

            return actionStatus;
        }

        /// <summary>
        /// Creates a fixed field object of derived type given the schema serialization object.
        /// </summary>
        /// <param name="field">the schema serialization fixed field object</param>
        /// <param name="sFieldTag">the fixed field tag name</param>
        public FixedField CreateNewFixedField(controlFieldType1 field, string sFieldTag)
        {
            // The schema tag carries a one-letter prefix that is dropped before matching; for
            // example "c008" becomes "008". Tags outside the listed cases, a null field and an
            // empty tag all give null.
            FixedField newFld = null;
            if (field != null)
            {
                if (sFieldTag != null && sFieldTag.Length > 0)
                {
                    switch (sFieldTag.Substring(1))
                    {
                        case "001":
                            newFld = new Field001Bib(field);
                            break;
                        case "003":
                            newFld = new Field003(field);
                            break;
                        case "005":
                            newFld = new Field005(field);
                            break;
                        case "006":
                            newFld = new Field006(field);
                            break;
                        case "008":

                            // Side effect: a record with no media type is set to Books here, and
                            // that choice persists on the record.
                            if (m_MediaType == Utility.RecordMediaType.EnumNone)
                            {
                                m_MediaType = Utility.RecordMediaType.EnumBooks;
                            }

                            switch (m_MediaType)
                            {
                                case Utility.RecordMediaType.EnumComputerFiles:
                                    newFld = new Field008ComputerFiles(field);
                                    break;
                                case Utility.RecordMediaType.EnumMaps:
                                    newFld = new Field008Maps(field);
                                    break;
                                case Utility.RecordMediaType.EnumMixedMaterials:
                                    newFld = new Field008MixedMaterials(field);
                                    break;
                                case Utility.RecordMediaType.EnumMusic:
                                    newFld = new Field008SoundRecordings(field);
                                    break;
                                case Utility.RecordMediaType.EnumScores:
                                    newFld = new Field008Scores(field);
                                    break;
                                case Utility.RecordMediaType.EnumSerials:
                                    newFld = new Field008Serials(field);
                                    break;
                                case Utility.RecordMediaType.EnumVisualMaterials:
                                    newFld = new Field008VisualMaterials(field);
                                    break;

                                default:
                                    newFld = new Field008Bks(field);
                                    break;
                            }
                            break;

                        case "009":
                            newFld = new Field009(field);
                            break;
                        default:
                            newFld = null;
                            break;
                    }
                }
            }

            return newFld;
        }

        /// <summary>
        /// Creates a leader field object given the schema serialization leader field XML object
        /// </summary>
        /// <param name="field">the schema serialization leader field object</param>
        public LeaderField CreateNewLeaderField(leaderFieldType1 field)
        {
            // Always wraps the schema leader in a BibLeaderField, whatever the record's media
            // type.
            return new BibLeaderField(field);
        }

        /// <summary>
        /// Creates a variable field object given the schema serialization variable field XML object and the field tag.
        /// </summary>
        /// <param name="field">the schema serialization variable field XML object</param>
        /// <param name="sFieldTag">the field tag</param>
        public VarField CreateNewVarField(variableFieldType1 field, string sFieldTag)
        {
            // Returns null for a null field or an empty tag. Every other tag produces a field,
            // either generic or type-specific.
            VarField newFld = null;
            if (field != null)
            {
                if (sFieldTag != null && sFieldTag.Length > 0)
                {
                    // For example "v3100" gives "100", and each '0' becomes the fill character, so
                    // the sub-tag is "1" followed by two fill characters.
                    if (sFieldTag.Length == 5 && sFieldTag.StartsWith("v3"))
                    {
                        //Info tag.  Substitute the display character for 0
                        string sSubTag = sFieldTag.Substring(2).Replace('0'.ToString(), CatRecordUtil.FILL_CHARACTER.ToString());
                        newFld = new VarField(field, sSubTag);
                    }
                    else
                    {
                        // Drops the "v" prefix; for example "v245" becomes "245". Only 007 and 010
                        // get dedicated classes.
                        string sSubTag = sFieldTag.Substring(1);

                        switch (sSubTag)
                        {
                            case "007":
                                {
                                    newFld = new Field007(field); 
                                    break;
                                }
                            case "010":
                                {
                                    newFld = new Field010Bib(field);
                                    break;
                                }
                            default:
                                {
                                    newFld = new VarField(field, sSubTag);
                                    break;
                                }
                        }
                    }
                }
            }

            return newFld;
        }

        /// <summary>
        /// Gets the .NET corporate schema serialization object.
        /// </summary>
        /// <returns>The .NET corporate schema serialization structure object.</returns>
        protected override CDFRecType1 GetSchemaCDFRec1()
        {
            // Rebuilds a fresh schema object from the field lists and reserve lists; it reverses
            // CreateFieldList, and the admin section is then completed with defaults.
            CDFRecType1 cdfrec = new CDFRecType1();

            if (m_fixedFieldList != null)
            {
                if (m_fixedFieldList.Count > 1)
                {
                    // One slot is subtracted for the leader, which goes to cdfrec.a instead. For
                    // example, leader, 001 "new" and 008 give Count 3 and iLen 2. The placeholder
                    // 001 drops that to 1, which leaves one slot for 008. With one field or none,
                    // nothing here is written.
                    int iLen = m_fixedFieldList.Count - 1;
                    Field001 fld001 = (Field001)GetFirstField("001");
                    if (fld001 != null)
                    {
                        if (fld001.Data == MarcRecord.m_sNew || fld001.Data == "") //new record with no 001
                        {
                            --iLen;
                        }
                    }

                    if (iLen > 0)
                    {
                        cdfrec.Items = new controlFieldType1[iLen];
                        cdfrec.ItemsElementName = new ItemsChoiceType5[iLen];
                        int nFixedFldCount = 0;

                        foreach (FixedField newFld in m_fixedFieldList)
                        {
                            if (newFld != null)
                            {
                                if (newFld.Tag == "000")
                                {
                                    leaderFieldType1 leaderFld = new leaderFieldType1();
                                    // Fill characters are converted back with
                                    // ReplaceFillCharWithVBar before serialization.
                                    leaderFld.Value = CatRecordUtil.ReplaceFillCharWithVBar(newFld.Data);
                                    cdfrec.a = leaderFld;
                                }
                                //Only add if not new record or new record with 001
                                else if (newFld.Tag != "001" || (newFld.Data != MarcRecord.m_sNew && newFld.Data != ""))
                                {
                                    cdfrec.Items[nFixedFldCount] = new controlFieldType1();
                                    cdfrec.Items[nFixedFldCount].Value = CatRecordUtil.ReplaceFillCharWithVBar(newFld.Data);

                                    // The "c" prefix restores the schema name that
                                    // CreateNewFixedField strips.
                                    cdfrec.ItemsElementName[nFixedFldCount] = CatRecordScriptUtil.NameToItemsChoiceType5("c" + newFld.Tag);
                                    ++nFixedFldCount;
                                }
                            }
                        }
                    }
                }
            }

            //tally the reserved variable fields.
            int reserveCount = 0;
            // Only reserved variable fields and v1100 entries take Items1 slots; Admin is restored
            // separately into cdfrec.Admin. Types are matched exactly, so subclasses would not be
            // counted.
            if (m_reserveList != null)
            {
                foreach (object oReserve in m_reserveList)
                {
                    if (oReserve != null)
                    {
                        Type oType = oReserve.GetType();
                        if (oType == new variableFieldType1().GetType() || oType == new v1100FieldType1().GetType())
                        {
                            ++reserveCount;
                        }
                    }
                }
            }


            int nFldCount = 0;
            int varFldCount = 0;
            if (m_varFieldList != null)
            {
                varFldCount = m_varFieldList.Count;
            }

            cdfrec.Items1 = null;
            cdfrec.Items1ElementName = null;

            // Items1 holds the editable variable fields first, then the reserved entries in the
            // order they were parsed.
            int arrLen = varFldCount + reserveCount;
            if (arrLen > 0)
            {
                cdfrec.Items1 = new object[arrLen];
                cdfrec.Items1ElementName = new Items1ChoiceType1[arrLen];


                int nCount;

                for (nCount = 0; nCount < varFldCount && cdfrec != null; ++nCount)
                {
                    VarField newVar = (VarField)m_varFieldList[nCount];
                    if (newVar != null)
                    {
                        try
                        {
                            variableFieldType1 varFld = newVar.GetVariableFieldType1();
                            cdfrec.Items1[nFldCount] = varFld;
                            cdfrec.Items1ElementName[nFldCount] = CatRecordScriptUtil.NameToItems1ChoiceType1("v" + newVar.Tag);
                            ++nFldCount;
                        }
                        catch (Exception fae)
                        {
                            // The rethrown exception carries only the original message with the
                            // failing field's tag appended.
                            throw new Exception(fae.Message + " " + newVar.Tag);
                        }
                    }
                }

                if (cdfrec != null && m_reserveList != null)
                {
                    for (int i = 0; i < m_reserveList.Count; ++i)
                    {
                        object oReserve = m_reserveList[i];
                        if (oReserve != null)
                        {
                            Type oType = (Type)oReserve.GetType();
                            if (oType == new v1100FieldType1().GetType())
                            {
                                v1100FieldType1 fld1100 = (v1100FieldType1)oReserve;
                                cdfrec.Items1[nFldCount] = fld1100;
                                cdfrec.Items1ElementName[nFldCount] = Items1ChoiceType1.v1100;
                                ++nFldCount;
                            }
                            else if (oType == new variableFieldType1().GetType())
                            {
                                // The parallel name list supplies the tag, such as "v2001" or
                                // "v4000", because variableFieldType1 does not carry one.
                                String sFldName = (String)m_reserveNameList[i];
                                cdfrec.Items1ElementName[nFldCount] = CatRecordScriptUtil.NameToItems1ChoiceType1(sFldName);
                                cdfrec.Items1[nFldCount] = (variableFieldType1)oReserve;
                                ++nFldCount;
                            }
                            else if (oType == new AdminType1().GetType())
                            {
                                cdfrec.Admin = (AdminType1)oReserve;
                            }
                        }
                    }
                }
            }

            // Admin, SaveFile, CORCInfo, StatusData and LocalData are created when missing so the
            // assignments below never meet a null.
            if (cdfrec != null)
            {
                //make sure admin, savefile and CORCInfo are defined.
                if (cdfrec.Admin == null)
                {
                    cdfrec.Admin = new AdminType1();
                }

                if (cdfrec.Admin.SaveFile == null)
                {
                    cdfrec.Admin.SaveFile = new SaveFileType1();
                }

                if (cdfrec.Admin.SaveFile.SaveKey == null || cdfrec.Admin.SaveFile.SaveKey == "")
                {
                    // For example, institution symbol "ABC" and slot 12 give "ABC:12". An existing
                    // non-empty key is kept.
                    cdfrec.Admin.SaveFile.SaveKey = m_sInstSymbol + ":" + SavefileNumber.ToString();
                }

                // Slot and master-lock state always reflect the current record, overwriting any
                // values carried over in Admin.
                cdfrec.Admin.SaveFile.Slot = SavefileNumber.ToString();
                cdfrec.Admin.SaveFile.MasterLocked = Locked.ToString();

                if (cdfrec.Admin.CORCInfo == null)
                {
                    cdfrec.Admin.CORCInfo = new CORCInfoType1();
                }

                // yes, this is bogus, but that's what the schema says.
                if (cdfrec.Admin.CORCInfo.StatusData == null)
                {
                    cdfrec.Admin.CORCInfo.StatusData = new StatusDataType1();
                }

                if (cdfrec.Admin.CORCInfo.StatusData.LocalData == null)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData = new LocalDataType1();
                }

                // A newly imported record gets imported source status plus workflow status New for
                // workforms, or In Process otherwise. Composite values are prefixed with the
                // institution symbol and a colon.
                if (NewImport)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompSourceStatus = m_sInstSymbol + ":" + MarcRecord.m_sImported;
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.SourceStatus = sourceStatus.imported.ToString();
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue = ImportValue;
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus = MyStatus;
                    if (IsWorkform())
                    {
                        cdfrec.Admin.CORCInfo.StatusData.LocalData.Status = MarcRecord.m_sNewStatus;
                        cdfrec.Admin.CORCInfo.StatusData.LocalData.CompStatus = m_sInstSymbol + ":" + MarcRecord.m_sNewStatus;
                    }
                    else
                    {
                        cdfrec.Admin.CORCInfo.StatusData.LocalData.Status = MarcRecord.m_sInProcess;
                        cdfrec.Admin.CORCInfo.StatusData.LocalData.CompStatus = m_sInstSymbol + ":" + MarcRecord.m_sInProcess;
                    }

                    cdfrec.Admin.CORCInfo.PrismDateReplaced = GetTodayDate();
                }

                if (cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus == null)
                {
                    // A missing array gets six entries. An existing array is filled only up to its
                    // length, and entries beyond six are left untouched.
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus = new string[6];
                }
                int actionStatusLen = cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus.Length;
                if (actionStatusLen > 0)
                {
                    // Indexes 0 to 5 follow the same order CreateFieldList reads them in; the
                    // final argument is false here and true for CompActionStatus.
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[0] = ActionStatusToEnhancedString(m_DeleteHoldingsStatus, "strDeleteHoldings", false);
                }

                if (actionStatusLen > 1)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[1] = ActionStatusToEnhancedString(m_ExportStatus, "strExport", false);
                }

                if (actionStatusLen > 2)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[2] = ActionStatusToEnhancedString(m_LabelStatus, "strLabel", false);
                }

                if (actionStatusLen > 3)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[3] = ActionStatusToEnhancedString(m_ProduceStatus, "strProduce", false);
                }

                if (actionStatusLen > 4)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[4] = ActionStatusToEnhancedString(m_UpdateHoldingsStatus, "strUpdateHoldings", false);
                }

                if (actionStatusLen > 5)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[5] = ActionStatusToEnhancedString(m_ValidateStatus, "strValidate", false);
                }

                if (cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus == null)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus = new string[6];
                }

                int compActionStatusLen = cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus.Length;
                if (compActionStatusLen > 0)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[0] = ActionStatusToEnhancedString(m_DeleteHoldingsStatus, "strDeleteHoldings", true);
                }

                if (compActionStatusLen > 1)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[1] = ActionStatusToEnhancedString(m_ExportStatus, "strExport", true);
                }

                if (compActionStatusLen > 2)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[2] = ActionStatusToEnhancedString(m_LabelStatus, "strLabel", true);
                }

                if (compActionStatusLen > 3)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[3] = ActionStatusToEnhancedString(m_ProduceStatus, "strProduce", true);
                }

                if (compActionStatusLen > 4)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[4] = ActionStatusToEnhancedString(m_UpdateHoldingsStatus, "strUpdateHoldings", true);
                }

                if (compActionStatusLen > 5)
                {
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[5] = ActionStatusToEnhancedString(m_ValidateStatus, "strValidate", true);
                }

                // A replaced date without a time gets a zero time so the pair stays complete.
                if (cdfrec.Admin != null && cdfrec.Admin.ReplacedDate != null && cdfrec.Admin.ReplacedTime == null)
                {
                    cdfrec.Admin.ReplacedTime = "000000.0";
                }
            }

            return cdfrec;
        }

        #endregion
    }
}
