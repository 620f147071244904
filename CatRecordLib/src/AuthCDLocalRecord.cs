namespace CatRecordLib
{
	/// <summary>
	/// This is an Authority Control Data record for local records.
	/// This record will only contain a subset of CD records, 
	/// and is coded by the cataloger; 
	/// local CD records are not retrieved from VELTARIX databases.
	/// </summary>
	public class AuthCDLocalRecord : AuthCDRecord
	{
		public AuthCDLocalRecord(System.Windows.Forms.Form mainWnd)
			: base(mainWnd)
		{
			m_databaseId = DataLib.Db.Type.AuthCDLocalRecord;
		}
		public AuthCDLocalRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, UtilityLib.Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
			m_databaseId = DataLib.Db.Type.AuthCDLocalRecord;
		}
		public AuthCDLocalRecord(System.Windows.Forms.Form mainWnd, CatRecord rec)
			: base(mainWnd)
		{
			m_databaseId = DataLib.Db.Type.AuthCDLocalRecord;
			// The source's save file number is read before Copy, which may overwrite fields on
			// this record.
			int savefilenum = rec.SavefileNumber;
			rec.Copy(this);
			// An online record that was never saved locally starts with save file number 0, so
			// IsSavedLocally reports false until it is saved.
			if (rec.IsOnline() && savefilenum <= 0)
			{
				SavefileNumber = 0;
			}
			else
			{
				SavefileNumber = rec.SavefileNumber;
			}
			m_editor = rec.editor;
			MyStatus = rec.MyStatus;
			CDName = rec.CDName;
		}
		/// <summary>
		/// Return a copy of this object.
		/// </summary>
		/// <returns>Copy of this object.</returns>
		public override object CloneObj()
		{
			AuthCDRecord cd = new AuthCDLocalRecord(m_mainWnd, m_RecordManager, m_MediaType);
			Copy(cd);
			return cd;
		}

		/// <summary>
		/// A local constant data record is never online, so GetSchemaCDFRec5 blanks the first six
		/// characters of its 008.
		/// </summary>
		public override bool IsOnline()
		{
			return false;
		}
		/// <summary>
		/// Determine if this Authority Control Data Record is local saved record or 
		/// not.
		/// </summary>
		/// <returns>
		/// return true if it is local saved.  
		/// Otherwise return false.
		/// </returns>
		public override bool IsSavedLocally()
		{
			bool bIsSaved = false;
			// Zero or a negative number means the record has no local save file.
			if (SavefileNumber > 0)
			{
				bIsSaved = true;
			}
			return bIsSaved;
		}
	}
}
