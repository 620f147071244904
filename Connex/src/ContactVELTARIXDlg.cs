/*
 * Builds, in code, a form that collects a support message. It has a message type, a recipient, the
 * sender's name, e-mail and phone, the message body and three answer-preference checkboxes. Labels
 * and input controls are stacked by a running nTop, so each block sits below the last, and the
 * form's height comes from the final nTop. The caller can preset the fields through the properties
 * before showing the form and reads them back after Send, which closes with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Collects a message to send to the support desk.
	/// </summary>
	internal class ContactVELTARIXDlg : Form
	{
		/// <summary>
		/// The kinds of message and the desks they go to, in the order of their combo boxes.
		/// </summary>
		private static readonly string[] m_asTypesOfMessage = new string[] { "Question", "Problem", "Suggestion" };
		private static readonly string[] m_asRecipients = new string[] { "Support", "Database quality" };

		private TextBox m_MessageText = new TextBox();
		private TextBox m_NameText = new TextBox();
		private TextBox m_EmailText = new TextBox();
		private TextBox m_PhoneText = new TextBox();
		private ComboBox m_TypeCombo = new ComboBox();
		private ComboBox m_RecipientCombo = new ComboBox();
		private CheckBox m_CopyMeCheck = new CheckBox();
		private CheckBox m_AnyEmailCheck = new CheckBox();
		private CheckBox m_PhoneMeCheck = new CheckBox();
		private Button m_SendButton = new Button();
		private Button m_CancelButton = new Button();

		public ContactVELTARIXDlg()
		{
			SuspendLayout();
			int nTop = 8;
			// Each pair is a label and its input on one row, with rows 28 apart. With five rows,
			// the rows start at 8, 36, 64, 92 and 120, and nTop ends at 148.
			foreach (Control[] pair in new Control[][] {
				new Control[] { new Label(), m_TypeCombo }, new Control[] { new Label(), m_RecipientCombo },
				new Control[] { new Label(), m_NameText }, new Control[] { new Label(), m_EmailText },
				new Control[] { new Label(), m_PhoneText } })
			{
				pair[0].Location = new Point(8, nTop + 3);
				pair[0].Size = new Size(100, 20);
				pair[1].Location = new Point(112, nTop);
				pair[1].Size = new Size(260, 21);
				Controls.AddRange(pair);
				nTop += 28;
			}
			// Controls holds only the pairs at this point, in the order added. So the labels are
			// at even indexes 0, 2, 4, 6 and 8, and each input follows its label. Reordering the
			// pairs means changing these indexes.
			Controls[0].Text = "Type of message:";
			Controls[2].Text = "Send to:";
			Controls[4].Text = "Your name:";
			Controls[6].Text = "Your e-mail:";
			Controls[8].Text = "Your phone:";
			m_TypeCombo.Name = "TypeCombo";
			m_TypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_TypeCombo.Items.AddRange(m_asTypesOfMessage);
			// Both combos are DropDownList and start on their first entry, so neither can be left
			// empty or given free text.
			m_TypeCombo.SelectedIndex = 0;
			m_RecipientCombo.Name = "RecipientCombo";
			m_RecipientCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_RecipientCombo.Items.AddRange(m_asRecipients);
			m_RecipientCombo.SelectedIndex = 0;
			m_NameText.Name = "NameText";
			m_EmailText.Name = "EmailText";
			m_PhoneText.Name = "PhoneText";

			m_MessageText.Name = "MessageText";
			m_MessageText.Multiline = true;
			m_MessageText.ScrollBars = ScrollBars.Vertical;
			m_MessageText.Location = new Point(8, nTop);
			m_MessageText.Size = new Size(364, 120);
			// The message box takes 120 pixels plus an 8-pixel gap, which moves nTop from 148 to
			// 276.
			nTop += 128;

			m_CopyMeCheck.Text = "Send me a copy";
			m_AnyEmailCheck.Text = "Answer by e-mail";
			m_PhoneMeCheck.Text = "Answer by phone";
			CheckBox[] achecks = new CheckBox[] { m_CopyMeCheck, m_AnyEmailCheck, m_PhoneMeCheck };
			for (int i = 0; i < achecks.Length; i++)
			{
				// Each checkbox's name comes from its text with spaces and hyphens removed. For
				// example, "Answer by e-mail" becomes "AnswerbyemailCheck".
				achecks[i].Name = achecks[i].Text.Replace(" ", "").Replace("-", "") + "Check";
				achecks[i].Location = new Point(8, nTop + i * 22);
				achecks[i].Size = new Size(364, 20);
			}
			m_AnyEmailCheck.Checked = true;
			// Three checkbox rows of 22 plus a 6-pixel gap take nTop from 276 to 348. The buttons
			// go there, and the client height is 348 + 31 = 379.
			nTop += 3 * 22 + 6;

			m_SendButton.Name = "SendButton";
			m_SendButton.Text = "Send";
			m_SendButton.Location = new Point(216, nTop);
			m_SendButton.Size = new Size(75, 23);
			m_SendButton.DialogResult = DialogResult.OK;
			m_CancelButton.Name = "CancelButton";
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(297, nTop);
			m_CancelButton.Size = new Size(75, 23);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			CancelButton = m_CancelButton;
			ClientSize = new Size(380, nTop + 31);
			Controls.AddRange(new Control[] { m_MessageText, m_CopyMeCheck, m_AnyEmailCheck, m_PhoneMeCheck, m_SendButton, m_CancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "ContactVELTARIXDlg";
			Text = "Contact Support";
			ResumeLayout(false);
		}

		public string Message
		{
			get { return m_MessageText.Text; }
			set { m_MessageText.Text = value; }
		}

		public string ContactEmail
		{
			// Name, e-mail and phone are trimmed on read, so input made only of spaces reads as
			// empty. The message body is returned as typed.
			get { return m_EmailText.Text.Trim(); }
			set { m_EmailText.Text = value; }
		}

		public string ContactName
		{
			get { return m_NameText.Text.Trim(); }
			set { m_NameText.Text = value; }
		}

		public string ContactPhone
		{
			get { return m_PhoneText.Text.Trim(); }
			set { m_PhoneText.Text = value; }
		}

		/// <summary>
		/// The sender wants a copy of the message.
		/// </summary>
		public bool CopyMe
		{
			get { return m_CopyMeCheck.Checked; }
			set { m_CopyMeCheck.Checked = value; }
		}

		/// <summary>
		/// The answer may come by e-mail.
		/// </summary>
		public bool AnyEmail
		{
			get { return m_AnyEmailCheck.Checked; }
			set { m_AnyEmailCheck.Checked = value; }
		}

		/// <summary>
		/// The sender wants to be called back.
		/// </summary>
		public bool PhoneMe
		{
			get { return m_PhoneMeCheck.Checked; }
			set { m_PhoneMeCheck.Checked = value; }
		}

		public string TypeOfMessage
		{
			// The combos hold only the strings from m_asTypesOfMessage and m_asRecipients, so the
			// cast returns one of those texts.
			get { return (string)m_TypeCombo.SelectedItem; }
			set { m_TypeCombo.SelectedItem = value; }
		}

		public string Recipient
		{
			get { return (string)m_RecipientCombo.SelectedItem; }
			set { m_RecipientCombo.SelectedItem = value; }
		}
	}
}
