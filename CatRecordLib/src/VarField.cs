/*
 * Represents a variable-length record field as a tag, two indicator characters and an ordered list
 * of Subfield objects, and converts it between several representations. Constructors build the
 * subfield list from delimited editor text, from a saved XML element, or from one of several
 * generated webservice schema types. The matching CreateXmlNode, GetTextForEditor,
 * GetFieldDataForExport and GetVariableFieldType methods write it back out. The subfield list is
 * the working state: FormatFieldData rebuilds the flat m_sFieldData string from it each time
 * editor text or XML is produced, so edits made through the subfield methods appear in that string
 * only after such a call. Subfield 6 carries linking data, and SetLinkingInfo and AddSubfield6
 * copy its tag, number and character set into the inherited linking fields.
 */
using System;
using System.Collections;
using System.Xml;
using ConnexionUISchema;
using UtilityLib;

namespace CatRecordLib
{
    /// <summary>
    /// A variable field treats m_subfieldList as its real content. The inherited m_sFieldData
    /// string is a flat copy derived from it, and the inherited created, modified and linking
    /// fields are read and written throughout.
    /// </summary>
    public class VarField : Field
    {
        /// <summary>
        /// Indicator characters. The string and XML constructors default them to a blank. The
        /// webservice constructors leave them at the null character when the source has none. They
        /// are written out as attributes, schema fields or the first two export characters.
        /// </summary>
        protected char  m_chIndicator1;
        protected char  m_chIndicator2;
        /// <summary>
        /// Chooses the Concept element over Authority for linked subfields when writing
        /// variableFieldType or variableFieldType1. The first two webservice constructors set it
        /// when any item has a Concept link.
        /// </summary>
        protected bool  m_bDeweyLink        = false;
        /// <summary>
        /// Subfields in record order. It stays null when the XML or webservice constructors get no
        /// usable source, which is why SubfieldCount returns -1 and IsEmpty returns true in that
        /// case.
        /// </summary>
        protected ArrayList m_subfieldList  = null;
        /// <summary>
        /// Separator written before each subfield code by GetFieldDataForExport: code 0x1F, the
        /// ASCII unit separator used between subfields in exported MARC data.
        /// </summary>
        internal const char EXPORT_SUBFIELD_DELIMITER = '\x01f';
        internal string m_sLanguageCode     = null;
        /// <summary>
        /// Subfield delimiter of the editor text, taken from the record editor when the type is
        /// initialized. The string constructor splits on it, and FormatFieldData and the XML
        /// constructor write it.
        /// </summary>
        internal static char SUBFIELD_DELIMITER = TemplateEditor.RecordEditor.g_ucSubfieldDelimiter;

        /// <summary>
        /// Prefix of subfield element names. XML child elements are named s plus the code. The same
        /// prefix builds the choice names passed to the NameToItemsChoiceType converters.
        /// </summary>
        private const char  SUBFIELD_TAG_START_CHAR    = 's';
        /// <summary>
        /// Code assumed for text that does not open with a delimiter, and for schema items whose
        /// element name gives no code. FormatFieldData and the XML constructor also leave the
        /// delimiter off in front of it.
        /// </summary>
        internal const char DEFAULT_SUBFIELD_CODE       = 'a';
        /// <summary>
        /// Attribute names on the saved XML element, for indicator 1, indicator 2 and the created
        /// or modified state.
        /// </summary>
        protected const string I1_TAG                   = "i1";
        protected const string I2_TAG                   = "i2";
        protected const string IM_TAG                   = "im";
        /// <summary>
        /// Values of the im attribute and of the leading digit of editor text: 0 unchanged, 1
        /// modified, 2 created. Created wins when both flags are set.
        /// </summary>
        protected const string MOD_NO                      = "0";
        protected const string MOD_YES                     = "1";
        protected const string MOD_CREATED                 = "2";
        /// <summary>
        /// Child element names inside each subfield element. The text of d is the subfield data,
        /// and the text of link, when present, becomes Subfield.Link.
        /// </summary>
        protected const string SUBFIELD_DATA_TAG        = "d";
        protected const string SUBFIELD_LINK_TAG        = "link";

        /// <summary>
        /// Expected length of a saved field element name: one leading letter plus the
        /// three-character tag, as in v245.
        /// </summary>
        protected const int VAR_FIELD_TAG_LENGTH        = 4;
        /// <summary>
        /// The 0 and 1 strings written to and read from the ex and ed members of the webservice
        /// types. In the code shown they carry the created (ex) and modified (ed) states.
        /// </summary>
        protected const string FIELD_NO_DEWEY_LINK_STR  = "0";
        protected const string FIELD_DEWEY_LINK_STR     = "1";
        /// <summary>
        /// Set only by the string constructor. It is set when the first subfield loses a trailing
        /// blank (which requires a later subfield to follow) and that subfield's second character
        /// is not a blank.
        /// </summary>
        protected bool      m_bTrailingBlankStripped    = false;


        /// <summary>
        /// Builds an empty field with an empty tag, blank indicators and an empty, non-null
        /// subfield list.
        /// </summary>
        public VarField() : this("","")
        {
        }

        /// <summary>
        /// Parses delimited text with blank indicators and no Dewey link.
        /// </summary>
        public VarField(string sTag, string sData) : this(sTag, sData, ' ', ' ', false)
        {
        }

