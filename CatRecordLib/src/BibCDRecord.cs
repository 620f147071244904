/*
 * Holds a constant-data bibliographic record identified by a name string, where an empty name
 * marks the record as a workform. That name drives the editor title, the equality test against
 * another record, the copy into another record, and the constant-data key in the schema record.
 * GetSchemaCDFRec2 turns the fixed-field list, the variable-field list and the reserve list into a
 * CDFRecType2. It checks each variable field's tag and returns null once a field is rejected. It
 * then fills the admin block with the key and the status.
 */
using System;
using System.Windows.Forms;

using DataLib;
using TemplateEditor;
using UtilityLib;

namespace CatRecordLib
{
	/// <summary>
	/// Summary description for BibCDRecord.
	/// </summary>
	abstract public class BibCDRecord : BibRecord
	{
		/// <summary>
		/// Name of the constant data record. An empty string, not null, makes IsWorkform return
		/// true, and GetSchemaCDFRec2 appends this value to the institution symbol to build the
		/// key.
		/// </summary>
		protected string			m_sName = "";

		public BibCDRecord(Form mainWnd) 
			: base(mainWnd) 
		{
			// Each constructor sets the local file type to BIB_CD after the base constructor has
			// run, so this value replaces whatever the base assigned.
			m_Type = DataLib.LocalFileBase.Type.BIB_CD;
		}

		public BibCDRecord(Form mainWnd,  
								Utility.RecordMediaType   	type)
			: base(mainWnd, type)
		{
			m_Type = DataLib.LocalFileBase.Type.BIB_CD;
		}
        public BibCDRecord(Form mainWnd,
                               RecordManager recManager,
                                Utility.RecordMediaType type)
            : base(mainWnd, recManager, type)
        {
            m_Type = DataLib.LocalFileBase.Type.BIB_CD;
        }


		public override string CDName
		{
			get { return m_sName;	}
			set { m_sName = value; }
		}

		/// <summary>
		/// Fills the replaced date (005) and the date entered on file (008) of a new constant data
		/// record.
		/// </summary>
		public void FillReplacedDateAndEnteredDate()
		{
			FillReplacedDate();
			// The date entered is written as six characters (two-digit year, month, day). Nothing
			// is written if the record has no 008 field or if that field is not a Field008Bib.
			Field008Bib f008 = GetFirstField("008") as Field008Bib;
			if (f008 != null)
				f008.DateEntered = DateTime.Now.ToString("yyMMdd");
		}

		/// <summary>
		/// If the record is a workform
		/// </summary>
		public override bool IsWorkform() 
		{	
			bool bRet = false;
			// A null name does not count as a workform; only an empty string does.
			if (this.CDName != null && this.CDName.Length == 0)
				bRet = true;
			return bRet; 
		}

		public override string GetRecordTitle()
		{
			string title = null;
			if (m_sName != null)
				CatRecordUtil.StripDiacritics(m_sName);
			// For a workform the returned title is just the loaded workform message. Otherwise it
			// is the window border text, with no name or path added.
			if (IsWorkform())
			{                
				//Show Workform in the title bar if this record is a workform
				title = CatRecordUtil.LoadMessageString("strBibCDWorkform");
				CatRecordUtil.GetFormatName(m_MediaType);
			}
			else
				title = GetWindowBorderText();
			
			return title;
		}

		protected override void SetRecordTitle()
		{
			if (m_editor != null)
			{
				string title = null;
				string sName = null;
				// Diacritics are stripped only in the displayed copy; m_sName keeps them.
				if (m_sName != null)
					sName = CatRecordUtil.StripDiacritics(m_sName);
				
				if (IsWorkform()) 
				{
					//Show Workform in the title bar if this record is a workform
					title = CatRecordUtil.LoadMessageString("strBibCDWorkform");
					// A workform has no name to show, so the media format name takes its place
					// after the colon.
					sName = CatRecordUtil.GetFormatName(m_MediaType);
				}
				else
					title = GetWindowBorderText();
				string path = this.m_sLocalFilePath;

				if (path != null)
				{
					// Keeps only the part after the last backslash. For example, "dir\a.bib"
					// becomes "a.bib" and the title reads "title (a.bib): name". A path with no
					// backslash, or one ending in a backslash, is shown whole.
					int i = path.LastIndexOf('\\');
					if (i != -1)
					{
						if (path.Length > i+1)
							path = path.Substring(i+1);
					}
					title += " ("+path+"): "+sName;
				}
				else
					title += ": "+sName;

                this.SetTitle(title);
			}
		}
        
