/*
 * Cleans up MARC control field 006 data by blanking the character ranges that the field's material
 * type does not use. Each constructor fills the tag and data through the FixedField base and then
 * calls SetUnusedPositions. That method reads the first data character, maps it to a media type
 * with SetType, and overwrites that type's offset/length ranges with spaces through
 * CatRecordUtil.SetSpaces. The chosen type stays in m_type. The field is never written to the
 * record editor, and Clone rebuilds a copy from the stored data.
 */
using System.Xml;
using UtilityLib;

namespace CatRecordLib
{
	/// <summary>
	/// Marc control field 006 is defined for form/fixed elements for additional
	/// materials (maps, serials, books, etc).
	/// "m_sFieldData" contains the entire data depending upon the record type and
	/// can be retrieved from "GetContent()" method.
	/// </summary>
	public class Field006 : FixedField
	{
		#region Constant Definition
		// Common for BOOKS, CF, SR
		// Books
		internal const int BOOK_UNUSED1_OFFSET	= 15;
		/// <summary>
		/// Each OFFSET is a zero-based character index into the field data, and its paired LENGTH
		/// is how many characters from there are blanked. For books that is the single character at
		/// index 15.
		/// </summary>
		internal const int BOOK_UNUSED1_LENGTH	= 1;

		// CF
		internal const int CF_UNUSED1_OFFSET = 1;
		internal const int CF_UNUSED1_LENGTH = 4;
		internal const int CF_UNUSED2_OFFSET = 7;
		internal const int CF_UNUSED2_LENGTH = 2;
		internal const int CF_UNUSED3_OFFSET = 10;
		internal const int CF_UNUSED3_LENGTH = 1;
		internal const int CF_UNUSED4_OFFSET = 12;
		/// <summary>
		/// Taken together, the computer-file ranges blank indexes 1–4, 7–8, 10 and 12–17.
		/// </summary>
		internal const int CF_UNUSED4_LENGTH = 6;

		// Maps
		internal const int MAP_UNUSED1_OFFSET	= 7;
		internal const int MAP_UNUSED1_LENGTH	= 1;
		internal const int MAP_UNUSED2_OFFSET	= 9;
		internal const int MAP_UNUSED2_LENGTH	= 2;
		internal const int MAP_UNUSED3_OFFSET	= 13;
		internal const int MAP_UNUSED3_LENGTH	= 1;
		internal const int MAP_UNUSED4_OFFSET	= 15;
		internal const int MAP_UNUSED4_LENGTH	= 1;

		// Miscellaneous
		internal const int MM_UNUSED1_OFFSET	= 1;
		internal const int MM_UNUSED1_LENGTH	= 5;
		internal const int MM_UNUSED2_OFFSET	= 7;
		internal const int MM_UNUSED2_LENGTH	= 11;

		// Serial & Series
		internal const int SR_UNUSED1_OFFSET	= 15;
		internal const int SR_UNUSED1_LENGTH	= 1;
		internal const int SR_UNUSED2_OFFSET	= 17;
		internal const int SR_UNUSED2_LENGTH	= 1;

		// Score
		internal const int SCORE_UNUSED1_OFFSET = 15;
		internal const int SCORE_UNUSED1_LENGTH = 1;
		internal const int SCORE_UNUSED2_OFFSET = 17;
		internal const int SCORE_UNUSED2_LENGTH = 1;

		// Serial
		internal const int SERIAL_UNUSED1_OFFSET	= 13;
		internal const int SERIAL_UNUSED1_LENGTH	= 3;

		// VF
		internal const int VM_UNUSED1_OFFSET	= 4;
		internal const int VM_UNUSED1_LENGTH	= 1;
		internal const int VM_UNUSED2_OFFSET	= 6;
		internal const int VM_UNUSED2_LENGTH	= 5;
		internal const int VM_UNUSED3_OFFSET	= 13;
		internal const int VM_UNUSED3_LENGTH	= 3;
		#endregion

		/// <summary>
		/// Only SetType assigns this. On a fresh object it keeps the enum default if the data is
		/// empty or starts with an unlisted character.
		/// </summary>
		UtilityLib.Utility.RecordMediaType m_type;				// media type

		//constructor
		public Field006(string data) : base("006", data)
		{
			// This runs after the base constructor has filled m_sFieldData, so the blanking
			// applies to whatever data was passed in.
			SetUnusedPositions();
		}

		// constructors that take different database types
		public Field006(ConnexionUISchema.controlFieldType field)
            : base(field)
		{
			// The tag is forced to 006 after base(field), whatever the schema object carried. The
			// string and XmlNode constructors do not reset it.
			m_sFieldTag = "006";		//fix 006 tag - just to be safe
			SetUnusedPositions();
		}

		public Field006(ConnexionUISchema.controlFieldType1 field)
            : base(field)
		{
			m_sFieldTag = "006";		//fix 006 tag - just to be safe
			SetUnusedPositions();
		}

