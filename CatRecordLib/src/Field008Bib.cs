/*
 * Holds the bibliographic 008 control field as a 40-character string in the inherited m_sFieldData
 * and exposes fixed-position slices of it as string properties. The 17 characters at positions
 * 18–34 are exposed only as one block, and subclasses interpret them through initMiscData and
 * CheckUnusedPositions. Every constructor passes its argument to Field008, forces the string to
 * exactly 40 characters and then calls CheckUnusedPositions. Assigning Data later runs
 * initMiscData instead. For export, a language of "N/A" is replaced by spaces and a 0x1E character
 * is appended.
 */
using System;
using System.Xml;

namespace CatRecordLib
{
    public abstract class Field008Bib : Field008
    {
        internal const int DATEENTERED_OFFSET = 0;
        internal const int DATEENTERED_LENGTH = 6;
        internal const int DATETYPE_OFFSET = 6;
        internal const int DATETYPE_LENGTH = 1;
        internal const int DATE1_OFFSET = 7;
        internal const int DATE1_LENGTH = 4;
        internal const int DATE2_OFFSET = 11;
        internal const int DATE2_LENGTH = 4;
        internal const int COUNTRY_OFFSET = 15;
        internal const int COUNTRY_LENGTH = 3;
        internal const int MISC_OFFSET = 18;
        internal const int MISC_LENGTH = 17;
        internal const int LANGUAGE_OFFSET = 35;
        internal const int LANGUAGE_LENGTH = 3;
        internal const int MODIFIEDRECORD_OFFSET = 38;
        internal const int MODIFIEDRECORD_LENGTH = 1;
        internal const int SOURCE_OFFSET = 39;
        internal const int SOURCE_LENGTH = 1;
        internal const int TOTAL_LENGTH = 40;

        protected string m_miscData;

        /// <summary>
        /// Called by the Data setter after every assignment. The setter passes a null value
        /// through, so an override may see m_sFieldData as null.
        /// </summary>
        internal abstract void initMiscData();

        /// <summary>
        /// Called from the base constructors, so a subclass override runs before the subclass's own
        /// constructor body. At that point it can rely only on field initializers and on the
        /// already normalized 40-character string.
        /// </summary>
        internal abstract void CheckUnusedPositions();

        public Field008Bib(string data) : base(data)
        {
            // Forces the length to exactly 40 characters. "abc" gets 37 trailing spaces, and a
            // 45-character string loses its last 5, so every fixed slice below stays in range.
            if (m_sFieldData.Length < TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.PadRight(TOTAL_LENGTH);
            else if (m_sFieldData.Length > TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.Substring(0, TOTAL_LENGTH);
            this.CheckUnusedPositions();
        }

        /// <summary>
        /// The remaining constructors repeat the same normalization and check after the base
        /// constructor has set m_sFieldData from their argument.
        /// </summary>
        public Field008Bib(XmlNode node)
            : base(node)
        {
            if (m_sFieldData.Length < TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.PadRight(TOTAL_LENGTH);
            else if (m_sFieldData.Length > TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.Substring(0, TOTAL_LENGTH);
            this.CheckUnusedPositions();
        }

        public Field008Bib(ConnexionUISchema.controlFieldType field)
            : base(field)
        {
            if (m_sFieldData.Length < TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.PadRight(TOTAL_LENGTH);
            else if (m_sFieldData.Length > TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.Substring(0, TOTAL_LENGTH);
            this.CheckUnusedPositions();
        }

        public Field008Bib(ConnexionUISchema.controlFieldType1 field)
            : base(field)
        {
            if (m_sFieldData.Length < TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.PadRight(TOTAL_LENGTH);
            else if (m_sFieldData.Length > TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.Substring(0, TOTAL_LENGTH);
            this.CheckUnusedPositions();
        }

        public Field008Bib(ConnexionUISchema.controlFieldType2 field)
            : base(field)
        {
            if (m_sFieldData.Length < TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.PadRight(TOTAL_LENGTH);
            else if (m_sFieldData.Length > TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.Substring(0, TOTAL_LENGTH);
            this.CheckUnusedPositions();
        }

        public Field008Bib(ConnexionUISchema.controlFieldType3 field)
            : base(field)
        {
            if (m_sFieldData.Length < TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.PadRight(TOTAL_LENGTH);
            else if (m_sFieldData.Length > TOTAL_LENGTH)
                m_sFieldData = m_sFieldData.Substring(0, TOTAL_LENGTH);
            this.CheckUnusedPositions();
        }

        /// <summary>
        /// Uses the same century rule as the authority field: "051120" reads as "20051120" and
        /// "870301" as "19870301". The setter accepts only six characters.
        /// </summary>
        public string DateEntered
        {
            get
            {
                string strDate6 = m_sFieldData.Substring(DATEENTERED_OFFSET, DATEENTERED_LENGTH);
                string strDate8 = null;

                if (strDate6[0] < '6')
                {
                    strDate8 = "20" + strDate6;
                }
                else
                {
                    strDate8 = "19" + strDate6;
                }
                return strDate8;
            }
            set
            {
                if (value.Length == DATEENTERED_LENGTH)
                {
                    string strDate = value;
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, DATEENTERED_OFFSET) + strDate + m_sFieldData.Substring(DATETYPE_OFFSET);
                }
            }
        }

        public string DateType
        {
            get
            {
                return m_sFieldData.Substring(DATETYPE_OFFSET, 1);
            }
            set
            {
                // A value of any other length is ignored and the string stays unchanged; the
                // setters below follow the same rule.
                if (value.Length == 1)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, DATETYPE_OFFSET) + value + m_sFieldData.Substring(DATE1_OFFSET);
                }
            }
        }

        public string Date1
        {
            get
            {
                return m_sFieldData.Substring(DATE1_OFFSET, 4);
            }
            set
            {
                // Date1 and Date2 need exactly four characters. Shorter input such as "199" is
                // dropped, not padded.
                if (value.Length == 4)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, DATE1_OFFSET) + value + m_sFieldData.Substring(DATE2_OFFSET);
                }
            }
        }

        public string Date2
        {
            get
            {
                return m_sFieldData.Substring(DATE2_OFFSET, 4);
            }
            set
            {
                if (value.Length == 4)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, DATE2_OFFSET) + value + m_sFieldData.Substring(COUNTRY_OFFSET);
                }
            }
        }

        public string Country
        {
            get
            {
                return m_sFieldData.Substring(COUNTRY_OFFSET, 3);
            }
            set
            {
                if (value.Length == 3)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, COUNTRY_OFFSET) + value + m_sFieldData.Substring(MISC_OFFSET);
                }
            }
        }

        public string Misc
        {
            get
            {
                // Returns the whole block from 18 to 34 as one string. The setter replaces the
                // block only when given exactly 17 characters.
                return m_sFieldData.Substring(MISC_OFFSET, MISC_LENGTH);
            }
            set
            {
                if (value.Length == MISC_LENGTH)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, MISC_OFFSET) + value + m_sFieldData.Substring(LANGUAGE_OFFSET);
                }
            }
        }

