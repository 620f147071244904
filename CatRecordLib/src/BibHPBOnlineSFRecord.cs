namespace CatRecordLib
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    using DataLib;
    
    using UtilityLib;

    using ConnexionUISchema;

//========================================================
// Bibliographic HPB Online SaveFIle Record
public class BibHPBOnlineSFRecord : BibSFRecord
{
    /// <summary>
    /// Lifetime in days for a save file of a new record. CalcExpireDate adds a literal 28 and does
    /// not read this constant, so changing it alone changes nothing.
    /// </summary>
    private const int BIB_SAVEFILE_EXPIRE_DAYS_NEW      = 28;  // Maximum to live for a save file (new record)
    /// <summary>
    /// Lifetime in days for a save file of an existing record. CalcExpireDate adds a literal 14 and
    /// does not read this constant either.
    /// </summary>
    private const int BIB_SAVEFILE_EXPIRE_DAYS_EXISTING = 14;  // Maximum to live for a save file (existing record)

    /// <summary>
    /// Constructor 
    /// </summary>
    /// <param name="mainWnd">Parent Window</param>
    public BibHPBOnlineSFRecord(Form mainWnd) : 
        base(mainWnd)
    {
        // Runs after the base constructor, so the database id, type and action states set here
        // replace whatever the base class set.
        InitializeRecord();
    }

    /// <summary>
    /// Constructor 
    /// </summary>
    /// <param name="mainWnd">Parent Window</param>
    public BibHPBOnlineSFRecord(Form mainWnd, Utility.RecordMediaType type) : 
        base(mainWnd, type)
    {
        InitializeRecord();
    }

    /// <summary>
    /// Constructor will take the record manager (so that it can have an VELTARIX connection)
    /// </summary>
    /// <param name="mainWnd">Owning Window</param>
    /// <param name="recManager">Record Manager</param>
    /// <param name="type">Enum to pass down for record type (Bibliographic or Authority)</param>
    public BibHPBOnlineSFRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : 
        base(mainWnd, recManager, type)
    {
        InitializeRecord();
    }

    /// <summary>
    /// Is this record a HPB Record?
    /// </summary>
    /// <returns>bool true if HPB, false if not</returns>
    public override bool IsHPBRecord()
    {
        return true;
    }

    /// <summary>funciton to clone a copy of an object of the record
    /// 
    /// </summary>
    /// <returns>object</returns>
    public override object CloneObj()
    {
        // The clone is built with the same window, record manager and media type, so it keeps the
        // manager that CalcExpireDate needs. Copy then carries the field data over.
        BibRecord clone = new BibHPBOnlineSFRecord(this.m_mainWnd, this.m_RecordManager, this.m_MediaType);
        this.Copy(clone);

        return clone;
    }

    /// <summary>
    /// Left empty on purpose, so this save-file record never loads holdings through the base class
    /// path.
    /// </summary>
    protected override void SetHoldings()
    {
    }

