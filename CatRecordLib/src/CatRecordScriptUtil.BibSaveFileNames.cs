/*
 * Turns field and subfield name strings into members of three schema enumerations for record
 * scripts, using one switch per enumeration after lowercasing the input. The two subfield
 * converters accept the same 36 codes: "s" followed by a letter a–z or a digit 0–9. Any other code
 * makes them throw an Exception whose localized message shows the code without its first
 * character. The control field converter accepts "c001" through "c009" and quietly returns c002
 * for any other name instead of throwing. The methods are static and keep no state, so they can be
 * called in any order.
 */
using System;

namespace CatRecordLib
{
    /// <summary>
    /// Utility functions used while executing record scripts
    /// </summary>
    public partial class CatRecordScriptUtil
    {
        #region Type conversion functions

        /// <summary>
        /// Convert a MARC XML subfield name to a ItemsChoiceType3 enumeration.
        /// </summary>
        /// <param name="sName">The name, which must be "sa", "sb", "sc", etc.</param>
        /// <returns>The enumerated value.</returns>
        internal static ConnexionUISchema.ItemsChoiceType3 NameToItemsChoiceType3(string sName)
        {
            // Gives the local a definite value before the switch; each named case overwrites it
            // and the default throws, so the result always comes from a matched case.
            ConnexionUISchema.ItemsChoiceType3 eName = ConnexionUISchema.ItemsChoiceType3.sr;
            // Lowercasing makes the match case-insensitive, so "SA" and "sA" both reach the "sa"
            // case; a null name throws a NullReferenceException here, before the switch runs.
            sName = sName.ToLower();
            // String cases must match exactly, so their order here has no effect on the result.
            switch (sName)
            {
                // This first group maps the letters p through z.
                case "sr":
                    eName = ConnexionUISchema.ItemsChoiceType3.sr;
                    break;
                case "ss":
                    eName = ConnexionUISchema.ItemsChoiceType3.ss;
                    break;
                case "sp":
                    eName = ConnexionUISchema.ItemsChoiceType3.sp;
                    break;
                case "sq":
                    eName = ConnexionUISchema.ItemsChoiceType3.sq;
                    break;
                case "sv":
                    eName = ConnexionUISchema.ItemsChoiceType3.sv;
                    break;
                case "sw":
                    eName = ConnexionUISchema.ItemsChoiceType3.sw;
                    break;
                case "st":
                    eName = ConnexionUISchema.ItemsChoiceType3.st;
                    break;
                case "su":
                    eName = ConnexionUISchema.ItemsChoiceType3.su;
                    break;
                case "sz":
                    eName = ConnexionUISchema.ItemsChoiceType3.sz;
                    break;
                case "sx":
                    eName = ConnexionUISchema.ItemsChoiceType3.sx;
                    break;
                case "sy":
                    eName = ConnexionUISchema.ItemsChoiceType3.sy;
                    break;

                // This group maps the letters a through o, which with the group above covers the
                // whole alphabet.
                case "sb":
                    eName = ConnexionUISchema.ItemsChoiceType3.sb;
                    break;
                case "sc":
                    eName = ConnexionUISchema.ItemsChoiceType3.sc;
                    break;
                case "sa":
                    eName = ConnexionUISchema.ItemsChoiceType3.sa;
                    break;
                case "sf":
                    eName = ConnexionUISchema.ItemsChoiceType3.sf;
                    break;
                case "sg":
                    eName = ConnexionUISchema.ItemsChoiceType3.sg;
                    break;
                case "sd":
                    eName = ConnexionUISchema.ItemsChoiceType3.sd;
                    break;
                case "se":
                    eName = ConnexionUISchema.ItemsChoiceType3.se;
                    break;
                case "sj":
                    eName = ConnexionUISchema.ItemsChoiceType3.sj;
                    break;
                case "sk":
                    eName = ConnexionUISchema.ItemsChoiceType3.sk;
                    break;
                case "sh":
                    eName = ConnexionUISchema.ItemsChoiceType3.sh;
                    break;
                case "si":
                    eName = ConnexionUISchema.ItemsChoiceType3.si;
                    break;
                case "sn":
                    eName = ConnexionUISchema.ItemsChoiceType3.sn;
                    break;
                case "so":
                    eName = ConnexionUISchema.ItemsChoiceType3.so;
                    break;
                case "sl":
                    eName = ConnexionUISchema.ItemsChoiceType3.sl;
                    break;
                case "sm":
                    eName = ConnexionUISchema.ItemsChoiceType3.sm;
                    break;

                // This group maps the digits 0 through 9, giving 36 accepted codes in all.
                case "s2":
                    eName = ConnexionUISchema.ItemsChoiceType3.s2;
                    break;
                case "s0":
                    eName = ConnexionUISchema.ItemsChoiceType3.s0;
                    break;
                case "s3":
                    eName = ConnexionUISchema.ItemsChoiceType3.s3;
                    break;
                case "s1":
                    eName = ConnexionUISchema.ItemsChoiceType3.s1;
                    break;
                case "s6":
                    eName = ConnexionUISchema.ItemsChoiceType3.s6;
                    break;
                case "s7":
                    eName = ConnexionUISchema.ItemsChoiceType3.s7;
                    break;
                case "s4":
                    eName = ConnexionUISchema.ItemsChoiceType3.s4;
                    break;
                case "s5":
                    eName = ConnexionUISchema.ItemsChoiceType3.s5;
                    break;
                case "s8":
                    eName = ConnexionUISchema.ItemsChoiceType3.s8;
                    break;
                case "s9":
                    eName = ConnexionUISchema.ItemsChoiceType3.s9;
                    break;
                default:
                    // Loads the localized message template, whose format placeholder receives the
                    // rejected code.
                    string s = Resources.LoadString(Resources.Type.eMessage, "strInvalidSubfieldCode");
                    // Guards the Substring call, because Substring(1) on an empty string would
                    // return empty but is skipped here; an empty name is passed to the message as
                    // "".
                    if (sName != null && sName.Length > 0)
                    {
                        // Drops the first character whatever it is, so "s$" reports "$" and "xq"
                        // reports "q", showing the bare subfield code.
                        sName = sName.Substring(1);
                    }
                    // A plain Exception is thrown, so callers that want to recover must catch the
                    // general Exception type.
                    throw new Exception(
                        string.Format(s, sName));
            }
            // Reached only when a case matched, so the value always corresponds to the input name.
            return eName;
        }

