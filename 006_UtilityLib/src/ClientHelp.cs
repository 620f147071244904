using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// Opens the program's help.
	/// </summary>
	public class ClientHelp
	{
		/// <summary>
		/// Shows the help topic of a dialog.
		/// </summary>
		public static void ShowContextHelp(Control parent, string sTopic)
		{
			throw new NotImplementedException();
		}
	}
}
