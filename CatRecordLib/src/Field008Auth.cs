/*
 * Reads and writes the 40-character authority 008 control field, held in the inherited
 * m_sFieldData string, by slicing it at fixed offsets. Each constructor passes its argument to
 * Field008 and then blanks four ranges that have no accessor, through SetUnusedPositions. Every
 * property setter splices one value into the string and leaves the rest as it was. SetEditorText
 * and FillDataFromEditor move all nineteen named values between that string and a RecordEditor's
 * numbered fixed fields, using the same index expressions in both directions, so the two methods
 * must change together.
 */
using System.Xml;

namespace CatRecordLib
{
    /// <summary>
    /// Positions 8, 18–27, 30 and 34–37 have no property; within this class they are written only
    /// by SetUnusedPositions, which sets them to spaces.
    /// </summary>
    public class Field008Auth : Field008
    {
        /// <summary>
        /// Each offset equals the previous offset plus its length (for example 17 + 1 = 18 and 18 +
        /// 10 = 28), so the fields cover positions 0–39 with no gaps and add up to
        /// TOTAL_AUTH_LENGTH. The setters depend on this because each resumes copying at the next
        /// field's offset. If one length changes, every later offset has to shift with it.
        /// </summary>
        internal const int DATEENTERED_OFFSET = 0;
        internal const int DATEENTERED_LENGTH = 6;
        internal const int DIRECTGEOGRAPHICSUBDIVISION_OFFSET = 6;
        internal const int DIRECTGEOGRAPHICSUBDIVISION_LENGTH = 1;
        internal const int ROMANIZATIONSCHEME_OFFSET = 7;
        internal const int ROMANIZATIONSCHEME_LENGTH = 1;
        internal const int UNUSED1_OFFSET = 8;
        internal const int UNUSED1_LENGTH = 1;
        internal const int KINDOFRECORD_OFFSET = 9;
        internal const int KINDOFRECORD_LENGTH = 1;
        internal const int DESCRIPTIVECATALOGINGRULES_OFFSET = 10;
        internal const int DESCRIPTIVECATALOGINGRULES_LENGTH = 1;
        internal const int SUBJECTHEADINGSYSTEM_OFFSET = 11;
        internal const int SUBJECTHEADINGSYSTEM_LENGTH = 1;
        internal const int SERIESTYPE_OFFSET = 12;
        internal const int SERIESTYPE_LENGTH = 1;
        internal const int NUMBEREDUNNUMBEREDSERIES_OFFSET = 13;
        internal const int NUMBEREDUNNUMBEREDSERIES_LENGTH = 1;
        internal const int MAINADDEDENTRY_OFFSET = 14;
        internal const int MAINADDEDENTRY_LENGTH = 1;
        internal const int SUBJECTADDEDENTRY_OFFSET = 15;
        internal const int SUBJECTADDEDENTRY_LENGTH = 1;
        internal const int SERIESADDEDENTRY_OFFSET = 16;
        internal const int SERIESADDEDENTRY_LENGTH = 1;
        internal const int SUBJECTSUBDIVISIONTYPE_OFFSET = 17;
        internal const int SUBJECTSUBDIVISIONTYPE_LENGTH = 1;
        internal const int UNUSED2_OFFSET = 18;
        internal const int UNUSED2_LENGTH = 10;
        internal const int GOVERNMENTAGENCYTYPE_OFFSET = 28;
        internal const int GOVERNMENTAGENCYTYPE_LENGTH = 1;
        internal const int REFERENCEEVALUATION_OFFSET = 29;
        internal const int REFERENCEEVALUATION_LENGTH = 1;
        internal const int UNUSED3_OFFSET = 30;
        internal const int UNUSED3_LENGTH = 1;
        internal const int RECORDUPDATEINPROCESS_OFFSET = 31;
        internal const int RECORDUPDATEINPROCESS_LENGTH = 1;
        internal const int UNDIFFERENTIATEDPERSONALNAME_OFFSET = 32;
        internal const int UNDIFFERENTIATEDPERSONALNAME_LENGTH = 1;
        internal const int ESTABLISHMENTLEVEL_OFFSET = 33;
        internal const int ESTABLISHMENTLEVEL_LENGTH = 1;
        internal const int UNUSED4_OFFSET = 34;
        internal const int UNUSED4_LENGTH = 4;
        internal const int MODIFIEDRECORD_OFFSET = 38;
        internal const int MODIFIEDRECORD_LENGTH = 1;
        internal const int SOURCE_OFFSET = 39;
        internal const int SOURCE_LENGTH = 1;
        internal const int TOTAL_AUTH_LENGTH = 40;