        /// <summary>
        /// Convert a MARC XML subfield name to a ItemsChoiceType4 enumeration.
        /// </summary>
        /// <param name="sName">The name, which must be "sa", "sb", "sc", etc.</param>
        /// <returns>The enumerated value.</returns>
        internal static ConnexionUISchema.ItemsChoiceType4 NameToItemsChoiceType4(string sName)
        {
            // Same mapping as the ItemsChoiceType3 converter, but into a separate enumeration
            // whose member names are the same; the starting value is overwritten by every case
            // that matches.
            ConnexionUISchema.ItemsChoiceType4 eName = ConnexionUISchema.ItemsChoiceType4.sr;
            // Makes matching case-insensitive, so "S0" reaches the "s0" case; a null name throws
            // here before the switch.
            sName = sName.ToLower();
            switch (sName)
            {
                // Letters p through z.
                case "sr":
                    eName = ConnexionUISchema.ItemsChoiceType4.sr;
                    break;
                case "ss":
                    eName = ConnexionUISchema.ItemsChoiceType4.ss;
                    break;
                case "sp":
                    eName = ConnexionUISchema.ItemsChoiceType4.sp;
                    break;
                case "sq":
                    eName = ConnexionUISchema.ItemsChoiceType4.sq;
                    break;
                case "sv":
                    eName = ConnexionUISchema.ItemsChoiceType4.sv;
                    break;
                case "sw":
                    eName = ConnexionUISchema.ItemsChoiceType4.sw;
                    break;
                case "st":
                    eName = ConnexionUISchema.ItemsChoiceType4.st;
                    break;
                case "su":
                    eName = ConnexionUISchema.ItemsChoiceType4.su;
                    break;
                case "sz":
                    eName = ConnexionUISchema.ItemsChoiceType4.sz;
                    break;
                case "sx":
                    eName = ConnexionUISchema.ItemsChoiceType4.sx;
                    break;
                case "sy":
                    eName = ConnexionUISchema.ItemsChoiceType4.sy;
                    break;

                // Letters a through o.
                case "sb":
                    eName = ConnexionUISchema.ItemsChoiceType4.sb;
                    break;
                case "sc":
                    eName = ConnexionUISchema.ItemsChoiceType4.sc;
                    break;
                case "sa":
                    eName = ConnexionUISchema.ItemsChoiceType4.sa;
                    break;
                case "sf":
                    eName = ConnexionUISchema.ItemsChoiceType4.sf;
                    break;
                case "sg":
                    eName = ConnexionUISchema.ItemsChoiceType4.sg;
                    break;
                case "sd":
                    eName = ConnexionUISchema.ItemsChoiceType4.sd;
                    break;
                case "se":
                    eName = ConnexionUISchema.ItemsChoiceType4.se;
                    break;
                case "sj":
                    eName = ConnexionUISchema.ItemsChoiceType4.sj;
                    break;
                case "sk":
                    eName = ConnexionUISchema.ItemsChoiceType4.sk;
                    break;
                case "sh":
                    eName = ConnexionUISchema.ItemsChoiceType4.sh;
                    break;
                case "si":
                    eName = ConnexionUISchema.ItemsChoiceType4.si;
                    break;
                case "sn":
                    eName = ConnexionUISchema.ItemsChoiceType4.sn;
                    break;
                case "so":
                    eName = ConnexionUISchema.ItemsChoiceType4.so;
                    break;
                case "sl":
                    eName = ConnexionUISchema.ItemsChoiceType4.sl;
                    break;
                case "sm":
                    eName = ConnexionUISchema.ItemsChoiceType4.sm;
                    break;

                // Digits 0 through 9; a code outside these three groups falls through to the
                // default and throws.
                case "s2":
                    eName = ConnexionUISchema.ItemsChoiceType4.s2;
                    break;
                case "s0":
                    eName = ConnexionUISchema.ItemsChoiceType4.s0;
                    break;
                case "s3":
                    eName = ConnexionUISchema.ItemsChoiceType4.s3;
                    break;
                case "s1":
                    eName = ConnexionUISchema.ItemsChoiceType4.s1;
                    break;
                case "s6":
                    eName = ConnexionUISchema.ItemsChoiceType4.s6;
                    break;
                case "s7":
                    eName = ConnexionUISchema.ItemsChoiceType4.s7;
                    break;
                case "s4":
                    eName = ConnexionUISchema.ItemsChoiceType4.s4;
                    break;
                case "s5":
                    eName = ConnexionUISchema.ItemsChoiceType4.s5;
                    break;
                case "s8":
                    eName = ConnexionUISchema.ItemsChoiceType4.s8;
                    break;
                case "s9":
                    eName = ConnexionUISchema.ItemsChoiceType4.s9;
                    break;
                default:
                    // Uses the same message resource as the ItemsChoiceType3 converter, so both
                    // report an invalid code the same way.
                    string s = Resources.LoadString(Resources.Type.eMessage,
                        "strInvalidSubfieldCode");
                    // An empty name skips the trim and shows as an empty code in the message.
                    if (sName != null && sName.Length > 0)
                    {
                        // Removes the leading character, so "s#" appears in the message as "#".
                        sName = sName.Substring(1);
                    }
                    // Callers get a general Exception, not a more specific type, for an unknown
                    // subfield code.
                    throw new Exception(string.Format(s, sName));
            }
            // Returned only after a successful match.
            return eName;
        }

