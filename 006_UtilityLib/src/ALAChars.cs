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
		/// True if the character is in the ALA character set.
		/// </summary>
		public static bool CharExists(char ch)
		{
			throw new NotImplementedException();
		}
	}
}
