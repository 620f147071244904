/*
 * Base behaviour shared by authority savefile records: every instance reports itself as a savefile
 * record, counts as a review-file record only when its database id is the review type, is a
 * workform when new, and compares equal by database plus savefile number; SetHeader pushes
 * savefile number and lock state to the editor and shows expiry days.
 */
using System;
using UtilityLib;
using System.Windows.Forms;
using DataLib;

namespace CatRecordLib
{
	/// <summary>
	/// Summary description for AuthSFRecord.
	/// </summary>
	public abstract class AuthSFRecord : AuthRecord
	{
		public AuthSFRecord(Form mainWnd) : base(mainWnd) {}
		public AuthSFRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type) {}
		public AuthSFRecord(Form mainWnd, RecordManager recManager, Utility.RecordMediaType type) : 
			base(mainWnd, recManager, type) {}

		public override bool IsSavefileRecord()
		{
			return true;
		}

		public override bool IsReviewFileRecord()
		{
			return (DatabaseID == Db.Type.AuthSFReview);
		}

		public override void SetHeader()
		{
			SetEditorSavefileNumber();
			SetEditorLockedStatus();
			if (m_editor != null )
			{
				m_editor.ShowExpiresDays = true;
			}
		}

		public override bool Equals(CatRecord rec)
		{
			bool bResult = false;
			// Records from different databases never compare equal; two records both numbered 3,
			// one AuthSFLocal and one AuthSFOnline, give false.
			if (rec != null && rec.DatabaseID == m_databaseId)
			{
				bResult = (rec.SavefileNumber == this.SavefileNumber);
			}
			return bResult;
		}

		public override bool IsWorkform()
		{
			return IsNew();
		}
	}
}
