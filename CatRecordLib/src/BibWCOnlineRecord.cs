using System;
using System.Xml.Xsl;
using System.Collections;
using System.Windows.Forms;
using UtilityLib;
using DataLib;

namespace CatRecordLib
{
    /// <summary>
    /// Constructor for a WorldCat Bibliographic file
    /// </summary>
    public class BibWCOnlineRecord : BibRecord
    {
        #region Constructor

        /// <summary>
        /// Class constructor.  This one is used for creating a new record.  It uses the default data dictionary
        /// setup and calls the class initializer.
        /// </summary>
        /// <param name="mainWnd">the application's main form reference</param>
        /// <returns>nothing</returns>
        public BibWCOnlineRecord(Form mainWnd) : base(mainWnd)
        {
            // set the database ID for Cat/Master Bib Files
            this.m_databaseId = Db.Type.Cat_Bib;
        }

        /// <summary>
        /// Class constructor.  This one is used for creating a new record.  It uses the default data dictionary
        /// setup and calls the class initializer.
        /// </summary>
        /// <param name="mainWnd">the application's main form reference</param>
        /// <param name="type">the record's media type</param>
        /// <returns>nothing</returns>
        public BibWCOnlineRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type)
        {
            // set the database ID for Cat/Master Bib Files
            this.m_databaseId = Db.Type.Cat_Bib;
        }

        /// <summary>
        /// Class constructor.  This one is used primarily for copy and edit functions.  It uses the supplied data
        /// dictionary and calls the class initializer.
        /// </summary>
        /// <param name="mainWnd">the application's main form reference</param>
        /// <param name="recManager">Record Manager dictionary of controls and other global variables</param>
        /// <param name="type">the record's media type</param>
        /// <returns>nothing</returns>
        public BibWCOnlineRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : base(mainWnd, recManager, type)
        {
            // set the database ID for Cat/Master Bib Files
            this.m_databaseId = Db.Type.Cat_Bib;
        }

        #endregion

        #region Copy Method

        /// <summary>
        /// This method copies the current record instance and returns a cloned object containing the
        /// cloned copy.
        /// </summary>
        /// <returns>object - the cloned copy</returns>
        public override System.Object CloneObj()
        {
            // The clone shares this record's main window, record manager and media type, and Copy
            // then fills in its content.
            CatRecord rec = new BibWCOnlineRecord(this.m_mainWnd, this.m_RecordManager, this.m_MediaType);
            this.Copy(rec);
            return rec;
        }

        #endregion

        #region Accessors

        /// <summary>
        /// This method gets the IngestIndexing Status of a WorldCat bibliographic record.  If the status is 'dark', the record's
        /// m_eIngestIndexingStatus is set to 'dark', else it is set to 'light'.
        /// </summary>
        /// <param name="cdfrec">the CDF to be parsed</param>
        public override void AddIngestIndexingStatus(ConnexionUISchema.CDFRecType cdfrec)
        {
            ConnexionUISchema.CDFRecTypeAdmin admin = cdfrec.Admin;
            if ((admin != null) && (admin.bibIngest != null))
            {
                ConnexionUISchema.CDFRecTypeAdminBibIngest bibIngest = admin.bibIngest;
                // Only an exact, case-sensitive "dark" gives the dark status; any other value
                // gives light. A null ingestIndexing throws here. When Admin or bibIngest is
                // missing, the status keeps its previous value.
                if (bibIngest.ingestIndexing.CompareTo("dark") == 0)
                    this.m_eIngestIndexingStatus = CatRecord.IngestIndexingStatus.dark;
                else
                    this.m_eIngestIndexingStatus = CatRecord.IngestIndexingStatus.light;
            }
        }

        /// <summary>
        /// This method adds holdings information to a WorldCat record.
        /// </summary>
        /// <param name="cdfrec">the CDF to be parsed</param>
        public override void AddHoldingsInfo(ConnexionUISchema.CDFRecType cdfrec)
        {
            ConnexionUISchema.CDFRecTypeAdmin admin = cdfrec.Admin;
            if ((admin != null) && (admin.SaveFile != null))
            {
                // LocalHoldingsIndicator is only ever set to true here, never reset, so a value
                // from earlier stays when the flag is not "Y".
                if (admin.SaveFile.LHRHeldFlag == "Y")
                    this.LocalHoldingsIndicator = true;

                // Held is changed only when the service marked HeldFlag as present. Otherwise the
                // previous value stays.
                if (admin.SaveFile.HeldFlagSpecified)
                    this.Held = admin.SaveFile.HeldFlag;

                // Records from this service carry no IR data, so the IR counts are always zeroed
                // here.
                this.HasIRs = false;
                this.TotalIRCount = 0;
                this.LibIRCount = 0;
                // Convert.ToInt32 on a null string gives 0 and throws on text that is not a
                // number. This must be set before SetHoldings.
                this.HoldingsCount = Convert.ToInt32(admin.SaveFile.HoldCount);
                this.SetHoldings();
            }
        }