        /// <summary>
        /// Splits delimited editor text into subfields. Writing the delimiter as $, the text "Title
        /// $b sub" first gains a leading "$a ", is split into "", "a Title " and "b sub", and
        /// yields subfield a "Title" and subfield b "sub". A subfield may also hold a tab-bracketed
        /// segment with link and Dewey host data, in the layout FormatFieldData writes, which this
        /// constructor takes apart again.
        /// </summary>
        public VarField(string sTag, string sData, char ch1, char ch2, bool bDeweyLink) : base(sTag, sData)
        {
            m_bDeweyLink    = bDeweyLink;

            // Only the plain space counts as a trimmable blank here; tabs do not.
            char [] delimiterArray      = { SUBFIELD_DELIMITER };
            char [] trimChars           = { ' ' };

            m_chIndicator1 = ch1;
            m_chIndicator2 = ch2;

            // The list is created before any input check, so this constructor always leaves a
            // non-null list.
            m_subfieldList = new ArrayList();

            string sTemp = null;

            // the trimStart deals with the case of a data string that begins with a blank 
            // followed by the subfield delimiter
            if (sData!=null)
                sTemp  = sData.TrimStart(trimChars);

            // Null, empty or all-blank text produces a field with no subfields.
            if (sTemp!=null && sTemp.Length > 0)
            {
                // some local data that doesn't follow AACR2 does not begin with a $ for subfield a
                // catch it and pretend that it does
                if (sTemp[0] != SUBFIELD_DELIMITER)
                {
                    // Prefixing the delimiter, the default code and a blank turns untagged text
                    // into an ordinary subfield a, so the loop below handles a single format.
                    sTemp   = String.Concat(SUBFIELD_DELIMITER, DEFAULT_SUBFIELD_CODE, " ",sTemp);
                }

                // Because sTemp now starts with the delimiter, the first piece of the split is
                // always empty and is dropped by the length test below.
                string [] fieldSplitArray = sTemp.Split(delimiterArray);

                if (fieldSplitArray != null)
                {
                    int nSplitCount = fieldSplitArray.Length;

                    for (int sfCount=0;sfCount<nSplitCount;sfCount++)
                    {
                        string sSubfield   = fieldSplitArray[sfCount];
                        string sLinkID     = null;
                        bool bTrailingBlank = true;

                        // A one-character piece is a code with no data, as from a trailing "$b",
                        // and produces no subfield.
                        if (sSubfield != null && sSubfield.Length > 1)
                        {
                            // bTrailingBlank becomes false for pieces of the form code, blank,
                            // data, blank, such as "a Title ". It only feeds
                            // m_bTrailingBlankStripped.
                            if (sSubfield.Substring(1, 1) == " " && sSubfield.EndsWith(" "))
                                bTrailingBlank = false;

                            // data will be split with trailing blanks
                            // for all subfields except the last one
                            if (sfCount < (nSplitCount-1))
                            {
                                // Every piece except the last ends with the blank that came before
                                // the next delimiter. One such blank is removed, so "a Title "
                                // becomes "a Title". The last piece keeps all of its trailing
                                // blanks.
                                if (System.Array.IndexOf(trimChars, sSubfield[sSubfield.Length-1]) > -1)
                                {
                                    sSubfield   = sSubfield.Substring(0,sSubfield.Length-1);
                                    // Piece 1 is always the first real subfield, so only that
                                    // subfield can set m_bTrailingBlankStripped.
                                    if (sfCount == 1)
                                    {
                                        if( bTrailingBlank == true )
                                           m_bTrailingBlankStripped = true;
                                    }
                                }
                            }

                            // The first character is the subfield code and the rest is its data,
                            // so "b sub" gives code b and " sub". The single leading blank is
                            // dropped next.
                            char    chCode          = sSubfield[0];
                            string  sSubfieldData   = sSubfield.Substring(1);

                            // take a leading blank out right away
                            if (sSubfieldData != null && sSubfieldData.Length > 0 && System.Array.IndexOf(trimChars, sSubfieldData[0]) > -1)
                            {
                                sSubfieldData   = sSubfieldData.Substring(1);
                            }

                            string  sAdlibXref      = null;
                            // An optional segment between two tabs holds link text. For data
                            // "\tREF~!HOST!~\tText", the segment is "REF~!HOST!~": HOST becomes
                            // the Dewey host data, REF the cross-reference, and Text the subfield
                            // data.
                            int     nNextTabIndex   = sSubfieldData.IndexOf('\t');

                            if (nNextTabIndex > -1)
                            {
                                int nNextNextTabIndex = sSubfieldData.IndexOf('\t',nNextTabIndex+1);

                                if (nNextNextTabIndex > -1)
                                {
                                    // Text strictly between the first and second tab.
                                    string sTempTabData = sSubfieldData.Substring(nNextTabIndex+1,(nNextNextTabIndex-nNextTabIndex-1));

                                    // check for the link data
                                    int nLinkStart  = sTempTabData.IndexOf("~!");
                                    if (nLinkStart != -1)
                                    {
                                        // The ~! and !~ markers bracket the Dewey host data, and
                                        // both must be present. With "REF~!HOST!~", nLinkStart is
                                        // 3 and nLinkEnd is 9, so Substring(5, 4) gives HOST and
                                        // Remove(3, 8) leaves REF.
                                        int nLinkEnd    = sTempTabData.IndexOf("!~",nLinkStart+2);
                                        if (nLinkEnd > -1)
                                        {
                                            sLinkID           = sTempTabData.Substring(nLinkStart+2,(nLinkEnd-nLinkStart-2));
                                            sTempTabData      = sTempTabData.Remove(nLinkStart,(nLinkEnd+2-nLinkStart));
                                        }
                                    }

                                    // must check for trailing and following tabs
                                    sSubfieldData   = sSubfieldData.Substring(nNextNextTabIndex+1);

                                    // A segment that is empty or only blanks once the host data is
                                    // removed gives no cross-reference.
                                    if (sTempTabData != null && sTempTabData.Trim(trimChars).Length > 0)
                                    {
                                        sAdlibXref  = sTempTabData;
                                    }
                                }
                                else
                                {
                                    // With only one tab, whatever stands before it is discarded
                                    // and the rest is kept as data.
                                    sSubfieldData = sSubfieldData.Substring(nNextTabIndex+1);
                                }
                            }

                            // need to strip blanks off the front and the end of 007 data
                            if (sTag == "007")
                            {
                                // Field 007 data loses all surrounding whitespace, not just
                                // blanks, because Trim() is called with no arguments.
                                sSubfieldData = sSubfieldData.Trim();
                            }

                            // Each piece of two or more characters yields exactly one subfield,
                            // carrying the constructor's Dewey flag.
                            Subfield sfTemp  = new Subfield(chCode, sSubfieldData, sAdlibXref,bDeweyLink);

                            if (sLinkID != null)
                            {
                                sfTemp.DeweyHostData = sLinkID;
                            }

                            m_subfieldList.Add(sfTemp);

                            // A subfield 6 here also sets the field's linking tag, number and
                            // character set.
                            SetLinkingInfo(sfTemp);
                        }
                    }
                }
            }
        }

        // used to load from file
        public VarField(XmlNode node)
        {
            // These start empty, so a null node or a badly sized name leaves an empty tag and
            // data, null indicators and a null subfield list.
            m_sFieldData    = "";
            m_sFieldTag     = "";

            // Only element names of exactly four characters are read. The first character is
            // skipped without a check, so v245 yields tag 245.
            if (node != null && node.Name.Length == VAR_FIELD_TAG_LENGTH)
            {
                m_sFieldTag = node.Name.Substring(1);

                char [] tagChars    = m_sFieldTag.ToCharArray();

                // Each non-digit tag character becomes ∎, which CreateXmlNode turns into x when
                // saving, so a saved vxxx reloads as ∎∎∎.
                for (int cCount=0;cCount<VAR_FIELD_TAG_LENGTH-1;++cCount)
                {
                    if (tagChars[cCount] < '0' || tagChars[cCount] > '9')
                    {
                        tagChars[cCount]    = '∎';
                    }
                }

                m_sFieldTag = new string(tagChars);

                // the attributes
                XmlAttributeCollection attribCollection     = node.Attributes;
                XmlAttribute attrib                         = attribCollection[IM_TAG];

                // An im value other than 0, 1 or 2 leaves the inherited created and modified flags
                // unchanged.
                if (attrib != null  && attrib.Value.Length > 0)
                {
                    switch (attrib.Value)
                    {
                        // Created also sets modified, consistent with GetTextForEditor and
                        // CreateXmlNode testing created first.
                        case MOD_CREATED:
                            m_bCreated = true;
                            m_bModified = true;
                            break;
                        case MOD_YES:
                            m_bCreated      = false;
                            m_bModified     = true;
                            break;

                        case MOD_NO:
                            m_bCreated      = false;
                            m_bModified     = false;
                            break;

                        default:
                            break;
                    }
                }

                attrib  = attribCollection[I1_TAG];

                // Only the first character of an indicator attribute is used. A missing or empty
                // attribute means a blank.
                if (attrib != null  && attrib.Value.Length > 0)
                {
                    m_chIndicator1  = (char) attrib.Value[0];
                }
                else
                {
                    m_chIndicator1  = ' ';
                }

                attrib  = attribCollection[I2_TAG];

                if (attrib != null  && attrib.Value.Length > 0)
                {
                    m_chIndicator2  = (char) attrib.Value[0];
                }
                else
                {
                    m_chIndicator2  = ' ';
                }

                // now, the subfields
                m_subfieldList     = new ArrayList();

                // Only children whose names start with s and have a second character are
                // subfields, and that second character is the code, so sb gives code b. Any other
                // child is ignored.
                foreach (XmlNode childNode in node.ChildNodes)
                {
                    // the 's' prefix is a kluge for the XML spec that doesn't like tags to start with numbers
                    if (childNode != null && childNode.Name.Length > 1 && childNode.Name[0] == SUBFIELD_TAG_START_CHAR)
                    {
                        // get inner text
                        XmlElement childElement = childNode[SUBFIELD_DATA_TAG];

                        // A subfield element without a d child is skipped entirely, including any
                        // link it has.
                        if (childElement != null)
                        {
                            Subfield sf = new Subfield(childNode.Name[1], childElement.InnerText);

                            if (childNode[SUBFIELD_LINK_TAG] != null)
                            {
                                XmlElement linkElement  = childNode[SUBFIELD_LINK_TAG];
                                // Link text comes from the optional link child. Dewey host data is
                                // not written by CreateXmlNode and is not read back here.
                                sf.Link                 = linkElement.InnerText;
                            }
                            m_subfieldList.Add(sf);

                            SetLinkingInfo (sf);

                            // m_sFieldData is rebuilt alongside the list. Every subfield other
                            // than a gets delimiter, code and blank before its data, and each data
                            // ends with a blank. With sa "Title" and sb "sub" the text becomes
                            // "Title $b sub ". Unlike FormatFieldData, a later subfield a also
                            // gets no delimiter here.
                            if (sf.Code != DEFAULT_SUBFIELD_CODE)
                            {
                                // only want the subfield code delimiter for subfields other than a
                                // for now just adding a trailing blank to the field data
                                m_sFieldData   = String.Concat(m_sFieldData,SUBFIELD_DELIMITER,sf.Code," ");
                            }

                            m_sFieldData   += sf.Data + " ";
                        }
                    }
                }

                // Removes the one separator blank left after the last subfield's data.
                if (m_sFieldData.Length > 0 && m_sFieldData[m_sFieldData.Length-1] == ' ')
                {
                    m_sFieldData	= m_sFieldData.Substring(0,m_sFieldData.Length-1);
                }
            }
        }

