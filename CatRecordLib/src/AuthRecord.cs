using System;
using System.Xml;
using ConnexionUISchema;
using UtilityLib;

namespace CatRecordLib
{
	public abstract class AuthRecord : MarcRecord
	{
		/// <summary>
		/// Tags of the authority fields that have their own field classes.
		/// </summary>
		protected const string FIELD001 = "001";
		protected const string FIELD005 = "005";
		protected const string FIELD007 = "007";
		protected const string FIELD008 = "008";
		protected const string FIELD010 = "010";

		#region Constructors
		public AuthRecord(System.Windows.Forms.Form mainWnd) : base(mainWnd)
		{
			m_Type = DataLib.LocalFileBase.Type.AUTH;
		}

		public AuthRecord(System.Windows.Forms.Form mainWnd, Utility.RecordMediaType type)
			: base(mainWnd, type)
		{
			m_Type = DataLib.LocalFileBase.Type.AUTH;
		}

		public AuthRecord(System.Windows.Forms.Form mainWnd, RecordManager recManager, Utility.RecordMediaType type)
			: base(mainWnd, recManager, type)
		{
			m_Type = DataLib.LocalFileBase.Type.AUTH;
		}
		#endregion Constructors

		/// <summary>
		/// Applies the authority constant data record to this record. Returns true on success.
		/// </summary>
		public bool ApplyAuthCD(AuthCDRecord cdRec, Utility.ApplyConstantDataFields applyMethod)
		{
			return ApplyConstantData(cdRec, applyMethod);
		}

		#region Fields from the schema records of the online and online save file records
		protected LeaderField CreateNewLeaderField(ConnexionUISchema.leaderFieldType3 field)
		{
			AuthLeaderField ldr = null;
			if (field != null)
			{
				ldr = new AuthLeaderField(field);
			}
			return ldr;
		}

		protected LeaderField CreateNewLeaderField(ConnexionUISchema.leaderFieldType4 field)
		{
			AuthLeaderField ldr = null;
			if (field != null)
			{
				ldr = new AuthLeaderField(field);
			}
			return ldr;
		}

