/*
 * Abstract base for the record leader, stored as a fixed field whose tag every constructor pins to
 * "000", whatever tag it is given. It defines two sets of positions: offsets into the short
 * 8-character Connexion leader, and offsets into the 24-character MARC 21 leader. Leader values
 * coming from the schema types have vertical bars replaced by ReplaceVBarWithFillChar before they
 * are stored. Editor text takes its data from the overridable GetFieldDataForMarcDisplay.
 */
using System.Xml;
using TemplateEditor;
using UtilityLib;

namespace CatRecordLib
{
	/// <summary>
	/// Represents a marc leader field.
	/// </summary>
	public abstract class LeaderField : FixedField
	{
		// Marc record definition positions.
		internal const int START_RECORD_LENGTH = 0;
		/// <summary>
		/// The record length fills leader positions 0-4 and the base address of data fills 12-16,
		/// five characters each.
		/// </summary>
		internal const int RECORD_LENGTH_LENGTH = 5;
		internal const int START_BASE_ADDRESS = 12;
		internal const int BASE_ADDRESS_LENGTH = 5;

		// leader data at offset. bib leader lengths.
		internal const int LEADER_SIZE = 24;
		// authority/holdings leader length
		internal const int CONNEX_LEADER_LENGTH = 8;
		/// <summary>
		/// Each of these indexes in the 8-character leader holds a one-character value of
		/// FIELD_LENGTH, for example the encoding level at index 5.
		/// </summary>
		internal const int RECSTAT_OFFSET = 0;
		internal const int TYPE_OFFSET = 1;
		internal const int BIBLVL_OFFSET = 2;
		internal const int CONTROL_OFFSET = 3;
		internal const int BLANKS1_OFFSET = 4;
		internal const int ENCLVL_OFFSET = 5;
		internal const int DESC_OFFSET = 6;
		internal const int FIELD_LENGTH = 1;

		// Marc leader offset for auth records.
		public const int MARC21_RECSTAT_OFFSET = 5;
		/// <summary>
		/// These match the short offsets by name, for example RECSTAT_OFFSET 0 here sits at
		/// position 5.
		/// </summary>
		public const int MARC21_TYPE_OFFSET = 6;
		public const int MARC21_BIBLVL_OFFSET = 7;
		public const int MARC21_CONTROL_OFFSET = 8;
		public const int MARC21_CHARCODE_OFFSET = 9;
		public const int MARC21_ENCLVL_OFFSET = 17;
		public const int MARC21_DESC_OFFSET = 18;
		
		// Constant values for the rectype field.
		public const int MARC21_RECTYPE_OFFSET = 6;
		public const char MARC21_RECTYPE_AUTH_VALUE = 'z';
		public const char MARC21_RECTYPE_UNICODE_VALUE = 'a';

		/// <summary>
		/// Length of the full leader of an imported record, and positions in it.
		/// </summary>
		internal const int LEADER_LENGTH = LEADER_SIZE;
		/// <summary>
		/// These are aliases of the constants above under position names, so LEADER_LENGTH is 24
		/// and ENCODING_LVL_POS is 17.
		/// </summary>
		internal const int RECORD_LEN_POS = START_RECORD_LENGTH;
		internal const int RECORD_STATUS_POS = MARC21_RECSTAT_OFFSET;
		internal const int TYPE_POS = MARC21_TYPE_OFFSET;
		internal const int BASE_DATA_ADDR_POS = START_BASE_ADDRESS;
		internal const int ENCODING_LVL_POS = MARC21_ENCLVL_OFFSET;

		/// <summary>
		/// They can be read only through RecordLength and DataFieldsAddr.
		/// </summary>
		internal int m_nRecordLength;
		internal int m_nDataFieldsAddr;

		/// <summary>Constructor.</summary>
		public LeaderField(string tag, string data) : base ("000", data)
		{
		}

		/// <summary>Constructor.</summary>
		public LeaderField(XmlNode node): base(node)
		{
			// Force the field flag.
			m_sFieldTag = LEADER_TAG;
		}

		/// <summary>
		/// The tag argument is fixed as "000" here, and the schema value is filtered before it
		/// reaches FixedField.
		/// </summary>
		public LeaderField(ConnexionUISchema.leaderFieldType leader):
			base ("000", CatRecordUtil.ReplaceVBarWithFillChar(leader.Value))
		{
		}

		public LeaderField(ConnexionUISchema.leaderFieldType1 leader):
			base("000", CatRecordUtil.ReplaceVBarWithFillChar(leader.Value))
		{
		}

		public LeaderField(ConnexionUISchema.leaderFieldType2 leader):
			base("000", CatRecordUtil.ReplaceVBarWithFillChar(leader.Value))
		{
		}

		public LeaderField(ConnexionUISchema.leaderFieldType3 leader):
			base("000", CatRecordUtil.ReplaceVBarWithFillChar(leader.Value))
		{
		}

		public LeaderField(ConnexionUISchema.leaderFieldType4 leader):
			base("000", CatRecordUtil.ReplaceVBarWithFillChar(leader.Value))
		{
		}

		public LeaderField(ConnexionUISchema.leaderFieldType5 leader):
			base("000", CatRecordUtil.ReplaceVBarWithFillChar(leader.Value))
		{
		}

		public override string GetTextForEditor()
		{
			string sText = MARKER_UNCHANGED;
			if (m_bCreated)
			{
				sText = MARKER_ADDED;
			}
			else if (m_bModified)
			{
				sText = MARKER_MODIFIED;
			}
			// In the editor line, "Ldr" replaces the numeric tag.
			sText = sText + "Ldr" + FLD_TXT_SEPARATOR + GetFieldDataForMarcDisplay();
			return sText;
		}

		// Subclass should override this function to return marc format data.
		protected virtual string GetFieldDataForMarcDisplay()
		{
			return m_sFieldData;
		}

		/// <summary>
		/// By default this reads nothing from the editor and returns false.
		/// </summary>
		public virtual bool FillDataFromEditor(RecordEditor editor, Utility.RecordMediaType type)
		{
			return false;
		}
		
		// Accessors.
		public int RecordLength {get{return m_nRecordLength;}}
		public int DataFieldsAddr {get{return m_nDataFieldsAddr;}}

		// Abstract methods.
		public abstract bool SetEditorText(RecordEditor editor, Utility.RecordMediaType type);
	}
}