        // For RM webservice communication
        public VarField(variableFieldType field, string sFieldTag)
        {
            // The tag comes from the caller. Indicators keep the null character when the schema
            // supplies none, because these constructors do not default them to a blank.
            m_sFieldTag    = sFieldTag;

            // Each indicator takes the first character of its string, passed through
            // ReplaceVBarWithFillChar.
            if (field != null && field.i1 != null && field.i1.Length > 0)
            {
                m_chIndicator1  = CatRecordUtil.ReplaceVBarWithFillChar(field.i1[0]);
            }

            if (field != null && field.i2 != null && field.i2.Length > 0)
            {
                m_chIndicator2  = CatRecordUtil.ReplaceVBarWithFillChar(field.i2[0]);
            }

            // An ed of 1 or True marks the field modified, and an ex of 1 or True marks it
            // created. Any other value leaves the inherited flags unchanged. GetVariableFieldType
            // writes them back as 0 or 1.
            if (field != null && field.ed != null && field.ed.Length > 0)
            {
                if (field.ed == FIELD_DEWEY_LINK_STR || field.ed == "True")
                {
                    m_bModified    = true;
                }
            }

            if (field != null && field.ex != null && field.ex.Length > 0)
            {
                if (field.ex == FIELD_DEWEY_LINK_STR || field.ex == "True")
                {
                    m_bCreated    = true;
                }
            }

            if (field != null && field.Items != null)
            {
                // First pass: the loop stops at the first item with a Concept link and sets
                // m_bDeweyLink. Every subfield built in the second pass gets that flag, including
                // subfields before the linked item.
                bool    bIsDeweyLinkField   = true;

                // Find out if this field has Dewey Link data, if so we need it for each Subfield
                m_bDeweyLink = false;
                for (int i=0;i<field.Items.Length && bIsDeweyLinkField;i++)
                {
                    subfieldFieldType item  = field.Items[i];

                    if (item != null && item.Concept != null && item.Concept.Link != null)
                    {
                        m_bDeweyLink   = true;
                        bIsDeweyLinkField   = false;
                    }
                }

                m_subfieldList     = new ArrayList();

                // Second pass: one subfield per item, in order. A null item still adds a subfield
                // a built from null data.
                for (int sfCount=0;sfCount<field.Items.Length;sfCount++)
                {
                    subfieldFieldType item  = field.Items[sfCount];

                    string sLinkID      = null;
                    string sData        = null;
                    char chSubfield     = 'a';
                    string sDeweyHostData = null;

                    if (item != null)
                    {
                        // DataBuffer could exist but contain no data
                        sData      = item.d;

                        // the subfield code is the second character of the element name, 'a' if there is none
                        if (field.ItemsElementName[sfCount].ToString().Length > 1)
                        {
                            // Element names follow the s-plus-code pattern, so sa gives a.
                            // ItemsElementName is read at the same index, so it needs an entry for
                            // every item.
                            chSubfield  = (field.ItemsElementName[sfCount].ToString()[1]);
                        }

                        // Authority is checked first, and its link value becomes the link text.
                        // Only when there is no Authority does a Concept link apply: the Concept
                        // text becomes the link text and the link value becomes the Dewey host
                        // data, matching how GetVariableFieldType writes them.
                        AuthorityType authority = item.Authority;

                        if( authority != null )
                        {
                            LinkFieldType  linkField    = authority.Link;

                            if (linkField != null)
                            {
                                sLinkID     = linkField.Value;
                            }
                        }
                        else if( item.Concept != null )
                        {
                            LinkFieldType  linkField    = item.Concept.Link;

                            if (linkField != null)
                            {
                                sLinkID         = item.Concept.Text;
                                sDeweyHostData  = linkField.Value;
                            }
                        }
                    }

                    // ReplaceVBarWithFillChar is applied to data and link text alike. sLinkID goes
                    // into the Subfield's third argument, the same slot the string constructor
                    // fills with the cross-reference.
                    Subfield sfTemp  = new Subfield(chSubfield, CatRecordUtil.ReplaceVBarWithFillChar(sData), CatRecordUtil.ReplaceVBarWithFillChar(sLinkID), m_bDeweyLink);

                    if (sDeweyHostData != null)
                    {
                        sfTemp.DeweyHostData = sDeweyHostData;
                    }

                    m_subfieldList.Add(sfTemp);

                    SetLinkingInfo (sfTemp);
                }
            }
        }

