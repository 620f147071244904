using System;

namespace Connex
{
	/// <summary>
	/// Parses the text of search and browse commands.
	/// </summary>
	internal class CommandLineParser
	{
		/// <summary>
		/// Converts a browse index label to its index code, or the reverse.
		/// </summary>
		public static string ConvertBrowseIndex(string sIndex, bool bToLabel)
		{
			throw new NotImplementedException();
		}
	}
}
