using System;
using System.Windows.Forms;

namespace UtilityLib
{
	/// <summary>
	/// Picker of ALA characters that inserts the chosen character into a combo box.
	/// </summary>
	public class ALACharacterSelection : Form
	{
		private string m_sListOfInsertedCharacters = "";

		/// <summary>
		/// Picker for a tool strip combo box (the ALA entry of the toolbar).
		/// </summary>
		public ALACharacterSelection(string sExePath, ToolStripComboBox tsCombo, int nStartInsertionPoint,
			Form parent, ProfileSettings profileSettings)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Picker for a dialog's combo box.
		/// </summary>
		public ALACharacterSelection(string sExePath, ComboBox combo, int nStartInsertionPoint,
			Form parent, ProfileSettings profileSettings)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The characters inserted so far.
		/// </summary>
		public string ListOfInsertedCharacters
		{
			get { return m_sListOfInsertedCharacters; }
		}
	}
}
