using System;
using System.Collections;
using UtilityLib;
using System.Text;
using ConnexionUISchema;
using System.Windows.Forms;
using System.Xml.Serialization;
using DataLib;

namespace CatRecordLib
{
	/// <summary> Summary description for AuthSFOnlineRecord.
	/// </summary>
	/// 
	public class AuthSFOnlineRecord : AuthSFRecord
	{
		/// <summary>
		/// An online savefile record expires this many days after its used date.
		/// </summary>
		const int AUTH_SAVEFILE_EXPIRE_DAYS = 90;

		public AuthSFOnlineRecord(Form mainWnd) : base(mainWnd) 
		{
			m_databaseId = Db.Type.AuthSFOnline;
		}

		public AuthSFOnlineRecord(Form mainWnd, Utility.RecordMediaType type) : base(mainWnd, type) 
		{
			m_databaseId = Db.Type.AuthSFOnline;
		}	
		
		public AuthSFOnlineRecord(Form mainWnd, RecordManager recManager, 
			Utility.RecordMediaType type) : base(mainWnd, recManager, type) 
		{
			m_databaseId = Db.Type.AuthSFOnline;
		}

		/// <summary> This method creates a CatRecord object by copying itself to
		/// an object of type CatRecord.
		/// </summary>
		/// <returns> Object 
		/// </returns>
		public override Object CloneObj()
		{
			CatRecord rec = new AuthSFOnlineRecord(m_mainWnd, m_RecordManager, m_MediaType);

			Copy(rec);
	
			return rec;
		}