        /// <summary>
        /// Uses the same flags and the same two-pass Dewey scan as the variableFieldType
        /// constructor, with two differences. Null items add no subfield. A Concept link's value
        /// replaces the subfield data rather than becoming host data, matching
        /// GetVariableFieldType1, which writes the data out as that link value.
        /// </summary>
        public VarField(ConnexionUISchema.variableFieldType1 field, string sFieldTag)
        {
            m_sFieldTag    = sFieldTag;

            if (field != null)
            {
                if (field.i1 != null && field.i1.Length > 0)
                {
                    m_chIndicator1  = CatRecordUtil.ReplaceVBarWithFillChar(field.i1[0]);
                }

                if (field.i2 != null && field.i2.Length > 0)
                {
                    m_chIndicator2  = CatRecordUtil.ReplaceVBarWithFillChar(field.i2[0]);
                }

                if (field.ed != null && field.ed.Length > 0)
                {
                    if (field.ed == FIELD_DEWEY_LINK_STR || field.ed == "True")
                    {
                        m_bModified = true;
                    }
                }

                if (field.ex != null && field.ex.Length > 0)
                {
                    if (field.ex == FIELD_DEWEY_LINK_STR || field.ex == "True")
                    {
                        m_bCreated    = true;
                    }
                }

                // With no Items the subfield list stays null.
                if (field.Items != null)
                {
                    bool    bIsDeweyLinkField   = true;

                    // Find out if this field has Dewey Link data, if so we need it for each Subfield
                    m_bDeweyLink = false;
                    for (int i=0;i<field.Items.Length && bIsDeweyLinkField;i++)
                    {
                        subfieldFieldType1 item  = field.Items[i];

                        if (item != null && item.Concept != null && item.Concept.Link != null)
                        {
                            m_bDeweyLink   = true;
                            bIsDeweyLinkField   = false;
                        }
                    }

                    m_subfieldList     = new ArrayList();

                    for (int sfCount=0;sfCount<field.Items.Length;sfCount++)
                    {
                        subfieldFieldType1 item  = field.Items[sfCount];

                        string sLinkID      = null;
                        string sData        = null;
                        char chSubfield     = 'a';

                        if (item != null)
                        {
                            // DataBuffer could exist but contain no data
                            sData      = item.d;

                            // the subfield code is the second character of the element name, 'a' if there is none
                            if (field.ItemsElementName[sfCount].ToString().Length > 1)
                            {
                                chSubfield  = (field.ItemsElementName[sfCount].ToString()[1]);
                            }

                            AuthorityType1 authority = item.Authority;

                            if( authority != null )
                            {
                                LinkFieldType1  linkField    = authority.Link;

                                if (linkField != null)
                                {
                                    sLinkID     = linkField.Value;
                                }
                            }
                            else if( item.Concept != null )
                            {
                                LinkFieldType1  linkField    = item.Concept.Link;

                                if (linkField != null)
                                {
                                    sLinkID         = item.Concept.Text;
                                    sData           = linkField.Value;
                                }
                            }

                            Subfield sfTemp  = new Subfield(chSubfield, CatRecordUtil.ReplaceVBarWithFillChar(sData), CatRecordUtil.ReplaceVBarWithFillChar(sLinkID),m_bDeweyLink);

                            m_subfieldList.Add(sfTemp);

                            SetLinkingInfo (sfTemp);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Reads only the indicators and plain subfield data. No created or modified flags, links
        /// or Dewey data are taken, and every item must be non-null because its d is read directly.
        /// </summary>
        public VarField(variableFieldType2 field, string sFieldTag)
        {
            m_sFieldTag    = sFieldTag;

            if (field != null && field.i1 != null && field.i1.Length > 0)
            {
                m_chIndicator1  = CatRecordUtil.ReplaceVBarWithFillChar(field.i1[0]);
            }

            if (field != null && field.i2 != null && field.i2.Length > 0)
            {
                m_chIndicator2  = CatRecordUtil.ReplaceVBarWithFillChar(field.i2[0]);
            }

            if (field != null && field.Items != null)
            {
                m_subfieldList     = new ArrayList();

                for (int sfCount=0;sfCount<field.Items.Length;sfCount++)
                {
                    subfieldFieldType2 item  = field.Items[sfCount];

                    // DataBuffer could exist but contain no data
                    char chSubfield     = 'a';

                    // the subfield code is the second character of the element name, 'a' if there is none
                    if (field.ItemsElementName[sfCount].ToString().Length > 1)
                    {
                        chSubfield  = (field.ItemsElementName[sfCount].ToString()[1]);
                    }

                    Subfield sfTemp  = new Subfield(chSubfield, CatRecordUtil.ReplaceVBarWithFillChar(field.Items[sfCount].d));

                    m_subfieldList.Add(sfTemp);

                    SetLinkingInfo (sfTemp);
                }
            }
        }

        /// <summary>
        /// Same as the variableFieldType2 constructor, for variableFieldType3. Every item must be
        /// non-null.
        /// </summary>
        public VarField(variableFieldType3 field, string sFieldTag)
        {
            m_sFieldTag    = sFieldTag;

            if (field != null && field.i1 != null && field.i1.Length > 0)
            {
                m_chIndicator1  = CatRecordUtil.ReplaceVBarWithFillChar(field.i1[0]);
            }

            if (field != null && field.i2 != null && field.i2.Length > 0)
            {
                m_chIndicator2  = CatRecordUtil.ReplaceVBarWithFillChar(field.i2[0]);
            }

            if (field != null && field.Items != null)
            {
                m_subfieldList     = new ArrayList();

                for (int sfCount=0;sfCount<field.Items.Length;sfCount++)
                {
                    subfieldFieldType3 item  = field.Items[sfCount];

                    // DataBuffer could exist but contain no data
                    char chSubfield     = 'a';

                    // the subfield code is the second character of the element name, 'a' if there is none
                    if (field.ItemsElementName[sfCount].ToString().Length > 1)
                    {
                        chSubfield  = (field.ItemsElementName[sfCount].ToString()[1]);
                    }

                    Subfield sfTemp  = new Subfield(chSubfield, CatRecordUtil.ReplaceVBarWithFillChar(field.Items[sfCount].d));

                    m_subfieldList.Add(sfTemp);

                    SetLinkingInfo (sfTemp);
                }
            }
        }

        /// <summary>
        /// Same as the variableFieldType2 constructor, except that subfield codes come from
        /// numbered choice names.
        /// </summary>
        public VarField(variableFieldType4 field, string sFieldTag)
        {
            m_sFieldTag    = sFieldTag;

            if (field != null && field.i1 != null && field.i1.Length > 0)
            {
                m_chIndicator1  = CatRecordUtil.ReplaceVBarWithFillChar(field.i1[0]);
            }

            if (field != null && field.i2 != null && field.i2.Length > 0)
            {
                m_chIndicator2  = CatRecordUtil.ReplaceVBarWithFillChar(field.i2[0]);
            }

            if (field != null && field.Items != null)
            {
                m_subfieldList     = new ArrayList();

                for (int sfCount=0;sfCount<field.Items.Length;sfCount++)
                {
                    subfieldFieldType4 item  = field.Items[sfCount];

                    // DataBuffer could exist but contain no data
                    char chSubfield     = 'a';

                    // The choice names of this schema are cbf1ChoiceN, N counting the codes 0-9
                    // and then a-z (as NameToItemsChoiceType11 maps them); 'a' if there is none
                    string sChoice = field.ItemsElementName[sfCount].ToString();
                    // The number after the ten-character prefix cbf1Choice indexes the code
                    // string, so cbf1Choice12 gives 12 and thus code c. A name without the prefix
                    // keeps code a. A non-numeric suffix makes Int32.Parse throw, and a number
                    // above 35 falls outside the string.
                    if (sChoice.StartsWith("cbf1Choice"))
                    {
                        chSubfield  = "0123456789abcdefghijklmnopqrstuvwxyz"[Int32.Parse(sChoice.Substring(10))];
                    }

                    Subfield sfTemp  = new Subfield(chSubfield, CatRecordUtil.ReplaceVBarWithFillChar(field.Items[sfCount].d));

                    m_subfieldList.Add(sfTemp);

                    SetLinkingInfo (sfTemp);
                }
            }
        }

        /// <summary>
        /// Same as the variableFieldType2 constructor, for variableFieldType5.
        /// </summary>
        public VarField(variableFieldType5 field, string sFieldTag)
        {
            m_sFieldTag    = sFieldTag;

            if (field != null && field.i1 != null && field.i1.Length > 0)
            {
                m_chIndicator1  = CatRecordUtil.ReplaceVBarWithFillChar(field.i1[0]);
            }

            if (field != null && field.i2 != null && field.i2.Length > 0)
            {
                m_chIndicator2  = CatRecordUtil.ReplaceVBarWithFillChar(field.i2[0]);
            }

            if (field != null && field.Items != null)
            {
                m_subfieldList     = new ArrayList();

                for (int sfCount=0;sfCount<field.Items.Length;sfCount++)
                {
                    subfieldFieldType5 item  = field.Items[sfCount];

                    // DataBuffer could exist but contain no data
                    char chSubfield     = 'a';

                    // the subfield code is the second character of the element name, 'a' if there is none
                    if (field.ItemsElementName[sfCount].ToString().Length > 1)
                    {
                        chSubfield  = (field.ItemsElementName[sfCount].ToString()[1]);
                    }

                    Subfield sfTemp  = new Subfield(chSubfield, CatRecordUtil.ReplaceVBarWithFillChar(field.Items[sfCount].d));

                    m_subfieldList.Add(sfTemp);

                    SetLinkingInfo (sfTemp);
                }
            }
        }

        /// <summary>
        /// Builds one editor line: the state digit, the tag, both indicators and the formatted
        /// data. A created field with tag 245, indicators 1 and 0 and data Title gives
        /// "224510Title". As a side effect, m_sFieldData is refreshed.
        /// </summary>
        public override string GetTextForEditor()
        {
            // a single digit code denotes modified/created at the front
            string sFullData    = MOD_NO;

            // Created takes precedence over modified. Neither flag leaves 0.
            if (m_bCreated)
            {
                sFullData   = MOD_CREATED;
            }
            else if(m_bModified)
            {
                sFullData   = MOD_YES;
            }

            // Format the field data so that it incorporates the subfield info as it existed before we supplied APIs to allow
            // access to the subfield data individually
            FormatFieldData();

            // FormatFieldData has just rewritten m_sFieldData from the subfields, leaving out
            // subfield 6.
            string sTag = m_sFieldTag;

            // 880 fields always start with their alternate tag
            if( m_sFieldTag == "880" )
            {
                // An 880 shows the tag named in its subfield 6. Without that subfield it stays
                // 880.
                Subfield sf = GetSubfield( '6' );
                if( sf != null )
                    sTag = sf.LinkingTag;
            }

            sFullData   = String.Concat(sFullData,sTag,
                m_chIndicator1,m_chIndicator2,m_sFieldData);

            return sFullData;
        }

        /// <summary>
        /// Direct access to the stored indicator; the setter does no check on the value.
        /// </summary>
        public char Indicator1
        {
            get
            {
                return m_chIndicator1;
            }

            set
            {
                m_chIndicator1 = value;
            }
        }

        public char Indicator2
        {
            get
            {
                return m_chIndicator2;
            }

            set
            {
                m_chIndicator2 = value;
            }
        }



        // rudimentary support for repeating subfields
        public Subfield GetSubfieldByIndex(int index)
        {
            // The position counts every entry, whatever its code. An index outside the list, or a
            // null list, gives null.
            Subfield sf  = null;

            if (m_subfieldList != null && index >= 0 && index < m_subfieldList.Count)
            {
                sf                  = (Subfield) m_subfieldList[index];
            }

            return sf;
        }

        /// <summary>
        /// Linear search in list order. Returns null when no subfield has the code or the list is
        /// null.
        /// </summary>
        public Subfield GetSubfield(char chCode)
        {
            Subfield sf  = null;

            if (m_subfieldList != null)
            {
                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    Subfield sfTemp     = (Subfield) m_subfieldList[sfIndex];

                    if (sfTemp != null && sfTemp.Code == chCode)
                    {
                        // only the first subfield with the code will be returned 
                        // by this getting function
                        sf  = sfTemp;
                        break;
                    }
                }
            }

            return sf;
        }

        /// <summary>
        /// Collects every subfield with the code, in list order. Returns null rather than an empty
        /// array when there are none, so callers must check for null before reading Length.
        /// </summary>
        public Subfield[] GetAllSubfields(char chCode)
        {
            Subfield[] arySubfields = null;

            ArrayList subfieldList  = new ArrayList();

            if (m_subfieldList != null)
            {
                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    Subfield sfTemp     = (Subfield) m_subfieldList[sfIndex];

                    if (sfTemp != null && sfTemp.Code == chCode)
                    {
                        subfieldList.Add(sfTemp);
                    }
                }
            }

            if (subfieldList.Count > 0)
            {
                int nCount          = subfieldList.Count;
                arySubfields      = new Subfield[nCount];

                for (int sfIndex=0;sfIndex<nCount;sfIndex++)
                {
                    arySubfields[sfIndex] = (Subfield) subfieldList[sfIndex];
                }
            }

            return arySubfields;
        }

        /// <summary>
        /// nIndex counts only subfields with the given code, starting from zero. With codes a, b,
        /// a, a, GetSubfield('a', 2) returns the entry at list position 3. A negative or too-large
        /// nIndex gives null.
        /// </summary>
        public Subfield GetSubfield(char chCode, int nIndex)
        {
            Subfield sf = null;

            int nSfCount = -1;

            if (m_subfieldList != null)
            {
                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    Subfield sfTemp     = (Subfield) m_subfieldList[sfIndex];

                    if (sfTemp != null && sfTemp.Code == chCode)
                    {
                        nSfCount++;
                        if (nSfCount == nIndex)
                        {
                            sf          = sfTemp;
                            break;
                        }
                    }
                }
            }

            return sf;
        }

        /// <summary>
        /// Counts matching non-null subfields. Gives 0 for a null list.
        /// </summary>
        public int GetSubfieldCount(char chCode)
        {
            int nSubfieldCount = 0;

            if (m_subfieldList != null)
            {
                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    Subfield sfTemp     = (Subfield) m_subfieldList[sfIndex];

                    if (sfTemp != null && sfTemp.Code == chCode)
                    {
                        nSubfieldCount++;
                    }
                }
            }

            return nSubfieldCount;
        }

        /// <summary>
        /// Total number of entries, null entries included. -1 rather than 0 signals that the list
        /// was never created.
        /// </summary>
        public int SubfieldCount
        {
            get
            {
                int nCount = -1;
                if( m_subfieldList != null )
                    nCount = m_subfieldList.Count;
                return nCount;
            }
        }

        /// <summary>
        /// Rebuilds m_sFieldData from the subfields, skipping code 6. Each subfield adds delimiter,
        /// code and blank, except a first written subfield a, which gets no prefix. Link text goes
        /// between tabs, with ~!host!~ added when Dewey host data exists. Data ends with a blank,
        /// and the final blank is removed. Subfields 6 "245-01", a "Title" and b "sub" give "Title
        /// $b sub", with $ as the delimiter.
        /// </summary>
        internal virtual void FormatFieldData()
        {
            bool    bIsFirstSubfield    = true;
            // Cleared before the null check, so a null list yields an empty string.
            m_sFieldData				= "";

            if (m_subfieldList != null)
            {
                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    Subfield sfTemp     = (Subfield) m_subfieldList[sfIndex];

                    if (sfTemp != null && sfTemp.Code != '6')
                    {
                        if (!bIsFirstSubfield || sfTemp.Code != DEFAULT_SUBFIELD_CODE)
                        {
                            m_sFieldData	+= String.Concat (SUBFIELD_DELIMITER,sfTemp.Code," ");
                        }

                        // Cleared after the first written subfield, so a later subfield a still
                        // gets its delimiter.
                        bIsFirstSubfield    = false;

                        if (sfTemp.Link != null)
                        {
                            // This tab layout is what the string constructor parses back into link
                            // text and host data.
                            if (sfTemp.DeweyHostData != null)
                                m_sFieldData    += String.Concat("\t",sfTemp.Link,"~!",sfTemp.DeweyHostData,"!~\t");
                            else
                                m_sFieldData    += String.Concat("\t",sfTemp.Link,"\t");
                        }

                        m_sFieldData	+= sfTemp.Data + " ";
                    }
                }

                if (m_sFieldData.Length > 0)
                {
                    m_sFieldData	= m_sFieldData.Substring(0,m_sFieldData.Length-1);
                }
            }
        }

