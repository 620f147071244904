/*
 * Turns a name string into the matching Items1ChoiceType5 member by lowercasing it once and
 * running it through a single string switch. Each label is "v" followed by three digits, apart
 * from "v1400". A case pairs a label such as "v245" with the member of the same digits, V245. Any
 * string with no case returns V740, the same result as "v740" itself, so the return value alone
 * cannot show whether the name was found. A null argument fails at ToLower before any match is
 * tried. The method reads and writes no shared state, so calls may come in any order or overlap.
 */
using ConnexionUISchema;

namespace CatRecordLib
{
    public partial class CatRecordScriptUtil

    {
        /// <summary>
        /// Internal and static, so code in the same assembly calls it without an instance, for
        /// example NameToItems1ChoiceType5("V371"), which returns Items1ChoiceType5.V371. The
        /// result depends only on the argument. The only side effect is the local reassignment of
        /// sName. The caller's variable still holds the original text afterwards, because the
        /// string reference is passed by value and strings are immutable. A null argument throws
        /// NullReferenceException, since nothing checks for null before ToLower is called.
        /// </summary>
        internal static Items1ChoiceType5 NameToItems1ChoiceType5(string sName)
        {
            // This starting value is the fallback for every name the switch does not list. No
            // default section follows the cases, so an unmatched name such as "v740x", "740" or ""
            // leaves this V740 in place and it is returned unchanged. A matching case overwrites
            // it before the return. Changing this initializer changes the result for all unknown
            // names, but not for "v740", which has its own case.
            Items1ChoiceType5 i1ct5 = Items1ChoiceType5.V740;

            // The labels below are written in lowercase, so this step is what lets "V245", "v245"
            // and "V245" written by another caller all reach the same case. Lowercasing only
            // removes case differences. Leading or trailing spaces stay in place, so " v245" or
            // "v245 " matches no label and falls back to V740. If this call is removed or moved
            // below the switch, any uppercase input stops matching and quietly returns the V740
            // default.
            sName = sName.ToLower();
            // A string switch compares the whole lowercased name for exact equality with each
            // label, so partial or padded names never match. C# rejects two identical case labels,
            // so a given name can reach at most one case and the order of the cases has no effect
            // on results. Each case ends in break, which leaves the switch and goes straight to
            // the return with the value that case assigned.
            switch (sName)
            {
                // Example: "V740" lowercases to "v740", stops here and returns V740. That is the
                // same value the variable already held from its initializer, so removing this case
                // would not change any result. Keeping it means a reader can see that "v740" is a
                // listed name rather than the unknown-name fallback. The return value alone still
                // cannot tell the two situations apart.
                case "v740":
                    i1ct5 = Items1ChoiceType5.V740;
                    break;
                case "v749":
                    i1ct5 = Items1ChoiceType5.V749;
                    break;
                case "v956":
                    i1ct5 = Items1ChoiceType5.V956;
                    break;
                case "v957":
                    i1ct5 = Items1ChoiceType5.V957;
                    break;
                case "v950":
                    i1ct5 = Items1ChoiceType5.V950;
                    break;
                case "v257":
                    i1ct5 = Items1ChoiceType5.V257;
                    break;
                case "v256":
                    i1ct5 = Items1ChoiceType5.V256;
                    break;
                case "v943":
                    i1ct5 = Items1ChoiceType5.V943;
                    break;
                case "v254":
                    i1ct5 = Items1ChoiceType5.V254;
                    break;
                case "v253":
                    i1ct5 = Items1ChoiceType5.V253;
                    break;
                case "v259":
                    i1ct5 = Items1ChoiceType5.V259;
                    break;
                case "v258":
                    i1ct5 = Items1ChoiceType5.V258;
                    break;
                case "v949":
                    i1ct5 = Items1ChoiceType5.V949;
                    break;
                case "v954":
                    i1ct5 = Items1ChoiceType5.V954;
                    break;
                case "v945":
                    i1ct5 = Items1ChoiceType5.V945;
                    break;
                // The labels from "v374" to "v377" appear out of numeric order, followed later by
                // "v370" to "v373". Only the text of each label matters to the match, not its
                // position, so a run can be reordered without any effect. Example: "v374"
                // lowercases to itself, matches this label, and the method returns
                // Items1ChoiceType5.V374 instead of the V740 default.
                case "v374":
                    i1ct5 = Items1ChoiceType5.V374;
                    break;
                case "v375":
                    i1ct5 = Items1ChoiceType5.V375;
                    break;
                case "v376":
                    i1ct5 = Items1ChoiceType5.V376;
                    break;
                case "v377":
                    i1ct5 = Items1ChoiceType5.V377;
                    break;
                case "v370":
                    i1ct5 = Items1ChoiceType5.V370;
                    break;
                case "v371":
                    i1ct5 = Items1ChoiceType5.V371;
                    break;
                case "v372":
                    i1ct5 = Items1ChoiceType5.V372;
                    break;
                case "v373":
                    i1ct5 = Items1ChoiceType5.V373;
                    break;
                case "v973":
                    i1ct5 = Items1ChoiceType5.V973;
                    break;
                case "v970":
                    i1ct5 = Items1ChoiceType5.V970;
                    break;
                case "v971":
                    i1ct5 = Items1ChoiceType5.V971;
                    break;
                case "v378":
                    i1ct5 = Items1ChoiceType5.V378;
                    break;
                case "v379":
                    i1ct5 = Items1ChoiceType5.V379;
                    break;
                case "v249":
                    i1ct5 = Items1ChoiceType5.V249;
                    break;
                // Matching is on the full text, so "v854" reaches this case but "v8540" or "v85"
                // do not. Neither of those has a label of its own, so each returns the V740
                // fallback. When a new name is needed, its label has to be added in lowercase. An
                // uppercase label such as "V854" could never equal a string that has already
                // passed through ToLower.
                case "v854":
                    i1ct5 = Items1ChoiceType5.V854;
                    break;
                case "v857":
                    i1ct5 = Items1ChoiceType5.V857;
                    break;
                case "v856":
                    i1ct5 = Items1ChoiceType5.V856;
                    break;
                case "v851":
                    i1ct5 = Items1ChoiceType5.V851;
                    break;
                case "v811":
                    i1ct5 = Items1ChoiceType5.V811;
                    break;
                case "v810":
                    i1ct5 = Items1ChoiceType5.V810;
                    break;
                case "v095":
                    i1ct5 = Items1ChoiceType5.V095;
                    break;
                case "v767":
                    i1ct5 = Items1ChoiceType5.V767;
                    break;
                case "v766":
                    i1ct5 = Items1ChoiceType5.V766;
                    break;
                case "v769":
                    i1ct5 = Items1ChoiceType5.V769;
                    break;
                case "v768":
                    i1ct5 = Items1ChoiceType5.V768;
                    break;
                case "v816":
                    i1ct5 = Items1ChoiceType5.V816;
                    break;
                case "v515":
                    i1ct5 = Items1ChoiceType5.V515;
                    break;
                case "v516":
                    i1ct5 = Items1ChoiceType5.V516;
                    break;
                case "v517":
                    i1ct5 = Items1ChoiceType5.V517;
                    break;
                // Example: "V510" becomes "v510" and selects V510. The label and the member it
                // assigns carry the same three digits. An edit that paired a label with a member
                // of other digits would still compile and run, but it would silently return the
                // wrong member for that name. No other check in this method would catch such a
                // slip, so the digits must be kept in step by hand.
                case "v510":
                    i1ct5 = Items1ChoiceType5.V510;
                    break;
                case "v948":
                    i1ct5 = Items1ChoiceType5.V948;
                    break;
                case "v389":
                    i1ct5 = Items1ChoiceType5.V389;
                    break;
                case "v388":
                    i1ct5 = Items1ChoiceType5.V388;
                    break;
                case "v944":
                    i1ct5 = Items1ChoiceType5.V944;
                    break;
                case "v947":
                    i1ct5 = Items1ChoiceType5.V947;
                    break;
                case "v946":
                    i1ct5 = Items1ChoiceType5.V946;
                    break;
                case "v941":
                    i1ct5 = Items1ChoiceType5.V941;
                    break;
                case "v383":
                    i1ct5 = Items1ChoiceType5.V383;
                    break;
                case "v382":
                    i1ct5 = Items1ChoiceType5.V382;
                    break;
                case "v381":
                    i1ct5 = Items1ChoiceType5.V381;
                    break;
                case "v380":
                    i1ct5 = Items1ChoiceType5.V380;
                    break;
                case "v387":
                    i1ct5 = Items1ChoiceType5.V387;
                    break;
                case "v386":
                    i1ct5 = Items1ChoiceType5.V386;
                    break;
                case "v385":
                    i1ct5 = Items1ChoiceType5.V385;
                    break;
                case "v384":
                    i1ct5 = Items1ChoiceType5.V384;
                    break;
                // Example: "v844" matches here and returns V844, and "v845" matches the next case
                // and returns V845. Neighbouring numbers are separate entries with no range logic.
                // A name between two listed numbers gets nothing from its neighbours. Unless it
                // has its own label, it falls through the whole switch and comes back as V740.
                case "v844":
                    i1ct5 = Items1ChoiceType5.V844;
                    break;
                case "v845":
                    i1ct5 = Items1ChoiceType5.V845;
                    break;
                case "v563":
                    i1ct5 = Items1ChoiceType5.V563;
                    break;
                case "v562":
                    i1ct5 = Items1ChoiceType5.V562;
                    break;
                case "v561":
                    i1ct5 = Items1ChoiceType5.V561;
                    break;
                case "v560":
                    i1ct5 = Items1ChoiceType5.V560;
                    break;
                case "v567":
                    i1ct5 = Items1ChoiceType5.V567;
                    break;
                case "v566":
                    i1ct5 = Items1ChoiceType5.V566;
                    break;
                case "v565":
                    i1ct5 = Items1ChoiceType5.V565;
                    break;
                case "v564":
                    i1ct5 = Items1ChoiceType5.V564;
                    break;
                case "v087":
                    i1ct5 = Items1ChoiceType5.V087;
                    break;
                case "v807":
                    i1ct5 = Items1ChoiceType5.V807;
                    break;
                case "v569":
                    i1ct5 = Items1ChoiceType5.V569;
                    break;
                case "v568":
                    i1ct5 = Items1ChoiceType5.V568;
                    break;
                case "v958":
                    i1ct5 = Items1ChoiceType5.V958;
                    break;
                case "v959":
                    i1ct5 = Items1ChoiceType5.V959;
                    break;
                // The break after each assignment matters. C# does not let control fall from one
                // non-empty case section into the next, and break is what takes control to the
                // single return. Example: "v398" sets V398 here and leaves the switch at once. The
                // following "v399" case is never reached for this input, so its assignment cannot
                // overwrite the result.
                case "v398":
                    i1ct5 = Items1ChoiceType5.V398;
                    break;
                case "v399":
                    i1ct5 = Items1ChoiceType5.V399;
                    break;
                case "v955":
                    i1ct5 = Items1ChoiceType5.V955;
                    break;
                case "v267":
                    i1ct5 = Items1ChoiceType5.V267;
                    break;
                case "v260":
                    i1ct5 = Items1ChoiceType5.V260;
                    break;
                case "v261":
                    i1ct5 = Items1ChoiceType5.V261;
                    break;
                case "v392":
                    i1ct5 = Items1ChoiceType5.V392;
                    break;
                case "v393":
                    i1ct5 = Items1ChoiceType5.V393;
                    break;
                case "v390":
                    i1ct5 = Items1ChoiceType5.V390;
                    break;
                case "v391":
                    i1ct5 = Items1ChoiceType5.V391;
                    break;
                case "v396":
                    i1ct5 = Items1ChoiceType5.V396;
                    break;
                case "v397":
                    i1ct5 = Items1ChoiceType5.V397;
                    break;
                case "v394":
                    i1ct5 = Items1ChoiceType5.V394;
                    break;
                case "v395":
                    i1ct5 = Items1ChoiceType5.V395;
                    break;
                // The "v87x" labels in this run appear from "v879" down to "v870". Each still
                // matches only its own exact string, so descending order changes nothing. Example:
                // "V879" lowercases to "v879" and returns V879. A four-digit variant such as
                // "v8790" is not listed and returns the V740 fallback.
                case "v879":
                    i1ct5 = Items1ChoiceType5.V879;
                    break;
                case "v878":
                    i1ct5 = Items1ChoiceType5.V878;
                    break;
                case "v877":
                    i1ct5 = Items1ChoiceType5.V877;
                    break;
                case "v876":
                    i1ct5 = Items1ChoiceType5.V876;
                    break;
                case "v875":
                    i1ct5 = Items1ChoiceType5.V875;
                    break;
                case "v874":
                    i1ct5 = Items1ChoiceType5.V874;
                    break;
                case "v873":
                    i1ct5 = Items1ChoiceType5.V873;
                    break;
                case "v872":
                    i1ct5 = Items1ChoiceType5.V872;
                    break;
                case "v871":
                    i1ct5 = Items1ChoiceType5.V871;
                    break;
                case "v870":
                    i1ct5 = Items1ChoiceType5.V870;
                    break;
                case "v572":
                    i1ct5 = Items1ChoiceType5.V572;
                    break;
                case "v573":
                    i1ct5 = Items1ChoiceType5.V573;
                    break;
                case "v570":
                    i1ct5 = Items1ChoiceType5.V570;
                    break;
                // Example: "v217" returns V217, while "v217 " with a trailing space returns V740.
                // The method applies no trimming, only ToLower, so any whitespace the caller
                // leaves in the name makes it unmatched. Callers that read names from text are
                // therefore responsible for trimming first, if padded names should still map.
                case "v217":
                    i1ct5 = Items1ChoiceType5.V217;
                    break;
                case "v216":
                    i1ct5 = Items1ChoiceType5.V216;
                    break;
                case "v215":
                    i1ct5 = Items1ChoiceType5.V215;
                    break;
                case "v214":
                    i1ct5 = Items1ChoiceType5.V214;
                    break;
                case "v219":
                    i1ct5 = Items1ChoiceType5.V219;
                    break;
                case "v868":
                    i1ct5 = Items1ChoiceType5.V868;
                    break;
                case "v869":
                    i1ct5 = Items1ChoiceType5.V869;
                    break;
                case "v866":
                    i1ct5 = Items1ChoiceType5.V866;
                    break;
                case "v867":
                    i1ct5 = Items1ChoiceType5.V867;
                    break;
                case "v864":
                    i1ct5 = Items1ChoiceType5.V864;
                    break;
                case "v865":
                    i1ct5 = Items1ChoiceType5.V865;
                    break;
                case "v862":
                    i1ct5 = Items1ChoiceType5.V862;
                    break;
                case "v863":
                    i1ct5 = Items1ChoiceType5.V863;
                    break;
                case "v860":
                    i1ct5 = Items1ChoiceType5.V860;
                    break;
                case "v861":
                    i1ct5 = Items1ChoiceType5.V861;
                    break;
                // Labels keep their leading zeros, so "v056" matches here but "v56" does not. The
                // string switch has no numeric parsing, and "v56" is simply a different string
                // with no case. That input would get the V740 fallback instead of V056. Example:
                // "V056" lowercases to "v056" and returns Items1ChoiceType5.V056.
                case "v056":
                    i1ct5 = Items1ChoiceType5.V056;
                    break;
                case "v235":
                    i1ct5 = Items1ChoiceType5.V235;
                    break;
                case "v234":
                    i1ct5 = Items1ChoiceType5.V234;
                    break;
                case "v044":
                    i1ct5 = Items1ChoiceType5.V044;
                    break;
                case "v795":
                    i1ct5 = Items1ChoiceType5.V795;
                    break;
                case "v839":
                    i1ct5 = Items1ChoiceType5.V839;
                    break;
                case "v838":
                    i1ct5 = Items1ChoiceType5.V838;
                    break;
                case "v536":
                    i1ct5 = Items1ChoiceType5.V536;
                    break;
                case "v537":
                    i1ct5 = Items1ChoiceType5.V537;
                    break;
                case "v534":
                    i1ct5 = Items1ChoiceType5.V534;
                    break;
                case "v535":
                    i1ct5 = Items1ChoiceType5.V535;
                    break;
                case "v532":
                    i1ct5 = Items1ChoiceType5.V532;
                    break;
                case "v533":
                    i1ct5 = Items1ChoiceType5.V533;
                    break;
                // The "v53x" group is listed in pairs: "v536", "v537", "v534", "v535", and so on.
                // The pairing has no effect on which member comes back. Example: "v530" matches
                // this label and the method returns V530. A name with the wrong prefix letter,
                // such as "w530", matches nothing and returns V740.
                case "v530":
                    i1ct5 = Items1ChoiceType5.V530;
                    break;
                case "v531":
                    i1ct5 = Items1ChoiceType5.V531;
                    break;
                case "v835":
                    i1ct5 = Items1ChoiceType5.V835;
                    break;
                case "v834":
                    i1ct5 = Items1ChoiceType5.V834;
                    break;
                case "v538":
                    i1ct5 = Items1ChoiceType5.V538;
                    break;
                case "v539":
                    i1ct5 = Items1ChoiceType5.V539;
                    break;
                case "v828":
                    i1ct5 = Items1ChoiceType5.V828;
                    break;
                case "v829":
                    i1ct5 = Items1ChoiceType5.V829;
                    break;
                case "v505":
                    i1ct5 = Items1ChoiceType5.V505;
                    break;
                case "v504":
                    i1ct5 = Items1ChoiceType5.V504;
                    break;
                case "v507":
                    i1ct5 = Items1ChoiceType5.V507;
                    break;
                case "v506":
                    i1ct5 = Items1ChoiceType5.V506;
                    break;
                // Example: "V501" lowercases to "v501", selects V501 and breaks out of the switch.
                // Because the assignment overwrites the V740 initializer, the result no longer
                // depends on that default. That only holds for names that reach some case. Every
                // other name keeps the default through to the return.
                case "v501":
                    i1ct5 = Items1ChoiceType5.V501;
                    break;
                case "v500":
                    i1ct5 = Items1ChoiceType5.V500;
                    break;
                case "v503":
                    i1ct5 = Items1ChoiceType5.V503;
                    break;
                case "v502":
                    i1ct5 = Items1ChoiceType5.V502;
                    break;
                case "v824":
                    i1ct5 = Items1ChoiceType5.V824;
                    break;
                case "v825":
                    i1ct5 = Items1ChoiceType5.V825;
                    break;
                case "v509":
                    i1ct5 = Items1ChoiceType5.V509;
                    break;
                case "v508":
                    i1ct5 = Items1ChoiceType5.V508;
                    break;
                case "v743":
                    i1ct5 = Items1ChoiceType5.V743;
                    break;
                case "v742":
                    i1ct5 = Items1ChoiceType5.V742;
                    break;
                case "v741":
                    i1ct5 = Items1ChoiceType5.V741;
                    break;
                case "v514":
                    i1ct5 = Items1ChoiceType5.V514;
                    break;
                case "v747":
                    i1ct5 = Items1ChoiceType5.V747;
                    break;
                case "v746":
                    i1ct5 = Items1ChoiceType5.V746;
                    break;
                case "v745":
                    i1ct5 = Items1ChoiceType5.V745;
                    break;
                case "v744":
                    i1ct5 = Items1ChoiceType5.V744;
                    break;
                // "v511", "v512" and "v513" sit here, while "v510" and "v514" to "v517" appear in
                // other places in the switch. Where a label stands does not change what it
                // returns. Example: "v511" returns V511. To add or remove a number, search by
                // label text rather than assuming a number's neighbours are next to it.
                case "v511":
                    i1ct5 = Items1ChoiceType5.V511;
                    break;
                case "v512":
                    i1ct5 = Items1ChoiceType5.V512;
                    break;
                case "v513":
                    i1ct5 = Items1ChoiceType5.V513;
                    break;
                case "v748":
                    i1ct5 = Items1ChoiceType5.V748;
                    break;
                case "v518":
                    i1ct5 = Items1ChoiceType5.V518;
                    break;
                case "v519":
                    i1ct5 = Items1ChoiceType5.V519;
                    break;
                case "v752":
                    i1ct5 = Items1ChoiceType5.V752;
                    break;
                case "v753":
                    i1ct5 = Items1ChoiceType5.V753;
                    break;
                case "v750":
                    i1ct5 = Items1ChoiceType5.V750;
                    break;
                case "v751":
                    i1ct5 = Items1ChoiceType5.V751;
                    break;
                case "v756":
                    i1ct5 = Items1ChoiceType5.V756;
                    break;
                case "v757":
                    i1ct5 = Items1ChoiceType5.V757;
                    break;
                case "v754":
                    i1ct5 = Items1ChoiceType5.V754;
                    break;
                case "v755":
                    i1ct5 = Items1ChoiceType5.V755;
                    break;
                case "v758":
                    i1ct5 = Items1ChoiceType5.V758;
                    break;
                case "v759":
                    i1ct5 = Items1ChoiceType5.V759;
                    break;
                // Example: "v779" returns V779. In this part of the switch it appears just before
                // "v761", away from "v770" to "v778", which are listed much later. The match is
                // exact text equality either way. Moving the case next to its numeric neighbours
                // would change nothing except readability, since duplicate labels are rejected by
                // the language and cannot shadow one another.
                case "v779":
                    i1ct5 = Items1ChoiceType5.V779;
                    break;
                case "v761":
                    i1ct5 = Items1ChoiceType5.V761;
                    break;
                case "v760":
                    i1ct5 = Items1ChoiceType5.V760;
                    break;
                case "v763":
                    i1ct5 = Items1ChoiceType5.V763;
                    break;
                case "v762":
                    i1ct5 = Items1ChoiceType5.V762;
                    break;
                case "v765":
                    i1ct5 = Items1ChoiceType5.V765;
                    break;
                case "v764":
                    i1ct5 = Items1ChoiceType5.V764;
                    break;
                case "v571":
                    i1ct5 = Items1ChoiceType5.V571;
                    break;
                case "v576":
                    i1ct5 = Items1ChoiceType5.V576;
                    break;
                case "v577":
                    i1ct5 = Items1ChoiceType5.V577;
                    break;
                case "v574":
                    i1ct5 = Items1ChoiceType5.V574;
                    break;
                case "v575":
                    i1ct5 = Items1ChoiceType5.V575;
                    break;
                case "v578":
                    i1ct5 = Items1ChoiceType5.V578;
                    break;
                case "v579":
                    i1ct5 = Items1ChoiceType5.V579;
                    break;
                // The "v01x" labels use two leading characters after the prefix, "v0" and "1".
                // Example: "V011" lowercases to "v011" and returns V011. The shorter "v11" is a
                // different string and, having no label, returns V740. Anyone writing names by
                // hand must keep the three-digit form.
                case "v011":
                    i1ct5 = Items1ChoiceType5.V011;
                    break;
                case "v010":
                    i1ct5 = Items1ChoiceType5.V010;
                    break;
                case "v013":
                    i1ct5 = Items1ChoiceType5.V013;
                    break;
                case "v012":
                    i1ct5 = Items1ChoiceType5.V012;
                    break;
                case "v015":
                    i1ct5 = Items1ChoiceType5.V015;
                    break;
                case "v014":
                    i1ct5 = Items1ChoiceType5.V014;
                    break;
                case "v017":
                    i1ct5 = Items1ChoiceType5.V017;
                    break;
                case "v016":
                    i1ct5 = Items1ChoiceType5.V016;
                    break;
                case "v019":
                    i1ct5 = Items1ChoiceType5.V019;
                    break;
                case "v018":
                    i1ct5 = Items1ChoiceType5.V018;
                    break;
                case "v541":
                    i1ct5 = Items1ChoiceType5.V541;
                    break;
                case "v540":
                    i1ct5 = Items1ChoiceType5.V540;
                    break;
                case "v543":
                    i1ct5 = Items1ChoiceType5.V543;
                    break;
                case "v542":
                    i1ct5 = Items1ChoiceType5.V542;
                    break;
                case "v545":
                    i1ct5 = Items1ChoiceType5.V545;
                    break;
                case "v544":
                    i1ct5 = Items1ChoiceType5.V544;
                    break;
                case "v547":
                    i1ct5 = Items1ChoiceType5.V547;
                    break;
                case "v546":
                    i1ct5 = Items1ChoiceType5.V546;
                    break;
                case "v549":
                    i1ct5 = Items1ChoiceType5.V549;
                    break;
                case "v548":
                    i1ct5 = Items1ChoiceType5.V548;
                    break;
                // Example: "v002" returns V002 and "v004" returns V004, but "v2" and "v4" return
                // the V740 fallback, since no label drops the leading zeros. Near these, the names
                // "v002", "v004" and "v009" are listed in that order. Each is matched on its own,
                // so that order has no effect on which member is returned.
                case "v002":
                    i1ct5 = Items1ChoiceType5.V002;
                    break;
                case "v004":
                    i1ct5 = Items1ChoiceType5.V004;
                    break;
                case "v009":
                    i1ct5 = Items1ChoiceType5.V009;
                    break;
                case "v859":
                    i1ct5 = Items1ChoiceType5.V859;
                    break;
                case "v858":
                    i1ct5 = Items1ChoiceType5.V858;
                    break;
                case "v550":
                    i1ct5 = Items1ChoiceType5.V550;
                    break;
                case "v551":
                    i1ct5 = Items1ChoiceType5.V551;
                    break;
                case "v552":
                    i1ct5 = Items1ChoiceType5.V552;
                    break;
                case "v553":
                    i1ct5 = Items1ChoiceType5.V553;
                    break;
                case "v554":
                    i1ct5 = Items1ChoiceType5.V554;
                    break;
                case "v555":
                    i1ct5 = Items1ChoiceType5.V555;
                    break;
                case "v556":
                    i1ct5 = Items1ChoiceType5.V556;
                    break;
                case "v557":
                    i1ct5 = Items1ChoiceType5.V557;
                    break;
                case "v558":
                    i1ct5 = Items1ChoiceType5.V558;
                    break;
                case "v559":
                    i1ct5 = Items1ChoiceType5.V559;
                    break;
                // This run goes downward from "v077" to "v070". Example: "V077" lowercases to
                // "v077", is equal to this label and returns V077. The string equality used by the
                // switch is ordinal and case-sensitive. That is why the ToLower above is what
                // makes uppercase input reach these lowercase labels.
                case "v077":
                    i1ct5 = Items1ChoiceType5.V077;
                    break;
                case "v076":
                    i1ct5 = Items1ChoiceType5.V076;
                    break;
                case "v075":
                    i1ct5 = Items1ChoiceType5.V075;
                    break;
                case "v074":
                    i1ct5 = Items1ChoiceType5.V074;
                    break;
                case "v073":
                    i1ct5 = Items1ChoiceType5.V073;
                    break;
                case "v072":
                    i1ct5 = Items1ChoiceType5.V072;
                    break;
                case "v071":
                    i1ct5 = Items1ChoiceType5.V071;
                    break;
                case "v070":
                    i1ct5 = Items1ChoiceType5.V070;
                    break;
                case "v848":
                    i1ct5 = Items1ChoiceType5.V848;
                    break;
                case "v079":
                    i1ct5 = Items1ChoiceType5.V079;
                    break;
                case "v527":
                    i1ct5 = Items1ChoiceType5.V527;
                    break;
                case "v526":
                    i1ct5 = Items1ChoiceType5.V526;
                    break;
                case "v525":
                    i1ct5 = Items1ChoiceType5.V525;
                    break;
                case "v524":
                    i1ct5 = Items1ChoiceType5.V524;
                    break;
                case "v523":
                    i1ct5 = Items1ChoiceType5.V523;
                    break;
                case "v522":
                    i1ct5 = Items1ChoiceType5.V522;
                    break;
                case "v521":
                    i1ct5 = Items1ChoiceType5.V521;
                    break;
                case "v520":
                    i1ct5 = Items1ChoiceType5.V520;
                    break;
                // Example: "v842" returns V842 and the next label, "v843", returns V843. These two
                // stand among the "v52x" cases, far from "v840", "v841" and "v844" to "v849",
                // which appear in other places. The result depends only on equality with the
                // label, so this placement is harmless.
                case "v842":
                    i1ct5 = Items1ChoiceType5.V842;
                    break;
                case "v843":
                    i1ct5 = Items1ChoiceType5.V843;
                    break;
                case "v529":
                    i1ct5 = Items1ChoiceType5.V529;
                    break;
                case "v528":
                    i1ct5 = Items1ChoiceType5.V528;
                    break;
                case "v066":
                    i1ct5 = Items1ChoiceType5.V066;
                    break;
                case "v067":
                    i1ct5 = Items1ChoiceType5.V067;
                    break;
                case "v064":
                    i1ct5 = Items1ChoiceType5.V064;
                    break;
                case "v065":
                    i1ct5 = Items1ChoiceType5.V065;
                    break;
                case "v062":
                    i1ct5 = Items1ChoiceType5.V062;
                    break;
                case "v063":
                    i1ct5 = Items1ChoiceType5.V063;
                    break;
                case "v060":
                    i1ct5 = Items1ChoiceType5.V060;
                    break;
                case "v061":
                    i1ct5 = Items1ChoiceType5.V061;
                    break;
                case "v068":
                    i1ct5 = Items1ChoiceType5.V068;
                    break;
                case "v069":
                    i1ct5 = Items1ChoiceType5.V069;
                    break;
                // The "v73x" block runs "v734" to "v737", then "v730" to "v733", then "v738" and
                // "v739". Together these give all ten numbers from 730 to 739 a case. Example:
                // "v734" returns V734, and "V739" lowercases to "v739" and returns V739 at the end
                // of the block.
                case "v734":
                    i1ct5 = Items1ChoiceType5.V734;
                    break;
                case "v735":
                    i1ct5 = Items1ChoiceType5.V735;
                    break;
                case "v736":
                    i1ct5 = Items1ChoiceType5.V736;
                    break;
                case "v737":
                    i1ct5 = Items1ChoiceType5.V737;
                    break;
                case "v730":
                    i1ct5 = Items1ChoiceType5.V730;
                    break;
                case "v731":
                    i1ct5 = Items1ChoiceType5.V731;
                    break;
                case "v732":
                    i1ct5 = Items1ChoiceType5.V732;
                    break;
                case "v733":
                    i1ct5 = Items1ChoiceType5.V733;
                    break;
                case "v738":
                    i1ct5 = Items1ChoiceType5.V738;
                    break;
                case "v739":
                    i1ct5 = Items1ChoiceType5.V739;
                    break;
                // Example: "v333" returns V333. This label sits just before the "v03x" run, so two
                // very different numbers are next to each other in the text. The order has no
                // effect. A typo such as "v33" matches nothing and returns V740, because "v33" and
                // "v333" are unrelated strings to the switch.
                case "v333":
                    i1ct5 = Items1ChoiceType5.V333;
                    break;
                case "v033":
                    i1ct5 = Items1ChoiceType5.V033;
                    break;
                case "v032":
                    i1ct5 = Items1ChoiceType5.V032;
                    break;
                case "v031":
                    i1ct5 = Items1ChoiceType5.V031;
                    break;
                case "v030":
                    i1ct5 = Items1ChoiceType5.V030;
                    break;
                case "v037":
                    i1ct5 = Items1ChoiceType5.V037;
                    break;
                case "v036":
                    i1ct5 = Items1ChoiceType5.V036;
                    break;
                case "v035":
                    i1ct5 = Items1ChoiceType5.V035;
                    break;
                case "v034":
                    i1ct5 = Items1ChoiceType5.V034;
                    break;
                case "v039":
                    i1ct5 = Items1ChoiceType5.V039;
                    break;
                case "v038":
                    i1ct5 = Items1ChoiceType5.V038;
                    break;
                // The "v02x" cases run in pairs from "v022" to "v029", with "v020" and "v021"
                // among them. Example: "v022" returns V022. The V740 initializer is overwritten
                // only when one of these exact strings is the lowercased input, so "v022x" would
                // still come back as V740.
                case "v022":
                    i1ct5 = Items1ChoiceType5.V022;
                    break;
                case "v023":
                    i1ct5 = Items1ChoiceType5.V023;
                    break;
                case "v020":
                    i1ct5 = Items1ChoiceType5.V020;
                    break;
                case "v021":
                    i1ct5 = Items1ChoiceType5.V021;
                    break;
                case "v026":
                    i1ct5 = Items1ChoiceType5.V026;
                    break;
                case "v027":
                    i1ct5 = Items1ChoiceType5.V027;
                    break;
                case "v024":
                    i1ct5 = Items1ChoiceType5.V024;
                    break;
                case "v025":
                    i1ct5 = Items1ChoiceType5.V025;
                    break;
                case "v028":
                    i1ct5 = Items1ChoiceType5.V028;
                    break;
                case "v029":
                    i1ct5 = Items1ChoiceType5.V029;
                    break;
                case "v099":
                    i1ct5 = Items1ChoiceType5.V099;
                    break;
                case "v098":
                    i1ct5 = Items1ChoiceType5.V098;
                    break;
                case "v091":
                    i1ct5 = Items1ChoiceType5.V091;
                    break;
                case "v090":
                    i1ct5 = Items1ChoiceType5.V090;
                    break;
                case "v093":
                    i1ct5 = Items1ChoiceType5.V093;
                    break;
                case "v092":
                    i1ct5 = Items1ChoiceType5.V092;
                    break;
                // Example: "V770" lowercases to "v770" and returns V770. The run from "v770" to
                // "v778" is in ascending order, while "v779" is listed much earlier. Both
                // positions behave the same: the first label equal to the input is the only one
                // that can match, since no two labels are equal.
                case "v770":
                    i1ct5 = Items1ChoiceType5.V770;
                    break;
                case "v771":
                    i1ct5 = Items1ChoiceType5.V771;
                    break;
                case "v772":
                    i1ct5 = Items1ChoiceType5.V772;
                    break;
                case "v773":
                    i1ct5 = Items1ChoiceType5.V773;
                    break;
                case "v774":
                    i1ct5 = Items1ChoiceType5.V774;
                    break;
                case "v775":
                    i1ct5 = Items1ChoiceType5.V775;
                    break;
                case "v776":
                    i1ct5 = Items1ChoiceType5.V776;
                    break;
                case "v777":
                    i1ct5 = Items1ChoiceType5.V777;
                    break;
                case "v778":
                    i1ct5 = Items1ChoiceType5.V778;
                    break;
                case "v789":
                    i1ct5 = Items1ChoiceType5.V789;
                    break;
                case "v788":
                    i1ct5 = Items1ChoiceType5.V788;
                    break;
                case "v787":
                    i1ct5 = Items1ChoiceType5.V787;
                    break;
                case "v786":
                    i1ct5 = Items1ChoiceType5.V786;
                    break;
                case "v785":
                    i1ct5 = Items1ChoiceType5.V785;
                    break;
                case "v784":
                    i1ct5 = Items1ChoiceType5.V784;
                    break;
                case "v783":
                    i1ct5 = Items1ChoiceType5.V783;
                    break;
                case "v782":
                    i1ct5 = Items1ChoiceType5.V782;
                    break;
                case "v781":
                    i1ct5 = Items1ChoiceType5.V781;
                    break;
                case "v780":
                    i1ct5 = Items1ChoiceType5.V780;
                    break;
                // "v255" is placed among the "v78x" and "v08x" cases, away from "v250" to "v259"
                // elsewhere. Example: "v255" returns V255 no matter where its case sits. When a
                // number in this range is edited, its label has to be found by searching, since it
                // is not grouped with its numeric neighbours.
                case "v255":
                    i1ct5 = Items1ChoiceType5.V255;
                    break;
                case "v088":
                    i1ct5 = Items1ChoiceType5.V088;
                    break;
                case "v089":
                    i1ct5 = Items1ChoiceType5.V089;
                    break;
                case "v252":
                    i1ct5 = Items1ChoiceType5.V252;
                    break;
                case "v251":
                    i1ct5 = Items1ChoiceType5.V251;
                    break;
                case "v250":
                    i1ct5 = Items1ChoiceType5.V250;
                    break;
                case "v080":
                    i1ct5 = Items1ChoiceType5.V080;
                    break;
                case "v081":
                    i1ct5 = Items1ChoiceType5.V081;
                    break;
                case "v082":
                    i1ct5 = Items1ChoiceType5.V082;
                    break;
                case "v083":
                    i1ct5 = Items1ChoiceType5.V083;
                    break;
                // Descending run from "v707" to "v700". Example: "v707" returns V707 and "v700"
                // returns V700. A name with extra leading zeros such as "v0700" has four digits
                // and no label, so it returns V740. The digit count has to match exactly as well
                // as the digits themselves.
                case "v707":
                    i1ct5 = Items1ChoiceType5.V707;
                    break;
                case "v706":
                    i1ct5 = Items1ChoiceType5.V706;
                    break;
                case "v705":
                    i1ct5 = Items1ChoiceType5.V705;
                    break;
                case "v704":
                    i1ct5 = Items1ChoiceType5.V704;
                    break;
                case "v703":
                    i1ct5 = Items1ChoiceType5.V703;
                    break;
                case "v702":
                    i1ct5 = Items1ChoiceType5.V702;
                    break;
                case "v701":
                    i1ct5 = Items1ChoiceType5.V701;
                    break;
                case "v700":
                    i1ct5 = Items1ChoiceType5.V700;
                    break;
                case "v798":
                    i1ct5 = Items1ChoiceType5.V798;
                    break;
                case "v799":
                    i1ct5 = Items1ChoiceType5.V799;
                    break;
                case "v796":
                    i1ct5 = Items1ChoiceType5.V796;
                    break;
                case "v797":
                    i1ct5 = Items1ChoiceType5.V797;
                    break;
                case "v794":
                    i1ct5 = Items1ChoiceType5.V794;
                    break;
                case "v709":
                    i1ct5 = Items1ChoiceType5.V709;
                    break;
                case "v792":
                    i1ct5 = Items1ChoiceType5.V792;
                    break;
                case "v793":
                    i1ct5 = Items1ChoiceType5.V793;
                    break;
                case "v790":
                    i1ct5 = Items1ChoiceType5.V790;
                    break;
                case "v791":
                    i1ct5 = Items1ChoiceType5.V791;
                    break;
                // Example: "V244" lowercases to "v244" and returns V244. It is followed by "v245"
                // and then "v242", "v243", "v240", "v241" and "v248". The pairwise order does not
                // matter because only equality is tested. None of these cases reads any other
                // variable, so the result is fixed by the label alone.
                case "v244":
                    i1ct5 = Items1ChoiceType5.V244;
                    break;
                case "v245":
                    i1ct5 = Items1ChoiceType5.V245;
                    break;
                case "v242":
                    i1ct5 = Items1ChoiceType5.V242;
                    break;
                case "v243":
                    i1ct5 = Items1ChoiceType5.V243;
                    break;
                case "v240":
                    i1ct5 = Items1ChoiceType5.V240;
                    break;
                case "v241":
                    i1ct5 = Items1ChoiceType5.V241;
                    break;
                case "v248":
                    i1ct5 = Items1ChoiceType5.V248;
                    break;
                case "v716":
                    i1ct5 = Items1ChoiceType5.V716;
                    break;
                case "v717":
                    i1ct5 = Items1ChoiceType5.V717;
                    break;
                case "v714":
                    i1ct5 = Items1ChoiceType5.V714;
                    break;
                case "v715":
                    i1ct5 = Items1ChoiceType5.V715;
                    break;
                case "v712":
                    i1ct5 = Items1ChoiceType5.V712;
                    break;
                case "v713":
                    i1ct5 = Items1ChoiceType5.V713;
                    break;
                case "v710":
                    i1ct5 = Items1ChoiceType5.V710;
                    break;
                case "v711":
                    i1ct5 = Items1ChoiceType5.V711;
                    break;
                case "v718":
                    i1ct5 = Items1ChoiceType5.V718;
                    break;
                case "v719":
                    i1ct5 = Items1ChoiceType5.V719;
                    break;
                // Example: "v275" returns V275 and "v274" returns V274. In this group each higher
                // number comes before the one below it in pairs, but every label stands alone. An
                // input of "v27" or "v2750" would pass all of them and return the V740 default set
                // before the switch.
                case "v275":
                    i1ct5 = Items1ChoiceType5.V275;
                    break;
                case "v274":
                    i1ct5 = Items1ChoiceType5.V274;
                    break;
                case "v277":
                    i1ct5 = Items1ChoiceType5.V277;
                    break;
                case "v276":
                    i1ct5 = Items1ChoiceType5.V276;
                    break;
                case "v271":
                    i1ct5 = Items1ChoiceType5.V271;
                    break;
                case "v270":
                    i1ct5 = Items1ChoiceType5.V270;
                    break;
                case "v273":
                    i1ct5 = Items1ChoiceType5.V273;
                    break;
                case "v272":
                    i1ct5 = Items1ChoiceType5.V272;
                    break;
                case "v279":
                    i1ct5 = Items1ChoiceType5.V279;
                    break;
                case "v278":
                    i1ct5 = Items1ChoiceType5.V278;
                    break;
                // The "v72x" run follows the same paired pattern, from "v725" down through "v720",
                // then "v729" and "v728". Together these give all ten numbers from 720 to 729 a
                // case. Example: "v725" returns V725. Uppercase input such as "V728" is lowercased
                // first and reaches the "v728" case.
                case "v725":
                    i1ct5 = Items1ChoiceType5.V725;
                    break;
                case "v724":
                    i1ct5 = Items1ChoiceType5.V724;
                    break;
                case "v727":
                    i1ct5 = Items1ChoiceType5.V727;
                    break;
                case "v726":
                    i1ct5 = Items1ChoiceType5.V726;
                    break;
                case "v721":
                    i1ct5 = Items1ChoiceType5.V721;
                    break;
                case "v720":
                    i1ct5 = Items1ChoiceType5.V720;
                    break;
                case "v723":
                    i1ct5 = Items1ChoiceType5.V723;
                    break;
                case "v722":
                    i1ct5 = Items1ChoiceType5.V722;
                    break;
                case "v729":
                    i1ct5 = Items1ChoiceType5.V729;
                    break;
                case "v728":
                    i1ct5 = Items1ChoiceType5.V728;
                    break;
                case "v264":
                    i1ct5 = Items1ChoiceType5.V264;
                    break;
                case "v265":
                    i1ct5 = Items1ChoiceType5.V265;
                    break;
                case "v266":
                    i1ct5 = Items1ChoiceType5.V266;
                    break;
                // Example: "v055" returns V055. The "v05x" labels here are mixed with "v262",
                // "v268" and "v269", which belong to a different range. Placement does not
                // influence the match. A name like "v55" without the leading zero matches none of
                // them and returns V740.
                case "v055":
                    i1ct5 = Items1ChoiceType5.V055;
                    break;
                case "v054":
                    i1ct5 = Items1ChoiceType5.V054;
                    break;
                case "v057":
                    i1ct5 = Items1ChoiceType5.V057;
                    break;
                case "v262":
                    i1ct5 = Items1ChoiceType5.V262;
                    break;
                case "v051":
                    i1ct5 = Items1ChoiceType5.V051;
                    break;
                case "v050":
                    i1ct5 = Items1ChoiceType5.V050;
                    break;
                case "v053":
                    i1ct5 = Items1ChoiceType5.V053;
                    break;
                case "v052":
                    i1ct5 = Items1ChoiceType5.V052;
                    break;
                case "v268":
                    i1ct5 = Items1ChoiceType5.V268;
                    break;
                case "v269":
                    i1ct5 = Items1ChoiceType5.V269;
                    break;
                case "v059":
                    i1ct5 = Items1ChoiceType5.V059;
                    break;
                case "v058":
                    i1ct5 = Items1ChoiceType5.V058;
                    break;
                case "v213":
                    i1ct5 = Items1ChoiceType5.V213;
                    break;
                case "v212":
                    i1ct5 = Items1ChoiceType5.V212;
                    break;
                case "v211":
                    i1ct5 = Items1ChoiceType5.V211;
                    break;
                case "v210":
                    i1ct5 = Items1ChoiceType5.V210;
                    break;
                // Example: "V045" lowercases to "v045" and returns V045. The run from "v045" to
                // "v047" continues later with "v040" to "v043", while "v044" and "v048" or "v049"
                // are listed in other places. Since matches are exact, a missing entry would
                // simply mean that name returns V740.
                case "v045":
                    i1ct5 = Items1ChoiceType5.V045;
                    break;
                case "v046":
                    i1ct5 = Items1ChoiceType5.V046;
                    break;
                case "v047":
                    i1ct5 = Items1ChoiceType5.V047;
                    break;
                case "v040":
                    i1ct5 = Items1ChoiceType5.V040;
                    break;
                case "v041":
                    i1ct5 = Items1ChoiceType5.V041;
                    break;
                case "v042":
                    i1ct5 = Items1ChoiceType5.V042;
                    break;
                case "v043":
                    i1ct5 = Items1ChoiceType5.V043;
                    break;
                case "v218":
                    i1ct5 = Items1ChoiceType5.V218;
                    break;
                case "v048":
                    i1ct5 = Items1ChoiceType5.V048;
                    break;
                case "v049":
                    i1ct5 = Items1ChoiceType5.V049;
                    break;
                // "v668" sits just before the "v20x" run rather than beside "v660" to "v667" and
                // "v669". Example: "v668" returns V668. The string switch needs neither sorting
                // nor grouping. This label behaves the same here as it would at the end of the
                // block.
                case "v668":
                    i1ct5 = Items1ChoiceType5.V668;
                    break;
                case "v202":
                    i1ct5 = Items1ChoiceType5.V202;
                    break;
                case "v203":
                    i1ct5 = Items1ChoiceType5.V203;
                    break;
                case "v200":
                    i1ct5 = Items1ChoiceType5.V200;
                    break;
                case "v201":
                    i1ct5 = Items1ChoiceType5.V201;
                    break;
                case "v206":
                    i1ct5 = Items1ChoiceType5.V206;
                    break;
                case "v207":
                    i1ct5 = Items1ChoiceType5.V207;
                    break;
                case "v204":
                    i1ct5 = Items1ChoiceType5.V204;
                    break;
                case "v205":
                    i1ct5 = Items1ChoiceType5.V205;
                    break;
                case "v208":
                    i1ct5 = Items1ChoiceType5.V208;
                    break;
                case "v209":
                    i1ct5 = Items1ChoiceType5.V209;
                    break;
                // The "v98x" labels run in pairs from "v981" down through "v988". Example: "v981"
                // returns V981 and "V989" lowercases to "v989" and returns V989. A name above the
                // listed three-digit range, such as "v9999", matches nothing and returns V740.
                case "v981":
                    i1ct5 = Items1ChoiceType5.V981;
                    break;
                case "v980":
                    i1ct5 = Items1ChoiceType5.V980;
                    break;
                case "v983":
                    i1ct5 = Items1ChoiceType5.V983;
                    break;
                case "v982":
                    i1ct5 = Items1ChoiceType5.V982;
                    break;
                case "v985":
                    i1ct5 = Items1ChoiceType5.V985;
                    break;
                case "v984":
                    i1ct5 = Items1ChoiceType5.V984;
                    break;
                case "v987":
                    i1ct5 = Items1ChoiceType5.V987;
                    break;
                case "v986":
                    i1ct5 = Items1ChoiceType5.V986;
                    break;
                case "v989":
                    i1ct5 = Items1ChoiceType5.V989;
                    break;
                case "v988":
                    i1ct5 = Items1ChoiceType5.V988;
                    break;
                case "v231":
                    i1ct5 = Items1ChoiceType5.V231;
                    break;
                case "v230":
                    i1ct5 = Items1ChoiceType5.V230;
                    break;
                case "v233":
                    i1ct5 = Items1ChoiceType5.V233;
                    break;
                case "v232":
                    i1ct5 = Items1ChoiceType5.V232;
                    break;
                // Example: "v406" returns V406 and "v407" returns V407. These two stand among the
                // "v23x" cases, separate from the other "v40x" labels. That is harmless, because
                // only equality between the lowercased input and the label decides the case. No
                // range test or numeric parse is involved.
                case "v406":
                    i1ct5 = Items1ChoiceType5.V406;
                    break;
                case "v407":
                    i1ct5 = Items1ChoiceType5.V407;
                    break;
                case "v237":
                    i1ct5 = Items1ChoiceType5.V237;
                    break;
                case "v236":
                    i1ct5 = Items1ChoiceType5.V236;
                    break;
                case "v239":
                    i1ct5 = Items1ChoiceType5.V239;
                    break;
                case "v238":
                    i1ct5 = Items1ChoiceType5.V238;
                    break;
                case "v990":
                    i1ct5 = Items1ChoiceType5.V990;
                    break;
                case "v991":
                    i1ct5 = Items1ChoiceType5.V991;
                    break;
                case "v992":
                    i1ct5 = Items1ChoiceType5.V992;
                    break;
                case "v993":
                    i1ct5 = Items1ChoiceType5.V993;
                    break;
                case "v994":
                    i1ct5 = Items1ChoiceType5.V994;
                    break;
                case "v995":
                    i1ct5 = Items1ChoiceType5.V995;
                    break;
                case "v996":
                    i1ct5 = Items1ChoiceType5.V996;
                    break;
                case "v997":
                    i1ct5 = Items1ChoiceType5.V997;
                    break;
                case "v998":
                    i1ct5 = Items1ChoiceType5.V998;
                    break;
                case "v999":
                    i1ct5 = Items1ChoiceType5.V999;
                    break;
                // Ascending run from "v220" to "v229". Example: "v220" returns V220 and "V229"
                // returns V229 after lowercasing. Each case assigns the result and breaks at once.
                // At most one assignment happens per call, and the return that follows has no
                // other path into it.
                case "v220":
                    i1ct5 = Items1ChoiceType5.V220;
                    break;
                case "v221":
                    i1ct5 = Items1ChoiceType5.V221;
                    break;
                case "v222":
                    i1ct5 = Items1ChoiceType5.V222;
                    break;
                case "v223":
                    i1ct5 = Items1ChoiceType5.V223;
                    break;
                case "v224":
                    i1ct5 = Items1ChoiceType5.V224;
                    break;
                case "v225":
                    i1ct5 = Items1ChoiceType5.V225;
                    break;
                case "v226":
                    i1ct5 = Items1ChoiceType5.V226;
                    break;
                case "v227":
                    i1ct5 = Items1ChoiceType5.V227;
                    break;
                case "v228":
                    i1ct5 = Items1ChoiceType5.V228;
                    break;
                case "v229":
                    i1ct5 = Items1ChoiceType5.V229;
                    break;
                case "v585":
                    i1ct5 = Items1ChoiceType5.V585;
                    break;
                case "v584":
                    i1ct5 = Items1ChoiceType5.V584;
                    break;
                case "v587":
                    i1ct5 = Items1ChoiceType5.V587;
                    break;
                case "v586":
                    i1ct5 = Items1ChoiceType5.V586;
                    break;
                case "v581":
                    i1ct5 = Items1ChoiceType5.V581;
                    break;
                case "v580":
                    i1ct5 = Items1ChoiceType5.V580;
                    break;
                case "v582":
                    i1ct5 = Items1ChoiceType5.V582;
                    break;
                // "v1400" is the one label with four digits, so a name matches it only if it has
                // all four digits. Example: "V1400" lowercases to "v1400" and returns V1400.
                // "v140" is a separate label, listed elsewhere, that returns V140. A trailing zero
                // therefore selects a different member, and "v14000" matches neither and returns
                // V740.
                case "v1400":
                    i1ct5 = Items1ChoiceType5.V1400;
                    break;
                case "v454":
                    i1ct5 = Items1ChoiceType5.V454;
                    break;
                case "v832":
                    i1ct5 = Items1ChoiceType5.V832;
                    break;
                case "v831":
                    i1ct5 = Items1ChoiceType5.V831;
                    break;
                case "v592":
                    i1ct5 = Items1ChoiceType5.V592;
                    break;
                case "v593":
                    i1ct5 = Items1ChoiceType5.V593;
                    break;
                // Example: "v657" returns V657. It is listed before "v246" and "v247", away from
                // "v650" to "v656" and "v658" or "v659". Any label text can move to any position
                // within the switch without changing results, since duplicate labels cannot
                // coexist.
                case "v657":
                    i1ct5 = Items1ChoiceType5.V657;
                    break;
                case "v246":
                    i1ct5 = Items1ChoiceType5.V246;
                    break;
                case "v247":
                    i1ct5 = Items1ChoiceType5.V247;
                    break;
                case "v299":
                    i1ct5 = Items1ChoiceType5.V299;
                    break;
                case "v298":
                    i1ct5 = Items1ChoiceType5.V298;
                    break;
                case "v293":
                    i1ct5 = Items1ChoiceType5.V293;
                    break;
                case "v292":
                    i1ct5 = Items1ChoiceType5.V292;
                    break;
                case "v291":
                    i1ct5 = Items1ChoiceType5.V291;
                    break;
                case "v290":
                    i1ct5 = Items1ChoiceType5.V290;
                    break;
                case "v297":
                    i1ct5 = Items1ChoiceType5.V297;
                    break;
                case "v296":
                    i1ct5 = Items1ChoiceType5.V296;
                    break;
                case "v295":
                    i1ct5 = Items1ChoiceType5.V295;
                    break;
                case "v294":
                    i1ct5 = Items1ChoiceType5.V294;
                    break;
                // Descending run from "v473" to "v470", then "v477" to "v474". Example: "v473"
                // returns V473. An input with a different prefix, such as "t473", has no label, so
                // it keeps the V740 initializer. ToLower changes only letter case and cannot turn
                // one prefix into another.
                case "v473":
                    i1ct5 = Items1ChoiceType5.V473;
                    break;
                case "v472":
                    i1ct5 = Items1ChoiceType5.V472;
                    break;
                case "v471":
                    i1ct5 = Items1ChoiceType5.V471;
                    break;
                case "v470":
                    i1ct5 = Items1ChoiceType5.V470;
                    break;
                case "v477":
                    i1ct5 = Items1ChoiceType5.V477;
                    break;
                case "v476":
                    i1ct5 = Items1ChoiceType5.V476;
                    break;
                case "v475":
                    i1ct5 = Items1ChoiceType5.V475;
                    break;
                case "v474":
                    i1ct5 = Items1ChoiceType5.V474;
                    break;
                case "v404":
                    i1ct5 = Items1ChoiceType5.V404;
                    break;
                case "v479":
                    i1ct5 = Items1ChoiceType5.V479;
                    break;
                case "v478":
                    i1ct5 = Items1ChoiceType5.V478;
                    break;
                case "v400":
                    i1ct5 = Items1ChoiceType5.V400;
                    break;
                case "v403":
                    i1ct5 = Items1ChoiceType5.V403;
                    break;
                // Example: "v288" returns V288 and "v289" returns V289. The run continues with
                // "v282", "v283", "v280", "v281" and on to "v285". Together these give every
                // number from 280 to 289 a case in this stretch. "V284" lowercases to "v284" and
                // returns V284.
                case "v288":
                    i1ct5 = Items1ChoiceType5.V288;
                    break;
                case "v289":
                    i1ct5 = Items1ChoiceType5.V289;
                    break;
                case "v282":
                    i1ct5 = Items1ChoiceType5.V282;
                    break;
                case "v283":
                    i1ct5 = Items1ChoiceType5.V283;
                    break;
                case "v280":
                    i1ct5 = Items1ChoiceType5.V280;
                    break;
                case "v281":
                    i1ct5 = Items1ChoiceType5.V281;
                    break;
                case "v286":
                    i1ct5 = Items1ChoiceType5.V286;
                    break;
                case "v287":
                    i1ct5 = Items1ChoiceType5.V287;
                    break;
                case "v284":
                    i1ct5 = Items1ChoiceType5.V284;
                    break;
                case "v285":
                    i1ct5 = Items1ChoiceType5.V285;
                    break;
                case "v462":
                    i1ct5 = Items1ChoiceType5.V462;
                    break;
                case "v463":
                    i1ct5 = Items1ChoiceType5.V463;
                    break;
                case "v460":
                    i1ct5 = Items1ChoiceType5.V460;
                    break;
                case "v461":
                    i1ct5 = Items1ChoiceType5.V461;
                    break;
                // Example: "v466" returns V466. The "v46x" group here mixes pairs such as "v466"
                // and "v467", then "v464" and "v465". "v669" sits in the middle of the group
                // before "v468" and "v469", which does not disturb any of them, because each case
                // tests only its own label.
                case "v466":
                    i1ct5 = Items1ChoiceType5.V466;
                    break;
                case "v467":
                    i1ct5 = Items1ChoiceType5.V467;
                    break;
                case "v464":
                    i1ct5 = Items1ChoiceType5.V464;
                    break;
                case "v465":
                    i1ct5 = Items1ChoiceType5.V465;
                    break;
                case "v669":
                    i1ct5 = Items1ChoiceType5.V669;
                    break;
                case "v468":
                    i1ct5 = Items1ChoiceType5.V468;
                    break;
                case "v469":
                    i1ct5 = Items1ChoiceType5.V469;
                    break;
                case "v118":
                    i1ct5 = Items1ChoiceType5.V118;
                    break;
                case "v451":
                    i1ct5 = Items1ChoiceType5.V451;
                    break;
                case "v450":
                    i1ct5 = Items1ChoiceType5.V450;
                    break;
                case "v453":
                    i1ct5 = Items1ChoiceType5.V453;
                    break;
                case "v452":
                    i1ct5 = Items1ChoiceType5.V452;
                    break;
                case "v455":
                    i1ct5 = Items1ChoiceType5.V455;
                    break;
                case "v094":
                    i1ct5 = Items1ChoiceType5.V094;
                    break;
                case "v097":
                    i1ct5 = Items1ChoiceType5.V097;
                    break;
                // Ascending run from "v440" to "v444". The "v445" to "v449" cases are listed much
                // later. Example: "v440" returns V440 and "V444" returns V444. Splitting a range
                // over two places means any edit to the range must look at both places.
                case "v440":
                    i1ct5 = Items1ChoiceType5.V440;
                    break;
                case "v441":
                    i1ct5 = Items1ChoiceType5.V441;
                    break;
                case "v442":
                    i1ct5 = Items1ChoiceType5.V442;
                    break;
                case "v443":
                    i1ct5 = Items1ChoiceType5.V443;
                    break;
                case "v444":
                    i1ct5 = Items1ChoiceType5.V444;
                    break;
                case "v084":
                    i1ct5 = Items1ChoiceType5.V084;
                    break;
                case "v085":
                    i1ct5 = Items1ChoiceType5.V085;
                    break;
                case "v086":
                    i1ct5 = Items1ChoiceType5.V086;
                    break;
                case "v415":
                    i1ct5 = Items1ChoiceType5.V415;
                    break;
                case "v414":
                    i1ct5 = Items1ChoiceType5.V414;
                    break;
                case "v417":
                    i1ct5 = Items1ChoiceType5.V417;
                    break;
                case "v416":
                    i1ct5 = Items1ChoiceType5.V416;
                    break;
                case "v411":
                    i1ct5 = Items1ChoiceType5.V411;
                    break;
                case "v410":
                    i1ct5 = Items1ChoiceType5.V410;
                    break;
                case "v413":
                    i1ct5 = Items1ChoiceType5.V413;
                    break;
                case "v412":
                    i1ct5 = Items1ChoiceType5.V412;
                    break;
                case "v419":
                    i1ct5 = Items1ChoiceType5.V419;
                    break;
                case "v418":
                    i1ct5 = Items1ChoiceType5.V418;
                    break;
                // Example: "v334" returns V334. It appears just before the "v65x" cases, while
                // "v330" to "v333" and "v335" to "v339" are found in other places. An input of
                // "v334" lowercased from "V334" still reaches this case, whatever the cases around
                // it hold.
                case "v334":
                    i1ct5 = Items1ChoiceType5.V334;
                    break;
                case "v653":
                    i1ct5 = Items1ChoiceType5.V653;
                    break;
                case "v652":
                    i1ct5 = Items1ChoiceType5.V652;
                    break;
                case "v651":
                    i1ct5 = Items1ChoiceType5.V651;
                    break;
                case "v650":
                    i1ct5 = Items1ChoiceType5.V650;
                    break;
                case "v405":
                    i1ct5 = Items1ChoiceType5.V405;
                    break;
                case "v656":
                    i1ct5 = Items1ChoiceType5.V656;
                    break;
                case "v655":
                    i1ct5 = Items1ChoiceType5.V655;
                    break;
                case "v654":
                    i1ct5 = Items1ChoiceType5.V654;
                    break;
                case "v401":
                    i1ct5 = Items1ChoiceType5.V401;
                    break;
                case "v402":
                    i1ct5 = Items1ChoiceType5.V402;
                    break;
                case "v659":
                    i1ct5 = Items1ChoiceType5.V659;
                    break;
                case "v658":
                    i1ct5 = Items1ChoiceType5.V658;
                    break;
                case "v408":
                    i1ct5 = Items1ChoiceType5.V408;
                    break;
                case "v409":
                    i1ct5 = Items1ChoiceType5.V409;
                    break;
                // The "v34x" labels here are "v344", "v343", "v349" and "v348", and others appear
                // later in the switch. Example: "v344" returns V344. Whichever case equals the
                // input assigns the result once and breaks. Nothing after the switch changes the
                // variable before it is returned.
                case "v344":
                    i1ct5 = Items1ChoiceType5.V344;
                    break;
                case "v343":
                    i1ct5 = Items1ChoiceType5.V343;
                    break;
                case "v349":
                    i1ct5 = Items1ChoiceType5.V349;
                    break;
                case "v348":
                    i1ct5 = Items1ChoiceType5.V348;
                    break;
                case "v642":
                    i1ct5 = Items1ChoiceType5.V642;
                    break;
                case "v643":
                    i1ct5 = Items1ChoiceType5.V643;
                    break;
                case "v640":
                    i1ct5 = Items1ChoiceType5.V640;
                    break;
                case "v641":
                    i1ct5 = Items1ChoiceType5.V641;
                    break;
                case "v646":
                    i1ct5 = Items1ChoiceType5.V646;
                    break;
                case "v647":
                    i1ct5 = Items1ChoiceType5.V647;
                    break;
                case "v644":
                    i1ct5 = Items1ChoiceType5.V644;
                    break;
                case "v645":
                    i1ct5 = Items1ChoiceType5.V645;
                    break;
                case "v648":
                    i1ct5 = Items1ChoiceType5.V648;
                    break;
                case "v649":
                    i1ct5 = Items1ChoiceType5.V649;
                    break;
                // Paired descending run from "v671" and "v670" up to "v679" and "v678". Example:
                // "v671" returns V671. Letter case in the input is irrelevant after ToLower, but
                // digits and length are compared exactly, so "v6710" returns V740.
                case "v671":
                    i1ct5 = Items1ChoiceType5.V671;
                    break;
                case "v670":
                    i1ct5 = Items1ChoiceType5.V670;
                    break;
                case "v673":
                    i1ct5 = Items1ChoiceType5.V673;
                    break;
                case "v672":
                    i1ct5 = Items1ChoiceType5.V672;
                    break;
                case "v675":
                    i1ct5 = Items1ChoiceType5.V675;
                    break;
                case "v674":
                    i1ct5 = Items1ChoiceType5.V674;
                    break;
                case "v677":
                    i1ct5 = Items1ChoiceType5.V677;
                    break;
                case "v676":
                    i1ct5 = Items1ChoiceType5.V676;
                    break;
                case "v679":
                    i1ct5 = Items1ChoiceType5.V679;
                    break;
                case "v678":
                    i1ct5 = Items1ChoiceType5.V678;
                    break;
                case "v366":
                    i1ct5 = Items1ChoiceType5.V366;
                    break;
                case "v361":
                    i1ct5 = Items1ChoiceType5.V361;
                    break;
                case "v360":
                    i1ct5 = Items1ChoiceType5.V360;
                    break;
                case "v363":
                    i1ct5 = Items1ChoiceType5.V363;
                    break;
                case "v362":
                    i1ct5 = Items1ChoiceType5.V362;
                    break;
                case "v589":
                    i1ct5 = Items1ChoiceType5.V589;
                    break;
                case "v588":
                    i1ct5 = Items1ChoiceType5.V588;
                    break;
                // Ascending run from "v660" to "v667", with "v668" and "v669" in other places.
                // Example: "v660" returns V660. A name that mixes letters into the digits, such as
                // "v66o" with a letter o, has no label and returns the V740 default.
                case "v660":
                    i1ct5 = Items1ChoiceType5.V660;
                    break;
                case "v661":
                    i1ct5 = Items1ChoiceType5.V661;
                    break;
                case "v662":
                    i1ct5 = Items1ChoiceType5.V662;
                    break;
                case "v663":
                    i1ct5 = Items1ChoiceType5.V663;
                    break;
                case "v664":
                    i1ct5 = Items1ChoiceType5.V664;
                    break;
                case "v665":
                    i1ct5 = Items1ChoiceType5.V665;
                    break;
                case "v666":
                    i1ct5 = Items1ChoiceType5.V666;
                    break;
                case "v667":
                    i1ct5 = Items1ChoiceType5.V667;
                    break;
                case "v583":
                    i1ct5 = Items1ChoiceType5.V583;
                    break;
                case "v457":
                    i1ct5 = Items1ChoiceType5.V457;
                    break;
                case "v456":
                    i1ct5 = Items1ChoiceType5.V456;
                    break;
                case "v459":
                    i1ct5 = Items1ChoiceType5.V459;
                    break;
                case "v458":
                    i1ct5 = Items1ChoiceType5.V458;
                    break;
                // Example: "v598" returns V598 and "v599" returns V599. This run continues with
                // "v594" to "v597" and then "v590" and "v591". The ordering varies but the mapping
                // is plain: the label's digits and the assigned member's digits are the same in
                // each of these cases.
                case "v598":
                    i1ct5 = Items1ChoiceType5.V598;
                    break;
                case "v599":
                    i1ct5 = Items1ChoiceType5.V599;
                    break;
                case "v594":
                    i1ct5 = Items1ChoiceType5.V594;
                    break;
                case "v595":
                    i1ct5 = Items1ChoiceType5.V595;
                    break;
                case "v596":
                    i1ct5 = Items1ChoiceType5.V596;
                    break;
                case "v597":
                    i1ct5 = Items1ChoiceType5.V597;
                    break;
                case "v590":
                    i1ct5 = Items1ChoiceType5.V590;
                    break;
                case "v591":
                    i1ct5 = Items1ChoiceType5.V591;
                    break;
                case "v445":
                    i1ct5 = Items1ChoiceType5.V445;
                    break;
                case "v446":
                    i1ct5 = Items1ChoiceType5.V446;
                    break;
                case "v447":
                    i1ct5 = Items1ChoiceType5.V447;
                    break;
                case "v448":
                    i1ct5 = Items1ChoiceType5.V448;
                    break;
                case "v449":
                    i1ct5 = Items1ChoiceType5.V449;
                    break;
                // Example: "V300" lowercases to "v300" and returns V300. It is followed by "v307"
                // down to "v304" and then "v309", while "v301" to "v303" and "v308" sit near the
                // end of the switch. An exact string has to match one label for the V740
                // initializer to be replaced.
                case "v300":
                    i1ct5 = Items1ChoiceType5.V300;
                    break;
                case "v307":
                    i1ct5 = Items1ChoiceType5.V307;
                    break;
                case "v306":
                    i1ct5 = Items1ChoiceType5.V306;
                    break;
                case "v305":
                    i1ct5 = Items1ChoiceType5.V305;
                    break;
                case "v304":
                    i1ct5 = Items1ChoiceType5.V304;
                    break;
                case "v309":
                    i1ct5 = Items1ChoiceType5.V309;
                    break;
                case "v437":
                    i1ct5 = Items1ChoiceType5.V437;
                    break;
                case "v436":
                    i1ct5 = Items1ChoiceType5.V436;
                    break;
                case "v435":
                    i1ct5 = Items1ChoiceType5.V435;
                    break;
                case "v434":
                    i1ct5 = Items1ChoiceType5.V434;
                    break;
                case "v433":
                    i1ct5 = Items1ChoiceType5.V433;
                    break;
                case "v432":
                    i1ct5 = Items1ChoiceType5.V432;
                    break;
                case "v431":
                    i1ct5 = Items1ChoiceType5.V431;
                    break;
                case "v430":
                    i1ct5 = Items1ChoiceType5.V430;
                    break;
                case "v439":
                    i1ct5 = Items1ChoiceType5.V439;
                    break;
                case "v438":
                    i1ct5 = Items1ChoiceType5.V438;
                    break;
                // The "v42x" labels are listed in pairs, from "v426" and "v427" through "v420" and
                // "v421", with "v428" and "v429" after "v896" and "v899". Example: "v426" returns
                // V426. Position has no effect, so the two foreign labels in the middle change
                // nothing.
                case "v426":
                    i1ct5 = Items1ChoiceType5.V426;
                    break;
                case "v427":
                    i1ct5 = Items1ChoiceType5.V427;
                    break;
                case "v424":
                    i1ct5 = Items1ChoiceType5.V424;
                    break;
                case "v425":
                    i1ct5 = Items1ChoiceType5.V425;
                    break;
                case "v422":
                    i1ct5 = Items1ChoiceType5.V422;
                    break;
                case "v423":
                    i1ct5 = Items1ChoiceType5.V423;
                    break;
                case "v420":
                    i1ct5 = Items1ChoiceType5.V420;
                    break;
                case "v421":
                    i1ct5 = Items1ChoiceType5.V421;
                    break;
                case "v896":
                    i1ct5 = Items1ChoiceType5.V896;
                    break;
                case "v899":
                    i1ct5 = Items1ChoiceType5.V899;
                    break;
                case "v428":
                    i1ct5 = Items1ChoiceType5.V428;
                    break;
                case "v429":
                    i1ct5 = Items1ChoiceType5.V429;
                    break;
                // Example: "v813" returns V813, "v815" returns V815, and "v817" returns V817. In
                // this short run the odd and even numbers are paired in reverse. An input like
                // "v81" lacks a digit and matches none of these, so the method returns V740.
                case "v813":
                    i1ct5 = Items1ChoiceType5.V813;
                    break;
                case "v812":
                    i1ct5 = Items1ChoiceType5.V812;
                    break;
                case "v815":
                    i1ct5 = Items1ChoiceType5.V815;
                    break;
                case "v814":
                    i1ct5 = Items1ChoiceType5.V814;
                    break;
                case "v817":
                    i1ct5 = Items1ChoiceType5.V817;
                    break;
                case "v850":
                    i1ct5 = Items1ChoiceType5.V850;
                    break;
                case "v853":
                    i1ct5 = Items1ChoiceType5.V853;
                    break;
                case "v852":
                    i1ct5 = Items1ChoiceType5.V852;
                    break;
                case "v800":
                    i1ct5 = Items1ChoiceType5.V800;
                    break;
                case "v801":
                    i1ct5 = Items1ChoiceType5.V801;
                    break;
                case "v802":
                    i1ct5 = Items1ChoiceType5.V802;
                    break;
                case "v803":
                    i1ct5 = Items1ChoiceType5.V803;
                    break;
                case "v849":
                    i1ct5 = Items1ChoiceType5.V849;
                    break;
                case "v846":
                    i1ct5 = Items1ChoiceType5.V846;
                    break;
                case "v847":
                    i1ct5 = Items1ChoiceType5.V847;
                    break;
                case "v840":
                    i1ct5 = Items1ChoiceType5.V840;
                    break;
                case "v841":
                    i1ct5 = Items1ChoiceType5.V841;
                    break;
                // Descending run from "v617" to "v610", then "v619" and "v618". That covers all
                // ten numbers from 610 to 619. Example: "V617" lowercases to "v617" and returns
                // V617. Each case is independent, so removing one would only send that name to the
                // V740 fallback.
                case "v617":
                    i1ct5 = Items1ChoiceType5.V617;
                    break;
                case "v616":
                    i1ct5 = Items1ChoiceType5.V616;
                    break;
                case "v615":
                    i1ct5 = Items1ChoiceType5.V615;
                    break;
                case "v614":
                    i1ct5 = Items1ChoiceType5.V614;
                    break;
                case "v613":
                    i1ct5 = Items1ChoiceType5.V613;
                    break;
                case "v612":
                    i1ct5 = Items1ChoiceType5.V612;
                    break;
                case "v611":
                    i1ct5 = Items1ChoiceType5.V611;
                    break;
                case "v610":
                    i1ct5 = Items1ChoiceType5.V610;
                    break;
                case "v619":
                    i1ct5 = Items1ChoiceType5.V619;
                    break;
                case "v618":
                    i1ct5 = Items1ChoiceType5.V618;
                    break;
                // The "v13x" labels are paired, "v132" and "v133", "v130" and "v131", and so on up
                // to "v138" and "v139". Example: "v132" returns V132. The three-digit form is
                // required, so "v1320" has no label and returns V740.
                case "v132":
                    i1ct5 = Items1ChoiceType5.V132;
                    break;
                case "v133":
                    i1ct5 = Items1ChoiceType5.V133;
                    break;
                case "v130":
                    i1ct5 = Items1ChoiceType5.V130;
                    break;
                case "v131":
                    i1ct5 = Items1ChoiceType5.V131;
                    break;
                case "v136":
                    i1ct5 = Items1ChoiceType5.V136;
                    break;
                case "v137":
                    i1ct5 = Items1ChoiceType5.V137;
                    break;
                case "v134":
                    i1ct5 = Items1ChoiceType5.V134;
                    break;
                case "v135":
                    i1ct5 = Items1ChoiceType5.V135;
                    break;
                case "v138":
                    i1ct5 = Items1ChoiceType5.V138;
                    break;
                case "v139":
                    i1ct5 = Items1ChoiceType5.V139;
                    break;
                case "v606":
                    i1ct5 = Items1ChoiceType5.V606;
                    break;
                case "v607":
                    i1ct5 = Items1ChoiceType5.V607;
                    break;
                case "v604":
                    i1ct5 = Items1ChoiceType5.V604;
                    break;
                case "v605":
                    i1ct5 = Items1ChoiceType5.V605;
                    break;
                case "v602":
                    i1ct5 = Items1ChoiceType5.V602;
                    break;
                case "v603":
                    i1ct5 = Items1ChoiceType5.V603;
                    break;
                case "v600":
                    i1ct5 = Items1ChoiceType5.V600;
                    break;
                case "v601":
                    i1ct5 = Items1ChoiceType5.V601;
                    break;
                case "v608":
                    i1ct5 = Items1ChoiceType5.V608;
                    break;
                case "v609":
                    i1ct5 = Items1ChoiceType5.V609;
                    break;
                // Example: "v101" returns V101 and "v100" returns V100. The run goes on in pairs
                // up to "v109" and "v108". A name given as "v1" or "v10" is shorter than every
                // label here and matches none of them. It comes back as the V740 default.
                case "v101":
                    i1ct5 = Items1ChoiceType5.V101;
                    break;
                case "v100":
                    i1ct5 = Items1ChoiceType5.V100;
                    break;
                case "v103":
                    i1ct5 = Items1ChoiceType5.V103;
                    break;
                case "v102":
                    i1ct5 = Items1ChoiceType5.V102;
                    break;
                case "v105":
                    i1ct5 = Items1ChoiceType5.V105;
                    break;
                case "v104":
                    i1ct5 = Items1ChoiceType5.V104;
                    break;
                case "v107":
                    i1ct5 = Items1ChoiceType5.V107;
                    break;
                case "v106":
                    i1ct5 = Items1ChoiceType5.V106;
                    break;
                case "v109":
                    i1ct5 = Items1ChoiceType5.V109;
                    break;
                case "v108":
                    i1ct5 = Items1ChoiceType5.V108;
                    break;
                case "v635":
                    i1ct5 = Items1ChoiceType5.V635;
                    break;
                case "v634":
                    i1ct5 = Items1ChoiceType5.V634;
                    break;
                case "v637":
                    i1ct5 = Items1ChoiceType5.V637;
                    break;
                case "v636":
                    i1ct5 = Items1ChoiceType5.V636;
                    break;
                case "v631":
                    i1ct5 = Items1ChoiceType5.V631;
                    break;
                case "v630":
                    i1ct5 = Items1ChoiceType5.V630;
                    break;
                case "v633":
                    i1ct5 = Items1ChoiceType5.V633;
                    break;
                case "v632":
                    i1ct5 = Items1ChoiceType5.V632;
                    break;
                case "v639":
                    i1ct5 = Items1ChoiceType5.V639;
                    break;
                case "v638":
                    i1ct5 = Items1ChoiceType5.V638;
                    break;
                // Ascending run from "v110" to "v117". "v263" sits between it and "v119", and
                // "v118" is listed much earlier. Example: "v110" returns V110. Because the switch
                // tests equality and not order, these breaks in the sequence do not change any
                // result.
                case "v110":
                    i1ct5 = Items1ChoiceType5.V110;
                    break;
                case "v111":
                    i1ct5 = Items1ChoiceType5.V111;
                    break;
                case "v112":
                    i1ct5 = Items1ChoiceType5.V112;
                    break;
                case "v113":
                    i1ct5 = Items1ChoiceType5.V113;
                    break;
                case "v114":
                    i1ct5 = Items1ChoiceType5.V114;
                    break;
                case "v115":
                    i1ct5 = Items1ChoiceType5.V115;
                    break;
                case "v116":
                    i1ct5 = Items1ChoiceType5.V116;
                    break;
                case "v117":
                    i1ct5 = Items1ChoiceType5.V117;
                    break;
                case "v263":
                    i1ct5 = Items1ChoiceType5.V263;
                    break;
                case "v119":
                    i1ct5 = Items1ChoiceType5.V119;
                    break;
                case "v624":
                    i1ct5 = Items1ChoiceType5.V624;
                    break;
                case "v625":
                    i1ct5 = Items1ChoiceType5.V625;
                    break;
                case "v626":
                    i1ct5 = Items1ChoiceType5.V626;
                    break;
                case "v627":
                    i1ct5 = Items1ChoiceType5.V627;
                    break;
                case "v620":
                    i1ct5 = Items1ChoiceType5.V620;
                    break;
                case "v621":
                    i1ct5 = Items1ChoiceType5.V621;
                    break;
                case "v622":
                    i1ct5 = Items1ChoiceType5.V622;
                    break;
                case "v623":
                    i1ct5 = Items1ChoiceType5.V623;
                    break;
                case "v628":
                    i1ct5 = Items1ChoiceType5.V628;
                    break;
                case "v629":
                    i1ct5 = Items1ChoiceType5.V629;
                    break;
                // Example: "v096" returns V096. It stands alone before the "v16x" run, apart from
                // "v090" to "v099" elsewhere. The leading zero is part of the label, so "v96" does
                // not reach this case and instead returns V740.
                case "v096":
                    i1ct5 = Items1ChoiceType5.V096;
                    break;
                case "v167":
                    i1ct5 = Items1ChoiceType5.V167;
                    break;
                case "v166":
                    i1ct5 = Items1ChoiceType5.V166;
                    break;
                case "v165":
                    i1ct5 = Items1ChoiceType5.V165;
                    break;
                case "v164":
                    i1ct5 = Items1ChoiceType5.V164;
                    break;
                case "v163":
                    i1ct5 = Items1ChoiceType5.V163;
                    break;
                case "v162":
                    i1ct5 = Items1ChoiceType5.V162;
                    break;
                case "v161":
                    i1ct5 = Items1ChoiceType5.V161;
                    break;
                case "v160":
                    i1ct5 = Items1ChoiceType5.V160;
                    break;
                case "v169":
                    i1ct5 = Items1ChoiceType5.V169;
                    break;
                case "v168":
                    i1ct5 = Items1ChoiceType5.V168;
                    break;
                // The "v49x" labels run in pairs from "v499" and "v498" down to "v493" and "v492".
                // Example: "V499" lowercases to "v499" and returns V499. A single trailing
                // character, as in "v499a", makes the input unmatched and leaves V740 in place.
                case "v499":
                    i1ct5 = Items1ChoiceType5.V499;
                    break;
                case "v498":
                    i1ct5 = Items1ChoiceType5.V498;
                    break;
                case "v495":
                    i1ct5 = Items1ChoiceType5.V495;
                    break;
                case "v494":
                    i1ct5 = Items1ChoiceType5.V494;
                    break;
                case "v497":
                    i1ct5 = Items1ChoiceType5.V497;
                    break;
                case "v496":
                    i1ct5 = Items1ChoiceType5.V496;
                    break;
                case "v491":
                    i1ct5 = Items1ChoiceType5.V491;
                    break;
                case "v490":
                    i1ct5 = Items1ChoiceType5.V490;
                    break;
                case "v493":
                    i1ct5 = Items1ChoiceType5.V493;
                    break;
                case "v492":
                    i1ct5 = Items1ChoiceType5.V492;
                    break;
                case "v891":
                    i1ct5 = Items1ChoiceType5.V891;
                    break;
                case "v890":
                    i1ct5 = Items1ChoiceType5.V890;
                    break;
                case "v893":
                    i1ct5 = Items1ChoiceType5.V893;
                    break;
                case "v892":
                    i1ct5 = Items1ChoiceType5.V892;
                    break;
                case "v895":
                    i1ct5 = Items1ChoiceType5.V895;
                    break;
                case "v894":
                    i1ct5 = Items1ChoiceType5.V894;
                    break;
                case "v897":
                    i1ct5 = Items1ChoiceType5.V897;
                    break;
                // Example: "v488" returns V488 and "v489" returns V489. These sit between "v897"
                // and "v898", and the rest of the "v48x" run follows with "v484" to "v487" and
                // "v480" to "v483". Label position does not matter; each case is reached only by
                // its own exact string.
                case "v488":
                    i1ct5 = Items1ChoiceType5.V488;
                    break;
                case "v489":
                    i1ct5 = Items1ChoiceType5.V489;
                    break;
                case "v898":
                    i1ct5 = Items1ChoiceType5.V898;
                    break;
                case "v484":
                    i1ct5 = Items1ChoiceType5.V484;
                    break;
                case "v485":
                    i1ct5 = Items1ChoiceType5.V485;
                    break;
                case "v486":
                    i1ct5 = Items1ChoiceType5.V486;
                    break;
                case "v487":
                    i1ct5 = Items1ChoiceType5.V487;
                    break;
                case "v480":
                    i1ct5 = Items1ChoiceType5.V480;
                    break;
                case "v481":
                    i1ct5 = Items1ChoiceType5.V481;
                    break;
                case "v482":
                    i1ct5 = Items1ChoiceType5.V482;
                    break;
                case "v483":
                    i1ct5 = Items1ChoiceType5.V483;
                    break;
                // Ascending run from "v880" to "v889". This run gives every number from 880 to 889
                // a case. Example: "v880" returns V880. The input is lowercased before the switch,
                // so "V885" also reaches its own case here and returns V885.
                case "v880":
                    i1ct5 = Items1ChoiceType5.V880;
                    break;
                case "v881":
                    i1ct5 = Items1ChoiceType5.V881;
                    break;
                case "v882":
                    i1ct5 = Items1ChoiceType5.V882;
                    break;
                case "v883":
                    i1ct5 = Items1ChoiceType5.V883;
                    break;
                case "v884":
                    i1ct5 = Items1ChoiceType5.V884;
                    break;
                case "v885":
                    i1ct5 = Items1ChoiceType5.V885;
                    break;
                case "v886":
                    i1ct5 = Items1ChoiceType5.V886;
                    break;
                case "v887":
                    i1ct5 = Items1ChoiceType5.V887;
                    break;
                case "v888":
                    i1ct5 = Items1ChoiceType5.V888;
                    break;
                case "v889":
                    i1ct5 = Items1ChoiceType5.V889;
                    break;
                case "v123":
                    i1ct5 = Items1ChoiceType5.V123;
                    break;
                case "v122":
                    i1ct5 = Items1ChoiceType5.V122;
                    break;
                case "v121":
                    i1ct5 = Items1ChoiceType5.V121;
                    break;
                case "v120":
                    i1ct5 = Items1ChoiceType5.V120;
                    break;
                case "v127":
                    i1ct5 = Items1ChoiceType5.V127;
                    break;
                case "v126":
                    i1ct5 = Items1ChoiceType5.V126;
                    break;
                case "v125":
                    i1ct5 = Items1ChoiceType5.V125;
                    break;
                case "v124":
                    i1ct5 = Items1ChoiceType5.V124;
                    break;
                case "v129":
                    i1ct5 = Items1ChoiceType5.V129;
                    break;
                case "v128":
                    i1ct5 = Items1ChoiceType5.V128;
                    break;
                // Example: "v932" returns V932. The run pairs "v932" and "v933", "v930" and
                // "v931", then "v936" and "v937", "v934" and "v935". "v938" and "v939" are listed
                // a little later. As with the rest of the switch, this order has no effect on the
                // mapping.
                case "v932":
                    i1ct5 = Items1ChoiceType5.V932;
                    break;
                case "v933":
                    i1ct5 = Items1ChoiceType5.V933;
                    break;
                case "v930":
                    i1ct5 = Items1ChoiceType5.V930;
                    break;
                case "v931":
                    i1ct5 = Items1ChoiceType5.V931;
                    break;
                case "v936":
                    i1ct5 = Items1ChoiceType5.V936;
                    break;
                case "v937":
                    i1ct5 = Items1ChoiceType5.V937;
                    break;
                case "v934":
                    i1ct5 = Items1ChoiceType5.V934;
                    break;
                case "v935":
                    i1ct5 = Items1ChoiceType5.V935;
                    break;
                case "v961":
                    i1ct5 = Items1ChoiceType5.V961;
                    break;
                case "v960":
                    i1ct5 = Items1ChoiceType5.V960;
                    break;
                // "v908" appears just before "v901" to "v907" and "v900", while "v909" is much
                // later. Example: "v908" returns V908. Any name absent from the switch, for
                // example "v9080", keeps the V740 set before the switch.
                case "v908":
                    i1ct5 = Items1ChoiceType5.V908;
                    break;
                case "v901":
                    i1ct5 = Items1ChoiceType5.V901;
                    break;
                case "v900":
                    i1ct5 = Items1ChoiceType5.V900;
                    break;
                case "v903":
                    i1ct5 = Items1ChoiceType5.V903;
                    break;
                case "v902":
                    i1ct5 = Items1ChoiceType5.V902;
                    break;
                case "v905":
                    i1ct5 = Items1ChoiceType5.V905;
                    break;
                case "v904":
                    i1ct5 = Items1ChoiceType5.V904;
                    break;
                case "v907":
                    i1ct5 = Items1ChoiceType5.V907;
                    break;
                case "v906":
                    i1ct5 = Items1ChoiceType5.V906;
                    break;
                case "v819":
                    i1ct5 = Items1ChoiceType5.V819;
                    break;
                case "v818":
                    i1ct5 = Items1ChoiceType5.V818;
                    break;
                case "v938":
                    i1ct5 = Items1ChoiceType5.V938;
                    break;
                case "v939":
                    i1ct5 = Items1ChoiceType5.V939;
                    break;
                case "v330":
                    i1ct5 = Items1ChoiceType5.V330;
                    break;
                case "v331":
                    i1ct5 = Items1ChoiceType5.V331;
                    break;
                case "v332":
                    i1ct5 = Items1ChoiceType5.V332;
                    break;
                // Example: "v189" returns V189 and "v188" returns V188. These two are placed among
                // the "v33x" labels, apart from "v180" to "v187" further down. Because labels must
                // be unique, there is no risk that one placement shadows another.
                case "v189":
                    i1ct5 = Items1ChoiceType5.V189;
                    break;
                case "v188":
                    i1ct5 = Items1ChoiceType5.V188;
                    break;
                case "v335":
                    i1ct5 = Items1ChoiceType5.V335;
                    break;
                case "v336":
                    i1ct5 = Items1ChoiceType5.V336;
                    break;
                case "v337":
                    i1ct5 = Items1ChoiceType5.V337;
                    break;
                case "v338":
                    i1ct5 = Items1ChoiceType5.V338;
                    break;
                case "v339":
                    i1ct5 = Items1ChoiceType5.V339;
                    break;
                case "v855":
                    i1ct5 = Items1ChoiceType5.V855;
                    break;
                case "v181":
                    i1ct5 = Items1ChoiceType5.V181;
                    break;
                case "v180":
                    i1ct5 = Items1ChoiceType5.V180;
                    break;
                case "v183":
                    i1ct5 = Items1ChoiceType5.V183;
                    break;
                case "v182":
                    i1ct5 = Items1ChoiceType5.V182;
                    break;
                case "v185":
                    i1ct5 = Items1ChoiceType5.V185;
                    break;
                case "v184":
                    i1ct5 = Items1ChoiceType5.V184;
                    break;
                case "v187":
                    i1ct5 = Items1ChoiceType5.V187;
                    break;
                case "v186":
                    i1ct5 = Items1ChoiceType5.V186;
                    break;
                // Ascending run from "v910" to "v914", with "v915" to "v917" and "v918" or "v919"
                // later in the switch. Example: "V910" lowercases to "v910" and returns V910. The
                // method applies only ToLower, so an input with spaces, such as "v 910", returns
                // V740.
                case "v910":
                    i1ct5 = Items1ChoiceType5.V910;
                    break;
                case "v911":
                    i1ct5 = Items1ChoiceType5.V911;
                    break;
                case "v912":
                    i1ct5 = Items1ChoiceType5.V912;
                    break;
                case "v913":
                    i1ct5 = Items1ChoiceType5.V913;
                    break;
                case "v914":
                    i1ct5 = Items1ChoiceType5.V914;
                    break;
                case "v909":
                    i1ct5 = Items1ChoiceType5.V909;
                    break;
                case "v808":
                    i1ct5 = Items1ChoiceType5.V808;
                    break;
                case "v809":
                    i1ct5 = Items1ChoiceType5.V809;
                    break;
                case "v347":
                    i1ct5 = Items1ChoiceType5.V347;
                    break;
                case "v346":
                    i1ct5 = Items1ChoiceType5.V346;
                    break;
                case "v345":
                    i1ct5 = Items1ChoiceType5.V345;
                    break;
                case "v198":
                    i1ct5 = Items1ChoiceType5.V198;
                    break;
                case "v199":
                    i1ct5 = Items1ChoiceType5.V199;
                    break;
                case "v342":
                    i1ct5 = Items1ChoiceType5.V342;
                    break;
                case "v341":
                    i1ct5 = Items1ChoiceType5.V341;
                    break;
                case "v340":
                    i1ct5 = Items1ChoiceType5.V340;
                    break;
                // Example: "v804" returns V804, "v805" returns V805 and "v806" returns V806.
                // "v800" to "v803" and "v807" to "v809" are listed in other places. An edit to one
                // of these numbers must find its label by text, since the numbers are not kept
                // together.
                case "v804":
                    i1ct5 = Items1ChoiceType5.V804;
                    break;
                case "v805":
                    i1ct5 = Items1ChoiceType5.V805;
                    break;
                case "v806":
                    i1ct5 = Items1ChoiceType5.V806;
                    break;
                case "v190":
                    i1ct5 = Items1ChoiceType5.V190;
                    break;
                case "v191":
                    i1ct5 = Items1ChoiceType5.V191;
                    break;
                case "v192":
                    i1ct5 = Items1ChoiceType5.V192;
                    break;
                case "v193":
                    i1ct5 = Items1ChoiceType5.V193;
                    break;
                case "v194":
                    i1ct5 = Items1ChoiceType5.V194;
                    break;
                case "v195":
                    i1ct5 = Items1ChoiceType5.V195;
                    break;
                case "v196":
                    i1ct5 = Items1ChoiceType5.V196;
                    break;
                case "v197":
                    i1ct5 = Items1ChoiceType5.V197;
                    break;
                // Descending run from "v969" to "v962", while "v960" and "v961" appear earlier.
                // Example: "v969" returns V969. An input outside the labelled set, such as "v96",
                // has fewer digits than every label here and falls back to V740.
                case "v969":
                    i1ct5 = Items1ChoiceType5.V969;
                    break;
                case "v968":
                    i1ct5 = Items1ChoiceType5.V968;
                    break;
                case "v967":
                    i1ct5 = Items1ChoiceType5.V967;
                    break;
                case "v966":
                    i1ct5 = Items1ChoiceType5.V966;
                    break;
                case "v965":
                    i1ct5 = Items1ChoiceType5.V965;
                    break;
                case "v964":
                    i1ct5 = Items1ChoiceType5.V964;
                    break;
                case "v963":
                    i1ct5 = Items1ChoiceType5.V963;
                    break;
                case "v962":
                    i1ct5 = Items1ChoiceType5.V962;
                    break;
                case "v918":
                    i1ct5 = Items1ChoiceType5.V918;
                    break;
                case "v919":
                    i1ct5 = Items1ChoiceType5.V919;
                    break;
                case "v356":
                    i1ct5 = Items1ChoiceType5.V356;
                    break;
                case "v357":
                    i1ct5 = Items1ChoiceType5.V357;
                    break;
                case "v354":
                    i1ct5 = Items1ChoiceType5.V354;
                    break;
                case "v355":
                    i1ct5 = Items1ChoiceType5.V355;
                    break;
                case "v352":
                    i1ct5 = Items1ChoiceType5.V352;
                    break;
                case "v353":
                    i1ct5 = Items1ChoiceType5.V353;
                    break;
                case "v350":
                    i1ct5 = Items1ChoiceType5.V350;
                    break;
                case "v351":
                    i1ct5 = Items1ChoiceType5.V351;
                    break;
                // Example: "v915" returns V915 and "v917" returns V917. These follow the "v35x"
                // cases and are separate from "v910" to "v914". "V916" lowercases to "v916" and
                // returns V916. As everywhere else, exact equality with one label decides the
                // result.
                case "v915":
                    i1ct5 = Items1ChoiceType5.V915;
                    break;
                case "v916":
                    i1ct5 = Items1ChoiceType5.V916;
                    break;
                case "v917":
                    i1ct5 = Items1ChoiceType5.V917;
                    break;
                case "v358":
                    i1ct5 = Items1ChoiceType5.V358;
                    break;
                case "v359":
                    i1ct5 = Items1ChoiceType5.V359;
                    break;
                case "v365":
                    i1ct5 = Items1ChoiceType5.V365;
                    break;
                case "v364":
                    i1ct5 = Items1ChoiceType5.V364;
                    break;
                case "v367":
                    i1ct5 = Items1ChoiceType5.V367;
                    break;
                case "v176":
                    i1ct5 = Items1ChoiceType5.V176;
                    break;
                case "v177":
                    i1ct5 = Items1ChoiceType5.V177;
                    break;
                case "v174":
                    i1ct5 = Items1ChoiceType5.V174;
                    break;
                case "v175":
                    i1ct5 = Items1ChoiceType5.V175;
                    break;
                case "v172":
                    i1ct5 = Items1ChoiceType5.V172;
                    break;
                case "v173":
                    i1ct5 = Items1ChoiceType5.V173;
                    break;
                case "v170":
                    i1ct5 = Items1ChoiceType5.V170;
                    break;
                case "v171":
                    i1ct5 = Items1ChoiceType5.V171;
                    break;
                // Example: "v369" returns V369 and "v368" returns V368. These two sit inside the
                // "v17x" run, separate from "v360" to "v367". The mixing of ranges affects only
                // how the text reads. At run time a name is either equal to one of these labels or
                // it is not.
                case "v369":
                    i1ct5 = Items1ChoiceType5.V369;
                    break;
                case "v368":
                    i1ct5 = Items1ChoiceType5.V368;
                    break;
                case "v178":
                    i1ct5 = Items1ChoiceType5.V178;
                    break;
                case "v179":
                    i1ct5 = Items1ChoiceType5.V179;
                    break;
                case "v708":
                    i1ct5 = Items1ChoiceType5.V708;
                    break;
                case "v145":
                    i1ct5 = Items1ChoiceType5.V145;
                    break;
                case "v144":
                    i1ct5 = Items1ChoiceType5.V144;
                    break;
                case "v147":
                    i1ct5 = Items1ChoiceType5.V147;
                    break;
                case "v146":
                    i1ct5 = Items1ChoiceType5.V146;
                    break;
                case "v141":
                    i1ct5 = Items1ChoiceType5.V141;
                    break;
                case "v140":
                    i1ct5 = Items1ChoiceType5.V140;
                    break;
                case "v143":
                    i1ct5 = Items1ChoiceType5.V143;
                    break;
                case "v142":
                    i1ct5 = Items1ChoiceType5.V142;
                    break;
                // "v951" is placed inside the "v14x" block, before "v149" and "v148". Example:
                // "v951" returns V951. Its numeric neighbours "v950" and "v952" are listed in
                // other places. Each returns its own member, with no range logic linking the
                // three.
                case "v951":
                    i1ct5 = Items1ChoiceType5.V951;
                    break;
                case "v149":
                    i1ct5 = Items1ChoiceType5.V149;
                    break;
                case "v148":
                    i1ct5 = Items1ChoiceType5.V148;
                    break;
                case "v924":
                    i1ct5 = Items1ChoiceType5.V924;
                    break;
                case "v303":
                    i1ct5 = Items1ChoiceType5.V303;
                    break;
                case "v302":
                    i1ct5 = Items1ChoiceType5.V302;
                    break;
                case "v301":
                    i1ct5 = Items1ChoiceType5.V301;
                    break;
                case "v154":
                    i1ct5 = Items1ChoiceType5.V154;
                    break;
                case "v155":
                    i1ct5 = Items1ChoiceType5.V155;
                    break;
                case "v156":
                    i1ct5 = Items1ChoiceType5.V156;
                    break;
                case "v157":
                    i1ct5 = Items1ChoiceType5.V157;
                    break;
                case "v150":
                    i1ct5 = Items1ChoiceType5.V150;
                    break;
                case "v151":
                    i1ct5 = Items1ChoiceType5.V151;
                    break;
                case "v152":
                    i1ct5 = Items1ChoiceType5.V152;
                    break;
                case "v153":
                    i1ct5 = Items1ChoiceType5.V153;
                    break;
                // Example: "v308" returns V308. It appears between "v153" and "v158", away from
                // the rest of "v30x". A name that only differs in digit order, such as "v380",
                // reaches a different case and returns V380, so the digits are compared as text,
                // position by position.
                case "v308":
                    i1ct5 = Items1ChoiceType5.V308;
                    break;
                case "v158":
                    i1ct5 = Items1ChoiceType5.V158;
                    break;
                case "v159":
                    i1ct5 = Items1ChoiceType5.V159;
                    break;
                case "v923":
                    i1ct5 = Items1ChoiceType5.V923;
                    break;
                case "v922":
                    i1ct5 = Items1ChoiceType5.V922;
                    break;
                case "v921":
                    i1ct5 = Items1ChoiceType5.V921;
                    break;
                case "v920":
                    i1ct5 = Items1ChoiceType5.V920;
                    break;
                case "v927":
                    i1ct5 = Items1ChoiceType5.V927;
                    break;
                case "v926":
                    i1ct5 = Items1ChoiceType5.V926;
                    break;
                case "v925":
                    i1ct5 = Items1ChoiceType5.V925;
                    break;
                case "v312":
                    i1ct5 = Items1ChoiceType5.V312;
                    break;
                case "v313":
                    i1ct5 = Items1ChoiceType5.V313;
                    break;
                case "v310":
                    i1ct5 = Items1ChoiceType5.V310;
                    break;
                case "v311":
                    i1ct5 = Items1ChoiceType5.V311;
                    break;
                case "v316":
                    i1ct5 = Items1ChoiceType5.V316;
                    break;
                case "v317":
                    i1ct5 = Items1ChoiceType5.V317;
                    break;
                case "v314":
                    i1ct5 = Items1ChoiceType5.V314;
                    break;
                case "v315":
                    i1ct5 = Items1ChoiceType5.V315;
                    break;
                // Example: "v833" returns V833, while "v830", "v837" and "v836" follow a few cases
                // later. Other "v83x" labels are spread around the switch. Uppercase input such as
                // "V833" is lowercased first, so it reaches this same case.
                case "v833":
                    i1ct5 = Items1ChoiceType5.V833;
                    break;
                case "v318":
                    i1ct5 = Items1ChoiceType5.V318;
                    break;
                case "v319":
                    i1ct5 = Items1ChoiceType5.V319;
                    break;
                case "v830":
                    i1ct5 = Items1ChoiceType5.V830;
                    break;
                case "v837":
                    i1ct5 = Items1ChoiceType5.V837;
                    break;
                case "v836":
                    i1ct5 = Items1ChoiceType5.V836;
                    break;
                // "v078" is listed here, among the late cases, rather than with "v070" to "v077"
                // and "v079". Example: "v078" returns V078. Without the leading zero, "v78"
                // matches no label and returns V740. The order of the cases plays no part in that
                // outcome.
                case "v078":
                    i1ct5 = Items1ChoiceType5.V078;
                    break;
                case "v953":
                    i1ct5 = Items1ChoiceType5.V953;
                    break;
                case "v929":
                    i1ct5 = Items1ChoiceType5.V929;
                    break;
                case "v928":
                    i1ct5 = Items1ChoiceType5.V928;
                    break;
                case "v321":
                    i1ct5 = Items1ChoiceType5.V321;
                    break;
                case "v320":
                    i1ct5 = Items1ChoiceType5.V320;
                    break;
                case "v323":
                    i1ct5 = Items1ChoiceType5.V323;
                    break;
                case "v322":
                    i1ct5 = Items1ChoiceType5.V322;
                    break;
                case "v325":
                    i1ct5 = Items1ChoiceType5.V325;
                    break;
                case "v324":
                    i1ct5 = Items1ChoiceType5.V324;
                    break;
                case "v327":
                    i1ct5 = Items1ChoiceType5.V327;
                    break;
                case "v326":
                    i1ct5 = Items1ChoiceType5.V326;
                    break;
                // Example: "v329" returns V329 and "v328" returns V328. These two close the paired
                // run from "v321" and "v320" upward. That run gives every number from 320 to 329 a
                // case. A name outside these ten exact strings passes this run without matching.
                case "v329":
                    i1ct5 = Items1ChoiceType5.V329;
                    break;
                case "v328":
                    i1ct5 = Items1ChoiceType5.V328;
                    break;
                case "v822":
                    i1ct5 = Items1ChoiceType5.V822;
                    break;
                case "v823":
                    i1ct5 = Items1ChoiceType5.V823;
                    break;
                case "v820":
                    i1ct5 = Items1ChoiceType5.V820;
                    break;
                case "v821":
                    i1ct5 = Items1ChoiceType5.V821;
                    break;
                case "v826":
                    i1ct5 = Items1ChoiceType5.V826;
                    break;
                case "v827":
                    i1ct5 = Items1ChoiceType5.V827;
                    break;
                case "v975":
                    i1ct5 = Items1ChoiceType5.V975;
                    break;
                case "v972":
                    i1ct5 = Items1ChoiceType5.V972;
                    break;
                // Descending run from "v699" to "v690", followed by paired cases for "v688" up to
                // "v681". Example: "V699" lowercases to "v699" and returns V699. The number of
                // digits must also match, so "v6990" does not reach this case and returns V740.
                case "v699":
                    i1ct5 = Items1ChoiceType5.V699;
                    break;
                case "v698":
                    i1ct5 = Items1ChoiceType5.V698;
                    break;
                case "v697":
                    i1ct5 = Items1ChoiceType5.V697;
                    break;
                case "v696":
                    i1ct5 = Items1ChoiceType5.V696;
                    break;
                case "v695":
                    i1ct5 = Items1ChoiceType5.V695;
                    break;
                case "v694":
                    i1ct5 = Items1ChoiceType5.V694;
                    break;
                case "v693":
                    i1ct5 = Items1ChoiceType5.V693;
                    break;
                case "v692":
                    i1ct5 = Items1ChoiceType5.V692;
                    break;
                case "v691":
                    i1ct5 = Items1ChoiceType5.V691;
                    break;
                case "v690":
                    i1ct5 = Items1ChoiceType5.V690;
                    break;
                case "v688":
                    i1ct5 = Items1ChoiceType5.V688;
                    break;
                case "v689":
                    i1ct5 = Items1ChoiceType5.V689;
                    break;
                case "v686":
                    i1ct5 = Items1ChoiceType5.V686;
                    break;
                case "v687":
                    i1ct5 = Items1ChoiceType5.V687;
                    break;
                case "v684":
                    i1ct5 = Items1ChoiceType5.V684;
                    break;
                case "v685":
                    i1ct5 = Items1ChoiceType5.V685;
                    break;
                case "v682":
                    i1ct5 = Items1ChoiceType5.V682;
                    break;
                case "v683":
                    i1ct5 = Items1ChoiceType5.V683;
                    break;
                case "v680":
                    i1ct5 = Items1ChoiceType5.V680;
                    break;
                case "v681":
                    i1ct5 = Items1ChoiceType5.V681;
                    break;
                // Example: "v978" returns V978, "v979" returns V979, and "v974" returns V974.
                // "v970", "v971", "v972", "v973" and "v975" are listed in other places. Each of
                // these cases is tested only against its own label, not against the others in its
                // range.
                case "v978":
                    i1ct5 = Items1ChoiceType5.V978;
                    break;
                case "v979":
                    i1ct5 = Items1ChoiceType5.V979;
                    break;
                case "v976":
                    i1ct5 = Items1ChoiceType5.V976;
                    break;
                case "v977":
                    i1ct5 = Items1ChoiceType5.V977;
                    break;
                case "v974":
                    i1ct5 = Items1ChoiceType5.V974;
                    break;
                // Example: "v940" returns V940. It is listed near the end, while most other "v94x"
                // labels appear much earlier. Its late position costs nothing at run time in terms
                // of which case is chosen. The only effect is that someone searching by number has
                // to look through the whole switch.
                case "v940":
                    i1ct5 = Items1ChoiceType5.V940;
                    break;
                case "v952":
                    i1ct5 = Items1ChoiceType5.V952;
                    break;
                // Last case: "v942" returns V942. No default section follows, so an input that
                // matched no label, such as "" or "v740x", leaves the switch here with the V740
                // initializer still in place. The same holds for any padded name, such as "v942 ".
                case "v942":
                    i1ct5 = Items1ChoiceType5.V942;
                    break;
            }

            // Returns either the member chosen by the one case that matched or the V740 set before
            // the switch. Example: "V245" returns V245 and "v245x" returns V740. Since "v740" also
            // returns V740, a caller that needs to tell an unknown name from "v740" must check the
            // input itself before relying on this result.
            return i1ct5;
        }

    }
}
