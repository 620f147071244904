namespace CatRecordLib
{
    using System;
    using System.Windows.Forms;

    using ConnexionUISchema;

    using DataLib;
    
    using UtilityLib;

    // BibMCSLocalRecord//
    //============================================================
    // Bibliographic MCS Local Saved Record
    public class BibMCSLocalRecord: BibSFLocalRecord
    {
        /// <summary>
        /// Cat Record Constructor
        /// </summary>
        public BibMCSLocalRecord(Form mainWnd) : base(mainWnd)
        {
            // Runs after the base constructor and replaces its database id and type with the MCS
            // local save-file values.
            m_databaseId = Db.Type.LOCAL_MCS_BIB_SF;
            this.m_Type = SharedData.LOCAL_MCS_SF;
        }

        /// <summary>
        /// Call to constructor will indicate format type (Bibliographic or Authority)
        /// Defaults to Bibliographic
        /// </summary>
        /// <param name="mainWnd">Form that instantiated this object</param>
        /// <param name="type">Bibliographic or Authority</param>
        public BibMCSLocalRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type)
        {
            m_databaseId = Db.Type.LOCAL_MCS_BIB_SF;
            this.m_Type = SharedData.LOCAL_MCS_SF;
        }

        /// <summary>
        /// Constructor will take the record manager (so that it can have an VELTARIX connection)
        /// </summary>
        /// <param name="mainWnd">Owning Window</param>
        /// <param name="recManager">Record Manager Object</param>
        /// <param name="type">Record Type</param>
        public BibMCSLocalRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : 
            base(mainWnd, recManager, type)
        {
            m_databaseId = Db.Type.LOCAL_MCS_BIB_SF;
            this.m_Type = SharedData.LOCAL_MCS_SF;
        }

        /// <summary>
        /// support to create derived bib record
        /// </summary>
        /// <param name="mainWnd"></param>
        /// <param name="rec"></param>
        public BibMCSLocalRecord(Form mainWnd, CatRecord rec) : base(mainWnd, rec)
        {
            m_databaseId = Db.Type.LOCAL_MCS_BIB_SF;
            this.m_Type = SharedData.LOCAL_MCS_SF;
            // A record derived from another keeps that record's MCS master status.
            MasterStatus = rec.MasterStatus;
        }

        /// <summary>funciton to clone a copy of an object of the record
        /// 
        /// </summary>
        /// <returns>object</returns>
        public override object CloneObj()
        {
            // The clone keeps the same record manager and media type, and Copy carries the data
            // over.
            BibRecord clone = new BibMCSLocalRecord(this.m_mainWnd, this.m_RecordManager, this.m_MediaType);
            this.Copy(clone);

            return clone;
        }
        /// <summary>
        /// cdfrec itself must not be null.
        /// </summary>
        public override void AddHoldingsInfo(CDFRecType cdfrec)
        {
            if (cdfrec.Admin != null && cdfrec.Admin.SaveFile != null)
            {
                // Held is changed only when the flag was actually sent, so an omitted flag leaves
                // the current value.
                if (cdfrec.Admin.SaveFile.HeldFlagSpecified)
                {
                    this.Held = cdfrec.Admin.SaveFile.HeldFlag;
                }
                // Convert.ToInt32 gives 0 for a null count and throws on text that is not numeric.
                HoldingsCount = Convert.ToInt32(cdfrec.Admin.SaveFile.HoldCount);
            }
        }
        public CatRecord.MCSMasterStatus MasterStatus
        {
            get { return m_eMCSMasterStatus; }
            set { m_eMCSMasterStatus = value; }
        }
    }
}