        /// <summary>
        /// Appends, and for code 6 also updates the linking fields. The list is used without a null
        /// check, so it must already exist.
        /// </summary>
        public void AddSubfield(Subfield sf)
        {
            m_subfieldList.Add(sf);

            SetLinkingInfo(sf);
        }

        /// <summary>
        /// Inserts at a position from 0 to Count. Unlike the one-argument overload it does not
        /// update the linking fields, so AddSubfield6 sets them itself.
        /// </summary>
        public void AddSubfield(int nIndex, Subfield sf)
        {
            m_subfieldList.Insert(nIndex,sf);
        }

        /// <summary>
        /// Removes the first entry that ArrayList.Remove matches to sf. Removing a subfield 6
        /// resets the linking fields to tag 880 with no number or character set, whether or not sf
        /// was found.
        /// </summary>
        public void RemoveSubfield(Subfield sf)
        {
            if (sf != null && m_subfieldList != null)
            {
                m_subfieldList.Remove(sf);

                if (sf.Code == '6')
                {
                    LinkingTag = "880";
                    LinkingNumber = null;
                    LinkingCharSet = null;
                }
            }
        }

        /// <summary>
        /// Scans from the end and removes only the last subfield with the code; bFound stops the
        /// loop after one removal. Nothing happens when none matches, and the linking fields are
        /// left as they are.
        /// </summary>
        public void RemoveSubfield(char code)
        {
            bool    bFound      = false;

            for (int nCount = m_subfieldList.Count-1;nCount >= 0 && !bFound;nCount--)
            {
                Subfield sf  = (Subfield) m_subfieldList[nCount];

                if (sf.Code == code)
                {
                    bFound = true;
                    m_subfieldList.Remove(sf);
                }
            }
        }

