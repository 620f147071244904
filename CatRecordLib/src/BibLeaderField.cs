/*
 * Keeps a bibliographic leader as a compact string. Positions 0–3 hold record status, type,
 * bibliographic level and type of control, position 4 is a blank, and positions 5 and 6 hold
 * encoding level and descriptive form. The import constructor builds that string from a raw MARC
 * record and parses its record length and base address. The properties read or replace one
 * character by position. The editor methods map those characters to fixed-field slots chosen by
 * media type, and GetFieldDataForExport expands them back into a full 24-character leader.
 */
using System;
using System.Xml;

using TemplateEditor;
using UtilityLib;

namespace CatRecordLib
{
	public class BibLeaderField : LeaderField
	{
		// Target constructor
		public BibLeaderField(string data) 
			: base("", data)
		{
		}

		// Target constructor
		public BibLeaderField(XmlNode node) 
			: base(node)
		{
		}
		
		public BibLeaderField(ConnexionUISchema.leaderFieldType field)
			: base (field)
		{
		}

		public BibLeaderField(ConnexionUISchema.leaderFieldType1 field)
			: base(field)
		{
		}

        public BibLeaderField(ConnexionUISchema.leaderFieldType2 field)
            : base(field)
        {
        }

        public BibLeaderField(ConnexionUISchema.leaderFieldType3 field)
            : base(field)
        {
        }

		public BibLeaderField(char[] achImportRec)
			: base("","")
		{
			// Input shorter than LEADER_LENGTH skips all parsing, leaving the data, length and
			// address as the base constructor set them.
			if(achImportRec.Length >= LEADER_LENGTH)
			{
				char[] achData = new char[CONNEX_LEADER_LENGTH];

				achData[0] = achImportRec[MARC21_RECSTAT_OFFSET];
				achData[1] = achImportRec[MARC21_TYPE_OFFSET];
				achData[2] = achImportRec[MARC21_BIBLVL_OFFSET];
				achData[3] = achImportRec[MARC21_CONTROL_OFFSET];
				achData[4] = ' ';//NOTE: not achImportRec[9]; this position is supposed to be a space
				achData[5] = achImportRec[MARC21_ENCLVL_OFFSET];
				achData[6] = achImportRec[MARC21_DESC_OFFSET];
				// Position 7 is a trailing blank that no property reads.
				achData[7] = ' ';

				m_sFieldData = new string(achData);

				string sRecordLen = new string(achImportRec, RECORD_LEN_POS, RECORD_LENGTH_LENGTH);
				// Convert.ToInt32 throws a FormatException if these positions are not numeric, for
				// example when they are blank.
				this.m_nRecordLength = Convert.ToInt32(sRecordLen);

				string sDataFieldsAddr = new string(achImportRec, BASE_DATA_ADDR_POS, BASE_ADDRESS_LENGTH);
				this.m_nDataFieldsAddr = Convert.ToInt32(sDataFieldsAddr);
			}
		}

		// Property RecStat getter and setter
		public string RecStat
		{
			get 
			{ 
				string recStat = null;
				if (m_sFieldData != null && m_sFieldData.Length > 0)
				{
					recStat = m_sFieldData.Substring(0,1); 
				}
				return recStat;
			}
			set 
			{ 
				if (m_sFieldData != null && m_sFieldData.Length > 0)
				{
					// Substring(0,0) is empty, so this replaces position 0. The value must be
					// exactly one character, or every later position shifts. Each setter does
					// nothing when the data is too short to reach its position.
					m_sFieldData = m_sFieldData.Substring(0,0) + value +
						m_sFieldData.Substring(1); 
				}
			}
		}

		// Property Type getter and setter
		public string Type
		{
			get 
			{ 
				string type = null;
				// Each getter returns null when the data is too short to reach its position.
				if (m_sFieldData != null && m_sFieldData.Length > 1)
				{
					type = m_sFieldData.Substring(1,1); 
				}
				return type;
			}
			set 
			{ 
				if (m_sFieldData != null && m_sFieldData.Length > 1)
				{
					m_sFieldData = m_sFieldData.Substring(0,1) + value +
						m_sFieldData.Substring(2); 
				}
			}
		}

		// Property BibLvl getter and setter
		public string BibLvl
		{
			get 
			{ 
				string bibLvl = null;
				if (m_sFieldData != null && m_sFieldData.Length > 2)
				{
					bibLvl = m_sFieldData.Substring(2,1); 
				}
				return bibLvl;
			}
			set 
			{ 
				if (m_sFieldData != null && m_sFieldData.Length > 2)
				{
					m_sFieldData = m_sFieldData.Substring(0,2) + value +
						m_sFieldData.Substring(3); 
				}
			}
		}