		protected FixedField CreateNewFixedField(ConnexionUISchema.controlFieldType4 field, string sFieldTag)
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
						// A subject subdivision type of character 0x8000 is replaced with "n".
						if (((Field008Auth)cntrl).SubjectSubdivisionType == ((char)0x8000).ToString())
						{
							((Field008Auth)cntrl).SubjectSubdivisionType = "n";
						}
						break;
				}
			}
			return cntrl;
		}

		protected VarField CreateNewVarField(ConnexionUISchema.variableFieldType3 field, string sFieldTag)
		{
			VarField var = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// The element name's prefix, such as "v" in "v650", is removed; unknown tags
				// become plain VarField objects.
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

		protected VarField CreateNewVarField(ConnexionUISchema.variableFieldType4 field, string sFieldTag)
		{
			VarField var = null;
			if (field != null && sFieldTag != null && sFieldTag.Length > 0)
			{
				// The element name's prefix, such as "v" in "v650", is removed; unknown tags
				// become plain VarField objects.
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
		#endregion

		/// <summary>
		/// An imported record of another source becomes a new record: it gets a 001 marked new.
		/// </summary>
		public override void ConvertImportWorkform()
		{
			if (GetFirstField(FIELD001) == null)
				m_fixedFieldList.Add(CreateNewField001());
			SetControlNumberToNEW();
			SourceStatus = Utility.SourceStatus.Import;
		}

		/// <summary>
		/// Reads a MARC 21 authority record: the leader, then the fields the directory names.
		/// </summary>
		public override void CreateFieldList(byte[] abImportRec)
		{
			m_fixedFieldList = new System.Collections.ArrayList();
			m_varFieldList = new System.Collections.ArrayList();
			m_varFieldPrintList = new System.Collections.ArrayList();
			m_reserveList = new System.Collections.ArrayList();
			m_reserveNameList = new System.Collections.ArrayList();
			char[] achLeader = new char[LeaderField.LEADER_LENGTH];
			for (int i = 0; i < achLeader.Length && i < abImportRec.Length; i++)
				achLeader[i] = (char)abImportRec[i];
			m_fixedFieldList.Add(new AuthLeaderField(achLeader));
			SetMarcData(abImportRec);
			m_MediaType = GetRecordType();
		}

		/// <summary>
		/// A subject authority when the 010 $a is a subject number ("s..." or "gf..."), else a
		/// name authority.
		/// </summary>
		public override Utility.RecordMediaType GetRecordType()
		{
			Utility.RecordMediaType type = Utility.RecordMediaType.Authorities;
			VarField vf010 = (VarField)GetFirstField(FIELD010);
			Subfield subA = (vf010 != null) ? vf010.GetSubfield('a') : null;
			if (subA != null && subA.Data != null)
			{
				string sNumber = subA.Data.TrimStart();
				if (sNumber.StartsWith("s") || sNumber.StartsWith("gf"))
					type = Utility.RecordMediaType.SubjectAuthorities;
			}
			return type;
		}

		public override long GetVELTARIXNumber()
		{
			return GetOCLCNumber();
		}

		/// <summary>
		/// The record as the host reads an authority record: the leader, the control fields but
		/// 005 (the host keeps it; a new record's 001 holds the new-record marker, its 008 today's
		/// date), and the variable fields.
		/// </summary>
		protected override CDFRecType3 GetSchemaCDFRec3()
		{
			CDFRecType3 schemaRec = new CDFRecType3();
			System.Collections.ArrayList alItems = new System.Collections.ArrayList();
			System.Collections.ArrayList alNames = new System.Collections.ArrayList();
			bool bNew = GetVELTARIXNumber() <= 0;
			foreach (FixedField fixedField in (m_fixedFieldList ?? new System.Collections.ArrayList()))
			{
				if (fixedField == null || fixedField.Tag == "005")
					continue;
				string sData = GetSchemaControlFieldData(fixedField, bNew);
				if (fixedField.Tag == "000")
				{
					schemaRec.a = new leaderFieldType3();
					schemaRec.a.Value = sData;
					continue;
				}
				controlFieldType3 control = new controlFieldType3();
				control.Value = sData;
				alItems.Add(control);
				alNames.Add(CatRecordScriptUtil.NameToItemsChoiceType8("c" + fixedField.Tag));
			}
			schemaRec.Items = (controlFieldType3[])alItems.ToArray(typeof(controlFieldType3));
			schemaRec.ItemsElementName = (ItemsChoiceType8[])alNames.ToArray(typeof(ItemsChoiceType8));
			alItems.Clear();
			alNames.Clear();
			foreach (VarField varField in (m_varFieldList ?? new System.Collections.ArrayList()))
			{
				if (varField != null)
				{
					alItems.Add(varField.GetVariableFieldType3());
					alNames.Add(CatRecordScriptUtil.NameToItems1ChoiceType3("v" + varField.Tag));
				}
			}
			schemaRec.Items1 = (variableFieldType3[])alItems.ToArray(typeof(variableFieldType3));
			schemaRec.Items1ElementName = (Items1ChoiceType3[])alNames.ToArray(typeof(Items1ChoiceType3));
			return schemaRec;
		}

		/// <summary>
		/// The record as the host reads an online save file authority record (a workform or local
		/// record saved there): the host form of GetSchemaCDFRec3 read as that type, and its number in the file.
		/// </summary>
		protected override CDFRecType4 GetSchemaCDFRec4()
		{
			object record = GetSchemaCDFRec3();
			DataLib.HTTPConnect.ConvertRecordToCDFType(databaseId.CorcAuthDBSave, ref record);
			CDFRecType4 schemaRec = (CDFRecType4)record;
			schemaRec.Admin = new AdminType4();
			schemaRec.Admin.SaveFile = new SaveFileType2();
			schemaRec.Admin.SaveFile.Slot = SavefileNumber.ToString();
			return schemaRec;
		}

		public override bool IsAuthRecord()
		{
			return true;
		}

		public override bool IsBibRecord()
		{
			return false;
		}

		public override void SetTitle()
		{
			SetRecordTitle();
		}

		/// <summary>
		/// The window title of an online authority record: the file, the control number and the
		/// heading.
		/// </summary>
		protected override void SetRecordTitle()
		{
			m_sCatTitle = GetSubstringOf1XX();
			string sTitle = GetWindowBorderText();
			string sNumber = GetControlNumber();
			if (sNumber != null && sNumber.Trim().Length > 0 && sNumber != m_sNew)
				sTitle += " (#" + sNumber + ")";
			SetTitle(sTitle + ": " + CatRecordUtil.StripDiacritics(m_sCatTitle));
		}

		/// <summary>
		/// Creates a 001 of the authority kind marked new (a record without a number).
		/// </summary>
		protected override Field001 CreateNewField001()
		{
			return new Field001Auth(m_sNew);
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
					fixedField = new AuthLeaderField(field);
				else
					fixedField = CreateNewFixedField(field.Name, field.InnerText);
			}
			return fixedField;
		}

		/// <summary>
		/// A control field from its element name ("c008") and data. Unknown tags give null.
		/// </summary>
		public override FixedField CreateNewFixedField(string sTag, string sData)
		{
			FixedField fixedField = null;
			if (sTag != null && sTag.Length > 1)
			{
				switch (sTag.Substring(1))
				{
					case FIELD001:
						fixedField = new Field001Auth(sData);
						break;
					case "003":
						fixedField = new Field003(sData);
						break;
					case FIELD005:
						fixedField = new Field005(sData);
						break;
					case FIELD008:
						// The record XML carries the century in front of the 40 positions.
						if (sData != null && sData.Length >= 42)
							sData = sData.Substring(2);
						fixedField = new Field008Auth((sData == null) ? "".PadRight(40) : sData.PadRight(40));
						break;
				}
			}
			return fixedField;
		}

		/// <summary>
		/// The leader from its editor text (status, type and encoding level).
		/// </summary>
		public override LeaderField CreateNewLeaderField(string sText)
		{
			LeaderField leader = CatRecordUtil.CreateAuthLeaderFieldFromEditorText(sText);
			if (leader == null)
				leader = new AuthLeaderField(((sText == null) ? "" : sText).PadRight(LeaderField.CONNEX_LEADER_LENGTH));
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
						varField = new Field010Auth(field);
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
				if (sTag == FIELD010)
					varField = new Field010Auth(sTag, sData, chInd1, chInd2, bDeweyLink);
				else
					varField = new VarField(sTag, sData, chInd1, chInd2, bDeweyLink);
				varField.IsCreated = sText[0] == '2';
				varField.IsModified = sText[0] == '1' || varField.IsCreated;
			}
			return varField;
		}

		/// <summary>
		/// A variable field of a MARC 21 record: the two indicators, then the subfields.
		/// </summary>
		public override VarField CreateNewVarField(string sFieldTag, string sFieldData)
		{
			VarField varField = null;
			if (sFieldTag != null && sFieldData != null)
			{
				char chInd1 = (sFieldData.Length > 0) ? sFieldData[0] : ' ';
				char chInd2 = (sFieldData.Length > 1) ? sFieldData[1] : ' ';
				string sData = (sFieldData.Length > 2) ? sFieldData.Substring(2) : "";
				if (sFieldTag == FIELD010)
					varField = new Field010Auth(sFieldTag, sData, chInd1, chInd2, false);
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
	}
}
