/*
 * Translates short, case-insensitive name strings into values of three choice enums from
 * ConnexionUISchema, one static method per enum. The first two methods share one table: "s"
 * followed by a digit or letter maps to a numbered choice, and any other name makes them throw an
 * Exception with a localized message. The third method maps a small set of "c"-prefixed names and
 * has no error path, so unknown names fall back to a fixed value. None of the methods keep state,
 * so they can be called in any order.
 */
using System;
namespace CatRecordLib {
public partial class CatRecordScriptUtil {

    /// <summary>
    /// Converts a name such as "s0" or "sk" to the matching ItemsChoiceType10 member by lowercasing
    /// it and testing it against a switch. It returns a value only when a case matches, because
    /// every other input throws.
    /// </summary>
    internal static ConnexionUISchema.ItemsChoiceType10 NameToItemsChoiceType10( string sName ) {
            // The default branch throws, so every path that returns assigns this variable again.
            // This starting value never reaches a caller and only serves definite assignment.
            ConnexionUISchema.ItemsChoiceType10 it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice3;
            // Lowercasing first makes matching case-insensitive, so "SK" and "sk" both match. A
            // null name throws here, before the switch or the null check below are reached.
            sName = sName.ToLower();
            // Digit codes s0 to s9 map to Choice0 to Choice9. Letter codes map to Choice10 onward
            // in alphabet order: sa is 10, and each later letter adds one. For example, "sm" has m
            // twelve letters after a, giving 10 + 12 = 22, which is cbf0Choice22. The order of the
            // cases does not matter, because each label is unique.
            switch ( sName ) {
                case "s0":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice0;
                break;
                case "s3":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice3;
                break;
                case "s2":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice2;
                break;
                case "s1":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice1;
                break;
                case "s7":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice7;
                break;
                case "s6":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice6;
                break;
                case "s5":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice5;
                break;
                case "s4":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice4;
                break;
                case "s9":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice9;
                break;
                case "s8":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice8;
                break;
                case "ss":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice28;
                break;
                case "sr":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice27;
                break;
                case "sq":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice26;
                break;
                case "sp":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice25;
                break;
                case "sw":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice32;
                break;
                case "sv":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice31;
                break;
                case "su":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice30;
                break;
                case "st":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice29;
                break;
                case "sz":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice35;
                break;
                case "sy":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice34;
                break;
                case "sx":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice33;
                break;
                case "sc":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice12;
                break;
                case "sb":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice11;
                break;
                case "sa":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice10;
                break;
                case "sg":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice16;
                break;
                case "sf":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice15;
                break;
                case "se":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice14;
                break;
                case "sd":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice13;
                break;
                case "sk":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice20;
                break;
                case "sj":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice19;
                break;
                case "si":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice18;
                break;
                case "sh":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice17;
                break;
                case "so":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice24;
                break;
                case "sn":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice23;
                break;
                case "sm":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice22;
                break;
                case "sl":
                    it = ConnexionUISchema.ItemsChoiceType10.cbf0Choice21;
                break;

                // Any name outside s0 to s9 and sa to sz ends here, including valid-looking codes
                // with extra characters such as "s10".
                default:
                    // The message template is loaded from resources, and sName is formatted into
                    // it.
                    var sMsg = Resources.LoadString( Resources.Type.eMessage, "strInvalidSubfieldCode" );
                    // The first character is dropped so the message shows the code without its
                    // leading "s". For example, "S$" lowercases to "s$" and is reported as "$".
                    // The length test keeps an empty name from reaching Substring(1), so "" is
                    // reported as an empty string.
                    if ( (sName != null) && (sName.Length > 0) )
                        sName = sName.Substring( 1 );
                    // A plain System.Exception is thrown, so callers that want to handle a bad
                    // code must catch Exception itself.
                    throw new Exception( string.Format( sMsg, sName ) );
             }
             return it;
        }


