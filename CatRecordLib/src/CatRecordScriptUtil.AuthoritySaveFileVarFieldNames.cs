/*
 * Turns a text name into an Items1ChoiceType4 value through one internal static method of the
 * partial class CatRecordScriptUtil. The method lowers the name, compares it against a long switch
 * of fixed lowercase labels and returns the enum member spelled the same way. Each label is v
 * followed by three digits, apart from the single label v1400. Any name that matches no label
 * yields v053, so an unknown name never causes an exception. The method reads and writes no shared
 * state and needs no setup, so it can be called at any time and from any thread without affecting
 * other calls.
 */
using System;
using System.Windows.Forms;
using UtilityLib;
using ConnexionUISchema;

namespace CatRecordLib
{
	public partial class CatRecordScriptUtil
	{
		/// <summary>
		/// Maps a script command name to the Items1ChoiceType4 member with the same name, ignoring
		/// letter case. Examples: "V226" and "v226" both give v226, while "x1" gives the default
		/// v053. A member with no case label here can never be produced from a name.
		/// </summary>
		internal static Items1ChoiceType4 NameToItems1ChoiceType4(string sName)
		{
			// Every name that matches no case label returns this value, and "v053" itself also
			// maps to it. A caller cannot tell an unknown name from a real "v053" by the result
			// alone.
			Items1ChoiceType4 dMouseEvent = Items1ChoiceType4.v053;
			// ToLower uses the current culture, so under some cultures a capital letter can lower
			// to a different character and the name then misses every case label below. A null
			// sName throws a NullReferenceException here, before any matching.
			sName = sName.ToLower();
			// Matching is exact on the lowered text. Surrounding spaces are not trimmed, and
			// leading zeros count, so " v053" and "v53" both fall through to the default. The
			// order of the cases has no effect, because C# rejects duplicate string labels at
			// compile time.
			switch (sName)
			{
				// All labels are lowercase so they line up with the lowered input. A label with
				// any capital letter could never match.
				case "v053":
					// Assigning v053 writes the value dMouseEvent already holds. So "V053" takes
					// this branch and "x1" takes none, yet both return the same member. The caller
					// cannot see which path ran; only the input text tells the two apart.
					dMouseEvent = Items1ChoiceType4.v053;
					// C# does not let control fall from one non-empty case section into the next,
					// so every section must end in a jump such as break. Without this break the
					// file would not compile. Here break jumps past the closing brace of the
					// switch straight to the return.
					break;
				// Trace for "V052": ToLower gives "v052", which equals this label, so dMouseEvent
				// becomes v052 and break exits. The longer text "v0520" equals no label, so it
				// keeps the default and returns v053.
				case "v052":
					dMouseEvent = Items1ChoiceType4.v052;
					break;
				case "v051":
					dMouseEvent = Items1ChoiceType4.v051;
					break;
				// Only letter case is normalized before matching. A name read from a text line
				// with its line ending still attached, such as "v226" followed by a newline,
				// differs from this label by that extra character and yields v053.
				case "v226":
					dMouseEvent = Items1ChoiceType4.v226;
					break;
				case "v227":
					dMouseEvent = Items1ChoiceType4.v227;
					break;
				// Every label begins with the letter v. A name with another leading letter, such
				// as "w224" or "n224", matches nothing and returns v053, the same result as a name
				// with unknown digits.
				case "v224":
					dMouseEvent = Items1ChoiceType4.v224;
					break;
				case "v225":
					dMouseEvent = Items1ChoiceType4.v225;
					break;
				// Punctuation inside the name is compared like any other character. "v-222", "v
				// 222" and "v222.0" each differ from this label and return v053; only the exact
				// four characters v, 2, 2, 2 reach this section.
				case "v222":
					dMouseEvent = Items1ChoiceType4.v222;
					break;
				case "v223":
					dMouseEvent = Items1ChoiceType4.v223;
					break;
				case "v220":
					dMouseEvent = Items1ChoiceType4.v220;
					break;
				case "v221":
					dMouseEvent = Items1ChoiceType4.v221;
					break;
				// "v058" sits here among the v22x labels rather than next to v057, which appears
				// much later. Labels are scattered without numeric order, so search for the exact
				// label text before adding a section to see whether the name is already handled.
				case "v058":
					dMouseEvent = Items1ChoiceType4.v058;
					break;
				case "v228":
					dMouseEvent = Items1ChoiceType4.v228;
					break;
				case "v229":
					dMouseEvent = Items1ChoiceType4.v229;
					break;
				// The member half of each section is checked at build time: if Items1ChoiceType4
				// has no member v237, this file fails to compile. The label half is plain text
				// that nothing compares with the member, so a section pairing label "v237" with
				// member v236 would build and map the name wrongly.
				case "v237":
					dMouseEvent = Items1ChoiceType4.v237;
					break;
				case "v236":
					dMouseEvent = Items1ChoiceType4.v236;
					break;
				case "v235":
					dMouseEvent = Items1ChoiceType4.v235;
					break;
				case "v234":
					dMouseEvent = Items1ChoiceType4.v234;
					break;
				case "v233":
					dMouseEvent = Items1ChoiceType4.v233;
					break;
				case "v232":
					dMouseEvent = Items1ChoiceType4.v232;
					break;
				case "v231":
					dMouseEvent = Items1ChoiceType4.v231;
					break;
				case "v230":
					dMouseEvent = Items1ChoiceType4.v230;
					break;
				// ToLower does not convert digits from other scripts or full-width digits into
				// ASCII digits. A name that reads as 537 but uses such digits is a different
				// string from this label and returns v053.
				case "v537":
					dMouseEvent = Items1ChoiceType4.v537;
					break;
				case "v539":
					dMouseEvent = Items1ChoiceType4.v539;
					break;
				case "v239":
					dMouseEvent = Items1ChoiceType4.v239;
					break;
				// Reassigning sName to its lowered form changes only the method's own parameter.
				// Strings are immutable and sName is not passed by ref, so the caller's variable
				// still holds its original text, with its original casing, after the call.
				case "v798":
					dMouseEvent = Items1ChoiceType4.v798;
					break;
				case "v799":
					dMouseEvent = Items1ChoiceType4.v799;
					break;
				case "v790":
					dMouseEvent = Items1ChoiceType4.v790;
					break;
				case "v791":
					dMouseEvent = Items1ChoiceType4.v791;
					break;
				case "v792":
					dMouseEvent = Items1ChoiceType4.v792;
					break;
				case "v793":
					dMouseEvent = Items1ChoiceType4.v793;
					break;
				case "v794":
					dMouseEvent = Items1ChoiceType4.v794;
					break;
				case "v795":
					dMouseEvent = Items1ChoiceType4.v795;
					break;
				case "v796":
					dMouseEvent = Items1ChoiceType4.v796;
					break;
				case "v797":
					dMouseEvent = Items1ChoiceType4.v797;
					break;
				// Empty input behaves like any unknown name. "" lowered is still "", which equals
				// no label, so the method returns v053 without throwing.
				case "v716":
					dMouseEvent = Items1ChoiceType4.v716;
					break;
				case "v717":
					dMouseEvent = Items1ChoiceType4.v717;
					break;
				case "v718":
					dMouseEvent = Items1ChoiceType4.v718;
					break;
				// Not every three-digit name has a section. For example, "v001" and "v003" match
				// no label and return v053, while the nearby "v002" and "v004" each reach their
				// own member.
				case "v004":
					dMouseEvent = Items1ChoiceType4.v004;
					break;
				// A C# switch on a string compares by ordinal string equality, character by
				// character. The current culture therefore matters only in the lowering step;
				// after that, "v002" matches only this exact four-character text.
				case "v002":
					dMouseEvent = Items1ChoiceType4.v002;
					break;
				case "v417":
					dMouseEvent = Items1ChoiceType4.v417;
					break;
				case "v416":
					dMouseEvent = Items1ChoiceType4.v416;
					break;
				case "v414":
					dMouseEvent = Items1ChoiceType4.v414;
					break;
				case "v733":
					dMouseEvent = Items1ChoiceType4.v733;
					break;
				case "v730":
					dMouseEvent = Items1ChoiceType4.v730;
					break;
				case "v731":
					dMouseEvent = Items1ChoiceType4.v731;
					break;
				case "v736":
					dMouseEvent = Items1ChoiceType4.v736;
					break;
				case "v737":
					dMouseEvent = Items1ChoiceType4.v737;
					break;
				case "v734":
					dMouseEvent = Items1ChoiceType4.v734;
					break;
				case "v735":
					dMouseEvent = Items1ChoiceType4.v735;
					break;
				case "v738":
					dMouseEvent = Items1ChoiceType4.v738;
					break;
				case "v739":
					dMouseEvent = Items1ChoiceType4.v739;
					break;
				// Each section only sets the local result and exits, and nothing outside the
				// method is read or changed. The same input text under the same culture therefore
				// always returns the same member, however often or in whatever order the method is
				// called.
				case "v017":
					dMouseEvent = Items1ChoiceType4.v017;
					break;
				case "v016":
					dMouseEvent = Items1ChoiceType4.v016;
					break;
				case "v015":
					dMouseEvent = Items1ChoiceType4.v015;
					break;
				case "v014":
					dMouseEvent = Items1ChoiceType4.v014;
					break;
				case "v013":
					dMouseEvent = Items1ChoiceType4.v013;
					break;
				case "v012":
					dMouseEvent = Items1ChoiceType4.v012;
					break;
				case "v011":
					dMouseEvent = Items1ChoiceType4.v011;
					break;
				case "v010":
					dMouseEvent = Items1ChoiceType4.v010;
					break;
				case "v019":
					dMouseEvent = Items1ChoiceType4.v019;
					break;
				case "v018":
					dMouseEvent = Items1ChoiceType4.v018;
					break;
				case "v655":
					dMouseEvent = Items1ChoiceType4.v655;
					break;
				case "v654":
					dMouseEvent = Items1ChoiceType4.v654;
					break;
				case "v657":
					dMouseEvent = Items1ChoiceType4.v657;
					break;
				case "v656":
					dMouseEvent = Items1ChoiceType4.v656;
					break;
				case "v651":
					dMouseEvent = Items1ChoiceType4.v651;
					break;
				case "v652":
					dMouseEvent = Items1ChoiceType4.v652;
					break;
				// The digits are compared in order, not as a set. "V060" lowers to "v060" and maps
				// here, "v600" maps to the separate member v600, and "v006", which has no label,
				// returns v053.
				case "v060":
					dMouseEvent = Items1ChoiceType4.v060;
					break;
				case "v061":
					dMouseEvent = Items1ChoiceType4.v061;
					break;
				case "v659":
					dMouseEvent = Items1ChoiceType4.v659;
					break;
				case "v658":
					dMouseEvent = Items1ChoiceType4.v658;
					break;
				case "v064":
					dMouseEvent = Items1ChoiceType4.v064;
					break;
				case "v065":
					dMouseEvent = Items1ChoiceType4.v065;
					break;
				case "v066":
					dMouseEvent = Items1ChoiceType4.v066;
					break;
				case "v067":
					dMouseEvent = Items1ChoiceType4.v067;
					break;
				case "v068":
					dMouseEvent = Items1ChoiceType4.v068;
					break;
				case "v069":
					dMouseEvent = Items1ChoiceType4.v069;
					break;
				// Invisible characters count as well. A name holding a zero-width character or a
				// byte-order mark, even if it displays as "v666", is longer than four characters,
				// differs from this label and returns v053.
				case "v666":
					dMouseEvent = Items1ChoiceType4.v666;
					break;
				case "v665":
					dMouseEvent = Items1ChoiceType4.v665;
					break;
				case "v661":
					dMouseEvent = Items1ChoiceType4.v661;
					break;
				case "v071":
					dMouseEvent = Items1ChoiceType4.v071;
					break;
				case "v070":
					dMouseEvent = Items1ChoiceType4.v070;
					break;
				case "v073":
					dMouseEvent = Items1ChoiceType4.v073;
					break;
				case "v072":
					dMouseEvent = Items1ChoiceType4.v072;
					break;
				case "v075":
					dMouseEvent = Items1ChoiceType4.v075;
					break;
				case "v074":
					dMouseEvent = Items1ChoiceType4.v074;
					break;
				case "v077":
					dMouseEvent = Items1ChoiceType4.v077;
					break;
				case "v076":
					dMouseEvent = Items1ChoiceType4.v076;
					break;
				case "v079":
					dMouseEvent = Items1ChoiceType4.v079;
					break;
				case "v078":
					dMouseEvent = Items1ChoiceType4.v078;
					break;
				// A new section needs three parts: the lowercase label, the assignment of the
				// same-named member, and break. Leaving out break stops compilation, and a
				// lowercase label that already exists elsewhere in the switch is rejected by the
				// compiler.
				case "v701":
					dMouseEvent = Items1ChoiceType4.v701;
					break;
				case "v700":
					dMouseEvent = Items1ChoiceType4.v700;
					break;
				case "v582":
					dMouseEvent = Items1ChoiceType4.v582;
					break;
				case "v581":
					dMouseEvent = Items1ChoiceType4.v581;
					break;
				case "v705":
					dMouseEvent = Items1ChoiceType4.v705;
					break;
				case "v704":
					dMouseEvent = Items1ChoiceType4.v704;
					break;
				case "v707":
					dMouseEvent = Items1ChoiceType4.v707;
					break;
				case "v706":
					dMouseEvent = Items1ChoiceType4.v706;
					break;
				case "v709":
					dMouseEvent = Items1ChoiceType4.v709;
					break;
				case "v708":
					dMouseEvent = Items1ChoiceType4.v708;
					break;
				case "v670":
					dMouseEvent = Items1ChoiceType4.v670;
					break;
				case "v679":
					dMouseEvent = Items1ChoiceType4.v679;
					break;
				case "v678":
					dMouseEvent = Items1ChoiceType4.v678;
					break;
				case "v776":
					dMouseEvent = Items1ChoiceType4.v776;
					break;
				case "v777":
					dMouseEvent = Items1ChoiceType4.v777;
					break;
				case "v774":
					dMouseEvent = Items1ChoiceType4.v774;
					break;
				case "v775":
					dMouseEvent = Items1ChoiceType4.v775;
					break;
				case "v772":
					dMouseEvent = Items1ChoiceType4.v772;
					break;
				case "v773":
					dMouseEvent = Items1ChoiceType4.v773;
					break;
				case "v770":
					dMouseEvent = Items1ChoiceType4.v770;
					break;
				case "v771":
					dMouseEvent = Items1ChoiceType4.v771;
					break;
				case "v778":
					dMouseEvent = Items1ChoiceType4.v778;
					break;
				case "v779":
					dMouseEvent = Items1ChoiceType4.v779;
					break;
				// "V137" and "v137" always give the same member. This method therefore cannot be
				// used to keep names apart that differ only in the case of their v.
				case "v137":
					dMouseEvent = Items1ChoiceType4.v137;
					break;
				case "v132":
					dMouseEvent = Items1ChoiceType4.v132;
					break;
				case "v723":
					dMouseEvent = Items1ChoiceType4.v723;
					break;
				case "v722":
					dMouseEvent = Items1ChoiceType4.v722;
					break;
				case "v721":
					dMouseEvent = Items1ChoiceType4.v721;
					break;
				case "v720":
					dMouseEvent = Items1ChoiceType4.v720;
					break;
				case "v727":
					dMouseEvent = Items1ChoiceType4.v727;
					break;
				case "v726":
					dMouseEvent = Items1ChoiceType4.v726;
					break;
				case "v725":
					dMouseEvent = Items1ChoiceType4.v725;
					break;
				case "v724":
					dMouseEvent = Items1ChoiceType4.v724;
					break;
				case "v729":
					dMouseEvent = Items1ChoiceType4.v729;
					break;
				case "v728":
					dMouseEvent = Items1ChoiceType4.v728;
					break;
				// A name must start with v to match. "024v" holds the same characters as this
				// label in a different order, so it matches no label and returns v053.
				case "v024":
					dMouseEvent = Items1ChoiceType4.v024;
					break;
				case "v025":
					dMouseEvent = Items1ChoiceType4.v025;
					break;
				case "v026":
					dMouseEvent = Items1ChoiceType4.v026;
					break;
				case "v027":
					dMouseEvent = Items1ChoiceType4.v027;
					break;
				case "v020":
					dMouseEvent = Items1ChoiceType4.v020;
					break;
				case "v021":
					dMouseEvent = Items1ChoiceType4.v021;
					break;
				case "v022":
					dMouseEvent = Items1ChoiceType4.v022;
					break;
				case "v023":
					dMouseEvent = Items1ChoiceType4.v023;
					break;
				case "v028":
					dMouseEvent = Items1ChoiceType4.v028;
					break;
				case "v029":
					dMouseEvent = Items1ChoiceType4.v029;
					break;
				// After lowering, every label is four characters long except "v1400", which has
				// five. A name of any other length can never match and always returns v053. "v59"
				// is too short, and "v5980" has five characters but is not v1400.
				case "v598":
					dMouseEvent = Items1ChoiceType4.v598;
					break;
				case "v710":
					dMouseEvent = Items1ChoiceType4.v710;
					break;
				case "v711":
					dMouseEvent = Items1ChoiceType4.v711;
					break;
				case "v712":
					dMouseEvent = Items1ChoiceType4.v712;
					break;
				case "v713":
					dMouseEvent = Items1ChoiceType4.v713;
					break;
				case "v714":
					dMouseEvent = Items1ChoiceType4.v714;
					break;
				case "v593":
					dMouseEvent = Items1ChoiceType4.v593;
					break;
				case "v590":
					dMouseEvent = Items1ChoiceType4.v590;
					break;
				case "v591":
					dMouseEvent = Items1ChoiceType4.v591;
					break;
				case "v596":
					dMouseEvent = Items1ChoiceType4.v596;
					break;
				case "v719":
					dMouseEvent = Items1ChoiceType4.v719;
					break;
				// Lowering follows the culture of the calling thread, so two threads with
				// different cultures may lower the same name by different rules. For the ASCII
				// letter V and the digits that make up these labels, the lowered text comes out
				// the same.
				case "v035":
					dMouseEvent = Items1ChoiceType4.v035;
					break;
				case "v034":
					dMouseEvent = Items1ChoiceType4.v034;
					break;
				case "v037":
					dMouseEvent = Items1ChoiceType4.v037;
					break;
				case "v036":
					dMouseEvent = Items1ChoiceType4.v036;
					break;
				case "v031":
					dMouseEvent = Items1ChoiceType4.v031;
					break;
				case "v030":
					dMouseEvent = Items1ChoiceType4.v030;
					break;
				case "v033":
					dMouseEvent = Items1ChoiceType4.v033;
					break;
				case "v032":
					dMouseEvent = Items1ChoiceType4.v032;
					break;
				case "v039":
					dMouseEvent = Items1ChoiceType4.v039;
					break;
				case "v038":
					dMouseEvent = Items1ChoiceType4.v038;
					break;
				case "v745":
					dMouseEvent = Items1ChoiceType4.v745;
					break;
				case "v744":
					dMouseEvent = Items1ChoiceType4.v744;
					break;
				case "v747":
					dMouseEvent = Items1ChoiceType4.v747;
					break;
				case "v746":
					dMouseEvent = Items1ChoiceType4.v746;
					break;
				case "v741":
					dMouseEvent = Items1ChoiceType4.v741;
					break;
				case "v740":
					dMouseEvent = Items1ChoiceType4.v740;
					break;
				case "v743":
					dMouseEvent = Items1ChoiceType4.v743;
					break;
				case "v742":
					dMouseEvent = Items1ChoiceType4.v742;
					break;
				case "v585":
					dMouseEvent = Items1ChoiceType4.v585;
					break;
				case "v584":
					dMouseEvent = Items1ChoiceType4.v584;
					break;
				case "v749":
					dMouseEvent = Items1ChoiceType4.v749;
					break;
				case "v748":
					dMouseEvent = Items1ChoiceType4.v748;
					break;
				// The v50x labels run 503, 502, 501, 500, 507, 506, 505, 504, 509, 508 in these
				// lines. So "V500" lowers to "v500" and lands a few sections below, while "v5000"
				// fails on length and returns v053.
				case "v503":
					dMouseEvent = Items1ChoiceType4.v503;
					break;
				case "v502":
					dMouseEvent = Items1ChoiceType4.v502;
					break;
				case "v501":
					dMouseEvent = Items1ChoiceType4.v501;
					break;
				case "v500":
					dMouseEvent = Items1ChoiceType4.v500;
					break;
				case "v507":
					dMouseEvent = Items1ChoiceType4.v507;
					break;
				case "v506":
					dMouseEvent = Items1ChoiceType4.v506;
					break;
				case "v505":
					dMouseEvent = Items1ChoiceType4.v505;
					break;
				case "v504":
					dMouseEvent = Items1ChoiceType4.v504;
					break;
				case "v509":
					dMouseEvent = Items1ChoiceType4.v509;
					break;
				case "v508":
					dMouseEvent = Items1ChoiceType4.v508;
					break;
				// A name copied together with its quotation marks, such as "\"v845\"", includes
				// those marks in the compared text. It therefore equals no label and returns v053.
				case "v845":
					dMouseEvent = Items1ChoiceType4.v845;
					break;
				case "v530":
					dMouseEvent = Items1ChoiceType4.v530;
					break;
				case "v531":
					dMouseEvent = Items1ChoiceType4.v531;
					break;
				case "v532":
					dMouseEvent = Items1ChoiceType4.v532;
					break;
				case "v767":
					dMouseEvent = Items1ChoiceType4.v767;
					break;
				case "v766":
					dMouseEvent = Items1ChoiceType4.v766;
					break;
				case "v765":
					dMouseEvent = Items1ChoiceType4.v765;
					break;
				case "v764":
					dMouseEvent = Items1ChoiceType4.v764;
					break;
				case "v763":
					dMouseEvent = Items1ChoiceType4.v763;
					break;
				case "v538":
					dMouseEvent = Items1ChoiceType4.v538;
					break;
				case "v460":
					dMouseEvent = Items1ChoiceType4.v460;
					break;
				case "v760":
					dMouseEvent = Items1ChoiceType4.v760;
					break;
				case "v769":
					dMouseEvent = Items1ChoiceType4.v769;
					break;
				case "v768":
					dMouseEvent = Items1ChoiceType4.v768;
					break;
				case "v754":
					dMouseEvent = Items1ChoiceType4.v754;
					break;
				case "v755":
					dMouseEvent = Items1ChoiceType4.v755;
					break;
				case "v756":
					dMouseEvent = Items1ChoiceType4.v756;
					break;
				case "v757":
					dMouseEvent = Items1ChoiceType4.v757;
					break;
				case "v750":
					dMouseEvent = Items1ChoiceType4.v750;
					break;
				case "v751":
					dMouseEvent = Items1ChoiceType4.v751;
					break;
				case "v752":
					dMouseEvent = Items1ChoiceType4.v752;
					break;
				case "v753":
					dMouseEvent = Items1ChoiceType4.v753;
					break;
				case "v842":
					dMouseEvent = Items1ChoiceType4.v842;
					break;
				case "v758":
					dMouseEvent = Items1ChoiceType4.v758;
					break;
				case "v759":
					dMouseEvent = Items1ChoiceType4.v759;
					break;
				case "v841":
					dMouseEvent = Items1ChoiceType4.v841;
					break;
				case "v846":
					dMouseEvent = Items1ChoiceType4.v846;
					break;
				// No number is parsed from the digits. "v088" maps to v088 only because this
				// section exists, not because 88 falls in some accepted range, so whether a name
				// is recognized depends on the label list alone.
				case "v088":
					dMouseEvent = Items1ChoiceType4.v088;
					break;
				case "v844":
					dMouseEvent = Items1ChoiceType4.v844;
					break;
				case "v086":
					dMouseEvent = Items1ChoiceType4.v086;
					break;
				case "v087":
					dMouseEvent = Items1ChoiceType4.v087;
					break;
				case "v084":
					dMouseEvent = Items1ChoiceType4.v084;
					break;
				case "v082":
					dMouseEvent = Items1ChoiceType4.v082;
					break;
				case "v512":
					dMouseEvent = Items1ChoiceType4.v512;
					break;
				case "v513":
					dMouseEvent = Items1ChoiceType4.v513;
					break;
				case "v510":
					dMouseEvent = Items1ChoiceType4.v510;
					break;
				case "v511":
					dMouseEvent = Items1ChoiceType4.v511;
					break;
				case "v516":
					dMouseEvent = Items1ChoiceType4.v516;
					break;
				case "v517":
					dMouseEvent = Items1ChoiceType4.v517;
					break;
				case "v514":
					dMouseEvent = Items1ChoiceType4.v514;
					break;
				case "v515":
					dMouseEvent = Items1ChoiceType4.v515;
					break;
				// Each section stands alone: its label, assignment and break work together and do
				// not depend on where the section sits. Moving whole sections keeps every result,
				// but moving only an assignment line would pair it with another label.
				case "v859":
					dMouseEvent = Items1ChoiceType4.v859;
					break;
				case "v858":
					dMouseEvent = Items1ChoiceType4.v858;
					break;
				case "v518":
					dMouseEvent = Items1ChoiceType4.v518;
					break;
				case "v519":
					dMouseEvent = Items1ChoiceType4.v519;
					break;
				case "v853":
					dMouseEvent = Items1ChoiceType4.v853;
					break;
				case "v852":
					dMouseEvent = Items1ChoiceType4.v852;
					break;
				case "v851":
					dMouseEvent = Items1ChoiceType4.v851;
					break;
				case "v850":
					dMouseEvent = Items1ChoiceType4.v850;
					break;
				case "v857":
					dMouseEvent = Items1ChoiceType4.v857;
					break;
				case "v856":
					dMouseEvent = Items1ChoiceType4.v856;
					break;
				// "v099" and "v100" are unrelated labels; the digits carry nothing over from one
				// to the next. "v0100" has five characters, is not v1400, and returns v053.
				case "v099":
					dMouseEvent = Items1ChoiceType4.v099;
					break;
				case "v098":
					dMouseEvent = Items1ChoiceType4.v098;
					break;
				case "v097":
					dMouseEvent = Items1ChoiceType4.v097;
					break;
				case "v096":
					dMouseEvent = Items1ChoiceType4.v096;
					break;
				case "v095":
					dMouseEvent = Items1ChoiceType4.v095;
					break;
				case "v092":
					dMouseEvent = Items1ChoiceType4.v092;
					break;
				case "v091":
					dMouseEvent = Items1ChoiceType4.v091;
					break;
				case "v547":
					dMouseEvent = Items1ChoiceType4.v547;
					break;
				case "v546":
					dMouseEvent = Items1ChoiceType4.v546;
					break;
				case "v545":
					dMouseEvent = Items1ChoiceType4.v545;
					break;
				case "v544":
					dMouseEvent = Items1ChoiceType4.v544;
					break;
				case "v543":
					dMouseEvent = Items1ChoiceType4.v543;
					break;
				case "v542":
					dMouseEvent = Items1ChoiceType4.v542;
					break;
				case "v541":
					dMouseEvent = Items1ChoiceType4.v541;
					break;
				case "v540":
					dMouseEvent = Items1ChoiceType4.v540;
					break;
				case "v549":
					dMouseEvent = Items1ChoiceType4.v549;
					break;
				case "v548":
					dMouseEvent = Items1ChoiceType4.v548;
					break;
				// Trace for "V801": ToLower gives "v801", which equals this label, so the result
				// is v801. The digits are unchanged by lowering, so only the first character can
				// differ in case between an input and the label it reaches.
				case "v801":
					dMouseEvent = Items1ChoiceType4.v801;
					break;
				case "v255":
					dMouseEvent = Items1ChoiceType4.v255;
					break;
				case "v574":
					dMouseEvent = Items1ChoiceType4.v574;
					break;
				case "v259":
					dMouseEvent = Items1ChoiceType4.v259;
					break;
				case "v576":
					dMouseEvent = Items1ChoiceType4.v576;
					break;
				case "v577":
					dMouseEvent = Items1ChoiceType4.v577;
					break;
				case "v570":
					dMouseEvent = Items1ChoiceType4.v570;
					break;
				case "v571":
					dMouseEvent = Items1ChoiceType4.v571;
					break;
				case "v572":
					dMouseEvent = Items1ChoiceType4.v572;
					break;
				case "v573":
					dMouseEvent = Items1ChoiceType4.v573;
					break;
				case "v578":
					dMouseEvent = Items1ChoiceType4.v578;
					break;
				case "v579":
					dMouseEvent = Items1ChoiceType4.v579;
					break;
				case "v816":
					dMouseEvent = Items1ChoiceType4.v816;
					break;
				case "v810":
					dMouseEvent = Items1ChoiceType4.v810;
					break;
				case "v521":
					dMouseEvent = Items1ChoiceType4.v521;
					break;
				case "v520":
					dMouseEvent = Items1ChoiceType4.v520;
					break;
				case "v523":
					dMouseEvent = Items1ChoiceType4.v523;
					break;
				case "v522":
					dMouseEvent = Items1ChoiceType4.v522;
					break;
				case "v525":
					dMouseEvent = Items1ChoiceType4.v525;
					break;
				case "v524":
					dMouseEvent = Items1ChoiceType4.v524;
					break;
				case "v527":
					dMouseEvent = Items1ChoiceType4.v527;
					break;
				case "v526":
					dMouseEvent = Items1ChoiceType4.v526;
					break;
				case "v529":
					dMouseEvent = Items1ChoiceType4.v529;
					break;
				case "v528":
					dMouseEvent = Items1ChoiceType4.v528;
					break;
				case "v808":
					dMouseEvent = Items1ChoiceType4.v808;
					break;
				case "v809":
					dMouseEvent = Items1ChoiceType4.v809;
					break;
				case "v806":
					dMouseEvent = Items1ChoiceType4.v806;
					break;
				case "v807":
					dMouseEvent = Items1ChoiceType4.v807;
					break;
				case "v804":
					dMouseEvent = Items1ChoiceType4.v804;
					break;
				case "v805":
					dMouseEvent = Items1ChoiceType4.v805;
					break;
				case "v802":
					dMouseEvent = Items1ChoiceType4.v802;
					break;
				case "v803":
					dMouseEvent = Items1ChoiceType4.v803;
					break;
				// The names v040 to v049 are split across the switch. v041, v046, v047, v044, v045
				// and v048 are here, while v042, v043, v040 and v049 appear near the end, so one
				// block cannot be assumed to hold a whole decade.
				case "v041":
					dMouseEvent = Items1ChoiceType4.v041;
					break;
				case "v046":
					dMouseEvent = Items1ChoiceType4.v046;
					break;
				case "v047":
					dMouseEvent = Items1ChoiceType4.v047;
					break;
				case "v044":
					dMouseEvent = Items1ChoiceType4.v044;
					break;
				case "v045":
					dMouseEvent = Items1ChoiceType4.v045;
					break;
				case "v048":
					dMouseEvent = Items1ChoiceType4.v048;
					break;
				case "v556":
					dMouseEvent = Items1ChoiceType4.v556;
					break;
				case "v557":
					dMouseEvent = Items1ChoiceType4.v557;
					break;
				case "v554":
					dMouseEvent = Items1ChoiceType4.v554;
					break;
				case "v555":
					dMouseEvent = Items1ChoiceType4.v555;
					break;
				case "v552":
					dMouseEvent = Items1ChoiceType4.v552;
					break;
				case "v553":
					dMouseEvent = Items1ChoiceType4.v553;
					break;
				case "v550":
					dMouseEvent = Items1ChoiceType4.v550;
					break;
				case "v551":
					dMouseEvent = Items1ChoiceType4.v551;
					break;
				case "v819":
					dMouseEvent = Items1ChoiceType4.v819;
					break;
				case "v818":
					dMouseEvent = Items1ChoiceType4.v818;
					break;
				case "v558":
					dMouseEvent = Items1ChoiceType4.v558;
					break;
				case "v559":
					dMouseEvent = Items1ChoiceType4.v559;
					break;
				case "v815":
					dMouseEvent = Items1ChoiceType4.v815;
					break;
				case "v814":
					dMouseEvent = Items1ChoiceType4.v814;
					break;
				case "v813":
					dMouseEvent = Items1ChoiceType4.v813;
					break;
				case "v812":
					dMouseEvent = Items1ChoiceType4.v812;
					break;
				case "v811":
					dMouseEvent = Items1ChoiceType4.v811;
					break;
				case "v050":
					dMouseEvent = Items1ChoiceType4.v050;
					break;
				case "v057":
					dMouseEvent = Items1ChoiceType4.v057;
					break;
				case "v056":
					dMouseEvent = Items1ChoiceType4.v056;
					break;
				case "v055":
					dMouseEvent = Items1ChoiceType4.v055;
					break;
				case "v054":
					dMouseEvent = Items1ChoiceType4.v054;
					break;
				// Lowering text that is already lowercase gives the same characters. A caller that
				// passes "v940" exactly gets v940, and passing the lowered text back in again
				// gives the same member.
				case "v940":
					dMouseEvent = Items1ChoiceType4.v940;
					break;
				case "v947":
					dMouseEvent = Items1ChoiceType4.v947;
					break;
				case "v059":
					dMouseEvent = Items1ChoiceType4.v059;
					break;
				case "v945":
					dMouseEvent = Items1ChoiceType4.v945;
					break;
				case "v944":
					dMouseEvent = Items1ChoiceType4.v944;
					break;
				case "v868":
					dMouseEvent = Items1ChoiceType4.v868;
					break;
				case "v869":
					dMouseEvent = Items1ChoiceType4.v869;
					break;
				case "v860":
					dMouseEvent = Items1ChoiceType4.v860;
					break;
				case "v861":
					dMouseEvent = Items1ChoiceType4.v861;
					break;
				case "v862":
					dMouseEvent = Items1ChoiceType4.v862;
					break;
				case "v863":
					dMouseEvent = Items1ChoiceType4.v863;
					break;
				case "v864":
					dMouseEvent = Items1ChoiceType4.v864;
					break;
				case "v865":
					dMouseEvent = Items1ChoiceType4.v865;
					break;
				case "v866":
					dMouseEvent = Items1ChoiceType4.v866;
					break;
				case "v867":
					dMouseEvent = Items1ChoiceType4.v867;
					break;
				// Matching covers the whole string. A name written with its type prefix, such as
				// "Items1ChoiceType4.v970", contains a dot and the type name, equals no label and
				// returns v053.
				case "v970":
					dMouseEvent = Items1ChoiceType4.v970;
					break;
				case "v971":
					dMouseEvent = Items1ChoiceType4.v971;
					break;
				case "v972":
					dMouseEvent = Items1ChoiceType4.v972;
					break;
				case "v973":
					dMouseEvent = Items1ChoiceType4.v973;
					break;
				case "v974":
					dMouseEvent = Items1ChoiceType4.v974;
					break;
				case "v975":
					dMouseEvent = Items1ChoiceType4.v975;
					break;
				case "v976":
					dMouseEvent = Items1ChoiceType4.v976;
					break;
				case "v977":
					dMouseEvent = Items1ChoiceType4.v977;
					break;
				case "v879":
					dMouseEvent = Items1ChoiceType4.v879;
					break;
				case "v878":
					dMouseEvent = Items1ChoiceType4.v878;
					break;
				case "v871":
					dMouseEvent = Items1ChoiceType4.v871;
					break;
				case "v870":
					dMouseEvent = Items1ChoiceType4.v870;
					break;
				case "v873":
					dMouseEvent = Items1ChoiceType4.v873;
					break;
				case "v872":
					dMouseEvent = Items1ChoiceType4.v872;
					break;
				case "v875":
					dMouseEvent = Items1ChoiceType4.v875;
					break;
				case "v874":
					dMouseEvent = Items1ChoiceType4.v874;
					break;
				case "v877":
					dMouseEvent = Items1ChoiceType4.v877;
					break;
				case "v876":
					dMouseEvent = Items1ChoiceType4.v876;
					break;
				case "v565":
					dMouseEvent = Items1ChoiceType4.v565;
					break;
				case "v564":
					dMouseEvent = Items1ChoiceType4.v564;
					break;
				case "v567":
					dMouseEvent = Items1ChoiceType4.v567;
					break;
				case "v566":
					dMouseEvent = Items1ChoiceType4.v566;
					break;
				case "v561":
					dMouseEvent = Items1ChoiceType4.v561;
					break;
				case "v560":
					dMouseEvent = Items1ChoiceType4.v560;
					break;
				case "v563":
					dMouseEvent = Items1ChoiceType4.v563;
					break;
				case "v562":
					dMouseEvent = Items1ChoiceType4.v562;
					break;
				case "v569":
					dMouseEvent = Items1ChoiceType4.v569;
					break;
				case "v568":
					dMouseEvent = Items1ChoiceType4.v568;
					break;
				case "v958":
					dMouseEvent = Items1ChoiceType4.v958;
					break;
				case "v959":
					dMouseEvent = Items1ChoiceType4.v959;
					break;
				case "v952":
					dMouseEvent = Items1ChoiceType4.v952;
					break;
				case "v953":
					dMouseEvent = Items1ChoiceType4.v953;
					break;
				case "v950":
					dMouseEvent = Items1ChoiceType4.v950;
					break;
				case "v951":
					dMouseEvent = Items1ChoiceType4.v951;
					break;
				case "v956":
					dMouseEvent = Items1ChoiceType4.v956;
					break;
				case "v957":
					dMouseEvent = Items1ChoiceType4.v957;
					break;
				case "v954":
					dMouseEvent = Items1ChoiceType4.v954;
					break;
				case "v955":
					dMouseEvent = Items1ChoiceType4.v955;
					break;
				// "v009" is the only label whose digits are two zeros and a nine. "v000" has no
				// label and returns v053, so an all-zero name cannot stand for a real member here.
				case "v009":
					dMouseEvent = Items1ChoiceType4.v009;
					break;
				// Digits alone, such as "238", return v053, since every label starts with the
				// letter v. The caller must keep the leading letter when building a name from a
				// number.
				case "v238":
					dMouseEvent = Items1ChoiceType4.v238;
					break;
				case "v909":
					dMouseEvent = Items1ChoiceType4.v909;
					break;
				case "v908":
					dMouseEvent = Items1ChoiceType4.v908;
					break;
				case "v907":
					dMouseEvent = Items1ChoiceType4.v907;
					break;
				case "v906":
					dMouseEvent = Items1ChoiceType4.v906;
					break;
				case "v905":
					dMouseEvent = Items1ChoiceType4.v905;
					break;
				case "v904":
					dMouseEvent = Items1ChoiceType4.v904;
					break;
				case "v903":
					dMouseEvent = Items1ChoiceType4.v903;
					break;
				case "v902":
					dMouseEvent = Items1ChoiceType4.v902;
					break;
				case "v901":
					dMouseEvent = Items1ChoiceType4.v901;
					break;
				case "v900":
					dMouseEvent = Items1ChoiceType4.v900;
					break;
				case "v828":
					dMouseEvent = Items1ChoiceType4.v828;
					break;
				case "v829":
					dMouseEvent = Items1ChoiceType4.v829;
					break;
				case "v824":
					dMouseEvent = Items1ChoiceType4.v824;
					break;
				case "v825":
					dMouseEvent = Items1ChoiceType4.v825;
					break;
				case "v826":
					dMouseEvent = Items1ChoiceType4.v826;
					break;
				case "v827":
					dMouseEvent = Items1ChoiceType4.v827;
					break;
				case "v820":
					dMouseEvent = Items1ChoiceType4.v820;
					break;
				case "v821":
					dMouseEvent = Items1ChoiceType4.v821;
					break;
				case "v822":
					dMouseEvent = Items1ChoiceType4.v822;
					break;
				case "v823":
					dMouseEvent = Items1ChoiceType4.v823;
					break;
				case "v934":
					dMouseEvent = Items1ChoiceType4.v934;
					break;
				case "v935":
					dMouseEvent = Items1ChoiceType4.v935;
					break;
				// v062 and v063 sit here among the v93x labels, far from v060 and v061. Together
				// the four names still reach four distinct members, because each label appears
				// once.
				case "v062":
					dMouseEvent = Items1ChoiceType4.v062;
					break;
				case "v063":
					dMouseEvent = Items1ChoiceType4.v063;
					break;
				case "v930":
					dMouseEvent = Items1ChoiceType4.v930;
					break;
				case "v931":
					dMouseEvent = Items1ChoiceType4.v931;
					break;
				case "v932":
					dMouseEvent = Items1ChoiceType4.v932;
					break;
				case "v933":
					dMouseEvent = Items1ChoiceType4.v933;
					break;
				case "v839":
					dMouseEvent = Items1ChoiceType4.v839;
					break;
				case "v838":
					dMouseEvent = Items1ChoiceType4.v838;
					break;
				case "v835":
					dMouseEvent = Items1ChoiceType4.v835;
					break;
				case "v834":
					dMouseEvent = Items1ChoiceType4.v834;
					break;
				case "v837":
					dMouseEvent = Items1ChoiceType4.v837;
					break;
				case "v836":
					dMouseEvent = Items1ChoiceType4.v836;
					break;
				case "v831":
					dMouseEvent = Items1ChoiceType4.v831;
					break;
				case "v830":
					dMouseEvent = Items1ChoiceType4.v830;
					break;
				case "v833":
					dMouseEvent = Items1ChoiceType4.v833;
					break;
				case "v832":
					dMouseEvent = Items1ChoiceType4.v832;
					break;
				// A first character that only looks like v, such as a letter from another
				// alphabet, is a different character. ToLower leaves it as it is, so the name
				// matches no label and returns v053.
				case "v961":
					dMouseEvent = Items1ChoiceType4.v961;
					break;
				case "v960":
					dMouseEvent = Items1ChoiceType4.v960;
					break;
				case "v963":
					dMouseEvent = Items1ChoiceType4.v963;
					break;
				case "v962":
					dMouseEvent = Items1ChoiceType4.v962;
					break;
				case "v965":
					dMouseEvent = Items1ChoiceType4.v965;
					break;
				case "v964":
					dMouseEvent = Items1ChoiceType4.v964;
					break;
				case "v967":
					dMouseEvent = Items1ChoiceType4.v967;
					break;
				case "v966":
					dMouseEvent = Items1ChoiceType4.v966;
					break;
				case "v886":
					dMouseEvent = Items1ChoiceType4.v886;
					break;
				case "v887":
					dMouseEvent = Items1ChoiceType4.v887;
					break;
				case "v884":
					dMouseEvent = Items1ChoiceType4.v884;
					break;
				case "v885":
					dMouseEvent = Items1ChoiceType4.v885;
					break;
				case "v882":
					dMouseEvent = Items1ChoiceType4.v882;
					break;
				case "v883":
					dMouseEvent = Items1ChoiceType4.v883;
					break;
				case "v880":
					dMouseEvent = Items1ChoiceType4.v880;
					break;
				case "v881":
					dMouseEvent = Items1ChoiceType4.v881;
					break;
				case "v888":
					dMouseEvent = Items1ChoiceType4.v888;
					break;
				case "v889":
					dMouseEvent = Items1ChoiceType4.v889;
					break;
				case "v919":
					dMouseEvent = Items1ChoiceType4.v919;
					break;
				case "v916":
					dMouseEvent = Items1ChoiceType4.v916;
					break;
				case "v917":
					dMouseEvent = Items1ChoiceType4.v917;
					break;
				case "v914":
					dMouseEvent = Items1ChoiceType4.v914;
					break;
				case "v915":
					dMouseEvent = Items1ChoiceType4.v915;
					break;
				case "v912":
					dMouseEvent = Items1ChoiceType4.v912;
					break;
				case "v913":
					dMouseEvent = Items1ChoiceType4.v913;
					break;
				case "v910":
					dMouseEvent = Items1ChoiceType4.v910;
					break;
				case "v911":
					dMouseEvent = Items1ChoiceType4.v911;
					break;
				case "v897":
					dMouseEvent = Items1ChoiceType4.v897;
					break;
				case "v896":
					dMouseEvent = Items1ChoiceType4.v896;
					break;
				case "v895":
					dMouseEvent = Items1ChoiceType4.v895;
					break;
				case "v894":
					dMouseEvent = Items1ChoiceType4.v894;
					break;
				case "v893":
					dMouseEvent = Items1ChoiceType4.v893;
					break;
				case "v892":
					dMouseEvent = Items1ChoiceType4.v892;
					break;
				case "v891":
					dMouseEvent = Items1ChoiceType4.v891;
					break;
				case "v890":
					dMouseEvent = Items1ChoiceType4.v890;
					break;
				case "v899":
					dMouseEvent = Items1ChoiceType4.v899;
					break;
				case "v898":
					dMouseEvent = Items1ChoiceType4.v898;
					break;
				// No section holds a condition or a guard; the label alone decides the member. The
				// same label can never give different members in different calls.
				case "v986":
					dMouseEvent = Items1ChoiceType4.v986;
					break;
				case "v985":
					dMouseEvent = Items1ChoiceType4.v985;
					break;
				case "v980":
					dMouseEvent = Items1ChoiceType4.v980;
					break;
				case "v998":
					dMouseEvent = Items1ChoiceType4.v998;
					break;
				// "v999" is the largest three-digit label. "v1000" and every name above it return
				// v053, except "v1400", which has its own section.
				case "v999":
					dMouseEvent = Items1ChoiceType4.v999;
					break;
				case "v989":
					dMouseEvent = Items1ChoiceType4.v989;
					break;
				case "v988":
					dMouseEvent = Items1ChoiceType4.v988;
					break;
				// dMouseEvent is a local enum variable that is set to v053 at the start of every
				// call. Nothing carries over from an earlier call, so a previous match cannot leak
				// into the next result.
				case "v732":
					dMouseEvent = Items1ChoiceType4.v732;
					break;
				case "v929":
					dMouseEvent = Items1ChoiceType4.v929;
					break;
				case "v928":
					dMouseEvent = Items1ChoiceType4.v928;
					break;
				case "v925":
					dMouseEvent = Items1ChoiceType4.v925;
					break;
				case "v924":
					dMouseEvent = Items1ChoiceType4.v924;
					break;
				case "v927":
					dMouseEvent = Items1ChoiceType4.v927;
					break;
				case "v926":
					dMouseEvent = Items1ChoiceType4.v926;
					break;
				case "v921":
					dMouseEvent = Items1ChoiceType4.v921;
					break;
				case "v920":
					dMouseEvent = Items1ChoiceType4.v920;
					break;
				case "v923":
					dMouseEvent = Items1ChoiceType4.v923;
					break;
				case "v922":
					dMouseEvent = Items1ChoiceType4.v922;
					break;
				case "v688":
					dMouseEvent = Items1ChoiceType4.v688;
					break;
				case "v689":
					dMouseEvent = Items1ChoiceType4.v689;
					break;
				case "v680":
					dMouseEvent = Items1ChoiceType4.v680;
					break;
				case "v681":
					dMouseEvent = Items1ChoiceType4.v681;
					break;
				case "v682":
					dMouseEvent = Items1ChoiceType4.v682;
					break;
				case "v683":
					dMouseEvent = Items1ChoiceType4.v683;
					break;
				case "v684":
					dMouseEvent = Items1ChoiceType4.v684;
					break;
				case "v685":
					dMouseEvent = Items1ChoiceType4.v685;
					break;
				case "v686":
					dMouseEvent = Items1ChoiceType4.v686;
					break;
				case "v687":
					dMouseEvent = Items1ChoiceType4.v687;
					break;
				// All ten names from v380 to v389 are handled in this run of sections, in the
				// order 389, 388, 385, 384, 387, 386, 381, 380, 383, 382. Any of them reaches its
				// section within these lines.
				case "v389":
					dMouseEvent = Items1ChoiceType4.v389;
					break;
				case "v388":
					dMouseEvent = Items1ChoiceType4.v388;
					break;
				case "v385":
					dMouseEvent = Items1ChoiceType4.v385;
					break;
				case "v384":
					dMouseEvent = Items1ChoiceType4.v384;
					break;
				case "v387":
					dMouseEvent = Items1ChoiceType4.v387;
					break;
				case "v386":
					dMouseEvent = Items1ChoiceType4.v386;
					break;
				case "v381":
					dMouseEvent = Items1ChoiceType4.v381;
					break;
				case "v380":
					dMouseEvent = Items1ChoiceType4.v380;
					break;
				case "v383":
					dMouseEvent = Items1ChoiceType4.v383;
					break;
				case "v382":
					dMouseEvent = Items1ChoiceType4.v382;
					break;
				case "v699":
					dMouseEvent = Items1ChoiceType4.v699;
					break;
				case "v698":
					dMouseEvent = Items1ChoiceType4.v698;
					break;
				case "v787":
					dMouseEvent = Items1ChoiceType4.v787;
					break;
				case "v786":
					dMouseEvent = Items1ChoiceType4.v786;
					break;
				case "v691":
					dMouseEvent = Items1ChoiceType4.v691;
					break;
				case "v690":
					dMouseEvent = Items1ChoiceType4.v690;
					break;
				case "v693":
					dMouseEvent = Items1ChoiceType4.v693;
					break;
				case "v692":
					dMouseEvent = Items1ChoiceType4.v692;
					break;
				case "v695":
					dMouseEvent = Items1ChoiceType4.v695;
					break;
				case "v694":
					dMouseEvent = Items1ChoiceType4.v694;
					break;
				case "v372":
					dMouseEvent = Items1ChoiceType4.v372;
					break;
				case "v373":
					dMouseEvent = Items1ChoiceType4.v373;
					break;
				case "v370":
					dMouseEvent = Items1ChoiceType4.v370;
					break;
				case "v371":
					dMouseEvent = Items1ChoiceType4.v371;
					break;
				case "v376":
					dMouseEvent = Items1ChoiceType4.v376;
					break;
				case "v377":
					dMouseEvent = Items1ChoiceType4.v377;
					break;
				case "v374":
					dMouseEvent = Items1ChoiceType4.v374;
					break;
				case "v375":
					dMouseEvent = Items1ChoiceType4.v375;
					break;
				case "v378":
					dMouseEvent = Items1ChoiceType4.v378;
					break;
				case "v379":
					dMouseEvent = Items1ChoiceType4.v379;
					break;
				case "v398":
					dMouseEvent = Items1ChoiceType4.v398;
					break;
				case "v399":
					dMouseEvent = Items1ChoiceType4.v399;
					break;
				case "v394":
					dMouseEvent = Items1ChoiceType4.v394;
					break;
				case "v395":
					dMouseEvent = Items1ChoiceType4.v395;
					break;
				case "v396":
					dMouseEvent = Items1ChoiceType4.v396;
					break;
				case "v397":
					dMouseEvent = Items1ChoiceType4.v397;
					break;
				case "v390":
					dMouseEvent = Items1ChoiceType4.v390;
					break;
				case "v391":
					dMouseEvent = Items1ChoiceType4.v391;
					break;
				case "v392":
					dMouseEvent = Items1ChoiceType4.v392;
					break;
				case "v393":
					dMouseEvent = Items1ChoiceType4.v393;
					break;
				// All ten names from v340 to v349 are handled in this run, in the order 341, 340,
				// 343, 342, 345, 344, 347, 346, 349, 348. "V345", for example, lowers to "v345"
				// and lands here.
				case "v341":
					dMouseEvent = Items1ChoiceType4.v341;
					break;
				case "v340":
					dMouseEvent = Items1ChoiceType4.v340;
					break;
				case "v343":
					dMouseEvent = Items1ChoiceType4.v343;
					break;
				case "v342":
					dMouseEvent = Items1ChoiceType4.v342;
					break;
				case "v345":
					dMouseEvent = Items1ChoiceType4.v345;
					break;
				case "v344":
					dMouseEvent = Items1ChoiceType4.v344;
					break;
				case "v347":
					dMouseEvent = Items1ChoiceType4.v347;
					break;
				case "v346":
					dMouseEvent = Items1ChoiceType4.v346;
					break;
				case "v349":
					dMouseEvent = Items1ChoiceType4.v349;
					break;
				case "v348":
					dMouseEvent = Items1ChoiceType4.v348;
					break;
				case "v488":
					dMouseEvent = Items1ChoiceType4.v488;
					break;
				case "v489":
					dMouseEvent = Items1ChoiceType4.v489;
					break;
				case "v482":
					dMouseEvent = Items1ChoiceType4.v482;
					break;
				case "v483":
					dMouseEvent = Items1ChoiceType4.v483;
					break;
				case "v480":
					dMouseEvent = Items1ChoiceType4.v480;
					break;
				case "v481":
					dMouseEvent = Items1ChoiceType4.v481;
					break;
				case "v486":
					dMouseEvent = Items1ChoiceType4.v486;
					break;
				case "v487":
					dMouseEvent = Items1ChoiceType4.v487;
					break;
				case "v484":
					dMouseEvent = Items1ChoiceType4.v484;
					break;
				case "v485":
					dMouseEvent = Items1ChoiceType4.v485;
					break;
				case "v336":
					dMouseEvent = Items1ChoiceType4.v336;
					break;
				case "v337":
					dMouseEvent = Items1ChoiceType4.v337;
					break;
				case "v334":
					dMouseEvent = Items1ChoiceType4.v334;
					break;
				case "v335":
					dMouseEvent = Items1ChoiceType4.v335;
					break;
				case "v332":
					dMouseEvent = Items1ChoiceType4.v332;
					break;
				// The v18x labels are split across the switch. v187, v186, v184, v183, v182, v181
				// and v180 are here, with v331 between them, while v189, v188 and v185 appear much
				// further down.
				case "v187":
					dMouseEvent = Items1ChoiceType4.v187;
					break;
				case "v186":
					dMouseEvent = Items1ChoiceType4.v186;
					break;
				case "v331":
					dMouseEvent = Items1ChoiceType4.v331;
					break;
				case "v184":
					dMouseEvent = Items1ChoiceType4.v184;
					break;
				case "v183":
					dMouseEvent = Items1ChoiceType4.v183;
					break;
				case "v182":
					dMouseEvent = Items1ChoiceType4.v182;
					break;
				case "v181":
					dMouseEvent = Items1ChoiceType4.v181;
					break;
				case "v180":
					dMouseEvent = Items1ChoiceType4.v180;
					break;
				case "v338":
					dMouseEvent = Items1ChoiceType4.v338;
					break;
				case "v339":
					dMouseEvent = Items1ChoiceType4.v339;
					break;
				case "v499":
					dMouseEvent = Items1ChoiceType4.v499;
					break;
				case "v498":
					dMouseEvent = Items1ChoiceType4.v498;
					break;
				case "v493":
					dMouseEvent = Items1ChoiceType4.v493;
					break;
				case "v492":
					dMouseEvent = Items1ChoiceType4.v492;
					break;
				case "v491":
					dMouseEvent = Items1ChoiceType4.v491;
					break;
				case "v490":
					dMouseEvent = Items1ChoiceType4.v490;
					break;
				case "v497":
					dMouseEvent = Items1ChoiceType4.v497;
					break;
				case "v496":
					dMouseEvent = Items1ChoiceType4.v496;
					break;
				case "v495":
					dMouseEvent = Items1ChoiceType4.v495;
					break;
				case "v494":
					dMouseEvent = Items1ChoiceType4.v494;
					break;
				case "v363":
					dMouseEvent = Items1ChoiceType4.v363;
					break;
				case "v362":
					dMouseEvent = Items1ChoiceType4.v362;
					break;
				case "v361":
					dMouseEvent = Items1ChoiceType4.v361;
					break;
				case "v360":
					dMouseEvent = Items1ChoiceType4.v360;
					break;
				case "v367":
					dMouseEvent = Items1ChoiceType4.v367;
					break;
				case "v366":
					dMouseEvent = Items1ChoiceType4.v366;
					break;
				case "v365":
					dMouseEvent = Items1ChoiceType4.v365;
					break;
				case "v364":
					dMouseEvent = Items1ChoiceType4.v364;
					break;
				case "v369":
					dMouseEvent = Items1ChoiceType4.v369;
					break;
				case "v368":
					dMouseEvent = Items1ChoiceType4.v368;
					break;
				// v640 stands alone here between v368 and v350. v641 to v649 are handled in a
				// later block that also holds v715 and v152.
				case "v640":
					dMouseEvent = Items1ChoiceType4.v640;
					break;
				case "v350":
					dMouseEvent = Items1ChoiceType4.v350;
					break;
				case "v351":
					dMouseEvent = Items1ChoiceType4.v351;
					break;
				case "v352":
					dMouseEvent = Items1ChoiceType4.v352;
					break;
				case "v353":
					dMouseEvent = Items1ChoiceType4.v353;
					break;
				case "v354":
					dMouseEvent = Items1ChoiceType4.v354;
					break;
				case "v355":
					dMouseEvent = Items1ChoiceType4.v355;
					break;
				case "v356":
					dMouseEvent = Items1ChoiceType4.v356;
					break;
				case "v357":
					dMouseEvent = Items1ChoiceType4.v357;
					break;
				case "v358":
					dMouseEvent = Items1ChoiceType4.v358;
					break;
				case "v359":
					dMouseEvent = Items1ChoiceType4.v359;
					break;
				case "v600":
					dMouseEvent = Items1ChoiceType4.v600;
					break;
				case "v601":
					dMouseEvent = Items1ChoiceType4.v601;
					break;
				case "v602":
					dMouseEvent = Items1ChoiceType4.v602;
					break;
				case "v603":
					dMouseEvent = Items1ChoiceType4.v603;
					break;
				case "v604":
					dMouseEvent = Items1ChoiceType4.v604;
					break;
				case "v605":
					dMouseEvent = Items1ChoiceType4.v605;
					break;
				case "v606":
					dMouseEvent = Items1ChoiceType4.v606;
					break;
				case "v607":
					dMouseEvent = Items1ChoiceType4.v607;
					break;
				case "v608":
					dMouseEvent = Items1ChoiceType4.v608;
					break;
				case "v609":
					dMouseEvent = Items1ChoiceType4.v609;
					break;
				// The v30x labels are scattered. v305, v304 and v307 are here, v303 and v302 a few
				// sections on, v309 and v308 just after, and v306, v301 and v300 far below.
				case "v305":
					dMouseEvent = Items1ChoiceType4.v305;
					break;
				case "v304":
					dMouseEvent = Items1ChoiceType4.v304;
					break;
				case "v307":
					dMouseEvent = Items1ChoiceType4.v307;
					break;
				case "v198":
					dMouseEvent = Items1ChoiceType4.v198;
					break;
				case "v199":
					dMouseEvent = Items1ChoiceType4.v199;
					break;
				case "v196":
					dMouseEvent = Items1ChoiceType4.v196;
					break;
				case "v303":
					dMouseEvent = Items1ChoiceType4.v303;
					break;
				case "v302":
					dMouseEvent = Items1ChoiceType4.v302;
					break;
				case "v195":
					dMouseEvent = Items1ChoiceType4.v195;
					break;
				case "v192":
					dMouseEvent = Items1ChoiceType4.v192;
					break;
				case "v193":
					dMouseEvent = Items1ChoiceType4.v193;
					break;
				case "v190":
					dMouseEvent = Items1ChoiceType4.v190;
					break;
				case "v309":
					dMouseEvent = Items1ChoiceType4.v309;
					break;
				case "v308":
					dMouseEvent = Items1ChoiceType4.v308;
					break;
				case "v703":
					dMouseEvent = Items1ChoiceType4.v703;
					break;
				case "v702":
					dMouseEvent = Items1ChoiceType4.v702;
					break;
				case "v611":
					dMouseEvent = Items1ChoiceType4.v611;
					break;
				case "v610":
					dMouseEvent = Items1ChoiceType4.v610;
					break;
				case "v613":
					dMouseEvent = Items1ChoiceType4.v613;
					break;
				case "v612":
					dMouseEvent = Items1ChoiceType4.v612;
					break;
				case "v615":
					dMouseEvent = Items1ChoiceType4.v615;
					break;
				case "v614":
					dMouseEvent = Items1ChoiceType4.v614;
					break;
				case "v617":
					dMouseEvent = Items1ChoiceType4.v617;
					break;
				case "v616":
					dMouseEvent = Items1ChoiceType4.v616;
					break;
				case "v619":
					dMouseEvent = Items1ChoiceType4.v619;
					break;
				case "v618":
					dMouseEvent = Items1ChoiceType4.v618;
					break;
				// All ten names from v140 to v149 are handled in this run, in the order 143, 142,
				// 141, 140, 147, 146, 145, 144, 149, 148. "V143" lowers to "v143" and ends here.
				case "v143":
					dMouseEvent = Items1ChoiceType4.v143;
					break;
				case "v142":
					dMouseEvent = Items1ChoiceType4.v142;
					break;
				case "v141":
					dMouseEvent = Items1ChoiceType4.v141;
					break;
				case "v140":
					dMouseEvent = Items1ChoiceType4.v140;
					break;
				case "v147":
					dMouseEvent = Items1ChoiceType4.v147;
					break;
				case "v146":
					dMouseEvent = Items1ChoiceType4.v146;
					break;
				case "v145":
					dMouseEvent = Items1ChoiceType4.v145;
					break;
				case "v144":
					dMouseEvent = Items1ChoiceType4.v144;
					break;
				case "v149":
					dMouseEvent = Items1ChoiceType4.v149;
					break;
				case "v148":
					dMouseEvent = Items1ChoiceType4.v148;
					break;
				case "v622":
					dMouseEvent = Items1ChoiceType4.v622;
					break;
				case "v623":
					dMouseEvent = Items1ChoiceType4.v623;
					break;
				case "v620":
					dMouseEvent = Items1ChoiceType4.v620;
					break;
				case "v621":
					dMouseEvent = Items1ChoiceType4.v621;
					break;
				case "v626":
					dMouseEvent = Items1ChoiceType4.v626;
					break;
				case "v627":
					dMouseEvent = Items1ChoiceType4.v627;
					break;
				case "v624":
					dMouseEvent = Items1ChoiceType4.v624;
					break;
				case "v625":
					dMouseEvent = Items1ChoiceType4.v625;
					break;
				case "v589":
					dMouseEvent = Items1ChoiceType4.v589;
					break;
				case "v588":
					dMouseEvent = Items1ChoiceType4.v588;
					break;
				case "v628":
					dMouseEvent = Items1ChoiceType4.v628;
					break;
				case "v629":
					dMouseEvent = Items1ChoiceType4.v629;
					break;
				// v171 and v172 are here. v170 and v173 to v179 form a later run, so a search for
				// a v17x name should cover both places.
				case "v171":
					dMouseEvent = Items1ChoiceType4.v171;
					break;
				case "v172":
					dMouseEvent = Items1ChoiceType4.v172;
					break;
				case "v327":
					dMouseEvent = Items1ChoiceType4.v327;
					break;
				case "v326":
					dMouseEvent = Items1ChoiceType4.v326;
					break;
				case "v325":
					dMouseEvent = Items1ChoiceType4.v325;
					break;
				case "v324":
					dMouseEvent = Items1ChoiceType4.v324;
					break;
				case "v323":
					dMouseEvent = Items1ChoiceType4.v323;
					break;
				case "v586":
					dMouseEvent = Items1ChoiceType4.v586;
					break;
				case "v321":
					dMouseEvent = Items1ChoiceType4.v321;
					break;
				case "v320":
					dMouseEvent = Items1ChoiceType4.v320;
					break;
				case "v329":
					dMouseEvent = Items1ChoiceType4.v329;
					break;
				case "v328":
					dMouseEvent = Items1ChoiceType4.v328;
					break;
				case "v633":
					dMouseEvent = Items1ChoiceType4.v633;
					break;
				case "v632":
					dMouseEvent = Items1ChoiceType4.v632;
					break;
				case "v631":
					dMouseEvent = Items1ChoiceType4.v631;
					break;
				case "v630":
					dMouseEvent = Items1ChoiceType4.v630;
					break;
				case "v637":
					dMouseEvent = Items1ChoiceType4.v637;
					break;
				case "v636":
					dMouseEvent = Items1ChoiceType4.v636;
					break;
				case "v635":
					dMouseEvent = Items1ChoiceType4.v635;
					break;
				case "v634":
					dMouseEvent = Items1ChoiceType4.v634;
					break;
				case "v639":
					dMouseEvent = Items1ChoiceType4.v639;
					break;
				case "v638":
					dMouseEvent = Items1ChoiceType4.v638;
					break;
				case "v314":
					dMouseEvent = Items1ChoiceType4.v314;
					break;
				case "v315":
					dMouseEvent = Items1ChoiceType4.v315;
					break;
				case "v316":
					dMouseEvent = Items1ChoiceType4.v316;
					break;
				case "v317":
					dMouseEvent = Items1ChoiceType4.v317;
					break;
				case "v310":
					dMouseEvent = Items1ChoiceType4.v310;
					break;
				case "v311":
					dMouseEvent = Items1ChoiceType4.v311;
					break;
				case "v312":
					dMouseEvent = Items1ChoiceType4.v312;
					break;
				case "v313":
					dMouseEvent = Items1ChoiceType4.v313;
					break;
				case "v318":
					dMouseEvent = Items1ChoiceType4.v318;
					break;
				case "v319":
					dMouseEvent = Items1ChoiceType4.v319;
					break;
				case "v644":
					dMouseEvent = Items1ChoiceType4.v644;
					break;
				case "v645":
					dMouseEvent = Items1ChoiceType4.v645;
					break;
				case "v646":
					dMouseEvent = Items1ChoiceType4.v646;
					break;
				case "v647":
					dMouseEvent = Items1ChoiceType4.v647;
					break;
				case "v715":
					dMouseEvent = Items1ChoiceType4.v715;
					break;
				case "v641":
					dMouseEvent = Items1ChoiceType4.v641;
					break;
				case "v642":
					dMouseEvent = Items1ChoiceType4.v642;
					break;
				case "v643":
					dMouseEvent = Items1ChoiceType4.v643;
					break;
				case "v152":
					dMouseEvent = Items1ChoiceType4.v152;
					break;
				case "v648":
					dMouseEvent = Items1ChoiceType4.v648;
					break;
				case "v649":
					dMouseEvent = Items1ChoiceType4.v649;
					break;
				case "v151":
					dMouseEvent = Items1ChoiceType4.v151;
					break;
				case "v156":
					dMouseEvent = Items1ChoiceType4.v156;
					break;
				case "v157":
					dMouseEvent = Items1ChoiceType4.v157;
					break;
				case "v154":
					dMouseEvent = Items1ChoiceType4.v154;
					break;
				case "v155":
					dMouseEvent = Items1ChoiceType4.v155;
					break;
				case "v158":
					dMouseEvent = Items1ChoiceType4.v158;
					break;
				case "v159":
					dMouseEvent = Items1ChoiceType4.v159;
					break;
				case "v533":
					dMouseEvent = Items1ChoiceType4.v533;
					break;
				case "v534":
					dMouseEvent = Items1ChoiceType4.v534;
					break;
				case "v535":
					dMouseEvent = Items1ChoiceType4.v535;
					break;
				case "v536":
					dMouseEvent = Items1ChoiceType4.v536;
					break;
				// v400 to v409 are all handled in this stretch. v650 and v653 sit between v405 and
				// v408, so the run is not contiguous.
				case "v402":
					dMouseEvent = Items1ChoiceType4.v402;
					break;
				case "v403":
					dMouseEvent = Items1ChoiceType4.v403;
					break;
				case "v400":
					dMouseEvent = Items1ChoiceType4.v400;
					break;
				case "v401":
					dMouseEvent = Items1ChoiceType4.v401;
					break;
				case "v406":
					dMouseEvent = Items1ChoiceType4.v406;
					break;
				case "v407":
					dMouseEvent = Items1ChoiceType4.v407;
					break;
				case "v404":
					dMouseEvent = Items1ChoiceType4.v404;
					break;
				case "v405":
					dMouseEvent = Items1ChoiceType4.v405;
					break;
				case "v650":
					dMouseEvent = Items1ChoiceType4.v650;
					break;
				case "v653":
					dMouseEvent = Items1ChoiceType4.v653;
					break;
				case "v408":
					dMouseEvent = Items1ChoiceType4.v408;
					break;
				case "v409":
					dMouseEvent = Items1ChoiceType4.v409;
					break;
				case "v599":
					dMouseEvent = Items1ChoiceType4.v599;
					break;
				// The v10x labels run 107 down to 100 here. v597, v594 and v595 follow, then v109
				// and v108, which complete the ten names from v100 to v109.
				case "v107":
					dMouseEvent = Items1ChoiceType4.v107;
					break;
				case "v106":
					dMouseEvent = Items1ChoiceType4.v106;
					break;
				case "v105":
					dMouseEvent = Items1ChoiceType4.v105;
					break;
				case "v104":
					dMouseEvent = Items1ChoiceType4.v104;
					break;
				case "v103":
					dMouseEvent = Items1ChoiceType4.v103;
					break;
				case "v102":
					dMouseEvent = Items1ChoiceType4.v102;
					break;
				case "v101":
					dMouseEvent = Items1ChoiceType4.v101;
					break;
				case "v100":
					dMouseEvent = Items1ChoiceType4.v100;
					break;
				case "v597":
					dMouseEvent = Items1ChoiceType4.v597;
					break;
				case "v594":
					dMouseEvent = Items1ChoiceType4.v594;
					break;
				case "v595":
					dMouseEvent = Items1ChoiceType4.v595;
					break;
				case "v109":
					dMouseEvent = Items1ChoiceType4.v109;
					break;
				case "v108":
					dMouseEvent = Items1ChoiceType4.v108;
					break;
				case "v413":
					dMouseEvent = Items1ChoiceType4.v413;
					break;
				case "v412":
					dMouseEvent = Items1ChoiceType4.v412;
					break;
				case "v411":
					dMouseEvent = Items1ChoiceType4.v411;
					break;
				case "v410":
					dMouseEvent = Items1ChoiceType4.v410;
					break;
				case "v667":
					dMouseEvent = Items1ChoiceType4.v667;
					break;
				case "v664":
					dMouseEvent = Items1ChoiceType4.v664;
					break;
				case "v415":
					dMouseEvent = Items1ChoiceType4.v415;
					break;
				case "v662":
					dMouseEvent = Items1ChoiceType4.v662;
					break;
				case "v663":
					dMouseEvent = Items1ChoiceType4.v663;
					break;
				case "v660":
					dMouseEvent = Items1ChoiceType4.v660;
					break;
				case "v419":
					dMouseEvent = Items1ChoiceType4.v419;
					break;
				case "v418":
					dMouseEvent = Items1ChoiceType4.v418;
					break;
				// The v13x labels are spread out. v134, v135, v136, v131, v133, v138 and v139 are
				// in this stretch, mixed with v66x and v58x labels, while v137, v132 and v130 sit
				// elsewhere.
				case "v134":
					dMouseEvent = Items1ChoiceType4.v134;
					break;
				case "v135":
					dMouseEvent = Items1ChoiceType4.v135;
					break;
				case "v136":
					dMouseEvent = Items1ChoiceType4.v136;
					break;
				case "v668":
					dMouseEvent = Items1ChoiceType4.v668;
					break;
				case "v669":
					dMouseEvent = Items1ChoiceType4.v669;
					break;
				case "v131":
					dMouseEvent = Items1ChoiceType4.v131;
					break;
				case "v583":
					dMouseEvent = Items1ChoiceType4.v583;
					break;
				case "v133":
					dMouseEvent = Items1ChoiceType4.v133;
					break;
				case "v580":
					dMouseEvent = Items1ChoiceType4.v580;
					break;
				case "v587":
					dMouseEvent = Items1ChoiceType4.v587;
					break;
				case "v138":
					dMouseEvent = Items1ChoiceType4.v138;
					break;
				case "v139":
					dMouseEvent = Items1ChoiceType4.v139;
					break;
				case "v677":
					dMouseEvent = Items1ChoiceType4.v677;
					break;
				case "v676":
					dMouseEvent = Items1ChoiceType4.v676;
					break;
				case "v675":
					dMouseEvent = Items1ChoiceType4.v675;
					break;
				case "v674":
					dMouseEvent = Items1ChoiceType4.v674;
					break;
				case "v673":
					dMouseEvent = Items1ChoiceType4.v673;
					break;
				case "v672":
					dMouseEvent = Items1ChoiceType4.v672;
					break;
				case "v671":
					dMouseEvent = Items1ChoiceType4.v671;
					break;
				case "v762":
					dMouseEvent = Items1ChoiceType4.v762;
					break;
				case "v761":
					dMouseEvent = Items1ChoiceType4.v761;
					break;
				case "v161":
					dMouseEvent = Items1ChoiceType4.v161;
					break;
				case "v160":
					dMouseEvent = Items1ChoiceType4.v160;
					break;
				case "v163":
					dMouseEvent = Items1ChoiceType4.v163;
					break;
				case "v162":
					dMouseEvent = Items1ChoiceType4.v162;
					break;
				case "v165":
					dMouseEvent = Items1ChoiceType4.v165;
					break;
				case "v164":
					dMouseEvent = Items1ChoiceType4.v164;
					break;
				case "v167":
					dMouseEvent = Items1ChoiceType4.v167;
					break;
				case "v166":
					dMouseEvent = Items1ChoiceType4.v166;
					break;
				case "v169":
					dMouseEvent = Items1ChoiceType4.v169;
					break;
				case "v168":
					dMouseEvent = Items1ChoiceType4.v168;
					break;
				// All ten names from v110 to v119 are handled here, in the order 116, 117, 114,
				// 115, 112, 113, 110, 111, 118, 119.
				case "v116":
					dMouseEvent = Items1ChoiceType4.v116;
					break;
				case "v117":
					dMouseEvent = Items1ChoiceType4.v117;
					break;
				case "v114":
					dMouseEvent = Items1ChoiceType4.v114;
					break;
				case "v115":
					dMouseEvent = Items1ChoiceType4.v115;
					break;
				case "v112":
					dMouseEvent = Items1ChoiceType4.v112;
					break;
				case "v113":
					dMouseEvent = Items1ChoiceType4.v113;
					break;
				case "v110":
					dMouseEvent = Items1ChoiceType4.v110;
					break;
				case "v111":
					dMouseEvent = Items1ChoiceType4.v111;
					break;
				case "v118":
					dMouseEvent = Items1ChoiceType4.v118;
					break;
				case "v119":
					dMouseEvent = Items1ChoiceType4.v119;
					break;
				case "v575":
					dMouseEvent = Items1ChoiceType4.v575;
					break;
				// All ten names from v440 to v449 are handled in this run. "V449" lowers to "v449"
				// and reaches the last section of the run.
				case "v446":
					dMouseEvent = Items1ChoiceType4.v446;
					break;
				case "v447":
					dMouseEvent = Items1ChoiceType4.v447;
					break;
				case "v444":
					dMouseEvent = Items1ChoiceType4.v444;
					break;
				case "v445":
					dMouseEvent = Items1ChoiceType4.v445;
					break;
				case "v442":
					dMouseEvent = Items1ChoiceType4.v442;
					break;
				case "v443":
					dMouseEvent = Items1ChoiceType4.v443;
					break;
				case "v440":
					dMouseEvent = Items1ChoiceType4.v440;
					break;
				case "v441":
					dMouseEvent = Items1ChoiceType4.v441;
					break;
				case "v448":
					dMouseEvent = Items1ChoiceType4.v448;
					break;
				case "v449":
					dMouseEvent = Items1ChoiceType4.v449;
					break;
				case "v592":
					dMouseEvent = Items1ChoiceType4.v592;
					break;
				case "v855":
					dMouseEvent = Items1ChoiceType4.v855;
					break;
				case "v854":
					dMouseEvent = Items1ChoiceType4.v854;
					break;
				case "v457":
					dMouseEvent = Items1ChoiceType4.v457;
					break;
				case "v456":
					dMouseEvent = Items1ChoiceType4.v456;
					break;
				case "v455":
					dMouseEvent = Items1ChoiceType4.v455;
					break;
				case "v454":
					dMouseEvent = Items1ChoiceType4.v454;
					break;
				case "v453":
					dMouseEvent = Items1ChoiceType4.v453;
					break;
				case "v452":
					dMouseEvent = Items1ChoiceType4.v452;
					break;
				case "v451":
					dMouseEvent = Items1ChoiceType4.v451;
					break;
				case "v450":
					dMouseEvent = Items1ChoiceType4.v450;
					break;
				case "v459":
					dMouseEvent = Items1ChoiceType4.v459;
					break;
				case "v458":
					dMouseEvent = Items1ChoiceType4.v458;
					break;
				case "v848":
					dMouseEvent = Items1ChoiceType4.v848;
					break;
				case "v849":
					dMouseEvent = Items1ChoiceType4.v849;
					break;
				case "v843":
					dMouseEvent = Items1ChoiceType4.v843;
					break;
				case "v840":
					dMouseEvent = Items1ChoiceType4.v840;
					break;
				case "v847":
					dMouseEvent = Items1ChoiceType4.v847;
					break;
				// v420 to v429 appear here in ascending order, one of the few runs in the switch
				// that follows numeric order.
				case "v420":
					dMouseEvent = Items1ChoiceType4.v420;
					break;
				case "v421":
					dMouseEvent = Items1ChoiceType4.v421;
					break;
				case "v422":
					dMouseEvent = Items1ChoiceType4.v422;
					break;
				case "v423":
					dMouseEvent = Items1ChoiceType4.v423;
					break;
				case "v424":
					dMouseEvent = Items1ChoiceType4.v424;
					break;
				case "v425":
					dMouseEvent = Items1ChoiceType4.v425;
					break;
				case "v426":
					dMouseEvent = Items1ChoiceType4.v426;
					break;
				case "v427":
					dMouseEvent = Items1ChoiceType4.v427;
					break;
				case "v428":
					dMouseEvent = Items1ChoiceType4.v428;
					break;
				case "v429":
					dMouseEvent = Items1ChoiceType4.v429;
					break;
				case "v125":
					dMouseEvent = Items1ChoiceType4.v125;
					break;
				case "v124":
					dMouseEvent = Items1ChoiceType4.v124;
					break;
				case "v127":
					dMouseEvent = Items1ChoiceType4.v127;
					break;
				case "v126":
					dMouseEvent = Items1ChoiceType4.v126;
					break;
				case "v121":
					dMouseEvent = Items1ChoiceType4.v121;
					break;
				case "v120":
					dMouseEvent = Items1ChoiceType4.v120;
					break;
				case "v123":
					dMouseEvent = Items1ChoiceType4.v123;
					break;
				case "v122":
					dMouseEvent = Items1ChoiceType4.v122;
					break;
				case "v129":
					dMouseEvent = Items1ChoiceType4.v129;
					break;
				case "v128":
					dMouseEvent = Items1ChoiceType4.v128;
					break;
				case "v431":
					dMouseEvent = Items1ChoiceType4.v431;
					break;
				case "v430":
					dMouseEvent = Items1ChoiceType4.v430;
					break;
				case "v433":
					dMouseEvent = Items1ChoiceType4.v433;
					break;
				case "v432":
					dMouseEvent = Items1ChoiceType4.v432;
					break;
				case "v435":
					dMouseEvent = Items1ChoiceType4.v435;
					break;
				case "v434":
					dMouseEvent = Items1ChoiceType4.v434;
					break;
				case "v437":
					dMouseEvent = Items1ChoiceType4.v437;
					break;
				case "v436":
					dMouseEvent = Items1ChoiceType4.v436;
					break;
				case "v439":
					dMouseEvent = Items1ChoiceType4.v439;
					break;
				case "v438":
					dMouseEvent = Items1ChoiceType4.v438;
					break;
				case "v464":
					dMouseEvent = Items1ChoiceType4.v464;
					break;
				case "v465":
					dMouseEvent = Items1ChoiceType4.v465;
					break;
				case "v466":
					dMouseEvent = Items1ChoiceType4.v466;
					break;
				case "v467":
					dMouseEvent = Items1ChoiceType4.v467;
					break;
				// v800 is here, while v801 to v809 were handled near the top of the switch. Both
				// places must be searched when checking a v80x name.
				case "v800":
					dMouseEvent = Items1ChoiceType4.v800;
					break;
				case "v461":
					dMouseEvent = Items1ChoiceType4.v461;
					break;
				case "v462":
					dMouseEvent = Items1ChoiceType4.v462;
					break;
				case "v463":
					dMouseEvent = Items1ChoiceType4.v463;
					break;
				case "v468":
					dMouseEvent = Items1ChoiceType4.v468;
					break;
				case "v469":
					dMouseEvent = Items1ChoiceType4.v469;
					break;
				case "v189":
					dMouseEvent = Items1ChoiceType4.v189;
					break;
				case "v188":
					dMouseEvent = Items1ChoiceType4.v188;
					break;
				case "v185":
					dMouseEvent = Items1ChoiceType4.v185;
					break;
				case "v817":
					dMouseEvent = Items1ChoiceType4.v817;
					break;
				case "v475":
					dMouseEvent = Items1ChoiceType4.v475;
					break;
				case "v474":
					dMouseEvent = Items1ChoiceType4.v474;
					break;
				case "v477":
					dMouseEvent = Items1ChoiceType4.v477;
					break;
				case "v476":
					dMouseEvent = Items1ChoiceType4.v476;
					break;
				case "v471":
					dMouseEvent = Items1ChoiceType4.v471;
					break;
				case "v470":
					dMouseEvent = Items1ChoiceType4.v470;
					break;
				case "v473":
					dMouseEvent = Items1ChoiceType4.v473;
					break;
				case "v472":
					dMouseEvent = Items1ChoiceType4.v472;
					break;
				case "v479":
					dMouseEvent = Items1ChoiceType4.v479;
					break;
				case "v478":
					dMouseEvent = Items1ChoiceType4.v478;
					break;
				case "v333":
					dMouseEvent = Items1ChoiceType4.v333;
					break;
				case "v330":
					dMouseEvent = Items1ChoiceType4.v330;
					break;
				case "v197":
					dMouseEvent = Items1ChoiceType4.v197;
					break;
				case "v194":
					dMouseEvent = Items1ChoiceType4.v194;
					break;
				case "v191":
					dMouseEvent = Items1ChoiceType4.v191;
					break;
				// Trace for "V170": ToLower gives "v170", which equals this label, so the result
				// is v170. "v17" has three characters, matches no label and returns v053.
				case "v170":
					dMouseEvent = Items1ChoiceType4.v170;
					break;
				case "v173":
					dMouseEvent = Items1ChoiceType4.v173;
					break;
				case "v174":
					dMouseEvent = Items1ChoiceType4.v174;
					break;
				case "v175":
					dMouseEvent = Items1ChoiceType4.v175;
					break;
				case "v176":
					dMouseEvent = Items1ChoiceType4.v176;
					break;
				case "v177":
					dMouseEvent = Items1ChoiceType4.v177;
					break;
				case "v178":
					dMouseEvent = Items1ChoiceType4.v178;
					break;
				case "v179":
					dMouseEvent = Items1ChoiceType4.v179;
					break;
				case "v306":
					dMouseEvent = Items1ChoiceType4.v306;
					break;
				case "v301":
					dMouseEvent = Items1ChoiceType4.v301;
					break;
				case "v300":
					dMouseEvent = Items1ChoiceType4.v300;
					break;
				case "v153":
					dMouseEvent = Items1ChoiceType4.v153;
					break;
				case "v150":
					dMouseEvent = Items1ChoiceType4.v150;
					break;
				case "v949":
					dMouseEvent = Items1ChoiceType4.v949;
					break;
				case "v948":
					dMouseEvent = Items1ChoiceType4.v948;
					break;
				case "v322":
					dMouseEvent = Items1ChoiceType4.v322;
					break;
				case "v943":
					dMouseEvent = Items1ChoiceType4.v943;
					break;
				case "v942":
					dMouseEvent = Items1ChoiceType4.v942;
					break;
				case "v941":
					dMouseEvent = Items1ChoiceType4.v941;
					break;
				case "v946":
					dMouseEvent = Items1ChoiceType4.v946;
					break;
				case "v978":
					dMouseEvent = Items1ChoiceType4.v978;
					break;
				case "v979":
					dMouseEvent = Items1ChoiceType4.v979;
					break;
				case "v288":
					dMouseEvent = Items1ChoiceType4.v288;
					break;
				case "v289":
					dMouseEvent = Items1ChoiceType4.v289;
					break;
				// v130 stands alone here between v289 and v284. Its neighbours v131 to v139 are
				// spread over other parts of the switch.
				case "v130":
					dMouseEvent = Items1ChoiceType4.v130;
					break;
				case "v284":
					dMouseEvent = Items1ChoiceType4.v284;
					break;
				case "v285":
					dMouseEvent = Items1ChoiceType4.v285;
					break;
				case "v286":
					dMouseEvent = Items1ChoiceType4.v286;
					break;
				case "v287":
					dMouseEvent = Items1ChoiceType4.v287;
					break;
				case "v280":
					dMouseEvent = Items1ChoiceType4.v280;
					break;
				case "v281":
					dMouseEvent = Items1ChoiceType4.v281;
					break;
				case "v282":
					dMouseEvent = Items1ChoiceType4.v282;
					break;
				case "v283":
					dMouseEvent = Items1ChoiceType4.v283;
					break;
				case "v299":
					dMouseEvent = Items1ChoiceType4.v299;
					break;
				case "v298":
					dMouseEvent = Items1ChoiceType4.v298;
					break;
				case "v295":
					dMouseEvent = Items1ChoiceType4.v295;
					break;
				case "v294":
					dMouseEvent = Items1ChoiceType4.v294;
					break;
				case "v297":
					dMouseEvent = Items1ChoiceType4.v297;
					break;
				case "v296":
					dMouseEvent = Items1ChoiceType4.v296;
					break;
				case "v291":
					dMouseEvent = Items1ChoiceType4.v291;
					break;
				case "v290":
					dMouseEvent = Items1ChoiceType4.v290;
					break;
				case "v293":
					dMouseEvent = Items1ChoiceType4.v293;
					break;
				// This section ends the v29x run, which holds all ten names from v290 to v299. The
				// only five-character label follows.
				case "v292":
					dMouseEvent = Items1ChoiceType4.v292;
					break;
				// This is the only four-digit name in the list. Matching is on the whole string,
				// so "v1400" does not collide with "v140".
				case "v1400":
					dMouseEvent = Items1ChoiceType4.v1400;
					break;
				// v697 and v696 are here. v690 to v695 and v698 to v699 were handled earlier, so
				// the v69x names are split over three places.
				case "v697":
					dMouseEvent = Items1ChoiceType4.v697;
					break;
				case "v696":
					dMouseEvent = Items1ChoiceType4.v696;
					break;
				case "v987":
					dMouseEvent = Items1ChoiceType4.v987;
					break;
				case "v938":
					dMouseEvent = Items1ChoiceType4.v938;
					break;
				case "v939":
					dMouseEvent = Items1ChoiceType4.v939;
					break;
				case "v984":
					dMouseEvent = Items1ChoiceType4.v984;
					break;
				case "v983":
					dMouseEvent = Items1ChoiceType4.v983;
					break;
				case "v982":
					dMouseEvent = Items1ChoiceType4.v982;
					break;
				case "v981":
					dMouseEvent = Items1ChoiceType4.v981;
					break;
				case "v936":
					dMouseEvent = Items1ChoiceType4.v936;
					break;
				case "v937":
					dMouseEvent = Items1ChoiceType4.v937;
					break;
				case "v240":
					dMouseEvent = Items1ChoiceType4.v240;
					break;
				case "v241":
					dMouseEvent = Items1ChoiceType4.v241;
					break;
				case "v242":
					dMouseEvent = Items1ChoiceType4.v242;
					break;
				case "v243":
					dMouseEvent = Items1ChoiceType4.v243;
					break;
				case "v244":
					dMouseEvent = Items1ChoiceType4.v244;
					break;
				case "v245":
					dMouseEvent = Items1ChoiceType4.v245;
					break;
				case "v246":
					dMouseEvent = Items1ChoiceType4.v246;
					break;
				case "v247":
					dMouseEvent = Items1ChoiceType4.v247;
					break;
				case "v248":
					dMouseEvent = Items1ChoiceType4.v248;
					break;
				case "v249":
					dMouseEvent = Items1ChoiceType4.v249;
					break;
				case "v969":
					dMouseEvent = Items1ChoiceType4.v969;
					break;
				case "v968":
					dMouseEvent = Items1ChoiceType4.v968;
					break;
				case "v251":
					dMouseEvent = Items1ChoiceType4.v251;
					break;
				case "v250":
					dMouseEvent = Items1ChoiceType4.v250;
					break;
				case "v253":
					dMouseEvent = Items1ChoiceType4.v253;
					break;
				case "v252":
					dMouseEvent = Items1ChoiceType4.v252;
					break;
				// v089 sits among the v25x labels, and v085, v083, v080 and v081 follow close by.
				// v082, v084 and v086 to v088 were handled much earlier.
				case "v089":
					dMouseEvent = Items1ChoiceType4.v089;
					break;
				case "v254":
					dMouseEvent = Items1ChoiceType4.v254;
					break;
				case "v257":
					dMouseEvent = Items1ChoiceType4.v257;
					break;
				case "v256":
					dMouseEvent = Items1ChoiceType4.v256;
					break;
				case "v085":
					dMouseEvent = Items1ChoiceType4.v085;
					break;
				case "v258":
					dMouseEvent = Items1ChoiceType4.v258;
					break;
				case "v083":
					dMouseEvent = Items1ChoiceType4.v083;
					break;
				// Trace for "V080": ToLower gives "v080", which equals this label, so the result
				// is v080. "v08" has three characters and returns v053.
				case "v080":
					dMouseEvent = Items1ChoiceType4.v080;
					break;
				case "v081":
					dMouseEvent = Items1ChoiceType4.v081;
					break;
				case "v918":
					dMouseEvent = Items1ChoiceType4.v918;
					break;
				case "v262":
					dMouseEvent = Items1ChoiceType4.v262;
					break;
				case "v263":
					dMouseEvent = Items1ChoiceType4.v263;
					break;
				case "v260":
					dMouseEvent = Items1ChoiceType4.v260;
					break;
				case "v261":
					dMouseEvent = Items1ChoiceType4.v261;
					break;
				case "v266":
					dMouseEvent = Items1ChoiceType4.v266;
					break;
				case "v267":
					dMouseEvent = Items1ChoiceType4.v267;
					break;
				case "v264":
					dMouseEvent = Items1ChoiceType4.v264;
					break;
				case "v265":
					dMouseEvent = Items1ChoiceType4.v265;
					break;
				case "v094":
					dMouseEvent = Items1ChoiceType4.v094;
					break;
				case "v093":
					dMouseEvent = Items1ChoiceType4.v093;
					break;
				case "v268":
					dMouseEvent = Items1ChoiceType4.v268;
					break;
				case "v269":
					dMouseEvent = Items1ChoiceType4.v269;
					break;
				case "v090":
					dMouseEvent = Items1ChoiceType4.v090;
					break;
				// v996, v997, v994, v995, v992, v993, v990 and v991 are here. v998 and v999 sit
				// far earlier, so the v99x names are split over two places.
				case "v996":
					dMouseEvent = Items1ChoiceType4.v996;
					break;
				case "v997":
					dMouseEvent = Items1ChoiceType4.v997;
					break;
				case "v994":
					dMouseEvent = Items1ChoiceType4.v994;
					break;
				case "v995":
					dMouseEvent = Items1ChoiceType4.v995;
					break;
				case "v992":
					dMouseEvent = Items1ChoiceType4.v992;
					break;
				case "v993":
					dMouseEvent = Items1ChoiceType4.v993;
					break;
				case "v990":
					dMouseEvent = Items1ChoiceType4.v990;
					break;
				case "v991":
					dMouseEvent = Items1ChoiceType4.v991;
					break;
				case "v273":
					dMouseEvent = Items1ChoiceType4.v273;
					break;
				case "v272":
					dMouseEvent = Items1ChoiceType4.v272;
					break;
				case "v271":
					dMouseEvent = Items1ChoiceType4.v271;
					break;
				case "v270":
					dMouseEvent = Items1ChoiceType4.v270;
					break;
				case "v277":
					dMouseEvent = Items1ChoiceType4.v277;
					break;
				case "v276":
					dMouseEvent = Items1ChoiceType4.v276;
					break;
				case "v275":
					dMouseEvent = Items1ChoiceType4.v275;
					break;
				case "v274":
					dMouseEvent = Items1ChoiceType4.v274;
					break;
				case "v279":
					dMouseEvent = Items1ChoiceType4.v279;
					break;
				case "v278":
					dMouseEvent = Items1ChoiceType4.v278;
					break;
				case "v204":
					dMouseEvent = Items1ChoiceType4.v204;
					break;
				case "v205":
					dMouseEvent = Items1ChoiceType4.v205;
					break;
				case "v206":
					dMouseEvent = Items1ChoiceType4.v206;
					break;
				case "v207":
					dMouseEvent = Items1ChoiceType4.v207;
					break;
				case "v200":
					dMouseEvent = Items1ChoiceType4.v200;
					break;
				case "v201":
					dMouseEvent = Items1ChoiceType4.v201;
					break;
				case "v202":
					dMouseEvent = Items1ChoiceType4.v202;
					break;
				case "v203":
					dMouseEvent = Items1ChoiceType4.v203;
					break;
				case "v208":
					dMouseEvent = Items1ChoiceType4.v208;
					break;
				case "v209":
					dMouseEvent = Items1ChoiceType4.v209;
					break;
				case "v789":
					dMouseEvent = Items1ChoiceType4.v789;
					break;
				case "v788":
					dMouseEvent = Items1ChoiceType4.v788;
					break;
				case "v781":
					dMouseEvent = Items1ChoiceType4.v781;
					break;
				case "v780":
					dMouseEvent = Items1ChoiceType4.v780;
					break;
				case "v783":
					dMouseEvent = Items1ChoiceType4.v783;
					break;
				case "v782":
					dMouseEvent = Items1ChoiceType4.v782;
					break;
				case "v785":
					dMouseEvent = Items1ChoiceType4.v785;
					break;
				case "v784":
					dMouseEvent = Items1ChoiceType4.v784;
					break;
				// v042, v043 and v040 are here, completing the v04x names whose other members were
				// handled far above, apart from v049, which follows shortly.
				case "v042":
					dMouseEvent = Items1ChoiceType4.v042;
					break;
				case "v043":
					dMouseEvent = Items1ChoiceType4.v043;
					break;
				case "v040":
					dMouseEvent = Items1ChoiceType4.v040;
					break;
				case "v215":
					dMouseEvent = Items1ChoiceType4.v215;
					break;
				case "v214":
					dMouseEvent = Items1ChoiceType4.v214;
					break;
				case "v217":
					dMouseEvent = Items1ChoiceType4.v217;
					break;
				case "v216":
					dMouseEvent = Items1ChoiceType4.v216;
					break;
				case "v211":
					dMouseEvent = Items1ChoiceType4.v211;
					break;
				case "v210":
					dMouseEvent = Items1ChoiceType4.v210;
					break;
				case "v213":
					dMouseEvent = Items1ChoiceType4.v213;
					break;
				case "v212":
					dMouseEvent = Items1ChoiceType4.v212;
					break;
				// "V049" lowers to "v049" and ends here. v048, its numeric neighbour, lies more
				// than two thousand lines earlier.
				case "v049":
					dMouseEvent = Items1ChoiceType4.v049;
					break;
				case "v219":
					dMouseEvent = Items1ChoiceType4.v219;
					break;
				// This is the last section. Its break, like every other, leads to the single
				// return. A name that matched no label passes every label without a match and
				// reaches that same return still holding v053.
				case "v218":
					dMouseEvent = Items1ChoiceType4.v218;
					break;
             }
			// Always returns a defined enum member; this method has no failure signal other than
			// the default.
			return dMouseEvent;
		}
    }
}
