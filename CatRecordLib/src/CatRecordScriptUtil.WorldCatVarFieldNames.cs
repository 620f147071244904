/*
 * Maps a field name string such as "v245" or "V245" to the member of the Items1ChoiceType
 * enumeration that has the same name, ignoring case. It does this with a single internal static
 * lookup on the partial, COM-visible CatRecordScriptUtil class. The lookup lowercases the name and
 * compares it against a fixed set of lowercase case labels, then returns the matching member. It
 * keeps no state and touches no fields, so calls need no particular order. Any name that matches
 * no label, including the empty string, comes back as Items1ChoiceType.v598. COM clients see only
 * public members, so this internal method is not itself exposed to scripts.
 */
namespace CatRecordLib
{
    using ConnexionUISchema;
    
    
    /// <summary>
    ///CatRecordScriptUtil exposes utility functions to Javascript scripts
    ///</summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public partial class CatRecordScriptUtil
    {
        /// <summary>
        /// The method lowercases sName and then compares it against lowercase labels. The matching
        /// case assigns its enum member and breaks, and the method returns that value. There is no
        /// default label, so a name that is not listed passes through the switch and keeps the
        /// initial value. A null sName throws NullReferenceException at the ToLower call, before
        /// any matching, so callers must pass a non-null string. The result carries no "not found"
        /// flag: an unknown name and "v598" both return Items1ChoiceType.v598, so a caller that
        /// must tell them apart has to check the name itself.
        /// </summary>
        internal static Items1ChoiceType NameToItems1ChoiceType(string sName) {
            // The starting value also serves as the fallback for every unmatched input, because
            // the switch below has no default branch. For example, "", "v99" and " v100" (with a
            // leading space) match no label and return v598. The @ is C#'s verbatim-identifier
            // prefix; it does not change which member is referenced, which is v598.
            Items1ChoiceType resultItems1ChoiceType = Items1ChoiceType.@v598;
            // Reassigning the parameter changes only this method's local copy; the caller's string
            // is unchanged, since strings are immutable and passed by value. Lowercasing is what
            // makes the match case-insensitive: every label below is written in lowercase, so
            // "V245" becomes "v245" and reaches the v245 case. ToLower follows the current
            // culture's casing rules, and it does not trim whitespace or strip any other
            // characters.
            sName = sName.ToLower();
            // C# requires every case label in a switch to be distinct, so at most one case can
            // match, and the order of the labels has no effect on the result. Matching uses exact
            // ordinal string equality with a label, not a prefix or numeric comparison. As a
            // result, "v0245" and "v245a" never reach the v245 case and both return v598.
            switch (sName)
            {
                // This first label names the same member as the initial value, so for "v598" the
                // explicit assignment and the fallback give the same result. Changing the initial
                // value would change the result for every unmatched name, but it would not change
                // the result for "v598".
                case "v598":
                    resultItems1ChoiceType = Items1ChoiceType.@v598;
                    break;
                case "v599":
                    resultItems1ChoiceType = Items1ChoiceType.@v599;
                    break;
                // Labels in this run go v598, v599, v592, v593 rather than in numeric order.
                // Because lookup is by exact string, a new case can be placed anywhere. Search the
                // whole switch first, though, because a second case with the same label is a
                // compile error.
                case "v592":
                    resultItems1ChoiceType = Items1ChoiceType.@v592;
                    break;
                case "v593":
                    resultItems1ChoiceType = Items1ChoiceType.@v593;
                    break;
                case "v590":
                    resultItems1ChoiceType = Items1ChoiceType.@v590;
                    break;
                case "v591":
                    resultItems1ChoiceType = Items1ChoiceType.@v591;
                    break;
                case "v596":
                    resultItems1ChoiceType = Items1ChoiceType.@v596;
                    break;
                case "v597":
                    resultItems1ChoiceType = Items1ChoiceType.@v597;
                    break;
                case "v594":
                    resultItems1ChoiceType = Items1ChoiceType.@v594;
                    break;
                case "v595":
                    resultItems1ChoiceType = Items1ChoiceType.@v595;
                    break;
                // A name that exists in the enum but has no case here can never come out of this
                // method; it returns v598 instead. So when a member is added to Items1ChoiceType,
                // it also needs a matching lowercase case label here before this lookup can return
                // it.
                case "v732":
                    resultItems1ChoiceType = Items1ChoiceType.@v732;
                    break;
                case "v733":
                    resultItems1ChoiceType = Items1ChoiceType.@v733;
                    break;
                case "v730":
                    resultItems1ChoiceType = Items1ChoiceType.@v730;
                    break;
                case "v731":
                    resultItems1ChoiceType = Items1ChoiceType.@v731;
                    break;
                case "v736":
                    resultItems1ChoiceType = Items1ChoiceType.@v736;
                    break;
                case "v737":
                    resultItems1ChoiceType = Items1ChoiceType.@v737;
                    break;
                case "v734":
                    resultItems1ChoiceType = Items1ChoiceType.@v734;
                    break;
                case "v735":
                    resultItems1ChoiceType = Items1ChoiceType.@v735;
                    break;
                case "v738":
                    resultItems1ChoiceType = Items1ChoiceType.@v738;
                    break;
                case "v739":
                    resultItems1ChoiceType = Items1ChoiceType.@v739;
                    break;
                // Labels below 100 keep their leading zeros. "V099" lowercases to "v099" and
                // matches here, while "v99" matches nothing and returns v598. Code that builds the
                // name from a number must therefore pad the number to three digits after the "v".
                case "v099":
                    resultItems1ChoiceType = Items1ChoiceType.@v099;
                    break;
                case "v098":
                    resultItems1ChoiceType = Items1ChoiceType.@v098;
                    break;
                case "v097":
                    resultItems1ChoiceType = Items1ChoiceType.@v097;
                    break;
                case "v096":
                    resultItems1ChoiceType = Items1ChoiceType.@v096;
                    break;
                case "v095":
                    resultItems1ChoiceType = Items1ChoiceType.@v095;
                    break;
                case "v094":
                    resultItems1ChoiceType = Items1ChoiceType.@v094;
                    break;
                case "v093":
                    resultItems1ChoiceType = Items1ChoiceType.@v093;
                    break;
                case "v092":
                    resultItems1ChoiceType = Items1ChoiceType.@v092;
                    break;
                case "v091":
                    resultItems1ChoiceType = Items1ChoiceType.@v091;
                    break;
                case "v090":
                    resultItems1ChoiceType = Items1ChoiceType.@v090;
                    break;
                // Each case body is one assignment followed by break. C# forbids falling from one
                // non-empty case into the next, so a case left without its break fails to compile
                // rather than quietly taking the following member.
                case "v853":
                    resultItems1ChoiceType = Items1ChoiceType.@v853;
                    break;
                case "v852":
                    resultItems1ChoiceType = Items1ChoiceType.@v852;
                    break;
                case "v851":
                    resultItems1ChoiceType = Items1ChoiceType.@v851;
                    break;
                case "v850":
                    resultItems1ChoiceType = Items1ChoiceType.@v850;
                    break;
                case "v857":
                    resultItems1ChoiceType = Items1ChoiceType.@v857;
                    break;
                case "v856":
                    resultItems1ChoiceType = Items1ChoiceType.@v856;
                    break;
                case "v855":
                    resultItems1ChoiceType = Items1ChoiceType.@v855;
                    break;
                case "v854":
                    resultItems1ChoiceType = Items1ChoiceType.@v854;
                    break;
                case "v088":
                    resultItems1ChoiceType = Items1ChoiceType.@v088;
                    break;
                case "v089":
                    resultItems1ChoiceType = Items1ChoiceType.@v089;
                    break;
                case "v086":
                    resultItems1ChoiceType = Items1ChoiceType.@v086;
                    break;
                case "v087":
                    resultItems1ChoiceType = Items1ChoiceType.@v087;
                    break;
                case "v084":
                    resultItems1ChoiceType = Items1ChoiceType.@v084;
                    break;
                case "v085":
                    resultItems1ChoiceType = Items1ChoiceType.@v085;
                    break;
                case "v082":
                    resultItems1ChoiceType = Items1ChoiceType.@v082;
                    break;
                case "v083":
                    resultItems1ChoiceType = Items1ChoiceType.@v083;
                    break;
                case "v080":
                    resultItems1ChoiceType = Items1ChoiceType.@v080;
                    break;
                case "v081":
                    resultItems1ChoiceType = Items1ChoiceType.@v081;
                    break;
                // Related numbers are scattered across the switch. v589 is here, v580 to v587
                // follow a few cases down, and v588 appears much later. Searching the whole method
                // for a label is the reliable way to learn whether a name is already handled.
                case "v589":
                    resultItems1ChoiceType = Items1ChoiceType.@v589;
                    break;
                case "v710":
                    resultItems1ChoiceType = Items1ChoiceType.@v710;
                    break;
                case "v711":
                    resultItems1ChoiceType = Items1ChoiceType.@v711;
                    break;
                case "v712":
                    resultItems1ChoiceType = Items1ChoiceType.@v712;
                    break;
                case "v713":
                    resultItems1ChoiceType = Items1ChoiceType.@v713;
                    break;
                case "v714":
                    resultItems1ChoiceType = Items1ChoiceType.@v714;
                    break;
                case "v583":
                    resultItems1ChoiceType = Items1ChoiceType.@v583;
                    break;
                case "v582":
                    resultItems1ChoiceType = Items1ChoiceType.@v582;
                    break;
                case "v581":
                    resultItems1ChoiceType = Items1ChoiceType.@v581;
                    break;
                case "v580":
                    resultItems1ChoiceType = Items1ChoiceType.@v580;
                    break;
                case "v587":
                    resultItems1ChoiceType = Items1ChoiceType.@v587;
                    break;
                case "v586":
                    resultItems1ChoiceType = Items1ChoiceType.@v586;
                    break;
                case "v585":
                    resultItems1ChoiceType = Items1ChoiceType.@v585;
                    break;
                case "v584":
                    resultItems1ChoiceType = Items1ChoiceType.@v584;
                    break;
                case "v846":
                    resultItems1ChoiceType = Items1ChoiceType.@v846;
                    break;
                case "v847":
                    resultItems1ChoiceType = Items1ChoiceType.@v847;
                    break;
                case "v952":
                    resultItems1ChoiceType = Items1ChoiceType.@v952;
                    break;
                case "v951":
                    resultItems1ChoiceType = Items1ChoiceType.@v951;
                    break;
                case "v956":
                    resultItems1ChoiceType = Items1ChoiceType.@v956;
                    break;
                case "v723":
                    resultItems1ChoiceType = Items1ChoiceType.@v723;
                    break;
                case "v722":
                    resultItems1ChoiceType = Items1ChoiceType.@v722;
                    break;
                case "v721":
                    resultItems1ChoiceType = Items1ChoiceType.@v721;
                    break;
                case "v720":
                    resultItems1ChoiceType = Items1ChoiceType.@v720;
                    break;
                case "v727":
                    resultItems1ChoiceType = Items1ChoiceType.@v727;
                    break;
                case "v726":
                    resultItems1ChoiceType = Items1ChoiceType.@v726;
                    break;
                case "v725":
                    resultItems1ChoiceType = Items1ChoiceType.@v725;
                    break;
                case "v724":
                    resultItems1ChoiceType = Items1ChoiceType.@v724;
                    break;
                case "v729":
                    resultItems1ChoiceType = Items1ChoiceType.@v729;
                    break;
                case "v728":
                    resultItems1ChoiceType = Items1ChoiceType.@v728;
                    break;
                // This label has four digits, and v2001 further down is another. Labels are not
                // limited to three digits, but a longer name matches only when spelled exactly as
                // listed, so "v1000" and "v01100" both return v598.
                case "v1100":
                    resultItems1ChoiceType = Items1ChoiceType.@v1100;
                    break;
                case "v776":
                    resultItems1ChoiceType = Items1ChoiceType.@v776;
                    break;
                case "v777":
                    resultItems1ChoiceType = Items1ChoiceType.@v777;
                    break;
                case "v774":
                    resultItems1ChoiceType = Items1ChoiceType.@v774;
                    break;
                case "v775":
                    resultItems1ChoiceType = Items1ChoiceType.@v775;
                    break;
                case "v772":
                    resultItems1ChoiceType = Items1ChoiceType.@v772;
                    break;
                case "v773":
                    resultItems1ChoiceType = Items1ChoiceType.@v773;
                    break;
                case "v770":
                    resultItems1ChoiceType = Items1ChoiceType.@v770;
                    break;
                case "v771":
                    resultItems1ChoiceType = Items1ChoiceType.@v771;
                    break;
                // Worked trace: "V053" lowercases to "v053", matches this label, assigns
                // Items1ChoiceType.v053, breaks, and is returned. "v53" and "053" reach no label
                // and return v598.
                case "v053":
                    resultItems1ChoiceType = Items1ChoiceType.@v053;
                    break;
                case "v052":
                    resultItems1ChoiceType = Items1ChoiceType.@v052;
                    break;
                case "v051":
                    resultItems1ChoiceType = Items1ChoiceType.@v051;
                    break;
                case "v050":
                    resultItems1ChoiceType = Items1ChoiceType.@v050;
                    break;
                case "v057":
                    resultItems1ChoiceType = Items1ChoiceType.@v057;
                    break;
                case "v056":
                    resultItems1ChoiceType = Items1ChoiceType.@v056;
                    break;
                case "v055":
                    resultItems1ChoiceType = Items1ChoiceType.@v055;
                    break;
                case "v054":
                    resultItems1ChoiceType = Items1ChoiceType.@v054;
                    break;
                case "v059":
                    resultItems1ChoiceType = Items1ChoiceType.@v059;
                    break;
                case "v058":
                    resultItems1ChoiceType = Items1ChoiceType.@v058;
                    break;
                case "v701":
                    resultItems1ChoiceType = Items1ChoiceType.@v701;
                    break;
                case "v700":
                    resultItems1ChoiceType = Items1ChoiceType.@v700;
                    break;
                case "v703":
                    resultItems1ChoiceType = Items1ChoiceType.@v703;
                    break;
                case "v702":
                    resultItems1ChoiceType = Items1ChoiceType.@v702;
                    break;
                case "v705":
                    resultItems1ChoiceType = Items1ChoiceType.@v705;
                    break;
                case "v704":
                    resultItems1ChoiceType = Items1ChoiceType.@v704;
                    break;
                case "v707":
                    resultItems1ChoiceType = Items1ChoiceType.@v707;
                    break;
                case "v706":
                    resultItems1ChoiceType = Items1ChoiceType.@v706;
                    break;
                case "v709":
                    resultItems1ChoiceType = Items1ChoiceType.@v709;
                    break;
                case "v708":
                    resultItems1ChoiceType = Items1ChoiceType.@v708;
                    break;
                case "v042":
                    resultItems1ChoiceType = Items1ChoiceType.@v042;
                    break;
                case "v043":
                    resultItems1ChoiceType = Items1ChoiceType.@v043;
                    break;
                case "v040":
                    resultItems1ChoiceType = Items1ChoiceType.@v040;
                    break;
                case "v041":
                    resultItems1ChoiceType = Items1ChoiceType.@v041;
                    break;
                case "v046":
                    resultItems1ChoiceType = Items1ChoiceType.@v046;
                    break;
                case "v047":
                    resultItems1ChoiceType = Items1ChoiceType.@v047;
                    break;
                case "v044":
                    resultItems1ChoiceType = Items1ChoiceType.@v044;
                    break;
                case "v045":
                    resultItems1ChoiceType = Items1ChoiceType.@v045;
                    break;
                case "v491":
                    resultItems1ChoiceType = Items1ChoiceType.@v491;
                    break;
                case "v490":
                    resultItems1ChoiceType = Items1ChoiceType.@v490;
                    break;
                case "v048":
                    resultItems1ChoiceType = Items1ChoiceType.@v048;
                    break;
                case "v049":
                    resultItems1ChoiceType = Items1ChoiceType.@v049;
                    break;
                case "v495":
                    resultItems1ChoiceType = Items1ChoiceType.@v495;
                    break;
                case "v494":
                    resultItems1ChoiceType = Items1ChoiceType.@v494;
                    break;
                case "v754":
                    resultItems1ChoiceType = Items1ChoiceType.@v754;
                    break;
                case "v755":
                    resultItems1ChoiceType = Items1ChoiceType.@v755;
                    break;
                case "v756":
                    resultItems1ChoiceType = Items1ChoiceType.@v756;
                    break;
                case "v757":
                    resultItems1ChoiceType = Items1ChoiceType.@v757;
                    break;
                case "v750":
                    resultItems1ChoiceType = Items1ChoiceType.@v750;
                    break;
                case "v751":
                    resultItems1ChoiceType = Items1ChoiceType.@v751;
                    break;
                case "v752":
                    resultItems1ChoiceType = Items1ChoiceType.@v752;
                    break;
                case "v753":
                    resultItems1ChoiceType = Items1ChoiceType.@v753;
                    break;
                case "v071":
                    resultItems1ChoiceType = Items1ChoiceType.@v071;
                    break;
                case "v070":
                    resultItems1ChoiceType = Items1ChoiceType.@v070;
                    break;
                case "v073":
                    resultItems1ChoiceType = Items1ChoiceType.@v073;
                    break;
                case "v072":
                    resultItems1ChoiceType = Items1ChoiceType.@v072;
                    break;
                case "v075":
                    resultItems1ChoiceType = Items1ChoiceType.@v075;
                    break;
                case "v074":
                    resultItems1ChoiceType = Items1ChoiceType.@v074;
                    break;
                case "v077":
                    resultItems1ChoiceType = Items1ChoiceType.@v077;
                    break;
                case "v076":
                    resultItems1ChoiceType = Items1ChoiceType.@v076;
                    break;
                case "v079":
                    resultItems1ChoiceType = Items1ChoiceType.@v079;
                    break;
                case "v078":
                    resultItems1ChoiceType = Items1ChoiceType.@v078;
                    break;
                // The method reads and writes only its parameter and one local, never a field.
                // Concurrent calls from several threads therefore cannot affect each other's
                // results.
                case "v481":
                    resultItems1ChoiceType = Items1ChoiceType.@v481;
                    break;
                case "v993":
                    resultItems1ChoiceType = Items1ChoiceType.@v993;
                    break;
                case "v484":
                    resultItems1ChoiceType = Items1ChoiceType.@v484;
                    break;
                case "v485":
                    resultItems1ChoiceType = Items1ChoiceType.@v485;
                    break;
                case "v996":
                    resultItems1ChoiceType = Items1ChoiceType.@v996;
                    break;
                case "v997":
                    resultItems1ChoiceType = Items1ChoiceType.@v997;
                    break;
                case "v994":
                    resultItems1ChoiceType = Items1ChoiceType.@v994;
                    break;
                case "v767":
                    resultItems1ChoiceType = Items1ChoiceType.@v767;
                    break;
                case "v766":
                    resultItems1ChoiceType = Items1ChoiceType.@v766;
                    break;
                case "v765":
                    resultItems1ChoiceType = Items1ChoiceType.@v765;
                    break;
                case "v764":
                    resultItems1ChoiceType = Items1ChoiceType.@v764;
                    break;
                case "v763":
                    resultItems1ChoiceType = Items1ChoiceType.@v763;
                    break;
                case "v762":
                    resultItems1ChoiceType = Items1ChoiceType.@v762;
                    break;
                case "v761":
                    resultItems1ChoiceType = Items1ChoiceType.@v761;
                    break;
                case "v760":
                    resultItems1ChoiceType = Items1ChoiceType.@v760;
                    break;
                case "v060":
                    resultItems1ChoiceType = Items1ChoiceType.@v060;
                    break;
                case "v061":
                    resultItems1ChoiceType = Items1ChoiceType.@v061;
                    break;
                case "v062":
                    resultItems1ChoiceType = Items1ChoiceType.@v062;
                    break;
                case "v063":
                    resultItems1ChoiceType = Items1ChoiceType.@v063;
                    break;
                case "v064":
                    resultItems1ChoiceType = Items1ChoiceType.@v064;
                    break;
                case "v065":
                    resultItems1ChoiceType = Items1ChoiceType.@v065;
                    break;
                case "v066":
                    resultItems1ChoiceType = Items1ChoiceType.@v066;
                    break;
                case "v067":
                    resultItems1ChoiceType = Items1ChoiceType.@v067;
                    break;
                case "v068":
                    resultItems1ChoiceType = Items1ChoiceType.@v068;
                    break;
                case "v069":
                    resultItems1ChoiceType = Items1ChoiceType.@v069;
                    break;
                case "v834":
                    resultItems1ChoiceType = Items1ChoiceType.@v834;
                    break;
                case "v837":
                    resultItems1ChoiceType = Items1ChoiceType.@v837;
                    break;
                case "v017":
                    resultItems1ChoiceType = Items1ChoiceType.@v017;
                    break;
                case "v016":
                    resultItems1ChoiceType = Items1ChoiceType.@v016;
                    break;
                case "v015":
                    resultItems1ChoiceType = Items1ChoiceType.@v015;
                    break;
                case "v014":
                    resultItems1ChoiceType = Items1ChoiceType.@v014;
                    break;
                case "v013":
                    resultItems1ChoiceType = Items1ChoiceType.@v013;
                    break;
                case "v012":
                    resultItems1ChoiceType = Items1ChoiceType.@v012;
                    break;
                case "v011":
                    resultItems1ChoiceType = Items1ChoiceType.@v011;
                    break;
                case "v010":
                    resultItems1ChoiceType = Items1ChoiceType.@v010;
                    break;
                case "v829":
                    resultItems1ChoiceType = Items1ChoiceType.@v829;
                    break;
                case "v824":
                    resultItems1ChoiceType = Items1ChoiceType.@v824;
                    break;
                case "v825":
                    resultItems1ChoiceType = Items1ChoiceType.@v825;
                    break;
                case "v019":
                    resultItems1ChoiceType = Items1ChoiceType.@v019;
                    break;
                case "v018":
                    resultItems1ChoiceType = Items1ChoiceType.@v018;
                    break;
                case "v745":
                    resultItems1ChoiceType = Items1ChoiceType.@v745;
                    break;
                case "v744":
                    resultItems1ChoiceType = Items1ChoiceType.@v744;
                    break;
                case "v747":
                    resultItems1ChoiceType = Items1ChoiceType.@v747;
                    break;
                case "v746":
                    resultItems1ChoiceType = Items1ChoiceType.@v746;
                    break;
                case "v741":
                    resultItems1ChoiceType = Items1ChoiceType.@v741;
                    break;
                case "v740":
                    resultItems1ChoiceType = Items1ChoiceType.@v740;
                    break;
                case "v743":
                    resultItems1ChoiceType = Items1ChoiceType.@v743;
                    break;
                case "v742":
                    resultItems1ChoiceType = Items1ChoiceType.@v742;
                    break;
                // This run holds v007, v004, v002 and v009 among the single-digit numbers. A name
                // such as "v001" finds no case and returns v598.
                case "v007":
                    resultItems1ChoiceType = Items1ChoiceType.@v007;
                    break;
                case "v004":
                    resultItems1ChoiceType = Items1ChoiceType.@v004;
                    break;
                case "v748":
                    resultItems1ChoiceType = Items1ChoiceType.@v748;
                    break;
                case "v002":
                    resultItems1ChoiceType = Items1ChoiceType.@v002;
                    break;
                case "v009":
                    resultItems1ChoiceType = Items1ChoiceType.@v009;
                    break;
                case "v987":
                    resultItems1ChoiceType = Items1ChoiceType.@v987;
                    break;
                case "v986":
                    resultItems1ChoiceType = Items1ChoiceType.@v986;
                    break;
                case "v985":
                    resultItems1ChoiceType = Items1ChoiceType.@v985;
                    break;
                case "v984":
                    resultItems1ChoiceType = Items1ChoiceType.@v984;
                    break;
                case "v983":
                    resultItems1ChoiceType = Items1ChoiceType.@v983;
                    break;
                case "v982":
                    resultItems1ChoiceType = Items1ChoiceType.@v982;
                    break;
                case "v981":
                    resultItems1ChoiceType = Items1ChoiceType.@v981;
                    break;
                case "v980":
                    resultItems1ChoiceType = Items1ChoiceType.@v980;
                    break;
                case "v035":
                    resultItems1ChoiceType = Items1ChoiceType.@v035;
                    break;
                case "v034":
                    resultItems1ChoiceType = Items1ChoiceType.@v034;
                    break;
                case "v037":
                    resultItems1ChoiceType = Items1ChoiceType.@v037;
                    break;
                case "v036":
                    resultItems1ChoiceType = Items1ChoiceType.@v036;
                    break;
                case "v031":
                    resultItems1ChoiceType = Items1ChoiceType.@v031;
                    break;
                case "v030":
                    resultItems1ChoiceType = Items1ChoiceType.@v030;
                    break;
                case "v033":
                    resultItems1ChoiceType = Items1ChoiceType.@v033;
                    break;
                case "v032":
                    resultItems1ChoiceType = Items1ChoiceType.@v032;
                    break;
                case "v039":
                    resultItems1ChoiceType = Items1ChoiceType.@v039;
                    break;
                case "v038":
                    resultItems1ChoiceType = Items1ChoiceType.@v038;
                    break;
                case "v969":
                    resultItems1ChoiceType = Items1ChoiceType.@v969;
                    break;
                case "v968":
                    resultItems1ChoiceType = Items1ChoiceType.@v968;
                    break;
                case "v963":
                    resultItems1ChoiceType = Items1ChoiceType.@v963;
                    break;
                case "v024":
                    resultItems1ChoiceType = Items1ChoiceType.@v024;
                    break;
                case "v025":
                    resultItems1ChoiceType = Items1ChoiceType.@v025;
                    break;
                case "v026":
                    resultItems1ChoiceType = Items1ChoiceType.@v026;
                    break;
                case "v027":
                    resultItems1ChoiceType = Items1ChoiceType.@v027;
                    break;
                case "v020":
                    resultItems1ChoiceType = Items1ChoiceType.@v020;
                    break;
                case "v021":
                    resultItems1ChoiceType = Items1ChoiceType.@v021;
                    break;
                case "v022":
                    resultItems1ChoiceType = Items1ChoiceType.@v022;
                    break;
                case "v023":
                    resultItems1ChoiceType = Items1ChoiceType.@v023;
                    break;
                case "v949":
                    resultItems1ChoiceType = Items1ChoiceType.@v949;
                    break;
                case "v948":
                    resultItems1ChoiceType = Items1ChoiceType.@v948;
                    break;
                case "v953":
                    resultItems1ChoiceType = Items1ChoiceType.@v953;
                    break;
                case "v950":
                    resultItems1ChoiceType = Items1ChoiceType.@v950;
                    break;
                case "v028":
                    resultItems1ChoiceType = Items1ChoiceType.@v028;
                    break;
                case "v029":
                    resultItems1ChoiceType = Items1ChoiceType.@v029;
                    break;
                case "v943":
                    resultItems1ChoiceType = Items1ChoiceType.@v943;
                    break;
                case "v955":
                    resultItems1ChoiceType = Items1ChoiceType.@v955;
                    break;
                // Worked trace: "v299" is already lowercase, so ToLower leaves its text unchanged;
                // it matches here and returns Items1ChoiceType.v299. "V299 " with a trailing space
                // does not match, because no trimming is done, and returns v598.
                case "v299":
                    resultItems1ChoiceType = Items1ChoiceType.@v299;
                    break;
                case "v298":
                    resultItems1ChoiceType = Items1ChoiceType.@v298;
                    break;
                case "v978":
                    resultItems1ChoiceType = Items1ChoiceType.@v978;
                    break;
                case "v979":
                    resultItems1ChoiceType = Items1ChoiceType.@v979;
                    break;
                case "v295":
                    resultItems1ChoiceType = Items1ChoiceType.@v295;
                    break;
                case "v294":
                    resultItems1ChoiceType = Items1ChoiceType.@v294;
                    break;
                case "v297":
                    resultItems1ChoiceType = Items1ChoiceType.@v297;
                    break;
                case "v296":
                    resultItems1ChoiceType = Items1ChoiceType.@v296;
                    break;
                case "v291":
                    resultItems1ChoiceType = Items1ChoiceType.@v291;
                    break;
                case "v290":
                    resultItems1ChoiceType = Items1ChoiceType.@v290;
                    break;
                case "v293":
                    resultItems1ChoiceType = Items1ChoiceType.@v293;
                    break;
                case "v292":
                    resultItems1ChoiceType = Items1ChoiceType.@v292;
                    break;
                case "v973":
                    resultItems1ChoiceType = Items1ChoiceType.@v973;
                    break;
                case "v974":
                    resultItems1ChoiceType = Items1ChoiceType.@v974;
                    break;
                case "v975":
                    resultItems1ChoiceType = Items1ChoiceType.@v975;
                    break;
                case "v976":
                    resultItems1ChoiceType = Items1ChoiceType.@v976;
                    break;
                case "v977":
                    resultItems1ChoiceType = Items1ChoiceType.@v977;
                    break;
                case "v960":
                    resultItems1ChoiceType = Items1ChoiceType.@v960;
                    break;
                case "v890":
                    resultItems1ChoiceType = Items1ChoiceType.@v890;
                    break;
                case "v288":
                    resultItems1ChoiceType = Items1ChoiceType.@v288;
                    break;
                case "v289":
                    resultItems1ChoiceType = Items1ChoiceType.@v289;
                    break;
                case "v958":
                    resultItems1ChoiceType = Items1ChoiceType.@v958;
                    break;
                case "v284":
                    resultItems1ChoiceType = Items1ChoiceType.@v284;
                    break;
                case "v285":
                    resultItems1ChoiceType = Items1ChoiceType.@v285;
                    break;
                case "v286":
                    resultItems1ChoiceType = Items1ChoiceType.@v286;
                    break;
                case "v287":
                    resultItems1ChoiceType = Items1ChoiceType.@v287;
                    break;
                case "v280":
                    resultItems1ChoiceType = Items1ChoiceType.@v280;
                    break;
                case "v281":
                    resultItems1ChoiceType = Items1ChoiceType.@v281;
                    break;
                case "v282":
                    resultItems1ChoiceType = Items1ChoiceType.@v282;
                    break;
                case "v283":
                    resultItems1ChoiceType = Items1ChoiceType.@v283;
                    break;
                case "v942":
                    resultItems1ChoiceType = Items1ChoiceType.@v942;
                    break;
                case "v941":
                    resultItems1ChoiceType = Items1ChoiceType.@v941;
                    break;
                case "v957":
                    resultItems1ChoiceType = Items1ChoiceType.@v957;
                    break;
                case "v954":
                    resultItems1ChoiceType = Items1ChoiceType.@v954;
                    break;
                case "v946":
                    resultItems1ChoiceType = Items1ChoiceType.@v946;
                    break;
                case "v945":
                    resultItems1ChoiceType = Items1ChoiceType.@v945;
                    break;
                case "v944":
                    resultItems1ChoiceType = Items1ChoiceType.@v944;
                    break;
                case "v858":
                    resultItems1ChoiceType = Items1ChoiceType.@v858;
                    break;
                case "v499":
                    resultItems1ChoiceType = Items1ChoiceType.@v499;
                    break;
                case "v498":
                    resultItems1ChoiceType = Items1ChoiceType.@v498;
                    break;
                case "v273":
                    resultItems1ChoiceType = Items1ChoiceType.@v273;
                    break;
                case "v272":
                    resultItems1ChoiceType = Items1ChoiceType.@v272;
                    break;
                case "v271":
                    resultItems1ChoiceType = Items1ChoiceType.@v271;
                    break;
                case "v270":
                    resultItems1ChoiceType = Items1ChoiceType.@v270;
                    break;
                case "v277":
                    resultItems1ChoiceType = Items1ChoiceType.@v277;
                    break;
                case "v276":
                    resultItems1ChoiceType = Items1ChoiceType.@v276;
                    break;
                case "v275":
                    resultItems1ChoiceType = Items1ChoiceType.@v275;
                    break;
                case "v274":
                    resultItems1ChoiceType = Items1ChoiceType.@v274;
                    break;
                case "v497":
                    resultItems1ChoiceType = Items1ChoiceType.@v497;
                    break;
                case "v496":
                    resultItems1ChoiceType = Items1ChoiceType.@v496;
                    break;
                case "v279":
                    resultItems1ChoiceType = Items1ChoiceType.@v279;
                    break;
                case "v278":
                    resultItems1ChoiceType = Items1ChoiceType.@v278;
                    break;
                case "v912":
                    resultItems1ChoiceType = Items1ChoiceType.@v912;
                    break;
                case "v913":
                    resultItems1ChoiceType = Items1ChoiceType.@v913;
                    break;
                case "v910":
                    resultItems1ChoiceType = Items1ChoiceType.@v910;
                    break;
                case "v911":
                    resultItems1ChoiceType = Items1ChoiceType.@v911;
                    break;
                case "v907":
                    resultItems1ChoiceType = Items1ChoiceType.@v907;
                    break;
                case "v488":
                    resultItems1ChoiceType = Items1ChoiceType.@v488;
                    break;
                case "v489":
                    resultItems1ChoiceType = Items1ChoiceType.@v489;
                    break;
                case "v262":
                    resultItems1ChoiceType = Items1ChoiceType.@v262;
                    break;
                case "v263":
                    resultItems1ChoiceType = Items1ChoiceType.@v263;
                    break;
                case "v260":
                    resultItems1ChoiceType = Items1ChoiceType.@v260;
                    break;
                case "v261":
                    resultItems1ChoiceType = Items1ChoiceType.@v261;
                    break;
                case "v266":
                    resultItems1ChoiceType = Items1ChoiceType.@v266;
                    break;
                case "v267":
                    resultItems1ChoiceType = Items1ChoiceType.@v267;
                    break;
                case "v264":
                    resultItems1ChoiceType = Items1ChoiceType.@v264;
                    break;
                case "v265":
                    resultItems1ChoiceType = Items1ChoiceType.@v265;
                    break;
                case "v486":
                    resultItems1ChoiceType = Items1ChoiceType.@v486;
                    break;
                case "v487":
                    resultItems1ChoiceType = Items1ChoiceType.@v487;
                    break;
                case "v268":
                    resultItems1ChoiceType = Items1ChoiceType.@v268;
                    break;
                case "v269":
                    resultItems1ChoiceType = Items1ChoiceType.@v269;
                    break;
                case "v693":
                    resultItems1ChoiceType = Items1ChoiceType.@v693;
                    break;
                case "v970":
                    resultItems1ChoiceType = Items1ChoiceType.@v970;
                    break;
                case "v971":
                    resultItems1ChoiceType = Items1ChoiceType.@v971;
                    break;
                case "v972":
                    resultItems1ChoiceType = Items1ChoiceType.@v972;
                    break;
                case "v669":
                    resultItems1ChoiceType = Items1ChoiceType.@v669;
                    break;
                case "v121":
                    resultItems1ChoiceType = Items1ChoiceType.@v121;
                    break;
                case "v120":
                    resultItems1ChoiceType = Items1ChoiceType.@v120;
                    break;
                case "v123":
                    resultItems1ChoiceType = Items1ChoiceType.@v123;
                    break;
                case "v122":
                    resultItems1ChoiceType = Items1ChoiceType.@v122;
                    break;
                case "v966":
                    resultItems1ChoiceType = Items1ChoiceType.@v966;
                    break;
                case "v251":
                    resultItems1ChoiceType = Items1ChoiceType.@v251;
                    break;
                case "v250":
                    resultItems1ChoiceType = Items1ChoiceType.@v250;
                    break;
                case "v253":
                    resultItems1ChoiceType = Items1ChoiceType.@v253;
                    break;
                case "v252":
                    resultItems1ChoiceType = Items1ChoiceType.@v252;
                    break;
                case "v255":
                    resultItems1ChoiceType = Items1ChoiceType.@v255;
                    break;
                case "v254":
                    resultItems1ChoiceType = Items1ChoiceType.@v254;
                    break;
                case "v257":
                    resultItems1ChoiceType = Items1ChoiceType.@v257;
                    break;
                case "v256":
                    resultItems1ChoiceType = Items1ChoiceType.@v256;
                    break;
                case "v259":
                    resultItems1ChoiceType = Items1ChoiceType.@v259;
                    break;
                case "v258":
                    resultItems1ChoiceType = Items1ChoiceType.@v258;
                    break;
                case "v681":
                    resultItems1ChoiceType = Items1ChoiceType.@v681;
                    break;
                case "v682":
                    resultItems1ChoiceType = Items1ChoiceType.@v682;
                    break;
                case "v938":
                    resultItems1ChoiceType = Items1ChoiceType.@v938;
                    break;
                case "v939":
                    resultItems1ChoiceType = Items1ChoiceType.@v939;
                    break;
                case "v940":
                    resultItems1ChoiceType = Items1ChoiceType.@v940;
                    break;
                case "v947":
                    resultItems1ChoiceType = Items1ChoiceType.@v947;
                    break;
                case "v687":
                    resultItems1ChoiceType = Items1ChoiceType.@v687;
                    break;
                case "v935":
                    resultItems1ChoiceType = Items1ChoiceType.@v935;
                    break;
                case "v936":
                    resultItems1ChoiceType = Items1ChoiceType.@v936;
                    break;
                case "v240":
                    resultItems1ChoiceType = Items1ChoiceType.@v240;
                    break;
                case "v241":
                    resultItems1ChoiceType = Items1ChoiceType.@v241;
                    break;
                case "v242":
                    resultItems1ChoiceType = Items1ChoiceType.@v242;
                    break;
                case "v243":
                    resultItems1ChoiceType = Items1ChoiceType.@v243;
                    break;
                case "v244":
                    resultItems1ChoiceType = Items1ChoiceType.@v244;
                    break;
                case "v245":
                    resultItems1ChoiceType = Items1ChoiceType.@v245;
                    break;
                case "v246":
                    resultItems1ChoiceType = Items1ChoiceType.@v246;
                    break;
                case "v247":
                    resultItems1ChoiceType = Items1ChoiceType.@v247;
                    break;
                case "v248":
                    resultItems1ChoiceType = Items1ChoiceType.@v248;
                    break;
                case "v249":
                    resultItems1ChoiceType = Items1ChoiceType.@v249;
                    break;
                case "v918":
                    resultItems1ChoiceType = Items1ChoiceType.@v918;
                    break;
                case "v919":
                    resultItems1ChoiceType = Items1ChoiceType.@v919;
                    break;
                case "v916":
                    resultItems1ChoiceType = Items1ChoiceType.@v916;
                    break;
                case "v917":
                    resultItems1ChoiceType = Items1ChoiceType.@v917;
                    break;
                case "v914":
                    resultItems1ChoiceType = Items1ChoiceType.@v914;
                    break;
                case "v915":
                    resultItems1ChoiceType = Items1ChoiceType.@v915;
                    break;
                case "v909":
                    resultItems1ChoiceType = Items1ChoiceType.@v909;
                    break;
                case "v908":
                    resultItems1ChoiceType = Items1ChoiceType.@v908;
                    break;
                case "v443":
                    resultItems1ChoiceType = Items1ChoiceType.@v443;
                    break;
                case "v440":
                    resultItems1ChoiceType = Items1ChoiceType.@v440;
                    break;
                case "v237":
                    resultItems1ChoiceType = Items1ChoiceType.@v237;
                    break;
                case "v236":
                    resultItems1ChoiceType = Items1ChoiceType.@v236;
                    break;
                case "v235":
                    resultItems1ChoiceType = Items1ChoiceType.@v235;
                    break;
                case "v234":
                    resultItems1ChoiceType = Items1ChoiceType.@v234;
                    break;
                case "v233":
                    resultItems1ChoiceType = Items1ChoiceType.@v233;
                    break;
                case "v232":
                    resultItems1ChoiceType = Items1ChoiceType.@v232;
                    break;
                case "v231":
                    resultItems1ChoiceType = Items1ChoiceType.@v231;
                    break;
                case "v230":
                    resultItems1ChoiceType = Items1ChoiceType.@v230;
                    break;
                case "v961":
                    resultItems1ChoiceType = Items1ChoiceType.@v961;
                    break;
                case "v239":
                    resultItems1ChoiceType = Items1ChoiceType.@v239;
                    break;
                case "v238":
                    resultItems1ChoiceType = Items1ChoiceType.@v238;
                    break;
                case "v962":
                    resultItems1ChoiceType = Items1ChoiceType.@v962;
                    break;
                case "v965":
                    resultItems1ChoiceType = Items1ChoiceType.@v965;
                    break;
                case "v964":
                    resultItems1ChoiceType = Items1ChoiceType.@v964;
                    break;
                case "v967":
                    resultItems1ChoiceType = Items1ChoiceType.@v967;
                    break;
                case "v470":
                    resultItems1ChoiceType = Items1ChoiceType.@v470;
                    break;
                case "v226":
                    resultItems1ChoiceType = Items1ChoiceType.@v226;
                    break;
                case "v227":
                    resultItems1ChoiceType = Items1ChoiceType.@v227;
                    break;
                case "v224":
                    resultItems1ChoiceType = Items1ChoiceType.@v224;
                    break;
                case "v225":
                    resultItems1ChoiceType = Items1ChoiceType.@v225;
                    break;
                case "v222":
                    resultItems1ChoiceType = Items1ChoiceType.@v222;
                    break;
                case "v223":
                    resultItems1ChoiceType = Items1ChoiceType.@v223;
                    break;
                case "v220":
                    resultItems1ChoiceType = Items1ChoiceType.@v220;
                    break;
                case "v221":
                    resultItems1ChoiceType = Items1ChoiceType.@v221;
                    break;
                // Only names that start with the letter v are recognised, because every label
                // does. The bare digits "803" therefore return v598, not v803.
                case "v803":
                    resultItems1ChoiceType = Items1ChoiceType.@v803;
                    break;
                case "v800":
                    resultItems1ChoiceType = Items1ChoiceType.@v800;
                    break;
                case "v934":
                    resultItems1ChoiceType = Items1ChoiceType.@v934;
                    break;
                case "v228":
                    resultItems1ChoiceType = Items1ChoiceType.@v228;
                    break;
                case "v229":
                    resultItems1ChoiceType = Items1ChoiceType.@v229;
                    break;
                case "v937":
                    resultItems1ChoiceType = Items1ChoiceType.@v937;
                    break;
                case "v930":
                    resultItems1ChoiceType = Items1ChoiceType.@v930;
                    break;
                case "v931":
                    resultItems1ChoiceType = Items1ChoiceType.@v931;
                    break;
                case "v932":
                    resultItems1ChoiceType = Items1ChoiceType.@v932;
                    break;
                case "v933":
                    resultItems1ChoiceType = Items1ChoiceType.@v933;
                    break;
                case "v215":
                    resultItems1ChoiceType = Items1ChoiceType.@v215;
                    break;
                case "v214":
                    resultItems1ChoiceType = Items1ChoiceType.@v214;
                    break;
                case "v217":
                    resultItems1ChoiceType = Items1ChoiceType.@v217;
                    break;
                case "v216":
                    resultItems1ChoiceType = Items1ChoiceType.@v216;
                    break;
                case "v211":
                    resultItems1ChoiceType = Items1ChoiceType.@v211;
                    break;
                case "v210":
                    resultItems1ChoiceType = Items1ChoiceType.@v210;
                    break;
                case "v213":
                    resultItems1ChoiceType = Items1ChoiceType.@v213;
                    break;
                case "v212":
                    resultItems1ChoiceType = Items1ChoiceType.@v212;
                    break;
                case "v830":
                    resultItems1ChoiceType = Items1ChoiceType.@v830;
                    break;
                case "v833":
                    resultItems1ChoiceType = Items1ChoiceType.@v833;
                    break;
                case "v219":
                    resultItems1ChoiceType = Items1ChoiceType.@v219;
                    break;
                case "v218":
                    resultItems1ChoiceType = Items1ChoiceType.@v218;
                    break;
                case "v906":
                    resultItems1ChoiceType = Items1ChoiceType.@v906;
                    break;
                case "v905":
                    resultItems1ChoiceType = Items1ChoiceType.@v905;
                    break;
                case "v904":
                    resultItems1ChoiceType = Items1ChoiceType.@v904;
                    break;
                case "v903":
                    resultItems1ChoiceType = Items1ChoiceType.@v903;
                    break;
                case "v902":
                    resultItems1ChoiceType = Items1ChoiceType.@v902;
                    break;
                case "v901":
                    resultItems1ChoiceType = Items1ChoiceType.@v901;
                    break;
                case "v900":
                    resultItems1ChoiceType = Items1ChoiceType.@v900;
                    break;
                case "v204":
                    resultItems1ChoiceType = Items1ChoiceType.@v204;
                    break;
                case "v205":
                    resultItems1ChoiceType = Items1ChoiceType.@v205;
                    break;
                case "v206":
                    resultItems1ChoiceType = Items1ChoiceType.@v206;
                    break;
                case "v207":
                    resultItems1ChoiceType = Items1ChoiceType.@v207;
                    break;
                case "v200":
                    resultItems1ChoiceType = Items1ChoiceType.@v200;
                    break;
                case "v201":
                    resultItems1ChoiceType = Items1ChoiceType.@v201;
                    break;
                case "v202":
                    resultItems1ChoiceType = Items1ChoiceType.@v202;
                    break;
                case "v203":
                    resultItems1ChoiceType = Items1ChoiceType.@v203;
                    break;
                case "v826":
                    resultItems1ChoiceType = Items1ChoiceType.@v826;
                    break;
                case "v827":
                    resultItems1ChoiceType = Items1ChoiceType.@v827;
                    break;
                case "v820":
                    resultItems1ChoiceType = Items1ChoiceType.@v820;
                    break;
                case "v208":
                    resultItems1ChoiceType = Items1ChoiceType.@v208;
                    break;
                case "v209":
                    resultItems1ChoiceType = Items1ChoiceType.@v209;
                    break;
                case "v413":
                    resultItems1ChoiceType = Items1ChoiceType.@v413;
                    break;
                case "v412":
                    resultItems1ChoiceType = Items1ChoiceType.@v412;
                    break;
                case "v411":
                    resultItems1ChoiceType = Items1ChoiceType.@v411;
                    break;
                case "v410":
                    resultItems1ChoiceType = Items1ChoiceType.@v410;
                    break;
                case "v417":
                    resultItems1ChoiceType = Items1ChoiceType.@v417;
                    break;
                case "v416":
                    resultItems1ChoiceType = Items1ChoiceType.@v416;
                    break;
                case "v415":
                    resultItems1ChoiceType = Items1ChoiceType.@v415;
                    break;
                case "v414":
                    resultItems1ChoiceType = Items1ChoiceType.@v414;
                    break;
                case "v419":
                    resultItems1ChoiceType = Items1ChoiceType.@v419;
                    break;
                case "v418":
                    resultItems1ChoiceType = Items1ChoiceType.@v418;
                    break;
                case "v929":
                    resultItems1ChoiceType = Items1ChoiceType.@v929;
                    break;
                case "v928":
                    resultItems1ChoiceType = Items1ChoiceType.@v928;
                    break;
                case "v925":
                    resultItems1ChoiceType = Items1ChoiceType.@v925;
                    break;
                case "v924":
                    resultItems1ChoiceType = Items1ChoiceType.@v924;
                    break;
                case "v927":
                    resultItems1ChoiceType = Items1ChoiceType.@v927;
                    break;
                case "v926":
                    resultItems1ChoiceType = Items1ChoiceType.@v926;
                    break;
                case "v921":
                    resultItems1ChoiceType = Items1ChoiceType.@v921;
                    break;
                case "v920":
                    resultItems1ChoiceType = Items1ChoiceType.@v920;
                    break;
                case "v923":
                    resultItems1ChoiceType = Items1ChoiceType.@v923;
                    break;
                case "v922":
                    resultItems1ChoiceType = Items1ChoiceType.@v922;
                    break;
                case "v402":
                    resultItems1ChoiceType = Items1ChoiceType.@v402;
                    break;
                case "v403":
                    resultItems1ChoiceType = Items1ChoiceType.@v403;
                    break;
                case "v400":
                    resultItems1ChoiceType = Items1ChoiceType.@v400;
                    break;
                case "v401":
                    resultItems1ChoiceType = Items1ChoiceType.@v401;
                    break;
                case "v406":
                    resultItems1ChoiceType = Items1ChoiceType.@v406;
                    break;
                case "v407":
                    resultItems1ChoiceType = Items1ChoiceType.@v407;
                    break;
                case "v404":
                    resultItems1ChoiceType = Items1ChoiceType.@v404;
                    break;
                case "v405":
                    resultItems1ChoiceType = Items1ChoiceType.@v405;
                    break;
                case "v408":
                    resultItems1ChoiceType = Items1ChoiceType.@v408;
                    break;
                case "v409":
                    resultItems1ChoiceType = Items1ChoiceType.@v409;
                    break;
                case "v431":
                    resultItems1ChoiceType = Items1ChoiceType.@v431;
                    break;
                case "v430":
                    resultItems1ChoiceType = Items1ChoiceType.@v430;
                    break;
                case "v433":
                    resultItems1ChoiceType = Items1ChoiceType.@v433;
                    break;
                case "v432":
                    resultItems1ChoiceType = Items1ChoiceType.@v432;
                    break;
                case "v435":
                    resultItems1ChoiceType = Items1ChoiceType.@v435;
                    break;
                case "v434":
                    resultItems1ChoiceType = Items1ChoiceType.@v434;
                    break;
                case "v437":
                    resultItems1ChoiceType = Items1ChoiceType.@v437;
                    break;
                case "v436":
                    resultItems1ChoiceType = Items1ChoiceType.@v436;
                    break;
                case "v439":
                    resultItems1ChoiceType = Items1ChoiceType.@v439;
                    break;
                case "v438":
                    resultItems1ChoiceType = Items1ChoiceType.@v438;
                    break;
                case "v420":
                    resultItems1ChoiceType = Items1ChoiceType.@v420;
                    break;
                case "v421":
                    resultItems1ChoiceType = Items1ChoiceType.@v421;
                    break;
                case "v422":
                    resultItems1ChoiceType = Items1ChoiceType.@v422;
                    break;
                case "v423":
                    resultItems1ChoiceType = Items1ChoiceType.@v423;
                    break;
                case "v424":
                    resultItems1ChoiceType = Items1ChoiceType.@v424;
                    break;
                case "v425":
                    resultItems1ChoiceType = Items1ChoiceType.@v425;
                    break;
                case "v426":
                    resultItems1ChoiceType = Items1ChoiceType.@v426;
                    break;
                case "v427":
                    resultItems1ChoiceType = Items1ChoiceType.@v427;
                    break;
                case "v428":
                    resultItems1ChoiceType = Items1ChoiceType.@v428;
                    break;
                case "v429":
                    resultItems1ChoiceType = Items1ChoiceType.@v429;
                    break;
                case "v457":
                    resultItems1ChoiceType = Items1ChoiceType.@v457;
                    break;
                case "v456":
                    resultItems1ChoiceType = Items1ChoiceType.@v456;
                    break;
                case "v455":
                    resultItems1ChoiceType = Items1ChoiceType.@v455;
                    break;
                case "v454":
                    resultItems1ChoiceType = Items1ChoiceType.@v454;
                    break;
                case "v453":
                    resultItems1ChoiceType = Items1ChoiceType.@v453;
                    break;
                case "v452":
                    resultItems1ChoiceType = Items1ChoiceType.@v452;
                    break;
                case "v451":
                    resultItems1ChoiceType = Items1ChoiceType.@v451;
                    break;
                case "v450":
                    resultItems1ChoiceType = Items1ChoiceType.@v450;
                    break;
                // Mixed case in the input does not matter once lowercased: "V894" and "v894" both
                // end at this case, since the only transformation applied before comparison is
                // ToLower.
                case "v894":
                    resultItems1ChoiceType = Items1ChoiceType.@v894;
                    break;
                case "v893":
                    resultItems1ChoiceType = Items1ChoiceType.@v893;
                    break;
                case "v892":
                    resultItems1ChoiceType = Items1ChoiceType.@v892;
                    break;
                case "v891":
                    resultItems1ChoiceType = Items1ChoiceType.@v891;
                    break;
                case "v459":
                    resultItems1ChoiceType = Items1ChoiceType.@v459;
                    break;
                case "v458":
                    resultItems1ChoiceType = Items1ChoiceType.@v458;
                    break;
                case "v898":
                    resultItems1ChoiceType = Items1ChoiceType.@v898;
                    break;
                case "v699":
                    resultItems1ChoiceType = Items1ChoiceType.@v699;
                    break;
                case "v698":
                    resultItems1ChoiceType = Items1ChoiceType.@v698;
                    break;
                case "v668":
                    resultItems1ChoiceType = Items1ChoiceType.@v668;
                    break;
                case "v446":
                    resultItems1ChoiceType = Items1ChoiceType.@v446;
                    break;
                case "v447":
                    resultItems1ChoiceType = Items1ChoiceType.@v447;
                    break;
                case "v444":
                    resultItems1ChoiceType = Items1ChoiceType.@v444;
                    break;
                case "v445":
                    resultItems1ChoiceType = Items1ChoiceType.@v445;
                    break;
                case "v442":
                    resultItems1ChoiceType = Items1ChoiceType.@v442;
                    break;
                case "v691":
                    resultItems1ChoiceType = Items1ChoiceType.@v691;
                    break;
                case "v690":
                    resultItems1ChoiceType = Items1ChoiceType.@v690;
                    break;
                case "v441":
                    resultItems1ChoiceType = Items1ChoiceType.@v441;
                    break;
                case "v692":
                    resultItems1ChoiceType = Items1ChoiceType.@v692;
                    break;
                case "v695":
                    resultItems1ChoiceType = Items1ChoiceType.@v695;
                    break;
                case "v694":
                    resultItems1ChoiceType = Items1ChoiceType.@v694;
                    break;
                case "v697":
                    resultItems1ChoiceType = Items1ChoiceType.@v697;
                    break;
                case "v696":
                    resultItems1ChoiceType = Items1ChoiceType.@v696;
                    break;
                case "v448":
                    resultItems1ChoiceType = Items1ChoiceType.@v448;
                    break;
                case "v449":
                    resultItems1ChoiceType = Items1ChoiceType.@v449;
                    break;
                case "v859":
                    resultItems1ChoiceType = Items1ChoiceType.@v859;
                    break;
                case "v688":
                    resultItems1ChoiceType = Items1ChoiceType.@v688;
                    break;
                case "v689":
                    resultItems1ChoiceType = Items1ChoiceType.@v689;
                    break;
                case "v475":
                    resultItems1ChoiceType = Items1ChoiceType.@v475;
                    break;
                case "v474":
                    resultItems1ChoiceType = Items1ChoiceType.@v474;
                    break;
                case "v477":
                    resultItems1ChoiceType = Items1ChoiceType.@v477;
                    break;
                case "v476":
                    resultItems1ChoiceType = Items1ChoiceType.@v476;
                    break;
                case "v471":
                    resultItems1ChoiceType = Items1ChoiceType.@v471;
                    break;
                case "v680":
                    resultItems1ChoiceType = Items1ChoiceType.@v680;
                    break;
                case "v473":
                    resultItems1ChoiceType = Items1ChoiceType.@v473;
                    break;
                case "v472":
                    resultItems1ChoiceType = Items1ChoiceType.@v472;
                    break;
                case "v683":
                    resultItems1ChoiceType = Items1ChoiceType.@v683;
                    break;
                case "v684":
                    resultItems1ChoiceType = Items1ChoiceType.@v684;
                    break;
                case "v685":
                    resultItems1ChoiceType = Items1ChoiceType.@v685;
                    break;
                case "v686":
                    resultItems1ChoiceType = Items1ChoiceType.@v686;
                    break;
                case "v479":
                    resultItems1ChoiceType = Items1ChoiceType.@v479;
                    break;
                case "v478":
                    resultItems1ChoiceType = Items1ChoiceType.@v478;
                    break;
                case "v848":
                    resultItems1ChoiceType = Items1ChoiceType.@v848;
                    break;
                case "v849":
                    resultItems1ChoiceType = Items1ChoiceType.@v849;
                    break;
                case "v464":
                    resultItems1ChoiceType = Items1ChoiceType.@v464;
                    break;
                case "v465":
                    resultItems1ChoiceType = Items1ChoiceType.@v465;
                    break;
                case "v466":
                    resultItems1ChoiceType = Items1ChoiceType.@v466;
                    break;
                case "v467":
                    resultItems1ChoiceType = Items1ChoiceType.@v467;
                    break;
                case "v460":
                    resultItems1ChoiceType = Items1ChoiceType.@v460;
                    break;
                case "v461":
                    resultItems1ChoiceType = Items1ChoiceType.@v461;
                    break;
                case "v462":
                    resultItems1ChoiceType = Items1ChoiceType.@v462;
                    break;
                case "v463":
                    resultItems1ChoiceType = Items1ChoiceType.@v463;
                    break;
                case "v844":
                    resultItems1ChoiceType = Items1ChoiceType.@v844;
                    break;
                case "v845":
                    resultItems1ChoiceType = Items1ChoiceType.@v845;
                    break;
                case "v468":
                    resultItems1ChoiceType = Items1ChoiceType.@v468;
                    break;
                case "v469":
                    resultItems1ChoiceType = Items1ChoiceType.@v469;
                    break;
                case "v879":
                    resultItems1ChoiceType = Items1ChoiceType.@v879;
                    break;
                case "v878":
                    resultItems1ChoiceType = Items1ChoiceType.@v878;
                    break;
                case "v871":
                    resultItems1ChoiceType = Items1ChoiceType.@v871;
                    break;
                case "v870":
                    resultItems1ChoiceType = Items1ChoiceType.@v870;
                    break;
                case "v873":
                    resultItems1ChoiceType = Items1ChoiceType.@v873;
                    break;
                case "v872":
                    resultItems1ChoiceType = Items1ChoiceType.@v872;
                    break;
                case "v875":
                    resultItems1ChoiceType = Items1ChoiceType.@v875;
                    break;
                case "v874":
                    resultItems1ChoiceType = Items1ChoiceType.@v874;
                    break;
                case "v877":
                    resultItems1ChoiceType = Items1ChoiceType.@v877;
                    break;
                case "v876":
                    resultItems1ChoiceType = Items1ChoiceType.@v876;
                    break;
                case "v868":
                    resultItems1ChoiceType = Items1ChoiceType.@v868;
                    break;
                case "v869":
                    resultItems1ChoiceType = Items1ChoiceType.@v869;
                    break;
                case "v860":
                    resultItems1ChoiceType = Items1ChoiceType.@v860;
                    break;
                case "v861":
                    resultItems1ChoiceType = Items1ChoiceType.@v861;
                    break;
                case "v862":
                    resultItems1ChoiceType = Items1ChoiceType.@v862;
                    break;
                case "v863":
                    resultItems1ChoiceType = Items1ChoiceType.@v863;
                    break;
                case "v864":
                    resultItems1ChoiceType = Items1ChoiceType.@v864;
                    break;
                case "v865":
                    resultItems1ChoiceType = Items1ChoiceType.@v865;
                    break;
                case "v866":
                    resultItems1ChoiceType = Items1ChoiceType.@v866;
                    break;
                case "v867":
                    resultItems1ChoiceType = Items1ChoiceType.@v867;
                    break;
                case "v819":
                    resultItems1ChoiceType = Items1ChoiceType.@v819;
                    break;
                case "v818":
                    resultItems1ChoiceType = Items1ChoiceType.@v818;
                    break;
                case "v817":
                    resultItems1ChoiceType = Items1ChoiceType.@v817;
                    break;
                case "v816":
                    resultItems1ChoiceType = Items1ChoiceType.@v816;
                    break;
                case "v815":
                    resultItems1ChoiceType = Items1ChoiceType.@v815;
                    break;
                case "v814":
                    resultItems1ChoiceType = Items1ChoiceType.@v814;
                    break;
                case "v813":
                    resultItems1ChoiceType = Items1ChoiceType.@v813;
                    break;
                case "v812":
                    resultItems1ChoiceType = Items1ChoiceType.@v812;
                    break;
                case "v811":
                    resultItems1ChoiceType = Items1ChoiceType.@v811;
                    break;
                case "v810":
                    resultItems1ChoiceType = Items1ChoiceType.@v810;
                    break;
                case "v843":
                    resultItems1ChoiceType = Items1ChoiceType.@v843;
                    break;
                case "v840":
                    resultItems1ChoiceType = Items1ChoiceType.@v840;
                    break;
                case "v841":
                    resultItems1ChoiceType = Items1ChoiceType.@v841;
                    break;
                case "v633":
                    resultItems1ChoiceType = Items1ChoiceType.@v633;
                    break;
                case "v632":
                    resultItems1ChoiceType = Items1ChoiceType.@v632;
                    break;
                case "v631":
                    resultItems1ChoiceType = Items1ChoiceType.@v631;
                    break;
                case "v630":
                    resultItems1ChoiceType = Items1ChoiceType.@v630;
                    break;
                case "v637":
                    resultItems1ChoiceType = Items1ChoiceType.@v637;
                    break;
                case "v636":
                    resultItems1ChoiceType = Items1ChoiceType.@v636;
                    break;
                case "v635":
                    resultItems1ChoiceType = Items1ChoiceType.@v635;
                    break;
                case "v634":
                    resultItems1ChoiceType = Items1ChoiceType.@v634;
                    break;
                case "v805":
                    resultItems1ChoiceType = Items1ChoiceType.@v805;
                    break;
                case "v802":
                    resultItems1ChoiceType = Items1ChoiceType.@v802;
                    break;
                case "v639":
                    resultItems1ChoiceType = Items1ChoiceType.@v639;
                    break;
                case "v638":
                    resultItems1ChoiceType = Items1ChoiceType.@v638;
                    break;
                case "v801":
                    resultItems1ChoiceType = Items1ChoiceType.@v801;
                    break;
                case "v622":
                    resultItems1ChoiceType = Items1ChoiceType.@v622;
                    break;
                case "v623":
                    resultItems1ChoiceType = Items1ChoiceType.@v623;
                    break;
                case "v620":
                    resultItems1ChoiceType = Items1ChoiceType.@v620;
                    break;
                case "v621":
                    resultItems1ChoiceType = Items1ChoiceType.@v621;
                    break;
                case "v626":
                    resultItems1ChoiceType = Items1ChoiceType.@v626;
                    break;
                case "v627":
                    resultItems1ChoiceType = Items1ChoiceType.@v627;
                    break;
                case "v624":
                    resultItems1ChoiceType = Items1ChoiceType.@v624;
                    break;
                case "v625":
                    resultItems1ChoiceType = Items1ChoiceType.@v625;
                    break;
                case "v836":
                    resultItems1ChoiceType = Items1ChoiceType.@v836;
                    break;
                case "v831":
                    resultItems1ChoiceType = Items1ChoiceType.@v831;
                    break;
                case "v628":
                    resultItems1ChoiceType = Items1ChoiceType.@v628;
                    break;
                case "v629":
                    resultItems1ChoiceType = Items1ChoiceType.@v629;
                    break;
                case "v832":
                    resultItems1ChoiceType = Items1ChoiceType.@v832;
                    break;
                case "v611":
                    resultItems1ChoiceType = Items1ChoiceType.@v611;
                    break;
                case "v610":
                    resultItems1ChoiceType = Items1ChoiceType.@v610;
                    break;
                case "v613":
                    resultItems1ChoiceType = Items1ChoiceType.@v613;
                    break;
                case "v612":
                    resultItems1ChoiceType = Items1ChoiceType.@v612;
                    break;
                case "v615":
                    resultItems1ChoiceType = Items1ChoiceType.@v615;
                    break;
                case "v614":
                    resultItems1ChoiceType = Items1ChoiceType.@v614;
                    break;
                case "v617":
                    resultItems1ChoiceType = Items1ChoiceType.@v617;
                    break;
                case "v616":
                    resultItems1ChoiceType = Items1ChoiceType.@v616;
                    break;
                case "v619":
                    resultItems1ChoiceType = Items1ChoiceType.@v619;
                    break;
                case "v618":
                    resultItems1ChoiceType = Items1ChoiceType.@v618;
                    break;
                case "v821":
                    resultItems1ChoiceType = Items1ChoiceType.@v821;
                    break;
                case "v822":
                    resultItems1ChoiceType = Items1ChoiceType.@v822;
                    break;
                case "v823":
                    resultItems1ChoiceType = Items1ChoiceType.@v823;
                    break;
                case "v600":
                    resultItems1ChoiceType = Items1ChoiceType.@v600;
                    break;
                case "v601":
                    resultItems1ChoiceType = Items1ChoiceType.@v601;
                    break;
                case "v602":
                    resultItems1ChoiceType = Items1ChoiceType.@v602;
                    break;
                case "v603":
                    resultItems1ChoiceType = Items1ChoiceType.@v603;
                    break;
                case "v604":
                    resultItems1ChoiceType = Items1ChoiceType.@v604;
                    break;
                case "v605":
                    resultItems1ChoiceType = Items1ChoiceType.@v605;
                    break;
                case "v606":
                    resultItems1ChoiceType = Items1ChoiceType.@v606;
                    break;
                case "v607":
                    resultItems1ChoiceType = Items1ChoiceType.@v607;
                    break;
                case "v608":
                    resultItems1ChoiceType = Items1ChoiceType.@v608;
                    break;
                case "v609":
                    resultItems1ChoiceType = Items1ChoiceType.@v609;
                    break;
                case "v677":
                    resultItems1ChoiceType = Items1ChoiceType.@v677;
                    break;
                case "v676":
                    resultItems1ChoiceType = Items1ChoiceType.@v676;
                    break;
                case "v675":
                    resultItems1ChoiceType = Items1ChoiceType.@v675;
                    break;
                case "v674":
                    resultItems1ChoiceType = Items1ChoiceType.@v674;
                    break;
                case "v673":
                    resultItems1ChoiceType = Items1ChoiceType.@v673;
                    break;
                case "v672":
                    resultItems1ChoiceType = Items1ChoiceType.@v672;
                    break;
                case "v671":
                    resultItems1ChoiceType = Items1ChoiceType.@v671;
                    break;
                case "v670":
                    resultItems1ChoiceType = Items1ChoiceType.@v670;
                    break;
                case "v679":
                    resultItems1ChoiceType = Items1ChoiceType.@v679;
                    break;
                case "v678":
                    resultItems1ChoiceType = Items1ChoiceType.@v678;
                    break;
                case "v666":
                    resultItems1ChoiceType = Items1ChoiceType.@v666;
                    break;
                case "v667":
                    resultItems1ChoiceType = Items1ChoiceType.@v667;
                    break;
                case "v664":
                    resultItems1ChoiceType = Items1ChoiceType.@v664;
                    break;
                case "v665":
                    resultItems1ChoiceType = Items1ChoiceType.@v665;
                    break;
                case "v662":
                    resultItems1ChoiceType = Items1ChoiceType.@v662;
                    break;
                case "v663":
                    resultItems1ChoiceType = Items1ChoiceType.@v663;
                    break;
                case "v660":
                    resultItems1ChoiceType = Items1ChoiceType.@v660;
                    break;
                case "v661":
                    resultItems1ChoiceType = Items1ChoiceType.@v661;
                    break;
                case "v198":
                    resultItems1ChoiceType = Items1ChoiceType.@v198;
                    break;
                case "v199":
                    resultItems1ChoiceType = Items1ChoiceType.@v199;
                    break;
                case "v196":
                    resultItems1ChoiceType = Items1ChoiceType.@v196;
                    break;
                case "v197":
                    resultItems1ChoiceType = Items1ChoiceType.@v197;
                    break;
                case "v194":
                    resultItems1ChoiceType = Items1ChoiceType.@v194;
                    break;
                case "v195":
                    resultItems1ChoiceType = Items1ChoiceType.@v195;
                    break;
                case "v192":
                    resultItems1ChoiceType = Items1ChoiceType.@v192;
                    break;
                case "v193":
                    resultItems1ChoiceType = Items1ChoiceType.@v193;
                    break;
                case "v190":
                    resultItems1ChoiceType = Items1ChoiceType.@v190;
                    break;
                case "v191":
                    resultItems1ChoiceType = Items1ChoiceType.@v191;
                    break;
                case "v655":
                    resultItems1ChoiceType = Items1ChoiceType.@v655;
                    break;
                case "v654":
                    resultItems1ChoiceType = Items1ChoiceType.@v654;
                    break;
                case "v657":
                    resultItems1ChoiceType = Items1ChoiceType.@v657;
                    break;
                case "v656":
                    resultItems1ChoiceType = Items1ChoiceType.@v656;
                    break;
                case "v651":
                    resultItems1ChoiceType = Items1ChoiceType.@v651;
                    break;
                case "v650":
                    resultItems1ChoiceType = Items1ChoiceType.@v650;
                    break;
                case "v653":
                    resultItems1ChoiceType = Items1ChoiceType.@v653;
                    break;
                case "v652":
                    resultItems1ChoiceType = Items1ChoiceType.@v652;
                    break;
                case "v659":
                    resultItems1ChoiceType = Items1ChoiceType.@v659;
                    break;
                case "v658":
                    resultItems1ChoiceType = Items1ChoiceType.@v658;
                    break;
                case "v790":
                    resultItems1ChoiceType = Items1ChoiceType.@v790;
                    break;
                case "v791":
                    resultItems1ChoiceType = Items1ChoiceType.@v791;
                    break;
                case "v792":
                    resultItems1ChoiceType = Items1ChoiceType.@v792;
                    break;
                case "v793":
                    resultItems1ChoiceType = Items1ChoiceType.@v793;
                    break;
                case "v897":
                    resultItems1ChoiceType = Items1ChoiceType.@v897;
                    break;
                case "v896":
                    resultItems1ChoiceType = Items1ChoiceType.@v896;
                    break;
                case "v895":
                    resultItems1ChoiceType = Items1ChoiceType.@v895;
                    break;
                case "v644":
                    resultItems1ChoiceType = Items1ChoiceType.@v644;
                    break;
                case "v645":
                    resultItems1ChoiceType = Items1ChoiceType.@v645;
                    break;
                case "v646":
                    resultItems1ChoiceType = Items1ChoiceType.@v646;
                    break;
                case "v647":
                    resultItems1ChoiceType = Items1ChoiceType.@v647;
                    break;
                case "v640":
                    resultItems1ChoiceType = Items1ChoiceType.@v640;
                    break;
                case "v641":
                    resultItems1ChoiceType = Items1ChoiceType.@v641;
                    break;
                case "v642":
                    resultItems1ChoiceType = Items1ChoiceType.@v642;
                    break;
                case "v643":
                    resultItems1ChoiceType = Items1ChoiceType.@v643;
                    break;
                case "v899":
                    resultItems1ChoiceType = Items1ChoiceType.@v899;
                    break;
                case "v648":
                    resultItems1ChoiceType = Items1ChoiceType.@v648;
                    break;
                case "v649":
                    resultItems1ChoiceType = Items1ChoiceType.@v649;
                    break;
                case "v886":
                    resultItems1ChoiceType = Items1ChoiceType.@v886;
                    break;
                case "v887":
                    resultItems1ChoiceType = Items1ChoiceType.@v887;
                    break;
                case "v884":
                    resultItems1ChoiceType = Items1ChoiceType.@v884;
                    break;
                case "v885":
                    resultItems1ChoiceType = Items1ChoiceType.@v885;
                    break;
                case "v882":
                    resultItems1ChoiceType = Items1ChoiceType.@v882;
                    break;
                case "v883":
                    resultItems1ChoiceType = Items1ChoiceType.@v883;
                    break;
                case "v880":
                    resultItems1ChoiceType = Items1ChoiceType.@v880;
                    break;
                case "v881":
                    resultItems1ChoiceType = Items1ChoiceType.@v881;
                    break;
                case "v888":
                    resultItems1ChoiceType = Items1ChoiceType.@v888;
                    break;
                case "v889":
                    resultItems1ChoiceType = Items1ChoiceType.@v889;
                    break;
                case "v189":
                    resultItems1ChoiceType = Items1ChoiceType.@v189;
                    break;
                case "v188":
                    resultItems1ChoiceType = Items1ChoiceType.@v188;
                    break;
                case "v187":
                    resultItems1ChoiceType = Items1ChoiceType.@v187;
                    break;
                case "v186":
                    resultItems1ChoiceType = Items1ChoiceType.@v186;
                    break;
                case "v185":
                    resultItems1ChoiceType = Items1ChoiceType.@v185;
                    break;
                case "v184":
                    resultItems1ChoiceType = Items1ChoiceType.@v184;
                    break;
                case "v183":
                    resultItems1ChoiceType = Items1ChoiceType.@v183;
                    break;
                case "v182":
                    resultItems1ChoiceType = Items1ChoiceType.@v182;
                    break;
                case "v181":
                    resultItems1ChoiceType = Items1ChoiceType.@v181;
                    break;
                case "v180":
                    resultItems1ChoiceType = Items1ChoiceType.@v180;
                    break;
                // Characters inside the name are compared exactly as well. "v 152" and "v-152"
                // keep their space or hyphen after lowercasing, match nothing, and return v598.
                case "v152":
                    resultItems1ChoiceType = Items1ChoiceType.@v152;
                    break;
                case "v153":
                    resultItems1ChoiceType = Items1ChoiceType.@v153;
                    break;
                case "v150":
                    resultItems1ChoiceType = Items1ChoiceType.@v150;
                    break;
                case "v151":
                    resultItems1ChoiceType = Items1ChoiceType.@v151;
                    break;
                case "v156":
                    resultItems1ChoiceType = Items1ChoiceType.@v156;
                    break;
                case "v157":
                    resultItems1ChoiceType = Items1ChoiceType.@v157;
                    break;
                case "v154":
                    resultItems1ChoiceType = Items1ChoiceType.@v154;
                    break;
                case "v155":
                    resultItems1ChoiceType = Items1ChoiceType.@v155;
                    break;
                case "v158":
                    resultItems1ChoiceType = Items1ChoiceType.@v158;
                    break;
                case "v159":
                    resultItems1ChoiceType = Items1ChoiceType.@v159;
                    break;
                case "v780":
                    resultItems1ChoiceType = Items1ChoiceType.@v780;
                    break;
                case "v783":
                    resultItems1ChoiceType = Items1ChoiceType.@v783;
                    break;
                case "v782":
                    resultItems1ChoiceType = Items1ChoiceType.@v782;
                    break;
                case "v785":
                    resultItems1ChoiceType = Items1ChoiceType.@v785;
                    break;
                case "v784":
                    resultItems1ChoiceType = Items1ChoiceType.@v784;
                    break;
                case "v787":
                    resultItems1ChoiceType = Items1ChoiceType.@v787;
                    break;
                case "v786":
                    resultItems1ChoiceType = Items1ChoiceType.@v786;
                    break;
                // This is the one label that is not "v" plus digits, and the one whose enum member
                // differs from its label in letter case. "VSubfieldOnly", "vsubfieldonly" and
                // "VSUBFIELDONLY" all lowercase to this label and return
                // Items1ChoiceType.vSubfieldOnly. Its label must stay entirely lowercase, because
                // the input is always lowercased before comparison.
                case "vsubfieldonly":
                    resultItems1ChoiceType = Items1ChoiceType.@vSubfieldOnly;
                    break;
                case "v170":
                    resultItems1ChoiceType = Items1ChoiceType.@v170;
                    break;
                case "v171":
                    resultItems1ChoiceType = Items1ChoiceType.@v171;
                    break;
                case "v172":
                    resultItems1ChoiceType = Items1ChoiceType.@v172;
                    break;
                case "v173":
                    resultItems1ChoiceType = Items1ChoiceType.@v173;
                    break;
                case "v174":
                    resultItems1ChoiceType = Items1ChoiceType.@v174;
                    break;
                case "v175":
                    resultItems1ChoiceType = Items1ChoiceType.@v175;
                    break;
                case "v176":
                    resultItems1ChoiceType = Items1ChoiceType.@v176;
                    break;
                case "v177":
                    resultItems1ChoiceType = Items1ChoiceType.@v177;
                    break;
                case "v178":
                    resultItems1ChoiceType = Items1ChoiceType.@v178;
                    break;
                case "v179":
                    resultItems1ChoiceType = Items1ChoiceType.@v179;
                    break;
                case "v143":
                    resultItems1ChoiceType = Items1ChoiceType.@v143;
                    break;
                case "v142":
                    resultItems1ChoiceType = Items1ChoiceType.@v142;
                    break;
                case "v141":
                    resultItems1ChoiceType = Items1ChoiceType.@v141;
                    break;
                case "v140":
                    resultItems1ChoiceType = Items1ChoiceType.@v140;
                    break;
                case "v147":
                    resultItems1ChoiceType = Items1ChoiceType.@v147;
                    break;
                case "v146":
                    resultItems1ChoiceType = Items1ChoiceType.@v146;
                    break;
                case "v145":
                    resultItems1ChoiceType = Items1ChoiceType.@v145;
                    break;
                case "v144":
                    resultItems1ChoiceType = Items1ChoiceType.@v144;
                    break;
                case "v149":
                    resultItems1ChoiceType = Items1ChoiceType.@v149;
                    break;
                case "v148":
                    resultItems1ChoiceType = Items1ChoiceType.@v148;
                    break;
                case "v116":
                    resultItems1ChoiceType = Items1ChoiceType.@v116;
                    break;
                case "v117":
                    resultItems1ChoiceType = Items1ChoiceType.@v117;
                    break;
                case "v114":
                    resultItems1ChoiceType = Items1ChoiceType.@v114;
                    break;
                case "v115":
                    resultItems1ChoiceType = Items1ChoiceType.@v115;
                    break;
                case "v112":
                    resultItems1ChoiceType = Items1ChoiceType.@v112;
                    break;
                case "v113":
                    resultItems1ChoiceType = Items1ChoiceType.@v113;
                    break;
                case "v110":
                    resultItems1ChoiceType = Items1ChoiceType.@v110;
                    break;
                case "v111":
                    resultItems1ChoiceType = Items1ChoiceType.@v111;
                    break;
                case "v118":
                    resultItems1ChoiceType = Items1ChoiceType.@v118;
                    break;
                case "v119":
                    resultItems1ChoiceType = Items1ChoiceType.@v119;
                    break;
                case "v161":
                    resultItems1ChoiceType = Items1ChoiceType.@v161;
                    break;
                case "v160":
                    resultItems1ChoiceType = Items1ChoiceType.@v160;
                    break;
                case "v163":
                    resultItems1ChoiceType = Items1ChoiceType.@v163;
                    break;
                case "v162":
                    resultItems1ChoiceType = Items1ChoiceType.@v162;
                    break;
                case "v165":
                    resultItems1ChoiceType = Items1ChoiceType.@v165;
                    break;
                case "v164":
                    resultItems1ChoiceType = Items1ChoiceType.@v164;
                    break;
                case "v167":
                    resultItems1ChoiceType = Items1ChoiceType.@v167;
                    break;
                case "v166":
                    resultItems1ChoiceType = Items1ChoiceType.@v166;
                    break;
                case "v169":
                    resultItems1ChoiceType = Items1ChoiceType.@v169;
                    break;
                case "v168":
                    resultItems1ChoiceType = Items1ChoiceType.@v168;
                    break;
                case "v798":
                    resultItems1ChoiceType = Items1ChoiceType.@v798;
                    break;
                case "v799":
                    resultItems1ChoiceType = Items1ChoiceType.@v799;
                    break;
                case "v134":
                    resultItems1ChoiceType = Items1ChoiceType.@v134;
                    break;
                case "v135":
                    resultItems1ChoiceType = Items1ChoiceType.@v135;
                    break;
                case "v136":
                    resultItems1ChoiceType = Items1ChoiceType.@v136;
                    break;
                case "v137":
                    resultItems1ChoiceType = Items1ChoiceType.@v137;
                    break;
                case "v130":
                    resultItems1ChoiceType = Items1ChoiceType.@v130;
                    break;
                case "v131":
                    resultItems1ChoiceType = Items1ChoiceType.@v131;
                    break;
                case "v132":
                    resultItems1ChoiceType = Items1ChoiceType.@v132;
                    break;
                case "v133":
                    resultItems1ChoiceType = Items1ChoiceType.@v133;
                    break;
                case "v794":
                    resultItems1ChoiceType = Items1ChoiceType.@v794;
                    break;
                case "v795":
                    resultItems1ChoiceType = Items1ChoiceType.@v795;
                    break;
                case "v796":
                    resultItems1ChoiceType = Items1ChoiceType.@v796;
                    break;
                case "v797":
                    resultItems1ChoiceType = Items1ChoiceType.@v797;
                    break;
                case "v138":
                    resultItems1ChoiceType = Items1ChoiceType.@v138;
                    break;
                case "v139":
                    resultItems1ChoiceType = Items1ChoiceType.@v139;
                    break;
                case "v107":
                    resultItems1ChoiceType = Items1ChoiceType.@v107;
                    break;
                case "v106":
                    resultItems1ChoiceType = Items1ChoiceType.@v106;
                    break;
                case "v105":
                    resultItems1ChoiceType = Items1ChoiceType.@v105;
                    break;
                case "v104":
                    resultItems1ChoiceType = Items1ChoiceType.@v104;
                    break;
                case "v103":
                    resultItems1ChoiceType = Items1ChoiceType.@v103;
                    break;
                case "v102":
                    resultItems1ChoiceType = Items1ChoiceType.@v102;
                    break;
                case "v101":
                    resultItems1ChoiceType = Items1ChoiceType.@v101;
                    break;
                case "v100":
                    resultItems1ChoiceType = Items1ChoiceType.@v100;
                    break;
                case "v109":
                    resultItems1ChoiceType = Items1ChoiceType.@v109;
                    break;
                case "v108":
                    resultItems1ChoiceType = Items1ChoiceType.@v108;
                    break;
                case "v998":
                    resultItems1ChoiceType = Items1ChoiceType.@v998;
                    break;
                case "v999":
                    resultItems1ChoiceType = Items1ChoiceType.@v999;
                    break;
                // The second four-digit label. "V2001" lowercases to "v2001" and matches here,
                // while "v201" reaches the separate v201 case and "v02001" matches nothing.
                case "v2001":
                    resultItems1ChoiceType = Items1ChoiceType.@v2001;
                    break;
                case "v789":
                    resultItems1ChoiceType = Items1ChoiceType.@v789;
                    break;
                case "v788":
                    resultItems1ChoiceType = Items1ChoiceType.@v788;
                    break;
                case "v125":
                    resultItems1ChoiceType = Items1ChoiceType.@v125;
                    break;
                case "v398":
                    resultItems1ChoiceType = Items1ChoiceType.@v398;
                    break;
                case "v399":
                    resultItems1ChoiceType = Items1ChoiceType.@v399;
                    break;
                case "v126":
                    resultItems1ChoiceType = Items1ChoiceType.@v126;
                    break;
                case "v781":
                    resultItems1ChoiceType = Items1ChoiceType.@v781;
                    break;
                case "v394":
                    resultItems1ChoiceType = Items1ChoiceType.@v394;
                    break;
                case "v395":
                    resultItems1ChoiceType = Items1ChoiceType.@v395;
                    break;
                case "v396":
                    resultItems1ChoiceType = Items1ChoiceType.@v396;
                    break;
                case "v397":
                    resultItems1ChoiceType = Items1ChoiceType.@v397;
                    break;
                case "v390":
                    resultItems1ChoiceType = Items1ChoiceType.@v390;
                    break;
                case "v391":
                    resultItems1ChoiceType = Items1ChoiceType.@v391;
                    break;
                case "v392":
                    resultItems1ChoiceType = Items1ChoiceType.@v392;
                    break;
                case "v393":
                    resultItems1ChoiceType = Items1ChoiceType.@v393;
                    break;
                case "v128":
                    resultItems1ChoiceType = Items1ChoiceType.@v128;
                    break;
                case "v372":
                    resultItems1ChoiceType = Items1ChoiceType.@v372;
                    break;
                case "v373":
                    resultItems1ChoiceType = Items1ChoiceType.@v373;
                    break;
                case "v370":
                    resultItems1ChoiceType = Items1ChoiceType.@v370;
                    break;
                case "v371":
                    resultItems1ChoiceType = Items1ChoiceType.@v371;
                    break;
                case "v376":
                    resultItems1ChoiceType = Items1ChoiceType.@v376;
                    break;
                case "v377":
                    resultItems1ChoiceType = Items1ChoiceType.@v377;
                    break;
                case "v374":
                    resultItems1ChoiceType = Items1ChoiceType.@v374;
                    break;
                case "v375":
                    resultItems1ChoiceType = Items1ChoiceType.@v375;
                    break;
                case "v378":
                    resultItems1ChoiceType = Items1ChoiceType.@v378;
                    break;
                case "v379":
                    resultItems1ChoiceType = Items1ChoiceType.@v379;
                    break;
                case "v389":
                    resultItems1ChoiceType = Items1ChoiceType.@v389;
                    break;
                case "v388":
                    resultItems1ChoiceType = Items1ChoiceType.@v388;
                    break;
                case "v385":
                    resultItems1ChoiceType = Items1ChoiceType.@v385;
                    break;
                case "v384":
                    resultItems1ChoiceType = Items1ChoiceType.@v384;
                    break;
                case "v387":
                    resultItems1ChoiceType = Items1ChoiceType.@v387;
                    break;
                case "v386":
                    resultItems1ChoiceType = Items1ChoiceType.@v386;
                    break;
                case "v381":
                    resultItems1ChoiceType = Items1ChoiceType.@v381;
                    break;
                case "v380":
                    resultItems1ChoiceType = Items1ChoiceType.@v380;
                    break;
                case "v383":
                    resultItems1ChoiceType = Items1ChoiceType.@v383;
                    break;
                case "v382":
                    resultItems1ChoiceType = Items1ChoiceType.@v382;
                    break;
                case "v350":
                    resultItems1ChoiceType = Items1ChoiceType.@v350;
                    break;
                case "v351":
                    resultItems1ChoiceType = Items1ChoiceType.@v351;
                    break;
                case "v352":
                    resultItems1ChoiceType = Items1ChoiceType.@v352;
                    break;
                case "v353":
                    resultItems1ChoiceType = Items1ChoiceType.@v353;
                    break;
                case "v354":
                    resultItems1ChoiceType = Items1ChoiceType.@v354;
                    break;
                case "v355":
                    resultItems1ChoiceType = Items1ChoiceType.@v355;
                    break;
                case "v356":
                    resultItems1ChoiceType = Items1ChoiceType.@v356;
                    break;
                case "v357":
                    resultItems1ChoiceType = Items1ChoiceType.@v357;
                    break;
                case "v358":
                    resultItems1ChoiceType = Items1ChoiceType.@v358;
                    break;
                case "v359":
                    resultItems1ChoiceType = Items1ChoiceType.@v359;
                    break;
                case "v959":
                    resultItems1ChoiceType = Items1ChoiceType.@v959;
                    break;
                case "v363":
                    resultItems1ChoiceType = Items1ChoiceType.@v363;
                    break;
                case "v362":
                    resultItems1ChoiceType = Items1ChoiceType.@v362;
                    break;
                case "v361":
                    resultItems1ChoiceType = Items1ChoiceType.@v361;
                    break;
                case "v360":
                    resultItems1ChoiceType = Items1ChoiceType.@v360;
                    break;
                case "v367":
                    resultItems1ChoiceType = Items1ChoiceType.@v367;
                    break;
                case "v366":
                    resultItems1ChoiceType = Items1ChoiceType.@v366;
                    break;
                case "v365":
                    resultItems1ChoiceType = Items1ChoiceType.@v365;
                    break;
                case "v364":
                    resultItems1ChoiceType = Items1ChoiceType.@v364;
                    break;
                case "v369":
                    resultItems1ChoiceType = Items1ChoiceType.@v369;
                    break;
                case "v368":
                    resultItems1ChoiceType = Items1ChoiceType.@v368;
                    break;
                // v574 sits here, away from v570 to v573 and v575 to v579 near the end of the
                // switch. Each of these names still maps to its own member, because lookup depends
                // only on the label text.
                case "v574":
                    resultItems1ChoiceType = Items1ChoiceType.@v574;
                    break;
                case "v336":
                    resultItems1ChoiceType = Items1ChoiceType.@v336;
                    break;
                case "v337":
                    resultItems1ChoiceType = Items1ChoiceType.@v337;
                    break;
                case "v334":
                    resultItems1ChoiceType = Items1ChoiceType.@v334;
                    break;
                case "v335":
                    resultItems1ChoiceType = Items1ChoiceType.@v335;
                    break;
                case "v332":
                    resultItems1ChoiceType = Items1ChoiceType.@v332;
                    break;
                case "v333":
                    resultItems1ChoiceType = Items1ChoiceType.@v333;
                    break;
                case "v330":
                    resultItems1ChoiceType = Items1ChoiceType.@v330;
                    break;
                case "v331":
                    resultItems1ChoiceType = Items1ChoiceType.@v331;
                    break;
                case "v338":
                    resultItems1ChoiceType = Items1ChoiceType.@v338;
                    break;
                case "v339":
                    resultItems1ChoiceType = Items1ChoiceType.@v339;
                    break;
                case "v341":
                    resultItems1ChoiceType = Items1ChoiceType.@v341;
                    break;
                case "v340":
                    resultItems1ChoiceType = Items1ChoiceType.@v340;
                    break;
                case "v343":
                    resultItems1ChoiceType = Items1ChoiceType.@v343;
                    break;
                case "v342":
                    resultItems1ChoiceType = Items1ChoiceType.@v342;
                    break;
                case "v345":
                    resultItems1ChoiceType = Items1ChoiceType.@v345;
                    break;
                case "v344":
                    resultItems1ChoiceType = Items1ChoiceType.@v344;
                    break;
                case "v347":
                    resultItems1ChoiceType = Items1ChoiceType.@v347;
                    break;
                case "v346":
                    resultItems1ChoiceType = Items1ChoiceType.@v346;
                    break;
                case "v349":
                    resultItems1ChoiceType = Items1ChoiceType.@v349;
                    break;
                case "v348":
                    resultItems1ChoiceType = Items1ChoiceType.@v348;
                    break;
                case "v588":
                    resultItems1ChoiceType = Items1ChoiceType.@v588;
                    break;
                case "v314":
                    resultItems1ChoiceType = Items1ChoiceType.@v314;
                    break;
                case "v315":
                    resultItems1ChoiceType = Items1ChoiceType.@v315;
                    break;
                case "v316":
                    resultItems1ChoiceType = Items1ChoiceType.@v316;
                    break;
                case "v317":
                    resultItems1ChoiceType = Items1ChoiceType.@v317;
                    break;
                case "v310":
                    resultItems1ChoiceType = Items1ChoiceType.@v310;
                    break;
                case "v311":
                    resultItems1ChoiceType = Items1ChoiceType.@v311;
                    break;
                case "v312":
                    resultItems1ChoiceType = Items1ChoiceType.@v312;
                    break;
                case "v313":
                    resultItems1ChoiceType = Items1ChoiceType.@v313;
                    break;
                case "v318":
                    resultItems1ChoiceType = Items1ChoiceType.@v318;
                    break;
                case "v319":
                    resultItems1ChoiceType = Items1ChoiceType.@v319;
                    break;
                case "v327":
                    resultItems1ChoiceType = Items1ChoiceType.@v327;
                    break;
                case "v326":
                    resultItems1ChoiceType = Items1ChoiceType.@v326;
                    break;
                case "v325":
                    resultItems1ChoiceType = Items1ChoiceType.@v325;
                    break;
                case "v324":
                    resultItems1ChoiceType = Items1ChoiceType.@v324;
                    break;
                case "v323":
                    resultItems1ChoiceType = Items1ChoiceType.@v323;
                    break;
                case "v322":
                    resultItems1ChoiceType = Items1ChoiceType.@v322;
                    break;
                case "v321":
                    resultItems1ChoiceType = Items1ChoiceType.@v321;
                    break;
                case "v320":
                    resultItems1ChoiceType = Items1ChoiceType.@v320;
                    break;
                case "v329":
                    resultItems1ChoiceType = Items1ChoiceType.@v329;
                    break;
                case "v328":
                    resultItems1ChoiceType = Items1ChoiceType.@v328;
                    break;
                case "v512":
                    resultItems1ChoiceType = Items1ChoiceType.@v512;
                    break;
                case "v513":
                    resultItems1ChoiceType = Items1ChoiceType.@v513;
                    break;
                case "v510":
                    resultItems1ChoiceType = Items1ChoiceType.@v510;
                    break;
                case "v511":
                    resultItems1ChoiceType = Items1ChoiceType.@v511;
                    break;
                case "v516":
                    resultItems1ChoiceType = Items1ChoiceType.@v516;
                    break;
                case "v517":
                    resultItems1ChoiceType = Items1ChoiceType.@v517;
                    break;
                case "v514":
                    resultItems1ChoiceType = Items1ChoiceType.@v514;
                    break;
                case "v515":
                    resultItems1ChoiceType = Items1ChoiceType.@v515;
                    break;
                case "v518":
                    resultItems1ChoiceType = Items1ChoiceType.@v518;
                    break;
                case "v519":
                    resultItems1ChoiceType = Items1ChoiceType.@v519;
                    break;
                case "v715":
                    resultItems1ChoiceType = Items1ChoiceType.@v715;
                    break;
                case "v716":
                    resultItems1ChoiceType = Items1ChoiceType.@v716;
                    break;
                case "v717":
                    resultItems1ChoiceType = Items1ChoiceType.@v717;
                    break;
                case "v718":
                    resultItems1ChoiceType = Items1ChoiceType.@v718;
                    break;
                case "v719":
                    resultItems1ChoiceType = Items1ChoiceType.@v719;
                    break;
                case "v305":
                    resultItems1ChoiceType = Items1ChoiceType.@v305;
                    break;
                case "v304":
                    resultItems1ChoiceType = Items1ChoiceType.@v304;
                    break;
                case "v307":
                    resultItems1ChoiceType = Items1ChoiceType.@v307;
                    break;
                case "v306":
                    resultItems1ChoiceType = Items1ChoiceType.@v306;
                    break;
                case "v301":
                    resultItems1ChoiceType = Items1ChoiceType.@v301;
                    break;
                case "v300":
                    resultItems1ChoiceType = Items1ChoiceType.@v300;
                    break;
                case "v303":
                    resultItems1ChoiceType = Items1ChoiceType.@v303;
                    break;
                case "v302":
                    resultItems1ChoiceType = Items1ChoiceType.@v302;
                    break;
                case "v309":
                    resultItems1ChoiceType = Items1ChoiceType.@v309;
                    break;
                case "v308":
                    resultItems1ChoiceType = Items1ChoiceType.@v308;
                    break;
                case "v530":
                    resultItems1ChoiceType = Items1ChoiceType.@v530;
                    break;
                case "v531":
                    resultItems1ChoiceType = Items1ChoiceType.@v531;
                    break;
                case "v532":
                    resultItems1ChoiceType = Items1ChoiceType.@v532;
                    break;
                case "v533":
                    resultItems1ChoiceType = Items1ChoiceType.@v533;
                    break;
                case "v534":
                    resultItems1ChoiceType = Items1ChoiceType.@v534;
                    break;
                case "v535":
                    resultItems1ChoiceType = Items1ChoiceType.@v535;
                    break;
                case "v536":
                    resultItems1ChoiceType = Items1ChoiceType.@v536;
                    break;
                case "v537":
                    resultItems1ChoiceType = Items1ChoiceType.@v537;
                    break;
                case "v538":
                    resultItems1ChoiceType = Items1ChoiceType.@v538;
                    break;
                case "v539":
                    resultItems1ChoiceType = Items1ChoiceType.@v539;
                    break;
                case "v842":
                    resultItems1ChoiceType = Items1ChoiceType.@v842;
                    break;
                case "v778":
                    resultItems1ChoiceType = Items1ChoiceType.@v778;
                    break;
                case "v779":
                    resultItems1ChoiceType = Items1ChoiceType.@v779;
                    break;
                case "v990":
                    resultItems1ChoiceType = Items1ChoiceType.@v990;
                    break;
                case "v503":
                    resultItems1ChoiceType = Items1ChoiceType.@v503;
                    break;
                case "v502":
                    resultItems1ChoiceType = Items1ChoiceType.@v502;
                    break;
                case "v501":
                    resultItems1ChoiceType = Items1ChoiceType.@v501;
                    break;
                case "v500":
                    resultItems1ChoiceType = Items1ChoiceType.@v500;
                    break;
                case "v507":
                    resultItems1ChoiceType = Items1ChoiceType.@v507;
                    break;
                case "v506":
                    resultItems1ChoiceType = Items1ChoiceType.@v506;
                    break;
                case "v505":
                    resultItems1ChoiceType = Items1ChoiceType.@v505;
                    break;
                case "v504":
                    resultItems1ChoiceType = Items1ChoiceType.@v504;
                    break;
                case "v995":
                    resultItems1ChoiceType = Items1ChoiceType.@v995;
                    break;
                case "v992":
                    resultItems1ChoiceType = Items1ChoiceType.@v992;
                    break;
                case "v509":
                    resultItems1ChoiceType = Items1ChoiceType.@v509;
                    break;
                case "v508":
                    resultItems1ChoiceType = Items1ChoiceType.@v508;
                    break;
                case "v991":
                    resultItems1ChoiceType = Items1ChoiceType.@v991;
                    break;
                case "v808":
                    resultItems1ChoiceType = Items1ChoiceType.@v808;
                    break;
                case "v809":
                    resultItems1ChoiceType = Items1ChoiceType.@v809;
                    break;
                case "v806":
                    resultItems1ChoiceType = Items1ChoiceType.@v806;
                    break;
                case "v807":
                    resultItems1ChoiceType = Items1ChoiceType.@v807;
                    break;
                case "v804":
                    resultItems1ChoiceType = Items1ChoiceType.@v804;
                    break;
                case "v556":
                    resultItems1ChoiceType = Items1ChoiceType.@v556;
                    break;
                case "v557":
                    resultItems1ChoiceType = Items1ChoiceType.@v557;
                    break;
                case "v554":
                    resultItems1ChoiceType = Items1ChoiceType.@v554;
                    break;
                case "v555":
                    resultItems1ChoiceType = Items1ChoiceType.@v555;
                    break;
                case "v552":
                    resultItems1ChoiceType = Items1ChoiceType.@v552;
                    break;
                case "v553":
                    resultItems1ChoiceType = Items1ChoiceType.@v553;
                    break;
                case "v550":
                    resultItems1ChoiceType = Items1ChoiceType.@v550;
                    break;
                case "v551":
                    resultItems1ChoiceType = Items1ChoiceType.@v551;
                    break;
                case "v558":
                    resultItems1ChoiceType = Items1ChoiceType.@v558;
                    break;
                case "v559":
                    resultItems1ChoiceType = Items1ChoiceType.@v559;
                    break;
                case "v839":
                    resultItems1ChoiceType = Items1ChoiceType.@v839;
                    break;
                case "v838":
                    resultItems1ChoiceType = Items1ChoiceType.@v838;
                    break;
                case "v835":
                    resultItems1ChoiceType = Items1ChoiceType.@v835;
                    break;
                case "v758":
                    resultItems1ChoiceType = Items1ChoiceType.@v758;
                    break;
                case "v759":
                    resultItems1ChoiceType = Items1ChoiceType.@v759;
                    break;
                case "v521":
                    resultItems1ChoiceType = Items1ChoiceType.@v521;
                    break;
                case "v520":
                    resultItems1ChoiceType = Items1ChoiceType.@v520;
                    break;
                case "v523":
                    resultItems1ChoiceType = Items1ChoiceType.@v523;
                    break;
                case "v522":
                    resultItems1ChoiceType = Items1ChoiceType.@v522;
                    break;
                case "v525":
                    resultItems1ChoiceType = Items1ChoiceType.@v525;
                    break;
                case "v524":
                    resultItems1ChoiceType = Items1ChoiceType.@v524;
                    break;
                case "v527":
                    resultItems1ChoiceType = Items1ChoiceType.@v527;
                    break;
                case "v526":
                    resultItems1ChoiceType = Items1ChoiceType.@v526;
                    break;
                case "v529":
                    resultItems1ChoiceType = Items1ChoiceType.@v529;
                    break;
                case "v528":
                    resultItems1ChoiceType = Items1ChoiceType.@v528;
                    break;
                case "v828":
                    resultItems1ChoiceType = Items1ChoiceType.@v828;
                    break;
                case "v769":
                    resultItems1ChoiceType = Items1ChoiceType.@v769;
                    break;
                case "v768":
                    resultItems1ChoiceType = Items1ChoiceType.@v768;
                    break;
                case "v575":
                    resultItems1ChoiceType = Items1ChoiceType.@v575;
                    break;
                case "v576":
                    resultItems1ChoiceType = Items1ChoiceType.@v576;
                    break;
                case "v577":
                    resultItems1ChoiceType = Items1ChoiceType.@v577;
                    break;
                case "v570":
                    resultItems1ChoiceType = Items1ChoiceType.@v570;
                    break;
                case "v571":
                    resultItems1ChoiceType = Items1ChoiceType.@v571;
                    break;
                case "v572":
                    resultItems1ChoiceType = Items1ChoiceType.@v572;
                    break;
                case "v573":
                    resultItems1ChoiceType = Items1ChoiceType.@v573;
                    break;
                case "v578":
                    resultItems1ChoiceType = Items1ChoiceType.@v578;
                    break;
                case "v579":
                    resultItems1ChoiceType = Items1ChoiceType.@v579;
                    break;
                case "v493":
                    resultItems1ChoiceType = Items1ChoiceType.@v493;
                    break;
                case "v492":
                    resultItems1ChoiceType = Items1ChoiceType.@v492;
                    break;
                case "v989":
                    resultItems1ChoiceType = Items1ChoiceType.@v989;
                    break;
                case "v988":
                    resultItems1ChoiceType = Items1ChoiceType.@v988;
                    break;
                case "v547":
                    resultItems1ChoiceType = Items1ChoiceType.@v547;
                    break;
                case "v546":
                    resultItems1ChoiceType = Items1ChoiceType.@v546;
                    break;
                case "v545":
                    resultItems1ChoiceType = Items1ChoiceType.@v545;
                    break;
                case "v544":
                    resultItems1ChoiceType = Items1ChoiceType.@v544;
                    break;
                case "v543":
                    resultItems1ChoiceType = Items1ChoiceType.@v543;
                    break;
                case "v542":
                    resultItems1ChoiceType = Items1ChoiceType.@v542;
                    break;
                case "v541":
                    resultItems1ChoiceType = Items1ChoiceType.@v541;
                    break;
                case "v540":
                    resultItems1ChoiceType = Items1ChoiceType.@v540;
                    break;
                case "v549":
                    resultItems1ChoiceType = Items1ChoiceType.@v549;
                    break;
                case "v548":
                    resultItems1ChoiceType = Items1ChoiceType.@v548;
                    break;
                case "v482":
                    resultItems1ChoiceType = Items1ChoiceType.@v482;
                    break;
                case "v483":
                    resultItems1ChoiceType = Items1ChoiceType.@v483;
                    break;
                case "v480":
                    resultItems1ChoiceType = Items1ChoiceType.@v480;
                    break;
                case "v749":
                    resultItems1ChoiceType = Items1ChoiceType.@v749;
                    break;
                case "v124":
                    resultItems1ChoiceType = Items1ChoiceType.@v124;
                    break;
                case "v127":
                    resultItems1ChoiceType = Items1ChoiceType.@v127;
                    break;
                case "v565":
                    resultItems1ChoiceType = Items1ChoiceType.@v565;
                    break;
                case "v564":
                    resultItems1ChoiceType = Items1ChoiceType.@v564;
                    break;
                case "v567":
                    resultItems1ChoiceType = Items1ChoiceType.@v567;
                    break;
                case "v566":
                    resultItems1ChoiceType = Items1ChoiceType.@v566;
                    break;
                case "v561":
                    resultItems1ChoiceType = Items1ChoiceType.@v561;
                    break;
                case "v560":
                    resultItems1ChoiceType = Items1ChoiceType.@v560;
                    break;
                case "v563":
                    resultItems1ChoiceType = Items1ChoiceType.@v563;
                    break;
                case "v562":
                    resultItems1ChoiceType = Items1ChoiceType.@v562;
                    break;
                case "v129":
                    resultItems1ChoiceType = Items1ChoiceType.@v129;
                    break;
                case "v569":
                    resultItems1ChoiceType = Items1ChoiceType.@v569;
                    break;
                case "v568":
                    resultItems1ChoiceType = Items1ChoiceType.@v568;
                    break;
            }
            // Execution reaches this line either after exactly one matching assignment or with the
            // initial v598 untouched. Because an enum is a value type, the result is never null;
            // past the ToLower call, the method has no path that throws.
            return resultItems1ChoiceType;
        }

    }
}
