using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Assigns a character, menu item, macro or text to a user tool.
	/// </summary>
	internal class UserToolsAssignDlg : Form
	{
		/// <summary>
		/// The dialog's controls are not written yet.
		/// </summary>
		public UserToolsAssignDlg()
		{
			throw new NotImplementedException();
		}

		public string CharacterRadioText { get; set; }
		public string MenuItemRadioText { get; set; }
		public string MacroRadioText { get; set; }
		public string TextRadioText { get; set; }
	}
}
