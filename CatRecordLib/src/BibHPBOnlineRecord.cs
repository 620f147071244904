/*
 * Builds an online HPB bibliographic record on top of BibWCOnlineRecord and converts its fields
 * into a CDFRecType schema object. Each constructor runs InitializeRecord after the base
 * constructor, so the statuses set there hold for new records. Clones made by CloneObj also get
 * those statuses before Copy runs. GetSchemaCDFRec walks the inherited fixed fields, variable
 * fields and reserve list, then builds the Admin block whose status arrays report those action
 * statuses. It returns null when a non-null variable field fails the WorldCat tag check.
 */
namespace CatRecordLib
{
    using UtilityLib;
    using DataLib;
    using MacroEventLib;
    using ConnexionUISchema;

    /// <summary>
    /// Declares no fields; the m_ members used here are inherited. It overrides identification,
    /// holdings, cloning and CDF building.
    /// </summary>
    public class BibHPBOnlineRecord : BibWCOnlineRecord
    {
        public BibHPBOnlineRecord(System.Windows.Forms.Form mainWnd) : base(mainWnd)
        {
            // The base constructor runs first, and InitializeRecord then replaces the database id,
            // type and action statuses it set.
            InitializeRecord();
        }

        public BibHPBOnlineRecord(System.Windows.Forms.Form mainWnd, Utility.RecordMediaType type)
            : base(mainWnd, type)
        {
            InitializeRecord();
        }

        public BibHPBOnlineRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
            : base(mainWnd, recManager, type)
        {
            InitializeRecord();
        }