		// Property Control getter and setter
		public string Control
		{
			get 
			{ 
				string control = null;
				if (m_sFieldData != null && m_sFieldData.Length > 3)
				{
					control = m_sFieldData.Substring(3,1); 
				}
				return control;
			}
			set 
			{ 
				if (m_sFieldData != null && m_sFieldData.Length > 3)
				{
					m_sFieldData = m_sFieldData.Substring(0,3) + value +
						m_sFieldData.Substring(4); 
				}
			}
		}

		// Property EncLvl getter and setter
		public string EncLvl
		{
			get 
			{ 
				string encLvl = null;
				// Position 4 holds the fixed blank, so encoding level sits at 5 and descriptive
				// form at 6.
				if (m_sFieldData != null && m_sFieldData.Length > 5)
				{
					encLvl = m_sFieldData.Substring(5,1); 
				}
				return encLvl;
			}
			set 
			{ 
				if (m_sFieldData != null && m_sFieldData.Length > 5)
				{
					m_sFieldData = m_sFieldData.Substring(0,5) + value +
						m_sFieldData.Substring(6); 
				}
			}
		}

		// Property Desc getter and setter
		public string Desc
		{
			get 
			{ 
				string desc = null;
				if (m_sFieldData != null && m_sFieldData.Length > 6)
				{
					desc = m_sFieldData.Substring(6,1); 
				}
				return desc;
			}
			set 
			{ 
				if (m_sFieldData != null && m_sFieldData.Length > 6)
				{
					m_sFieldData = m_sFieldData.Substring(0,6) + value +
						m_sFieldData.Substring(7); 
				}
			}
		}

		public override bool SetEditorText(RecordEditor editor) 
		{
			bool bRet = false;

			if(editor != null)
			{
				// The numbers are editor fixed-field slots. This overload uses the same slots as
				// BIK, BIV and BIC.
				editor.SetFixedField(6, RecStat);
				editor.SetFixedField(9, Type);
				editor.SetFixedField(15, BibLvl);
				editor.SetFixedField(13, Control);
				editor.SetFixedField(10, EncLvl);
				editor.SetFixedField(28, Desc);

				bRet = true;
			}

			return bRet;
		}


