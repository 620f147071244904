using System;
using System.Collections;
using System.Xml;
using ConnexionUISchema;
using DataLib;
using UtilityLib;

namespace CatRecordLib
{
	public abstract class BibRecord : MarcRecord
	{
		/// <summary>
		/// Local file types of the save files of the HPB and MCS records.
		/// </summary>
		protected static class SharedData
		{
			public const LocalFileBase.Type HPB_ONLINE_SF = LocalFileBase.Type.HPB_ONLINE_SF;
			public const LocalFileBase.Type LOCAL_MCS_SF = LocalFileBase.Type.LOCAL_MCS_SF;
			public const LocalFileBase.Type MCS_ONLINE_SF = LocalFileBase.Type.MCS_ONLINE_SF;
		}

		#region Constructors
		public BibRecord(System.Windows.Forms.Form mainWnd) : base(mainWnd)
		{
			m_Type = LocalFileBase.Type.BIB;
		}

		public BibRecord(System.Windows.Forms.Form mainWnd, Utility.RecordMediaType type)
			: base(mainWnd, type)
		{
			m_Type = LocalFileBase.Type.BIB;
		}

		public BibRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
			m_Type = LocalFileBase.Type.BIB;
		}
		#endregion Constructors

		/// <summary>
		/// Applies the bibliographic constant data record to this record. Returns true on success.
		/// </summary>
		public bool ApplyBibCD(BibCDRecord cdRec, Utility.ApplyConstantDataFields applyMethod)
		{
			return ApplyConstantData(cdRec, applyMethod);
		}

		/// <summary>
		/// The 245 up to its subfield c as the editor shows it (a first subfield a without its
		/// code), at most nNumChars characters; empty when the record has no 245.
		/// </summary>
		public override string GetSubstringOf245(int nNumChars)
		{
			VarField vf = (VarField)GetFirstField("245");
			string sTitle = "";
			for (int i = 0; vf != null && i < vf.SubfieldCount && vf.GetSubfieldByIndex(i).Code != 'c'; i++)
			{
				Subfield sf = vf.GetSubfieldByIndex(i);
				if (i > 0 || sf.Code != 'a')
				{
					sTitle += VarField.SUBFIELD_DELIMITER.ToString() + sf.Code + " ";
				}
				sTitle += sf.Data + " ";
			}
			sTitle = sTitle.Trim();
			return (sTitle.Length > nNumChars) ? sTitle.Substring(0, nNumChars) : sTitle;
		}

		/// <summary>
		/// Gives the title for a brief list and sets sISBNOrISSN to the record's ISBN or ISSN, or
		/// leaves it as it is when there is none.
		/// </summary>
		public string GetBriefListTitle(ref string sISBNOrISSN)
		{
			foreach (string sTag in new string[] { "020", "022" })
			{
				VarField vf = (VarField)GetFirstNonEmptyField(sTag);
				if (vf != null && vf.GetSubfield('a') != null)
				{
					sISBNOrISSN = vf.GetSubfield('a').Data;
					break;
				}
			}
			return Get245Title();
		}

		/// <summary>
		/// The title of the 245: subfields a, f, g, k, n and p, without diacritics.
		/// </summary>
		protected string Get245Title()
		{
			string sTitle = "";
			VarField vfTitle = (VarField)GetFirstField("245");
			if (vfTitle != null)
			{
				for (int i = 0; i < vfTitle.SubfieldCount; i++)
				{
					Subfield sf = vfTitle.GetSubfieldByIndex(i);
					if (sf != null && sf.Data != null && "afgknp".IndexOf(sf.Code) >= 0)
						sTitle += sf.Data + " ";
				}
			}
			return CatRecordUtil.StripDiacritics(sTitle.Trim());
		}

		/// <summary>
		/// Code of the library that contributed (holds) the record.
		/// </summary>
		protected string GetContributingLibaryCode()
		{
			string sCode = null;
			VarField vf040 = (VarField)GetFirstField("040");
			if (vf040 != null && vf040.GetSubfield('a') != null)
				sCode = vf040.GetSubfield('a').Data.Trim();
			return sCode;
		}

