/*
 * Translates short text names into members of two schema enums, ItemsChoiceType6 for subfield
 * codes and ItemsChoiceType7 for control-field names, so callers can pick an element kind from a
 * string. Each method lowercases its input and then matches it against a switch whose labels spell
 * the enum members exactly. The two differ on unknown input: the subfield mapper throws an
 * exception with a localized message, while the control-field mapper quietly returns its default.
 * Neither method keeps state, so they can be called in any order.
 */
using ConnexionUISchema;
using System;

namespace CatRecordLib {
    public partial class CatRecordScriptUtil {
        /// <summary>
        /// Matching is case-insensitive because of the lowercasing; for example "SA" becomes "sa"
        /// and yields ItemsChoiceType6.sa. The accepted names are "s" followed by a single digit 0
        /// to 9 or a single letter a to z, 36 in all.
        /// </summary>
        internal static ItemsChoiceType6 NameToItemsChoiceType6(string sName) {
            ItemsChoiceType6 SubfieldID = ItemsChoiceType6.s3; //default

            // A null name throws NullReferenceException here, before the switch runs, so the
            // default branch only ever sees non-null text.
            sName = sName.ToLower();
            switch (sName) {
                case "s0":
                    SubfieldID = ItemsChoiceType6.s0;
                    break;
                case "s3":
                    SubfieldID = ItemsChoiceType6.s3;
                    break;
                case "s8":
                    SubfieldID = ItemsChoiceType6.s8;
                    break;
                case "s9":
                    SubfieldID = ItemsChoiceType6.s9;
                    break;
                case "st":
                    SubfieldID = ItemsChoiceType6.st;
                    break;
                case "su":
                    SubfieldID = ItemsChoiceType6.su;
                    break;
                case "sv":
                    SubfieldID = ItemsChoiceType6.sv;
                    break;
                case "sw":
                    SubfieldID = ItemsChoiceType6.sw;
                    break;
                case "sp":
                    SubfieldID = ItemsChoiceType6.sp;
                    break;
                case "sq":
                    SubfieldID = ItemsChoiceType6.sq;
                    break;
                case "sr":
                    SubfieldID = ItemsChoiceType6.sr;
                    break;
                case "ss":
                    SubfieldID = ItemsChoiceType6.ss;
                    break;
                case "sx":
                    SubfieldID = ItemsChoiceType6.sx;
                    break;
                case "sy":
                    SubfieldID = ItemsChoiceType6.sy;
                    break;
                case "sz":
                    SubfieldID = ItemsChoiceType6.sz;
                    break;
                case "sd":
                    SubfieldID = ItemsChoiceType6.sd;
                    break;
                case "se":
                    SubfieldID = ItemsChoiceType6.se;
                    break;
                case "sf":
                    SubfieldID = ItemsChoiceType6.sf;
                    break;
                case "sg":
                    SubfieldID = ItemsChoiceType6.sg;
                    break;
                case "sa":
                    SubfieldID = ItemsChoiceType6.sa;
                    break;
                case "sb":
                    SubfieldID = ItemsChoiceType6.sb;
                    break;
                case "sc":
                    SubfieldID = ItemsChoiceType6.sc;
                    break;
                case "sl":
                    SubfieldID = ItemsChoiceType6.sl;
                    break;
                case "sm":
                    SubfieldID = ItemsChoiceType6.sm;
                    break;
                case "sn":
                    SubfieldID = ItemsChoiceType6.sn;
                    break;
                case "so":
                    SubfieldID = ItemsChoiceType6.so;
                    break;
                case "sh":
                    SubfieldID = ItemsChoiceType6.sh;
                    break;
                case "si":
                    SubfieldID = ItemsChoiceType6.si;
                    break;
                case "sj":
                    SubfieldID = ItemsChoiceType6.sj;
                    break;
                case "sk":
                    SubfieldID = ItemsChoiceType6.sk;
                    break;
                case "s4":
                    SubfieldID = ItemsChoiceType6.s4;
                    break;
                case "s5":
                    SubfieldID = ItemsChoiceType6.s5;
                    break;
                case "s6":
                    SubfieldID = ItemsChoiceType6.s6;
                    break;
                case "s7":
                    SubfieldID = ItemsChoiceType6.s7;
                    break;
                case "s1":
                    SubfieldID = ItemsChoiceType6.s1;
                    break;
                case "s2":
                    SubfieldID = ItemsChoiceType6.s2;
                    break;
                default:
                    // Any name outside the list lands here; the message template is looked up by
                    // the key "strInvalidSubfieldCode" and the caller receives a plain Exception
                    // rather than a fallback value.
                    string sError = Resources.LoadString(Resources.Type.eMessage, "strInvalidSubfieldCode");
                    // Only the first character is dropped, whatever it is, so "sab" is reported as
                    // "ab" and "xy" as "y", while an empty name skips the Substring and is
                    // formatted in as an empty string.
                    if (sName != null && sName.Length > 0)
                        sName = sName.Substring(1); //strip off leading "s"
                    throw new Exception(String.Format(sError, sName));
            } //switch

            // Reached only through a matched case, so the value returned is always one assigned
            // inside the switch.
            return SubfieldID;
        } //NameToItemsChoiceType6

        /// <summary>
        /// Maps control-field names "c001" through "c009", ignoring case; for example "C008" is
        /// lowercased to "c008" and yields ItemsChoiceType7.c008.
        /// </summary>
        internal static ItemsChoiceType7 NameToItemsChoiceType7(string sName) {
            // Unlike the subfield mapper, this initial value is what comes back for any name the
            // switch does not match, so an unrecognised or misspelt name such as "c010" silently
            // becomes c007 instead of raising an error.
            ItemsChoiceType7 ControlField = ItemsChoiceType7.c007; //default

            // As in the subfield mapper, a null name throws here rather than falling through to
            // the c007 default.
            sName = sName.ToLower();
            switch (sName) {
                case "c007":
                    ControlField = ItemsChoiceType7.c007;
                    break;
                case "c001":
                    ControlField = ItemsChoiceType7.c001;
                    break;
                case "c002":
                    ControlField = ItemsChoiceType7.c002;
                    break;
                case "c003":
                    ControlField = ItemsChoiceType7.c003;
                    break;
                case "c008":
                    ControlField = ItemsChoiceType7.c008;
                    break;
                case "c009":
                    ControlField = ItemsChoiceType7.c009;
                    break;
                case "c004":
                    ControlField = ItemsChoiceType7.c004;
                    break;
                case "c005":
                    ControlField = ItemsChoiceType7.c005;
                    break;
                case "c006":
                    ControlField = ItemsChoiceType7.c006;
                    break;
            } //switch

            return ControlField;
        } //NameToItemsChoiceType7
    } //end of class CatRecordScriptUtil
} //end of namespace CatRecordLib
