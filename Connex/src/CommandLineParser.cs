using System;

namespace Connex
{
	/// <summary>
	/// Parses the text of search and browse commands.
	/// </summary>
	internal class CommandLineParser
	{
		/// <summary>
		/// Converts a browse index code to the label a user types, or (bToLabel false) a label to
		/// its code, as the browse dialog pairs them: "ti" with "ti:", "ti1" with "ti=", "tiw"
		/// with "tiw=" ("mi" and "nx" take "=" too). Text that is neither is returned unchanged.
		/// </summary>
		public static string ConvertBrowseIndex(string sIndex, bool bToLabel)
		{
			if (sIndex == null || sIndex.Length < 2)
			{
				return sIndex;
			}
			if (bToLabel)
			{
				if (sIndex.EndsWith(":") || sIndex.EndsWith("="))
				{
					return sIndex;
				}
				if (sIndex.EndsWith("1"))
				{
					return sIndex.Substring(0, sIndex.Length - 1) + "=";
				}
				return sIndex + (IsEqualsCode(sIndex) ? "=" : ":");
			}
			string sCode = sIndex.Substring(0, sIndex.Length - 1);
			if (sIndex.EndsWith(":"))
			{
				return sCode;
			}
			if (sIndex.EndsWith("="))
			{
				return IsEqualsCode(sCode) ? sCode : sCode + "1";
			}
			return sIndex;
		}

		/// <summary>
		/// True for the codes whose label ends in "=" with no "1" to drop: the phrase indexes
		/// ("tiw") and "mi" and "nx".
		/// </summary>
		private static bool IsEqualsCode(string sCode)
		{
			return sCode.EndsWith("w") || sCode == "mi" || sCode == "nx";
		}
	}
}
