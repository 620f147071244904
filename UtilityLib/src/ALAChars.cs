using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// The ALA character table.
	/// </summary>
	public static class ALAChars
	{
		/// <summary>
		/// The subfield delimiter as shown in field text (U+01C2, the same character as
		/// TemplateEditor.RecordEditor.g_ucSubfieldDelimiter).
		/// </summary>
		public const char SubfieldDelimiter = '\u01C2';

		/// <summary>
		/// True if the character is one of the ALA diacritics (the non-spacing marks of the
		/// MARC-8 set) or the subfield delimiter.
		/// </summary>
		public static bool CharExists(char ch)
		{
			return ch == SubfieldDelimiter || Utility.IsALADiacritic(ch);
		}
	}
}