        protected override void SetHoldings()
		{
			//We do not do a thing because the vector may contain other fields.
			//Let the script to handle the vector for this record.
		}

		/// <summary>
		/// Copies the record data between this object and the passed in record.
		/// This method is added only for testing a workform	
		/// </summary>
		public override void Copy(CatRecord rec)
		{
			if(rec != null)
			{
				base.Copy(rec);

				((BibCDRecord)rec).m_sName		= this.m_sName;
			}
		}

		/// <summary>
		/// Compares some of the field required the import. If the record has been edited, returns false.
		/// But these fields will all be overriden when the new DBRec is uploaded to this rec.
		/// </summary>
		public override bool Equals(CatRecord rec)
		{
			bool bRet = false;
			// Two records match only when their database IDs agree and their names compare equal
			// as strings. A null rec gives false.
			if(rec != null && rec.DatabaseID == this.m_databaseId)
			{
				bRet = this.m_sName == ((BibCDRecord)rec).m_sName;
			}

			return  bRet;
		}
		
		

		public override bool IsConstantDataRecord()
		{
			return true;
		}

		/// <summary>
		/// Sets the record header according to the destination inst.
		/// </summary>
		public override void SetHeader()
		{
			//Hide both VELTARIXNumber and ReplacedVELTARIXNumber for all bib cd records
			HideVELTARIXNumber();
			HideReplacedDate();
			if(m_editor != null)
			{
				// The editor's expiration-days control is hidden for constant data records.
				m_editor.ShowExpiresDays = false;
			}
		}