        public override object CloneObj()
        {
            // The constructor runs InitializeRecord, so the clone begins with the default HPB
            // statuses, and any status that Copy does not write keeps those defaults instead of
            // this record's.
            BibRecord b = new BibHPBOnlineRecord(m_mainWnd, m_RecordManager, m_MediaType);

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

        /// <summary>
        /// The Holdings data is pulled from an VELTARIX Service, link.
        /// For HPB track #, missing holdings text won't warn the user.
        /// </summary>
        protected override void SetHoldings()
        {
            // HPB track #, we don't warn the user if we can't get the holdings data
        }

        private void InitializeRecord()
        {
            // The database id is WorldCatNoTag, not the WorldCatHPB id used by the local HPB
            // record.
            m_databaseId = Db.Type.WorldCatNoTag;
            m_Type = LocalFileBase.Type.Bibliographic;
            m_AddToHPBStatus = Utility.ActionsStatus.OkToDo;
            m_ProduceStatus = Utility.ActionsStatus.IllegalToDo;
            m_UpdateHoldingsStatus = Utility.ActionsStatus.IllegalToDo;
            m_SubmitStatus = Utility.ActionsStatus.IllegalToDo;
            m_DeleteHoldingsStatus = Utility.ActionsStatus.IllegalToDo;
            // Error reporting and adding to HPB stay allowed; produce, holdings update, submit and
            // holdings delete are illegal. Export, label, validate and replace are left as the
            // base set them.
            m_ReportErrorStatus = Utility.ActionsStatus.OkToDo;
        }

        /// <summary>
        /// Fills control fields from m_fixedFieldList, then Items1 with variable fields followed by
        /// reserve entries, then the Admin block. Returns null if a non-null variable field has a
        /// tag outside the WorldCat list; a field that fails conversion throws with its tag
        /// appended.
        /// </summary>
        public override CDFRecType GetSchemaCDFRec()
        {
            CDFRecType schemaRec = new CDFRecType();

            // Remains null when the fixed-field list has one entry or none, and the replaced date
            // is then not taken from 005.
            Field005 f005 = null;

            //
            // Control Fields
            // Local leader and fixed fields (000-009)
            //
            if (m_fixedFieldList != null && m_fixedFieldList.Count > 1)	// Fixed fields should have atleast 2 fields - 000 and 005
            {
                // Slots are all fixed fields minus the leader, minus 005, minus a placeholder 001.
                // Example: leader, 001 empty, 005, 007 and 008 give 5 - 1 - 1 - 1 = 2 slots,
                // filled by 007 and 008.
                int iList = m_fixedFieldList.Count - 1; // -1 for leader

                f005 = (Field005)GetFirstField("005");
                if (f005 != null)
                    iList--;

                // Field 001 shouldn't be in CDF record if boiler plate 
                // record is populated
                Field001 f001 = (Field001)GetFirstField("001");
                if (f001 != null)
                {
                    // This must match the skip rule inside the loop, or the array size and the
                    // number of written fields drift apart.
                    if (f001.Data == m_sNew || f001.Data == "")
                        iList--;
                }

                // When no slots remain, neither control fields nor the leader are written, since
                // the leader is assigned inside this block.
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
                                    // The bounds checks stop a list that breaks the slot count,
                                    // such as one without a 000 entry, from writing past the
                                    // arrays; extra fields are dropped.
                                    if (iControlField < schemaRec.Items.GetLength(0))
                                    {
                                        schemaRec.Items[iControlField] = new controlFieldType();
                                        schemaRec.Items[iControlField].Value = CatRecordUtil.ReplaceFillCharWithVBar(fixedField.Data);

                                        // Field 008 needs todays date
                                        if (fixedField.Tag == "008")
                                        {
                                            // The date is stamped only for a missing, empty or
                                            // m_sNew 001; a record whose 001 has real data keeps
                                            // its 008 date as stored.
                                            if (f001 == null || f001.Data == m_sNew || f001.Data == "") // if jacket second time not through here
                                            {
                                                // Value format is the date concatenated with the rest of the 008 field.
                                                string sValue = GetTodayDate();
                                                if (sValue != null)
                                                {
                                                    // just want yymmdd
                                                    sValue = sValue.Substring(sValue.Length - 6);
                                                }

                                                // Overwrites characters 0 to 5 of the 008 value; a
                                                // value shorter than six characters makes Substring
                                                // throw.
                                                schemaRec.Items[iControlField].Value = sValue + schemaRec.Items[iControlField].Value.Substring(6);
                                            }
                                        }
                                    }

                                    if (iControlField < schemaRec.ItemsElementName.GetLength(0))
                                    {
                                        // The name is c plus the tag, such as c007, passed to
                                        // NameToItemsChoiceType2.
                                        schemaRec.ItemsElementName[iControlField] = CatRecordScriptUtil.NameToItemsChoiceType2("c" + fixedField.Tag);
                                    }

                                    // Counts each qualifying field, written or not, so slots and
                                    // names stay aligned by index.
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
            // Counts only exact variableFieldType and v1100FieldType entries, since only those
            // take Items1 slots; Admin entries are stored separately.
            if (m_reserveList != null)
            {
                foreach (object obj in m_reserveList)
                {
                    if (obj != null)
                    {
                        System.Type objType = obj.GetType();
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
            // Variable fields come first in Items1, then reserve entries; with 3 variable fields
            // and 1 reserve entry Items1 has 4 slots. Null variable fields leave unused slots at
            // the end.
            int iItems1 = iVarFields + iReserveList;

            // If this is skipped because both counts are zero, Admin entries in the reserve list
            // are never read and a fresh AdminType is built below.
            if (iItems1 > 0)
            {
                // Variable fields (010-999)
                schemaRec.Items1 = new object[iItems1];

                schemaRec.Items1ElementName = new Items1ChoiceType[iItems1];

                // Varaible fields - load the array 
                for (int iVf = 0; iVf < iVarFields && schemaRec != null; iVf++)
                {
                    // Iteration ends as soon as schemaRec becomes null, so only the first invalid
                    // tag is reported.
                    VarField varFld = (VarField)m_varFieldList[iVf];
                    if (varFld != null)
                    {
                        // The tag is checked with a v prefix, so 650 becomes v650, and the same
                        // name maps to the Items1ChoiceType.
                        if (CatRecordScriptUtil.IsValidWorldCatVarField("v" + varFld.Tag))
                        {
                            try
                            {
                                variableFieldType xmlVarFld = varFld.GetVariableFieldType();
                                schemaRec.Items1[iArray] = xmlVarFld;
                                schemaRec.Items1ElementName[iArray] = CatRecordScriptUtil.NameToItems1ChoiceType("v" + varFld.Tag);
                                iArray++;
                            }
                            catch (System.Exception e)
                            {
                                // The partial record is dropped and the new exception's message
                                // carries the failing tag.
                                schemaRec = null;
                                throw new System.Exception(e.Message + " " + varFld.Tag);
                            }
                        }
                        else
                        {
                            // If the field is invalid, it will tell the user, but not add the field to the CDF.
                            // The user will then be able to view the exception screen to view all the failures 
                            // for the record.
                            //
                            string msg = Resources.LoadString(Resources.Type.eMessage, "strInvalidField", "Invalid field");
                            // The resource text acts as a format string with the tag as its first
                            // argument.
                            msg = string.Format(msg, varFld.Tag);

                            // By not checking RecordManager myne record were getting this error message
                            if (m_RecordManager != null && m_RecordManager.DisplayMessages)
                                System.Windows.Forms.MessageBox.Show(msg, m_RecordManager.MainAppName);

                            // A null schemaRec stops the loop and skips the reserve and Admin
                            // steps, so the method returns null even when no message box appeared.
                            schemaRec = null;
                        }
                    }
                }

                // Reserve List - load the array
                if (schemaRec != null && m_reserveList != null)
                {
                    // Loads the counted entries from iArray onward. AdminType is used as is and
                    // AdminType1 goes through ConvertAdminType, with the last Admin entry in the
                    // list winning.
                    foreach (object obj in m_reserveList)
                    {
                        if (obj != null)
                        {
                            System.Type objType = obj.GetType();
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
                    // Only missing links are created, so an Admin from the reserve list keeps its
                    // existing CORCInfo data and the status arrays always exist afterwards.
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
                    // New arrays have five slots for the five actions below. A shorter existing
                    // array is filled only as far as its length allows.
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
                    // Indexes 0 to 4 hold add to HPB, export, label, validate and replace, each
                    // converted with false as the last argument.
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
                    // Mirrors ActionStatus slot for slot, passing true as the last argument.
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

                // The 005 date and time are copied only when the Admin has neither value yet.
                if (f005 != null && schemaRec.Admin != null && schemaRec.Admin.ReplacedDate == null &&
                    schemaRec.Admin.ReplacedTime == null)
                {
                    schemaRec.Admin.ReplacedDate = f005.ReplacedDateShort;
                    schemaRec.Admin.ReplacedTime = f005.ReplacedTime;
                }

                // ReplacedTime might be "" - there is no 005, but ReplacedDate was provided
                if (schemaRec.Admin != null && schemaRec.Admin.ReplacedDate != null && schemaRec.Admin.ReplacedTime == null)
                {
                    // A date without a time gets 000000.0, so a reserve-list Admin carrying only
                    // ReplacedDate still ends up with both values.
                    schemaRec.Admin.ReplacedTime = "000000.0";
                }

                // Written unconditionally, these replace any owning institution or master number
                // taken from a reserve-list Admin.
                schemaRec.Admin.OwningInstSym = OwningInst;
                schemaRec.Admin.MasterVELTARIXNumber = MasterVELTARIXNumber;
            }

            return schemaRec;
        }
    }
}