		public override bool SetEditorText(RecordEditor editor, 
											Utility.RecordMediaType type) 
		{
			bool bRet = false;
	
			if(editor != null)
			{
				// Only the slots for BibLvl, Control and Desc change with media type; for example,
				// BIA uses 18, 16 and 31. A media type not listed here writes nothing and returns
				// false.
				switch(type)
				{
					case Utility.RecordMediaType.BIK:
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(9, Type);
						editor.SetFixedField(15, BibLvl);
						editor.SetFixedField(13, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(28, Desc);

						bRet = true;
						break;

					case Utility.RecordMediaType.BIM:					
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(9, Type);
						editor.SetFixedField(15, BibLvl);
						editor.SetFixedField(13, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(20, Desc);

						bRet = true;
						break;

					case Utility.RecordMediaType.BIA:					
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(9, Type);
						editor.SetFixedField(18, BibLvl);
						editor.SetFixedField(16, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(31, Desc);

						bRet = true;
						break;

					case Utility.RecordMediaType.BIS:					
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(09, Type);
						editor.SetFixedField(14, BibLvl);
						editor.SetFixedField(12, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(18, Desc);

						bRet = true;
						break;

					case Utility.RecordMediaType.BIV:
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(9, Type);
						editor.SetFixedField(15, BibLvl);
						editor.SetFixedField(13, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(28, Desc);

						bRet = true;
						break;
						
					case Utility.RecordMediaType.BIC:
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(9, Type);
						editor.SetFixedField(15, BibLvl);
						editor.SetFixedField(13, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(28, Desc);

						bRet = true;
						break;
					
					case Utility.RecordMediaType.BIB:
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(9, Type);
						editor.SetFixedField(15, BibLvl);
						editor.SetFixedField(13, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(26, Desc);

						bRet = true;
						break;

                    case Utility.RecordMediaType.BIG:
						editor.SetFixedField(6, RecStat);
						editor.SetFixedField(9, Type);
						editor.SetFixedField(15, BibLvl);
						editor.SetFixedField(13, Control);
						editor.SetFixedField(10, EncLvl);
						editor.SetFixedField(23, Desc);

						bRet = true;
						break;
				}
			}

			return bRet;
		}

		/// <summary>
		/// Returns field data for using in MarcDisplay
		/// </summary>
		protected override string GetFieldDataForMarcDisplay()
		{
			// A null property adds nothing to the result, so a short leader gives a shorter
			// string.
			return RecStat + Type + BibLvl + Control + EncLvl + Desc;
		}

		public override bool FillDataFromEditor(RecordEditor editor, Utility.RecordMediaType type)
		{
			bool bRet = false;
			bool bThrow = false;
			if(editor != null)
			{
				string sRecStat = null;
				string sType = null;
				string sBibLvl = null;
				string sControl = null;
				string sCategory = null;
				string sDescr = null;
				switch(type)
				{
					case Utility.RecordMediaType.BIK:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(15);
						sControl = editor.GetFixedField(13);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(28);
						break;

					case Utility.RecordMediaType.BIM:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(15);
						sControl = editor.GetFixedField(13);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(20);
						break;

					case Utility.RecordMediaType.BIA:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(18);
						sControl = editor.GetFixedField(16);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(31);
						break;

					case Utility.RecordMediaType.BIS:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(14);
						sControl = editor.GetFixedField(12);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(18);
						break;

					case Utility.RecordMediaType.BIC:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(15);
						sControl = editor.GetFixedField(13);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(28);
						break;
					
					case Utility.RecordMediaType.BIB:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(15);
						sControl = editor.GetFixedField(13);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(26);
						break;

					case Utility.RecordMediaType.BIV:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(15);
						sControl = editor.GetFixedField(13);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(28);
						break;

                    case Utility.RecordMediaType.BIG:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(15);
						sControl = editor.GetFixedField(13);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(23);
						break;

					// An unknown media type still reads the default slots and updates the leader.
					// The exception is raised only after that update, at the end of the method.
					default:
						sRecStat = editor.GetFixedField(6);
						sType = editor.GetFixedField(9);
						sBibLvl = editor.GetFixedField(15);
						sControl = editor.GetFixedField(13);
						sCategory = editor.GetFixedField(10);
						sDescr =  editor.GetFixedField(28);
						bThrow = true;
						break;
				}

				// If any slot returns null, the leader is left unchanged and the result is false.
				if( sRecStat != null &&
					sType != null &&
					sBibLvl != null &&
					sControl != null &&
					sCategory != null &&
					sDescr != null)
				{
					// An empty editor value becomes a single space so each setter replaces exactly
					// one character and later positions stay in place.
					if (sRecStat != null && sRecStat.Length == 0) sRecStat = " ";
					if (sType != null && sType.Length == 0) sType = " ";
					if (sBibLvl != null 	 && sBibLvl.Length == 0)  sBibLvl = " ";
					if (sControl != null 	 && sControl.Length == 0)  sControl = " ";
					if (sCategory != null && sCategory.Length == 0) sCategory = " ";
					if (sDescr != null 	 && sDescr.Length == 0)  sDescr = " ";

					RecStat		= sRecStat.ToLower();
					Type			= sType.ToLower();
					BibLvl			= sBibLvl.ToLower();
					Control			= sControl.ToLower();
					Desc			= sDescr.ToLower();
					
					// Encoding level is uppercased only when it contains one of these letters; for
					// example, "k" becomes "K" while "7" stays as it is. The other five values are
					// always lowercased.
					char[] achToFind = {'e', 'i', 'j', 'k', 'l', 'm'};
					if(sCategory.IndexOfAny(achToFind) >= 0)
						EncLvl	= sCategory.ToUpper();
					else
						EncLvl	= sCategory;

					bRet = true;
				}
			}

			if(bThrow)
				throw new Exception(Resources.LoadString(Resources.Type.eMessage, "strNoMediaType"));

			return bRet;
		}

		
		public override object Clone()
		{
			// The new field is built from the same data string, and Copy is then called with it
			// before it is returned.
			BibLeaderField field = new BibLeaderField(m_sFieldData);
			Copy(field);
			return field as object;
		}

		#region Functions for legacy classic Connexion scripting layer

		/// <summary>
		///  Middle layer with check for UNICODE and room for other customizations.
		///  The record length is written as the placeholder 00000.
		/// </summary>
		public override string GetFieldDataForExport(bool bUnicode)
		{
			char cInd1 = ' ';
			
			if(bUnicode == true)
			{
				// With Unicode, position 9 of the exported leader is 'a'; otherwise it is a blank.
				cInd1 = 'a';
			}

			// Lengths add up to 24: "00000" (5), four values (9), the coding character (10), "22"
			// and five blanks (17), EncLvl and Desc (19), then " 4500" (24). This assumes each
			// property is exactly one character.
			return "00000" + RecStat + Type + BibLvl + Control + cInd1 + "22     " + EncLvl + Desc + " 4500";
		}

		
		public override void MarkUnappliedData()
		{
			// An asterisk in the record status position marks the leader as holding data that has
			// not been applied.
			this.RecStat = "*";
		}

		#endregion //Functions for legacy classic Connexion scripting layer
	}
}
