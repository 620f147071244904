using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace KeymapsLib
{
	/// <summary>
	/// Keyboard maps: keys assigned to characters, menu commands, macros and text strings.
	/// The application's default keymap (beside the program) is read first, then the user's
	/// keymap in the profile folder, whose keys win; a user key of type None takes a default
	/// key away. A keymap file is
	/// &lt;Keymap&gt;&lt;Key Keys="Ctrl+F1" Type="Command" Definition="FileLogon"/&gt;...&lt;/Keymap&gt;.
	/// A Command's definition is a menu item's name without its "Menu" ending (the full name is
	/// taken too).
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
		/// One key's assignment.
		/// </summary>
		public class KeyEntry
		{
			public Keys Key;
			public Type Type;
			public string Definition;

			public KeyEntry(Keys key, Type type, string sDefinition)
			{
				Key = key;
				Type = type;
				Definition = sDefinition;
			}

			/// <summary>
			/// The key as written in keymap files and shown to the user, e.g. "Ctrl+Shift+F1".
			/// </summary>
			public string KeyText
			{
				get { return Keymaps.KeyToString(Key); }
			}
		}

		/// <summary>
		/// The application's default keymap file when the options name none.
		/// </summary>
		public const string DEFAULT_APP_KEYMAP_FILE = "DefaultKeymap.xml";
		private const string ROOT_ELEMENT = "Keymap";
		private const string KEY_ELEMENT = "Key";
		private const string MENU_SUFFIX = "Menu";

		private string m_sAppName;
		private string m_sAppKeymapFile;
		private string m_sUserKeymapFile;
		private string[] m_asMenuItemEnglishText;
		private Hashtable m_htMenus;
		/// <summary>
		/// Keys -> KeyEntry of the application's default keymap (empty when it is ignored).
		/// </summary>
		private Hashtable m_htAppKeys = new Hashtable();
		/// <summary>
		/// Keys -> KeyEntry of the user's keymap.
		/// </summary>
		private Hashtable m_htUserKeys = new Hashtable();

		/// <summary>
		/// Loads the application's and the profile's keymaps.
		/// </summary>
		public Keymaps(string sAppName, string sAppExePath, string sProfilePath, string sDefaultKeymap,
			bool bIgnoreAppDefaultKeymap, MenuStrip menuStrip, string[] asMenuItemEnglishText,
			string sTextStringsPath, Hashtable htMenus)
		{
			m_sAppName = sAppName;
			m_asMenuItemEnglishText = asMenuItemEnglishText;
			m_htMenus = htMenus;

			string sAppKeymap = (sDefaultKeymap == null || sDefaultKeymap == "") ? DEFAULT_APP_KEYMAP_FILE : sDefaultKeymap;
			m_sAppKeymapFile = Path.Combine(sAppExePath, sAppKeymap);
			ResourceManager systemStrings = new ResourceManager("Connex.SystemStrings", typeof(Keymaps).Assembly);
			m_sUserKeymapFile = Path.Combine(sProfilePath, systemStrings.GetString("UserKeymapFile"));

			if (!bIgnoreAppDefaultKeymap)
			{
				LoadFile(m_sAppKeymapFile, m_htAppKeys);
			}
			LoadFile(m_sUserKeymapFile, m_htUserKeys);
		}

		/// <summary>
		/// The user's keymap file (in the profile folder).
		/// </summary>
		public string UserKeymapFile
		{
			get { return m_sUserKeymapFile; }
		}

		/// <summary>
		/// The internal names of the menu items, in menu order.
		/// </summary>
		public string[] MenuItemNames
		{
			get { return m_asMenuItemEnglishText; }
		}

		/// <summary>
		/// The menu properties by menu item name (Connex.MenuProperties values).
		/// </summary>
		public Hashtable Menus
		{
			get { return m_htMenus; }
		}

		/// <summary>
		/// Every assigned key (defaults and the user's), sorted by key text.
		/// </summary>
		public ArrayList GetEntries()
		{
			SortedList sl = new SortedList();
			foreach (Keys key in GetAssignedKeys())
			{
				KeyEntry entry = Find(key);
				if (entry != null)
				{
					sl[entry.KeyText] = entry;
				}
			}
			return new ArrayList(sl.Values);
		}

		/// <summary>
		/// The key's assignment, or null when the key is not assigned.
		/// </summary>
		public KeyEntry Find(Keys key)
		{
			KeyEntry entry = (KeyEntry)m_htUserKeys[key];
			if (entry == null)
			{
				entry = (KeyEntry)m_htAppKeys[key];
			}
			if (entry == null || entry.Type == Type.None)
			{
				return null;
			}
			return entry;
		}

		/// <summary>
		/// Assigns the key in the user's keymap (kept until Save).
		/// </summary>
		public void Assign(Keys key, Type type, string sDefinition)
		{
			if (type == Type.None)
			{
				Remove(key);
				return;
			}
			m_htUserKeys[key] = new KeyEntry(key, type, sDefinition == null ? "" : sDefinition);
		}

		/// <summary>
		/// Takes the key's assignment away (kept until Save). A default key is masked by a user
		/// entry of type None.
		/// </summary>
		public void Remove(Keys key)
		{
			if (m_htAppKeys.ContainsKey(key))
			{
				m_htUserKeys[key] = new KeyEntry(key, Type.None, "");
			}
			else
			{
				m_htUserKeys.Remove(key);
			}
		}

		/// <summary>
		/// Writes the user's keymap file.
		/// </summary>
		public void Save()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement(ROOT_ELEMENT);
			doc.AppendChild(root);
			SortedList sl = new SortedList();
			foreach (KeyEntry entry in m_htUserKeys.Values)
			{
				sl[entry.KeyText] = entry;
			}
			foreach (KeyEntry entry in sl.Values)
			{
				XmlElement el = doc.CreateElement(KEY_ELEMENT);
				el.SetAttribute("Keys", entry.KeyText);
				el.SetAttribute("Type", TypeToString(entry.Type));
				el.SetAttribute("Definition", entry.Definition);
				root.AppendChild(el);
			}
			UtilityLib.ProfileSettings.WriteXmlFile(doc, m_sUserKeymapFile);
		}

		/// <summary>
		/// Shows the assigned keys as the menu items' shortcuts: every menu item's shortcut is
		/// cleared, then each Command key is set on the item it names.
		/// </summary>
		public void UpdateMenuShortcuts(MenuStrip menuStrip)
		{
			Hashtable htItems = new Hashtable();
			foreach (ToolStripItem item in menuStrip.Items)
			{
				CollectMenuItems(item, htItems);
			}
			foreach (ToolStripMenuItem menuItem in htItems.Values)
			{
				menuItem.ShortcutKeys = Keys.None;
				menuItem.ShortcutKeyDisplayString = null;
			}
			foreach (Keys key in GetAssignedKeys())
			{
				KeyEntry entry = Find(key);
				if (entry == null || entry.Type != Type.Command || entry.Definition == null || entry.Definition == "")
				{
					continue;
				}
				ToolStripMenuItem menuItem = (ToolStripMenuItem)htItems[entry.Definition + MENU_SUFFIX];
				if (menuItem == null)
				{
					menuItem = (ToolStripMenuItem)htItems[entry.Definition];
				}
				if (menuItem == null)
				{
					continue;
				}
				try
				{
					menuItem.ShortcutKeys = key;
				}
				catch (ArgumentException)
				{
					// not a valid menu shortcut (e.g. a plain letter): shown only
					menuItem.ShortcutKeyDisplayString = entry.KeyText;
				}
				menuItem.ShowShortcutKeys = true;
			}
		}

		/// <summary>
		/// The key as "Ctrl+Alt+Shift+F1".
		/// </summary>
		public static string KeyToString(Keys key)
		{
			StringBuilder sb = new StringBuilder();
			if ((key & Keys.Control) == Keys.Control)
			{
				sb.Append("Ctrl+");
			}
			if ((key & Keys.Alt) == Keys.Alt)
			{
				sb.Append("Alt+");
			}
			if ((key & Keys.Shift) == Keys.Shift)
			{
				sb.Append("Shift+");
			}
			sb.Append((key & Keys.KeyCode).ToString());
			return sb.ToString();
		}

		/// <summary>
		/// Reads a key written by KeyToString; false if it is not one.
		/// </summary>
		public static bool TryParseKey(string sKey, out Keys key)
		{
			key = Keys.None;
			if (sKey == null || sKey.Trim() == "")
			{
				return false;
			}
			string[] asParts = sKey.Split('+');
			for (int i = 0; i < asParts.Length; i++)
			{
				string sPart = asParts[i].Trim();
				if (i < asParts.Length - 1)
				{
					switch (sPart.ToLowerInvariant())
					{
						case "ctrl":
						case "control":	key |= Keys.Control;	break;
						case "alt":		key |= Keys.Alt;		break;
						case "shift":	key |= Keys.Shift;		break;
						default:		return false;
					}
				}
				else
				{
					Keys code;
					if (sPart == "" || !Enum.TryParse<Keys>(sPart, true, out code) || (code & ~Keys.KeyCode) != 0)
					{
						return false;
					}
					key |= code;
				}
			}
			return true;
		}

		/// <summary>
		/// The type's name as written in keymap files (the enum has alias names, so ToString
		/// is not used).
		/// </summary>
		public static string TypeToString(Type type)
		{
			switch (type)
			{
				case Type.Character:	return "Character";
				case Type.Command:		return "Command";
				case Type.Macro:		return "Macro";
				case Type.Text:			return "Text";
				default:				return "None";
			}
		}

		private ArrayList GetAssignedKeys()
		{
			ArrayList al = new ArrayList(m_htAppKeys.Keys);
			foreach (Keys key in m_htUserKeys.Keys)
			{
				if (!m_htAppKeys.ContainsKey(key))
				{
					al.Add(key);
				}
			}
			return al;
		}

		private static void CollectMenuItems(ToolStripItem item, Hashtable htItems)
		{
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (menuItem == null)
			{
				return;
			}
			if (menuItem.Name != null && menuItem.Name != "")
			{
				htItems[menuItem.Name] = menuItem;
			}
			foreach (ToolStripItem child in menuItem.DropDownItems)
			{
				CollectMenuItems(child, htItems);
			}
		}

		/// <summary>
		/// Reads a keymap file into htKeys; a missing or unreadable file leaves it empty.
		/// Entries with an unreadable key or type are skipped.
		/// </summary>
		private static void LoadFile(string sFile, Hashtable htKeys)
		{
			if (!File.Exists(sFile))
			{
				return;
			}
			XmlDocument doc = new XmlDocument();
			try
			{
				doc.Load(sFile);
			}
			catch (XmlException)
			{
				// an unreadable keymap counts as an empty one
				return;
			}
			foreach (XmlNode node in doc.DocumentElement.ChildNodes)
			{
				XmlElement el = node as XmlElement;
				if (el == null || el.Name != KEY_ELEMENT)
				{
					continue;
				}
				Keys key;
				Type type;
				if (!TryParseKey(el.GetAttribute("Keys"), out key)
					|| !Enum.TryParse<Type>(el.GetAttribute("Type"), true, out type))
				{
					continue;
				}
				htKeys[key] = new KeyEntry(key, type, el.GetAttribute("Definition"));
			}
		}
	}
}
