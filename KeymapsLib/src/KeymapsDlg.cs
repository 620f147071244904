/*
 * A dialog for viewing and editing key assignments. It reads the keymaps' entries into two tables
 * keyed by Keys: one stays as first read, the other takes every Assign and Remove. Each edit
 * rebuilds the list from Entries, sorted by key text. Selecting a row loads its key, type and
 * definition into the edit controls, and pressing a key in the key box sets the pending key. OK
 * calls ApplyChanges, which sends only removed, new or changed keys to the keymaps, saves, and
 * makes the edited table the new baseline.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace KeymapsLib
{
	/// <summary>
	/// Tools > Keymaps: the assigned keys, with assign and remove. The dialog edits a copy of
	/// the assignments; OK stores the changes in the keymaps and saves the user's keymap file,
	/// Cancel drops them. Read-only (View > Assigned Keys) it only lists the keys.
	/// </summary>
	public class KeymapsDlg : Form
	{
		private Keymaps m_Keymaps = null;
		private bool m_bReadOnly = false;
		/// <summary>
		/// Keys -> Keymaps.KeyEntry as first read.
		/// </summary>
		private Hashtable m_htOriginal = new Hashtable();
		/// <summary>
		/// Keys -> Keymaps.KeyEntry as edited.
		/// </summary>
		private Hashtable m_htKeys = new Hashtable();
		/// <summary>
		/// The key that Assign uses, from a press in the key box or from the selected row; while it
		/// is Keys.None, Assign shows a message instead.
		/// </summary>
		private Keys m_NewKey = Keys.None;
		/// <summary>
		/// The types a key can be assigned to, in the order of the type combo box.
		/// </summary>
		private static readonly Keymaps.Type[] m_aTypes = new Keymaps.Type[] { Keymaps.Type.Character,
			Keymaps.Type.Command, Keymaps.Type.Macro, Keymaps.Type.Text };

		private ListView m_KeysList = null;
		private Label m_KeyLabel = null;
		private TextBox m_KeyText = null;
		private Label m_TypeLabel = null;
		private ComboBox m_TypeCombo = null;
		private Label m_DefinitionLabel = null;
		private ComboBox m_DefinitionCombo = null;
		private Button m_AssignButton = null;
		private Button m_RemoveButton = null;
		private Button m_OKButton = null;
		private Button m_CancelButton = null;

		/// <summary>
		/// Lists the keys of keymaps; bReadOnly shows them without the editing controls.
		/// </summary>
		public KeymapsDlg(Keymaps keymaps, bool bReadOnly)
		{
			m_Keymaps = keymaps;
			m_bReadOnly = bReadOnly;
			foreach (Keymaps.KeyEntry entry in keymaps.GetEntries())
			{
				// Both tables start with the same entry objects; AssignKey stores new entries
				// rather than changing these, so m_htOriginal keeps the values as read.
				m_htOriginal[entry.Key] = entry;
				m_htKeys[entry.Key] = entry;
			}
			// Must run after m_bReadOnly is set, since it hides controls by that flag, and before
			// the definition combo is filled.
			InitializeComponent();
			if (keymaps.MenuItemNames != null)
			{
				foreach (string sName in keymaps.MenuItemNames)
				{
					// A trailing "Menu" is cut off, so "FileMenu" is listed as "File".
					m_DefinitionCombo.Items.Add(sName.EndsWith("Menu") ? sName.Substring(0, sName.Length - 4) : sName);
				}
			}
			FillKeysList();
		}

		private void InitializeComponent()
		{
			m_KeysList = new ListView();
			m_KeyLabel = new Label();
			m_KeyText = new TextBox();
			m_TypeLabel = new Label();
			m_TypeCombo = new ComboBox();
			m_DefinitionLabel = new Label();
			m_DefinitionCombo = new ComboBox();
			m_AssignButton = new Button();
			m_RemoveButton = new Button();
			m_OKButton = new Button();
			m_CancelButton = new Button();
			SuspendLayout();

			m_KeysList.Name = "KeysList";
			m_KeysList.View = View.Details;
			m_KeysList.FullRowSelect = true;
			m_KeysList.HideSelection = false;
			m_KeysList.MultiSelect = false;
			m_KeysList.Location = new Point(8, 8);
			m_KeysList.Size = new Size(464, 260);
			m_KeysList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_KeysList.Columns.Add("Key", 120);
			m_KeysList.Columns.Add("Type", 80);
			m_KeysList.Columns.Add("Assigned to", 240);
			m_KeysList.SelectedIndexChanged += new EventHandler(KeysList_SelectedIndexChanged);

			m_KeyLabel.Text = "Key (press it):";
			m_KeyLabel.Location = new Point(8, 280);
			m_KeyLabel.Size = new Size(110, 16);
			m_KeyLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

			m_KeyText.Name = "KeyText";
			m_KeyText.Location = new Point(120, 277);
			m_KeyText.Size = new Size(150, 20);
			m_KeyText.ReadOnly = true;
			m_KeyText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_KeyText.KeyDown += new KeyEventHandler(KeyText_KeyDown);

			m_TypeLabel.Text = "Type:";
			m_TypeLabel.Location = new Point(8, 306);
			m_TypeLabel.Size = new Size(110, 16);
			m_TypeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

			m_TypeCombo.Name = "TypeCombo";
			m_TypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_TypeCombo.Location = new Point(120, 303);
			m_TypeCombo.Size = new Size(150, 21);
			m_TypeCombo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			foreach (Keymaps.Type type in m_aTypes)
			{
				m_TypeCombo.Items.Add(TypeName(type));
			}
			m_TypeCombo.SelectedIndex = 0;

			m_DefinitionLabel.Text = "Assign to:";
			m_DefinitionLabel.Location = new Point(8, 332);
			m_DefinitionLabel.Size = new Size(110, 16);
			m_DefinitionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

			m_DefinitionCombo.Name = "DefinitionCombo";
			m_DefinitionCombo.DropDownStyle = ComboBoxStyle.DropDown;
			m_DefinitionCombo.Location = new Point(120, 329);
			m_DefinitionCombo.Size = new Size(352, 21);
			m_DefinitionCombo.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			m_AssignButton.Name = "AssignButton";
			m_AssignButton.Text = "Assign";
			m_AssignButton.Location = new Point(8, 362);
			m_AssignButton.Size = new Size(75, 23);
			m_AssignButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_AssignButton.Click += new EventHandler(AssignButton_Click);

			m_RemoveButton.Name = "RemoveButton";
			m_RemoveButton.Text = "Remove";
			m_RemoveButton.Location = new Point(89, 362);
			m_RemoveButton.Size = new Size(75, 23);
			m_RemoveButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			m_RemoveButton.Click += new EventHandler(RemoveButton_Click);

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(316, 362);
			m_OKButton.Size = new Size(75, 23);
			m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_OKButton.Click += new EventHandler(OKButton_Click);

			m_CancelButton.Name = "CancelButton";
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(397, 362);
			m_CancelButton.Size = new Size(75, 23);
			m_CancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_CancelButton.DialogResult = DialogResult.Cancel;

			CancelButton = m_CancelButton;
			ClientSize = new Size(480, 394);
			Controls.AddRange(new Control[] { m_KeysList, m_KeyLabel, m_KeyText, m_TypeLabel, m_TypeCombo,
				m_DefinitionLabel, m_DefinitionCombo, m_AssignButton, m_RemoveButton, m_OKButton, m_CancelButton });
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "KeymapsDlg";
			Text = "Keymaps";

			if (m_bReadOnly)
			{
				// only the list and a Close button
				foreach (Control c in new Control[] { m_KeyLabel, m_KeyText, m_TypeLabel, m_TypeCombo,
					m_DefinitionLabel, m_DefinitionCombo, m_AssignButton, m_RemoveButton, m_OKButton })
				{
					c.Visible = false;
				}
				m_KeysList.Size = new Size(464, 346);
				m_CancelButton.Text = "Close";
				Text = "Assigned Keys";
			}
			ResumeLayout(false);
		}

		/// <summary>
		/// The assignments as edited: Keymaps.KeyEntry sorted by key text.
		/// </summary>
		public ArrayList Entries
		{
			get
			{
				SortedList sl = new SortedList();
				foreach (Keymaps.KeyEntry entry in m_htKeys.Values)
				{
					// Keyed by display text, so if two entries share a key text only the last one
					// read is kept.
					sl[entry.KeyText] = entry;
				}
				return new ArrayList(sl.Values);
			}
		}

		/// <summary>
		/// The type's name as shown (the enum has several names for each value).
		/// </summary>
		private static string TypeName(Keymaps.Type type)
		{
			switch (type)
			{
				case Keymaps.Type.Character:	return "Character";
				case Keymaps.Type.Command:		return "Command";
				case Keymaps.Type.Macro:		return "Macro";
				case Keymaps.Type.Text:			return "Text";
				// Reached for Keymaps.Type.None and any value not listed above.
				default:						return "None";
			}
		}

		private void FillKeysList()
		{
			m_KeysList.BeginUpdate();
			// The list is rebuilt from scratch, and each row's Tag holds its entry so the
			// selection and Remove handlers can get its key.
			m_KeysList.Items.Clear();
			foreach (Keymaps.KeyEntry entry in Entries)
			{
				ListViewItem lvi = new ListViewItem(new string[] { entry.KeyText, TypeName(entry.Type), entry.Definition });
				lvi.Tag = entry;
				m_KeysList.Items.Add(lvi);
			}
			m_KeysList.EndUpdate();
		}

		/// <summary>
		/// Assigns the key in the copy.
		/// </summary>
		public void AssignKey(Keys key, Keymaps.Type type, string sDefinition)
		{
			// No key or type None is ignored without a message; a null definition is stored as "".
			if (key == Keys.None || type == Keymaps.Type.None)
			{
				return;
			}
			// An existing entry for the key is replaced, not merged.
			m_htKeys[key] = new Keymaps.KeyEntry(key, type, sDefinition == null ? "" : sDefinition);
			FillKeysList();
		}

		/// <summary>
		/// Removes the key's assignment from the copy.
		/// </summary>
		public void RemoveKey(Keys key)
		{
			m_htKeys.Remove(key);
			FillKeysList();
		}

		/// <summary>
		/// Stores the changed assignments in the keymaps and saves the user's keymap file.
		/// </summary>
		public void ApplyChanges()
		{
			// First pass: keys that were read but are gone from the copy are removed from the
			// keymaps.
			foreach (Keys key in m_htOriginal.Keys)
			{
				if (!m_htKeys.ContainsKey(key))
				{
					m_Keymaps.Remove(key);
				}
			}
			foreach (Keymaps.KeyEntry entry in m_htKeys.Values)
			{
				Keymaps.KeyEntry old = (Keymaps.KeyEntry)m_htOriginal[entry.Key];
				// An entry is sent only when it is new or its type or definition differ, so
				// unchanged keys are not reassigned.
				if (old == null || old.Type != entry.Type || old.Definition != entry.Definition)
				{
					m_Keymaps.Assign(entry.Key, entry.Type, entry.Definition);
				}
			}
			m_Keymaps.Save();
			// Once saved, the edits become the baseline, so a second call sends only later
			// changes.
			m_htOriginal = (Hashtable)m_htKeys.Clone();
		}

		private void KeysList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_KeysList.SelectedItems.Count == 0)
			{
				return;
			}
			Keymaps.KeyEntry entry = (Keymaps.KeyEntry)m_KeysList.SelectedItems[0].Tag;
			m_NewKey = entry.Key;
			m_KeyText.Text = entry.KeyText;
			// The combo's index matches the position in m_aTypes.
			m_TypeCombo.SelectedIndex = Array.IndexOf(m_aTypes, entry.Type);
			m_DefinitionCombo.Text = entry.Definition;
		}

		private void KeyText_KeyDown(object sender, KeyEventArgs e)
		{
			Keys code = e.KeyCode;
			// The key press is swallowed so it neither types into the box nor triggers anything
			// else.
			e.SuppressKeyPress = true;
			e.Handled = true;
			// A lone modifier is skipped, so the user can hold Ctrl, Shift or Alt and then press
			// the key; KeyData keeps the modifiers, giving for example Ctrl+Shift+F5.
			if (code == Keys.ControlKey || code == Keys.ShiftKey || code == Keys.Menu || code == Keys.None)
			{
				return;
			}
			m_NewKey = e.KeyData;
			m_KeyText.Text = Keymaps.KeyToString(m_NewKey);
		}

		private void AssignButton_Click(object sender, EventArgs e)
		{
			if (m_NewKey == Keys.None)
			{
				MessageBox.Show(this, "Press the key to assign in the Key box.", Text);
				return;
			}
			// The type is looked up by the combo's position in m_aTypes.
			AssignKey(m_NewKey, m_aTypes[m_TypeCombo.SelectedIndex], m_DefinitionCombo.Text);
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
			if (m_KeysList.SelectedItems.Count == 0)
			{
				return;
			}
			// Removes the selected row's key, not the key shown in the key box.
			RemoveKey(((Keymaps.KeyEntry)m_KeysList.SelectedItems[0].Tag).Key);
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// Cancel never reaches ApplyChanges, so its edits are lost with the copy.
			ApplyChanges();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