        public string Language
        {
            get
            {
                return m_sFieldData.Substring(LANGUAGE_OFFSET, 3);
            }
            set
            {
                if (value.Length == 3)
                {
                    // The code is stored in lower case, except that "n/a" in any case is stored as
                    // "N/A". For example, "ENG" becomes "eng" and "n/A" becomes "N/A", which is
                    // the form GetFieldDataForExport checks for.
                    string lang = value.ToLower();
                    if (lang == "n/a")
                        lang = lang.ToUpper();
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, LANGUAGE_OFFSET) + lang + m_sFieldData.Substring(MODIFIEDRECORD_OFFSET);
                }
            }
        }

        public string ModifiedRecord
        {
            get
            {
                return m_sFieldData.Substring(MODIFIEDRECORD_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, MODIFIEDRECORD_OFFSET) + value + m_sFieldData.Substring(SOURCE_OFFSET);
                }
            }
        }

        public string Source
        {
            get
            {
                return m_sFieldData.Substring(SOURCE_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    // The tail begins at position 40, which constructor normalization leaves
                    // empty. After a Data assignment longer than 40 characters, the extra
                    // characters survive here.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, SOURCE_OFFSET) + value + m_sFieldData.Substring(TOTAL_LENGTH);
                }
            }
        }

        public override bool SetEditorText(TemplateEditor.RecordEditor editor)
        {
            // Returns false and leaves the editor untouched.
            return false;
        }

        public override void MarkUnappliedData()
        {
            DateEntered = "******";
        }

        /// <summary>
        /// Works on a copy of the data. When Language matches "N/A" ignoring case, the returned
        /// text has three spaces at positions 35–37 while m_sFieldData still holds "N/A". The 0x1E
        /// character is appended after the data in every case.
        /// </summary>
        public override string GetFieldDataForExport(bool bUnicode)
        {
            string value = m_sFieldData;
            if (String.Compare (Language, "N/A", true) == 0)
            {
                if (value != null)
                {
                    value = value.Substring(0, LANGUAGE_OFFSET) + "   " + value.Substring(MODIFIEDRECORD_OFFSET);
                }
            }

            return value + "\u001E";
        }

        /// <summary>
        /// nOffset counts from MISC_OFFSET, so calling it with (2, 3) blanks absolute positions
        /// 20–22. The range check allows nOffset + nLength up to the string length minus 18, which
        /// is 22 for a 40-character string. Null data or a range past that limit is ignored
        /// silently. The string is rebuilt only for characters that are not already spaces.
        /// </summary>
        internal void SetSpacesUnsedPositions(int nOffset, int nLength)
        {
            if (m_sFieldData != null && nOffset + nLength <= m_sFieldData.Length - MISC_OFFSET)
            {
                int totalOffset = MISC_OFFSET + nOffset;
                for (int i = 0; i < nLength; i++)
                {
                    if (m_sFieldData[totalOffset + i] != ' ')
                    {
                        m_sFieldData = m_sFieldData.Substring(0, totalOffset + i) + " " + m_sFieldData.Substring(totalOffset + i + 1);
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the constructors, assigning Data does not call CheckUnusedPositions.
        /// </summary>
        public override string Data
        {
            get
            {
                return m_sFieldData;
            }
            // This setter pads a shorter string with spaces to 40 characters but does not truncate,
            // and initMiscData runs on it.
            set
            {
                m_sFieldData = (value != null && value.Length < TOTAL_LENGTH) ? value.PadRight(TOTAL_LENGTH) : value;
                this.initMiscData();
            }
        }
    }
}
