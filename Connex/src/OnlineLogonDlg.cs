/*
 * Shows a title and message supplied by the caller above an authorization box and a password box,
 * and copies what was typed into two properties when OK is clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks for the authorization and password to log on. Fields left blank are handed on blank;
	/// the caller decides what stands in for them.
	/// </summary>
	internal class OnlineLogonDlg : Form
	{
		private Label m_MessageLabel = new Label();
		private Label m_AuthorizationLabel = new Label();
		private TextBox m_AuthorizationTextBox = new TextBox();
		private Label m_PasswordLabel = new Label();
		private TextBox m_PasswordTextBox = new TextBox();
		private Button m_OKButton = new Button();
		private Button m_CancelButton = new Button();

		public OnlineLogonDlg(AppDesktop app, string sTitle, string sMessage)
		{
			Text = sTitle;
			ClientSize = new Size(320, 159);
			m_MessageLabel.Text = sMessage;
			m_MessageLabel.Location = new Point(12, 12);
			m_MessageLabel.Size = new Size(296, 44);

			m_AuthorizationLabel.Text = "&Authorization:";
			m_AuthorizationLabel.Location = new Point(12, 64);
			m_AuthorizationLabel.Size = new Size(96, 20);
			m_AuthorizationTextBox.Name = "AuthorizationTextBox";
			m_AuthorizationTextBox.Location = new Point(112, 62);
			m_AuthorizationTextBox.Size = new Size(196, 20);

			m_PasswordLabel.Text = "&Password:";
			m_PasswordLabel.Location = new Point(12, 92);
			m_PasswordLabel.Size = new Size(96, 20);
			m_PasswordTextBox.Name = "PasswordTextBox";
			m_PasswordTextBox.Location = new Point(112, 90);
			m_PasswordTextBox.Size = new Size(196, 20);
			// Masks each typed character with an asterisk; the Text property still holds the real
			// characters.
			m_PasswordTextBox.PasswordChar = '*';

			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(152, 124);
			m_OKButton.DialogResult = DialogResult.OK;
			// The button also carries DialogResult.OK, so the form closes with OK after this Click
			// handler has run.
			m_OKButton.Click += new EventHandler(OKButton_Click);
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(233, 124);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { m_MessageLabel, m_AuthorizationLabel, m_AuthorizationTextBox,
				m_PasswordLabel, m_PasswordTextBox, m_OKButton, m_CancelButton });
			// Through these two properties, Enter triggers OK and Escape triggers Cancel.
			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Null unless OK was clicked, since only OKButton_Click assigns them.
		/// </summary>
		public string Authorization { get; set; }
		public string Password { get; set; }

		private void OKButton_Click(object sender, EventArgs e)
		{
			// The authorization is trimmed, but the password is taken exactly as typed, so leading
			// or trailing spaces stay part of it.
			Authorization = m_AuthorizationTextBox.Text.Trim();
			Password = m_PasswordTextBox.Text;
		}
	}
}