        /// <summary>
        /// Convert a string with the name of an control field to a ItemsChoiceType5 enumeration.
        /// </summary>
        /// <param name="sName">The name, which must be "c001", "c002", etc.</param>
        /// <returns>The enumerated value.</returns>
        internal static ConnexionUISchema.ItemsChoiceType5 NameToItemsChoiceType5(string sName)
        {
            // Unlike the subfield converters, this starting value is also the fallback: any name
            // not listed below, such as "c010", "245" or "", returns c002 and does not raise an
            // error.
            ConnexionUISchema.ItemsChoiceType5 eName = ConnexionUISchema.ItemsChoiceType5.c002;
            // Lowercasing lets "C008" match "c008"; a null name still throws a
            // NullReferenceException here.
            sName = sName.ToLower();
            // There is no default branch, so an unmatched name leaves eName at c002.
            switch (sName)
            {
                case "c002":
                    eName = ConnexionUISchema.ItemsChoiceType5.c002;
                    break;
                case "c003":
                    eName = ConnexionUISchema.ItemsChoiceType5.c003;
                    break;
                case "c001":
                    eName = ConnexionUISchema.ItemsChoiceType5.c001;
                    break;
                case "c006":
                    eName = ConnexionUISchema.ItemsChoiceType5.c006;
                    break;
                case "c007":
                    eName = ConnexionUISchema.ItemsChoiceType5.c007;
                    break;
                case "c004":
                    eName = ConnexionUISchema.ItemsChoiceType5.c004;
                    break;
                case "c005":
                    eName = ConnexionUISchema.ItemsChoiceType5.c005;
                    break;
                case "c008":
                    eName = ConnexionUISchema.ItemsChoiceType5.c008;
                    break;
                case "c009":
                    eName = ConnexionUISchema.ItemsChoiceType5.c009;
                    break;
            }
            // The caller cannot tell a real "c002" from an unknown name, because both return the
            // same value.
            return eName;
        }
        #endregion
    }
}
