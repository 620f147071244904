/*
 * Builds a modal dialog that lists the record locks the host session reports and releases the
 * locks the user checks. The constructor lays out a database combo, an index combo, a query box
 * and a checkable list. Search sends the selected database, the query text and the index to the
 * host session and refills the list. The Unlock button sends the checked rows' record numbers and
 * authorizations back, then searches again when the host reports success. Both actions read the
 * combo positions through the Database and Index properties, so they always use the same database
 * and index.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ConnexionUISchema;

namespace Connex
{
	/// <summary>
	/// Staff > Active Lock Information: the locks of a database held by an authorization, by the
	/// authorizations of an institution, on a record, or on no record the database holds; the
	/// locks checked are released.
	/// </summary>
	internal class ActiveLocksDlg : Form
	{
		/// <summary>
		/// The main window, through which the dialog reaches the host session; it also supplies the
		/// dialog's title.
		/// </summary>
		private AppDesktop m_App;
		private ComboBox m_DatabaseCombo = new ComboBox();
		private ComboBox m_IndexCombo = new ComboBox();
		private TextBox m_QueryText = new TextBox();
		private ListView m_LockList = new ListView();
		// the databases of the combo box, by their DialogStrings keys
		private static readonly string[] m_saDatabaseKeys = new string[] { "ActiveLocksDBWorldCat", "ActiveLocksDBAuthorityFile",
			"ActiveLocksDBBibSF", "ActiveLocksDBAuthSF", "ActiveLocksDBBibCD", "ActiveLocksDBAuthCD" };
		/// <summary>
		/// Runs in parallel with m_saDatabaseKeys: the combo item at position i is labelled from
		/// m_saDatabaseKeys[i] and searched as m_aDatabases[i], so both arrays must keep the same
		/// length and order.
		/// </summary>
		private static readonly databaseId[] m_aDatabases = new databaseId[] { databaseId.oluc, databaseId.CorcAuthDB,
			databaseId.corc3Save, databaseId.CorcAuthDBSave, databaseId.corc3constantData, databaseId.corcauthconstantData };

		public ActiveLocksDlg(AppDesktop app)
		{
			m_App = app;
			// The title is the menu item's text without the '&' that marks its access key.
			Text = app.VELTARIXActiveLockInformationMenu.Text.Replace("&", "");
			ClientSize = new Size(600, 300);
			m_DatabaseCombo.Name = "DatabaseCombo";
			m_DatabaseCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_DatabaseCombo.Location = new Point(8, 8);
			m_DatabaseCombo.Size = new Size(150, 21);
			foreach (string sKey in m_saDatabaseKeys)
			{
				m_DatabaseCombo.Items.Add(DialogStrings.ResourceManager.GetString(sKey, AppDesktop.m_ci));
			}
			// Selecting the first item up front means Database and Index never read a position of
			// -1.
			m_DatabaseCombo.SelectedIndex = 0;
			m_IndexCombo.Name = "IndexCombo";
			m_IndexCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_IndexCombo.Location = new Point(166, 8);
			m_IndexCombo.Size = new Size(130, 21);
			foreach (alIndex eIndex in Enum.GetValues(typeof(alIndex)))
			{
				// Adds one item per alIndex value, in the order Enum.GetValues returns them,
				// labelled by the resource "ActiveLockIndex" followed by the value's name.
				m_IndexCombo.Items.Add(DialogStrings.ResourceManager.GetString("ActiveLockIndex" + eIndex, AppDesktop.m_ci));
			}
			m_IndexCombo.SelectedIndex = 0;
			m_QueryText.Name = "QueryText";
			m_QueryText.Location = new Point(304, 8);
			m_QueryText.Size = new Size(200, 20);
			Button searchButton = new Button();
			searchButton.Name = "SearchButton";
			searchButton.Text = "Search";
			searchButton.Location = new Point(512, 7);
			// The button is also the AcceptButton, so Enter in the query box searches too.
			searchButton.Click += delegate { Search(); };
			m_LockList.Name = "LockList";
			m_LockList.View = View.Details;
			m_LockList.CheckBoxes = true;
			m_LockList.FullRowSelect = true;
			m_LockList.Location = new Point(8, 40);
			m_LockList.Size = new Size(584, 220);
			// Search fills the cells in this column order, and the Unlock handler reads the record
			// number from the first cell and the authorization from the second.
			foreach (string sColumn in new string[] { "Record", "Authorization", "Institution", "Expires", "Long Term" })
			{
				m_LockList.Columns.Add(sColumn, 110);
			}
			Button unlockButton = new Button();
			unlockButton.Name = "UnlockButton";
			unlockButton.Text = "Unlock";
			unlockButton.Location = new Point(436, 268);
			unlockButton.Click += new EventHandler(UnlockButton_Click);
			Button closeButton = new Button();
			closeButton.Text = "Close";
			closeButton.Location = new Point(517, 268);
			// With DialogResult set, a click closes the modal dialog; as CancelButton it also
			// answers Escape.
			closeButton.DialogResult = DialogResult.Cancel;
			Controls.AddRange(new Control[] { m_DatabaseCombo, m_IndexCombo, m_QueryText, searchButton, m_LockList, unlockButton, closeButton });
			AcceptButton = searchButton;
			CancelButton = closeButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		private databaseId Database
		{
			get { return m_aDatabases[m_DatabaseCombo.SelectedIndex]; }
		}

		private alIndex Index
		{
			// The combo position is cast straight to alIndex. This holds while the items are added
			// in enum order and the values run from zero in steps of one.
			get { return (alIndex)m_IndexCombo.SelectedIndex; }
		}

		/// <summary>
		/// Lists the locks found.
		/// </summary>
		private void Search()
		{
			LocksInfo[] locks;
			// The out array may come back null; the loop below treats that as no locks, so the
			// list is emptied on every search.
			m_App.m_HostSession.SearchActiveLockInfo(Database, m_QueryText.Text, Index, out locks);
			m_LockList.Items.Clear();
			foreach (LocksInfo info in locks ?? new LocksInfo[0])
			{
				// The expiry uses the "g" format, the current culture's short date and short time.
				m_LockList.Items.Add(new ListViewItem(new string[] { info.recordNumber, info.authorization, info.institutionCode,
					info.expires.ToString("g"), info.longTerm ? "Yes" : "No" }));
			}
		}

		/// <summary>
		/// Releases the locks checked, each of the authorization that holds it, and lists the
		/// locks again.
		/// </summary>
		private void UnlockButton_Click(object sender, EventArgs e)
		{
			ArrayList alLocks = new ArrayList();
			ArrayList alUsers = new ArrayList();
			// CheckedItems follows the check boxes, not the row selection.
			foreach (ListViewItem item in m_LockList.CheckedItems)
			{
				alLocks.Add(item.SubItems[0].Text);
				alUsers.Add(item.SubItems[1].Text);
			}
			// The two arrays are parallel: the lock at index i is released for the authorization
			// at index i. With nothing checked the host is not called, and the list is refreshed
			// only when the host reports success.
			if (alLocks.Count > 0 && m_App.m_HostSession.VELTARIXUnlockRecords(Database, (string[])alLocks.ToArray(typeof(string)),
				(string[])alUsers.ToArray(typeof(string)), Index))
			{
				Search();
			}
		}
	}
}
