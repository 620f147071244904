/*
 * Supplies the savefile-specific behaviour shared by bibliographic savefile records: identity
 * checks, header setup and workform detection.
 */
using System;
using System.Windows.Forms;

using ConnexionUISchema;
using DataLib;

using UtilityLib;

namespace CatRecordLib
{
	/// <summary>
	/// Bibliographic Savefile record class
	/// </summary>
    public abstract class BibSFRecord : BibRecord
    {
        #region Constructor
        public BibSFRecord(Form mainWnd)
            : base(mainWnd)
        {
        }

        public BibSFRecord(Form mainWnd, Utility.RecordMediaType type)
            : base(mainWnd, type)
        {
        }

        public BibSFRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
            : base(mainWnd, recManager, type)
        {
        }
        #endregion

        #region CatRecord overrides
        /// <summary>
        /// Every subclass counts as a savefile record.
        /// </summary>
        public override bool IsSavefileRecord()
        {
            return true;
        }

        public override bool IsReviewFileRecord()
        {
            return DatabaseID == Db.Type.ReviewFile;
        }

        override public void SetHeader()
        {
            // Savefile number and lock state go to the editor first; expiry days are shown only
            // when an editor is attached.
            SetEditorSavefileNumber();
            SetEditorLockedStatus();
            if (m_editor != null)
            {
                m_editor.ShowExpiresDays = true;
            }
        }

        /// <summary>
        /// Two records match only when they have the same database id and the same savefile number;
        /// a null record never matches.
        /// </summary>
        override public bool Equals(CatRecord rec)
        {
            bool eq = false;
            if (rec != null && rec.DatabaseID == m_databaseId)
            {
                eq = (rec.SavefileNumber == SavefileNumber);
            }

            return eq;
        }

		/// <summary>
		/// Returns whether the record is new workform type
		/// </summary>
		/// <returns>True if the record is new workform</returns>
        override public bool IsWorkform()
        {
            // In a savefile, a new record counts as a workform.
            return IsNew();
        }
        #endregion
    }
}
