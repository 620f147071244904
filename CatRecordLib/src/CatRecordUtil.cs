/*
 * Works out what kind of catalog record a schema object or XML file holds, and provides string
 * helpers for editing record text in a workform editor. The GetRecordTypeFromCDFRec overloads and
 * GetRecordTypeFromFile find the leader and any 010 field. A bibliographic leader goes to
 * GetBibFormat, which reads the leader's type and bibliographic-level codes; an authority record
 * goes to a GetAuthFormat overload, which reads 010 subfield a. The resulting media type picks a
 * workform XML file name, or is turned back into leader codes by GetTypeFromFormat and
 * GetBlvlFromFormat. Every member is static and keeps no state between calls, and Book is the
 * fallback whenever nothing decides the type.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using UtilityLib;

namespace CatRecordLib
{
	/****************************************************************/
	#region CatRecordUtil class
	/// <summary>
	/// Summary description for CatRecordUtil.
   /// Mainly deal with record type determination, field data retrieval,
   /// some record manipulation routines.
	/// </summary>
    public class CatRecordUtil
    {
        #region Constants and Members

        /* -------------------------------------------- */
        internal const char FILL_CHARACTER = '∎';
        internal const char EXPORT_FILL_CHARACTER = 'ü';
        internal const char FIELD_TERMINATOR = '\x1E';
        /// <summary>
        /// Literal that ReplaceVBarWithFillChar puts back after its bar-to-fill pass has turned the
        /// bars around BLANK into fill characters.
        /// </summary>
        internal const string BLANK_LITERAL = "|BLANK|";
        internal const string AUTH_LINK_SOURCE = "authdb-1";
        internal const string AUTH_LINK_STATUS = "controlled";
        internal const string DEWEY_LINK_SOURCE = "authdb-2";

        /// <summary>
        /// Marks the start of the control field tag characters.
        /// </summary>
        public const int FIELD_TAG_START_INDEX = 2;

        /// <summary>
        /// Marks the end of the control field tag characters.
        /// </summary>
        public const int FIELD_TAG_END_INDEX = 4;

        /// <summary>
        /// Marks the start of the variable field data characters.
        /// </summary>
        public const int FIELD_DATA_START_INDEX = 7;

        /// <summary>
        /// Prefixes that GetBibVELTARIXNumberWithPrefix chooses by the length of the number: on for
        /// more than nine characters, ocn for exactly nine, ocm for eight or fewer.
        /// </summary>
        private const string BIB_PREFIX_OCM = "ocm";
        private const string BIB_PREFIX_OCN = "ocn";
        private const string BIB_PREFIX_ON = "on";

        /// <summary>
        /// Length limits that GetBibVELTARIXNumberWithPrefix uses to choose a prefix; a number of
        /// eight or fewer characters is zero-padded to NUMLEN_8DIGITS.
        /// </summary>
        private const int NUMLEN_8DIGITS = 8;
        private const int NUMLEN_9DIGITS = 9;
        /// <summary>
        /// Count of spaces appended after a zero-padded eight-digit number; only the ocm branch
        /// adds them.
        /// </summary>
        private const int FILLER_LENGTH = 1;
        public const char RECORD_TERMINATOR = '\x1D';
        /// <summary>
        /// Public constants for whole-record text; no method in this class reads them.
        /// </summary>
        public const int RECORD_LENGTH_LEN = 5;
        #endregion

        #region Methods

        /* Non-public Methods ================================================== */

        /* These overloaded methods get the CDFRecType format (bibliographic or authority) and
         *   bibliographic material type
         * Inputs: CDFRecTypeX CDFrec
         * Outputs: Utility.RecordMediaType
         */
        //*****************************************************************
        internal static Utility.RecordMediaType GetRecordTypeFromCDFRec(ConnexionUISchema.CDFRecType CDFrec)
        {
            // Book is what the caller gets for a null record, a record with no leader, or a
            // bibliographic leader shorter than three characters.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;

            if (CDFrec != null)
            {
                // Only type B counts as bibliographic; any other type value takes the authority
                // branch below.
                bool bIsBib = (CDFrec.type == ConnexionUISchema.CDFRecTypeType.B) ? true : false;
                ConnexionUISchema.leaderFieldType leader = CDFrec.a;
                ConnexionUISchema.variableFieldType field010 = null;

                bool bFound010 = false;
                // Items1 and Items1ElementName are parallel arrays: the name at index ii tells
                // what kind of item Items1[ii] is, so both must be present before the scan starts.
                if ((CDFrec.Items1 != null) && (CDFrec.Items1ElementName != null))
                {
                    // find the 010 subfield a
                    for (int ii = 0; ii < CDFrec.Items1.Length && !bFound010; ii++)
                    {
                        // Entries named s are passed over before the cast, so only the other
                        // entries are treated as variable fields.
                        if (CDFrec.Items1ElementName[ii] != ConnexionUISchema.Items1ChoiceType.s)
                        {
                            ConnexionUISchema.variableFieldType varFieldType = (ConnexionUISchema.variableFieldType)CDFrec.Items1[ii];
         
                            // The first v010 entry ends the scan through bFound010; any later 010
                            // entries are ignored.
                            if (CDFrec.Items1ElementName[ii] == ConnexionUISchema.Items1ChoiceType.v010)
                            {
                                field010 = varFieldType;
                                bFound010 = true;
                            }
                        }
                    }

                }

                // With no leader the result stays Book, even when an 010 field was found.
                if (leader != null)
                {
                    if (bIsBib)
                    {
                        if ((leader.Value != null) && (leader.Value.Length >= 3))
                        {
                            // The leader text is read at positions 1 and 2 as record type and
                            // bibliographic level; for example, a leader value beginning "xam"
                            // gives 'a' and 'm', and GetBibFormat returns Book.
                            char cType = leader.Value[1];
                            char cBiblvl = leader.Value[2];

                            type = GetBibFormat(cType, cBiblvl);
                        }
                    }
                    else
                    {
                        // An authority record starts as plain Auth and is only refined when an 010
                        // field exists to inspect.
                        type = Utility.RecordMediaType.Auth;

                        if (field010 != null)
                        {
                            // GetAuthFormat may upgrade the type to AuthSH based on the start of
                            // 010 subfield a.
                            type = GetAuthFormat(field010);
                        }

                    }
                }
            }

            return type;
        }	// GetRecordTypeFromCDFRec

        //*****************************************************************
        internal static Utility.RecordMediaType GetRecordTypeFromCDFRec1(ConnexionUISchema.CDFRecType1 CDFrec)
        {
            // Same steps as GetRecordTypeFromCDFRec, applied to the CDFRecType1 schema types and
            // their own choice enums.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;

            if (CDFrec != null)
            {
                bool bIsBib = (CDFrec.type == ConnexionUISchema.CDFRecTypeType1.B) ? true : false;
                ConnexionUISchema.leaderFieldType1 leader = CDFrec.a;
                ConnexionUISchema.variableFieldType1 field010 = null;

                bool bFound010 = false;
                if ((CDFrec.Items1 != null) && (CDFrec.Items1ElementName != null))
                {
                    // find the 010 subfield a
                    for (int ii = 0; ii < CDFrec.Items1.Length && !bFound010; ii++)
                    {
                        // Entries named s are passed over here too, before Items1[ii] is cast to a
                        // variable field.
                        if (CDFrec.Items1ElementName[ii] != ConnexionUISchema.Items1ChoiceType1.s)
                        {
                            ConnexionUISchema.variableFieldType1 varFieldType = (ConnexionUISchema.variableFieldType1)CDFrec.Items1[ii];
 
                            if (CDFrec.Items1ElementName[ii] == ConnexionUISchema.Items1ChoiceType1.v010)
                            {
                                field010 = varFieldType;
                                bFound010 = true;
                            }
                        }
                    }

                }

                if (leader != null)
                {
                    if (bIsBib)
                    {
                        if ((leader.Value != null) && (leader.Value.Length >= 3))
                        {
                            char cType = leader.Value[1];
                            char cBiblvl = leader.Value[2];

                            // Positions 1 and 2 of the leader text feed GetBibFormat, exactly as
                            // in the first overload.
                            type = GetBibFormat(cType, cBiblvl);
                        }
                    }
                    else
                    {
                        type = Utility.RecordMediaType.Auth;

                        if (field010 != null)
                        {
                            // This resolves to the variableFieldType1 overload of GetAuthFormat,
                            // which looks for subfield a by the ItemsChoiceType4 enum.
                            type = GetAuthFormat(field010);
                        }

                    }
                }
            }

            return type;
        }	// GetRecordTypeFromCDFRec1

        //*****************************************************************
        internal static Utility.RecordMediaType GetRecordTypeFromCDFRec2(ConnexionUISchema.CDFRecType2 CDFrec)
        {
            // Same decision path for CDFRecType2. Here Items1 is already typed as variable fields,
            // so no cast is needed.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;

            if (CDFrec != null)
            {
                bool bIsBib = (CDFrec.type == ConnexionUISchema.CDFRecTypeType2.B) ? true : false;
                ConnexionUISchema.leaderFieldType2 leader = CDFrec.a;
                ConnexionUISchema.variableFieldType2 field010 = null;

                bool bFound010 = false;
                if ((CDFrec.Items1 != null) && (CDFrec.Items1ElementName != null))
                {
                    // find the 010 subfield a
                    for (int ii = 0; ii < CDFrec.Items1.Length && !bFound010; ii++)
                    {
                        if (CDFrec.Items1ElementName[ii] != ConnexionUISchema.Items1ChoiceType2.s)
                        {
                            // Items1 holds variableFieldType2 directly, so the element is taken
                            // without a cast.
                            ConnexionUISchema.variableFieldType2 varFieldType = CDFrec.Items1[ii];
 
                            if (CDFrec.Items1ElementName[ii] == ConnexionUISchema.Items1ChoiceType2.v010)
                            {
                                field010 = varFieldType;
                                bFound010 = true;
                            }
                        }
                    }

                }

                if (leader != null)
                {
                    if (bIsBib)
                    {
                        // Like the other overloads, a leader with no text leaves the default type.
                        if ((leader.Value != null) && (leader.Value.Length >= 3))
                        {
                            char cType = leader.Value[1];
                            char cBiblvl = leader.Value[2];

                            type = GetBibFormat(cType, cBiblvl);
                        }
                        
                    }
                    else
                    {
                        // Any non-B record falls here and is reported as Auth unless its 010 says
                        // otherwise.
                        type = Utility.RecordMediaType.Auth;

                        if (field010 != null)
                        {
                            type = GetAuthFormat(field010);
                        }

                    }
                }
            }

            return type;
        }	// GetRecordTypeFromCDFRec2

        //*****************************************************************
        internal static Utility.RecordMediaType GetRecordTypeFromCDFRec3(ConnexionUISchema.CDFRecType3 CDFrec)
        {
            // The CDFRecType3 overload has no bibliographic branch: it never reads a type flag,
            // and it returns either Book (no record or no leader) or one of the authority types.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;

            if (CDFrec != null)
            {
                ConnexionUISchema.leaderFieldType3 leader = CDFrec.a;
                ConnexionUISchema.variableFieldType3 field010 = null;

                bool bFound010 = false;
                if ((CDFrec.Items1 != null) && (CDFrec.Items1ElementName != null))
                {
                    // find the 010 subfield a
                    for (int ii = 0; ii < CDFrec.Items1.Length && !bFound010; ii++)
                    {
                        // No entry is skipped before reading, because Items1 holds only
                        // variableFieldType3 values; the element name alone decides whether the
                        // entry is the 010.
                        ConnexionUISchema.variableFieldType3 varFieldType = CDFrec.Items1[ii];

                        if (CDFrec.Items1ElementName[ii] == ConnexionUISchema.Items1ChoiceType3.v010)
                        {
                            field010 = varFieldType;
                            bFound010 = true;
                        }
                    }

                }

                if (leader != null)
                {
                    // Any record with a leader is treated as authority here, whatever the leader
                    // text says.
                    type = Utility.RecordMediaType.Auth;

                    if (field010 != null)
                    {
                        type = GetAuthFormat(field010);
                    }

                }
            }

            return type;
        }	// GetRecordTypeFromCDFRec3

        //*****************************************************************
        internal static Utility.RecordMediaType GetRecordTypeFromCDFRec4(ConnexionUISchema.CDFRecType4 CDFrec)
        {
            // Same authority-only logic as GetRecordTypeFromCDFRec3, for the CDFRecType4 schema
            // types.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;

            if (CDFrec != null)
            {
                ConnexionUISchema.leaderFieldType4 leader = CDFrec.a;
                ConnexionUISchema.variableFieldType4 field010 = null;

                bool bFound010 = false;
                if ((CDFrec.Items1 != null) && (CDFrec.Items1ElementName != null))
                {
                    // find the 010 subfield a
                    for (int ii = 0; ii < CDFrec.Items1.Length && !bFound010; ii++)
                    {
                        ConnexionUISchema.variableFieldType4 varFieldType = CDFrec.Items1[ii];

                        // The first entry named v010 is kept, and the loop condition stops the
                        // scan there.
                        if (CDFrec.Items1ElementName[ii] == ConnexionUISchema.Items1ChoiceType4.v010)
                        {
                            field010 = varFieldType;
                            bFound010 = true;
                        }
                    }

                }

                if (leader != null)
                {
                    // A leader of any content makes the record Auth; only the 010 can refine that
                    // to AuthSH.
                    type = Utility.RecordMediaType.Auth;

                    if (field010 != null)
                    {
                        type = GetAuthFormat(field010);
                    }

                }
            }

            return type;
        }	// GetRecordTypeFromCDFRec4

        //*****************************************************************
        internal static Utility.RecordMediaType GetRecordTypeFromCDFRec5(ConnexionUISchema.CDFRecType5 CDFrec)
        {
            // Same authority-only logic again, for CDFRecType5: Book for a missing record or
            // leader, otherwise Auth or AuthSH.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;

            if (CDFrec != null)
            {
                ConnexionUISchema.leaderFieldType5 leader = CDFrec.a;
                ConnexionUISchema.variableFieldType5 field010 = null;

                bool bFound010 = false;
                if ((CDFrec.Items1 != null) && (CDFrec.Items1ElementName != null))
                {
                    // find the 010 subfield a
                    for (int ii = 0; ii < CDFrec.Items1.Length && !bFound010; ii++)
                    {
                        ConnexionUISchema.variableFieldType5 varFieldType = CDFrec.Items1[ii];

                        // The first v010 match wins; later 010 entries are not examined.
                        if (CDFrec.Items1ElementName[ii] == ConnexionUISchema.Items1ChoiceType5.v010)
                        {
                            field010 = varFieldType;
                            bFound010 = true;
                        }
                    }

                }

                if (leader != null)
                {
                    // As in the other authority-only overloads, the leader's text is not
                    // inspected; its presence is enough.
                    type = Utility.RecordMediaType.Auth;

                    if (field010 != null)
                    {
                        type = GetAuthFormat(field010);
                    }

                }
            }

            return type;
        }	// GetRecordTypeFromCDFRec5

        //*****************************************************************
        internal static Utility.RecordMediaType GetBibFormat(char cType, char cBiblvl)
        {
            // Maps the leader record-type code, and for text types the bibliographic-level code,
            // to a media type. For example, ('a','s') gives Serial, ('a','m') gives Book, and
            // ('e', any level) gives Map.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;

            /* first figure typ */
            switch (cType)
            {
                // Only types a and t look at the bibliographic level; every other type code
                // decides the result by itself.
                case 'a':
                case 't':
                    switch (cBiblvl)
                    {
                        // Levels b, i and s turn a text record into Serial; any other level,
                        // including m or a blank, leaves it a Book.
                        case 'b':
                        case 'i':
                        case 's':
                            type = Utility.RecordMediaType.Serial;
                            break;
                        default:
                            type = Utility.RecordMediaType.Book;
                            break;
                    }
                    break;
                // Codes p and b both map to Mixed; GetTypeFromFormat maps Mixed back to p.
                case 'p':
                case 'b':
                    type = Utility.RecordMediaType.Mixed;
                    break;
                // Codes c and d both give Score; the reverse mapping in GetTypeFromFormat yields
                // c.
                case 'c':
                case 'd':
                    type = Utility.RecordMediaType.Score;
                    break;
                // Codes i and j give Sound; GetTypeFromFormat returns j for Sound.
                case 'i':
                case 'j':
                    type = Utility.RecordMediaType.Sound;
                    break;
                case 'e':
                case 'f':
                    type = Utility.RecordMediaType.Map;
                    break;
                // Four codes collapse into Visual, so converting back through GetTypeFromFormat
                // always yields g, not the original code.
                case 'g':
                case 'k':
                case 'o':
                case 'r':
                    type = Utility.RecordMediaType.Visual;
                    break;
                case 'm':
                    type = Utility.RecordMediaType.ComputerFile;
                    break;
                // Unrecognised codes, such as a blank or a fill character, fall back to Book.
                default:
                    type = Utility.RecordMediaType.Book;
                    break;
            }

            return type;
        }   // GetBibFormat


        //***********************************************************
        internal static Utility.RecordMediaType GetAuthFormat(XmlNode field010)
        {
            // Auth is the result unless subfield a of this 010 node starts with s after leading
            // whitespace, or starts with gf; either case gives AuthSH.
            Utility.RecordMediaType type = Utility.RecordMediaType.Auth;

            if (field010 != null)
            {
                // Field010Auth wraps the XML node so that subfield a can be looked up by its code.
                Field010Auth fldAuth = new Field010Auth(field010);
                Subfield subA = fldAuth.GetSubfield('a');

                if (subA != null)
                {
                    if (subA.Data != null)
                    {
                        // An empty array passed to TrimStart trims leading whitespace, so data
                        // made only of spaces counts as empty and leaves the result Auth.
                        if (subA.Data.TrimStart(Array.Empty<char>()) != "")
                        {
                            // The s test reads the trimmed text and the gf test reads the
                            // untrimmed text. For example, "  sh123" gives AuthSH, "gf456" gives
                            // AuthSH, and "n 789" stays Auth.
                            if (subA.Data.TrimStart(Array.Empty<char>())[0] == 's' || subA.Data.StartsWith("gf"))
                            {
                                type = Utility.RecordMediaType.AuthSH;
                            }
                        }
                    }
                }
            }

            return type;
        }

        //***********************************************************
        internal static Utility.RecordMediaType GetAuthFormat(ConnexionUISchema.variableFieldType field010)
        {
            // Schema version of the XML overload: it finds the first a subfield by its choice name
            // and applies the same s and gf test to its d text.
            Utility.RecordMediaType type = Utility.RecordMediaType.Auth;

            if (field010 != null)
            {
                bool bFound = false;
                ConnexionUISchema.subfieldFieldType subA = null;
                // Items and ItemsElementName are parallel arrays; the first entry named a is kept
                // and bFound ends the loop.
                for (int ii = 0; ii < field010.Items.Length && !bFound; ii++)
                {
                    if (field010.ItemsElementName[ii] == ConnexionUISchema.ItemsChoiceType1.a)
                    {
                        subA = field010.Items[ii];
                        bFound = true;
                    }
                }

                if (subA != null)
                {
                    if (subA.d != null)
                    {
                        // Whitespace-only or empty d text leaves the result at Auth, which also
                        // keeps the [0] index below from reading an empty string.
                        if (subA.d.TrimStart(Array.Empty<char>()) != "")
                        {
                            // For example, d = " sh85" trims to "sh85" and gives AuthSH; d =
                            // "no2001" stays Auth.
                            if (subA.d.TrimStart(Array.Empty<char>())[0] == 's' || subA.d.StartsWith("gf"))
                            {
                                type = Utility.RecordMediaType.AuthSH;
                            }
                        }
                    }
                }
            }

            return type;
        }

        //***********************************************************
        internal static Utility.RecordMediaType GetAuthFormat(ConnexionUISchema.variableFieldType1 field010)
        {
            // Same lookup for variableFieldType1; its subfield names come from ItemsChoiceType4.
            Utility.RecordMediaType type = Utility.RecordMediaType.Auth;

            if (field010 != null)
            {
                bool bFound = false;
                ConnexionUISchema.subfieldFieldType1 subA = null;
                for (int ii = 0; ii < field010.Items.Length && !bFound; ii++)
                {
                    // Subfield a is identified through the ItemsChoiceType4 enum that belongs to
                    // this schema variant.
                    if (field010.ItemsElementName[ii] == ConnexionUISchema.ItemsChoiceType4.a)
                    {
                        subA = field010.Items[ii];
                        bFound = true;
                    }
                }

                if (subA != null)
                {
                    if (subA.d != null)
                    {
                        if (subA.d.TrimStart(Array.Empty<char>()) != "")
                        {
                            if (subA.d.TrimStart(Array.Empty<char>())[0] == 's' || subA.d.StartsWith("gf"))
                            {
                                type = Utility.RecordMediaType.AuthSH;
                            }
                        }
                    }
                }
            }

            return type;
        }

        //***********************************************************
        internal static Utility.RecordMediaType GetAuthFormat(ConnexionUISchema.variableFieldType2 field010)
        {
            // Same lookup for variableFieldType2, whose subfield names come from ItemsChoiceType6.
            Utility.RecordMediaType type = Utility.RecordMediaType.Auth;

            if (field010 != null)
            {
                bool bFound = false;
                ConnexionUISchema.subfieldFieldType2 subA = null;
                for (int ii = 0; ii < field010.Items.Length && !bFound; ii++)
                {
                    if (field010.ItemsElementName[ii] == ConnexionUISchema.ItemsChoiceType6.a)
                    {
                        subA = field010.Items[ii];
                        bFound = true;
                    }
                }

                if (subA != null)
                {
                    if (subA.d != null)
                    {
                        if (subA.d.TrimStart(Array.Empty<char>()) != "")
                        {
                            // The same rule applies: s after trimming, or a literal gf at the very
                            // start, means AuthSH.
                            if (subA.d.TrimStart(Array.Empty<char>())[0] == 's' || subA.d.StartsWith("gf"))
                            {
                                type = Utility.RecordMediaType.AuthSH;
                            }
                        }
                    }
                }
            }

            return type;
        }

        //***********************************************************
        internal static Utility.RecordMediaType GetAuthFormat(ConnexionUISchema.variableFieldType3 field010)
        {
            // Same lookup for variableFieldType3, with subfield names from ItemsChoiceType9.
            Utility.RecordMediaType type = Utility.RecordMediaType.Auth;

            if (field010 != null)
            {
                bool bFound = false;
                ConnexionUISchema.subfieldFieldType3 subA = null;
                for (int ii = 0; ii < field010.Items.Length && !bFound; ii++)
                {
                    if (field010.ItemsElementName[ii] == ConnexionUISchema.ItemsChoiceType9.a)
                    {
                        subA = field010.Items[ii];
                        bFound = true;
                    }
                }

                if (subA != null)
                {
                    if (subA.d != null)
                    {
                        if (subA.d.TrimStart(Array.Empty<char>()) != "")
                        {
                            // The result is AuthSH only for s after trimming or a literal gf
                            // prefix; any other text stays Auth.
                            if (subA.d.TrimStart(Array.Empty<char>())[0] == 's' || subA.d.StartsWith("gf"))
                            {
                                type = Utility.RecordMediaType.AuthSH;
                            }
                        }
                    }
                }
            }

            return type;
        }

        //***********************************************************
        internal static Utility.RecordMediaType GetAuthFormat(ConnexionUISchema.variableFieldType4 field010)
        {
            // Same lookup for variableFieldType4, with subfield names from ItemsChoiceType11.
            Utility.RecordMediaType type = Utility.RecordMediaType.Auth;

            if (field010 != null)
            {
                bool bFound = false;
                ConnexionUISchema.subfieldFieldType4 subA = null;
                for (int ii = 0; ii < field010.Items.Length && !bFound; ii++)
                {
                    if (field010.ItemsElementName[ii] == ConnexionUISchema.ItemsChoiceType11.a)
                    {
                        subA = field010.Items[ii];
                         bFound = true;
                    }
                }

                if (subA != null)
                {
                    if (subA.d != null)
                    {
                        if (subA.d.TrimStart(Array.Empty<char>()) != "")
                        {
                            // The result is AuthSH only for s after trimming or a literal gf
                            // prefix; any other text stays Auth.
                            if (subA.d.TrimStart(Array.Empty<char>())[0] == 's' || subA.d.StartsWith("gf"))
                            {
                                type = Utility.RecordMediaType.AuthSH;
                            }
                        }
                    }
                }
            }

            return type;
        }

        //***********************************************************
        internal static Utility.RecordMediaType GetAuthFormat(ConnexionUISchema.variableFieldType5 field010)
        {
            // Same lookup for variableFieldType5, with subfield names from ItemsChoiceType14.
            Utility.RecordMediaType type = Utility.RecordMediaType.Auth;

            if (field010 != null)
            {
                bool bFound = false;
                ConnexionUISchema.subfieldFieldType5 subA = null;
                for (int ii = 0; ii < field010.Items.Length && !bFound; ii++)
                {
                    if (field010.ItemsElementName[ii] == ConnexionUISchema.ItemsChoiceType14.a)
                    {
                        subA = field010.Items[ii];
                        bFound = true;
                    }
                }

                if (subA != null)
                {
                    if (subA.d != null)
                    {
                        if (subA.d.TrimStart(Array.Empty<char>()) != "")
                        {
                            // The result is AuthSH only for s after trimming or a literal gf
                            // prefix; any other text stays Auth.
                            if (subA.d.TrimStart(Array.Empty<char>())[0] == 's' || subA.d.StartsWith("gf"))
                            {
                                type = Utility.RecordMediaType.AuthSH;
                            }
                        }
                    }
                }
            }

            return type;
        }

        //***********************************************************
        internal static string StripDiacritics(string sWithDiacritics)
        {
            // Builds a copy of the input without the characters ALAChars reports as present; null
            // input gives an empty string, not null.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (sWithDiacritics != null)
            {
                foreach (char chData in sWithDiacritics)
                {
                    // A character is kept only when ALAChars.CharExists returns false for it;
                    // every matching character is dropped, in whatever position it appears.
                    if (!ALAChars.CharExists(chData))    // embedded in DLL
                    {
                        sb.Append(chData);
                    }
                }
            }

            return sb.ToString();
        }	// StripDiacritics

        //***********************************************************
        internal static string LoadMessageString(string sName)
        {
            // A missing message resource comes back as an empty string, so callers can concatenate
            // or display the result without a null check.
            string strRetVal = Resources.LoadString(Resources.Type.eMessage, sName);
            if (strRetVal == null)
            {
                strRetVal = "";
            }

            return strRetVal;
        }	// LoadMessageString

        //***********************************************************
        internal static Utility.RecordMediaType GetRecordTypeFromFile(string sFilename)
        {
            // Reads a record from an XML file and returns its media type. Exceptions from loading
            // the file are not caught here and reach the caller.
            Utility.RecordMediaType type = Utility.RecordMediaType.Book;
            XmlDataDocument doc = new XmlDataDocument();
            // With no resolver set, the load does not fetch external resources the XML refers to.
            doc.XmlResolver = null;
            XmlNode elemData = null;

            //Load the xml file into the document
            doc.Load(sFilename);

            //check for initial Xml tag
            string strXmlTag = Resources.LoadString(Resources.Type.eSystem, "strXmlTag");
            // Both the declaration tag name and the record element name come from system resources
            // rather than literals in this method.
            string strRecordTag = Resources.LoadString(Resources.Type.eSystem, "strRecordTag");

            //Set elemData to the first child
            elemData = doc.FirstChild;

            //Is the Xml tag there?
            if ((elemData != null) && (elemData.Name.Equals(strXmlTag)))
            {
                // The first node is skipped only when its name equals the resource value for the
                // XML declaration tag.
                elemData = elemData.NextSibling;    //advance

            }

            // Descends through first children until a node named like the record tag is reached.
            // If no such node exists on that path, elemData ends up null and the result stays
            // Book.
            while ((elemData != null) && !elemData.Name.Equals(strRecordTag))
            {
                elemData = elemData.FirstChild;
            }

            // open record element (starting at <record>
            if (elemData != null)
            {
                XmlNode elemLdr = null;
                XmlNode elem245 = null;
                XmlNode elem010 = null;

                // find the leader, 245 and 010:  these have the material sub-type
                foreach (XmlNode elemRecord in elemData.ChildNodes)
                {
                    // Direct children of the record are matched by name: a is the leader, v245
                    // marks a bibliographic record and v010 holds the authority subtype.
                    if (elemRecord.Name == "a")
                    {
                        elemLdr = elemRecord;
                    }
                    else if (elemRecord.Name == "v245")
                    {
                        elem245 = elemRecord;
                    }
                    else if (elemRecord.Name == "v010")
                    {
                        elem010 = elemRecord;
                    }

                    // we have what we need
                    if ((elemLdr != null) && (elem245 != null) && (elem010 != null))
                    {
                        // The loop ends early once all three elements are found; otherwise a later
                        // duplicate of a tag replaces the earlier one.
                        break;
                    }
                }

                if (elemLdr != null)
                {
                    // A 245 is tested first, so a record with both 245 and 010 is classified as
                    // bibliographic.
                    if (elem245 != null)  // bibliographic
                    {
                        // Leader positions 1 and 2 give the type and level codes, as in the schema
                        // overloads; a leader shorter than three characters leaves Book.
                        if (elemLdr.InnerText.Length >= 3)
                        {
                            char cType = elemLdr.InnerText[1];
                            char cBiblvl = elemLdr.InnerText[2];

                            type = GetBibFormat(cType, cBiblvl);
                        }
                    }
                    else if (elem010 != null) // authority
                    {
                        // A leader with neither 245 nor 010 falls through both tests and leaves
                        // Book.
                        type = GetAuthFormat(elem010);  // from subfield A
                    }
                }
            }

            return type;
        }	// GetRecordTypeFromFile

        //*********************************************************************
        internal static string ReplaceFillCharWithVBar(string sOldData)
        {
            // Null input returns null; otherwise every FILL_CHARACTER becomes a vertical bar.
            string strRetVal = null;

            if (sOldData != null)
            {
                strRetVal = sOldData.Replace(FILL_CHARACTER, '|');
            }

            return strRetVal;
        }	// ReplaceFillCharWithVBar

        //*********************************************************************
        internal static char ReplaceFillCharWithVBar(char chOldChar)
        {
            // Single-character form of the fill-to-bar conversion; any other character is returned
            // unchanged.
            char chRetVal = chOldChar;

            /* replace fill characters with vbars */
            if (chOldChar == FILL_CHARACTER)
            {
                chRetVal = '|';
            }

            return chRetVal;
        }	// ReplaceFillCharWithVBar

        //*********************************************************************
        internal static string ReplaceVBarWithFillChar(string sOldData)
        {
            string strRetVal = null;

            // After bars are turned into fill characters, the BLANK_LITERAL text appears as fill,
            // BLANK, fill; this string is used to find it so it can be put back.
            string strGoofyBlankString = FILL_CHARACTER + "BLANK" + FILL_CHARACTER;

            if (sOldData != null)
            {
                // Order matters: all bars are converted first, then the BLANK marker is restored.
                // For example, "a|b|BLANK|" becomes "a∎b∎BLANK∎" and then "a∎b|BLANK|".
                strRetVal = sOldData.Replace('|', FILL_CHARACTER);
                strRetVal = strRetVal.Replace(strGoofyBlankString, BLANK_LITERAL);
            }

            return strRetVal;
        }	// ReplaceVBarWithFillChar

        //*********************************************************************
        internal static char ReplaceVBarWithFillChar(char chOldChar)
        {
            // Single-character bar-to-fill conversion. It has no BLANK handling, because a lone
            // character cannot contain the marker.
            char chRetVal = chOldChar;

            /* replace vbars with fill characters */
            if (chOldChar == '|')
            {
                chRetVal = FILL_CHARACTER;
            }

            return chRetVal;
        }	// ReplaceVBarWithFillChar

        //*******************************************************************
        internal static BibLeaderField CreateBibLeaderFieldFromEditorText(string sText)
        {
            BibLeaderField leader = null;

            // Only six-character editor text is accepted. A space is placed after the fourth
            // character and another at the end, giving eight characters; "abcdef" becomes "abcd ef
            // ". Any other length, or null, returns null.
            if (sText != null && sText.Length == 6)
            {
                leader = new BibLeaderField(sText.Substring(0, 4) + " " + sText.Substring(4) + " ");
            }

            return leader;
        }	// CreateBibLeaderFieldFromEditorText

        //*******************************************************************
        internal static AuthLeaderField CreateAuthLeaderFieldFromEditorText(string sText)
        {
            AuthLeaderField leader = null;

            // Only three-character editor text is accepted. Three spaces go after the first two
            // characters and two after the last, so "xyz" becomes "xy   z  ". Any other length, or
            // null, returns null.
            if (sText != null && sText.Length == 3)
            {
                leader = new AuthLeaderField(sText.Substring(0, 2) + "   " + sText.Substring(2) + "  ");
            }

            return leader;
        }	// CreateAuthLeaderFieldFromEditorText

        /// <summary>
        /// Get the full text representation of an item type.
        /// </summary>
        /// <param name="type">item type</param>
        /// <returns>full name of item type</returns>
        internal static string GetFormatName(Utility.RecordMediaType type)
        {
            return Utility.GetFormatName(type);
        }

        //*****************************************************************
        internal static string GetXMLFilenameFromType(Utility.RecordMediaType mediaType, bool bUseRDABib, bool bUseRDAAuth)
        {
            // Chooses the workform file for a media type; the RDA flag for the matching family
            // (bibliographic or authority) picks the RDA variant. A type not listed in the switch
            // returns null.
            string xmlFilename = null;

            switch (mediaType)
            {
                case Utility.RecordMediaType.Book:
                    {
                        // Each bibliographic case sets the plain file name first and replaces it
                        // only when bUseRDABib is set; bUseRDAAuth has no effect on these cases.
                        xmlFilename = "WorkformBks.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformBksRDA.xml";
                        }

                        break;
                    }   // Book

                case Utility.RecordMediaType.ComputerFile:
                    {
                        xmlFilename = "WorkformComputerFiles.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformComputerFilesRDA.xml";
                        }
                        break;
                    }   // Computer File

                case Utility.RecordMediaType.Map:
                    {
                        xmlFilename = "WorkformMaps.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformMapsRDA.xml";
                        }
                        break;
                    }   // Map

                case Utility.RecordMediaType.Mixed:
                    {
                        xmlFilename = "WorkformMixedMaterials.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformMixedMaterialsRDA.xml";
                        }
                        break;
                    }   // Mixed

                case Utility.RecordMediaType.Score:
                    {
                        xmlFilename = "WorkformScores.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformScoresRDA.xml";
                        }
                        break;
                    }   // Score

                case Utility.RecordMediaType.Serial:
                    {
                        xmlFilename = "WorkformSerials.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformSerialsRDA.xml";
                        }
                        break;
                    }   // Serial

                case Utility.RecordMediaType.Sound:
                    {
                        xmlFilename = "WorkformSoundRecordings.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformSoundRecordingsRDA.xml";
                        }
                        break;
                    }   // Sound

                case Utility.RecordMediaType.Visual:
                    {
                        xmlFilename = "WorkformVisualMaterials.xml";
                        if (bUseRDABib)
                        {
                            xmlFilename = "WorkformVisualMaterialsRDA.xml";
                        }
                        break;
                    }   // Visual

                // Auth and AuthSH share the blank name workform, and only bUseRDAAuth decides
                // whether its RDA variant is used.
                case Utility.RecordMediaType.Auth:
                case Utility.RecordMediaType.AuthSH:
                    {
                        xmlFilename = "WorkformNameBlank.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameBlankRDA.xml";
                        }
                        break;
                    }   // Auth
            }
            return xmlFilename;
        }   // GetXMLFilenameFromType

        //*****************************************************************
        internal static string GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes workformType, bool bUseRDAAuth)
        {
            // Maps an authority workform kind to its file name, with bUseRDAAuth selecting the RDA
            // variant; a value not listed in the switch returns null.
            string xmlFilename = null;

            switch (workformType)
            {
                // Blank returns the same file names that GetXMLFilenameFromType uses for Auth and
                // AuthSH.
                case Utility.AuthorityWorkformTypes.Blank:
                    {
                        xmlFilename = "WorkformNameBlank.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameBlankRDA.xml";
                        }
                        break;
                    }

                case Utility.AuthorityWorkformTypes.Conference:
                    {
                        xmlFilename = "WorkformNameConference.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameConferenceRDA.xml";
                        }
                        break;
                    }

                case Utility.AuthorityWorkformTypes.Corporate:
                    {
                        xmlFilename = "WorkformNameCorporate.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameCorporateRDA.xml";
                        }
                        break;
                    }

                case Utility.AuthorityWorkformTypes.Family:
                    {
                        xmlFilename = "WorkformNameFamily.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameFamilyRDA.xml";
                        }
                        break;
                    }

                case Utility.AuthorityWorkformTypes.Geographic:
                    {
                        xmlFilename = "WorkformNameGeographics.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameGeographicsRDA.xml";
                        }
                        break;
                    }   

                case Utility.AuthorityWorkformTypes.NameTitle:
                    {
                        xmlFilename = "WorkformNameNameTitle.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameNameTitleRDA.xml";
                        }
                        break;
                    }

                case Utility.AuthorityWorkformTypes.Personal:
                    {
                        xmlFilename = "WorkformNamePersonal.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNamePersonalRDA.xml";
                        }
                        break;
                    }

                case Utility.AuthorityWorkformTypes.Series:
                    {
                        xmlFilename = "WorkformNameSeries.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameSeriesRDA.xml";
                        }
                        break;
                    }

                case Utility.AuthorityWorkformTypes.UniformTitle:
                    {
                        xmlFilename = "WorkformNameUniformTitle.xml";
                        if (bUseRDAAuth)
                        {
                            xmlFilename = "WorkformNameUniformTitleRDA.xml";
                        }
                        break;
                    }   
            }
            return xmlFilename;
        }   // GetXMLFilenameFromWorkformType

        //**********************************************************************
        internal static string RemoveSpaces(string sSrc, int nPadLength)
        {
            // Null input returns an empty string rather than a padded one.
            string strRetVal = "";

            if (sSrc != null)
            {
                // At most nPadLength characters are read, so text beyond that length is dropped.
                // The spaces among them are removed and the rest is padded back to nPadLength; "a
                // b c" with 5 gives "abc  ".
                for (int ii = 0; ii < sSrc.Length && ii < nPadLength; ii++)
                {
                    if (sSrc[ii] != ' ')
                    {
                        strRetVal += sSrc[ii];
                    }
                }

                /* pad to right */
                strRetVal = strRetVal.PadRight(nPadLength, ' ');
            }

            return strRetVal;
        }	// RemoveSpaces

        //**********************************************************************
        internal static string RemoveSpacesSegment(string sSrc, int nStart, int nEnd)
        {
            // Returns the input unchanged unless it is long enough to contain index nEnd.
            string strRetVal = "";

            strRetVal = sSrc;

            if (sSrc != null && sSrc.Length > nEnd)
            {
                /* get substring */
                int nLength = nEnd - nStart + 1;
                // nStart and nEnd are both inclusive. For example, "12 4 67" with 1 and 4 takes "2
                // 4 ", compacts it to "24  ", and returns "124  67", so the total length does not
                // change.
                string strSub = sSrc.Substring(nStart, nLength);

                strSub = RemoveSpaces(strSub, nLength);

                if (strSub.Length == nLength)
                {
                    // The compacted segment goes back between the untouched prefix and suffix, so
                    // characters outside nStart..nEnd keep their positions.
                    strRetVal = sSrc.Substring(0, nStart);
                    strRetVal += strSub;
                    strRetVal += sSrc.Substring(nEnd + 1);
                }
            }

            return strRetVal;
        }	// RemoveSpacesSegment

        //**********************************************************************
        internal static string AddLeadingZeroes(int nNum, int nDigits)
        {
            // Composite formatting right-aligns the number in a field nDigits wide using spaces,
            // and the Replace below turns those spaces into zeros: 42 with 5 gives "   42" and
            // then "00042". A number wider than nDigits is not cut.
            string strRetVal = String.Format("{0, " + nDigits.ToString() + "}", nNum);
            if (strRetVal == null)
            {
                strRetVal = "";
            }
            strRetVal = strRetVal.Replace(' ', '0');

            return strRetVal;
        }	// AddLeadingZeroes

        //**********************************************************
        internal static string AddLeadingZeroes(string sData, int nDigits)
        {
            string strRetVal = "";

            if (sData != null)
            {
                // Zeros are inserted at the front until the text is nDigits long. "123" with 5
                // becomes "00123"; longer text is returned as is, and null gives an empty string.
                System.Text.StringBuilder sb = new System.Text.StringBuilder(sData);
                for (int ii = 0; ii < nDigits - sData.Length; ii++)
                {
                    sb.Insert(0, '0');
                }
                strRetVal = sb.ToString();
            }

            return strRetVal;
        }	//  AddLeadingZeroes

        //***********************************************************
        internal static string ReplaceSegment(string sOldStr, int nDataStart,
                                    int nDataLength, int nNum)
        {
            string strRetVal = null;

            if (sOldStr != null && sOldStr.Length > nDataStart)
            {
                // The number is zero-padded to nDataLength and spliced over the nDataLength
                // characters starting at nDataStart. For example, "abcdefgh" with 2, 3 and 7 gives
                // "ab007fgh". The input must reach nDataStart + nDataLength or Substring throws.
                string strNum = AddLeadingZeroes(nNum, nDataLength);

                /* truncate extra on both sides */
                strRetVal = sOldStr.Substring(0, nDataStart) + strNum +
                                sOldStr.Substring(nDataStart + nDataLength);
            }

            return strRetVal;
        }	// ReplaceSegment

        //**********************************************************
        internal static char GetTypeFromFormat(Utility.RecordMediaType eFormat)
        {
            // Turns a media type back into a leader record-type code, choosing one code where
            // GetBibFormat accepts several. Types not listed, such as Auth, keep the default a.
            char chRetVal = 'a';

            switch (eFormat)
            {
                // Serial and Book share type a; GetBlvlFromFormat supplies the level code that
                // tells them apart.
                case Utility.RecordMediaType.Serial:
                case Utility.RecordMediaType.Book:
                    chRetVal = 'a';
                    break;
                case Utility.RecordMediaType.ComputerFile:
                    chRetVal = 'm';
                    break;
                case Utility.RecordMediaType.Map:
                    chRetVal = 'e';
                    break;
                case Utility.RecordMediaType.Mixed:
                    chRetVal = 'p';
                    break;
                case Utility.RecordMediaType.Sound:
                    chRetVal = 'j';
                    break;
                case Utility.RecordMediaType.Score:
                    chRetVal = 'c';
                    break;
                case Utility.RecordMediaType.Visual:
                    chRetVal = 'g';
                    break;
            }
            return chRetVal;
        }	// GetTypeFromFormat

        //**********************************************************
        internal static char GetBlvlFromFormat(Utility.RecordMediaType eFormat)
        {
            // Gives the bibliographic-level code for a media type. Mixed gives c and Serial gives
            // s; every other type, including ones not listed, gives m.
            char chRetVal = 'm';

            switch (eFormat)
            {
                case Utility.RecordMediaType.Book:
                case Utility.RecordMediaType.ComputerFile:
                case Utility.RecordMediaType.Map:
                case Utility.RecordMediaType.Score:
                case Utility.RecordMediaType.Sound:
                case Utility.RecordMediaType.Visual:
                    chRetVal = 'm';
                    break;
                case Utility.RecordMediaType.Mixed:
                    chRetVal = 'c';
                    break;
                case Utility.RecordMediaType.Serial:
                    // Paired with type a from GetTypeFromFormat, level s sends GetBibFormat back
                    // to Serial, so Serial converts in both directions without loss.
                    chRetVal = 's';
                    break;
            }
            return chRetVal;
        }	// GetBlvlFromFormat

        //**********************************************************
        /*
         *      Apply leader/007 changes from CD into updated data string
         */
        internal static string ApplyCDFixedFieldString(string sRecData, string sCDData)
        {
            string strRetVal = null;

            // Both strings must be non-null and the same length, or the result is null.
            if (sRecData != null && sCDData != null && sRecData.Length == sCDData.Length)
            {
                System.Text.StringBuilder strTemp = new System.Text.StringBuilder();
                for (int ii = 0; ii < sCDData.Length; ii++)
                {
                    // An asterisk in the CD string means the position was not changed, so the
                    // record's character is kept. For example, record "abcd" with CD "*x*y" gives
                    // "axcy".
                    if (sCDData[ii] == '*')     // not modified, use old char
                    {
                        strTemp.Append(sRecData[ii]);
                    }
                    else
                    {
                        strTemp.Append(sCDData[ii]);
                    }
                }
                strRetVal = strTemp.ToString();
            }

            return strRetVal;
        }	// ApplyCDFixedFieldString

        //**********************************************************
        internal static string SetSpaces(string sFieldData, int nOffset, int nLength)
        {
            string strRetVal = sFieldData;

            // If the range runs past the end of the string, the input is returned unchanged.
            if ((strRetVal != null) && (nOffset + nLength) <= strRetVal.Length)
            {
                for (int ii = 0; ii < nLength; ii++)
                {
                    // Each non-space character in the range is replaced by a space. For example,
                    // "abcdef" with offset 1 and length 3 gives "a   ef".
                    if (strRetVal[nOffset + ii] != ' ')
                    {
                        strRetVal = strRetVal.Substring(0, nOffset + ii) + ' ' +
                            strRetVal.Substring(nOffset + ii + 1);
                    }
                }
            }

            return strRetVal;
        }	// SetSpaces

        /// <summary>
        /// Prefixes the number according to its length. "1234567890" gives "on1234567890",
        /// "123456789" gives "ocn123456789", and "12345" gives "ocm00012345 " (padded to eight
        /// digits plus one filler space).
        /// </summary>
        public static string GetBibVELTARIXNumberWithPrefix(string sVELTARIXNum)
        {
            string sPrefixed = sVELTARIXNum;

            try
            {
                // Length is compared, not the numeric value, so a nine-character value that begins
                // with zeros still takes the ocn prefix.
                if (sVELTARIXNum.Length > NUMLEN_9DIGITS)
                {
                    sPrefixed = BIB_PREFIX_ON + sVELTARIXNum;
                }
                else if (sVELTARIXNum.Length > NUMLEN_8DIGITS)
                {
                    sPrefixed = BIB_PREFIX_OCN + sVELTARIXNum;
                }
                else
                {
                    /* pad with leading zeroes */
                    sPrefixed = BIB_PREFIX_OCM + AddLeadingZeroes(sVELTARIXNum, NUMLEN_8DIGITS);

                    /* add filler */

                    for (int ii = 0; ii < FILLER_LENGTH; ii++)
                    {
                        sPrefixed += " ";
                    }
                }
            }
            catch
            {
            }

            return sPrefixed;
        }   // GetBibVELTARIXNumberWithPrefix

        /// <summary>
        /// Takes a ConnexionUISchema.CDFrecType and adds the prefix to the 001 for export.
        /// </summary>
        /// <param name="record"></param>
        public static void AddPrefixToBib001ForExport(ConnexionUISchema.CDFRecType record)
        {
            // ItemsElementName and Items are parallel; the name at an index identifies the control
            // field stored at the same index in Items.
            var itemsElementArray = record.ItemsElementName;
            int controlIndex = -1;

            // Determinee if 001 exists and flag it if it does
            for (int nItem = 0; nItem < itemsElementArray.GetLength(0); nItem++)
            {
                // The enum value is matched by its name text. The loop does not stop at a match,
                // so if several entries are named c001, the last one is changed.
                if (itemsElementArray[nItem].ToString() == "c001")
                {
                    controlIndex = nItem;
                }
            }

            // Add the prefix 
            if (controlIndex > -1)
            {
                // The value is rewritten in place on the caller's record. Calling this twice
                // prefixes twice: "ocm00012345 " is 12 characters, so a second call gives
                // "onocm00012345 ".
                record.Items[controlIndex].Value = GetBibVELTARIXNumberWithPrefix(record.Items[controlIndex].Value);
            }

        }

        /// <summary>
        /// Takes a ConnexionUISchema.CDFrecType1 and adds the prefix to the 001 for export.
        /// </summary>
        /// <param name="record"></param>
        public static void AddPrefixToBib001ForExport(ConnexionUISchema.CDFRecType1 record)
        {
            // Same in-place 001 prefixing for the CDFRecType1 schema variant, using its own
            // parallel ItemsElementName and Items arrays.
            var itemsElementArray = record.ItemsElementName;
            int controlIndex = -1;

            // Determinee if 001 exists and flag it if it does
            for (int nItem = 0; nItem < itemsElementArray.GetLength(0); nItem++)
            {
                if (itemsElementArray[nItem].ToString() == "c001")
                {
                    controlIndex = nItem;
                }
            }

            // Add the prefix 
            if (controlIndex > -1)
            {
                // Same single-pass mutation as the CDFRecType overload: call it once per record,
                // because the result of a first call is long enough to receive the on prefix on a
                // second.
                record.Items[controlIndex].Value = GetBibVELTARIXNumberWithPrefix(record.Items[controlIndex].Value);
            }

        }

        #endregion

	}

	#endregion

}
