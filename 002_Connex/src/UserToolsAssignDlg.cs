using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Assigns a character, menu item, macro or text to a user tool.
	/// </summary>
	internal class UserToolsAssignDlg : Form
	{
		private RadioButton m_rbCharacter = new RadioButton();
		private RadioButton m_rbMenuItem = new RadioButton();
		private RadioButton m_rbMacro = new RadioButton();
		private RadioButton m_rbText = new RadioButton();

		public UserToolsAssignDlg()
		{
			Text = "Assign User Tools";
			m_rbCharacter.Text = "Character";
			m_rbMenuItem.Text = "Menu item";
			m_rbMacro.Text = "Macro";
			m_rbText.Text = "Text";
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			panel.FlowDirection = FlowDirection.TopDown;
			panel.Controls.AddRange(new Control[] { m_rbCharacter, m_rbMenuItem, m_rbMacro, m_rbText });
			Controls.Add(panel);
		}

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
	}
}