		/// <summary> This method creates a list of field objects and storing them
		/// in a list (fieldList) to be used by the application.
		/// </summary>
		public override void CreateFieldList(CDFRecType4 cdfrec)
		{
			if (cdfrec != null)
			{
				// get data in admin node
				if (cdfrec.Admin != null && cdfrec.Admin.SaveFile != null && 
					cdfrec.Admin.SaveFile.Slot != null)
				{
					// int.Parse throws if the slot is not a whole number.
					SavefileNumber = int.Parse(cdfrec.Admin.SaveFile.Slot);
				}

				if (cdfrec.Admin != null && cdfrec.Admin.CORCInfo != null && 
					cdfrec.Admin.CORCInfo.StatusData != null && 
					cdfrec.Admin.CORCInfo.StatusData.LocalData != null)
				{
					if (cdfrec.Admin.CORCInfo.StatusData.LocalData.Status != null)
					{
						// The match ignores case; both "completed" and "complete" map to the
						// completed status, and an unknown value leaves the status unchanged.
						switch (cdfrec.Admin.CORCInfo.StatusData.LocalData.Status.ToLower())
						{
							case "new":
								m_workflowStatus = Utility.WorkflowStatus.STAT_NEW;
								break;
							case "in-process":
								m_workflowStatus = Utility.WorkflowStatus.STAT_INPROC;
								break;
							case "in-review":
								m_workflowStatus = Utility.WorkflowStatus.STAT_INREVIEW;
								break;
							case "completed":
							case "complete":
								m_workflowStatus = Utility.WorkflowStatus.STAT_CMPLTE;
								break;
							case "imported":
								m_workflowStatus = Utility.WorkflowStatus.STAT_CAT;
								break;
						}
					}
					if (cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue != null)
					{
						m_bImported = true;
						m_sImportValue = cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue;
					}

					if (cdfrec.Admin.CORCInfo.StatusData.LocalData.GeneralReviewStatus != null)
					{
						this.ReviewStatus = Utility.ReviewStatus.NEW;
						if (cdfrec.Admin.CORCInfo.StatusData.LocalData.GeneralReviewStatus.ToLower() == 
							"submitted")
						{
							this.ReviewStatus = Utility.ReviewStatus.SUBMITTED;
						}

						// Assumes at least one reviewing institution whenever a review status is
						// present; the names are joined with ';', e.g. "A;B;C".
						StringBuilder sb = new StringBuilder(cdfrec.Admin.CORCInfo.ReviewingInstitution[0]);
						for (int i = 1; i < cdfrec.Admin.CORCInfo.ReviewingInstitution.GetLength(0); i++)
						{
        					sb.Append(";");
							sb.Append(cdfrec.Admin.CORCInfo.ReviewingInstitution[i]);
						}
        				SubmittedInsts = sb.ToString();
					}

				}

				FixedField curField = null;
				m_fixedFieldList = new ArrayList();
				m_varFieldList = new ArrayList();

				// The reserve list keeps schema nodes that are not edited as fields, so they can
				// be written back unchanged on save.
				m_reserveList = new ArrayList();
				m_reserveNameList = new ArrayList();

				// get Newschema Admin node
				if (cdfrec.Admin != null)
				{
					m_reserveList.Add(cdfrec.Admin);
				}

				if (cdfrec.a != null)
				{
					curField = CreateNewLeaderField(cdfrec.a);
					if (curField != null) m_fixedFieldList.Add(curField);
				}

				// Items is null when the record has no control fields, and then none are added;
				// Items1 is read without a null check, so the incoming record must have it.
				for (int i=0; cdfrec.Items != null && i < cdfrec.Items.Length; i++)
				{
					if (cdfrec.Items[i] != null)
					{
						// The choice names of this schema are cbf2ChoiceN, N counting c001-c005,
						// c008 and c009 (as NameToItemsChoiceType12 maps them)
						string sTag = new string[] { "c001", "c002", "c003", "c004", "c005", "c008", "c009" }[(int)cdfrec.ItemsElementName[i]];
						curField = CreateNewFixedField(cdfrec.Items[i], sTag);
						if (curField != null) m_fixedFieldList.Add(curField);
					}
				}

				VarField pf = null;
				for(int i=0; i < cdfrec.Items1.Length; i++)
				{
					if (cdfrec.Items1[i] != null)
					{
						string sTag = cdfrec.Items1ElementName[i].ToString();
						if (sTag == "v1400")
						{
							// cache these children representations for
							// reserialization in case of save (may have been modified
							// by the CAT script)
							m_reserveList.Add(cdfrec.Items1[i]);
						}
						else
						{
							pf = CreateNewVarField(cdfrec.Items1[i], sTag);
							if (pf!= null) m_varFieldList.Add(pf);
						}
					}
				}

				// grab/create 001
				Field001 f1 = (Field001)GetFirstField("001");
				// 001 must exist before the expiry is worked out, because the record number comes
				// from it.
				if (f1 == null)
				{
					f1 = CreateNewField001();
					if (m_fixedFieldList != null) m_fixedFieldList.Add(f1);
				}

				// by the time we get here we have a fixed field 001 no matter what                                   
				if (cdfrec.Admin != null && cdfrec.Admin.UsedDate != null && 
					f1 != null && f1.GetVELTARIXNumber() != null)
				{
					ExpireDays = CalcExpireDate(cdfrec.Admin.UsedDate, f1.GetVELTARIXNumber());
				}
			}
		}

