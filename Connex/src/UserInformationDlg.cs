/*
 * Builds a staff search over the host's user records in the constructor and fills the list when
 * Search is clicked. The combo box position picks the index name from m_saIndexes, so the combo
 * items and that array must stay in the same order. The search goes through the application's host
 * session, and each returned user becomes one row of the details list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Staff > Search User Information: the host's users whose authorization or institution
	/// symbol is the term (or starts with it, when it ends in *).
	/// </summary>
	internal class UserInformationDlg : Form
	{
		private AppDesktop m_App;
		private ComboBox m_IndexCombo = new ComboBox();
		private TextBox m_QueryText = new TextBox();
		private ListView m_UserList = new ListView();
		// the indexes of the user search, in the order of the combo box
		private static readonly string[] m_saIndexes = new string[] { "Autho", "InstSym" };

		public UserInformationDlg(AppDesktop app)
		{
			m_App = app;
			// The title reuses the menu item's text with its ampersands removed, so the mnemonic
			// marker does not show in the caption.
			Text = app.VELTARIXSearchUserInformationMenu.Text.Replace("&", "");
			ClientSize = new Size(600, 300);
			m_IndexCombo.Name = "IndexCombo";
			m_IndexCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_IndexCombo.Location = new Point(8, 8);
			m_IndexCombo.Size = new Size(160, 21);
			foreach (string sIndex in m_saIndexes)
			{
				// Each item text is a resource string named by prefixing the index name, for
				// example ActiveLockIndexAutho, looked up with AppDesktop.m_ci.
				m_IndexCombo.Items.Add(DialogStrings.ResourceManager.GetString("ActiveLockIndex" + sIndex, AppDesktop.m_ci));
			}
			// Selecting the first item means SelectedIndex is not -1 when Search first reads it.
			m_IndexCombo.SelectedIndex = 0;
			m_QueryText.Name = "QueryText";
			m_QueryText.Location = new Point(176, 8);
			m_QueryText.Size = new Size(320, 20);
			Button searchButton = new Button();
			searchButton.Name = "SearchButton";
			searchButton.Text = "Search";
			searchButton.Location = new Point(504, 7);
			searchButton.Click += new EventHandler(SearchButton_Click);
			m_UserList.Name = "UserList";
			m_UserList.View = View.Details;
			m_UserList.FullRowSelect = true;
			m_UserList.Location = new Point(8, 40);
			m_UserList.Size = new Size(584, 220);
			foreach (string sColumn in new string[] { "Authorization", "Institution", "Number", "Level", "Holding Library", "Sessions", "Last Logon" })
			{
				m_UserList.Columns.Add(sColumn, 80);
			}
			Button closeButton = new Button();
			closeButton.Text = "Close";
			closeButton.Location = new Point(517, 268);
			closeButton.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { m_IndexCombo, m_QueryText, searchButton, m_UserList, closeButton });
			// Enter in the query box runs the search because the Search button is the accept
			// button.
			AcceptButton = searchButton;
			CancelButton = closeButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// Lists the users found, sorted by the index searched.
		/// </summary>
		private void SearchButton_Click(object sender, EventArgs e)
		{
			string sIndex = m_saIndexes[m_IndexCombo.SelectedIndex];
			ConnexionUISchema.UserInfo[] users;
			// The chosen index name is passed for two parameters of SearchUserInformation.
			m_App.m_HostSession.SearchUserInformation(m_QueryText.Text, sIndex, sIndex, out users);
			// Clearing first keeps the results of an earlier search from piling up. A null result
			// array counts as no users and leaves the list empty.
			m_UserList.Items.Clear();
			foreach (ConnexionUISchema.UserInfo user in users ?? new ConnexionUISchema.UserInfo[0])
			{
				m_UserList.Items.Add(new ListViewItem(new string[] { user.authorization, user.institutionCode, user.institutionNumber,
					user.authorizationLevel, user.holdingLibrary, user.activeSessions.ToString(),
					user.lastLogonSpecified ? user.lastLogon.ToString("g") : "" }));
			}
		}
	}
}
