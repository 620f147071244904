/*
 * Shows the logon greeting and the message of the day in a read-only, scrolling text box, with one
 * OK button that closes the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Shows the host's welcome message after logon: its greeting and message of the day.
	/// </summary>
	internal class WelcomeMessageDlg : Form
	{
		private TextBox m_MessageTextBox = new TextBox();
		private Button m_OKButton = new Button();

		public WelcomeMessageDlg(AppDesktop app, UserInfo userInfo)
		{
			Text = app.AppName;
			ClientSize = new Size(400, 217);
			m_MessageTextBox.Name = "WelcomeTextBox";
			m_MessageTextBox.Multiline = true;
			m_MessageTextBox.ReadOnly = true;
			m_MessageTextBox.ScrollBars = ScrollBars.Vertical;
			m_MessageTextBox.Location = new Point(12, 12);
			m_MessageTextBox.Size = new Size(376, 160);
			m_MessageTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			// A blank line separates the greeting from the message.
			m_MessageTextBox.Text = userInfo.LogonGreeting + Environment.NewLine + Environment.NewLine + userInfo.MOD;

			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(313, 182);
			m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_OKButton.DialogResult = DialogResult.OK;

			Controls.AddRange(new Control[] { m_MessageTextBox, m_OKButton });
			AcceptButton = m_OKButton;
			// OK is both the accept and the cancel button, so Enter and Escape both close the
			// dialog with OK.
			CancelButton = m_OKButton;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			// Focus starts on OK rather than in the text box.
			ActiveControl = m_OKButton;
		}
	}
}
