/*
 * Supplies the shared behaviour of authority constant-data records, which are identified by a name
 * rather than a record number. The name drives workform detection, equality, the window title and
 * the key written back to the schema. GetSchemaCDFRec5 reverses the loading done by subclasses: it
 * rebuilds the schema record from the fixed and variable field lists, appends the preserved
 * reserve items, and writes the key as the institution symbol, a colon, and the name. Subclasses
 * decide whether the record is online, which changes how the 008 field is written.
 */
using ConnexionUISchema;

namespace CatRecordLib
{
	/// <summary>
	/// This is a base class for Authority Control Data Record. 
	/// The class contains a subset of MARC BIb data fields.
	/// </summary>
	public abstract class AuthCDRecord : AuthRecord
	{
		/// <summary>
		/// An empty name marks an unsaved workform; IsWorkform and Equals both depend on this
		/// starting value.
		/// </summary>
		protected string m_sName = "";

		public AuthCDRecord(System.Windows.Forms.Form mainWnd)
			: base(mainWnd)
		{
			m_Type = DataLib.LocalFileBase.Type.AUTH_CD;
		}
		public AuthCDRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, UtilityLib.Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
			m_Type = DataLib.LocalFileBase.Type.AUTH_CD;
		}
		/// <summary>
		/// Fills the replaced date (005) and the date entered on file (008) of a new constant data
		/// record.
		/// </summary>
		public void FillReplacedDateAndEnteredDate()
		{
			FillReplacedDate();
			// The 008 date entered is written as six digits in yyMMdd form; this step is skipped
			// when the record has no 008 of this type.
			Field008Auth f008 = GetFirstField(FIELD008) as Field008Auth;
			if (f008 != null)
				f008.DateEntered = System.DateTime.Now.ToString("yyMMdd");
		}

		public override bool IsWorkform()
		{
			bool bWorkform = false;
			// A null name is not a workform; only an empty one is.
			if (CDName != null && CDName.Length == 0)
			{
				bWorkform = true;
			}
			return bWorkform;
		}

