namespace CatRecordLib
{
	using ConnexionUISchema;

	/// <summary>
	/// This record represents an Authority Control Data Record.
	/// The class handles fields that 
	/// both the CD and AUTH records have in common.
	/// An example of such a field is 670, which applies to both CD 
	/// and AUTH authority records.
	/// AuthRecord contains fields which are common to 
	/// records which are used for authority control.
	/// This class handles the online data.
	/// </summary>
	public class AuthOnlineRecord: AuthRecord
	{

		public AuthOnlineRecord(System.Windows.Forms.Form mainWnd)
			: base(mainWnd)
		{
			m_databaseId = DataLib.Db.Type.AuthOnlineRecord;
		}
		public AuthOnlineRecord(System.Windows.Forms.Form mainWnd, UtilityLib.Utility.RecordMediaType type)
			: base(mainWnd, type)
		{
			m_databaseId = DataLib.Db.Type.AuthOnlineRecord;
		}
		public AuthOnlineRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, UtilityLib.Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
			m_databaseId = DataLib.Db.Type.AuthOnlineRecord;
		}
		/// <summary>
		/// Return a copy of this object.
		/// </summary>
		/// <returns>Copy of this object.</returns>
		public override object CloneObj()
		{
			AuthRecord auth = new AuthOnlineRecord(m_mainWnd, m_RecordManager, m_MediaType);
			Copy(auth);
			return auth;
		}
		/// <summary>
		/// Create an instance of the passed fixed field object.
		/// </summary>
		/// <param name="field">The fixed field to be created.</param>
		/// <param name="sFieldTag">Field tag.</param>
		/// <returns>
		/// FixedField if successful.  Otherwise return NULL.
		/// </returns>
		public FixedField CreateNewFixedField(controlFieldType3 field, string sFieldTag)
		{
			FixedField cntrl = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// Beware of authority record type field differences for 008
				switch (sFieldTag.Substring(1))
				{
					case FIELD001: // seq num & VELTARIX num for AUTH
						cntrl = new Field001Auth(field);
						break;
					case FIELD005:
						cntrl = new Field005(field);
						break;
					case FIELD008:
						cntrl = new Field008Auth(field);
						if (((Field008Auth)cntrl).SubjectSubdivisionType == ((char)0x8000).ToString())
						{
							((Field008Auth)cntrl).SubjectSubdivisionType = "n";
						}
						break;
				}
			}
			return cntrl;
		}

		/// <summary>
		/// This function creates a new Data fields.  New fields will 
		/// be created from the passed cdfrec and set into local data 
		/// members.
		/// </summary>
		/// <param name="cdfrec">
		/// Schema type XML data used to create data fields.  
		/// </param>
		public override void CreateFieldList(CDFRecType3 cdfrec)
		{
			if (cdfrec != null)
			{
				FixedField cntrl = null;
				m_fixedFieldList = new System.Collections.ArrayList();
				m_varFieldList = new System.Collections.ArrayList();
				m_reserveList = new System.Collections.ArrayList();
				m_reserveNameList = new System.Collections.ArrayList();
				if (cdfrec.Admin != null)
				{
					m_reserveList.Add(cdfrec.Admin);
				}
				if (cdfrec.a != null)
				{
					cntrl = CreateNewLeaderField(cdfrec.a);
					if (cntrl != null)
					{
						if (cntrl.GetType().Name == "AuthLeaderField"
							&& DatabaseID == DataLib.Db.Type.NameTitleAuthRecord)
						{
							// The history time stamp is kept only for name-title authority
							// records; this assumes Admin is present whenever the leader is.
							m_sAuthHistoryTimeStamp = cdfrec.Admin.AuthHistTimeStampKey;
						}
						m_fixedFieldList.Add(cntrl);
					}
				}
				// Items and ItemsElementName must be set here; a null array throws.
				for (int i = 0; i < cdfrec.Items.Length; i++)
				{
					if (cdfrec.Items[i] != null)
					{
						string sFieldTag = cdfrec.ItemsElementName[i].ToString();
						cntrl = CreateNewFixedField(cdfrec.Items[i], sFieldTag);
						if (cntrl != null)
						{
							if (sFieldTag == "c001")
							{
								// A 001 of "0" means an unnumbered record, so it becomes the
								// new-record marker that GetVELTARIXNumber skips.
								if (cntrl.Data == "0")
								{
									cntrl.Data = MarcRecord.m_sNew;
								}
							}
							m_fixedFieldList.Add(cntrl);
						}
					}
				}
				VarField var = null;
				if (cdfrec.Items1 != null)
				{
					for (int i = 0; i < cdfrec.Items1.Length; i++)
					{
						if (cdfrec.Items1[i] != null)
						{
							string sFieldTag = cdfrec.Items1ElementName[i].ToString();
							if (sFieldTag == "v1400")
							{
								m_reserveList.Add(cdfrec.Items1[i]);
							}
							else
							{
								var = CreateNewVarField(cdfrec.Items1[i], sFieldTag);
								if (var != null)
								{
									m_varFieldList.Add(var);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Return the first VELTARIX number within this record as a 
		/// long.
		/// </summary>
		/// <returns>
		/// VELTARIX number if success.  Return -1 if fails.
		/// </returns> 
		public override long GetVELTARIXNumber()
		{
			long lResult = -1;
			Field001 field = (Field001)GetFirstField(FIELD001);
			if (field != null)
			{
				string sNumber = field.GetVELTARIXNumber();
				if (sNumber != null && sNumber != MarcRecord.m_sNew)
				{
					// Short numbers are padded to eight digits with leading zeros; this does not
					// change the parsed value.
					if (sNumber.Length < 8)
					{
						sNumber = sNumber.PadLeft(8, '0');
					}
					lResult = System.Int64.Parse(sNumber);
				}
			}
			return lResult;
		}

		/// <summary>
		/// This function compares this Authority record with the passed rec.
		/// </summary>
		/// <param name="rec">Record to be compared.</param>
		/// <returns>return true if two 
		/// records are the same.  otherwise return false.
		/// </returns>
		public override bool Equals(CatRecord rec)
		{
			bool bResult = false;
			if (rec != null && rec.DatabaseID == m_databaseId)
			{
				// A workform has no identity, so it never equals another record.
				if (IsWorkform() || rec.IsWorkform())
				{
					bResult = false;
				}
				else
				{
					// Name-title authority records never compare equal here; other kinds match on
					// their number, and two records with no number both give -1 and so match.
					if (rec.DatabaseID != DataLib.Db.Type.NameTitleAuthRecord)
					{
						bResult = GetVELTARIXNumber() == rec.GetVELTARIXNumber();
					}
				}
			}
			return bResult;
		}
	}
}