        /// <summary>
        /// This method populates the CatRecord fixed and variable field lists and
        /// a cat' record's leader field
        /// </summary>
        /// <param name="cdfrec">the CDF to be parsed</param>
        /// <returns>nothing</returns>
        public override void CreateFieldList(ConnexionUISchema.CDFRecType cdfrec)
        {
            // A null cdfrec leaves all field lists as they were. Otherwise every list is replaced,
            // so any fields from an earlier call are discarded.
            if (cdfrec != null)
            {
                // declare a new CatFixedField
                FixedField catFixedField = null;

                // create a new field list
                this.m_fixedFieldList = new ArrayList();
                this.m_varFieldList = new ArrayList();
                this.m_reserveList = new ArrayList();
                this.m_reserveNameList = new ArrayList();

                // add the reserve fields
                // first the Admin field
                if (cdfrec.Admin != null)
                {
                    // The Admin object is kept whole in the reserve list, ahead of any reserved
                    // variable fields added below.
                    this.m_reserveList.Add(cdfrec.Admin);
                }

				// make the leader field
                // add the leader field
                if (cdfrec.a != null)
                {
                    // The leader goes first in the fixed field list, before the fields from Items.
                    catFixedField = this.CreateNewLeaderField(cdfrec.a);
                    if (catFixedField != null)
                    {
                        this.m_fixedFieldList.Add(catFixedField);
                    }
                }

                // get any other fixed fields
                if (cdfrec.Items != null)
                {
                    // Items and ItemsElementName are read at the same index, so the two arrays are
                    // expected to have at least the same length. A null item is skipped along with
                    // its name.
                    for (int i = 0; i < cdfrec.Items.Length; i++)
                    {
                        ConnexionUISchema.controlFieldType fldType = cdfrec.Items[i];
                        if (fldType != null)
                        {
                            // The element name is the tag with a prefix that CreateNewFixedField
                            // strips.
                            string sTag = cdfrec.ItemsElementName[i].ToString();
                            catFixedField = this.CreateNewFixedField(fldType, sTag);
                            if (catFixedField != null)
                            {
                                this.m_fixedFieldList.Add(catFixedField);
                            }
                        }
                    }
                }

                // create the variable fields
                VarField catVarField = null;
                if (cdfrec.Items1 != null)
                {
                    for (int i = 0; i < cdfrec.Items1.Length; i++)
                    {
                        ConnexionUISchema.variableFieldType fldType = (ConnexionUISchema.variableFieldType)cdfrec.Items1[i];
                        if (fldType != null)
                        {
                            string sTag = cdfrec.Items1ElementName[i].ToString();
                            // Tags v1100 and v2001 go to the reserve list with the Admin object
                            // instead of the variable field list, so they never become VarField
                            // entries. Every other non-null entry goes through CreateNewVarField.
                            if (sTag == "v1100")
                            {
                                this.m_reserveList.Add(cdfrec.Items1[i]);
                            }
                            else if (sTag == "v2001")
                            {
                                this.m_reserveList.Add(cdfrec.Items1[i]);
                            }
                            else
                            {
                                catVarField = this.CreateNewVarField(fldType, sTag);
                                if (catVarField != null)
                                {
                                    this.m_varFieldList.Add(catVarField);
                                }
                            }
                        }
                    }
                }

                // fix the creation/modification date info
                if (cdfrec.Admin != null)
                {
                    // check to see if we need to fix the Modification Date fields
                    // First remove the old tag 005, if any
                    if (cdfrec.Admin.ReplacedDate != null || cdfrec.Admin.ReplacedTime != null)
                    {
                        // The fixed fields built above are searched here, so this block must run
                        // after the fixed field loop or the old 005 would be kept next to the new
                        // one.
                        Field005 fld005 = (Field005)this.GetFirstField("005");
                        if (fld005 != null)
                        {
                            this.m_fixedFieldList.Remove(fld005);
                        }

                        // create and add the new field 005
                        Field005 newFld005 = new Field005(cdfrec.Admin.ReplacedDate + cdfrec.Admin.ReplacedTime);
                        this.m_fixedFieldList.Add(newFld005);
                    }
                    // otherwise, check to see if we need to insert a Creation Date
                    else if ((Field005)this.GetFirstField("005") == null)
                    {
                        if (cdfrec.Admin.UsedDate != null)
                        {
                            Field005 newFld005 = new Field005(cdfrec.Admin.UsedDate);
                            this.m_fixedFieldList.Add(newFld005);
                        }
                        // finally, we don't have an Creation Date, so add a dummy field
                        else
                        {
                            Field005 newFld005 = new Field005("00000000");
                            this.m_fixedFieldList.Add(newFld005);
                        }
                    }
                }

                // get the current Field001 object, if any
                Field001 fld001 = (Field001)GetFirstField("001");

                // Add an empty 001 field, if we don't have one
                if (fld001 == null)
                {
                    fld001 = this.CreateNewField001();
                    // The fixed field list is always set earlier in this method, so this check
                    // only guards the Add.
                    if (this.m_fixedFieldList != null)
                    {
                        this.m_fixedFieldList.Add(fld001);
                    }
                }
            }
        }

