/*
 * Turns names into ConnexionUISchema enum values, one method per enum, keeping no state. Field
 * names go through NameToItemsChoiceType8, which quietly falls back to c002 for any name it does
 * not list. Subfield names go through NameToItemsChoiceType9, which throws for names it does not
 * list. Both lower-case the input first, so "C001" and "c001" give the same result.
 */
using System;

namespace CatRecordLib {
	public partial class CatRecordScriptUtil {
		/// <summary>
		/// Returns the item type for the specified Marc field name.
		/// </summary>
		internal static ConnexionUISchema.ItemsChoiceType8 NameToItemsChoiceType8(string sName) {
			// This starting value is also the result for any unmatched name, since the switch has
			// no default branch; "c999" returns c002 rather than failing.
			ConnexionUISchema.ItemsChoiceType8 id = ConnexionUISchema.ItemsChoiceType8.c002;

			sName = sName.ToLower();	// switching is case-sensitive, so make everything lower-case
			switch (sName) {
				case "c002":
					id = ConnexionUISchema.ItemsChoiceType8.c002;
					break;
				case "c009":
					id = ConnexionUISchema.ItemsChoiceType8.c009;
					break;
				case "c001":
					id = ConnexionUISchema.ItemsChoiceType8.c001;
					break;
				case "c004":
					id = ConnexionUISchema.ItemsChoiceType8.c004;
					break;
				case "c005":
					id = ConnexionUISchema.ItemsChoiceType8.c005;
					break;
				case "c008":
					id = ConnexionUISchema.ItemsChoiceType8.c008;
					break;
			}
			// A caller cannot tell a real "c002" from an unrecognised name, because both arrive
			// here holding c002.
			return id;
		}

		/// <summary>
		/// Returns the subfield type for the specified subfield name.
		/// </summary>
		internal static ConnexionUISchema.ItemsChoiceType9 NameToItemsChoiceType9(string sName) {
			// Unlike the field mapping, this starting value is returned only when "s0" matches,
			// because every unmatched name throws in the default branch.
			ConnexionUISchema.ItemsChoiceType9 id = ConnexionUISchema.ItemsChoiceType9.s0;

			// switching is case-sensitive, so make everything lower-case
			sName = sName.ToLower();
			// Each accepted name is "s" followed by one letter or digit, and that leading "s" is
			// what the default branch strips when it reports a bad name.
			switch (sName) {
				case "s0":
					id = ConnexionUISchema.ItemsChoiceType9.s0;
					break;
				case "s8":
					id = ConnexionUISchema.ItemsChoiceType9.s8;
					break;
				case "s9":
					id = ConnexionUISchema.ItemsChoiceType9.s9;
					break;
				case "sr":
					id = ConnexionUISchema.ItemsChoiceType9.sr;
					break;
				case "ss":
					id = ConnexionUISchema.ItemsChoiceType9.ss;
					break;
				case "sp":
					id = ConnexionUISchema.ItemsChoiceType9.sp;
					break;
				case "sq":
					id = ConnexionUISchema.ItemsChoiceType9.sq;
					break;
				case "sv":
					id = ConnexionUISchema.ItemsChoiceType9.sv;
					break;
				case "sw":
					id = ConnexionUISchema.ItemsChoiceType9.sw;
					break;
				case "st":
					id = ConnexionUISchema.ItemsChoiceType9.st;
					break;
				case "su":
					id = ConnexionUISchema.ItemsChoiceType9.su;
					break;
				case "sz":
					id = ConnexionUISchema.ItemsChoiceType9.sz;
					break;
				case "sx":
					id = ConnexionUISchema.ItemsChoiceType9.sx;
					break;
				case "sy":
					id = ConnexionUISchema.ItemsChoiceType9.sy;
					break;
				case "sb":
					id = ConnexionUISchema.ItemsChoiceType9.sb;
					break;
				case "sc":
					id = ConnexionUISchema.ItemsChoiceType9.sc;
					break;
				case "sa":
					id = ConnexionUISchema.ItemsChoiceType9.sa;
					break;
				case "sf":
					id = ConnexionUISchema.ItemsChoiceType9.sf;
					break;
				case "sg":
					id = ConnexionUISchema.ItemsChoiceType9.sg;
					break;
				case "sd":
					id = ConnexionUISchema.ItemsChoiceType9.sd;
					break;
				case "se":
					id = ConnexionUISchema.ItemsChoiceType9.se;
					break;
				case "sj":
					id = ConnexionUISchema.ItemsChoiceType9.sj;
					break;
				case "sk":
					id = ConnexionUISchema.ItemsChoiceType9.sk;
					break;
				case "sh":
					id = ConnexionUISchema.ItemsChoiceType9.sh;
					break;
				case "si":
					id = ConnexionUISchema.ItemsChoiceType9.si;
					break;
				case "sn":
					id = ConnexionUISchema.ItemsChoiceType9.sn;
					break;
				case "so":
					id = ConnexionUISchema.ItemsChoiceType9.so;
					break;
				case "sl":
					id = ConnexionUISchema.ItemsChoiceType9.sl;
					break;
				case "sm":
					id = ConnexionUISchema.ItemsChoiceType9.sm;
					break;
				case "s2":
					id = ConnexionUISchema.ItemsChoiceType9.s2;
					break;
				case "s3":
					id = ConnexionUISchema.ItemsChoiceType9.s3;
					break;
				case "s1":
					id = ConnexionUISchema.ItemsChoiceType9.s1;
					break;
				case "s6":
					id = ConnexionUISchema.ItemsChoiceType9.s6;
					break;
				case "s7":
					id = ConnexionUISchema.ItemsChoiceType9.s7;
					break;
				case "s4":
					id = ConnexionUISchema.ItemsChoiceType9.s4;
					break;
				case "s5":
					id = ConnexionUISchema.ItemsChoiceType9.s5;
					break;
				default:
					// string.Format puts the reported code into any {0} placeholder in the message
					// loaded from the resources.
					string sMessage = Resources.LoadString(Resources.Type.eMessage, "strInvalidSubfieldCode");
					if (sName != null && sName.Length > 0) {
						// This drops the leading character so that only the code is shown: "SXY"
						// is lower-cased to "sxy" and then reported as "xy".
						sName = sName.Substring(1);
					}
					// A plain Exception is thrown, so a caller must catch Exception itself to
					// handle an unknown subfield.
					throw new Exception(string.Format(sMessage, sName));
			}
			return id;
		}
	}
}
