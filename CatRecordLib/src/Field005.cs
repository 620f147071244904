using System.Xml;
using UtilityLib;

namespace CatRecordLib
{
	/// <summary>
	/// Summary description for Field005.
	/// </summary>
	public class Field005 : FixedField
	{
		/// <summary>
		/// The first 8 characters are the date part; anything after is the time part.
		/// </summary>
		const int m_nReplaceDataShortLen = 8;
		private string m_replacedDate;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="data"></param>
		public Field005(string data) : base("005", data)
		{
			// The replaced date and the field data are kept equal by the constructors and by
			// ReplacedDate's setter.
			m_replacedDate = data;
			m_bReadOnly = true;               // can't modify 005 explicitly in the client
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="node"></param>
		public Field005(XmlNode node)
            : base(node)
		{
			m_replacedDate = m_sFieldData;
			m_bReadOnly = true;
		}

		#region Constructors that take different database types
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="field"></param>
        public Field005(ConnexionUISchema.controlFieldType field)
            : base(field)
		{
			m_sFieldTag = "005";		//fix 005 tag - just to be safe
			m_replacedDate = m_sFieldData;
			m_bReadOnly = true;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="field"></param>
        public Field005(ConnexionUISchema.controlFieldType1 field)
            : base(field)
		{
			m_sFieldTag = "005";		//fix 005 tag - just to be safe
			m_replacedDate = m_sFieldData;
			m_bReadOnly = true;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="field"></param>
        public Field005(ConnexionUISchema.controlFieldType2 field)
            : base(field)
		{
			m_sFieldTag = "005";		//fix 005 tag - just to be safe
			m_replacedDate = m_sFieldData;
			m_bReadOnly = true;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="field"></param>
        public Field005(ConnexionUISchema.controlFieldType3 field)
            : base(field)
		{
			m_sFieldTag = "005";		//fix 005 tag - just to be safe
			m_replacedDate = m_sFieldData;
			m_bReadOnly = true;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="field"></param>
        public Field005(ConnexionUISchema.controlFieldType4 field)
            : base(field)
		{
			m_sFieldTag = "005";		//fix 005 tag - just to be safe
			m_replacedDate = m_sFieldData;
			m_bReadOnly = true;
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="field"></param>
        public Field005(ConnexionUISchema.controlFieldType5 field)
            : base(field)
		{
			m_sFieldTag = "005";		//fix 005 tag - just to be safe
			m_replacedDate = m_sFieldData;
			m_bReadOnly = true;
		}
		#endregion

		/// <summary>
		/// Gets or sets the complete replaced date
		/// </summary>
		public string ReplacedDate
		{
			get {return m_replacedDate;}
			set 
			{
				m_replacedDate = value;
				m_sFieldData = value;
			}
		}

		/// <summary>
		/// Gets the short version of replaced date - shorter than T short
		/// </summary>
		public string ReplacedDateShort
		{
			get 
			{
				string s = null;
				// Returns null when the value is shorter than 8 characters, not a partial date.
				if (m_replacedDate != null && m_replacedDate.Length >= m_nReplaceDataShortLen)
					s = m_replacedDate.Substring(0,m_nReplaceDataShortLen);
				return s;
			}
		}

		/// <summary>
		/// Gets the time portion of replaced date
		/// </summary>
		public string ReplacedTime
		{
			get 
			{
				string s = null;
				// Returns null when there is nothing past the first 8 characters.
				if (m_replacedDate != null && m_replacedDate.Length > m_nReplaceDataShortLen)
					s = m_replacedDate.Substring(m_nReplaceDataShortLen);
				return s;
			}
		}

		// let field set itself in given record editor
		public override bool SetEditorText(TemplateEditor.RecordEditor editor) 
		{
			bool bRetVal = false;

			if (editor != null) 
			{
				// 005 is shown in editor fixed-field slot 8 and read back from the same slot.
				editor.SetFixedField(8, ReplacedDate);
				bRetVal = true;
			}
			return bRetVal;
		}
	
		// let field save data from the given record editor
		public override bool FillDataFromEditor(TemplateEditor.RecordEditor editor) 
		{
			bool bRetVal = false;

			if (editor != null) 
			{
				string s = editor.GetFixedField(8);
				if (s != null) 
				{
					// A blank entry becomes a single space so 005 is never stored empty.
					if (s.Length == 0)
                        s = " ";     //NOTIS requires 005 to have some field data
					ReplacedDate = s;
					m_sFieldData = s;
					bRetVal = true;
				}
			}
			return bRetVal;
		}

		//clone
		public override object Clone()
		{
			Field005 f = new Field005(m_sFieldData);
			Copy(f);
			return f;
		}

		//copy
		public override void Copy(Field fd)
		{
			if (fd != null) 
			{
				base.Copy(fd);
				((Field005)fd).m_replacedDate = m_replacedDate;
			}
		}
	}
}
