namespace CatRecordLib
{
	/// <summary>
	/// This class handles the LeaderField specific to AuthorityControlData 
	/// Records.
	/// </summary>
	public class AuthLeaderField : LeaderField
	{
		/// <summary>
		/// Undefined 1 position in the leader is at offset 2 bytes from 
		/// begining of leader.
		/// </summary>
		internal const int UNDEFINED1_OFFSET = 2;

		/// <summary>
		/// The string is used directly as the short 8-character form that the properties below
		/// read.
		/// </summary>
		public AuthLeaderField(string data)
			: base("", data)
		{	// prototype only
		}

		public AuthLeaderField(ConnexionUISchema.leaderFieldType field)
			: base(field)
		{
		}

		public AuthLeaderField(ConnexionUISchema.leaderFieldType1 field)
			: base(field)
		{
		}

		public AuthLeaderField(ConnexionUISchema.leaderFieldType2 field)
			: base(field)
		{
		}

		public AuthLeaderField(ConnexionUISchema.leaderFieldType3 field)
			: base(field)
		{
		}

		public AuthLeaderField(ConnexionUISchema.leaderFieldType4 field)
			: base(field)
		{
		}

		public AuthLeaderField(ConnexionUISchema.leaderFieldType5 field)
			: base(field)
		{
		}

		public AuthLeaderField(System.Xml.XmlNode node)
			: base(node)
		{
		}

		/// <summary>
		/// Constructor taking the Leader for a Auth record as a character
		/// array.
		/// </summary>
		/// <param name="achImportRec">Leader for a Auth record.</param>
		public AuthLeaderField(char[] achImportRec)
			: base("", "")
		{
			// Shorter input leaves the field data empty, and the properties below will then throw.
			if (achImportRec.Length >= LEADER_LENGTH)
			{
				// The short form stores status at 0, type at 1, and encoding level at 5; positions
				// 2 to 4 and 6 to 7 are spaces.
				char[] achFieldData = new char[CONNEX_LEADER_LENGTH];
				achFieldData[0] = achImportRec[RECORD_STATUS_POS];
				achFieldData[1] = achImportRec[TYPE_POS];

				achFieldData[2] = ' ';
				achFieldData[3] = ' ';
				achFieldData[4] = ' ';

				achFieldData[5] = achImportRec[ENCODING_LVL_POS];

				achFieldData[6] = ' ';
				achFieldData[7] = ' ';

				m_sFieldData = new string(achFieldData);

				string sRecLength = new string(achImportRec, RECORD_LEN_POS, RECORD_LENGTH_LENGTH);
				// Convert.ToInt32 throws on non-numeric length text, so a bad leader fails here.
				m_nRecordLength = System.Convert.ToInt32(sRecLength);

				string sBaseDataAddr = new string(achImportRec, BASE_DATA_ADDR_POS, BASE_ADDRESS_LENGTH);
				m_nDataFieldsAddr = System.Convert.ToInt32(sBaseDataAddr);
			}
		}

		#region Leader/Lp properties
		/// <summary>
		/// 05	Record status
		/// </summary>
		public string RecStat
		{
			get { return m_sFieldData.Substring(0, 1); }
			// Each setter replaces one character; a value longer than one character shifts every
			// later position.
			set { m_sFieldData = m_sFieldData.Substring(0, 0) + value + m_sFieldData.Substring(1); }
		}

		/// <summary>
		/// 06	Type
		/// </summary>
		public string Type
		{
			get { return m_sFieldData.Substring(1, 1); }
			set { m_sFieldData = m_sFieldData.Substring(0, 1) + value + m_sFieldData.Substring(2); }
		}

		/// <summary>
		/// 17	Encoding level An octal value specifying the level of the MARC 
		/// 21 record. The content designated contains one of the following 
		/// valid values:
		///  n = complete authority record
		///  o = incomplete authority record
		/// </summary>
		public string EncLvl
		{
			get { return m_sFieldData.Substring(5, 1); }
			set { m_sFieldData = m_sFieldData.Substring(0, 5) + value + m_sFieldData.Substring(6); }
		}
		#endregion Leader/Lp properties

		/// <summary>
		/// Set the contents of a recordEditor from the data contained 
		/// in this Leader.
		/// </summary>
		/// <param name="editor">The editor to be set with data.</param>
		/// <returns>True upon success.</returns>
		public override bool SetEditorText(TemplateEditor.RecordEditor editor)
		{
			bool bResult = false;
			if (editor != null)
			{
				// The editor slots 6, 9 and 11 hold record status, type and encoding level.
				editor.SetFixedField(6, this.RecStat);
				editor.SetFixedField(9, this.Type);
				editor.SetFixedField(11, this.EncLvl);

				bResult = true;
			}
			return bResult;
		}

		public override bool SetEditorText(TemplateEditor.RecordEditor editor, UtilityLib.Utility.RecordMediaType type)
		{
			return this.SetEditorText(editor);
		}

		protected override string GetFieldDataForMarcDisplay()
		{
			return this.RecStat + this.Type + this.EncLvl;
		}

		public override bool FillDataFromEditor(TemplateEditor.RecordEditor editor, UtilityLib.Utility.RecordMediaType type)
		{
			return FillDataFromEditor(editor);
		}

		/// <summary>
		/// Set this object's data based on the data contained in the 
		/// editor.
		/// </summary>
		/// <param name="editor">The editor with the data.</param>
		/// <returns>True upon success.</returns>
		public override bool FillDataFromEditor(TemplateEditor.RecordEditor editor)
		{
			bool bResult = false;
			if (editor != null)
			{
				string sRecStat = editor.GetFixedField(6);
				string sType = editor.GetFixedField(9);
				string sEncLvl = editor.GetFixedField(11);

				if (sRecStat != null && sType != null && sEncLvl != null)
				{
					// Empty editor values become a space so each position stays one character wide
					// and the offsets stay aligned.
					if (sRecStat != null && sRecStat.Length == 0)
					{
						sRecStat = " ";
					}
					if (sType != null && sType.Length == 0)
					{
						sType = " ";
					}
					if (sEncLvl != null && sEncLvl.Length == 0)
					{
						sEncLvl = " ";
					}

					RecStat = sRecStat;
					Type = sType;
					EncLvl = sEncLvl;
					bResult = true;
				}
			}
			return bResult;
		}

		/// <summary>
		/// Make a copy of this object.
		/// </summary>
		/// <returns>A copy of this object.</returns>
		public override object Clone()
		{
			AuthLeaderField ldr = new AuthLeaderField(m_sFieldData);
			Copy(ldr);
			return ldr;
		}

		public override string GetFieldDataForExport(bool bUnicode)
		{
			char chPos9 = ' ';
			if (bUnicode == true)
			{
				chPos9 = 'a';
			}
			// This builds the 24-character leader: length "00000", status, type, two spaces,
			// coding scheme ('a' for Unicode, else space), "22", five spaces for the base address,
			// encoding level, then "  4500".
			return "00000" + RecStat + Type + "  " + chPos9 + "22     " + EncLvl + "  4500";
		}

		public override void MarkUnappliedData()
		{
			// An asterisk in the status marks data not yet applied.
			RecStat = "*";
		}
	}
}