		/// <summary>
		/// Returns the days left as display text such as "12 days"; the result is never negative.
		/// </summary>
		string CalcExpireDate(string sUsedDate, string sRecordNumber)
		{
			// calculate remaining days for an online savefile
			string sDaysLeft = "";
			int iDays = 0;
			// The used date must be exactly eight digits, yyyyMMdd, and the logon time must be
			// known; otherwise the result is 0 days.
			if (sUsedDate != null && sUsedDate.Length == 8 && m_RecordManager != null)
			{
				System.DateTime logonTime = m_RecordManager.VELTARIXLogonTime;
				string sYear = sUsedDate.Substring(0, 4);
				string sMonth = sUsedDate.Substring(4,2);
				string sDay = sUsedDate.Substring(6);

				int iYear = int.Parse(sYear);
				int iMonth = int.Parse(sMonth);
				int iDay = int.Parse(sDay);

				// this seems ugly, but there's not a lot else we can do
				// create a datetime instance for the used date at the time of day
				// of the logon. our only dependency is that we should already be
				// connected to VELTARIX and have their reported logon time
				System.DateTime usedDate = new DateTime(iYear, iMonth, iDay, 
					logonTime.Hour, logonTime.Minute, logonTime.Second, logonTime.Millisecond);
				// The extra 5 ms keeps an exact day boundary from rounding down; e.g. used today
				// plus 90 days minus now gives 90 days, not 89.
				usedDate = usedDate.AddMilliseconds(5);

				TimeSpan ts = usedDate.AddDays(AUTH_SAVEFILE_EXPIRE_DAYS).Subtract(logonTime);
				iDays = ts.Days;
			}

			String Days = Resources.LoadString(Resources.Type.eMessage, "strDays");
			String Day  = Resources.LoadString(Resources.Type.eMessage, "strDay");
			// An expired record shows 0 days, never a negative count.
			iDays = Math.Max(iDays, 0);
			if (iDays == 1)
			{
				sDaysLeft = iDays.ToString() + " " + Day;
			}
			else
			{
				sDaysLeft = iDays.ToString() + " " + Days;
			}

			return sDaysLeft;				
		}

