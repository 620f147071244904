using System;
using System.Xml;
using ConnexionUISchema;
using DataLib;
using OptionsLib;
using TemplateEditor;
using UtilityLib;

namespace CatRecordLib {
    public class Field008Scores : Field008Music
    {
        #region Private Constants

        /// <summary>
        /// Offsets index into the seventeen material-specific positions (0–16), not into the whole
        /// fixed field.
        /// </summary>
        private const int COMPOSITIONFORM_OFFSET = 0;
        private const int COMPOSITIONFORM_LENGTH = 2;
        private const int MUSICFORMAT_OFFSET = 2;
        private const int MUSICFORMAT_LENGTH = 1;
        private const int AUDIENCE_OFFSET = 4;
        private const int AUDIENCE_LENGTH = 1;
        private const int FORM_OFFSET = 5;
        private const int FORM_LENGTH = 1;
        private const int ACCOMPANYINGMATTER_OFFSET = 6;
        private const int ACCOMPANYINGMATTER_LENGTH = 6;
        private const int LITERARYTEXT_OFFSET = 12;
        private const int LITERARYTEXT_LENGTH = 2;
        private const int TOTAL_SCORES_LENGTH = 17;
        private const int UNUSED2_OFFSET = 14;
        private const int UNUSED2_LENGTH = 1;
        private const int UNUSED1_OFFSET = 16;
        private const int UNUSED1_LENGTH = 1;

        /// <summary>
        /// The part and transposition positions, 3 and 15, sit between the other codes, which
        /// leaves 14 and 16 as the unused positions.
        /// </summary>
        private const int PART_OFFSET = 3;
        private const int PART_LENGTH = 1;
        private const int TRAR_OFFSET = 15;
        private const int TRAR_LENGTH = 1;

        #endregion

        /// <summary>Constructs a fixed field for scores using a string</summary>
        /// <param name="data">A string representing the fixed field data</param>
        public Field008Scores(string data) : base(data) {}
        /// <summary>Constructs a fixed field for scores using an XML node</summary>
        /// <param name="node">An XML node containing data and attributed for this field</param>
        public Field008Scores(XmlNode node) : base(node) {}
        /// <summary>Constructs a fixed field of scores using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType structure representing the fixed field data</param>
        public Field008Scores(controlFieldType field) : base(field) {}
        /// <summary>Constructs a fixed field for scores using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType1 structure representing the fixed field data</param>
        public Field008Scores(controlFieldType1 field) : base(field) {}
        /// <summary>Constructs a fixed field for scores using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType2 structure representing the fixed field data</param>
        public Field008Scores(controlFieldType2 field) : base(field) {}
        /// <summary>Constructs a fixed field for scores using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType3 structure representing the fixed field data</param>
        public Field008Scores(controlFieldType3 field) : base(field) {}

        #region Public Methods

        /// <summary>
        /// Editor slot numbers for scores match those used for sound recordings, but they differ
        /// from the serial and visual-material slots. Every number here has to match the slot that
        /// FillDataFromEditor reads back.
        /// </summary>
        public override bool SetEditorText(RecordEditor editor)
        {
            bool statusBool = false;

            if (editor != null)
            {
                editor.SetFixedField(7, DateEntered);
                editor.SetFixedField(32, DateType);
                editor.SetFixedField(33, Date1);
                editor.SetFixedField(34, Date2);
                editor.SetFixedField(25, Country);
                editor.SetFixedField(14, Language);
                editor.SetFixedField(24, ModifiedRecord);
                editor.SetFixedField(11, Source);
                editor.SetFixedField(17, CompositionForm);
                editor.SetFixedField(29, MusicFormat);
                editor.SetFixedField(12, Audience);
                editor.SetFixedField(16, Form);
                editor.SetFixedField(18, AccompanyingMatter);
                editor.SetFixedField(30, LiteraryText);
                editor.SetFixedField(26, MusicPart);
                editor.SetFixedField(27, TrAr);
            }

            // Returns false even after every slot has been written; only a null editor skips the
            // writes.
            return statusBool;
        }

