/*
 * Edits a set of numbered user tool slots, each holding a character, menu item, macro or text
 * definition. Selecting a slot loads its type, definition and tooltip into the controls. Choosing
 * a type refills the definition combo with the matching choices. Assign and Remove change the slot
 * in the working copy and redraw the list, and the caller reads Tools after OK. The parameterless
 * constructor sets only the radio texts, which the four text properties expose.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using KeymapsLib;

namespace Connex
{
	/// <summary>
	/// Assigns a character, menu item, macro or text to a user tool. The dialog edits a copy of
	/// the tools (Tools); OK keeps the copy for the caller to store, Cancel drops it.
	/// </summary>
	internal class UserToolsAssignDlg : Form
	{
		private RadioButton m_rbCharacter = new RadioButton();
		private RadioButton m_rbMenuItem = new RadioButton();
		private RadioButton m_rbMacro = new RadioButton();
		private RadioButton m_rbText = new RadioButton();
		private ListBox m_ToolsList = new ListBox();
		private ComboBox m_DefinitionCombo = new ComboBox();
		private TextBox m_ToolTipText = new TextBox();
		private Button m_AssignButton = new Button();
		private Button m_RemoveButton = new Button();
		private Button m_ListAllButton = new Button();
		private Button m_OKButton = new Button();
		private Button m_CancelButton = new Button();

		/// <summary>
		/// Null until the constructor taking tools replaces it with a copy; the editing handlers
		/// all read from it.
		/// </summary>
		private UserToolDefinition[] m_Tools = null;
		private string[] m_asMenuItems = new string[0];
		private string[] m_asMacros = new string[0];
		/// <summary>
		/// The characters a character tool can insert: "code\tname" lines of the ALA character file.
		/// </summary>
		private string[] m_asCharacters = new string[0];

		/// <summary>
		/// The dialog with its texts only (the tooltips of the user tools are built from them).
		/// </summary>
		public UserToolsAssignDlg()
		{
			Text = "Assign User Tools";
			m_rbCharacter.Text = "Character";
			m_rbMenuItem.Text = "Menu item";
			m_rbMacro.Text = "Macro";
			m_rbText.Text = "Text";
		}

		/// <summary>
		/// Edits a copy of the tools, starting at tool nTool (1-based). The definitions offered
		/// are the menu items (names without "Menu"), the macros ("book!macro") and the
		/// characters of the ALA character file.
		/// </summary>
		public UserToolsAssignDlg(UserToolDefinition[] tools, string[] asMenuItems, string[] asMacros, string sCharactersFile, int nTool)
			: this()
		{
			// Array.Clone copies the slots, not the definitions. The dialog only replaces whole
			// slots, so the caller's array is left unchanged when the dialog is cancelled.
			m_Tools = (UserToolDefinition[])tools.Clone();
			m_asMenuItems = asMenuItems;
			m_asMacros = asMacros;
			// Without a file the list stays empty, and the Character type offers no choices.
			if (sCharactersFile != null && File.Exists(sCharactersFile))
			{
				m_asCharacters = File.ReadAllLines(sCharactersFile);
			}
			// The controls and their handlers must exist before the list is filled and a slot is
			// selected.
			InitializeComponent();
			FillToolsList();
			// Clamps the 1-based tool to a valid index. With 10 slots, nTool 0 gives Max(0, -1) =
			// 0, and nTool 99 gives Min(98, 9) = 9, the last slot.
			m_ToolsList.SelectedIndex = Math.Max(0, Math.Min(nTool - 1, m_Tools.Length - 1));
		}

		private void InitializeComponent()
		{
			Label definitionLabel = new Label();
			Label toolTipLabel = new Label();
			SuspendLayout();

			m_ToolsList.Name = "ToolsList";
			m_ToolsList.Location = new Point(8, 8);
			m_ToolsList.Size = new Size(464, 160);
			m_ToolsList.SelectedIndexChanged += new EventHandler(ToolsList_SelectedIndexChanged);

			RadioButton[] arb = new RadioButton[] { m_rbCharacter, m_rbMenuItem, m_rbMacro, m_rbText };
			for (int i = 0; i < arb.Length; i++)
			{
				arb[i].Name = arb[i].Text.Replace(" ", "") + "Radio";
				arb[i].Location = new Point(8 + i * 100, 176);
				arb[i].Size = new Size(96, 20);
				arb[i].CheckedChanged += new EventHandler(TypeRadio_CheckedChanged);
			}

			definitionLabel.Text = "Assign to:";
			definitionLabel.Location = new Point(8, 207);
			definitionLabel.Size = new Size(80, 20);
			m_DefinitionCombo.Name = "DefinitionCombo";
			m_DefinitionCombo.Location = new Point(92, 204);
			m_DefinitionCombo.Size = new Size(380, 21);

			toolTipLabel.Text = "Tooltip:";
			toolTipLabel.Location = new Point(8, 236);
			toolTipLabel.Size = new Size(80, 20);
			m_ToolTipText.Name = "ToolTipText";
			m_ToolTipText.Location = new Point(92, 233);
			m_ToolTipText.Size = new Size(380, 20);

			Button[] abutton = new Button[] { m_AssignButton, m_RemoveButton, m_ListAllButton, m_OKButton, m_CancelButton };
			string[] asTexts = new string[] { "Assign", "Remove", "List All", "OK", "Cancel" };
			int[] anLeft = new int[] { 8, 89, 170, 316, 397 };
			for (int i = 0; i < abutton.Length; i++)
			{
				abutton[i].Text = asTexts[i];
				abutton[i].Name = asTexts[i].Replace(" ", "") + "Button";
				abutton[i].Location = new Point(anLeft[i], 264);
				abutton[i].Size = new Size(75, 23);
			}
			m_AssignButton.Click += new EventHandler(AssignButton_Click);
			m_RemoveButton.Click += new EventHandler(RemoveButton_Click);
			m_ListAllButton.Click += new EventHandler(ListAllButton_Click);
			m_OKButton.DialogResult = DialogResult.OK;
			m_CancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			ClientSize = new Size(480, 295);
			Controls.AddRange(new Control[] { m_ToolsList, m_rbCharacter, m_rbMenuItem, m_rbMacro, m_rbText,
				definitionLabel, m_DefinitionCombo, toolTipLabel, m_ToolTipText,
				m_AssignButton, m_RemoveButton, m_ListAllButton, m_OKButton, m_CancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "UserToolsAssignDlg";
			ResumeLayout(false);
		}

		/// <summary>
		/// These four return the radio texts set by the parameterless constructor, so they can be
		/// read without building the editing controls.
		/// </summary>
		public string CharacterRadioText
		{
			get { return m_rbCharacter.Text; }
		}

		public string MenuItemRadioText
		{
			get { return m_rbMenuItem.Text; }
		}

		public string MacroRadioText
		{
			get { return m_rbMacro.Text; }
		}

		public string TextRadioText
		{
			get { return m_rbText.Text; }
		}

		/// <summary>
		/// The tools as edited; an empty slot is null.
		/// </summary>
		public UserToolDefinition[] Tools
		{
			get { return m_Tools; }
		}

		/// <summary>
		/// Assigns the tool (1-based) in the copy. The tooltip, when none is given, is built by
		/// the caller from the type and definition.
		/// </summary>
		public void AssignTool(int nTool, Keymaps.Type type, string sDefinition, string sToolTip)
		{
			// A missing type or an empty definition leaves the slot as it was.
			if (type == Keymaps.Type.None || String.IsNullOrEmpty(sDefinition))
			{
				return;
			}
			UserToolDefinition utd = new UserToolDefinition(type, sDefinition,
				String.IsNullOrEmpty(sToolTip) ? null : sToolTip, nTool);
			// The internal name is the tool's menu item, as LoadUserTools names it.
			utd.InternalMenuName += "Menu";
			// nTool runs from 1 to Tools.Length, so tool 3 writes index 2.
			m_Tools[nTool - 1] = utd;
			// Redrawing keeps the current selection, and re-selecting it reloads the controls from
			// the new definition.
			FillToolsList();
		}

		private Keymaps.Type SelectedType
		{
			get
			{
				if (m_rbCharacter.Checked)
				{
					return Keymaps.Type.Character;
				}
				if (m_rbMenuItem.Checked)
				{
					return Keymaps.Type.Command;
				}
				if (m_rbMacro.Checked)
				{
					return Keymaps.Type.Macro;
				}
				return m_rbText.Checked ? Keymaps.Type.Text : Keymaps.Type.None;
			}
		}

		private void FillToolsList()
		{
			// Clearing the items drops the selection, so its index is saved first and restored
			// afterwards.
			int nSelected = m_ToolsList.SelectedIndex;
			m_ToolsList.Items.Clear();
			for (int i = 0; i < m_Tools.Length; i++)
			{
				UserToolDefinition utd = m_Tools[i];
				// Each line is the 1-based number, a tab, and the tool's list text with tabs
				// turned to spaces. An empty slot shows only its number.
				m_ToolsList.Items.Add((i + 1).ToString() + "\t" + ((utd == null) ? "" : utd.GetListAllString().Replace('\t', ' ')));
			}
			if (nSelected >= 0)
			{
				m_ToolsList.SelectedIndex = nSelected;
			}
		}

		private void ToolsList_SelectedIndexChanged(object sender, EventArgs e)
		{
			UserToolDefinition utd = (m_ToolsList.SelectedIndex < 0) ? null : m_Tools[m_ToolsList.SelectedIndex];
			// The radios are set before the definition text because checking a radio clears the
			// combo; in the other order the loaded definition would be wiped. An empty slot or no
			// selection checks Text and leaves the fields empty.
			m_rbCharacter.Checked = (utd != null && utd.Type == Keymaps.Type.Character);
			m_rbMenuItem.Checked = (utd != null && utd.Type == Keymaps.Type.Command);
			m_rbMacro.Checked = (utd != null && utd.Type == Keymaps.Type.Macro);
			m_rbText.Checked = (utd == null || utd.Type == Keymaps.Type.Text);
			m_DefinitionCombo.Text = (utd == null) ? "" : utd.Definition;
			m_ToolTipText.Text = (utd == null) ? "" : utd.ToolTip;
		}

		private void TypeRadio_CheckedChanged(object sender, EventArgs e)
		{
			// Switching radios also raises CheckedChanged for the one turned off; only the one
			// turned on refills the combo.
			if (!((RadioButton)sender).Checked)
			{
				return;
			}
			m_DefinitionCombo.Items.Clear();
			m_DefinitionCombo.Text = "";
			switch (SelectedType)
			{
				case Keymaps.Type.Character:
					foreach (string s in m_asCharacters)
					{
						// "code\tname\tcharacter": the character, from its code, is the last part.
						int nCode;
						string[] asParts = s.Split('\t');
						// Lines with fewer than two tab parts, or whose code is not hex, are
						// skipped. A line starting 0041 gives code 65 and the character A.
						if (asParts.Length >= 2 && int.TryParse(asParts[0], System.Globalization.NumberStyles.HexNumber, null, out nCode))
						{
							m_DefinitionCombo.Items.Add(asParts[0] + "\t" + asParts[1] + "\t" + Char.ConvertFromUtf32(nCode));
						}
					}
					break;
				case Keymaps.Type.Command:
					m_DefinitionCombo.Items.AddRange(m_asMenuItems);
					break;
				case Keymaps.Type.Macro:
					m_DefinitionCombo.Items.AddRange(m_asMacros);
					break;
			}
		}

		private void AssignButton_Click(object sender, EventArgs e)
		{
			if (m_ToolsList.SelectedIndex < 0)
			{
				return;
			}
			AssignTool(m_ToolsList.SelectedIndex + 1, SelectedType, m_DefinitionCombo.Text, m_ToolTipText.Text);
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
			if (m_ToolsList.SelectedIndex < 0)
			{
				return;
			}
			m_Tools[m_ToolsList.SelectedIndex] = null;
			FillToolsList();
		}

		private void ListAllButton_Click(object sender, EventArgs e)
		{
			StringCollection scTools = new StringCollection();
			StringCollection scItems = new StringCollection();
			// Only filled slots are listed, each named by its slot number, so the two collections
			// stay parallel: slot index 2 becomes User Tool 3.
			for (int i = 0; i < m_Tools.Length; i++)
			{
				if (m_Tools[i] != null)
				{
					scTools.Add("User Tool " + (i + 1).ToString());
					scItems.Add(m_Tools[i].GetListAllString());
				}
			}
			using (UserToolListAllDlg dlg = new UserToolListAllDlg(scTools, scItems))
			{
				dlg.ShowDialog(this);
			}
		}
	}
}