    /// <summary>
    /// Make sure the values are setup correctly
    /// </summary>
    private void InitializeRecord()
    {
        // A new record starts with Add and Report Error enabled and the other actions set to NONE.
        // An import later overwrites these from the stored ActionStatus array.
        m_databaseId = Db.Type.ONLINE_HPB_BIB_SF;
        this.m_Type = SharedData.HPB_ONLINE_SF;
        m_AddToHPBStatus = Utility.ActionsStatus.ENABLED;
        m_ProduceStatus = Utility.ActionsStatus.NONE;
        m_UpdateHoldingsStatus = Utility.ActionsStatus.NONE;
        m_SubmitStatus= Utility.ActionsStatus.NONE;
        m_DeleteHoldingsStatus = Utility.ActionsStatus.NONE;
        m_ReportErrorStatus = Utility.ActionsStatus.ENABLED;
    }
    /// <summary>
    /// We got the record from an import, so we need to fill in all the interal FixedField and VarField datastructures
    /// </summary>
    /// <param name="cdfrec">Schema object</param>
    public override void CreateFieldList(CDFRecType1 cdfrec)
	{
        if (cdfrec != null)
        {
            // Int32.Parse throws on a slot that is empty or not numeric, and the exception leaves
            // CreateFieldList before any field list is built.
            if (cdfrec.Admin != null && cdfrec.Admin.SaveFile != null && cdfrec.Admin.SaveFile.Slot != null)
                SavefileNumber = Int32.Parse(cdfrec.Admin.SaveFile.Slot);

            // Every step of the Admin to LocalData chain may be missing, so each one is checked
            // before it is read. If any is null, all status fields keep their current values.
            if (cdfrec.Admin != null && cdfrec.Admin.CORCInfo != null && cdfrec.Admin.CORCInfo.StatusData != null &&
                cdfrec.Admin.CORCInfo.StatusData.LocalData != null)
            {
                if (cdfrec.Admin.CORCInfo.StatusData.LocalData.Status != null)
                {
                    string sStatus = cdfrec.Admin.CORCInfo.StatusData.LocalData.Status.ToLower();
                    // The match ignores case because of ToLower. An unknown status string leaves
                    // m_workflowStatus unchanged rather than resetting it.
                    switch (sStatus)
                    {
                        case "new":
                            m_workflowStatus = Utility.WorkflowStatus.NEW;
                            break;
                        case "in-process":
                            m_workflowStatus = Utility.WorkflowStatus.IN_PROCESS;
                            break;
                        case "in-review":
                            m_workflowStatus = Utility.WorkflowStatus.IN_REVIEW;
                            break;
                        case "completed":
                            m_workflowStatus = Utility.WorkflowStatus.COMPLETE;
                            break;
                        case "needs-da-record":
                            m_workflowStatus = Utility.WorkflowStatus.NEED_DA;
                            break;
                        case "da-record-complete":
                            m_workflowStatus = Utility.WorkflowStatus.DA_COMPLETE;
                            break;
                    }
                }
                if (cdfrec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus != null)
					m_sMyStatus = cdfrec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus;

                if (cdfrec.Admin.CORCInfo.StatusData.LocalData.SourceStatus != null)
                {
                    string sStatus = cdfrec.Admin.CORCInfo.StatusData.LocalData.SourceStatus.ToLower();
                    // Any source status other than derived or workform, including an unknown
                    // value, falls to VELTARIX.
                    switch (sStatus)
                    {
                        case ("derived"):
                            m_sourceStatus = Utility.SourceStatus.DERIVED;
                            break;
                        case ("workform"):
                            m_sourceStatus = Utility.SourceStatus.WORKFORM;
                            break;
                        case ("veltarix"):
                        default:
                            m_sourceStatus = Utility.SourceStatus.VELTARIX;
                            break;
                    }
                }

                // Reading needs at least five entries, one for each action. A shorter array is
                // ignored whole, so no action state is half loaded.
                if (cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus != null &&
                    cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus.Length >= 5)
                {
                    m_AddToHPBStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[0]);

                    m_ExportStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[1]);

                    m_LabelStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[2]);

                    m_ValidateStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[3]);