		public Field006(ConnexionUISchema.controlFieldType2 field)
            : base(field)
		{
			m_sFieldTag = "006";		//fix 006 tag - just to be safe
			SetUnusedPositions();
		}

		public Field006(ConnexionUISchema.controlFieldType3 field)
            : base(field)
		{
			m_sFieldTag = "006";		//fix 006 tag - just to be safe
			SetUnusedPositions();
		}

		public Field006(XmlNode node)
            : base(node)
		{
			SetUnusedPositions();
		}

		// let field set itself in given record editor
		public override bool SetEditorText(TemplateEditor.RecordEditor editor) 
		{
			// Returns true without writing anything, so this class never puts 006 data into the
			// editor.
			return true;
		}

		//clone
		public override object Clone()
		{
			// The constructor reruns SetUnusedPositions on data that is already blanked, which
			// changes nothing. Copy then carries over tag, data, flags, order value and linking
			// values. m_type is not copied, but the constructor derives it again from the same
			// first character.
			Field006 f = new Field006(m_sFieldData);
			Copy(f);
			return f;
		}

		// set 006 type
		internal void SetType(char chType)
		{
			// Only these lowercase codes are mapped. Any other character, including uppercase,
			// leaves m_type as it was.
			switch(chType)
			{
				case 'a':
				case 't':
					m_type = Utility.RecordMediaType.BOOK;
					break;

				case 'm':
					m_type = Utility.RecordMediaType.CF;
					break;

				case 'e':
				case 'f':
					m_type = Utility.RecordMediaType.MAP;
					break;

				case 'c':
				case 'd':
					m_type = Utility.RecordMediaType.SCORE;
					break;

				case 'i':
				case 'j':
					m_type = Utility.RecordMediaType.RECORDING;
					break;

				case 's':
					m_type = Utility.RecordMediaType.SERIAL;
					break;

				case 'g':
				case 'k':
				case 'o':
				case 'r':
					m_type = Utility.RecordMediaType.VF;
					break;

				case 'p':
					m_type = Utility.RecordMediaType.MISC;
					break;
			}
		}

		// method to set appropriate positions to spaces
		internal void SetUnusedPositions()
		{
			// Null or empty data is left untouched, and SetType is not called.
			if (m_sFieldData != null && m_sFieldData.Length > 0)
			{
				SetType(m_sFieldData[0]);

				// chop the position accordingly
				// BOOKS, CF, MAPS, MM, SCORES, SERIAL, SR, VM
				switch(m_type) 
				{
					case Utility.RecordMediaType.BOOK:	// BOOKS
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, BOOK_UNUSED1_OFFSET, BOOK_UNUSED1_LENGTH);
						break;

					case Utility.RecordMediaType.CF:		// CF
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, CF_UNUSED1_OFFSET, CF_UNUSED1_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, CF_UNUSED2_OFFSET, CF_UNUSED2_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, CF_UNUSED3_OFFSET, CF_UNUSED3_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, CF_UNUSED4_OFFSET, CF_UNUSED4_LENGTH);
						break;

					case Utility.RecordMediaType.MAP:		// MAPS
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, MAP_UNUSED1_OFFSET, MAP_UNUSED1_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, MAP_UNUSED2_OFFSET, MAP_UNUSED2_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, MAP_UNUSED3_OFFSET, MAP_UNUSED3_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, MAP_UNUSED4_OFFSET, MAP_UNUSED4_LENGTH);
						break;

					// Mixed materials (code p) blank indexes 1–5 and 7–17.
					case Utility.RecordMediaType.MISC:		// MM
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, MM_UNUSED1_OFFSET, MM_UNUSED1_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, MM_UNUSED2_OFFSET, MM_UNUSED2_LENGTH);
						break;

					case Utility.RecordMediaType.SCORE:	// SCORE
					// Scores (c, d) and sound recordings (i, j) share the SR ranges, so both blank
					// indexes 15 and 17.
					case Utility.RecordMediaType.RECORDING:	// SR
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, SR_UNUSED1_OFFSET, SR_UNUSED1_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, SR_UNUSED2_OFFSET, SR_UNUSED2_LENGTH);
						break;

					case Utility.RecordMediaType.SERIAL:	// SERIAL
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, SERIAL_UNUSED1_OFFSET, SERIAL_UNUSED1_LENGTH);
						break;

					// Visual materials (codes g, k, o or r) blank indexes 4, 6–10 and 13–15.
					case Utility.RecordMediaType.VF:		// VF
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, VM_UNUSED1_OFFSET, VM_UNUSED1_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, VM_UNUSED2_OFFSET, VM_UNUSED2_LENGTH);
						m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, VM_UNUSED3_OFFSET, VM_UNUSED3_LENGTH);
						break;
				}
			}
		}
	}
}