        /// <summary>
        /// Builds a detached v-plus-tag element in the format the XmlNode constructor reads.
        /// CreateNode does not insert the element, so the caller must append it. A null docRoot or
        /// a null subfield list gives null.
        /// </summary>
        public override XmlNode CreateXmlNode(XmlDataDocument docRoot)
        {
            XmlNode childNode = null;

            if (docRoot != null && m_subfieldList != null)
            {
                string sTag = "";
                // ∎ characters, which the XmlNode constructor puts in for non-digit tag
                // characters, are written as x.
                if( m_sFieldTag != null )
                    sTag = m_sFieldTag.Replace('∎','x');

                childNode = docRoot.CreateNode(XmlNodeType.Element, "v"+sTag, "");

                // Refreshes m_sFieldData as a side effect; the element itself is built from the
                // subfields.
                FormatFieldData();

                // create general attributes for indicators, m/c/d and modified
                System.Xml.XmlAttribute createdModifiedAttrib   = docRoot.CreateAttribute (IM_TAG);

                // im mirrors GetTextForEditor's digit: 2 when created, otherwise 1 when modified,
                // otherwise 0.
                if (m_bCreated)
                {
                    createdModifiedAttrib.Value     = MOD_CREATED;
                }
                else if (m_bModified)
                {
                    createdModifiedAttrib.Value     = MOD_YES;
                }
                else
                {
                    createdModifiedAttrib.Value     = MOD_NO;
                }

                childNode.Attributes.Append (createdModifiedAttrib);

                // create the indicator attribute corresponding to the viewer
                System.Xml.XmlAttribute indAttrib     = docRoot.CreateAttribute (I1_TAG);
                indAttrib.Value = m_chIndicator1.ToString();
                childNode.Attributes.Append (indAttrib);

                indAttrib     = docRoot.CreateAttribute (I2_TAG);
                indAttrib.Value = m_chIndicator2.ToString();
                childNode.Attributes.Append (indAttrib);

                // Each subfield becomes an s-plus-code element with a d child for its data and,
                // when Link is not null, a link child. Null entries are skipped.
                foreach (Subfield sf in m_subfieldList)
                {
                    if (sf != null)
                    {
                        if (sf.Code != ' ')
                        {
                            XmlNode sfNode      = docRoot.CreateNode (XmlNodeType.Element,SUBFIELD_TAG_START_CHAR+sf.Code.ToString(),"");
                            XmlNode dataNode    = docRoot.CreateNode (XmlNodeType.Element,SUBFIELD_DATA_TAG,"");
                            dataNode.InnerText  = sf.Data;
                            sfNode.AppendChild      (dataNode);

                            // if exists, put in the link tag and the link data
                            if (sf.Link != null)
                            {
                                // The link text is used both as the namespace URI and as the inner
                                // text of the link element.
                                XmlNode linkNode    = docRoot.CreateNode (XmlNodeType.Element,SUBFIELD_LINK_TAG,sf.Link);
                                linkNode.InnerText  = sf.Link;

                                sfNode.AppendChild      (linkNode);
                            }

                            childNode.AppendChild      (sfNode);
                        }
                        else
                        {
                            // A blank code throws with the strBadSubfieldCode message, and the
                            // partly built element is not returned.
                            throw new System.Exception(Resources.LoadString(Resources.Type.eMessage,"strBadSubfieldCode"));
                        }
                    }
                }
            }

            return childNode;
        }

        /// <summary>
        /// Converts to the schema type that the variableFieldType constructor reads. Indicators go
        /// through ReplaceFillCharWithVBar, ex and ed are set to 0 or 1 from the created and
        /// modified flags, and each subfield gets one item with a matching element name.
        /// </summary>
        public virtual variableFieldType GetVariableFieldType()
        {
            variableFieldType field     = new variableFieldType();

            field.i1    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator1).ToString();
            field.i2    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator2).ToString();

            field.ex    = FIELD_NO_DEWEY_LINK_STR;
            field.ed    = FIELD_NO_DEWEY_LINK_STR;

            // The two flags are written independently, so a field that is both created and
            // modified sends 1 for both.
            if (m_bCreated)
            {
                field.ex    = FIELD_DEWEY_LINK_STR;
            }

            if (m_bModified)
            {
                field.ed    = FIELD_DEWEY_LINK_STR;
            }