        /// <summary>
        /// Unlike Field008Bib, this class does not pad or truncate the string to 40 characters. If
        /// the base leaves a shorter string, getters and setters that reach past its end throw
        /// ArgumentOutOfRangeException from Substring.
        /// </summary>
        public Field008Auth(string data) : base(data)
        {
            SetUnusedPositions();
        }

        /// <summary>
        /// The remaining constructors differ only in the argument type they pass to the base
        /// constructor, and each ends by blanking the unused positions.
        /// </summary>
        public Field008Auth(XmlNode node)
            : base(node)
        {
            SetUnusedPositions();
        }

        public Field008Auth(ConnexionUISchema.controlFieldType field)
            : base(field)
        {
            SetUnusedPositions();
        }

        public Field008Auth(ConnexionUISchema.controlFieldType1 field)
            : base(field)
        {
            SetUnusedPositions();
        }

        public Field008Auth(ConnexionUISchema.controlFieldType2 field)
            : base(field)
        {
            SetUnusedPositions();
        }

        public Field008Auth(ConnexionUISchema.controlFieldType3 field)
            : base(field)
        {
            SetUnusedPositions();
        }

        public Field008Auth(ConnexionUISchema.controlFieldType4 field)
            : base(field)
        {
            SetUnusedPositions();
        }

        public Field008Auth(ConnexionUISchema.controlFieldType5 field)
            : base(field)
        {
            SetUnusedPositions();
        }

        /// <summary>
        /// The getter widens the six stored characters to eight by picking a century from the first
        /// character. For example, "230415" reads as "20230415" and "991231" reads as "19991231".
        /// The setter accepts only the six-character form, so a value read here cannot be assigned
        /// back as is.
        /// </summary>
        public string DateEntered
        {
            get
            {
                string strDate6 = m_sFieldData.Substring(DATEENTERED_OFFSET, DATEENTERED_LENGTH);
                string strDate8 = null;

                // The comparison uses character codes, so non-digits take this branch too: a space
                // or '*' sorts below '6' and gets the "20" prefix.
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
                // A value of any other length is ignored without error and the data stays
                // unchanged. A null value throws when Length is read, which holds for every setter
                // in this class.
                if (value.Length == DATEENTERED_LENGTH)
                {
                    // Substring(0, 0) is empty, so the six new characters replace positions 0–5
                    // and are followed by everything from position 6 onward.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, DATEENTERED_OFFSET) + value + m_sFieldData.Substring(DIRECTGEOGRAPHICSUBDIVISION_OFFSET);
                }
            }
        }

        public string DirectGeographicSubdivision
        {
            get
            {
                return m_sFieldData.Substring(DIRECTGEOGRAPHICSUBDIVISION_OFFSET, DIRECTGEOGRAPHICSUBDIVISION_LENGTH);
            }
            set
            {
                if (value.Length == DIRECTGEOGRAPHICSUBDIVISION_LENGTH)
                {
                    // The string is rebuilt as three pieces: positions 0–5 kept, the new character
                    // at 6, and the text from 7 onward kept. The total length does not change.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, DIRECTGEOGRAPHICSUBDIVISION_OFFSET) + value + m_sFieldData.Substring(ROMANIZATIONSCHEME_OFFSET);
                }
            }
        }

        public string RomanizationScheme
        {
            get
            {
                // The literal 1 matches ROMANIZATIONSCHEME_LENGTH, and several getters and setters
                // below use 1 the same way. If a field's width changes, the literal needs the same
                // change as the constant.
                return m_sFieldData.Substring(ROMANIZATIONSCHEME_OFFSET, 1);
            }
            set
            {
                if (value.Length == ROMANIZATIONSCHEME_LENGTH)
                {
                    // Copying resumes at UNUSED1_OFFSET, so whatever is at position 8 is carried
                    // over unchanged.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, ROMANIZATIONSCHEME_OFFSET) + value + m_sFieldData.Substring(UNUSED1_OFFSET);
                }
            }
        }

        public string KindOfRecord
        {
            get
            {
                return m_sFieldData.Substring(KINDOFRECORD_OFFSET, 1);
            }
            set
            {
                if (value.Length == KINDOFRECORD_LENGTH)
                {
                    // Replaces only position 9 and keeps 0–8 and 10 onward.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, KINDOFRECORD_OFFSET) + value + m_sFieldData.Substring(DESCRIPTIVECATALOGINGRULES_OFFSET);
                }
            }
        }

