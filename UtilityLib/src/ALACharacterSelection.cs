using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// Picker of ALA characters that inserts the chosen character into a combo box. The
	/// characters are read from alachars.txt beside the program ("hex code TAB name" a line).
	/// In a toolbar's drop-down (ToolStripALAEntry) it is a list; alone it is a dialog with
	/// Insert and Close. Each character inserted is added to ListOfInsertedCharacters.
	/// </summary>
	public class ALACharacterSelection : Form
	{
		private const string m_sCharactersFile = "alachars.txt";
		private string m_sListOfInsertedCharacters = "";
		private ComboBox m_Combo = null;
		private ToolStripComboBox m_tsCombo = null;
		private int m_nInsertionPoint = 0;
		private ListBox m_CharacterList = null;

		/// <summary>
		/// Picker for a tool strip combo box (the ALA entry of the toolbar).
		/// </summary>
		public ALACharacterSelection(string sExePath, ToolStripComboBox tsCombo, int nStartInsertionPoint,
			Form parent, ProfileSettings profileSettings)
		{
			m_tsCombo = tsCombo;
			m_nInsertionPoint = nStartInsertionPoint;
			InitializeComponent(sExePath);
			// Shown inside the toolbar's drop-down, not as a window of its own.
			TopLevel = false;
			FormBorderStyle = FormBorderStyle.None;
			ClientSize = new Size(300, 240);
			m_CharacterList.Dock = DockStyle.Fill;
			m_CharacterList.Click += new EventHandler(InsertButton_Click);
		}

		/// <summary>
		/// Picker for a dialog's combo box; with no combo box, the characters picked are only
		/// listed in ListOfInsertedCharacters for the caller to insert.
		/// </summary>
		public ALACharacterSelection(string sExePath, ComboBox combo, int nStartInsertionPoint,
			Form parent, ProfileSettings profileSettings)
		{
			m_Combo = combo;
			m_nInsertionPoint = nStartInsertionPoint;
			InitializeComponent(sExePath);
			Text = "ALA Characters";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(330, 300);
			m_CharacterList.SetBounds(8, 8, 314, 250);
			Button insertButton = new Button();
			insertButton.Text = "Insert";
			insertButton.SetBounds(142, 266, 86, 26);
			insertButton.Click += new EventHandler(InsertButton_Click);
			Button closeButton = new Button();
			closeButton.Text = "Close";
			closeButton.DialogResult = DialogResult.Cancel;
			closeButton.SetBounds(236, 266, 86, 26);
			Controls.Add(insertButton);
			Controls.Add(closeButton);
			AcceptButton = insertButton;
			CancelButton = closeButton;
		}

		/// <summary>
		/// The characters inserted so far.
		/// </summary>
		public string ListOfInsertedCharacters
		{
			get { return m_sListOfInsertedCharacters; }
		}

		private void InitializeComponent(string sExePath)
		{
			m_CharacterList = new ListBox();
			m_CharacterList.Name = "CharacterList";
			m_CharacterList.IntegralHeight = false;
			m_CharacterList.DoubleClick += new EventHandler(InsertButton_Click);
			m_CharacterList.KeyDown += new KeyEventHandler(CharacterList_KeyDown);
			Controls.Add(m_CharacterList);
			string sFolder = File.Exists(sExePath) ? Path.GetDirectoryName(sExePath) : sExePath;
			string sFile = Path.Combine(sFolder, m_sCharactersFile);
			if (File.Exists(sFile))
			{
				foreach (string sLine in File.ReadAllLines(sFile))
				{
					string[] saParts = sLine.Split('\t');
					int nCode;
					if (saParts.Length == 2 && Int32.TryParse(saParts[0], NumberStyles.HexNumber, null, out nCode))
						m_CharacterList.Items.Add(new CharacterItem((char)nCode, saParts[1]));
				}
			}
			if (m_CharacterList.Items.Count > 0)
				m_CharacterList.SelectedIndex = 0;
		}

		/// <summary>
		/// Inserts the character at the insertion point of the combo box (if any), which then
		/// moves past it.
		/// </summary>
		private void InsertCharacter(char ch)
		{
			string sText = (m_Combo != null) ? m_Combo.Text : (m_tsCombo != null) ? m_tsCombo.Text : null;
			if (sText != null)
			{
				int nPos = Math.Max(0, Math.Min(m_nInsertionPoint, sText.Length));
				sText = sText.Insert(nPos, ch.ToString());
				if (m_Combo != null)
				{
					m_Combo.Text = sText;
					m_Combo.SelectionStart = nPos + 1;
				}
				else
				{
					m_tsCombo.Text = sText;
					m_tsCombo.SelectionStart = nPos + 1;
				}
				m_nInsertionPoint = nPos + 1;
			}
			m_sListOfInsertedCharacters += ch;
		}

		private void InsertButton_Click(object sender, EventArgs e)
		{
			CharacterItem item = (CharacterItem)m_CharacterList.SelectedItem;
			if (item != null)
				InsertCharacter(item.Character);
		}

		private void CharacterList_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				InsertButton_Click(sender, e);
				e.Handled = true;
			}
		}

		/// <summary>
		/// A line of the list: the character (a combining mark on a dotted circle) and its name.
		/// </summary>
		private class CharacterItem
		{
			public readonly char Character;
			private readonly string m_sName;

			public CharacterItem(char ch, string sName)
			{
				Character = ch;
				m_sName = sName;
			}

			public override string ToString()
			{
				string sShown = (Char.GetUnicodeCategory(Character) == UnicodeCategory.NonSpacingMark) ? "\u25CC" + Character : Character.ToString();
				return sShown + "   " + m_sName;
			}
		}
	}
}
