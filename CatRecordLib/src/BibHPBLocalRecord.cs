/*
 * Builds a local-file HPB bibliographic record and converts its in-memory fields into a CDFRecType
 * schema object. Most constructors set fixed action statuses through InitializeRecord. The
 * constructor that takes a CatRecord instead takes its add-to-HPB status from that record, and
 * CloneObj depends on the InitializeRecord path before it copies. GetSchemaCDFRec reads the
 * inherited fixed-field list, variable-field list and reserve list in that order. It fills the
 * leader, control fields, variable fields and Admin block, and the Admin status arrays report the
 * action statuses set here.
 */
namespace CatRecordLib
{
    using ConnexionUISchema;
    using DataLib;
    using MacroEventLib;
    using System;
    using UtilityLib;

    /// <summary>
    /// Declares no fields of its own; every m_ member used below is inherited. It overrides
    /// identification, holdings, cloning and CDF building.
    /// </summary>
    public class BibHPBLocalRecord : BibSFLocalRecord
    {
        public BibHPBLocalRecord(System.Windows.Forms.Form mainWnd)
            : base(mainWnd)
        {
            // InitializeRecord runs after the base constructor, so the database id, type and
            // action statuses set there replace whatever the base assigned.
            InitializeRecord();
        }

        public BibHPBLocalRecord(System.Windows.Forms.Form mainWnd, Utility.RecordMediaType type)
            : base(mainWnd, type)
        {
            InitializeRecord();
        }

        public BibHPBLocalRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
            : base(mainWnd, recManager, type)
        {
            InitializeRecord();
        }

        /// <summary>
        /// Unlike the other constructors, this one skips InitializeRecord. Only the database id and
        /// record type are forced, the add-to-HPB status comes from rec, and produce, holdings,
        /// submit, delete and report-error statuses keep what the base constructor set.
        /// </summary>
        public BibHPBLocalRecord(System.Windows.Forms.Form mainWnd, CatRecord rec)
            : base(mainWnd, rec)
        {
            m_databaseId = Db.Type.WorldCatHPB;
            m_Type = LocalFileBase.Type.Bibliographic;
            m_AddToHPBStatus = rec.AddToHPBStatus;
        }

        public override object CloneObj()
        {
            // The constructor runs InitializeRecord, so the clone starts with the default HPB
            // statuses, and any status that Copy does not write keeps those defaults rather than
            // this record's values.
            BibRecord b = new BibHPBLocalRecord(m_mainWnd, m_RecordManager, m_MediaType);

            // deep copy
            Copy(b);

            return b;
        }

        /// <summary>
        /// Check if it's an HPB record.
        /// 
        /// </summary>
        /// <returns>
        /// true - It's an HPB record.
        /// false - Not an HPB record.
        /// </returns>
        public override bool IsHPBRecord()
        {
            return true;
        }

        //
        // The Holdings data is pulled from an VELTARIX Service, link.
        // For HPB track #, missing holdings text won't warn the user.
        //
        protected override void SetHoldings()
        {
            // HPB track #, we don't warn the user if we can't get the holdings data
        }

        /// <summary>
        /// Adding to HPB is the one action enabled here; produce, holdings update, submit, holdings
        /// delete and error reporting are marked illegal. Export, label, validate and replace are
        /// not touched, so they keep their base values.
        /// </summary>
        private void InitializeRecord()
        {
            m_databaseId = Db.Type.WorldCatHPB;
            m_Type = LocalFileBase.Type.Bibliographic;
            m_AddToHPBStatus = Utility.ActionsStatus.OkToDo;
            m_ProduceStatus = Utility.ActionsStatus.IllegalToDo;
            m_UpdateHoldingsStatus = Utility.ActionsStatus.IllegalToDo;
            m_SubmitStatus = Utility.ActionsStatus.IllegalToDo;
            m_DeleteHoldingsStatus = Utility.ActionsStatus.IllegalToDo;
            m_ReportErrorStatus = Utility.ActionsStatus.IllegalToDo;
        }