		/// <summary>
		/// Get the CDFRecType2 structure for this record.
		/// </summary>
		protected override ConnexionUISchema.CDFRecType2 GetSchemaCDFRec2()
		{
			ConnexionUISchema.CDFRecType2 cDFRec = new ConnexionUISchema.CDFRecType2();

			// Build the leader
			//------------------------------------------
            if (m_fixedFieldList != null && m_fixedFieldList.Count > 1)
            {
                // The arrays are sized Count - 1 because the leader (tag 000) goes into cDFRec.a
                // rather than Items. The list must therefore hold more than one fixed field for
                // any fixed field to be emitted.
                cDFRec.Items = new ConnexionUISchema.controlFieldType2[m_fixedFieldList.Count - 1];
                cDFRec.ItemsElementName = new ConnexionUISchema.ItemsChoiceType7[m_fixedFieldList.Count - 1];

				int iFixedField = 0;
				foreach(FixedField fixedField in this.m_fixedFieldList)
				{
					if(fixedField != null)
					{
                        if (fixedField.Tag == "000")
                        {
                            cDFRec.a = new ConnexionUISchema.leaderFieldType2();
                            cDFRec.a.Value = CatRecordUtil.ReplaceFillCharWithVBar(fixedField.Data);
                        }
                        else
                        {
                            cDFRec.Items[iFixedField] = new ConnexionUISchema.controlFieldType2();
                            // A 001 that still holds the new-record placeholder is sent as an
                            // empty value.
                            if (fixedField.Tag == "001" && fixedField.Data == MarcRecord.m_sNew)
                                cDFRec.Items[iFixedField].Value = "";
                            else
                            {
                                cDFRec.Items[iFixedField].Value = CatRecordUtil.ReplaceFillCharWithVBar(fixedField.Data);
                                // When the record is not online, the first six characters of 008,
                                // which are the date entered, are replaced by six spaces.
                                if (fixedField.Tag == "008" && IsOnline() == false)
                                    cDFRec.Items[iFixedField].Value = "      " + cDFRec.Items[iFixedField].Value.Substring(6);
                            }
                            cDFRec.ItemsElementName[iFixedField] = CatRecordScriptUtil.NameToItemsChoiceType7("c" + fixedField.Tag);
                            iFixedField++;
                        }
					}
				}
			}

			//------------------------------------
			// build variable fields in the record
			int iReserveNum = 0;
			// Reserved variable fields are counted by runtime type name so the variable-field
			// arrays also have room for them after the record's own fields.
			foreach(object o in this.m_reserveList)
			{
				if(o!= null && o.GetType().Name == "variableFieldType2")
				{
					iReserveNum ++;
				}
			}
			int iVarFieldIndex = 0;
			int iTotalNumOfVarFields = 0;
            if (m_varFieldList != null)
            {
                iTotalNumOfVarFields = m_varFieldList.Count;
            }
			
			if(iTotalNumOfVarFields + iReserveNum > 0)
			{
                cDFRec.Items1 = new ConnexionUISchema.variableFieldType2[iTotalNumOfVarFields + iReserveNum];
				cDFRec.Items1ElementName = new ConnexionUISchema.Items1ChoiceType2[iTotalNumOfVarFields + iReserveNum];
                if (this.m_varFieldList != null)
				{
                    for (int i = 0; i < m_varFieldList.Count && cDFRec != null; i++)
					{
                        VarField varFld = (VarField)m_varFieldList[i];
                        if (varFld != null)
                        {
                            // A tag is checked with a "v" prefix. On rejection, a message is shown
                            // only if the record manager allows messages, and cDFRec becomes null.
                            // That stops the loop and skips the reserve and admin steps, so the
                            // caller receives null.
                            if (CatRecordScriptUtil.IsValidBibCDVarField("v" + varFld.Tag))
                            {
                                try
                                {
                                    ConnexionUISchema.variableFieldType2 item = varFld.GetVariableFieldType2();
                                    cDFRec.Items1[iVarFieldIndex] = item;
                                    cDFRec.Items1ElementName[iVarFieldIndex] = CatRecordScriptUtil.NameToItems1ChoiceType2("v" + varFld.Tag);
                                    iVarFieldIndex++;
                                }
                                catch (Exception ex)
                                {
                                    // The exception is rethrown with the field tag appended so the
                                    // failing field can be identified; the new exception does not
                                    // carry the original stack trace.
                                    throw new Exception(ex.Message + " " + varFld.Tag);
                                }
                            }
                            else
                            {
                                string strErr = Resources.LoadString(Resources.Type.eMessage, "strInvalidField"); // "Invalid field";
                                if (strErr == null)
                                    strErr = "Invalid field";
                                else
                                    strErr = String.Format(strErr, varFld.Tag);
                                if (m_RecordManager != null && m_RecordManager.DisplayMessages)
                                    MessageBox.Show(strErr, m_RecordManager.MainAppName);
                                cDFRec = null;
                            }
                        }
					}
				}

				if(cDFRec != null)
				{
					// Reserved variable fields are added after the record's own fields, using the
					// name at the same index in m_reserveNameList. An AdminType2 entry becomes the
					// Admin block instead.
					for(int i=0;i<this.m_reserveList.Count;i++)
					{
						object item = this.m_reserveList[i];
						if(item != null)
						{
							switch(item.GetType().Name)
							{
								case "variableFieldType2":
									string name = (string)this.m_reserveNameList[i];
									cDFRec.Items1ElementName[iVarFieldIndex] = CatRecordScriptUtil.NameToItems1ChoiceType2(name);
                                    cDFRec.Items1[iVarFieldIndex] = (ConnexionUISchema.variableFieldType2)item;
									iVarFieldIndex++;
									break;
								case "AdminType2":
                                    cDFRec.Admin = (ConnexionUISchema.AdminType2)item;
									break;
							}
						}
					}
				}
			}

			if (cDFRec != null)
			{
				// Each nested object is created only when missing, so a reserved admin block keeps
				// its other content while the key and status are overwritten.
				if (cDFRec.Admin == null)
				{
                    cDFRec.Admin = new ConnexionUISchema.AdminType2();
				}
				if (cDFRec.Admin.ConstantData == null)
				{
                    cDFRec.Admin.ConstantData = new ConnexionUISchema.ConstantDataType();
				}

				// For example, symbol "ABC" and name "Main" give "ABC:Main", and a workform gives
				// "ABC:".
				cDFRec.Admin.ConstantData.Key = this.m_sInstSymbol + ":" + this.CDName;
				if (cDFRec.Admin.CORCInfo == null)
				{
                    cDFRec.Admin.CORCInfo = new ConnexionUISchema.CORCInfoType2();
				}
				if (cDFRec.Admin.CORCInfo.StatusData == null)
				{
                    cDFRec.Admin.CORCInfo.StatusData = new ConnexionUISchema.StatusDataType2();
				}
				if (cDFRec.Admin.CORCInfo.StatusData.LocalData == null)
				{
                    cDFRec.Admin.CORCInfo.StatusData.LocalData = new ConnexionUISchema.LocalDataType2();
				}

				cDFRec.Admin.CORCInfo.StatusData.LocalData.CompMyStatus = this.m_sMyStatus;
			}

			return cDFRec;
		}
	}
}