    /// <summary>
    /// Uses the same name table as NameToItemsChoiceType10, but returns cbf1-prefixed
    /// ItemsChoiceType11 members. For example, "sa" gives cbf1Choice10 and "S9" gives cbf1Choice9.
    /// A change to one table usually needs the same change in the other to keep them in step.
    /// </summary>
    internal static ConnexionUISchema.ItemsChoiceType11 NameToItemsChoiceType11( string sName ) {
            // This starting value differs from the one in NameToItemsChoiceType10, but it is
            // overwritten by every matching case and never returned, because unmatched names
            // throw.
            ConnexionUISchema.ItemsChoiceType11 it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice0;
            // As in the method above, this makes matching case-insensitive and throws on a null
            // name.
            sName = sName.ToLower();
            // Digits map to Choice0 to Choice9 and letters a to z map to Choice10 to Choice35. For
            // example, "sz" gives 10 + 25 = 35, which is cbf1Choice35.
            switch ( sName ) {
                case "s0":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice0;
                break;
                case "s3":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice3;
                break;
                case "s2":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice2;
                break;
                case "s1":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice1;
                break;
                case "s7":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice7;
                break;
                case "s6":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice6;
                break;
                case "s5":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice5;
                break;
                case "s4":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice4;
                break;
                case "s9":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice9;
                break;
                case "s8":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice8;
                break;
                case "ss":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice28;
                break;
                case "sr":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice27;
                break;
                case "sq":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice26;
                break;
                case "sp":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice25;
                break;
                case "sw":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice32;
                break;
                case "sv":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice31;
                break;
                case "su":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice30;
                break;
                case "st":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice29;
                break;
                case "sz":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice35;
                break;
                case "sy":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice34;
                break;
                case "sx":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice33;
                break;
                case "sc":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice12;
                break;
                case "sb":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice11;
                break;
                case "sa":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice10;
                break;
                case "sg":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice16;
                break;
                case "sf":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice15;
                break;
                case "se":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice14;
                break;
                case "sd":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice13;
                break;
                case "sk":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice20;
                break;
                case "sj":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice19;
                break;
                case "si":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice18;
                break;
                case "sh":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice17;
                break;
                case "so":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice24;
                break;
                case "sn":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice23;
                break;
                case "sm":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice22;
                break;
                case "sl":
                    it = ConnexionUISchema.ItemsChoiceType11.cbf1Choice21;
                break;

                // Unmatched names are reported the same way as in NameToItemsChoiceType10, using
                // the same resource key and with the first character stripped.
                default:
                    var sMsg = Resources.LoadString( Resources.Type.eMessage, "strInvalidSubfieldCode" );
                    if ( (sName != null) && (sName.Length > 0) )
                        sName = sName.Substring( 1 );
                    // Like its counterpart, this throws a plain Exception, not a more specific
                    // exception type.
                    throw new Exception( string.Format( sMsg, sName ) );
            }
            return it;
    }

    /// <summary>
    /// Maps the names c001 to c005, c008 and c009 to ItemsChoiceType12 members Choice0 to Choice6
    /// in ascending order. Because there is no c006 or c007, c008 becomes Choice5 and c009 becomes
    /// Choice6. Unlike the two methods above, it never throws on an unknown name.
    /// </summary>
    internal static ConnexionUISchema.ItemsChoiceType12 NameToItemsChoiceType12( string sName ) {
            // This starting value is the result for every name the switch does not match. An input
            // such as "c007" or "xyz" therefore returns cbf2Choice6, the same value as "c009", and
            // callers cannot tell these cases apart from the result.
            ConnexionUISchema.ItemsChoiceType12 it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice6;
            // Matching is case-insensitive, so "C001" gives cbf2Choice0. A null name still throws
            // here.
            sName = sName.ToLower();
            // There is no default branch, so unmatched names leave the starting value in place and
            // no error is raised.
            switch ( sName ) {
                case "c009":
                    it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice6;
                break;
                case "c003":
                    it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice2;
                break;
                case "c002":
                    it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice1;
                break;
                case "c001":
                    it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice0;
                break;
                case "c008":
                    it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice5;
                break;
                case "c005":
                    it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice4;
                break;
                case "c004":
                    it = ConnexionUISchema.ItemsChoiceType12.cbf2Choice3;
                break;
            }
            // This holds either the matched member or cbf2Choice6 when nothing matched.
            return it;
        }
}
}
