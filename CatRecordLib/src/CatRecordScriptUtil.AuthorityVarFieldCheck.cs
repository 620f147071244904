/*
 * Decides whether a name counts as an authority variable field, from a short fixed list plus a
 * three-digit numeric range.
 */
namespace CatRecordLib {
    using System.Runtime.CompilerServices;

    public partial class CatRecordScriptUtil {
        internal static bool IsValidAuthVarField(string sName) {
            bool ret = false;
            // Needed because v002, v004 and v009 fall under the range test, and v1400 is too long
            // for it.
            if (sName == "v002" || sName == "v004" || sName == "v009" || sName == "v1400") {
                ret = true;
            }
            else if (sName != null && sName.Length == 4 && sName[0] == 'v') {
                // Names "v010" to "v999" with exactly three ASCII digits are valid.
                bool allDigits = true;
                int number = 0;
                for (int i = 1; i < 4; i++) {
                    char c = sName[i];
                    if (c < '0' || c > '9') {
                        allDigits = false;
                        break;
                    }
                    number = number * 10 + (c - '0');
                }
                // For example, "v007" gives 7 and fails.
                ret = allDigits && number >= 10;
            }
            return ret;
        }
    }
}