		/// <summary>
		/// Text of an action status as stored in the local data of the schema record; bComp
		/// selects the form stored in CompActionStatus. sKey is the resource key of the action.
		/// </summary>
		protected string ActionStatusToEnhancedString(Utility.ActionsStatus eStatus, string sKey, bool bComp)
		{
			// "Action: C" (complete), "F" (failed) or "R" (ready); the compound form is preceded by
			// the institution symbol. Other statuses give no code.
			string sCode = "";
			switch (eStatus)
			{
				case Utility.ActionsStatus.COMPLETE:
					sCode = "C";
					break;
				case Utility.ActionsStatus.IsFailed:
					sCode = "F";
					break;
				case Utility.ActionsStatus.RUNNING:
					sCode = "R";
					break;
			}
			string sText = Resources.LoadString(Resources.Type.eMessage, sKey, sKey) + ": " + sCode;
			if (bComp)
				sText = m_sInstSymbol + " " + sText;
			return sText;
		}

		/// <summary>
		/// Converts the admin data of a save file schema record to the AdminType of the record.
		/// </summary>
		protected AdminType ConvertAdminType(AdminType1 admin)
		{
			AdminType converted = null;
			if (admin != null)
			{
				converted = new AdminType();
				converted.SaveFile = admin.SaveFile;
				converted.ReplacedDate = admin.ReplacedDate;
				converted.ReplacedTime = admin.ReplacedTime;
				converted.UsedDate = admin.UsedDate;
				if (admin.CORCInfo != null && admin.CORCInfo.StatusData != null && admin.CORCInfo.StatusData.LocalData != null)
				{
					converted.CORCInfo = new CORCInfoType();
					converted.CORCInfo.StatusData = new StatusDataType();
					converted.CORCInfo.StatusData.LocalData = new LocalDataType();
					converted.CORCInfo.StatusData.LocalData.ActionStatus = admin.CORCInfo.StatusData.LocalData.ActionStatus;
					converted.CORCInfo.StatusData.LocalData.CompActionStatus = admin.CORCInfo.StatusData.LocalData.CompActionStatus;
				}
			}
			return converted;
		}

		/// <summary>
		/// The data of the field's subfields, joined by blanks, leaving out the subfields whose
		/// codes are in alExclude.
		/// </summary>
		internal override string GetSubfieldsNoDelimsAndCodes(VarField vfField, ArrayList alExclude)
		{
			string sText = "";
			if (vfField != null)
			{
				for (int i = 0; i < vfField.SubfieldCount; i++)
				{
					Subfield sf = vfField.GetSubfieldByIndex(i);
					if (sf != null && sf.Data != null && (alExclude == null || !alExclude.Contains(sf.Code)))
						sText += sf.Data + " ";
				}
			}
			return sText.Trim();
		}

		/// <summary>
		/// An imported record of another source becomes a new record: it gets a 001 marked new.
		/// </summary>
		public override void ConvertImportWorkform()
		{
			if (GetFirstField("001") == null)
				m_fixedFieldList.Add(CreateNewField001());
			SetControlNumberToNEW();
			SourceStatus = Utility.SourceStatus.Import;
		}

		/// <summary>
		/// Reads a MARC 21 record: the leader gives the format, then the fields follow the
		/// directory.
		/// </summary>
		public override void CreateFieldList(byte[] abImportRec)
		{
			m_fixedFieldList = new ArrayList();
			m_varFieldList = new ArrayList();
			m_varFieldPrintList = new ArrayList();
			m_reserveList = new ArrayList();
			m_reserveNameList = new ArrayList();
			char[] achLeader = new char[LeaderField.LEADER_LENGTH];
			for (int i = 0; i < achLeader.Length && i < abImportRec.Length; i++)
				achLeader[i] = (char)abImportRec[i];
			BibLeaderField leader = new BibLeaderField(achLeader);
			m_fixedFieldList.Add(leader);
			m_MediaType = CatRecordUtil.GetBibFormat(leader.Type[0], leader.BibLvl[0]);
			SetMarcData(abImportRec);
		}