		public override void Copy(CatRecord rec)
		{
			if (rec != null)
			{
				base.Copy(rec);
				// The target must be an AuthCDRecord, since this cast throws for any other record
				// type.
				AuthCDRecord cd = (AuthCDRecord)rec;
				cd.m_sName = m_sName;
			}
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
				// Two records that both have empty names never compare equal, so two workforms
				// stay distinct; otherwise records of the same database type are equal when their
				// names match exactly.
				if (m_sName.Length == 0 && ((AuthCDRecord)rec).m_sName.Length == 0)
				{
					bResult = false;
				}
				else
				{
					bResult = m_sName == ((AuthCDRecord)rec).m_sName;
				}
			}
			return bResult;
		}

		/// <summary>
		/// Set the holdings location and check field.
		/// This function just return back since CD records don't
		/// have holdings locations.
		/// </summary>
		protected override void SetHoldings()
		{
			return;
		}
		public override string CDName
		{
			set { m_sName = value; }
			get { return m_sName; }
		}
		/// <summary>
		/// Set the record title.
		/// </summary>
		protected override void SetRecordTitle()
		{
			if (m_editor != null)
			{
				string sTitle = null;
				string sFormatName = null;
				if (m_sName != null)
				{
					sFormatName = CatRecordUtil.StripDiacritics(m_sName);
				}
				// Workforms show the media type's format name in place of the record name.
				if (IsWorkform())
				{
					sTitle = CatRecordUtil.LoadMessageString("strAuthCDWorkform");
					// we need different workform captions for CD, TAG, TNIT records
					sFormatName = CatRecordUtil.GetFormatName(m_MediaType);
				}
				else
				{
					sTitle = GetWindowBorderText();
				}
				// Only the file name after the last backslash is shown, so a path ending in
				// "\cd.sav" gives a title like "... (cd.sav): Name"; a path ending in a backslash
				// is shown whole.
				string sLocalPath = m_sLocalFilePath;
				if (sLocalPath != null)
				{
					int index = sLocalPath.LastIndexOf('\\');
					if (index != -1 && sLocalPath.Length > index + 1)
					{
						sLocalPath = sLocalPath.Substring(index + 1);
					}
					sTitle += " (" + sLocalPath + "): " + sFormatName;
				}
				else
				{
					sTitle += ": " + sFormatName;
				}
				SetTitle(sTitle);
			}
		}
		public override bool IsConstantDataRecord()
		{
			return true;
		}

		/// <summary>
		/// This function assigns values for labels based on 
		/// the previously set field values.
		/// </summary>
		public override void SetHeader()
		{
			HideVELTARIXNumber();
			HideReplacedDate();
            if (m_editor!= null)
            {
                m_editor.ShowExpiresDays = false;
            }
        }
		protected override CDFRecType5 GetSchemaCDFRec5()
		{
			CDFRecType5 cdfrec = new CDFRecType5();
			// The array size assumes one of the fixed fields is the leader; when the list holds
			// one field or none, this block is skipped and no leader or control field is written.
			if (m_fixedFieldList != null && m_fixedFieldList.Count > 1)
			{
				cdfrec.Items = new controlFieldType5[m_fixedFieldList.Count - 1];
				cdfrec.ItemsElementName = new ItemsChoiceType13[(m_fixedFieldList.Count - 1)];
				int i = 0;
				foreach (FixedField field in m_fixedFieldList)
				{
					if (field != null && field.Tag == "000")
					{
						leaderFieldType5 ldr = new leaderFieldType5();
						ldr.Value = CatRecordUtil.ReplaceFillCharWithVBar(field.Data);
						cdfrec.a = ldr;
					}
					else if (field != null)
					{
						cdfrec.Items[i] = new controlFieldType5();
						// The new-record marker in 001 is written as an empty value.
						if (field.Tag == "001" && field.Data == CatRecordLib.MarcRecord.m_sNew)
						{
							cdfrec.Items[i].Value = "";
						}
						else
						{
							cdfrec.Items[i].Value = CatRecordUtil.ReplaceFillCharWithVBar(field.Data);
							// For local records the first six characters of 008, the date entered,
							// are blanked before saving.
							if (field.Tag == "008" && !IsOnline())
							{
								cdfrec.Items[i].Value = "      " + cdfrec.Items[i].Value.Substring(6);
							}
						}
						cdfrec.ItemsElementName[i] = CatRecordScriptUtil.NameToItemsChoiceType13("c" + field.Tag);
						i++;
					}
				}
			}
			// Only the preserved v1400 items take slots in Items1; the Admin block in the same
			// list is placed separately.
			int nReserve = 0;
			foreach (object o in m_reserveList)
			{
				if (o != null)
				{
					string name = o.GetType().Name;
					if (name == "variableFieldType5")
					{
						nReserve++;
					}
				}
			}

			int j = 0;
			if (m_varFieldList != null && ((m_varFieldList.Count + nReserve) > 0))
			{
				cdfrec.Items1 =
				   new variableFieldType5[m_varFieldList.Count + nReserve];

				cdfrec.Items1ElementName =
				   new Items1ChoiceType5[m_varFieldList.Count + nReserve];

				// A field rejected by IsValidAuthCDVarField sets cdfrec to null, which ends this
				// loop and makes the method return null after an optional message box.
				for (int a = 0; a < m_varFieldList.Count && cdfrec != null; a++)
				{
					VarField var = (VarField)m_varFieldList[a];
					if (var != null)
					{
						if (CatRecordScriptUtil.IsValidAuthCDVarField("v" + var.Tag))
						{
							try
							{
								variableFieldType5 field5 =
									var.GetVariableFieldType5();
								cdfrec.Items1[j] = field5;
								cdfrec.Items1ElementName[j] =
									 CatRecordScriptUtil.NameToItems1ChoiceType5(
									 "v" + var.Tag);
								j++;
							}
							catch (System.Exception oEx)
							{
								throw new System.Exception(oEx.Message + " " + var.Tag);
							}
						}
						else
						{
							string str =
								"strInvalidField";
							str = Resources.LoadString(
								Resources.Type.eMessage, str);
							if (str == null)
							{
								str = "Invalid field";
							}
							else
							{
								str = System.String.Format(str, var.Tag);
							}
							if (m_RecordManager != null && m_RecordManager.DisplayMessages)
							{
								System.Windows.Forms.MessageBox.Show(
									str, m_RecordManager.MainAppName);
							}
							cdfrec = null;
						}
					}
				}

				if (cdfrec != null)
				{
					foreach (object o in m_reserveList)
					{
						if (o != null)
						{
							string name = o.GetType().Name;
							switch (name)
							{
								// Reserve items follow the editable fields, starting at the index
								// after the last written variable field.
								case "variableFieldType5":
									variableFieldType5 f = (variableFieldType5)o;
									cdfrec.Items1[j] = f;
									cdfrec.Items1ElementName[j] = Items1ChoiceType5.v1400;
									j++;
									break;
								case "AdminType5":
									// The stored Admin block is reused only when at least one
									// variable or reserve field exists, because this loop sits
									// inside that branch; otherwise a fresh Admin is created
									// below.
									cdfrec.Admin = (AdminType5)o;
									break;
							}
						}
					}
				}
			}
			if (cdfrec != null)
			{
				if (cdfrec.Admin == null)
				{
					cdfrec.Admin = new AdminType5();
				}
				if (cdfrec.Admin.ConstantData == null)
				{
					cdfrec.Admin.ConstantData = new ConstantDataType1();
				}
				// The key format matches the one parsed on load: symbol "ABC" and name "Books"
				// give "ABC:Books".
				cdfrec.Admin.ConstantData.Key = m_sInstSymbol + ":" + CDName;

				cdfrec.Admin.ConstantData.Inst = m_sInstSymbol;
			}
			return cdfrec;
		}
	}
}
