using System.Xml;
using System.Windows.Forms;

namespace CatRecordLib
{
    /// <summary>
    /// This is an abstract class representing Marc control field 001.  It is derived from FixedField, which
    /// is a varfield restricted in length to its field data which is not variable length at all.
    /// </summary>
    public abstract class Field001 : FixedField
    {
        /// <summary>
        /// This constant is shadowed by the one in Field001Auth, which is the one used by its
        /// methods.
        /// </summary>
        private const string AUTH_PREFIX = "oca";

        public Field001(string data) : base("001", data)
        {
            // Control field 001 is never editable directly by the user in any constructor.
            m_bReadOnly = true;
        }

        public Field001(XmlNode node)
            : base(node)
        {
            m_bReadOnly = true;
        }

        #region Constructors that take different database types
        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001(ConnexionUISchema.controlFieldType field) : base(field)
        {
            // The tag is forced to "001" whatever tag the schema object carried.
            m_sFieldTag = "001";
            m_bReadOnly = true;
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001(ConnexionUISchema.controlFieldType1 field) : base(field)
        {
            m_sFieldTag = "001";
            m_bReadOnly = true;
            // A blank 001 from this schema type is replaced by the localized "NEW" text, or "NEW"
            // if none loads; a null value is left as null.
            if (m_sFieldData != null && m_sFieldData.Trim().Length == 0)
            {
                string strNew = Resources.LoadString(Resources.Type.eSystem, "strNew", "NEW");
                if (strNew == null)
                    strNew = "NEW";
                m_sFieldData = strNew;
            }
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001(ConnexionUISchema.controlFieldType2 field) : base(field)
        {
            m_sFieldTag = "001";
            m_bReadOnly = true;
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001(ConnexionUISchema.controlFieldType3 field) : base(field)
        {
            m_sFieldTag = "001";
            m_bReadOnly = true;
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001(ConnexionUISchema.controlFieldType4 field) : base(field)
        {
            m_sFieldTag = "001";
            m_bReadOnly = true;
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001(ConnexionUISchema.controlFieldType5 field)
            : base(field)
        {
            m_sFieldTag = "001";
            m_bReadOnly = true;
        }
        #endregion

        // all derived 001s should be able to give the veltarix number
        public abstract string GetVELTARIXNumber();

        /// <summary>
        /// Older name of GetVELTARIXNumber.
        /// </summary>
        public string GetOCLCNumber()
        {
            return GetVELTARIXNumber();
        }
    }

    public class Field001Auth : Field001
    {
        private const string AUTH_PREFIX = "oca";

        public Field001Auth(string data) : base(data)
        {
        }

        public Field001Auth(XmlNode node)
            : base(node)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Auth(ConnexionUISchema.controlFieldType field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Auth(ConnexionUISchema.controlFieldType1 field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Auth(ConnexionUISchema.controlFieldType2 field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Auth(ConnexionUISchema.controlFieldType3 field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Auth(ConnexionUISchema.controlFieldType4 field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Auth(ConnexionUISchema.controlFieldType5 field)
            : base(field)
        {
        }

        /// <summary>
        /// Strips the "oca" prefix for display; data without it is returned unchanged. Throws if
        /// the data is null.
        /// </summary>
        public override string GetVELTARIXNumber()
        {
            string s = m_sFieldData;
            // StartsWith is culture-sensitive and case-sensitive here, so "OCa" would not be
            // stripped.
            if (m_sFieldData.StartsWith(AUTH_PREFIX))
            {
                s = m_sFieldData.Substring(AUTH_PREFIX.Length);				//ignore OCa
            }
            return s;
        }

        // let derivative class set the text in the given record editor
        /// <summary>
        /// Sets the text of the given record editor.  The record editor is an APP field editor that is not dependant
        /// on the type of client.
        /// </summary>
        /// <param name="editor">The editor in which the field data will be displayed</param>
        /// <returns>Indication of success</returns>
        public override bool SetEditorText(TemplateEditor.RecordEditor editor)
        {
            bool bRetVal = false;

            if (editor != null)
            {
                //set the data, adjusted down to the veltarix number since we don't show OCa
                editor.SetFixedField(0, GetVELTARIXNumber());

                bRetVal = true;
            }
            return bRetVal;
        }

        // let derivative object fill own data from the given record editor
        /// <summary>
        /// Gets the text from the given record editor.  The record editor is an APP field editor that is not dependant
        /// on the type of client.
        /// </summary>
        /// <param name="editor">The editor from which the field data will be retrieved</param>
        /// <returns>Indication of success</returns>
        public override bool FillDataFromEditor(TemplateEditor.RecordEditor editor)
        {
            bool bRetVal = false;

            if (editor != null)
            {
                string s = editor.GetFixedField(0);
                if (s != null)
                {
                    if (s.Length == 0)
                        s = " ";				//NOTIS requires 001 to have some field data
                    string strNew = Resources.LoadString(Resources.Type.eSystem, "strNew", "NEW");
                    if (strNew == null)
                        strNew = "NEW";
                    // The "NEW" marker is stored bare so a new record is not given the prefix;
                    // anything else gets "oca" in front, e.g. "123" is stored as "oca123".
                    if (s == strNew)
                        m_sFieldData = s;		//don't add prefix if we are creating a new record
                    else
                        m_sFieldData = AUTH_PREFIX + s;				//make sure OCa is there
                    bRetVal = true;
                }
            }
            return bRetVal;
        }

        // clone this db object
        /// <summary>
        /// Returns a carbon copy of this object.
        /// </summary>
        /// <returns>Duplicate object.</returns>
        public override object Clone()
        {
            // Copy overwrites every base field after construction, so the clone matches this
            // object including flags and linking values.
            Field001Auth f = new Field001Auth(m_sFieldData);
            Copy(f);
            return f;
        }
    }

    public class Field001Bib : Field001
    {
        public Field001Bib(string data) : base(data)
        {
        }

        public Field001Bib(XmlNode node)
            : base(node)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Bib(ConnexionUISchema.controlFieldType field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Bib(ConnexionUISchema.controlFieldType1 field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Bib(ConnexionUISchema.controlFieldType2 field)
            : base(field)
        {
        }

        /// <summary>
        /// Constructor which calls base constructor.  Tag is really not an issue; it's just
        /// data that is important for 001.
        /// </summary>
        /// <param name="field">Pointer to database Field object</param>
        public Field001Bib(ConnexionUISchema.controlFieldType3 field)
            : base(field)
        {
        }

        public override string GetVELTARIXNumber()
        {
            return m_sFieldData;
        }

        // let derivative class set the text in the given record editor
        /// <summary>
        /// Sets the text of the given record editor.  The record editor is an APP field editor that is not dependant
        /// on the type of client.
        /// </summary>
        /// <param name="editor">The editor in which the field data will be displayed</param>
        /// <returns>Indication of success</returns>
        public override bool SetEditorText(TemplateEditor.RecordEditor editor)
        {
            bool bRetVal = false;

            if (editor != null)
            {
                //set the data, adjusted down to the veltarix number since we don't show OCoLC
                editor.SetFixedField(0, GetVELTARIXNumber());

                bRetVal = true;
            }
            return bRetVal;
        }

        // let derivative object fill own data from the given record editor
        /// <summary>
        /// Gets the text from the given record editor.  The record editor is an APP field editor that is not dependant
        /// on the type of client.
        /// </summary>
        /// <param name="editor">The editor from which the field data will be retrieved</param>
        /// <returns>Indication of success</returns>
        public override bool FillDataFromEditor(TemplateEditor.RecordEditor editor)
        {
            bool bRetVal = false;

            if (editor != null)
            {
                string s = editor.GetFixedField(0);
                if (s != null)
                {
                    // Bib 001 is stored as typed; the prefix is added only on export.
                    if (s.Length == 0)
                        s = " ";				//NOTIS requires 001 to have some field data
                    m_sFieldData = s;
                    bRetVal = true;
                }
            }
            return bRetVal;
        }

        // clone this db object
        /// <summary>
        /// Returns a carbon copy of this object.
        /// </summary>
        /// <returns>Duplicate object.</returns>
        public override object Clone()
        {
            Field001Bib f = new Field001Bib(m_sFieldData);
            Copy(f);
            return f;
        }

        public override string GetFieldDataForExport(bool bExportInUnicode)
        {
            // Export uses the prefixed number while the editor and stored data keep the bare
            // number.
            return CatRecordUtil.GetBibVELTARIXNumberWithPrefix(m_sFieldData) + "\u001E";
        }

    }
}