            // With no subfields, Items and ItemsElementName stay unset.
            if (m_subfieldList != null && m_subfieldList.Count > 0)
            {
                field.Items                 = new subfieldFieldType[m_subfieldList.Count];
	            field.ItemsElementName		= new ItemsChoiceType1[m_subfieldList.Count];

                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    // An item object is created even for a null subfield, but its data and element
                    // name keep their defaults.
                    field.Items[sfIndex] = new subfieldFieldType();

                    Subfield sf     = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        field.Items[sfIndex].d = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

                        // Only a non-empty link produces link data, and the field's Dewey flag
                        // chooses between Concept and Authority.
                        if (sf.Link != null && sf.Link.Length > 0)
                        {
                                //  Use Concept for a Dewey Link Field
                                if (m_bDeweyLink)
                                {
                                    // A Dewey link is written as a Concept. Its link value is the
                                    // Dewey host data, or the subfield data when there is none,
                                    // and its text is the link text. The variableFieldType
                                    // constructor reads these back as host data and link.
                                    field.Items[sfIndex].Concept             = new ConceptType();
                                    field.Items[sfIndex].Concept.Link        = new LinkFieldType();

                                    // Added for advanced Dewey support
                                    if (sf.DeweyHostData != null)
                                        field.Items[sfIndex].Concept.Link.Value = CatRecordUtil.ReplaceFillCharWithVBar(sf.DeweyHostData);
                                    else
                                        field.Items[sfIndex].Concept.Link.Value = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

                                    field.Items[sfIndex].d = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

                                    field.Items[sfIndex].Concept.Link.source = "authdb-2";
                                    field.Items[sfIndex].Concept.Link.status = "controlled";

                                    field.Items[sfIndex].Concept.Text        = CatRecordUtil.ReplaceFillCharWithVBar(sf.Link);
                                }
                                //  Use Authority if not a Dewey Link Field
                                else
                                {
                                    // Without the Dewey flag, the link text becomes the Authority
                                    // link value, which the variableFieldType constructor reads
                                    // back as link text.
                                    field.Items[sfIndex].Authority           = new AuthorityType();
                                    field.Items[sfIndex].Authority.Link      = new LinkFieldType();
                                    field.Items[sfIndex].Authority.Link.Value= CatRecordUtil.ReplaceFillCharWithVBar(sf.Link);

                                    field.Items[sfIndex].Authority.Link.source = "authdb-1";
                                    field.Items[sfIndex].Authority.Link.status = "controlled";
                                }
                        }

	                    // The element name is s plus the code, as in sa, converted to the schema's
	                    // choice value.
	                    field.ItemsElementName[sfIndex] = CatRecordScriptUtil.NameToItemsChoiceType1(String.Concat(SUBFIELD_TAG_START_CHAR,sf.Code.ToString()));
                    }
                }
            }

            return field;
        }

        /// <summary>
        /// Same as GetVariableFieldType, for variableFieldType1, except that a Dewey link's value
        /// is always the subfield data and host data is not written. The variableFieldType1
        /// constructor reads that value back as the data.
        /// </summary>
        public variableFieldType1 GetVariableFieldType1()
        {
            variableFieldType1 field     = new variableFieldType1();

            field.i1    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator1).ToString();
            field.i2    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator2).ToString();

            field.ex    = FIELD_NO_DEWEY_LINK_STR;
            field.ed    = FIELD_NO_DEWEY_LINK_STR;

            if (m_bCreated)
            {
                field.ex    = FIELD_DEWEY_LINK_STR;
            }

            if (m_bModified)
            {
                field.ed    = FIELD_DEWEY_LINK_STR;
            }

            if (m_subfieldList != null && m_subfieldList.Count > 0)
            {
                field.Items                 = new subfieldFieldType1[m_subfieldList.Count];
	            field.ItemsElementName		= new ItemsChoiceType4[m_subfieldList.Count];

                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    field.Items[sfIndex] = new subfieldFieldType1();

                    Subfield sf     = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        field.Items[sfIndex].d = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

                        if (sf.Link != null && sf.Link.Length > 0)
                        {
                                //  Use Concept for a Dewey Link Field
                                if (m_bDeweyLink)
                                {
                                    field.Items[sfIndex].Concept             = new ConceptType1();
                                    field.Items[sfIndex].Concept.Link        = new LinkFieldType1();
                                    field.Items[sfIndex].Concept.Link.Value  = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

                                    // d ends up equal to the link value, which holds the same
                                    // converted data already stored above.
                                    field.Items[sfIndex].d = field.Items[sfIndex].Concept.Link.Value; //Dewey Hook

                                    field.Items[sfIndex].Concept.Link.source = "authdb-2";
                                    field.Items[sfIndex].Concept.Link.status = "controlled";

                                    field.Items[sfIndex].Concept.Text        = CatRecordUtil.ReplaceFillCharWithVBar(sf.Link);
                                }
                                //  Use Authority if not a Dewey Link Field
                                else
                                {
                                    field.Items[sfIndex].Authority           = new AuthorityType1();
                                    field.Items[sfIndex].Authority.Link      = new LinkFieldType1();
                                    field.Items[sfIndex].Authority.Link.Value= CatRecordUtil.ReplaceFillCharWithVBar(sf.Link);

                                    field.Items[sfIndex].Authority.Link.source = "authdb-1";
                                    field.Items[sfIndex].Authority.Link.status = "controlled";
                                }
                        }

	                    field.ItemsElementName[sfIndex] = CatRecordScriptUtil.NameToItemsChoiceType4(String.Concat(SUBFIELD_TAG_START_CHAR,sf.Code.ToString()));
                    }
                }
            }

            return field;
        }

        /// <summary>
        /// Writes only the indicators, the data and the element names; no flags or links are
        /// written.
        /// </summary>
        public variableFieldType2 GetVariableFieldType2()
        {
            variableFieldType2 field     = new variableFieldType2();

            field.i1    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator1).ToString();
            field.i2    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator2).ToString();

            if (m_subfieldList != null && m_subfieldList.Count > 0)
            {
                field.Items                 = new subfieldFieldType2[m_subfieldList.Count];
	            field.ItemsElementName		= new ItemsChoiceType6[m_subfieldList.Count];

                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    field.Items[sfIndex] = new subfieldFieldType2();

                    Subfield sf     = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        field.Items[sfIndex].d = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

	                    field.ItemsElementName[sfIndex] = CatRecordScriptUtil.NameToItemsChoiceType6(String.Concat(SUBFIELD_TAG_START_CHAR,sf.Code.ToString()));
                    }
                }
            }

            return field;
        }

        /// <summary>
        /// Same pattern as GetVariableFieldType2, for variableFieldType3.
        /// </summary>
        public variableFieldType3 GetVariableFieldType3()
        {
            variableFieldType3 field     = new variableFieldType3();

            field.i1    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator1).ToString();
            field.i2    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator2).ToString();

            if (m_subfieldList != null && m_subfieldList.Count > 0)
            {
                field.Items                 = new subfieldFieldType3[m_subfieldList.Count];
	            field.ItemsElementName		= new ItemsChoiceType9[m_subfieldList.Count];

                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    field.Items[sfIndex] = new subfieldFieldType3();

                    Subfield sf     = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        field.Items[sfIndex].d = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

	                    field.ItemsElementName[sfIndex] = CatRecordScriptUtil.NameToItemsChoiceType9(String.Concat(SUBFIELD_TAG_START_CHAR,sf.Code.ToString()));
                    }
                }
            }

            return field;
        }

        /// <summary>
        /// Same pattern as GetVariableFieldType2, for variableFieldType4, whose element names go
        /// through NameToItemsChoiceType11.
        /// </summary>
        public variableFieldType4 GetVariableFieldType4()
        {
            variableFieldType4 field     = new variableFieldType4();

            field.i1    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator1).ToString();
            field.i2    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator2).ToString();

            if (m_subfieldList != null && m_subfieldList.Count > 0)
            {
                field.Items                 = new subfieldFieldType4[m_subfieldList.Count];
	            field.ItemsElementName		= new ItemsChoiceType11[m_subfieldList.Count];

                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    field.Items[sfIndex] = new subfieldFieldType4();

                    Subfield sf     = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        field.Items[sfIndex].d = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

	                    field.ItemsElementName[sfIndex] = CatRecordScriptUtil.NameToItemsChoiceType11(String.Concat(SUBFIELD_TAG_START_CHAR,sf.Code.ToString()));
                    }
                }
            }

            return field;
        }


        /// <summary>
        /// Same pattern as GetVariableFieldType2, for variableFieldType5.
        /// </summary>
        public variableFieldType5 GetVariableFieldType5()
        {
            variableFieldType5 field     = new variableFieldType5();

            field.i1    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator1).ToString();
            field.i2    = CatRecordUtil.ReplaceFillCharWithVBar(m_chIndicator2).ToString();

            if (m_subfieldList != null && m_subfieldList.Count > 0)
            {
                field.Items                 = new subfieldFieldType5[m_subfieldList.Count];
	            field.ItemsElementName		= new ItemsChoiceType14[m_subfieldList.Count];

                for (int sfIndex=0;sfIndex<m_subfieldList.Count;sfIndex++)
                {
                    field.Items[sfIndex] = new subfieldFieldType5();

                    Subfield sf     = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        field.Items[sfIndex].d = CatRecordUtil.ReplaceFillCharWithVBar(sf.Data);

	                    field.ItemsElementName[sfIndex] = CatRecordScriptUtil.NameToItemsChoiceType14(String.Concat(SUBFIELD_TAG_START_CHAR,sf.Code.ToString()));
                    }
                }
            }

            return field;
        }

        /// <summary>
        /// Removes subfields whose data is null or only whitespace; null entries stay. Walking from
        /// the end keeps RemoveAt from shifting entries not yet checked.
        /// </summary>
        public virtual void RemoveEmptySubfields()
        {
            if (m_subfieldList != null)
            {
                for (int sfIndex=m_subfieldList.Count-1;sfIndex >= 0;sfIndex--)
                {
                    Subfield sf = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        if (sf.Data == null || sf.Data.Trim().Length == 0)
                        {
                            m_subfieldList.RemoveAt(sfIndex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True when no non-null subfield has data beyond whitespace, and also for a null or empty
        /// list. The loop stops at the first subfield that has data.
        /// </summary>
        public virtual bool IsEmpty()
        {
            bool    bIsEmpty    = true;

            if (m_subfieldList != null)
            {
                for (int sfIndex=0;sfIndex<m_subfieldList.Count && bIsEmpty;sfIndex++)
                {
                    Subfield sf = (Subfield) m_subfieldList[sfIndex];

                    if (sf != null)
                    {
                        bIsEmpty    = (sf.Data == null || sf.Data.Trim().Length == 0);
                    }
                }
            }

            return bIsEmpty;
        }

        /// <summary>
        /// Reparses the current m_sFieldData through the string constructor to carry the tag,
        /// indicators and Dewey flag. Copy then replaces the parsed list with clones of this
        /// field's subfields, so the clone follows this field's list rather than its text.
        /// </summary>
        public override object Clone()
        {
            VarField vf = new VarField(m_sFieldTag, m_sFieldData, m_chIndicator1, m_chIndicator2, m_bDeweyLink);
            Copy( vf );
            return vf;
        }

        /// <summary>
        /// Copies the base state, then gives fd a new list of clones of this field's non-null
        /// subfields. fd must be a VarField or the cast throws. When this field's list is null, fd
        /// keeps its own list. Indicators and the Dewey flag are not copied here; Clone passes them
        /// to the constructor.
        /// </summary>
        public override void Copy( Field fd )
        {
            if (fd != null)
            {
                base.Copy (fd);

                if (m_subfieldList != null)
                {
                    ((VarField)fd).m_subfieldList  = new ArrayList();

                    foreach (Subfield sf in m_subfieldList)
                    {
                        if (sf != null)
                        {
                            Subfield rSF    = (Subfield) sf.Clone();

                            ((VarField)fd).m_subfieldList.Add(rSF);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes vf's Data into this field, then gives vf a new list holding this field's subfield
        /// objects themselves, not clones, so later changes to a subfield show in both fields.
        /// </summary>
        internal void CopyData(VarField vf)
        {
            if (vf != null)
            {
                Data = vf.Data;

                if (m_subfieldList != null)
                {
                    vf.m_subfieldList  = new ArrayList();

                    foreach (Subfield sf in m_subfieldList)
                    {
                        if (sf != null)
                        {
                            vf.m_subfieldList.Add(sf);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Every occurrence of the |BLANK| marker in each subfield's data becomes a single space.
        /// </summary>
        public void ReplaceBlankLiterals()
        {
            if (m_subfieldList != null)
            {
                foreach (Subfield sf in m_subfieldList)
                {
                    // loading translated data, that contained the blank literal, will replace it with the system literal
                    if (sf != null && sf.Data != null)
                    {
                        sf.Data = sf.Data.Replace("|BLANK|"," ");
                    }
                }
            }
        }

        /// <summary>
        /// Delegates trimming to each non-null Subfield; m_sFieldData is not changed.
        /// </summary>
        public override void Trim()
        {
            if (m_subfieldList != null)
            {
                foreach (Subfield sf in m_subfieldList)
                {
                    if (sf != null)
                    {
                        sf.Trim();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the exported field body: both indicators, then for each subfield the 0x1F
        /// delimiter, its code and its data, and finally the 0x1E terminator. Indicators 1 and 0
        /// with subfield a Title give "10", 0x1F, "aTitle", 0x1E. The subfield list must not be
        /// null.
        /// </summary>
        public override string GetFieldDataForExport (bool bUnicode)
        {
            string sTemp = m_chIndicator1.ToString() + m_chIndicator2.ToString();
            string sSf    = null;

            for (int count=0;count<m_subfieldList.Count;count++)
            {
                Subfield sf = (Subfield) m_subfieldList[count];

                if (sf != null)
                {
                    // The code is written even when the data is null, giving an empty subfield.
                    sTemp += EXPORT_SUBFIELD_DELIMITER + sf.Code.ToString();
                    if( sf.Data != null )
                    {
                        sSf = sf.Data;
                        if( sSf != null )
                        {
                            // Non-Unicode export passes the data through Utility.FilterNonMarc.
                            // Unicode export keeps the data as is, except that subfield 6 is
                            // trimmed.
                            if( bUnicode == false )
                                sSf = Utility.FilterNonMarc( sSf );
                            // Remove the unnecessary script codes from field 880, subfield 6
                            if( sf.Code == '6' && bUnicode == true )
                            {
                                Utility.RemoveNonMarcScriptCodes( ref sSf );

                                int n880_6Count = 0;
                                for( int n = 0; n < sSf.Length; n++ )
                                {
                                    if( sSf[ n ] == '/' )
                                        n880_6Count++;
                                }
                                // After script codes are removed, subfield 6 is cut at its first
                                // slash. With one slash, everything from the slash on goes, so
                                // 245-01/(3 would become 245-01. With more, the last two
                                // characters stay, so 245-01/(3/r would become 245-01/r.
                                int nIndex = sSf.IndexOf( '/' );
                                if( nIndex != -1 )
                                {
                                    if( n880_6Count == 1 )
                                        sSf = sSf.Remove(nIndex, sSf.Length - nIndex);
                                    else
                                        sSf = sSf.Remove(nIndex, sSf.Length - nIndex - 2);
                                }
                            }

                            sTemp += sSf;
                        }
                    }
                }
            }

            // field terminator
            sTemp += "\u001E";

            return sTemp;
        }

        /// <summary>
        /// Setting this changes only later GetVariableFieldType and Clone calls; subfields already
        /// built are not updated.
        /// </summary>
        public bool DeweyLink
        {
            get
            {
                return m_bDeweyLink;
            }

            set
            {
                m_bDeweyLink = value;
            }
        }

        /// <summary>
        /// Copies the linking tag, number and character set from a subfield 6 into the inherited
        /// linking fields. Other codes and null are ignored, so the most recent subfield 6 passed
        /// in wins.
        /// </summary>
        protected void SetLinkingInfo (Subfield sf)
        {
            if( sf != null )
            {
                if( sf.Code == '6' )
                {
                    m_sLinkingTag = sf.LinkingTag;
                    m_sLinkingNumber = sf.LinkingNumber;
                    m_sLinkingCharSet = sf.LinkingCharSet;
                }
            }
        }

    
        /// <summary>
        /// Extends subfield 6 before export. Each space-separated script code not already found
        /// anywhere in the data is appended after a slash, and /r is appended when the result
        /// contains (2, (3 or (4, even if /r is already there. Data 245-01 with codes "(3 (B"
        /// becomes 245-01/(3/(B/r before the final call.
        /// </summary>
        internal void SetSubfield6ForExport( string sScriptCodes )
        {
            Subfield sf = GetSubfield('6');
            if (sf != null)
            {
                string s = sf.Data;
                if (s != null)
                {
                    // need to add other script codes from title array
                    if (sScriptCodes != null && sScriptCodes.Length > 0)
                    {
                        string[] scripts = sScriptCodes.Split(' ');
                        if( scripts != null )
                        {
                            // Empty pieces from doubled spaces are skipped, since every string
                            // contains the empty string.
                            for (int n=0;n<scripts.Length;n++)
                            {
                                if (!s.Contains(scripts[n]))
                                    s = s + "/" + scripts[n];
                            }
                            // Need to add right to left character for subfield 6 of 880 field if right-to-left script
                            if( s.Contains("(2") || s.Contains("(3") || s.Contains("(4"))
                                s = s + "/r";
                        }
                    }
                    // This runs even without script codes. A false result leaves the subfield data
                    // untouched.
                    if (Utility.RemoveNonMarcScriptCodes(ref s))
                        sf.Data = s;
                }
            }
        }
        
        /// <summary>
        /// Creates subfield 6 only when none exists, the number is not negative and the tag is not
        /// null; otherwise it does nothing. The number is padded to two digits, so 5 becomes 05
        /// while 123 stays 123.
        /// </summary>
        internal void AddSubfield6 (int nLinkingNumber, string sLinkingTag, string sLinkingCharSet)
        {
            Subfield sf = GetSubfield( '6' );
            if (sf == null)
            {
                if (nLinkingNumber > -1 && sLinkingTag != null)
                {
                    string s6SubData = null;
                    // want to pad the linkingNumber with zeros.
                    string sPaddedLinkingNumber = nLinkingNumber.ToString().PadLeft( 2, '0');

                    // For a tag other than 880, the data is tag-number/charset, with /r added when
                    // Utility.DisplayRightToLeft says so; 245, 5 and (3 give 245-05/(3 before that
                    // check. An 880 tag gives only 880-05. A null charset leaves a trailing slash,
                    // since concatenating null adds nothing.
                    if (sLinkingTag != "880")
                    {
                        s6SubData = sLinkingTag + "-" + sPaddedLinkingNumber + "/" + sLinkingCharSet;
	                    if (Utility.DisplayRightToLeft(sLinkingCharSet) )
                            s6SubData = s6SubData + "/r";
                    }
                    else
                        s6SubData = sLinkingTag + "-" + sPaddedLinkingNumber;

                    sf = new Subfield( '6', s6SubData);

                    // The subfield is inserted at position 0. This overload does not call
                    // SetLinkingInfo, so the linking fields are set directly below, using the
                    // padded number.
                    AddSubfield(0,sf);

                    m_sLinkingTag = sLinkingTag;
                    m_sLinkingNumber = sPaddedLinkingNumber;
                    m_sLinkingCharSet = sLinkingCharSet;
                }
            }
        }

        /// <summary>
        /// Answers true for VarField, so callers holding a Field can tell variable fields apart.
        /// </summary>
        public override bool IsVarField
        {
            get
            {
                return true;
            }
        }

    }
}