        /// <summary>
        /// Reads the same slots that SetEditorText writes, normalizes each value to its fixed
        /// width, and lowercases all of them except language.
        /// </summary>
        public override bool FillDataFromEditor(RecordEditor editor)
        {
            bool statusBool = false;

            if (editor != null)
            {
                string dateEntered = editor.GetFixedField(7);
                string dateType = editor.GetFixedField(32);
                string date1 = editor.GetFixedField(33);
                string date2 = editor.GetFixedField(34);
                string country = editor.GetFixedField(25);
                string language = editor.GetFixedField(14);
                string modifiedRecord = editor.GetFixedField(24);
                string source = editor.GetFixedField(11);
                string compositionForm = editor.GetFixedField(17);
                string musicFormat = editor.GetFixedField(29);
                string audience = editor.GetFixedField(12);
                string form = editor.GetFixedField(16);
                string accompanyingMatter = editor.GetFixedField(18);
                string literaryText = editor.GetFixedField(30);
                string musicPart = editor.GetFixedField(26);
                string trAr = editor.GetFixedField(27);

                // If the editor returns null for any slot, nothing is written and the method
                // returns false. A partial record is never stored.
                if (dateEntered != null &&
                    dateType != null &&
                    date1 != null &&
                    date2 != null &&
                    country != null &&
                    language != null &&
                    modifiedRecord != null &&
                    source != null &&
                    compositionForm != null &&
                    musicFormat != null &&
                    audience != null &&
                    form != null &&
                    accompanyingMatter != null &&
                    literaryText != null &&
                    musicPart != null &&
                    trAr != null)
                {
                    // Keeps only the last six characters of the date entered, so a longer value
                    // such as "20240115" is stored as "240115". Shorter values are padded to six
                    // by FillSpace below.
                    if (dateEntered.Length > 6) dateEntered = dateEntered.Substring(dateEntered.Length - 6);
                    // Spaces are removed from the six accompanying-matter codes before padding, so
                    // the codes end up packed to the left and any blanks fall at the end.
                    accompanyingMatter = CatRecordUtil.RemoveSpaces(accompanyingMatter, 6);
                    // Literary text codes are packed the same way within their two positions.
                    literaryText = CatRecordUtil.RemoveSpaces(literaryText, 2);

                    // Every value is padded to its fixed width before it is assigned. This matters
                    // because the Serials and VisualMaterials setters in this file ignore any
                    // value whose length is not exactly the slot width, and these setters are
                    // likely to behave the same way.
                    DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
                    DateType = FixedField.FillSpace(dateType, 1).ToLower();
                    Date1 = FixedField.FillSpace(date1, 4).ToLower();
                    Date2 = FixedField.FillSpace(date2, 4).ToLower();
                    Country = FixedField.FillSpace(country, 3).ToLower();
                    // Language is the only field not lowercased; its case is kept exactly as
                    // typed.
                    Language = FixedField.FillSpace(language, 3);
                    ModifiedRecord = FixedField.FillSpace(modifiedRecord, 1).ToLower();
                    Source = FixedField.FillSpace(source, 1).ToLower();
                    CompositionForm = FixedField.FillSpace(compositionForm, 2).ToLower();
                    MusicFormat = FixedField.FillSpace(musicFormat, 1).ToLower();
                    Audience = FixedField.FillSpace(audience, 1).ToLower();
                    Form = FixedField.FillSpace(form, 1).ToLower();
                    AccompanyingMatter = FixedField.FillSpace(accompanyingMatter, 6).ToLower();
                    LiteraryText = FixedField.FillSpace(literaryText, 2).ToLower();
                    MusicPart = FixedField.FillSpace(musicPart, 1).ToLower();
                    TrAr = FixedField.FillSpace(trAr, 1).ToLower();
                    // Only a complete fill reports success. SetEditorText, by contrast, always
                    // returns false even when it does write.
                    statusBool = true;
                }
            }

            return statusBool;
        }

        public override Object Clone()
        {
            // The clone starts from the raw field data, and Copy then carries over the remaining
            // state.
            Field008Scores field = new Field008Scores(m_sFieldData);
            Copy(field);
            return field;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Unused positions 14 and 16 of the material-specific part are forced to blanks.
        /// </summary>
        internal override void CheckUnusedPositions()
        {
            SetSpacesUnsedPositions(UNUSED1_OFFSET, UNUSED1_LENGTH);
            SetSpacesUnsedPositions(UNUSED2_OFFSET, UNUSED2_LENGTH);
        }

        #endregion
    }

    public class Field008Serials : Field008Bib
     {
        #region Private Constants

        /// <summary>
        /// Offsets cover positions 0 to 16 with no overlap; the only unused span is 12–14.
        /// </summary>
        private const int FREQUENCY_OFFSET = 0;
        private const int FREQUENCY_LENGTH = 1;
        private const int REGULARITY_OFFSET = 1;
        private const int REGULARITY_LENGTH = 1;
        private const int ISSNCENTER_OFFSET = 2;
        private const int ISSNCENTER_LENGTH = 1;
        private const int SERIALTYPE_OFFSET = 3;
        private const int SERIALTYPE_LENGTH = 1;
        private const int ORIGINALFORM_OFFSET = 4;
        private const int ORIGINALFORM_LENGTH = 1;
        private const int FORM_OFFSET = 5;
        private const int FORM_LENGTH = 1;
        private const int NATUREOFWORK_OFFSET = 6;
        private const int NATUREOFWORK_LENGTH = 1;
        private const int CONTENT_OFFSET = 7;
        private const int CONTENT_LENGTH = 3;
        private const int GOVERNMENTPUBLICATION_OFFSET = 10;
        private const int GOVERNMENTPUBLICATION_LENGTH = 1;
        private const int CONFERENCEPUBLICATION_OFFSET = 11;
        private const int CONFERENCEPUBLICATION_LENGTH = 1;
        private const int UNUSED1_OFFSET = 12;
        private const int UNUSED1_LENGTH = 3;
        private const int ALPHABET_OFFSET = 15;
        private const int ALPHABET_LENGTH = 1;
        private const int SUCCESSIVELATEST_OFFSET = 16;
        private const int SUCCESSIVELATEST_LENGTH = 1;
        private const int TOTAL_SERIALS_LENGTH = 17;

        #endregion



		/// <summary>Constructs a serials fixed field using a string</summary>
		/// <param name="data">A string representing the fixed field data</param>
		public Field008Serials(string data) : base(data)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for serials using an XML node</summary>
		/// <param name="node">An XML node containing data and attributed for this field</param>
		public Field008Serials(XmlNode node) : base(node)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for serials using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType structure representing the fixed field data</param>
		public Field008Serials(controlFieldType field) : base(field)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for serials using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType1 structure representing the fixed field data</param>
		public Field008Serials(controlFieldType1 field) : base(field)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for serials using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType2 structure representing the fixed field data</param>
		public Field008Serials(controlFieldType2 field) : base(field)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for serials using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType3 structure representing the fixed field data</param>
		public Field008Serials(controlFieldType3 field) : base(field)
		{
			initMiscData();
		}

        #region Accessors

        /// <summary>
        /// Takes a working copy of the material-specific positions. The accessors below read from
        /// this copy, so it must be set before any accessor runs, which is why every constructor
        /// calls this method.
        /// </summary>
        internal override void initMiscData()
        {
            m_miscData = Misc;
        }

