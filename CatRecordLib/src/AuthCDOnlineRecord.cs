/*
 * Turns a schema constant-data record received from the online service into the in-memory field
 * lists of an authority constant-data record, and marks the record as online for the shared base
 * class. CreateFieldList resets the fixed, variable and reserve lists, keeps the Admin block and
 * any v1400 items untouched in the reserve list, and builds the leader and control fields through
 * the private factories. It takes the record name from the text after the first colon of the
 * constant-data key. The reserve list is what the base class writes back when the record is
 * serialized again.
 */
namespace CatRecordLib
{
	/// <summary>
	/// This is an Authority Control Data record for online records.
	/// This record will only contain a subset of CD records.
	/// </summary>
	public class AuthCDOnlineRecord : AuthCDRecord
	{
		public AuthCDOnlineRecord(System.Windows.Forms.Form mainWnd)
			: base(mainWnd)
		{
			m_databaseId = DataLib.Db.Type.AuthCDOnlineRecord;
		}
		public AuthCDOnlineRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, UtilityLib.Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
			m_databaseId = DataLib.Db.Type.AuthCDOnlineRecord;
		}
		/// <summary>
		/// Return a copy of this object.
		/// </summary>
		/// <returns>Copy of this object.</returns>
		public override object CloneObj()
		{
			AuthCDRecord cd = new AuthCDOnlineRecord(m_mainWnd, m_RecordManager, m_MediaType);
			Copy(cd);
			return cd;
		}

		public override bool IsOnline()
		{
			return true;
		}
		/// <summary>
		/// Each call replaces all four lists, so fields from an earlier load never survive; a null
		/// cdfrec leaves the existing lists as they are.
		/// </summary>
		public override void CreateFieldList(ConnexionUISchema.CDFRecType5 cdfrec)
		{
			if (cdfrec != null)
			{
				if (cdfrec.Admin != null && cdfrec.Admin.ConstantData != null && cdfrec.Admin.ConstantData.Key != null)
				{
					string cdkey = cdfrec.Admin.ConstantData.Key;
					int p = cdkey.IndexOf(':');
					if (p > -1)
					{
						CDName = cdkey.Substring(p + 1);
					}
				}
				FixedField ldr = null;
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
					ldr = CreateNewLeaderField(cdfrec.a);
					if (ldr != null)
					{
						m_fixedFieldList.Add(ldr);
					}
				}

				// This second parse overwrites the name set above with a trimmed copy, so a key
				// "ABC: Books " yields "Books".
				if (cdfrec.Admin != null && cdfrec.Admin.ConstantData != null && cdfrec.Admin.ConstantData.Key != null)
				{
					string cdkey = cdfrec.Admin.ConstantData.Key;
					int p = cdkey.IndexOf(':');
					if (p > -1)
					{
						string sCDName = cdkey.Substring(p + 1);
						if (sCDName != null)
						{
							sCDName = sCDName.Trim();
							CDName = sCDName;
						}
					}
				}
				// Items and ItemsElementName are read in parallel by index, each element name
				// giving the tag for the control field at the same position.
				if (cdfrec.Items != null && cdfrec.ItemsElementName != null)
				{
					for (int i = 0; i < cdfrec.Items.Length; i++)
					{
						if (cdfrec.Items[i] != null)
						{
							string sFieldTag = cdfrec.ItemsElementName[i].ToString();
							ldr = CreateNewFixedField(cdfrec.Items[i], sFieldTag);
							if (ldr != null)
							{
								m_fixedFieldList.Add(ldr);
							}
						}
					}
				}
				if (cdfrec.Items1 != null && cdfrec.Items1ElementName != null)
				{
					VarField var = null;
					for (int i = 0; i < cdfrec.Items1.Length; i++)
					{
						if (cdfrec.Items1[i] != null)
						{
							string sFieldTag = cdfrec.Items1ElementName[i].ToString();
							// v1400 fields are kept as raw schema objects rather than converted,
							// so GetSchemaCDFRec5 can append them unchanged after the editable
							// fields.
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
		private LeaderField CreateNewLeaderField(ConnexionUISchema.leaderFieldType5 field)
		{
			AuthLeaderField ldr = null;
			if (field != null)
			{
				ldr = new AuthLeaderField(field);
			}
			return ldr;
		}

		private FixedField CreateNewFixedField(ConnexionUISchema.controlFieldType5 field, string sFieldTag)
		{
			FixedField cntrl = null;
			// The first character of the element name is a type prefix, so "c008" is matched on
			// "008"; tags other than 001, 005 and 008 give null and are dropped by the caller.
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
						// When the 008 subject subdivision type holds the single character 0x8000,
						// it is replaced with "n".
						if (((Field008Auth)cntrl).SubjectSubdivisionType == ((char)0x8000).ToString())
						{
							((Field008Auth)cntrl).SubjectSubdivisionType = "n";
						}
						break;
				}
			}
			return cntrl;
		}

		private VarField CreateNewVarField(ConnexionUISchema.variableFieldType5 field, string sFieldTag)
		{
			VarField var = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// Tags 007 and 010 get their own classes; every other tag becomes a generic
				// VarField holding the tag without the "v" prefix.
				string sTag = sFieldTag.Substring(1);
				switch (sTag)
				{
					case FIELD007:
						var = new CatRecordLib.Field007(field);
						break;
					case FIELD010:
						var = new CatRecordLib.Field010Auth(field);
						break;
					default:
						var = new CatRecordLib.VarField(field, sTag);
						break;
				}
			}
			return var;
		}
	}
}
