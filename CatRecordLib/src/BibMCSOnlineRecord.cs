namespace CatRecordLib
{
    using System;
    using System.Windows.Forms;
    
    using ConnexionUISchema;

    using DataLib;
    
    using UtilityLib;

    //========================================================
    // Bibliographic MCS save file Record
    public class BibMCSOnlineRecord: BibWCOnlineRecord
    {
        /// <summary>
        /// Cat Record Constructor
        /// </summary>
        public BibMCSOnlineRecord(Form mainWnd) : base(mainWnd)
        {
            // Runs after the BibWCOnlineRecord constructor and replaces its database id and type
            // with the MCS online save-file values.
            m_databaseId = Db.Type.ONLINE_MCS_BIB_SF;
            m_Type = SharedData.MCS_ONLINE_SF;
        }

        /// <summary>
        /// Call to constructor will indicate format type (Bibliographic or Authority)
        /// Defaults to Bibliographic
        /// </summary>
        /// <param name="mainWnd">Form that instantiated this object</param>
        /// <param name="type">Bibliographic or Authority</param>
        public BibMCSOnlineRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type)
        {
            m_databaseId = Db.Type.ONLINE_MCS_BIB_SF;
            m_Type = SharedData.MCS_ONLINE_SF;
        }

        /// <summary>
        /// Constructor will take the record manager (so that it can have an VELTARIX connection)
        /// </summary>
        /// <param name="mainWnd">Owning Window</param>
        /// <param name="recManager">Record Manager Object</param>
        /// <param name="type">Record Type</param>
        public BibMCSOnlineRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : 
            base(mainWnd, recManager, type)
        {
            m_databaseId = Db.Type.ONLINE_MCS_BIB_SF;
            m_Type = SharedData.MCS_ONLINE_SF;
        }


        /// <summary>funciton to clone a copy of an object of the record
        /// 
        /// </summary>
        /// <returns>object</returns>
        public override object CloneObj()
        {
            BibRecord clone = new BibMCSOnlineRecord(this.m_mainWnd, this.m_RecordManager, this.m_MediaType);
            this.Copy(clone);

            return clone;
        }
        /// <summary>
        /// cdfrec must not be null. Held is updated only when the flag was sent. A null count
        /// becomes 0, and a count that is not numeric throws.
        /// </summary>
        public override void AddHoldingsInfo(CDFRecType cdfrec)
        {
            if (cdfrec.Admin != null && cdfrec.Admin.SaveFile != null)
            {
                if (cdfrec.Admin.SaveFile.HeldFlagSpecified)
                {
                    this.Held = cdfrec.Admin.SaveFile.HeldFlag;
                }
                HoldingsCount = Convert.ToInt32(cdfrec.Admin.SaveFile.HoldCount);
            }
        }
    }
}
