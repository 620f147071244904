using System;

namespace Connex
{
	/// <summary>
	/// Where a menu item is shown.
	/// </summary>
	internal class MenuProperties
	{
		public bool m_bShowButton;
		public bool m_bShowInKeymapEditor;
		public bool m_bShowInToolbarEditor;
		public bool m_bShowMenu;
	}
}
