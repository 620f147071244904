/*
 * Converts short text codes into values of two schema enumerations, as static helpers on the
 * partial CatRecordScriptUtil class. Both methods lower-case their input first, so matching
 * ignores case, and then pick the enum member through a switch. They differ on unknown input:
 * NameToItemsChoiceType13 falls back to its h4 default, while NameToItemsChoiceType14 throws an
 * exception whose message comes from the resource table. Neither method keeps state, so they can
 * be called in any order.
 */
using System;

namespace CatRecordLib
{
    public partial class CatRecordScriptUtil
    {
        /// <summary>
        /// Maps a "c" code to an ItemsChoiceType13 member. Only six codes are listed, so any other
        /// string, such as "c003", returns h4 and raises no error.
        /// </summary>
        internal static ConnexionUISchema.ItemsChoiceType13 NameToItemsChoiceType13(string sName)
        {
            // h4 is both the result for "c008" and the fallback, so a caller cannot tell a real
            // "c008" from an unrecognised code by the result alone.
            ConnexionUISchema.ItemsChoiceType13 data = ConnexionUISchema.ItemsChoiceType13.h4;
            // Lower-casing lets "C001" match the "c001" case and return h.
            sName = sName.ToLower();
            switch (sName)
            {
                case "c008":
                    data = ConnexionUISchema.ItemsChoiceType13.h4;
                    break;
                case "c001":
                    data = ConnexionUISchema.ItemsChoiceType13.h;
                    break;
                case "c009":
                    data = ConnexionUISchema.ItemsChoiceType13.h5;
                    break;
                case "c002":
                    data = ConnexionUISchema.ItemsChoiceType13.h1;
                    break;
                case "c005":
                    data = ConnexionUISchema.ItemsChoiceType13.h3;
                    break;
                case "c004":
                    data = ConnexionUISchema.ItemsChoiceType13.h2;
                    break;
            }

            return data;
        }


        /// <summary>
        /// Maps an "s" code to the ItemsChoiceType14 member of the same name by exact match after
        /// lower-casing; for example, "SA" becomes "sa" and returns sa. Unlike
        /// NameToItemsChoiceType13, an unknown code throws instead of falling back to a default.
        /// </summary>
        internal static ConnexionUISchema.ItemsChoiceType14 NameToItemsChoiceType14(string sName)
        {
            // This start value is returned only when "s0" matches, because every other path either
            // assigns a case value or throws.
            ConnexionUISchema.ItemsChoiceType14 rtvData = ConnexionUISchema.ItemsChoiceType14.s0;
            sName = sName.ToLower();

            switch (sName)
            {
                case "s0":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s0;
                    break;
                case "sy":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sy;
                    break;
                case "sx":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sx;
                    break;
                case "sz":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sz;
                    break;
                case "se":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.se;
                    break;
                case "sd":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sd;
                    break;
                case "sg":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sg;
                    break;
                case "sf":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sf;
                    break;
                case "sa":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sa;
                    break;
                case "sc":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sc;
                    break;
                case "sb":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sb;
                    break;
                case "sm":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sm;
                    break;
                case "sl":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sl;
                    break;
                case "so":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.so;
                    break;
                case "sn":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sn;
                    break;
                case "si":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.si;
                    break;
                case "sh":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sh;
                    break;
                case "sk":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sk;
                    break;
                case "sj":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sj;
                    break;
                case "s5":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s5;
                    break;
                case "s4":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s4;
                    break;
                case "s7":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s7;
                    break;
                case "s6":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s6;
                    break;
                case "s1":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s1;
                    break;
                case "s3":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s3;
                    break;
                case "s2":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s2;
                    break;
                case "s9":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s9;
                    break;
                case "s8":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.s8;
                    break;
                case "su":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.su;
                    break;
                case "st":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.st;
                    break;
                case "sw":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sw;
                    break;
                case "sv":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sv;
                    break;
                case "sq":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sq;
                    break;
                case "sp":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sp;
                    break;
                case "ss":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.ss;
                    break;
                case "sr":
                    rtvData = ConnexionUISchema.ItemsChoiceType14.sr;
                    break;
                // Any code not listed above ends here and throws, including the empty string.
                default:
                    {
                        // The message is a format string from the message resources, and the code
                        // is filled into it below.
                        string sExceptionMessage = Resources.LoadString(
                            Resources.Type.eMessage, "strInvalidSubfieldCode"
                        );
                        // The length check stops Substring(1) from running on an empty string,
                        // where it would throw ArgumentOutOfRangeException instead of the intended
                        // message.
                        if (sName != null && sName.Length > 0)
                        {
                            // Drops the first character before formatting, so an unknown "ZQ",
                            // lowered to "zq", is reported as "q".
                            sName = sName.Substring(1);
                        }

                        // A plain System.Exception is thrown, so callers that want to handle it
                        // must catch the base exception type.
                        throw new System.Exception(
                            string.Format(
                            sExceptionMessage, sName
                            )
                        );
                    }
            }

            // Reached only after a matching case, because the default branch always throws.
            return rtvData;
        }
    }
}