		/// <summary> This method overrides its base class in order to return and
		/// instance of ConnexionUISchema.CDFRecType4.
		/// </summary>
		protected override CDFRecType4 GetSchemaCDFRec4()
		{
			CDFRecType4 cdfrec = new CDFRecType4();

			// 2nd and following fixed fields go in items
			if (m_fixedFieldList != null && m_fixedFieldList.Count > 1)
			{
				int nPossibleItems = m_fixedFieldList.Count - 1;
				// A new record's 001 holds only the fill value and is left out, so one fewer slot
				// is needed.
				if (IsNew())
				{	// do not give item 001 field on transmission, when it 
					// is the only one serialized, it will not validate
					nPossibleItems --;
				}
				if (nPossibleItems > 0)
				{
					cdfrec.Items = new controlFieldType4[nPossibleItems];
					cdfrec.ItemsElementName = new ItemsChoiceType12[nPossibleItems];
					int iItemCnt = 0;
					foreach (FixedField ff in m_fixedFieldList)
					{
						if (ff != null)
						{
							if (ff.Tag == "000")
							{
								// leader is handled specially
								leaderFieldType4 field = new leaderFieldType4();
								field.Value = CatRecordUtil.ReplaceFillCharWithVBar(ff.Data);
								cdfrec.a = field;
							}
							else if (ff.Tag != "001" || ff.Data != MarcRecord.m_sNew)
							{
								cdfrec.Items[iItemCnt] = new controlFieldType4();
								cdfrec.Items[iItemCnt].Value = CatRecordUtil.ReplaceFillCharWithVBar(ff.Data);
								cdfrec.ItemsElementName[iItemCnt] = CatRecordScriptUtil.NameToItemsChoiceType12("c" + ff.Tag);
								iItemCnt++;
							}
						}
					}
				}
			}

			// all the var fields
			int reserveCount = 0;
			if (m_reserveList != null && m_reserveList.Count > 0)
			{
				foreach (Object reserveNode in m_reserveList)
				{
					if (reserveNode != null && reserveNode.GetType().Name == "variableFieldType4")
					{
						reserveCount++;
					}
				}
			}
			int iVarCnt = 0;
			// The array is sized for all var fields plus the cached 1400 nodes; invalid fields are
			// never written, so their slots stay null.
			if (m_varFieldList != null && m_varFieldList.Count + reserveCount > 0)
			{
				cdfrec.Items1 = new variableFieldType4[m_varFieldList.Count + reserveCount];
				cdfrec.Items1ElementName = new Items1ChoiceType4[m_varFieldList.Count + reserveCount];
				for (int i = 0; i < m_varFieldList.Count && cdfrec != null; i ++)
				{
					VarField vf = (VarField)m_varFieldList[i];
					if (vf != null)
					{
						if (CatRecordScriptUtil.IsValidAuthVarField("v" + vf.Tag))
						{
							try
							{
								variableFieldType4 cdsfield1 = vf.GetVariableFieldType4();
								cdfrec.Items1[iVarCnt] = cdsfield1;
								cdfrec.Items1ElementName[iVarCnt] = CatRecordScriptUtil.NameToItems1ChoiceType4("v" + vf.Tag);
								iVarCnt++;
							}
							catch (Exception ex)
							{
								throw new Exception(ex.Message + " " + vf.Tag);
							}
						}
						else
						{
							// give user a little more info here
							String sMsg = Resources.LoadString(Resources.Type.eMessage, "strInvalidField");
							if (sMsg == null)
							{
								sMsg = "Invalid field";
							}
							else
							{
								sMsg = String.Format(sMsg, vf.Tag);
							}

							if (m_RecordManager != null && m_RecordManager.DisplayMessages)
							{
								MessageBox.Show(sMsg, m_RecordManager.MainAppName);
							}

							// Any invalid tag makes the whole method return null after the
							// message, so the caller gets no record to send.
							cdfrec = null;
						}
					}
				}

				if (cdfrec != null)
				{
					if (m_reserveList != null && m_reserveList.Count > 0)
					{
						foreach (Object childNode in m_reserveList)
						{
							if (childNode != null)
							{
								switch (childNode.GetType().Name)
								{
									case "variableFieldType4":
										variableFieldType4 vft4 = (variableFieldType4)childNode;
										cdfrec.Items1[iVarCnt] = vft4;
										cdfrec.Items1ElementName[iVarCnt] = Items1ChoiceType4.v1400;
										iVarCnt++;
										break;

									case "AdminType4":
										cdfrec.Admin = (AdminType4)childNode;
										break;
								}
							}
						}
					}

					if (cdfrec.Admin == null) 
					{
						cdfrec.Admin = new AdminType4();
					}

					if (cdfrec.Admin.SaveFile == null)
					{
						cdfrec.Admin.SaveFile = new SaveFileType2();
					}

					// If we don't donate a key - this can cause problems when we just want to create a label.
					if (cdfrec.Admin.SaveFile.SaveKey == null || cdfrec.Admin.SaveFile.SaveKey == "") 
						cdfrec.Admin.SaveFile.SaveKey = m_sInstSymbol + ":" + SavefileNumber.ToString();

					cdfrec.Admin.SaveFile.Slot = SavefileNumber.ToString();
					cdfrec.Admin.SaveFile.MasterLocked = Locked.ToString();

					if (cdfrec.Admin.CORCInfo == null) 
					{
						cdfrec.Admin.CORCInfo = new CORCInfoType3();
					}

					if (cdfrec.Admin.CORCInfo.StatusData == null)
					{
						cdfrec.Admin.CORCInfo.StatusData = new StatusDataType3();
					}

					if (cdfrec.Admin.CORCInfo.StatusData.LocalData == null)
					{
						cdfrec.Admin.CORCInfo.StatusData.LocalData = new LocalDataType3();
						cdfrec.Admin.CORCInfo.StatusData.LocalData.Institution = m_sInstSymbol;
					}
					if (NewImport)
					{
						cdfrec.Admin.CORCInfo.StatusData.LocalData.CompStatus = m_sInstSymbol + ":" + MarcRecord.m_sImported; 			
						cdfrec.Admin.CORCInfo.StatusData.LocalData.ImportValue = ImportValue;
						cdfrec.Admin.CORCInfo.StatusData.LocalData.Status = MarcRecord.m_sImported; 				
					}
				}
			}
			return cdfrec;
		}

	}
}