        /// <summary>
        /// Works in three passes: control fields from m_fixedFieldList, then variable fields
        /// followed by reserve-list entries in Items1, then the Admin block with status arrays and
        /// replaced date. Returns null when a non-null variable field fails the WorldCat tag check;
        /// a conversion failure throws instead.
        /// </summary>
        public override CDFRecType GetSchemaCDFRec()
        {
            CDFRecType schemaRec = new CDFRecType();

            // Stays null unless the fixed-field list has more than one entry; the Admin step
            // copies replaced date and time from it only when it is set.
            Field005 f005 = null;

            //
            // Control Fields
            // Local leader and fixed fields (000-009)
            //
            if (m_fixedFieldList != null && m_fixedFieldList.Count > 1)	// Fixed fields should have atleast 2 fields - 000 and 005
            {
                // Counts the control-field slots as all fixed fields minus the leader, then drops
                // 005 and a placeholder 001. Example: leader, 001 holding m_sNew, 005 and 008 give
                // 4 - 1 - 1 - 1 = 1 slot, filled by 008. The count assumes exactly one 000 and at
                // most one 005.
                int iList = m_fixedFieldList.Count - 1; // -1 for leader

                f005 = (Field005)GetFirstField("005");
                if (f005 != null)
                    iList--;

                // Field 001 shouldn't be in CDF record if boiler plate 
                // record is populated
                Field001 f001 = (Field001)GetFirstField("001");
                if (f001 != null)
                {
                    // 001 is skipped in the loop below when its data is m_sNew or empty, so its
                    // slot is removed here to keep the array size matched to what the loop writes.
                    if (f001.Data == m_sNew || f001.Data == "")
                        iList--;
                }

                // With no slots left, Items and ItemsElementName stay unset and the leader is not
                // written either, because the leader assignment sits inside this block's loop.
                if (iList > 0)
                {
                    schemaRec.Items = new controlFieldType[iList];
                    schemaRec.ItemsElementName = new ItemsChoiceType2[iList];

                    // Leader
                    int iControlField = 0;
                    foreach (FixedField fixedField in m_fixedFieldList)
                    {
                        if (fixedField != null)
                        {
                            if (fixedField.Tag == "000")
                            {
                                leaderFieldType leader = new leaderFieldType();

                                if (fixedField.Data != null)
                                {   // Indicators are a kind of place holder so we can't replace it yet
                                    // Fill characters become vertical bars here, as they do for
                                    // every control field below; a null leader becomes an empty
                                    // string instead.
                                    leader.Value = CatRecordUtil.ReplaceFillCharWithVBar(fixedField.Data);
                                }
                                else
                                {
                                    leader.Value = "";
                                }

                                schemaRec.a = leader;
                            }
                            else if (fixedField.Tag != "005")
                            {
                                // Field 001 shouldn't be in CDF record if boiler plate 
                                // record is populated
                                if (!(fixedField.Tag == "001" && (fixedField.Data == m_sNew || fixedField.Data == "")))
                                {
                                    // The bounds checks keep a list that breaks the slot count,
                                    // such as one with no 000 leader, from indexing past the
                                    // arrays; fields beyond the counted slots are then dropped.
                                    if (iControlField < schemaRec.Items.GetLength(0))
                                    {
                                        schemaRec.Items[iControlField] = new controlFieldType();
                                        schemaRec.Items[iControlField].Value = CatRecordUtil.ReplaceFillCharWithVBar(fixedField.Data);

                                        // Field 008 needs todays date
                                        if (fixedField.Tag == "008")
                                        {
                                            // Today's date is stamped only when 001 is missing,
                                            // empty or m_sNew; an 001 with real data keeps the
                                            // stored 008 date.
                                            if (f001 == null || f001.Data == m_sNew || f001.Data == "") // if jacket second time not through here
                                            {
                                                // Value format is the date concatenated with the rest of the 008 field.
                                                string sValue = GetTodayDate();
                                                if (sValue != null)
                                                {
                                                    // just want yymmdd
                                                    sValue = sValue.Substring(sValue.Length - 6);
                                                }

                                                // Replaces the first six characters of the 008 value
                                                // with the date; the 008 value must be at least six
                                                // characters long or Substring throws.
                                                schemaRec.Items[iControlField].Value = sValue + schemaRec.Items[iControlField].Value.Substring(6);
                                            }
                                        }
                                    }

                                    if (iControlField < schemaRec.ItemsElementName.GetLength(0))
                                    {
                                        // Element names are the tag prefixed with c, so 008
                                        // becomes c008, mapped through NameToItemsChoiceType2.
                                        schemaRec.ItemsElementName[iControlField] = CatRecordScriptUtil.NameToItemsChoiceType2("c" + fixedField.Tag);
                                    }

                                    // Advances even when a bounds check skipped the write, so each
                                    // qualifying field uses up one slot.
                                    iControlField++;
                                }
                            }
                        }
                    }
                }
            }

            //
            // Variable fields and reserved type fields
            //
            int iReserveList = 0;
            // Only variableFieldType and v1100FieldType entries take Items1 slots. Admin entries
            // go to schemaRec.Admin and entries of any other type are ignored, so neither is
            // counted.
            if (m_reserveList != null)
            {
                foreach (object obj in m_reserveList)
                {
                    if (obj != null)
                    {
                        Type objType = obj.GetType();
                        // Matches the exact runtime type, so subclasses of these types are neither
                        // counted here nor loaded below.
                        if (objType == (new variableFieldType()).GetType() ||
                            objType == (new v1100FieldType()).GetType())
                        {
                            iReserveList++;
                        }
                    }
                }
            }

            int iArray = 0;
            int iVarFields = 0;
            if (m_varFieldList != null)
            {
                iVarFields = m_varFieldList.Count;
            }
            // Items1 holds the variable fields first, then the counted reserve entries; for
            // example, 12 variable fields and 2 reserve entries give 14 slots. Null variable-field
            // entries do not advance iArray, so trailing slots can stay null.
            int iItems1 = iVarFields + iReserveList;

            // With no variable fields and no counted reserve entries this block is skipped. Admin
            // entries in the reserve list are then not read, and the Admin step below starts from
            // a new AdminType.
            if (iItems1 > 0)
            {
                // Variable fields (010-999)
                schemaRec.Items1 = new object[iItems1];

                schemaRec.Items1ElementName = new Items1ChoiceType[iItems1];

                // Varaible fields - load the array 
                for (int iVf = 0; iVf < iVarFields && schemaRec != null; iVf++)
                {
                    // The loop condition stops once an invalid field sets schemaRec to null, so
                    // later fields are neither checked nor reported.
                    VarField varFld = (VarField)m_varFieldList[iVf];
                    if (varFld != null)
                    {
                        // The tag is checked with a v prefix, so 245 is checked as v245, and the
                        // same prefixed name supplies the Items1ChoiceType.
                        if (CatRecordScriptUtil.IsValidWorldCatVarField("v" + varFld.Tag))
                        {
                            try
                            {
                                variableFieldType xmlVarFld = varFld.GetVariableFieldType();
                                schemaRec.Items1[iArray] = xmlVarFld;
                                schemaRec.Items1ElementName[iArray] = CatRecordScriptUtil.NameToItems1ChoiceType("v" + varFld.Tag);
                                iArray++;
                            }
                            catch (Exception e)
                            {
                                // Drops the partial record and throws a new Exception whose
                                // message ends with the failing tag.
                                schemaRec = null;
                                throw new Exception(e.Message + " " + varFld.Tag);
                            }
                        }
                        else
                        {
                            // If the field is invalid, it will tell the user, but not add the field to the CDF.
                            // The user will then be able to view the exception screen to view all the failures 
                            // for the record.
                            //
                            string msg = Resources.LoadString(Resources.Type.eMessage, "strInvalidField", "Invalid field");
                            // The loaded text is used as a format string with the tag as its first
                            // argument.
                            msg = string.Format(msg, varFld.Tag);

                            // By not checking RecordManager myne record were getting this error message
                            if (m_RecordManager != null && m_RecordManager.DisplayMessages)
                                System.Windows.Forms.MessageBox.Show(msg, m_RecordManager.MainAppName);

                            // Setting schemaRec to null ends the loop, skips the reserve and Admin
                            // steps, and makes the method return null, whether or not a message
                            // was shown.
                            schemaRec = null;
                        }
                    }
                }

                // Reserve List - load the array
                if (schemaRec != null && m_reserveList != null)
                {
                    // Reserve entries continue filling Items1 from iArray, after the variable
                    // fields. AdminType is assigned directly and AdminType1 is converted with
                    // ConvertAdminType; a later Admin entry replaces an earlier one.
                    foreach (object obj in m_reserveList)
                    {
                        if (obj != null)
                        {
                            Type objType = obj.GetType();
                            if (objType == typeof(v1100FieldType))
                            {
                                v1100FieldType schema1100Sub = (v1100FieldType)obj;
                                schemaRec.Items1[iArray] = schema1100Sub;
                                schemaRec.Items1ElementName[iArray] = Items1ChoiceType.v1100;
                                iArray++;
                            }
                            else if (objType == typeof(variableFieldType))
                            {
                                variableFieldType variableField = (variableFieldType)obj;
                                schemaRec.Items1[iArray] = variableField;
                                schemaRec.Items1ElementName[iArray] = Items1ChoiceType.variableField;
                                iArray++;
                            }
                            else if (objType == typeof(AdminType))
                            {
                                schemaRec.Admin = (AdminType)obj;
                            }
                            else if (objType == typeof(AdminType1))
                            {
                                schemaRec.Admin = ConvertAdminType((AdminType1)obj);
                            }
                        }
                    }
                }
            }

            if (schemaRec != null)
            {
                // Admin field - Never null because compiled status is added.
                if (schemaRec.Admin == null)
                {
                    // Creates the chain down to LocalData only where a link is null, so the status
                    // arrays always exist; an Admin taken from the reserve list keeps the parts it
                    // already has.
                    schemaRec.Admin = new AdminType();
                }
                if (schemaRec.Admin.CORCInfo == null)
                {
                    schemaRec.Admin.CORCInfo = new CORCInfoType();
                }
                if (schemaRec.Admin.CORCInfo.StatusData == null)
                {
                    schemaRec.Admin.CORCInfo.StatusData = new StatusDataType();
                }
                if (schemaRec.Admin.CORCInfo.StatusData.LocalData == null)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData = new LocalDataType();
                }
                if (schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus == null)
                {
                    // New status arrays get five slots, one per action written below. An existing
                    // shorter array is filled only up to its length, and a longer one keeps its
                    // extra entries untouched.
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus = new string[5];
                }
                if (schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus == null)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus = new string[5];
                }