                    m_ReplaceStatus = StripAndConvertToActionStatus(cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[4]);
                }
                if (cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue != null)
                {
                    // Only the presence of ImportValue sets the imported flag. An empty string
                    // still counts as imported.
                    m_bImported = true;
                    m_sImportValue = cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue;
                }
            }

            FixedField fixedField = null;
            VarField varField;

            // Each import rebuilds all four lists from scratch. m_reserveList and
            // m_reserveNameList are parallel and must stay the same length, because
            // GetSchemaCDFRec1 reads the name at the same index.
            m_fixedFieldList = new ArrayList();
            m_varFieldList = new ArrayList();
            m_reserveList = new ArrayList();
            m_reserveNameList = new ArrayList();
            
            if (cdfrec.Admin != null)
            {
                // Admin is kept as-is in the reserve list, so on save it is written back whole
                // along with any properties this class does not map.
                m_reserveList.Add(cdfrec.Admin);
                m_reserveNameList.Add("Admin");
            }

            // The leader is added before the control fields, so it is normally first in
            // m_fixedFieldList. GetSchemaCDFRec1 relies on this when it subtracts one for the
            // leader.
            if (cdfrec.a != null)
            {
                fixedField = CreateNewLeaderField(cdfrec.a);
                if (fixedField != null)
                    m_fixedFieldList.Add(fixedField);
            }

            // Items may be null when the import has no control fields, and then none are added.
            for (int i = 0; cdfrec.Items != null && i < cdfrec.Items.Length; i++)
            {
                if (cdfrec.Items[i] != null)
                {
                    // Element names carry a one-letter prefix, such as "c001". CreateNewFixedField
                    // strips it, and tags it does not know return null and are dropped.
                    string sFieldTag = cdfrec.ItemsElementName[i].ToString();
                    fixedField = CreateNewFixedField(cdfrec.Items[i], sFieldTag);
                    if (fixedField != null)
                        m_fixedFieldList.Add(fixedField);
                }
            }
            varField = null;
            // v1100, v2001 and v4000 are not turned into VarFields. They are parked in the reserve
            // list untouched and written back after the normal variable fields.
            if (cdfrec.Items1 != null)
            {

                for (int i = 0; i < cdfrec.Items1.Length; i++)
                {
                    if (cdfrec.Items1[i] != null)
                    {
                        string sFieldTag = cdfrec.Items1ElementName[i].ToString();
                        if (sFieldTag == "v1100")
                        {
                            m_reserveList.Add(cdfrec.Items1[i]);
                            m_reserveNameList.Add(sFieldTag);
                        }
                        else if (sFieldTag == "v2001")
                        {
                            m_reserveList.Add(cdfrec.Items1[i]);
                            m_reserveNameList.Add(sFieldTag);
                        }
                        else if (sFieldTag == "v4000")
                        {
                            // We wait to process 4000 fields until all other fields are in
                            // for the save file status's "Any Fields Changed for th 003 and 005" comparison.
                            m_reserveList.Add(cdfrec.Items1[i]);
                            m_reserveNameList.Add(sFieldTag);
                        }
                        else
                        {
                            // The cast assumes every other Items1 entry is a variableFieldType1.
                            // Any other schema type throws InvalidCastException here.
                            varField = CreateNewVarField((variableFieldType1)cdfrec.Items1[i], sFieldTag);
                            if (varField != null)
                                m_varFieldList.Add(varField);
                        }
                    }
                }
            }
            if (cdfrec.Admin != null)
            {
                // A replaced date or time always wins over any imported 005. The two strings are
                // joined as date followed by time, and a null part adds nothing.
                if (cdfrec.Admin.ReplacedDate != null || cdfrec.Admin.ReplacedTime != null)
                {
                    Field005 field005 = (Field005)GetFirstField("005");
                    if (field005 != null)
                    {
                        m_fixedFieldList.Remove(field005);
                    }
                    Field005 field005a = new Field005(cdfrec.Admin.ReplacedDate + cdfrec.Admin.ReplacedTime);
                    m_fixedFieldList.Add(field005a);
                }
                else if ((Field005)GetFirstField("005") == null)
                {
                    if (cdfrec.Admin.UsedDate != null)
                    {
                        Field005 field005 = new Field005(cdfrec.Admin.UsedDate);
                        m_fixedFieldList.Add(field005);
                    }
                    else
                    {
                        Field005 field005 = new Field005("00000000");   // Eight zeros
                        m_fixedFieldList.Add(field005);
                    }
                }
            }

            // Validate that we have a 001 or add one
            Field001 field001 = (Field001)GetFirstField("001");
            if (field001 == null)
            {
                field001 = CreateNewField001();
                if (m_fixedFieldList != null)
                {
                    m_fixedFieldList.Add(field001);
                }
            }
            // Calculate ExpireDate based on the UsedDate field of the Admin node //
            if (cdfrec.Admin != null &&  cdfrec.Admin.UsedDate != null)
            {
                field001 = (Field001)GetFirstField("001");
                if (field001 != null && field001.GetVELTARIXNumber() != null)
                {
                    ExpireDays = CalcExpireDate(cdfrec.Admin.UsedDate, field001.GetVELTARIXNumber());
                }
            }
        }
        return;
    }

    /// <summary>
    /// Strip out the "F: " or "C: " from the send ActionStatus type.  We don't carre about whether or not it was successful.
    /// We want to know that BTW.
    /// </summary>
    /// <param name="sStatus"></param>
    /// <returns></returns>
    private static Utility.ActionsStatus StripAndConvertToActionStatus(string sStatus)
    {
        // If it failed, we are going to treat that as enabled, so the button can be used again
        string sStripped = null;
        // Input is expected to look like "C: C", meaning a label, a colon, a space, then the code.
        // With no colon, IndexOf gives -1 and Substring(1) drops only the first character. A
        // string shorter than the colon plus two throws.
        if (sStatus != null && sStatus.Length > 1)
        {
            int nDivider = sStatus.IndexOf(':');
            // We go two places over mostly cause we are assuming there is a space after the ':'
            sStripped = sStatus.Substring(nDivider + 2);
        }
        // A null or one-character input goes on as null and so becomes ENABLED.
        return StringToActionStatus(sStripped);
    }

    /// <summary>
    /// sUsedDate is in this format: YYYYMMDD and we are going to return 
    /// the number of days remaining from now before the expiration date
    /// 14 days for existing record, 28 days for new.
    /// </summary>
    /// <param name="sUsedDate"></param>
    /// <returns></returns>
    private string CalcExpireDate(string sUsedDate, string sRecordNumber)
    {
        string sRetVal = "";
        int nDaysDiff = 0;
        string sDays; 
        string sDay;

        // The date string must be exactly eight characters. Any other length, or a missing record
        // manager, gives "0 Days". Digits that are not numeric, or an invalid date, throw.
        if (sUsedDate != null && sUsedDate.Length == 8 && m_RecordManager != null)
        {
            // This is the time that VELTARIX took the save file
            DateTime veltarixLogonTime = m_RecordManager.VELTARIXLogonTime;
           
            // OK get the values out of the string //
            string sYr = sUsedDate.Substring(0, 4);
            // The logon time of day is grafted onto the used date, so the difference below counts
            // whole days only. For example, a used date of 20240101 plus 28 days, checked on
            // 20240120 at the same time, gives 9 days, and the 5 ms buffer keeps it from rounding
            // down to 8.
            string sMon = sUsedDate.Substring(4, 2);
            string sDay1 = sUsedDate.Substring(6);
            int nYr = Int32.Parse(sYr);
            int nMon = Int32.Parse(sMon);
            int nDay = Int32.Parse(sDay1);
            // Instantiate a date object 
            DateTime usedDate = new DateTime(nYr, nMon, nDay, veltarixLogonTime.Hour, veltarixLogonTime.Minute,
                veltarixLogonTime.Second, veltarixLogonTime.Millisecond);

            // Add just a few milliseconds to the time for a buffer
            usedDate = usedDate.AddMilliseconds(5);

            DateTime expireDate;
            // A real record number means an existing record with 14 days. An empty number or the
            // "new" marker means a new record with 28 days. sRecordNumber must not be null.
            if (! sRecordNumber.Trim().Equals("") && ! sRecordNumber.Trim().Equals(MarcRecord.m_sNew))
            {
                expireDate = usedDate.AddDays(BIB_SAVEFILE_EXPIRE_DAYS_EXISTING);  
            }
            else
            {
                expireDate = usedDate.AddDays(BIB_SAVEFILE_EXPIRE_DAYS_NEW);
            }
            // TimeSpan.Days truncates toward zero, so a date that has expired gives zero or a
            // negative number, which is clamped to 0 below.
            nDaysDiff = expireDate.Subtract(veltarixLogonTime).Days;
        }
        sDays = Resources.LoadString(Resources.Type.eMessage, "strDays", "Days");
        sDay = Resources.LoadString(Resources.Type.eMessage, "strDay", "Day");
        nDaysDiff = Math.Max(nDaysDiff, 0);
        // The singular label is used only for exactly one day. Zero uses the plural.
        if (nDaysDiff == 1)
        {
            sRetVal = nDaysDiff.ToString() + " " + sDay;
        }
        else
        {
            sRetVal = nDaysDiff.ToString() + " " + sDays;
        }

        return sRetVal;
    }

    /// <summary>
    /// Convert a string from data to a status
    /// </summary>
    /// <param name="sStatus">XML String coming out of the data</param>
    /// <returns>Status value</returns>
    private static Utility.ActionsStatus StringToActionStatus(string sStatus)
    {
        // Translate
        // I have made it default to enabled.   
        Utility.ActionsStatus status = Utility.ActionsStatus.ENABLED;
        // Only C, F and R are recognised. Null, empty or anything else becomes ENABLED, so a
        // failed or unknown action can be used again.
        switch (sStatus)
        {
            case "C":
                status = Utility.ActionsStatus.COMPLETE;
                break;
            case "F":
                status = Utility.ActionsStatus.FAILED;
                break;
            case "R":
                status = Utility.ActionsStatus.RUNNING;
                break;
        }
        return status;
    }
    /// <summary>
    /// Function to create a new Fixed Field Type (Constructor is like doing the datamap from the schema obj to the record)
    /// </summary>
    /// <param name="field">Schema Object</param>
    /// <returns>Fixed Field Type</returns>
    public FixedField CreateNewFixedField(controlFieldType1 field, string sFieldTag)
    {
        FixedField fixedFieldType = null;
        if (field != null && sFieldTag != null && sFieldTag.Length > 0)
        {
            // The tag keeps its "c" prefix, such as "c008". Tags not listed, for example "007",
            // return null and the caller drops them.
            switch (sFieldTag.Substring(1)) // skip 'c' at beginning
            {
                case "001":
					fixedFieldType = new Field001Bib(field);
                    break;
                case "003":
                    fixedFieldType = new Field003(field);
                    break;
                case "005":
                    fixedFieldType = new Field005(field);
                    break;
                case "006":
                    fixedFieldType = new Field006(field);
                    break;
                case "008":
                    // When the media type is unset, it is fixed to BOOK as a side effect, and that
                    // stays in effect for later fields and for clones.
                    if (m_MediaType == Utility.RecordMediaType.NONE)
                    {
                        m_MediaType = Utility.RecordMediaType.BOOK;
                    }
                    switch (m_MediaType)
                    {
                        case Utility.RecordMediaType.COMPUTER:
                            fixedFieldType = new Field008ComputerFiles(field);
                            break;
                        case Utility.RecordMediaType.MAP:
                            fixedFieldType = new Field008Maps(field);
                            break;
                        case Utility.RecordMediaType.MIXEDMATERIALS:
                            fixedFieldType = new Field008MixedMaterials(field);
                            break;
                        case Utility.RecordMediaType.SCORE:
                            fixedFieldType = new Field008Scores(field);
                            break;
                        case Utility.RecordMediaType.SCRIPT:
                            fixedFieldType = new Field008SoundRecordings(field);
                            break;
                        case Utility.RecordMediaType.SERIAL:
                            fixedFieldType = new Field008Serials(field);
                            break;
                        case Utility.RecordMediaType.VISUAL:
                            fixedFieldType = new Field008VisualMaterials(field);
                            break;
                        default:
                            fixedFieldType = new Field008Bks(field);
                            break;
                    }
                    break;
                case "009":
                    fixedFieldType = new Field009(field);
                    break;
            }
        }
        return fixedFieldType;
    }

	/// <summary>
	/// Create leader
	/// </summary>
	/// <param name="field"></param>
	/// <returns></returns>
	public LeaderField CreateNewLeaderField(leaderFieldType1 field)
	{
		return new BibLeaderField(field);
	}

    /// <summary>
    /// Function to create a new Fixed Field Type (Constructor is like doing the datamap from the schema obj to the record)
    /// </summary>
    /// <param name="field">Schema Object</param>
    /// <returns>Fixed Field Type</returns>
    public VarField CreateNewVarField(variableFieldType1 field, string sFieldTag)
    {
        VarField varField = null;
        if (field != null && sFieldTag != null && sFieldTag.Length > 0)
        {
            // Local fields of the form "v3nnn" keep the three digits after "v3", with every '0'
            // replaced by '∎'.
            if (sFieldTag.Length == 5 && sFieldTag.StartsWith("v3")) // Local Fields
            {
                string occNo = sFieldTag.Substring(2).Replace('0', CatRecordUtil.FILL_CHARACTER);
                varField = new VarField(field, occNo);
            }
            else
            {
                // Only 007 and 010 get special subclasses. Any other tag becomes a plain VarField
                // with the "v" removed.
                switch (sFieldTag.Substring(1)) // skip 'v' at the beginning
                {
                    case "007":
                        varField = new Field007(field);
                        break;
                    case "010": 
                        varField = new Field010Bib(field);
                        break;
                    // You might have to add more subclass here if we really need to have 
                    // special treatment for some field types, please add here.
                    default:
                        // we want to create regular variable field type
                        varField = new VarField(field, sFieldTag.Substring(1)); // skip 'v'
                        break;
                }
            }
        }
        return varField;
    }
    
    /// <summary>
    /// Called before we go to save the record, meaning we are going to write the internal record fields
    /// out to the schema object.
    /// </summary>
    /// <returns>Schema Object</returns>
    protected override CDFRecType1 GetSchemaCDFRec1()
    {
        // Create CDFRecType, attach fields from the field lists 
        // and copy the admin properties into the admin node
        CDFRecType1 cdfrec = new CDFRecType1();
        
        // The count assumes exactly one leader sits in the list. If there is no leader, the array
        // is one too small and the last control field would overflow the index.
        if (m_fixedFieldList != null && m_fixedFieldList.Count > 1) // Not count the leader field (000)
        {
            int nCount = m_fixedFieldList.Count - 1;

            // If they new a new record, we don't have a 001
            Field001 field001 = (Field001) GetFirstField("001");
            if (field001 != null)
            {
                // A 001 that is new or empty is left out of the array size and skipped in the loop
                // below. The two checks must stay the same or the array length goes wrong.
                if (field001.Data == MarcRecord.m_sNew || field001.Data == "")
                {
                    nCount--;
                }
            }
            if (nCount > 0)
            {
                cdfrec.Items = new controlFieldType1[nCount];
                cdfrec.ItemsElementName = new ItemsChoiceType5[nCount];

                int nCurrField = 0;
                foreach (FixedField field in m_fixedFieldList)
                {
                    if (field != null)
                    {
                        // The leader is written to cdfrec.a, not to Items, with fill characters
                        // turned into vertical bars.
                        if (field.Tag == "000")  // Don't save the Leader because we dont' need it now
                        {
                            // Translate first
                            leaderFieldType1 leaderField = new leaderFieldType1();
							leaderField.Value = CatRecordUtil.ReplaceFillCharWithVBar(field.Data);
                            cdfrec.a = leaderField;
                        }
                        else if (field.Tag == "001" &&
                            (field.Data == MarcRecord.m_sNew || field.Data == ""))
                        {
						}
						else
						{
                            cdfrec.Items[nCurrField] = new controlFieldType1();
							cdfrec.Items[nCurrField].Value = CatRecordUtil.ReplaceFillCharWithVBar(field.Data);
							cdfrec.ItemsElementName[nCurrField] =
                                CatRecordScriptUtil.NameToItemsChoiceType5("c" + field.Tag);
                            nCurrField++;
						}
                    }
                }
            }
        }
        int reservedCount = 0;
        if (m_reserveList != null)
        {
            // See how many reserved elements we have
            foreach (object reserveItem in m_reserveList)
            {
                if (reserveItem != null)
                {
                    Type resType = reserveItem.GetType();
                    // Only variableFieldType1 and v1100 entries take slots in Items1. Admin is
                    // counted out because it goes to cdfrec.Admin.
                    if (resType == (new variableFieldType1()).GetType() ||
                        resType == (new v1100FieldType1()).GetType())
                    {
                        // Add one to countdown
                        reservedCount++;
                    }
                }       
            }
        }

        int count = 0;
        int nVarFieldCount = 0;
        
        if (m_varFieldList != null)
        {
            nVarFieldCount = m_varFieldList.Count;
        }

        cdfrec.Items1 = null;
        cdfrec.Items1ElementName = null;

        int schemaVarArraySize = nVarFieldCount + reservedCount;
        if (schemaVarArraySize > 0)
        {
            cdfrec.Items1 = new object[schemaVarArraySize];
            cdfrec.Items1ElementName = new Items1ChoiceType1[schemaVarArraySize];

            // Do the Var fields first because some of the reserve fields go after them
            for (int n = 0; n < nVarFieldCount && cdfrec != null; n++)
            {
                VarField varField = (VarField)m_varFieldList[n];
                if (varField != null)
                {
                    try
                    {
                        variableFieldType1 varSchemaField = varField.GetVariableFieldType1();
                        ((object[])(cdfrec.Items1))[count] = varSchemaField;
                        cdfrec.Items1ElementName[count] =
                            CatRecordScriptUtil.NameToItems1ChoiceType1("v" + varField.Tag);
                        count++;
                    }
                    catch (Exception e)
                    {
                        // The original exception is replaced by a plain Exception with the tag
                        // added, so its type and stack trace are lost.
                        throw new Exception(e.Message + " " + varField.Tag);
                    }
                }
            }

            // Time to add the special fields that they require data be in
            if (cdfrec != null && m_reserveList != null)
            {
                for (int n = 0; n < m_reserveList.Count; n++)
                {
                    object varSchema = m_reserveList[n];
                    if (varSchema != null)
                    {
                        Type varType = varSchema.GetType();
                        if (varType == (new v1100FieldType1()).GetType())
                        {
                            // This node is required.  See Pg. 53 of CORC Web 2.00 Guidlines so we stick it in the array
                            // near the end
                            v1100FieldType1 v1100 = (v1100FieldType1)varSchema;
                            cdfrec.Items1[count] = v1100;
                            cdfrec.Items1ElementName[count] = Items1ChoiceType1.v1100;
                            count++;
                        }
                        else if (varType == (new variableFieldType1()).GetType())
                        {
                            // This one could goes with the other cortable varfields
                            String tagName = (string)m_reserveNameList[n];
                            // The stored name, such as "v4000", chooses the schema element, so the
                            // reserve name list must stay in step with the reserve list.
                            cdfrec.Items1ElementName[count] = CatRecordScriptUtil.NameToItems1ChoiceType1(tagName);
                            cdfrec.Items1[count] = (variableFieldType1)varSchema;
                            count++;
                        }
                        else if (varType == (new AdminType1()).GetType())
                        {
                            // Admin 
                            cdfrec.Admin = (AdminType1)varSchema;
                        }

                    } // if varSchema != null
                }  // for (int n = 0; n < m_reserveList.Count; n++)
            }  // if (cdfrec != null && m_reserveList != null)
        }

        // Admin, SaveFile, CORCInfo, StatusData and LocalData are created when they are missing,
        // so the save always writes a full status path.
        if (cdfrec != null)
        {
            if (cdfrec.Admin == null)
            {
                cdfrec.Admin = new AdminType1();
            }
            if (cdfrec.Admin.SaveFile == null)
            {
                cdfrec.Admin.SaveFile = new SaveFileType1();
            }

            // No save key, go ahead and put one down
            if (cdfrec.Admin.SaveFile.SaveKey == null || cdfrec.Admin.SaveFile.SaveKey == "")
            {
                // Set a save key using their symbol and save file number
                cdfrec.Admin.SaveFile.SaveKey = m_sInstSymbol + ":" + SavefileNumber;
            }

            // Load up the save file number
            cdfrec.Admin.SaveFile.Slot = SavefileNumber.ToString();

            // Load up master locked
            cdfrec.Admin.SaveFile.MasterLocked = this.Locked.ToString();

            if (cdfrec.Admin.CORCInfo == null)
            {
                cdfrec.Admin.CORCInfo = new CORCInfoType1();
            }
            if (cdfrec.Admin.CORCInfo.StatusData == null)
            {
                cdfrec.Admin.CORCInfo.StatusData = new StatusDataType1();
            }
            if (cdfrec.Admin.CORCInfo.StatusData.LocalData == null)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData = new LocalDataType1();
            }

            // This means we have an import of this record
            if (NewImport)
            {
                // An import is written back as an in-process record with comm-style status, or as
                // new for a workform, so the next save sees that it is not new.
                cdfrec.Admin.CORCInfo.StatusData.LocalData.CompSourceStatus = m_sInstSymbol + ":" + MarcRecord.m_sImported;
                cdfrec.Admin.CORCInfo.StatusData.LocalData.SourceStatus = ((sourceStatus)sourceStatus.Item2).ToString();
                cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue = ImportValue;
                // The status is whatever we put on the tag 
                // and it acts like a CORC record (comm status), so
                // that when you save it, it can see we were not new.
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

            // Each action is written to its fixed slot: 0 Add, 1 Export, 2 Label, 3 Validate, 4
            // Replace. This is the same order that CreateFieldList reads back.
            if (cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus == null)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus = new string[5];
            }
            int asSize = cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus.Length;
            if (asSize > 0)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[0] =
                    ActionStatusToEnhancedString(m_AddToHPBStatus, "strAdd", false);
            }
            if (asSize > 1)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[1] =
                    ActionStatusToEnhancedString(m_ExportStatus, "strExport", false);
            }
            if (asSize > 2)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[2] =
                    ActionStatusToEnhancedString(m_LabelStatus, "strLabel", false);
            }
            if (asSize > 3)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[3] =
                    ActionStatusToEnhancedString(m_ValidateStatus, "strValidate", false);
            }
            if (asSize > 4)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[4] =
                    ActionStatusToEnhancedString(m_ReplaceStatus, "strReplace", false);
            }

            // CompActionStatus uses the same five slots, with the third argument set to true.
            if (cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus == null)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus = new string[5];
            }
            int aCompsSize = cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus.Length;
            if (aCompsSize > 0)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[0] =
                    ActionStatusToEnhancedString(m_AddToHPBStatus, "strAdd", true);
            }
            if (aCompsSize > 1)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[1] =
                    ActionStatusToEnhancedString(m_ExportStatus, "strExport", true);
            }
            if (aCompsSize > 2)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[2] =
                    ActionStatusToEnhancedString(m_LabelStatus, "strLabel", true);
            }
            if (aCompsSize > 3)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[3] =
                    ActionStatusToEnhancedString(m_ValidateStatus, "strValidate", true);
            }
            if (aCompsSize > 4)
            {
                cdfrec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[4] =
                    ActionStatusToEnhancedString(m_ReplaceStatus, "strReplace", true);
            }
            // The time is filled in whenever a replaced date has none, so that a later import
            // joins date and time into a complete 005.
            if (cdfrec.Admin != null && 
                cdfrec.Admin.ReplacedDate != null &&
                cdfrec.Admin.ReplacedTime == null)
            {
                cdfrec.Admin.ReplacedTime = "000000.0";
            }
        }
        return cdfrec;
    }
}
}