		/// <summary>
		/// The format the leader's type and bibliographic level give.
		/// </summary>
		public override Utility.RecordMediaType GetRecordType()
		{
			Utility.RecordMediaType type = m_MediaType;
			BibLeaderField leader = GetFirstField("000") as BibLeaderField;
			if (leader != null && leader.Type != null && leader.BibLvl != null)
				type = CatRecordUtil.GetBibFormat(leader.Type[0], leader.BibLvl[0]);
			return type;
		}

		public override long GetVELTARIXNumber()
		{
			return GetOCLCNumber();
		}

		public override bool IsAuthRecord()
		{
			return false;
		}

		public override bool IsBibRecord()
		{
			return true;
		}

		public override void SetTitle()
		{
			SetRecordTitle();
		}

		/// <summary>
		/// The window title of an online record: the file, the control number and the title,
		/// such as "WorldCat (#123): Title".
		/// </summary>
		protected override void SetRecordTitle()
		{
			m_sCatTitle = Get245Title();
			string sTitle = GetWindowBorderText();
			string sNumber = GetControlNumber();
			if (sNumber != null && sNumber.Trim().Length > 0 && sNumber != m_sNew)
				sTitle += " (#" + sNumber + ")";
			SetTitle(sTitle + ": " + m_sCatTitle);
		}

		/// <summary>
		/// Creates an empty 001 of the bibliographic kind.
		/// </summary>
		protected override Field001 CreateNewField001()
		{
			return new Field001Bib("");
		}

		/// <summary>
		/// A control field of the record XML: "a" is the leader, "c" and the tag the others.
		/// </summary>
		public override FixedField CreateNewFixedField(XmlNode field)
		{
			FixedField fixedField = null;
			if (field != null)
			{
				if (field.Name == "a")
					fixedField = new BibLeaderField(field);
				else
					fixedField = CreateNewFixedField(field.Name, field.InnerText);
			}
			return fixedField;
		}

		/// <summary>
		/// A control field from its element name ("c008") and data; the 008 takes the layout of
		/// the record's format. Unknown tags give null.
		/// </summary>
		public override FixedField CreateNewFixedField(string sTag, string sData)
		{
			FixedField fixedField = null;
			if (sTag != null && sTag.Length > 1)
			{
				switch (sTag.Substring(1))
				{
					case "001":
						fixedField = new Field001Bib(sData);
						break;
					case "003":
						fixedField = new Field003(sData);
						break;
					case "005":
						fixedField = new Field005(sData);
						break;
					case "006":
						fixedField = new Field006(sData);
						break;
					case "008":
						// The record XML carries the century in front of the 40 positions.
						if (sData != null && sData.Length >= 42)
							sData = sData.Substring(2);
						fixedField = CreateNewField008(sData);
						break;
					case "009":
						fixedField = new Field009(sData);
						break;
				}
			}
			return fixedField;
		}

		/// <summary>
		/// The 008 of the record's format.
		/// </summary>
		protected Field008 CreateNewField008(string sData)
		{
			switch (m_MediaType)
			{
				case Utility.RecordMediaType.ComputerFile:
					return new Field008ComputerFiles(sData);
				case Utility.RecordMediaType.Maps:
					return new Field008Maps(sData);
				case Utility.RecordMediaType.MixedMaterials:
					return new Field008MixedMaterials(sData);
				case Utility.RecordMediaType.Scores:
					return new Field008Scores(sData);
				case Utility.RecordMediaType.Serial:
					return new Field008Serials(sData);
				case Utility.RecordMediaType.SoundRecordings:
					return new Field008SoundRecordings(sData);
				case Utility.RecordMediaType.VisualMaterial:
					return new Field008VisualMaterials(sData);
			}
			return new Field008Bks(sData);
		}

		/// <summary>
		/// The leader from its editor text (the six codes shown on the Ldr line).
		/// </summary>
		public override LeaderField CreateNewLeaderField(string sText)
		{
			LeaderField leader = CatRecordUtil.CreateBibLeaderFieldFromEditorText(sText);
			if (leader == null)
				leader = new BibLeaderField(sText);
			return leader;
		}