                int iActionStatusCount
                    = schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus.Length;

                if (iActionStatusCount > 0)
                {
                    // Slot order is 0 add to HPB, 1 export, 2 label, 3 validate, 4 replace, each
                    // written from its status field with false as the last argument.
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[0] = ActionStatusToEnhancedString(m_AddToHPBStatus, "strAdd", false);
                }
                if (iActionStatusCount > 1)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[1] = ActionStatusToEnhancedString(m_ExportStatus, "strExport", false);
                }
                if (iActionStatusCount > 2)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[2] = ActionStatusToEnhancedString(m_LabelStatus, "strLabel", false);
                }
                if (iActionStatusCount > 3)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[3] = ActionStatusToEnhancedString(m_ValidateStatus, "strValidate", false);
                }
                if (iActionStatusCount > 4)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.ActionStatus[4] = ActionStatusToEnhancedString(m_ReplaceStatus, "strReplace", false);
                }

                int iCompActionStatus =
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus.Length;

                if (iCompActionStatus > 0)
                {
                    // Same slots, statuses and resource keys as ActionStatus, but true is passed
                    // as the last argument.
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[0] = ActionStatusToEnhancedString(m_AddToHPBStatus, "strAdd", true);
                }
                if (iCompActionStatus > 1)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[1] = ActionStatusToEnhancedString(m_ExportStatus, "strExport", true);
                }
                if (iCompActionStatus > 2)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[2] = ActionStatusToEnhancedString(m_LabelStatus, "strLabel", true);
                }
                if (iCompActionStatus > 3)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[3] = ActionStatusToEnhancedString(m_ValidateStatus, "strValidate", true);
                }
                if (iCompActionStatus > 4)
                {
                    schemaRec.Admin.CORCInfo.StatusData.LocalData.CompActionStatus[4] = ActionStatusToEnhancedString(m_ReplaceStatus, "strReplace", true);
                }

                // Replaced date and time come from 005 only when neither was already set, for
                // instance by an Admin entry from the reserve list.
                if (f005 != null && schemaRec.Admin != null && schemaRec.Admin.ReplacedDate == null &&
                    schemaRec.Admin.ReplacedTime == null)
                {
                    schemaRec.Admin.ReplacedDate = f005.ReplacedDateShort;
                    schemaRec.Admin.ReplacedTime = f005.ReplacedTime;
                }

                // ReplacedTime might be "" - there is no 005, but ReplacedDate was provided
                if (schemaRec.Admin != null && schemaRec.Admin.ReplacedDate != null && 
                    schemaRec.Admin.ReplacedTime == null)
                {
                    // A date with no time gets a zero time so that both parts are present; for
                    // example, a reserve-list Admin with ReplacedDate set and ReplacedTime null
                    // ends up with 000000.0.
                    schemaRec.Admin.ReplacedTime = "000000.0";
                }

                // Owning institution and master number are written last, so they overwrite any
                // values carried by a reserve-list Admin.
                schemaRec.Admin.OwningInstSym = OwningInst;
                schemaRec.Admin.MasterVELTARIXNumber = MasterVELTARIXNumber;
            }

            return schemaRec;
        }
    }
}