        /// <summary>
        /// This method create a new Cat fixed field
        /// </summary>
        /// <param name="field">the Connexion field to be parsed</param>
        /// <param name="sFieldTag">the field</param>
        /// <returns>the new fixed field, or null</returns>
        public FixedField CreateNewFixedField(ConnexionUISchema.controlFieldType field, string sFieldTag)
        {
            FixedField catFixedField = null;
            if (field != null && sFieldTag != null && sFieldTag.Length > 0)
            {

                // Element names carry a one-character prefix before the numeric tag, so "v245"
                // becomes "245". A one-character name gives an empty tag, which matches no case
                // and returns null.
                string sTag = sFieldTag.Substring(1);

                // Tags with no case here, including "002", "004" and "007", return null and are
                // left out of the fixed field list by the caller.
                switch (sTag)
                {
                    case "001":
                        catFixedField = new Field001Bib(field);
                        break;


                    case "003":
                        catFixedField = new Field003(field);
                        break;

                    case "005":
                        catFixedField = new Field005(field);
                        break;

                    case "006":
                        catFixedField = new Field006(field);
                        break;

                    case "008":
                        // The 008 layout depends on the record's media type, which is set at
                        // construction. Any media type not listed here, including the default, is
                        // parsed as books.
                        switch (this.m_MediaType)
                        {
                            case Utility.RecordMediaType.ComputerFile:
                                catFixedField = new Field008ComputerFiles(field);
                                break;
                            case Utility.RecordMediaType.Maps:
                                catFixedField = new Field008Maps(field);
                                break;
                            case Utility.RecordMediaType.MixedMaterials:
                                catFixedField = new Field008MixedMaterials(field);
                                break;
                            case Utility.RecordMediaType.SoundRecordings:
                                catFixedField = new Field008SoundRecordings(field);
                                break;
                            case Utility.RecordMediaType.Scores:
                                catFixedField = new Field008Scores(field);
                                break;
                            case Utility.RecordMediaType.Serial:
                                catFixedField = new Field008Serials(field);
                                break;
                            case Utility.RecordMediaType.VisualMaterial:
                                catFixedField = new Field008VisualMaterials(field);
                                break;
                            default:
                                catFixedField = new Field008Bks(field);
                                break;
                        }
                        break;

                    case "009":
                        catFixedField = new Field009(field);
                        break;

                }
            }

            return catFixedField;
        }

        /// <summary>
        /// This method create a new leader field
        /// </summary>
        /// <param name="field">the Connexion field to be parsed</param>
        /// <returns>the new leader field</returns>
        public LeaderField CreateNewLeaderField(ConnexionUISchema.leaderFieldType field)
        {
            return new BibLeaderField(field);
        }

        /// <summary>
        /// This method create a new Cat variable field
        /// </summary>
        /// <param name="field">the Connexion field to be parsed</param>
        /// <param name="sFieldTag">the field</param>
        /// <returns>the new variable field, or null</returns>
        public VarField CreateNewVarField(ConnexionUISchema.variableFieldType field, string sFieldTag)
        {
            VarField catVarField = null;
            if (field != null && sFieldTag != null && sFieldTag.Length > 0)
            {

                // Same prefix stripping as for fixed fields. Unlike fixed fields, unknown tags are
                // not dropped: the default case keeps them as a generic VarField under the
                // stripped tag.
                string sTag = sFieldTag.Substring(1);
                switch (sTag)
                {
                    // Here 007 comes in as a variable field, so it is parsed here and not in
                    // CreateNewFixedField.
                    case "007":
                        catVarField = new Field007(field);
                        break;

                    case "010":
                        catVarField = new Field010Bib(field);
                        break;

                    default:
                        catVarField = new VarField(field, sTag);
                        break;
                }
            }

            return catVarField;
        }
        #endregion

        #region Overriden Methods

         /// <summary>
        /// This method compares the current record instance to the supplied instance.
        /// </summary>
        /// <param name="rec">the record to be compared</param>
        /// <returns>false if either record is a WorkForm, else true if both share the same VELTARIX number</returns>
        public override bool Equals(CatRecord rec)
        {
            bool bEqual = false;

            // make sure we have a rec and it's the same type
            if ((rec != null) && (rec.DatabaseID == this.m_databaseId))
            {
                 // Workforms never compare equal, not even to themselves, so two unsaved records
                 // with matching numbers still count as different.
                 if (this.IsWorkform() || rec.IsWorkform())
                    bEqual = false;
                else
                    bEqual = this.GetVELTARIXNumber() == rec.GetVELTARIXNumber();
            }

            return bEqual;
        }
        #endregion
    }

}
