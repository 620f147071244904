using System;
using System.Xml;

namespace CatRecordLib
{
    /// <summary>
    /// This is the base class for all Marc fields.  A field is defined as data that has a tag.
    /// </summary>
    public abstract class Field
    {
        #region Member Variables
        #region Protected Variables
        /// <summary>
        /// Tag of field, e.g. 100 or "001" or "100 10"
        /// </summary>
        protected string m_sFieldTag;
        /// <summary>
        /// Data of field, e.g. 021524755
        /// </summary>
        protected string m_sFieldData;
        /// <summary>
        /// Whether the field has been modified
        /// </summary>
        protected bool m_bModified;
        /// <summary>
        /// Whether the field has been created.  Only created fields can be deleted.
        /// </summary>
        protected bool m_bCreated;
        /// <summary>
        /// Whether the field in question should be displayed to the user.
        /// </summary>
        protected bool m_bDisplayable;
        /// <summary>
        /// Whether the field in question should be editable by the user.
        /// </summary>
        protected bool m_bReadOnly;

        /// <summary>
        /// The three status strings are "0" unmodified, "1" modified and "2" created; any reader of
        /// these codes must keep that mapping.
        /// </summary>
        internal const string FIELD_CREATED_STR = "2";
        internal const string FIELD_MODIFIED_STR = "1";
        internal const string FIELD_UNMODIFIED_STR = "0";
        /// <summary>
        /// The same codes as the first character of a field's editor text.
        /// </summary>
        internal const string MARKER_ADDED = FIELD_CREATED_STR;
        internal const string MARKER_MODIFIED = FIELD_MODIFIED_STR;
        internal const string MARKER_UNCHANGED = FIELD_UNMODIFIED_STR;
        /// <summary>
        /// Directory entries use a 4-digit length and a 5-digit start position after the tag, e.g.
        /// tag "245", length 37, position 120 give "245" + "0037" + "00120".
        /// </summary>
        internal const int EXPORT_FIELD_LENGTH_DIGITS = 4;
        internal const int EXPORT_POSITION_DIGITS = 5;

        /// <summary>
        /// For NOTIS clients, we need to retain the original order of the tags only for those tags that weren't modified
        /// (because when modified, record actions will put it at the end of the record automatically.)
        /// Once we figure out the new position which the tags originally existed at, we then put that value in this member variable,
        /// which is the "orderValue" of the field.
        /// This variable will be used even if the client is not NOTIS, just to guarantee the order of the variable fields.
        /// </summary>
        protected int m_nOrderValue;

        protected string m_sLinkingNumber;
        protected string m_sLinkingCharSet;
        /// <summary>
        /// A new field starts with linking tag "880", which Is880 treats as not directly mapped.
        /// </summary>
        protected string m_sLinkingTag = "880";
        #endregion
        #endregion

        /// <summary>
        /// Constructor with no arguments
        /// </summary>
        public Field() : this("","")
        {
        }

        /// <summary>
        /// Constructor with tag and data parameters
        /// </summary>
        /// <param name="tag">String tag of field</param>
        /// <param name="data">String data of field</param>
        public Field(string tag, string data)
        {
            // The parameterless constructor passes empty strings, so tag and data are never null
            // unless a caller passes null here.
            m_sFieldTag = tag;
            m_sFieldData = data;
            m_bModified = false;
            m_bDisplayable = true;
            m_bReadOnly = false;
        }

        #region Public Properties
        /// <summary>
        /// The tag of this field.  For VELTARIX records, this is a three digit number the first of which is between 1 and 8,
        /// or 001 for the system control field
        /// </summary>
        public string Tag
        {
            get { return (m_sFieldTag); }
            set { m_sFieldTag = value; }
        }

        /// <summary>
        /// Should only be used for field 001 and has no meaning when passed in for anyother field.
        /// </summary>
        public virtual string Data
        {
            get { return (m_sFieldData); }
            set { m_sFieldData = value; }
        }

        /// <summary>
        /// Whether this field has been modified from the original version sent down to the client
        /// </summary>
        public bool IsModified
        {
            get { return (m_bModified); }
            set { m_bModified = value; }
        }

        /// <summary>
        /// Whether this field was created, either by clicking the Create button in WP if the client is
        /// WP, or some other mechanism if the client is not WP.
        /// </summary>
        public bool IsCreated
        {
            get { return (m_bCreated); }
            set { m_bCreated = value; }
        }

        /// <summary>
        /// Whether this field should be displayed to the user.
        /// </summary>
        public bool IsDisplayable
        {
            get { return (m_bDisplayable); }
            set { m_bDisplayable = value; }
        }

        /// <summary>
        /// Whether this field is read only, which means that it cannot be modified by the user.
        /// </summary>
        public bool IsReadOnly
        {
            get { return (m_bReadOnly); }
            set { m_bReadOnly = value; }
        }

        /// <summary>
        /// The order value, as described in its declaration above
        /// </summary>
        public int OrderValue
        {
            get { return (m_nOrderValue); }
            set { m_nOrderValue = value; }
        }
        #endregion

        // derivative class should be able to clone itself
        /// <summary>
        /// Method to clone this entire object
        /// </summary>
        /// <returns>The object which should have all the data from this one in it</returns>
        public virtual object Clone()
        {
            // The base returns null, so only derived classes that override Clone give a usable
            // copy; callers must check for null.
            return null;  //base class does nothing in this regard
        }