        public string DescriptiveCatalogingRules
        {
            get
            {
                return m_sFieldData.Substring(DESCRIPTIVECATALOGINGRULES_OFFSET, 1);
            }
            set
            {
                if (value.Length == DESCRIPTIVECATALOGINGRULES_LENGTH)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, DESCRIPTIVECATALOGINGRULES_OFFSET) + value + m_sFieldData.Substring(SUBJECTHEADINGSYSTEM_OFFSET);
                }
            }
        }

        public string SubjectHeadingSystem
        {
            get
            {
                return m_sFieldData.Substring(SUBJECTHEADINGSYSTEM_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    // Replaces position 11 and resumes at 12, the SeriesType position.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, SUBJECTHEADINGSYSTEM_OFFSET) + value + m_sFieldData.Substring(SERIESTYPE_OFFSET);
                }
            }
        }

        public string SeriesType
        {
            get
            {
                return m_sFieldData.Substring(SERIESTYPE_OFFSET, 1);
            }
            set
            {
                if (value.Length == SERIESTYPE_LENGTH)
                {
                    // Replaces position 12 and keeps everything from 13 onward.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, SERIESTYPE_OFFSET) + value + m_sFieldData.Substring(NUMBEREDUNNUMBEREDSERIES_OFFSET);
                }
            }
        }

        public string NumberedUnnumberedSeries
        {
            get
            {
                return m_sFieldData.Substring(NUMBEREDUNNUMBEREDSERIES_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, NUMBEREDUNNUMBEREDSERIES_OFFSET) + value + m_sFieldData.Substring(MAINADDEDENTRY_OFFSET);
                }
            }
        }

        public string MainAddedEntry
        {
            get
            {
                return m_sFieldData.Substring(MAINADDEDENTRY_OFFSET, 1);
            }
            set
            {
                if (value.Length == MAINADDEDENTRY_LENGTH)
                {
                    // Replaces position 14; the next field, SubjectAddedEntry, starts at 15.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, MAINADDEDENTRY_OFFSET) + value + m_sFieldData.Substring(SUBJECTADDEDENTRY_OFFSET);
                }
            }
        }

        public string SubjectAddedEntry
        {
            get
            {
                return m_sFieldData.Substring(SUBJECTADDEDENTRY_OFFSET, 1);
            }
            set
            {
                if (value.Length == SUBJECTADDEDENTRY_LENGTH)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, SUBJECTADDEDENTRY_OFFSET) + value + m_sFieldData.Substring(SERIESADDEDENTRY_OFFSET);
                }
            }
        }

        public string SeriesAddedEntry
        {
            get
            {
                return m_sFieldData.Substring(SERIESADDEDENTRY_OFFSET, 1);
            }
            set
            {
                if (value.Length == SERIESADDEDENTRY_LENGTH)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, SERIESADDEDENTRY_OFFSET) + value + m_sFieldData.Substring(SUBJECTSUBDIVISIONTYPE_OFFSET);
                }
            }
        }

        public string SubjectSubdivisionType
        {
            get
            {
                return m_sFieldData.Substring(SUBJECTSUBDIVISIONTYPE_OFFSET, 1);
            }
            set
            {
                if (value.Length == SUBJECTSUBDIVISIONTYPE_LENGTH)
                {
                    // The tail begins at UNUSED2_OFFSET, so the ten positions 18–27 pass through
                    // this setter unchanged.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, SUBJECTSUBDIVISIONTYPE_OFFSET) + value + m_sFieldData.Substring(UNUSED2_OFFSET);
                }
            }
        }

        public string GovernmentAgencyType
        {
            get
            {
                return m_sFieldData.Substring(GOVERNMENTAGENCYTYPE_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    // Replaces position 28 and resumes at 29, which is directly after the unused
                    // block ends at 27.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, GOVERNMENTAGENCYTYPE_OFFSET) + value + m_sFieldData.Substring(REFERENCEEVALUATION_OFFSET);
                }
            }
        }

        public string ReferenceEvaluation
        {
            get
            {
                return m_sFieldData.Substring(REFERENCEEVALUATION_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    // The tail begins at UNUSED3_OFFSET (30), the single unused position between
                    // ReferenceEvaluation and RecordUpdateInProcess.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, REFERENCEEVALUATION_OFFSET) + value + m_sFieldData.Substring(UNUSED3_OFFSET);
                }
            }
        }

        public string RecordUpdateInProcess
        {
            get
            {
                return m_sFieldData.Substring(RECORDUPDATEINPROCESS_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, RECORDUPDATEINPROCESS_OFFSET) + value + m_sFieldData.Substring(UNDIFFERENTIATEDPERSONALNAME_OFFSET);
                }
            }
        }

        public string UndifferentiatedPersonalName
        {
            get
            {
                return m_sFieldData.Substring(UNDIFFERENTIATEDPERSONALNAME_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, UNDIFFERENTIATEDPERSONALNAME_OFFSET) + value + m_sFieldData.Substring(ESTABLISHMENTLEVEL_OFFSET);
                }
            }
        }

        public string EstablishmentLevel
        {
            get
            {
                return m_sFieldData.Substring(ESTABLISHMENTLEVEL_OFFSET, 1);
            }
            set
            {
                if (value.Length == 1)
                {
                    // Replaces position 33 and keeps the unused positions 34–37 as they are.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, ESTABLISHMENTLEVEL_OFFSET) + value + m_sFieldData.Substring(UNUSED4_OFFSET);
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
                    // The tail begins at TOTAL_AUTH_LENGTH (40). For a string of exactly 40
                    // characters it is empty, and any characters past 40 are kept. A string
                    // shorter than 40 makes this Substring throw.
                    m_sFieldData = m_sFieldData.Substring(DATEENTERED_OFFSET, SOURCE_OFFSET) + value + m_sFieldData.Substring(TOTAL_AUTH_LENGTH);
                }
            }
        }

        /// <summary>
        /// Writes each property to an editor fixed field whose index is its 008 offset plus or
        /// minus a constant. For example, DateEntered goes to 0 + 7 = 7,
        /// DirectGeographicSubdivision to 6 + 17 = 23, KindOfRecord to 9 + 13 = 22 and
        /// DescriptiveCatalogingRules to 10 + 18 = 28. rtn is never set to true, so the method
        /// returns false whether or not the editor is null.
        /// </summary>
        public override bool SetEditorText(TemplateEditor.RecordEditor editor)
        {
            bool rtn = false;
            if (editor != null)
            {
                // DateEntered goes to the editor in its eight-character form with the century,
                // such as "20230415".
                editor.SetFixedField(DATEENTERED_OFFSET + 7, DateEntered);
                editor.SetFixedField(DIRECTGEOGRAPHICSUBDIVISION_OFFSET + 17, DirectGeographicSubdivision);
                editor.SetFixedField(ROMANIZATIONSCHEME_OFFSET + 6, RomanizationScheme);
                editor.SetFixedField(KINDOFRECORD_OFFSET + 13, KindOfRecord);
                editor.SetFixedField(DESCRIPTIVECATALOGINGRULES_OFFSET + 18, DescriptiveCatalogingRules);
                editor.SetFixedField(SUBJECTHEADINGSYSTEM_OFFSET + 8, SubjectHeadingSystem);
                editor.SetFixedField(SERIESTYPE_OFFSET + 9, SeriesType);
                editor.SetFixedField(NUMBEREDUNNUMBEREDSERIES_OFFSET + 12, NumberedUnnumberedSeries);
                // MainAddedEntry maps to 14 + 2 = 16, SubjectAddedEntry to 15 + 5 = 20,
                // SeriesAddedEntry to 16 + 8 = 24 and SubjectSubdivisionType to 17 + 10 = 27.
                editor.SetFixedField(MAINADDEDENTRY_OFFSET + 2, MainAddedEntry);
                editor.SetFixedField(SUBJECTADDEDENTRY_OFFSET + 5, SubjectAddedEntry);
                editor.SetFixedField(SERIESADDEDENTRY_OFFSET + 8, SeriesAddedEntry);
                editor.SetFixedField(SUBJECTSUBDIVISIONTYPE_OFFSET + 10, SubjectSubdivisionType);
                // From here on the constant is subtracted. GovernmentAgencyType maps to 17,
                // ReferenceEvaluation to 14, RecordUpdateInProcess to 10,
                // UndifferentiatedPersonalName to 26, EstablishmentLevel to 18, ModifiedRecord to
                // 15 and Source to 12.
                editor.SetFixedField(GOVERNMENTAGENCYTYPE_OFFSET - 11, GovernmentAgencyType);
                editor.SetFixedField(REFERENCEEVALUATION_OFFSET - 15, ReferenceEvaluation);
                editor.SetFixedField(RECORDUPDATEINPROCESS_OFFSET - 21, RecordUpdateInProcess);
                editor.SetFixedField(UNDIFFERENTIATEDPERSONALNAME_OFFSET - 6, UndifferentiatedPersonalName);
                editor.SetFixedField(ESTABLISHMENTLEVEL_OFFSET - 15, EstablishmentLevel);
                editor.SetFixedField(MODIFIEDRECORD_OFFSET - 23, ModifiedRecord);
                editor.SetFixedField(SOURCE_OFFSET - 27, Source);
            }
            return rtn;
        }

        /// <summary>
        /// Reads the same editor indices that SetEditorText writes. It returns true only when the
        /// editor is non-null and all nineteen reads return non-null text. Otherwise it returns
        /// false and leaves m_sFieldData untouched.
        /// </summary>
        public override bool FillDataFromEditor(TemplateEditor.RecordEditor editor)
        {
            bool rtn = false;

            if (editor != null)
            {
                string sDateEntered = editor.GetFixedField(DATEENTERED_OFFSET + 7);
                string sDirectGeographicSubdivision = editor.GetFixedField(DIRECTGEOGRAPHICSUBDIVISION_OFFSET + 17);
                string sRomanizationScheme = editor.GetFixedField(ROMANIZATIONSCHEME_OFFSET + 6);
                string sKindOfRecord = editor.GetFixedField(KINDOFRECORD_OFFSET + 13);
                string sDescriptiveCatalogingRules = editor.GetFixedField(DESCRIPTIVECATALOGINGRULES_OFFSET + 18);
                string sSubjectHeadingSystem = editor.GetFixedField(SUBJECTHEADINGSYSTEM_OFFSET + 8);
                string sSeriesType = editor.GetFixedField(SERIESTYPE_OFFSET + 9);
                string sNumberedUnnumberedSeries = editor.GetFixedField(NUMBEREDUNNUMBEREDSERIES_OFFSET + 12);
                string sMainAddedEntry = editor.GetFixedField(MAINADDEDENTRY_OFFSET + 2);
                string sSubjectAddedEntry = editor.GetFixedField(SUBJECTADDEDENTRY_OFFSET + 5);
                string sSeriesAddedEntry = editor.GetFixedField(SERIESADDEDENTRY_OFFSET + 8);
                string sSubjectSubdivisionType = editor.GetFixedField(SUBJECTSUBDIVISIONTYPE_OFFSET + 10);
                string sGovernmentAgencyType = editor.GetFixedField(GOVERNMENTAGENCYTYPE_OFFSET - 11);
                string sReferenceEvaluation = editor.GetFixedField(REFERENCEEVALUATION_OFFSET - 15);
                string sRecordUpdateInProcess = editor.GetFixedField(RECORDUPDATEINPROCESS_OFFSET - 21);
                string sUndifferentiatedPersonalName = editor.GetFixedField(UNDIFFERENTIATEDPERSONALNAME_OFFSET - 6);
                string sEstablishmentLevel = editor.GetFixedField(ESTABLISHMENTLEVEL_OFFSET - 15);
                string sModifiedRecord = editor.GetFixedField(MODIFIEDRECORD_OFFSET - 23);
                string sSource = editor.GetFixedField(SOURCE_OFFSET - 27);

                // All values are checked before the first assignment, so one missing field stops
                // every update and the data is never left half changed.
                if (sDateEntered != null && sDirectGeographicSubdivision != null && sRomanizationScheme != null &&
                    sKindOfRecord != null && sDescriptiveCatalogingRules != null && sSubjectHeadingSystem != null &&
                    sSeriesType != null && sNumberedUnnumberedSeries != null && sMainAddedEntry != null &&
                    sSubjectAddedEntry != null && sSeriesAddedEntry != null && sSubjectSubdivisionType != null &&
                    sGovernmentAgencyType != null && sReferenceEvaluation != null && sRecordUpdateInProcess != null &&
                    sUndifferentiatedPersonalName != null && sEstablishmentLevel != null && sModifiedRecord != null && sSource != null)
                {
                    // The editor may hold the eight-character date that SetEditorText wrote.
                    // Keeping only the last six characters turns "20230415" back into "230415",
                    // which is the only length the setter accepts.
                    if (sDateEntered.Length > 6)
                        sDateEntered = sDateEntered.Substring(sDateEntered.Length - 6);
                    // Each value passes through FixedField.FillSpace with its field length before
                    // reaching the setter. If a result has a different length, the setter's check
                    // drops it and that position stays as it was, while rtn still becomes true.
                    DateEntered = FixedField.FillSpace(sDateEntered, DATEENTERED_LENGTH);
                    DirectGeographicSubdivision = FixedField.FillSpace(sDirectGeographicSubdivision, DIRECTGEOGRAPHICSUBDIVISION_LENGTH);
                    RomanizationScheme = FixedField.FillSpace(sRomanizationScheme, ROMANIZATIONSCHEME_LENGTH);
                    KindOfRecord = FixedField.FillSpace(sKindOfRecord, KINDOFRECORD_LENGTH);
                    DescriptiveCatalogingRules = FixedField.FillSpace(sDescriptiveCatalogingRules, DESCRIPTIVECATALOGINGRULES_LENGTH);
                    SubjectHeadingSystem = FixedField.FillSpace(sSubjectHeadingSystem, SUBJECTHEADINGSYSTEM_LENGTH);
                    SeriesType = FixedField.FillSpace(sSeriesType, SERIESTYPE_LENGTH);
                    NumberedUnnumberedSeries = FixedField.FillSpace(sNumberedUnnumberedSeries, NUMBEREDUNNUMBEREDSERIES_LENGTH);
                    MainAddedEntry = FixedField.FillSpace(sMainAddedEntry, MAINADDEDENTRY_LENGTH);
                    SubjectAddedEntry = FixedField.FillSpace(sSubjectAddedEntry, SUBJECTADDEDENTRY_LENGTH);
                    SeriesAddedEntry = FixedField.FillSpace(sSeriesAddedEntry, SERIESADDEDENTRY_LENGTH);
                    SubjectSubdivisionType = FixedField.FillSpace(sSubjectSubdivisionType, SUBJECTSUBDIVISIONTYPE_LENGTH);
                    GovernmentAgencyType = FixedField.FillSpace(sGovernmentAgencyType, GOVERNMENTAGENCYTYPE_LENGTH);
                    ReferenceEvaluation = FixedField.FillSpace(sReferenceEvaluation, REFERENCEEVALUATION_LENGTH);
                    RecordUpdateInProcess = FixedField.FillSpace(sRecordUpdateInProcess, RECORDUPDATEINPROCESS_LENGTH);
                    UndifferentiatedPersonalName = FixedField.FillSpace(sUndifferentiatedPersonalName, UNDIFFERENTIATEDPERSONALNAME_LENGTH);
                    EstablishmentLevel = FixedField.FillSpace(sEstablishmentLevel, ESTABLISHMENTLEVEL_LENGTH);
                    ModifiedRecord = FixedField.FillSpace(sModifiedRecord, MODIFIEDRECORD_LENGTH);
                    Source = FixedField.FillSpace(sSource, SOURCE_LENGTH);
                    rtn = true;
                }
            }
            return rtn;
        }

        /// <summary>
        /// The new instance is built from the current string through the string constructor, which
        /// blanks the unused positions again. Copy is then called on this instance with the new
        /// field before it is returned.
        /// </summary>
        public override object Clone()
        {
            Field008Auth field = new Field008Auth(m_sFieldData);
            this.Copy(field);
            return field;
        }

        public override void MarkUnappliedData()
        {
            // Six asterisks exactly fill DATEENTERED_LENGTH, so the setter accepts them. Only
            // positions 0–5 change, and the getter then reports "20******".
            DateEntered = "******";
        }

        /// <summary>
        /// Runs at the end of every constructor, after the base class has set m_sFieldData. It
        /// hands each unused range to CatRecordUtil.SetSpaces and stores the returned string, so
        /// the four calls apply one after another to the same data.
        /// </summary>
        internal void SetUnusedPositions()
        {
            m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, UNUSED1_OFFSET, UNUSED1_LENGTH);			//'b' position 8
            m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, UNUSED2_OFFSET, UNUSED2_LENGTH);			//'fff' positions 18-27
            m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, UNUSED3_OFFSET, UNUSED3_LENGTH);			//'k' positions 30
            m_sFieldData = CatRecordUtil.SetSpaces(m_sFieldData, UNUSED4_OFFSET, UNUSED4_LENGTH);			//'rrrr' positions 34-37
        }
    }
}
