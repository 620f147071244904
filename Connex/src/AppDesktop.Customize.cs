using System;
using System.Collections;
using System.Windows.Forms;
using CatRecordLib;
using KeymapsLib;
using OptionsLib;
using TemplateEditor;

namespace Connex
{
	internal partial class AppDesktop
	{
		/// <summary>
		/// Lists the profile's text strings under the quick-tools Text Strings button; choosing
		/// one inserts it into the active record.
		/// </summary>
		private void LoadQTTextStringsSplitButton()
		{
			QTTextStringsSplitButton.DropDownItems.Clear();
			foreach (DictionaryEntry de in TextStringsDlg.LoadTextStrings(m_sTextStringsPath))
			{
				ToolStripMenuItem item = new ToolStripMenuItem((string)de.Key);
				item.Tag = de.Value;
				item.ToolTipText = (string)de.Value;
				item.Click += new EventHandler(QTTextStringItem_Click);
				QTTextStringsSplitButton.DropDownItems.Add(item);
			}
		}

		private void QTTextStringItem_Click(object sender, System.EventArgs e)
		{
			InsertTextString((string)((ToolStripItem)sender).Tag);
		}

		/// <summary>
		/// Inserts the text at the caret of the active record's editor; nothing without one.
		/// </summary>
		private void InsertTextString(String sText)
		{
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			if (rec == null || rec.editor == null || String.IsNullOrEmpty(sText))
			{
				return;
			}
			MarcTextBoxBase box = rec.editor.GetActiveEditControl();
			if (box != null && !box.ReadOnly)
			{
				box.SelectedText = sText;
			}
		}

		private void QTTextStringsManageClick(object sender, System.EventArgs e)
		{
			ToolsTextStringsMenu_Click(sender, e);
		}

		/// <summary>
		/// Lists the assigned keys.
		/// </summary>
		private void ViewAssignedKeysMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ViewAssignedKeysMenu))
			{
				return;
			}
			if (m_Keymaps == null)
			{
				return;
			}
			using (KeymapsDlg dlg = new KeymapsDlg(m_Keymaps, true))
			{
				dlg.ShowDialog(this);
			}
		}

		/// <summary>
		/// Edits the text strings; on OK they are saved and the quick-tools button lists them
		/// again.
		/// </summary>
		private void ToolsTextStringsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsTextStringsMenu))
			{
				return;
			}
			using (TextStringsDlg dlg = new TextStringsDlg(m_sTextStringsPath))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			LoadQTTextStringsSplitButton();
		}

		/// <summary>
		/// Edits the assigned keys; on OK the user's keymap is saved and the menu shortcuts
		/// show the new keys.
		/// </summary>
		private void ToolsKeymapsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsKeymapsMenu))
			{
				return;
			}
			if (m_Keymaps == null)
			{
				return;
			}
			using (KeymapsDlg dlg = new KeymapsDlg(m_Keymaps, false))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			m_Keymaps.UpdateMenuShortcuts(ConnexionMainMenuStrip);
		}

		/// <summary>
		/// Edits the options; on OK the changed ones are stored in the profile and applied.
		/// </summary>
		private void ToolsOptionsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsOptionsMenu))
			{
				return;
			}
			using (OptionsDlg dlg = new OptionsDlg(m_Options))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
			}
			ApplyOptions(false);
		}

		/// <summary>
		/// Chooses a profile (and the default and prompt settings); another profile than the
		/// current one is loaded, after the windows are closed and the session logged off.
		/// </summary>
		private void ToolsProfilesMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsProfilesMenu))
			{
				return;
			}
			string sProfileName = null;
			using (ProfilesChooseDlg dlg = new ProfilesChooseDlg(this, m_sAppCurrentProfileName))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				sProfileName = dlg.ProfileName;
			}
			if (String.IsNullOrEmpty(sProfileName) || sProfileName == m_sAppCurrentProfileName)
			{
				return;
			}
			// The open windows and the session belong to the profile left; a record whose
			// closing the user cancels keeps the current profile.
			if (!CloseAllChildWindows())
			{
				return;
			}
			if (LoggedOn)
			{
				m_HostSession.Logoff(false);
			}
			m_sAppCurrentProfileName = sProfileName;
			LoadProfile(sProfileName, false);
		}

		/// <summary>
		/// Chooses the commands that have a button on the client toolbar, their order and the
		/// separators; on OK the toolbar setting is saved to the profile and the toolbar is
		/// built again.
		/// </summary>
		private void ToolsToolbarEditorMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsToolbarEditorMenu))
			{
				return;
			}
			String sSetting = (m_sToolbarSetting != null) ? m_sToolbarSetting : DEFAULT_TOOLBAR_SETTING;
			ArrayList alShown = new ArrayList();
			foreach (String s in sSetting.Split(TOOLBAR_SETTING_SEPARATOR))
			{
				if (s.Trim().Length > 0)
				{
					alShown.Add(s.Trim());
				}
			}
			// The commands that may have a button, in menu order, and any other command the
			// setting holds.
			ArrayList alNames = new ArrayList();
			ArrayList alTexts = new ArrayList();
			ArrayList alCandidates = new ArrayList(m_asMenuItemEnglishText);
			alCandidates.AddRange(alShown);
			foreach (String sName in alCandidates)
			{
				MenuProperties mp = (MenuProperties)m_htMenus[sName];
				ToolStripMenuItem menuItem = FindMenuItem(sName);
				if (alNames.Contains(sName) || mp == null || menuItem == null
					|| !mp.m_bShowInToolbarEditor || !mp.m_bShowButton)
				{
					continue;
				}
				// The text shows the menu path, e.g. "Cataloging > Search > WorldCat".
				String sText = menuItem.Text.Replace("&", "");
				for (ToolStripItem owner = menuItem.OwnerItem; owner != null; owner = owner.OwnerItem)
				{
					sText = owner.Text.Replace("&", "") + " > " + sText;
				}
				alNames.Add(sName);
				alTexts.Add(sText);
			}

			ArrayList alNewShown = null;
			using (ToolbarEditorDlg dlg = new ToolbarEditorDlg((string[])alNames.ToArray(typeof(string)),
				(string[])alTexts.ToArray(typeof(string)), alShown, m_sEnglishSeparator))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				alNewShown = dlg.ShownNames;
			}
			m_sToolbarSetting = String.Join(TOOLBAR_SETTING_SEPARATOR.ToString(), (string[])alNewShown.ToArray(typeof(string)));
			string sMainSection = m_SystemResourceMgr.GetString("Options", m_ci);
			m_ProfileSettings.SaveSetting(sMainSection, "ToolbarSetting", m_sToolbarSetting);

			InitToolbar();
			SetToolbarsFromOptionsFile();
			SetButtonsState();
		}
	}
}