        /// <summary>Get/set the frequency of publication</summary>
        public string Frequency
        {
            get {return m_miscData.Substring(0, FREQUENCY_LENGTH);}
            set
            {
                if (value.Length == FREQUENCY_LENGTH)
                {
                    // The offset here is 0, so the prefix is empty and the value replaces the
                    // first character. Example: "m" over "abc..." gives "mbc...".
                    m_miscData = m_miscData.Substring(0, FREQUENCY_OFFSET) + value + m_miscData.Substring(FREQUENCY_OFFSET + FREQUENCY_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the regularity of publication</summary>
        public string Regularity
        {
            get {return m_miscData.Substring(REGULARITY_OFFSET, REGULARITY_LENGTH);}
            set
            {
                if (value.Length == REGULARITY_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, REGULARITY_OFFSET) + value + m_miscData.Substring(REGULARITY_OFFSET + REGULARITY_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the ISSN center</summary>
        public string ISSNCenter
        {
            get {return m_miscData.Substring(ISSNCENTER_OFFSET, ISSNCENTER_LENGTH);}
            set
            {
                if (value.Length == ISSNCENTER_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, ISSNCENTER_OFFSET) + value + m_miscData.Substring(ISSNCENTER_OFFSET + ISSNCENTER_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the serial type</summary>
        public string SerialType
        {
            get {return m_miscData.Substring(SERIALTYPE_OFFSET, SERIALTYPE_LENGTH);}
            set
            {
                if (value.Length == SERIALTYPE_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, SERIALTYPE_OFFSET) + value + m_miscData.Substring(SERIALTYPE_OFFSET + SERIALTYPE_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the original form of material</summary>
        public string OriginalForm
        {
            get {return m_miscData.Substring(ORIGINALFORM_OFFSET, ORIGINALFORM_LENGTH);}
            set
            {
                if (value.Length == ORIGINALFORM_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, ORIGINALFORM_OFFSET) + value + m_miscData.Substring(ORIGINALFORM_OFFSET + ORIGINALFORM_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set whether or not the item is a microform</summary>
        public string Form
        {
            get {return m_miscData.Substring(FORM_OFFSET, FORM_LENGTH);}
            set
            {
                if (value.Length == FORM_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, FORM_OFFSET) + value + m_miscData.Substring(FORM_OFFSET + FORM_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the nature of work</summary>
        public string NatureOfWork
        {
            get {return m_miscData.Substring(NATUREOFWORK_OFFSET, NATUREOFWORK_LENGTH);}
            set
            {
                if (value.Length == NATUREOFWORK_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, NATUREOFWORK_OFFSET) + value + m_miscData.Substring(NATUREOFWORK_OFFSET + NATUREOFWORK_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the contents of the item</summary>
        public string Content
        {
            get {return m_miscData.Substring(CONTENT_OFFSET, CONTENT_LENGTH);}
            set
            {
                if (value.Length == CONTENT_LENGTH)
                {
                    // Content spans three positions (7–9), so only a three-character value is
                    // accepted.
                    m_miscData = m_miscData.Substring(0, CONTENT_OFFSET) + value + m_miscData.Substring(CONTENT_OFFSET + CONTENT_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set whether the item is government publication</summary>
        public string GovernmentPublication
        {
            get {return m_miscData.Substring(GOVERNMENTPUBLICATION_OFFSET, GOVERNMENTPUBLICATION_LENGTH);}
            set
            {
                if (value.Length == GOVERNMENTPUBLICATION_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, GOVERNMENTPUBLICATION_OFFSET) + value + m_miscData.Substring(GOVERNMENTPUBLICATION_OFFSET + GOVERNMENTPUBLICATION_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set whether the item is a conference publication</summary>
        public string ConferencePublication
        {
            get {return m_miscData.Substring(CONFERENCEPUBLICATION_OFFSET, CONFERENCEPUBLICATION_LENGTH);}
            set
            {
                if (value.Length == CONFERENCEPUBLICATION_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, CONFERENCEPUBLICATION_OFFSET) + value + m_miscData.Substring(CONFERENCEPUBLICATION_OFFSET + CONFERENCEPUBLICATION_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the original alphabet of title</summary>
        public string Alphabet
        {
            get {return m_miscData.Substring(ALPHABET_OFFSET, ALPHABET_LENGTH);}
            set
            {
                if (value.Length == ALPHABET_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, ALPHABET_OFFSET) + value + m_miscData.Substring(ALPHABET_OFFSET + ALPHABET_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the form of successive/latest entry</summary>
        public string SuccessiveLatest
        {
            get {return m_miscData.Substring(SUCCESSIVELATEST_OFFSET, SUCCESSIVELATEST_LENGTH);}
            set
            {
                if (value.Length == SUCCESSIVELATEST_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, SUCCESSIVELATEST_OFFSET) + value + m_miscData.Substring(SUCCESSIVELATEST_OFFSET + SUCCESSIVELATEST_LENGTH);
                    Misc = m_miscData;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Serial slot numbers differ from the music layout. For example, the date type goes in
        /// slot 31 here but in slot 32 for scores. The ISSN center is not shown in the editor.
        /// </summary>
        public override bool SetEditorText(RecordEditor editor)
        {
            bool statusBool = false;

            if (editor != null)
            {
                editor.SetFixedField(7, DateEntered);
                editor.SetFixedField(31, DateType);
                editor.SetFixedField(32, Date1);
                editor.SetFixedField(33, Date2);
                editor.SetFixedField(20, Country);
                editor.SetFixedField(14, Language);
                editor.SetFixedField(19, ModifiedRecord);
                editor.SetFixedField(11, Source);
                editor.SetFixedField(18, Frequency);
                editor.SetFixedField(24, Regularity);
                editor.SetFixedField(27, SerialType);
                editor.SetFixedField(22, OriginalForm);
                editor.SetFixedField(16, Form);
                editor.SetFixedField(23, NatureOfWork);
                editor.SetFixedField(28, Content);
                editor.SetFixedField(12, GovernmentPublication);
                editor.SetFixedField(17, ConferencePublication);
                editor.SetFixedField(25, Alphabet);
                editor.SetFixedField(21, SuccessiveLatest);
            }

            // Always returns false, whether or not the slots were written.
            return statusBool;
        }

        public override bool FillDataFromEditor(RecordEditor editor)
        {
            bool statusBool = false;

            if (editor != null)
            {
                string dateEntered = editor.GetFixedField(7);
                string dateType = editor.GetFixedField(31);
                string date1 = editor.GetFixedField(32);
                string date2 = editor.GetFixedField(33);
                string country = editor.GetFixedField(20);
                string language = editor.GetFixedField(14);
                string modifiedRecord = editor.GetFixedField(19);
                string source = editor.GetFixedField(11);
                string frequency = editor.GetFixedField(18);
                string regularity = editor.GetFixedField(24);
                // The ISSN center has no editor slot, so it is always reset to a blank when the
                // record is filled from the editor.
                string issnCenter = " ";
                string serialType = editor.GetFixedField(27);
                string originalForm = editor.GetFixedField(22);
                string form = editor.GetFixedField(16);
                string natureOfWork = editor.GetFixedField(23);
                string content = editor.GetFixedField(28);
                string governmentPublication = editor.GetFixedField(12);
                string conferencePublication = editor.GetFixedField(17);
                string alphabet = editor.GetFixedField(25);
                string successiveLatest = editor.GetFixedField(21);

                if (dateEntered != null &&
                    dateType != null &&
                    date1 != null &&
                    date2 != null &&
                    country != null &&
                    language != null &&
                    modifiedRecord != null &&
                    source != null &&
                    frequency != null &&
                    regularity != null &&
                    issnCenter != null &&
                    serialType != null &&
                    originalForm != null &&
                    form != null &&
                    natureOfWork != null &&
                    content != null &&
                    governmentPublication != null &&
                    conferencePublication != null &&
                    alphabet != null &&
                    successiveLatest != null)

                {
                    // As for scores, only the last six characters of the date entered are kept.
                    if (dateEntered.Length > 6) dateEntered = dateEntered.Substring(dateEntered.Length - 6);
                    // Spaces in the three content codes are removed before padding so the codes
                    // are packed to the left.
                    content = CatRecordUtil.RemoveSpaces(content, 3);

                    DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
                    DateType = FixedField.FillSpace(dateType, 1).ToLower();
                    Date1 = FixedField.FillSpace(date1, 4).ToLower();
                    Date2 = FixedField.FillSpace(date2, 4).ToLower();
                    Country = FixedField.FillSpace(country, 3).ToLower();
                    Language = FixedField.FillSpace(language, 3);
                    ModifiedRecord = FixedField.FillSpace(modifiedRecord, 1).ToLower();
                    Source = FixedField.FillSpace(source, 1).ToLower();
                    Frequency = FixedField.FillSpace(frequency, 1).ToLower();
                    Regularity = FixedField.FillSpace(regularity, 1).ToLower();
                    ISSNCenter = FixedField.FillSpace(issnCenter, 1).ToLower();
                    SerialType = FixedField.FillSpace(serialType, 1).ToLower();
                    OriginalForm = FixedField.FillSpace(originalForm, 1).ToLower();
                    Form = FixedField.FillSpace(form, 1).ToLower();
                    NatureOfWork = FixedField.FillSpace(natureOfWork, 1).ToLower();
                    Content = FixedField.FillSpace(content, 3).ToLower();
                    GovernmentPublication = FixedField.FillSpace(governmentPublication, 1).ToLower();
                    ConferencePublication = FixedField.FillSpace(conferencePublication, 1).ToLower();
                    Alphabet = FixedField.FillSpace(alphabet, 1).ToLower();
                    SuccessiveLatest = FixedField.FillSpace(successiveLatest, 1).ToLower();

                    statusBool = true;
                }
            }

            return statusBool;
        }

        public override Object Clone()
        {
            Field008Serials field = new Field008Serials(m_sFieldData);
            Copy(field);
            return field;
        }

        /// <summary>
        /// Besides the base copy, the target's working copy of the material-specific data is
        /// replaced with this one. This keeps the accessors on the clone consistent with its Misc.
        /// </summary>
        public override void Copy(Field fd)
        {
            if (fd != null)
            {
                base.Copy (fd);
                ((Field008Serials)fd).m_miscData = m_miscData;
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Only positions 12–14 are unused for serials. Every other position from 0 to 16 has an
        /// accessor.
        /// </summary>
        internal override void CheckUnusedPositions()
        {
            SetSpacesUnsedPositions(UNUSED1_OFFSET, UNUSED1_LENGTH);
        }

        #endregion
	}

    public class Field008SoundRecordings : Field008Music
    {
        #region Private Constants

        private const int COMPOSITIONFORM_OFFSET = 0;
        private const int COMPOSITIONFORM_LENGTH = 2;
        private const int MUSICFORMAT_OFFSET = 2;
        private const int MUSICFORMAT_LENGTH = 1;
        private const int AUDIENCE_OFFSET = 4;
        private const int AUDIENCE_LENGTH = 1;
        private const int FORM_OFFSET = 5;
        private const int FORM_LENGTH = 1;
        private const int ACCOMPANYINGMATTER_OFFSET = 6;
        private const int ACCOMPANYINGMATTER_LENGTH = 6;
        private const int LITERARYTEXT_OFFSET = 12;
        private const int LITERARYTEXT_LENGTH = 2;
        private const int UNUSED2_OFFSET = 14;
        private const int UNUSED2_LENGTH = 1;
        private const int UNUSED1_OFFSET = 16;
        private const int UNUSED1_LENGTH = 1;
		
        private const int PART_OFFSET = 3;
        private const int PART_LENGTH = 1;
        private const int TRAR_OFFSET = 15;
        private const int TRAR_LENGTH = 1;
        private const int TOTAL_SOUNDRECORDINGS_LENGTH = 17;

        #endregion

        /// <summary>Constructs a sound recordings fixed field using a string</summary>
        /// <param name="data">A string representing the fixed field data</param>
        public Field008SoundRecordings(string data) : base(data) {}
        /// <summary>Constructs a fixed field for sound recordings using an XML node</summary>
        /// <param name="node">An XML node containing data and attributed for this field</param>
        public Field008SoundRecordings(XmlNode node) : base(node) {}
        /// <summary>Constructs a fixed field of sound recordins using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType structure representing the fixed field data</param>
        public Field008SoundRecordings(controlFieldType field) : base(field) {}
        /// <summary>Constructs a fixed field for sound recordings using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType1 structure representing the fixed field data</param>
        public Field008SoundRecordings(controlFieldType1 field) : base(field) {}
        /// <summary>Constructs a fixed field for sound recordings using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType2 structure representing the fixed field data</param>
        public Field008SoundRecordings(controlFieldType2 field) : base(field) {}
        /// <summary>Constructs a fixed field for sound recordings using an ILS data structure</summary>
        /// <param name="field">An ControlFieldType3 structure representing the fixed field data</param>
        public Field008SoundRecordings(controlFieldType3 field) : base(field) {}

        #region Public Methods

        /// <summary>
        /// Uses the same slot mapping as scores, so a change to either class needs the matching
        /// change in the other.
        /// </summary>
        public override bool SetEditorText(RecordEditor editor)
        {
            bool statusBool = false;

            if (editor != null)
            {
                editor.SetFixedField(7, DateEntered);
                editor.SetFixedField(32, DateType);
                editor.SetFixedField(33, Date1);
                editor.SetFixedField(34, Date2);
                editor.SetFixedField(25, Country);
                editor.SetFixedField(14, Language);
                editor.SetFixedField(24, ModifiedRecord);
                editor.SetFixedField(11, Source);
                editor.SetFixedField(17, CompositionForm);
                editor.SetFixedField(29, MusicFormat);
                editor.SetFixedField(12, Audience);
                editor.SetFixedField(16, Form);
                editor.SetFixedField(18, AccompanyingMatter);
                editor.SetFixedField(30, LiteraryText);
                editor.SetFixedField(26, MusicPart);
                editor.SetFixedField(27, TrAr);
            }

            return statusBool;
        }

        /// <summary>
        /// Uses the same normalization as scores: the date is trimmed to six characters, the
        /// accompanying-matter and literary-text codes are packed, and every value except language
        /// is lowercased.
        /// </summary>
        public override bool FillDataFromEditor(RecordEditor editor)
        {
            bool statusBool = false;

            if (editor != null)
            {
                string dateEntered = editor.GetFixedField(7);
                string dateType = editor.GetFixedField(32);
                string date1 = editor.GetFixedField(33);
                string date2 = editor.GetFixedField(34);
                string country = editor.GetFixedField(25);
                string language = editor.GetFixedField(14);
                string modifiedRecord = editor.GetFixedField(24);
                string source = editor.GetFixedField(11);
                string compositionForm = editor.GetFixedField(17);
                string musicFormat = editor.GetFixedField(29);
                string audience = editor.GetFixedField(12);
                string form = editor.GetFixedField(16);
                string accompanyingMatter = editor.GetFixedField(18);
                string literaryText = editor.GetFixedField(30);
                string musicPart = editor.GetFixedField(26);
                string trAr = editor.GetFixedField(27);

                if (dateEntered != null &&
                    dateType != null &&
                    date1 != null &&
                    date2 != null &&
                    country != null &&
                    language != null &&
                    modifiedRecord != null &&
                    source != null &&
                    compositionForm != null &&
                    musicFormat != null &&
                    audience != null &&
                    form != null &&
                    accompanyingMatter != null &&
                    literaryText != null &&
                    musicPart != null &&
                    trAr != null)
				{
                    if (dateEntered.Length > 6) dateEntered = dateEntered.Substring(dateEntered.Length - 6);
                    accompanyingMatter = CatRecordUtil.RemoveSpaces(accompanyingMatter, 6);
                    literaryText = CatRecordUtil.RemoveSpaces(literaryText, 2);

                    DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
                    DateType = FixedField.FillSpace(dateType, 1).ToLower();
                    Date1 = FixedField.FillSpace(date1, 4).ToLower();
                    Date2 = FixedField.FillSpace(date2, 4).ToLower();
                    Country = FixedField.FillSpace(country, 3).ToLower();
                    Language = FixedField.FillSpace(language, 3);
                    ModifiedRecord = FixedField.FillSpace(modifiedRecord, 1).ToLower();
                    Source = FixedField.FillSpace(source, 1).ToLower();
                    CompositionForm = FixedField.FillSpace(compositionForm, 2).ToLower();
                    MusicFormat = FixedField.FillSpace(musicFormat, 1).ToLower();
                    Audience = FixedField.FillSpace(audience, 1).ToLower();
                    Form = FixedField.FillSpace(form, 1).ToLower();
                    AccompanyingMatter = FixedField.FillSpace(accompanyingMatter, 6).ToLower();
                    LiteraryText = FixedField.FillSpace(literaryText, 2).ToLower();
                    MusicPart = FixedField.FillSpace(musicPart, 1).ToLower();
                    TrAr = FixedField.FillSpace(trAr, 1).ToLower();
                    statusBool = true;
                }
            }

            return statusBool;
        }

        public override Object Clone()
        {
            Field008SoundRecordings field = new Field008SoundRecordings(m_sFieldData);
            Copy(field);
            return field;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Like scores, this blanks positions 14 and 16 and leaves the part and transposition
        /// positions alone.
        /// </summary>
        internal override void CheckUnusedPositions()
        {
            SetSpacesUnsedPositions(UNUSED1_OFFSET, UNUSED1_LENGTH);
            SetSpacesUnsedPositions(UNUSED2_OFFSET, UNUSED2_LENGTH);
        }

        #endregion
    }

    /// <summary>
    /// The visual-materials layout has three unused gaps: positions 3, 5–9 and 12–14.
    /// </summary>
    public class Field008VisualMaterials : Field008Bib
     {
        #region Private Constants

        /// <summary>
        /// Audience sits at 4 and government publication at 10, with the unused gaps between them.
        /// </summary>
        private const int RUNNINGTIME_OFFSET = 0;
        private const int RUNNINGTIME_LENGTH = 3;
        private const int UNUSED1_OFFSET = 3;
        private const int UNUSED1_LENGTH = 1;
        private const int AUDIENCE_OFFSET = 4;
        private const int AUDIENCE_LENGTH = 1;
        private const int UNUSED2_OFFSET = 5;
        private const int UNUSED2_LENGTH = 5;
        private const int GOVERNMENTPUBLICATION_OFFSET = 10;
        private const int GOVERNMENTPUBLICATION_LENGTH = 1;
        private const int FORM_OFFSET = 11;
        private const int FORM_LENGTH = 1;
        private const int UNUSED3_OFFSET = 12;
        private const int UNUSED3_LENGTH = 3;
        private const int VISUALMATERIALTYPE_OFFSET = 15;
        private const int VISUALMATERIALTYPE_LENGTH = 1;
        private const int TECHNIQUE_OFFSET = 16;
        private const int TECHNIQUE_LENGTH = 1;
        private const int TOTAL_VISUALMATERIALS_LENGTH = 17;

        #endregion

		/// <summary>Constructs a visual materials fixed field using a string</summary>
		/// <param name="data">A string representing the fixed field data</param>
		public Field008VisualMaterials(string data) : base(data)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for visual using an XML node</summary>
		/// <param name="node">An XML node containing data and attributed for this field</param>
		public Field008VisualMaterials(XmlNode node) : base(node)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for visual using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType structure representing the fixed field data</param>
		public Field008VisualMaterials(controlFieldType field) : base(field)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for visual using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType1 structure representing the fixed field data</param>
		public Field008VisualMaterials(controlFieldType1 field) : base(field)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for visual using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType2 structure representing the fixed field data</param>
		public Field008VisualMaterials(controlFieldType2 field) : base(field)
		{
			initMiscData();
		}

		/// <summary>Constructs a fixed field for visual using an ILS data structure</summary>
		/// <param name="field">An ControlFieldType3 structure representing the fixed field data</param>
		public Field008VisualMaterials(controlFieldType3 field) : base(field)
		{
			initMiscData();
		}

        #region Accessors

        internal override void initMiscData()
        {
            m_miscData = Misc;
        }

        /// <summary>Get/set the description of running time</summary>
        public string RunningTime
        {
            get {return m_miscData.Substring(RUNNINGTIME_OFFSET, RUNNINGTIME_LENGTH);}
            set
            {
                // Running time has to be supplied as exactly three characters; a shorter value is
                // dropped, not padded.
                if (value.Length == RUNNINGTIME_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, RUNNINGTIME_OFFSET) + value + m_miscData.Substring(RUNNINGTIME_OFFSET + RUNNINGTIME_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the intellectual level</summary>
        public string Audience
        {
            get {return m_miscData.Substring(AUDIENCE_OFFSET, AUDIENCE_LENGTH);}
            set
            {
                if (value.Length == AUDIENCE_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, AUDIENCE_OFFSET) + value + m_miscData.Substring(AUDIENCE_OFFSET + AUDIENCE_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set whether the item is a government publication</summary>
        public string GovernmentPublication
        {
            get {return m_miscData.Substring(GOVERNMENTPUBLICATION_OFFSET, GOVERNMENTPUBLICATION_LENGTH);}
            set
            {
                if (value.Length == GOVERNMENTPUBLICATION_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, GOVERNMENTPUBLICATION_OFFSET) + value + m_miscData.Substring(GOVERNMENTPUBLICATION_OFFSET + GOVERNMENTPUBLICATION_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the form of item</summary>
        public string Form
        {
            get {return m_miscData.Substring(FORM_OFFSET, FORM_LENGTH);}
            set
            {
                if (value.Length == FORM_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, FORM_OFFSET) + value + m_miscData.Substring(FORM_OFFSET + FORM_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the material type</summary>
        public string VisualMaterialType
        {
            get {return m_miscData.Substring(VISUALMATERIALTYPE_OFFSET, VISUALMATERIALTYPE_LENGTH);}
            set
            {
                if (value.Length == VISUALMATERIALTYPE_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, VISUALMATERIALTYPE_OFFSET) + value + m_miscData.Substring(VISUALMATERIALTYPE_OFFSET + VISUALMATERIALTYPE_LENGTH);
                    Misc = m_miscData;
                }
            }
        }
        /// <summary>Get/set the technique used to create item if film</summary>
        public string Technique
        {
            get {return m_miscData.Substring(TECHNIQUE_OFFSET, TECHNIQUE_LENGTH);}
            set
            {
                if (value.Length == TECHNIQUE_LENGTH)
                {
                    m_miscData = m_miscData.Substring(0, TECHNIQUE_OFFSET) + value + m_miscData.Substring(TECHNIQUE_OFFSET + TECHNIQUE_LENGTH);
                    Misc = m_miscData;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Visual-material slots place the dates at 26–28 and the country at 22, which differs from
        /// both the music and serial layouts.
        /// </summary>
        public override bool SetEditorText(RecordEditor editor)
        {
			bool statusBool = false;

			if (editor != null)
			{
				editor.SetFixedField(7, DateEntered);
				editor.SetFixedField(26, DateType);
				editor.SetFixedField(27, Date1);
				editor.SetFixedField(28, Date2);
				editor.SetFixedField(22, Country);
				editor.SetFixedField(14, Language);
				editor.SetFixedField(21, ModifiedRecord);
				editor.SetFixedField(11, Source);
				editor.SetFixedField(18, RunningTime);
				editor.SetFixedField(12, Audience);
                editor.SetFixedField(17, GovernmentPublication);
                editor.SetFixedField(16, Form);
				editor.SetFixedField(24, VisualMaterialType);
				editor.SetFixedField(25, Technique);
			}

			return statusBool;
        }

        public override bool FillDataFromEditor(RecordEditor editor)
        {
			bool statusBool = false;

			if (editor != null)
			{
                string dateEntered = editor.GetFixedField(7);
				string dateType = editor.GetFixedField(26);
				string date1 = editor.GetFixedField(27);
				string date2 = editor.GetFixedField(28);
				string country = editor.GetFixedField(22);
				string language = editor.GetFixedField(14);
				string modifiedRecord = editor.GetFixedField(21);
				string source = editor.GetFixedField(11);
				string runningTime = editor.GetFixedField(18);
				string audience = editor.GetFixedField(12);
				string governmentPublication = editor.GetFixedField(17);
				string form = editor.GetFixedField(16);
				string visualMaterialType = editor.GetFixedField(24);
				string technique = editor.GetFixedField(25);

                if (dateEntered != null &&
                    dateType != null &&
                    date1 != null &&
                    date2 != null &&
                    country != null &&
                    language != null &&
                    modifiedRecord != null &&
                    source != null &&
                    runningTime != null &&
                    audience != null &&
                    governmentPublication != null &&
                    form != null &&
                    visualMaterialType != null &&
                    technique != null)
                {
                    // Only the date entered is trimmed; no codes are packed for this material
                    // type.
                    if (dateEntered.Length > 6) dateEntered = dateEntered.Substring(dateEntered.Length - 6);

                    DateEntered = FixedField.FillSpace(dateEntered, 6).ToLower();
                    DateType = FixedField.FillSpace(dateType, 1).ToLower();
                    Date1 = FixedField.FillSpace(date1, 4).ToLower();
                    Date2 = FixedField.FillSpace(date2, 4).ToLower();
                    Country = FixedField.FillSpace(country, 3).ToLower();
                    Language = FixedField.FillSpace(language, 3);
                    ModifiedRecord = FixedField.FillSpace(modifiedRecord, 1).ToLower();
                    Source = FixedField.FillSpace(source, 1).ToLower();
                    RunningTime = FixedField.FillSpace(runningTime, 3).ToLower();
                    Audience = FixedField.FillSpace(audience, 1).ToLower();
                    GovernmentPublication = FixedField.FillSpace(governmentPublication, 1).ToLower();
                    Form = FixedField.FillSpace(form, 1).ToLower();
					VisualMaterialType = FixedField.FillSpace(visualMaterialType, 1).ToLower();
					Technique = FixedField.FillSpace(technique, 1).ToLower();

                    statusBool = true;
                }
            }

            return statusBool;
        }

        public override Object Clone()
        {
            Field008VisualMaterials field = new Field008VisualMaterials(m_sFieldData);
            Copy(field);
            return field;
        }

        /// <summary>
        /// Replaces the target's working copy so that its accessors read the same positions as this
        /// object.
        /// </summary>
        public override void Copy(Field fd)
        {
            if (fd != null)
            {
                base.Copy (fd);
                ((Field008VisualMaterials)fd).m_miscData = m_miscData;
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// All three unused gaps are blanked, covering five positions in the middle gap alone.
        /// </summary>
        internal override void CheckUnusedPositions()
        {
            SetSpacesUnsedPositions(UNUSED1_OFFSET, UNUSED1_LENGTH);
            SetSpacesUnsedPositions(UNUSED2_OFFSET, UNUSED2_LENGTH);
            SetSpacesUnsedPositions(UNUSED3_OFFSET, UNUSED3_LENGTH);
        }

        #endregion
    }

    /// <summary>Used by a bibliographic record only to record the name of the system
    /// (software/cataloging management system AND format) used to create the bibliographic
    /// record. Name is to be spelled out including the version/release number.</summary>
    public class Field009 : FixedField
    {

		#region Private Constants

		/// <summary>
		/// A default width of five characters for this field.
		/// </summary>
		private const int DEFAULT_FIELD_LENGTH = 5;

		#endregion

		#region Private Variables

		/// <summary>
		/// Holds the system name exactly as received. It is set in every constructor and passed on
		/// by Copy.
		/// </summary>
		string m_sControlSystem = "";

		#endregion

		/// <summary>Constructs a Field object using a string for data</summary>
		/// <param name="data">A string containing the XML data</param>
		public Field009(string data) : base("009", data)
		{
			// The string constructor takes the name straight from the argument, while the other
			// constructors read it from m_sFieldData after the base constructor runs.
			m_sControlSystem = data;
			// The field is marked as not displayable, which is why SetEditorText has nothing to
			// write.
			m_bDisplayable = false;
		}

		/// <summary>Constructs a Field object using an Xml node</summary>
		/// <param name="node">An Xml node containing the XML data</param>
		public Field009(XmlNode node) : base(node)
		{
			m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
		}

		/// <summary>Constructs a fixed field using data from the catalog interface</summary>
		/// <param name="field">A controlFieldType structure</param>
		public Field009(controlFieldType field): base(field)
		{
			// The tag is set explicitly because these base constructors are not given the "009"
			// tag.
			m_sFieldTag = "009";
			m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
		}

		/// <summary>Constructs a fixed field using data from the catalog interface</summary>
		/// <param name="field">A controlFieldType function</param>
		public Field009(controlFieldType1 field): base(field)
		{
			m_sFieldTag = "009";
			m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
		}

		/// <summary>Constructs a fixed field using data from the catalog interface</summary>
		/// <param name="field">A controlFieldType structure</param>
		public Field009(controlFieldType2 field): base(field)
		{
			m_sFieldTag = "009";
			m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
		}

		/// <summary>Constructs a fixed field using data from the catalog interface</summary>
		/// <param name="field">A controlFieldType structure</param>
		public Field009(controlFieldType3 field): base(field)
		{
			m_sFieldTag = "009";
			m_sControlSystem = m_sFieldData;
			m_bDisplayable = false;
		}

        /// <summary>Constructs a fixed field using data from the catalog interface</summary>
        /// <param name="field">A controlFieldType structure</param>
        public Field009(controlFieldType5 field): base(field)
        {
            m_sFieldTag = "009";
            m_sControlSystem = m_sFieldData;
            m_bDisplayable = false;
        }

		/// <summary>Sets the data in a fixed field editor</summary>
		/// <param name="editor">A RecordEditor object</param>
		/// <returns>True on success, False on failure</returns>
		public override bool SetEditorText(RecordEditor editor)
		{
			//***********************************************************
			//*   There is nothing to do because the Editor does not
			//*   display this field
			//***********************************************************

			return true;
		}

		public override Object Clone()
		{
			// The clone is built through the string constructor, so it is also marked as not
			// displayable.
			Field009 field = new Field009(m_sFieldData);
			Copy(field);
			return field;
		}

		public override void Copy(Field fd)
		{
			if (fd != null)
			{
				base.Copy (fd);
				((Field009)fd).m_sControlSystem = m_sControlSystem;
			}
		}
	}

	/// <summary>Provides alternative identification codes for an item.
	/// Numbers assigned according to MARC standards as well as non-MARC
	/// codes used by music and sound recording publishers and distributors</summary>
    public abstract class Field010 : VarField
    {
        /// <summary>Constructs a Field010 object using an Xml node</summary>
        /// <param name="node">An Xml node containing the XML data</param>
        public Field010(XmlNode node) : base(node)
        { }

        /// <summary>Constructs a Field010 field from controlfield data</summary>
        /// <param name="field">Catalog controlfield data representing the field</param>
        public Field010(variableFieldType field) : base(field, "010")
        { }

        /// <summary>Constructs a Field010 field from controlfield data</summary>
        /// <param name="field">Catalog controlfield data representing the field</param>
        public Field010(variableFieldType1 field) : base(field, "010")
        { }

		/// <summary>Constructs a Field010 field from controlfield data</summary>
		/// <param name="field">Catalog controlfield data representing the field</param>
		public Field010(variableFieldType2 field) : base(field, "010")
		{}

		/// <summary>Constructs a Field010 field from controlfield data</summary>
		/// <param name="field">Catalog controlfield data representing the field</param>
		public Field010(variableFieldType3 field) : base(field, "010")
		{}

		/// <summary>Constructs a Field010 field from controlfield data</summary>
		/// <param name="field">Catalog controlfield data representing the field</param>
		public Field010(variableFieldType4 field) : base(field, "010")
		{}

        /// <summary>Constructs a Field010 field from controlfield data</summary>
        /// <param name="field">Catalog controlfield data representing the field</param>
        public Field010(variableFieldType5 field) : base(field, "010")
        { }

		/// <summary>Constructs a field object from raw data</summary>
		/// <param name="sTag">Field tag (usually a three-character tag)</param>
		/// <param name="sData">Field data</param>
		/// <param name="ch1">First indicator character</param>
		/// <param name="ch2">Second indicator character</param>
		/// <param name="bDeweyLink">Whether or not this field contains information linked to a Dewey tag</param>
		public Field010(string sTag, string sData, char ch1, char ch2, bool bDeweyLink)
            : base(sTag, sData, ch1, ch2, bDeweyLink)
        {
            // kludge code to make sure that the $a subfield has a blank
            // after it.  Occasionally, a 010 field comes in with indicators
            // 00 and no trailing space after the $a, which will result in an
            // error when saving.  Not sure, but it probably is not good
            // cataloging practice.

            if (m_subfieldList != null && m_subfieldList.Count > 0 && m_bTrailingBlankStripped == true)
            {
                // Only the first subfield is padded, and only when the base constructor reports it
                // stripped a trailing blank; other subfields keep their data as given. Example:
                // "85012345" becomes "85012345 ", while an empty or already blank-ended value is
                // left alone.
                Subfield subfield = (Subfield)m_subfieldList[0];

                if (subfield != null)
                {
                    // The EndsWith check makes the padding happen at most once, so data that
                    // already ends in a blank never gains a second one.
                    if (subfield.Data != null && subfield.Data.Length > 0 && subfield.Data.EndsWith(" ") == false)
                    {
                        subfield.Data = subfield.Data + " ";
                    }
                }
            }
        }

    }
}