		public override VarField CreateNewVarField(XmlNode field)
		{
			VarField varField = null;
			if (field != null)
			{
				switch (field.Name)
				{
					case "v007":
						varField = new Field007(field);
						break;
					case "v010":
						varField = new Field010Bib(field);
						break;
					default:
						varField = new VarField(field);
						break;
				}
			}
			return varField;
		}

		/// <summary>
		/// A variable field from an editor line: the status ('1' modified, '2' added), the Dewey
		/// link flag, the tag, both indicators and the field text.
		/// </summary>
		public override VarField CreateNewVarField(string sText)
		{
			VarField varField = null;
			if (sText != null && sText.Length >= 5)
			{
				string sTag = sText.Substring(2, 3);
				char chInd1 = (sText.Length > 5) ? sText[5] : ' ';
				char chInd2 = (sText.Length > 6) ? sText[6] : ' ';
				string sData = (sText.Length > 7) ? sText.Substring(7) : "";
				bool bDeweyLink = sText[1] == '1';
				if (sTag == "007")
					varField = new Field007(sTag, sData, chInd1, chInd2, bDeweyLink);
				else if (sTag == "010")
					varField = new Field010Bib(sTag, sData, chInd1, chInd2, bDeweyLink, false);
				else
					varField = new VarField(sTag, sData, chInd1, chInd2, bDeweyLink);
				varField.IsCreated = sText[0] == '2';
				varField.IsModified = sText[0] == '1' || varField.IsCreated;
			}
			return varField;
		}

		/// <summary>
		/// A variable field of a MARC 21 record: the two indicators, then the subfields. The 007
		/// comes as its coded positions, which are turned into subfields.
		/// </summary>
		public override VarField CreateNewVarField(string sFieldTag, string sFieldData)
		{
			VarField varField = null;
			if (sFieldTag != null && sFieldData != null)
			{
				if (sFieldTag == "007")
					return new Field007(sFieldTag, Field007.Decompose(sFieldData), ' ', ' ', false);
				char chInd1 = (sFieldData.Length > 0) ? sFieldData[0] : ' ';
				char chInd2 = (sFieldData.Length > 1) ? sFieldData[1] : ' ';
				string sData = (sFieldData.Length > 2) ? sFieldData.Substring(2) : "";
				if (sFieldTag == "010")
					varField = new Field010Bib(sFieldTag, sData, chInd1, chInd2, false, true);
				else
					varField = new VarField(sFieldTag, sData, chInd1, chInd2, false);
			}
			return varField;
		}

		/// <summary>
		/// In the editor the 040 follows the 010 to 019; the other 0xx keep their tag order.
		/// </summary>
		protected override int MarcOrder0xxValue(int nTag)
		{
			if (nTag == 40)
				return 20;
			if (nTag >= 20 && nTag < 40)
				return nTag + 1;
			return MarcOrder0xxValueExport(nTag);
		}

		/// <summary>
		/// MARC 21 order: the tag itself; a tag that is not a number goes last among the 0xx.
		/// </summary>
		protected override int MarcOrder0xxValueExport(int nTag)
		{
			return (nTag < 0) ? 99 : nTag;
		}