        // copy this field to the passed in one
        /// <summary>
        /// Copies this object into "fd", which should be the same type of data as this object.
        /// </summary>
        /// <param name="fd">Field object to copy this one into</param>
        public virtual void Copy(Field fd)
        {
            // A null target is ignored. Linking values go through the property setters, so
            // LinkingNumber is padded again on the copy.
            if (fd != null)
            {
                fd.m_sFieldTag = m_sFieldTag;
                fd.m_sFieldData = m_sFieldData;
                fd.m_bReadOnly = m_bReadOnly;
                fd.m_bDisplayable = m_bDisplayable;
                fd.m_bCreated = m_bCreated;
                fd.m_bModified = m_bModified;
                fd.m_nOrderValue = m_nOrderValue;
                fd.LinkingTag = m_sLinkingTag;
                fd.LinkingNumber = m_sLinkingNumber;
                fd.LinkingCharSet = m_sLinkingCharSet;
            }
        }

        // trim all SSA positions if this is a Bib record
        /// <summary>
        /// If this is a varfield, trim any characters the client appended to the words supplied to SSA.
        /// </summary>
        public virtual void Trim()
        {
            return;
        }

        // Compile the string of Field's export data (processed)
        /// <summary>
        /// Compiles a string of exported data for this field.
        /// </summary>
        /// <param name="bUnicode">Whether to export the data in Unicode</param>
        /// <returns>The string version of data for exporting, including field delimiters</returns>
        public virtual string GetFieldDataForExport(bool bUnicode)
        {
            // Each field's export data ends with the 0x1E field terminator, which is counted in
            // the directory length.
            return m_sFieldData + "\u001E";
        }

        // Compile the strings of Field's export data (directory entry)
        /// <summary>
        /// Compiles the "directory entry" for this field.  The directory entry is basically the tag already passed in
        /// in this object, with a number that says how long the data is for the field, and then a number that indicates
        /// where the data begins for this field in the resulting export file.
        /// </summary>
        /// <param name="nPos">The position in the data string where this field starts, which will be updated with the next position where the data will begin.</param>
        /// <param name="bExportInUnicode">Whether we're going to export in Unicode or ALA.  This makes a difference because in Unicode,
        /// each character is equal to one byte, but in ALA, some characters correspond to up to four bytes in the resulting string/file.</param>
        /// <returns>Directory entry string, consumable by Connexion</returns>
        public virtual string GetDirectoryForExport(ref int nPos, bool bExportInUnicode)
        {
            // The length counts encoded output, not characters: in UTF-8 mode it is the count
            // reported by the conversion, in the other mode the converted string length.
            int nLen = 0;
            string strDir = null;
            try
            {
                // Built from GetFieldDataForExport so that derived overrides (prefixes, fill
                // padding) are measured exactly as they are exported.
                string strData = GetFieldDataForExport(bExportInUnicode);

                // Fill characters become vertical bars before measuring so the length matches the
                // exported bytes.
                strData = CatRecordUtil.ReplaceFillCharWithVBar(strData);

                int nUnicodeCount = 0;
                if (bExportInUnicode)
                    strData = UtilityLib.Utility.UnicodeToUTF8(strData, ref nUnicodeCount);					//convert UNICODE to UTF-8
                else
                    strData = UtilityLib.Utility.ExportUnicodeToALA(strData);

                //now figure out how long the exported data will be
                if (strData != null)
                    if (bExportInUnicode)
                        nLen = nUnicodeCount;
                    else
                        nLen = strData.Length;

                // Numbers wider than the digit count are formatted by AddLeadingZeroes as it sees
                // fit; entries keep a fixed width only while length stays under 10000 and position
                // under 100000.
                string strLen = CatRecordUtil.AddLeadingZeroes(nLen, EXPORT_FIELD_LENGTH_DIGITS);
                string strPos = CatRecordUtil.AddLeadingZeroes(nPos, EXPORT_POSITION_DIGITS);
                strDir = m_sFieldTag + strLen + strPos;
                // nPos advances by this field's length so the next call's entry starts where this
                // field's data ends, e.g. 120 + 37 gives 157.
                nPos += nLen;
            }
            catch (Exception)
            {
            }
            return (strDir);
        }

        /// <summary>
        /// Indicates whether this field is directly mapped to an 8xx field, e.g the given $6 value is not "880" for western scripts.  This
        /// function is important for determining whether this field was a direct reconstitution from an 8xx field when outputting to Unicode.
        /// </summary>
        public bool Is880()
        {
            bool bRetVal = false;
            // A null linking tag or the default "880" both count as not directly mapped.
            if (LinkingTag != null && LinkingTag != "880")
                bRetVal = true;
            return (bRetVal);
        }

        public virtual bool IsVarField
        {
            get { return false; }
        }

        public string LinkingTag
        {
            get { return m_sLinkingTag;  }
            set { m_sLinkingTag = value;  }
        }

        public string LinkingNumber
        {
            get { return m_sLinkingNumber; }
            set 
            {
                m_sLinkingNumber = value;

                //linking numbers must be two digits
                if (null != value)
                {
                    // A single digit becomes two, e.g. "5" becomes "05". Longer values are kept as
                    // they are.
                    m_sLinkingNumber = value.PadLeft(2, '0');

                    // "-1" keeps its length after padding and is treated as no linking number, so
                    // the field ends up unlinked.
                    if (m_sLinkingNumber == "-1")
                    {
                        m_sLinkingNumber = null;
                    }
                }
            }
        }

        //this is based on the ISO 2022 standard.  It will generally be a two char string
        public string LinkingCharSet
        {
            get { return m_sLinkingCharSet; }
            set { m_sLinkingCharSet = value; }
        }

        // derivative class should be able to copy data from Connexion to Editor
        public abstract string GetTextForEditor();

        //derivative class should be able to serialize itself to XML
        public abstract XmlNode CreateXmlNode(XmlDataDocument docRoot);
    }
}
