using System;
using System.Collections;
using System.Windows.Forms;

namespace KeymapsLib
{
	/// <summary>
	/// Keyboard maps: keys assigned to characters, menu commands, macros and text strings.
	/// </summary>
	public class Keymaps
	{
		/// <summary>
		/// What a key is assigned to.
		/// </summary>
		public enum Type
		{
			None = 0,
			Character = 1,
			KEY_TYPE_CHAR = Character,
			Command = 2,
			KEY_TYPE_MENU = Command,
			Macro = 3,
			KEY_TYPE_MACRO = Macro,
			Text = 4,
			KEY_TYPE_TEXT = Text
		}

		/// <summary>
		/// Loads the application's and the profile's keymaps.
		/// </summary>
		public Keymaps(string sAppName, string sAppExePath, string sProfilePath, string sDefaultKeymap,
			bool bIgnoreAppDefaultKeymap, MenuStrip menuStrip, string[] asMenuItemEnglishText,
			string sTextStringsPath, Hashtable htMenus)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows the assigned keys as the menu items' shortcuts.
		/// </summary>
		public void UpdateMenuShortcuts(MenuStrip menuStrip)
		{
			throw new NotImplementedException();
		}
	}
}