		/// <summary>
		/// The record as the host reads a bibliographic record (a WorldCat record, or a workform or
		/// local record going online): the leader, the control fields but 005 (the host keeps it;
		/// a new record's 001 holds the new-record marker, its 008 today's date), and the variable
		/// fields.
		/// </summary>
		public override CDFRecType GetSchemaCDFRec()
		{
			CDFRecType schemaRec = new CDFRecType();
			ArrayList alItems = new ArrayList();
			ArrayList alNames = new ArrayList();
			bool bNew = GetVELTARIXNumber() <= 0;
			foreach (FixedField fixedField in (m_fixedFieldList ?? new ArrayList()))
			{
				if (fixedField == null || fixedField.Tag == "005")
					continue;
				string sData = GetSchemaControlFieldData(fixedField, bNew);
				if (fixedField.Tag == "000")
				{
					schemaRec.a = new leaderFieldType();
					schemaRec.a.Value = sData;
					continue;
				}
				controlFieldType control = new controlFieldType();
				control.Value = sData;
				alItems.Add(control);
				alNames.Add(CatRecordScriptUtil.NameToItemsChoiceType2("c" + fixedField.Tag));
			}
			schemaRec.Items = (controlFieldType[])alItems.ToArray(typeof(controlFieldType));
			schemaRec.ItemsElementName = (ItemsChoiceType2[])alNames.ToArray(typeof(ItemsChoiceType2));
			alItems.Clear();
			alNames.Clear();
			foreach (VarField varField in (m_varFieldList ?? new ArrayList()))
			{
				if (varField != null)
				{
					alItems.Add(varField.GetVariableFieldType());
					alNames.Add(CatRecordScriptUtil.NameToItems1ChoiceType("v" + varField.Tag));
				}
			}
			schemaRec.Items1 = alItems.ToArray();
			schemaRec.Items1ElementName = (Items1ChoiceType[])alNames.ToArray(typeof(Items1ChoiceType));
			return schemaRec;
		}

		/// <summary>
		/// The record as the host reads an online save file record (a workform or local record
		/// saved there): the host form of GetSchemaCDFRec read as that type, and its number in the file.
		/// </summary>
		protected override CDFRecType1 GetSchemaCDFRec1()
		{
			object record = GetSchemaCDFRec();
			DataLib.HTTPConnect.ConvertRecordToCDFType(databaseId.corc3Save, ref record);
			CDFRecType1 schemaRec = (CDFRecType1)record;
			schemaRec.Admin = new AdminType1();
			schemaRec.Admin.SaveFile = new SaveFileType1();
			schemaRec.Admin.SaveFile.Slot = SavefileNumber.ToString();
			return schemaRec;
		}

		/// <summary>
		/// Holdings of a bibliographic record from its admin data.
		/// </summary>
		public virtual void AddHoldingsInfo(CDFRecType cdfrec)
		{
			if (cdfrec != null && cdfrec.Admin != null)
				AddHoldingsInfo(cdfrec.Admin.SaveFile);
		}

		public virtual void AddHoldingsInfo(CDFRecType1 cdfrec)
		{
			if (cdfrec != null && cdfrec.Admin != null)
				AddHoldingsInfo(cdfrec.Admin.SaveFile);
		}

		/// <summary>
		/// A master record (one with a number) shows whether the institution holds it and how
		/// many do, in the editor and in m_sHoldingsDisplay.
		/// </summary>
		protected override void SetHoldings()
		{
			m_sHoldingsDisplay = "";
			if (m_varFieldList != null && GetVELTARIXNumber() > 0)
			{
				m_sHoldingsDisplay = String.Format(Resources.LoadString(Resources.Type.eMessage, Held ? "strHoldingsHeld" : "strHoldingsNotHeld"), HoldingsCount);
			}
			if (m_editor != null)
			{
				m_editor.SetHoldingsDisplay(m_sHoldingsDisplay);
			}
		}

		private void AddHoldingsInfo(SaveFileType1 saveFile)
		{
			if (saveFile != null)
			{
				if (saveFile.LHRHeldFlag == "Y")
					LocalHoldingsIndicator = true;
				if (saveFile.HeldFlagSpecified)
					Held = saveFile.HeldFlag;
				HoldingsCount = Convert.ToInt32(saveFile.HoldCount);
			}
		}

		/// <summary>
		/// A record the host indexes "dark" can't be edited.
		/// </summary>
		public virtual void AddIngestIndexingStatus(CDFRecType cdfrec)
		{
			if (cdfrec != null && cdfrec.Admin != null && cdfrec.Admin.bibIngest != null && cdfrec.Admin.bibIngest.ingestIndexing != null)
			{
				if (cdfrec.Admin.bibIngest.ingestIndexing == "dark")
					m_eIngestIndexingStatus = IngestIndexingStatus.dark;
				else
					m_eIngestIndexingStatus = IngestIndexingStatus.light;
			}
		}

		/// <summary>
		/// Only the HPB records override this.
		/// </summary>
		public virtual bool IsHPBRecord()
		{
			return false;
		}
	}
}
