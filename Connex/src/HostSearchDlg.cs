using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Modal dialog of an online search or browse: an index and a term. The indexes are pairs of
	/// a DialogStrings key (the name shown) and the index label sent ("ti:" for a search, "pn"
	/// for a browse). A term that starts with an index label of its own ("au:twain") is sent as
	/// it is typed. The recent terms and the index chosen are kept under the section given in
	/// the dialog settings.
	/// </summary>
	internal class HostSearchDlg : Form
	{
		private const int MaxQueriesInComboBox = 10;
		private AppDesktop m_App;
		private string m_sSection;
		private string[,] m_saIndexes;
		private ComboBox m_IndexComboBox = new ComboBox();
		private ComboBox m_TermComboBox = new ComboBox();
		private string m_sIndexLabel = "";
		private string m_sTerm = "";

		public HostSearchDlg(AppDesktop app, string sTitle, string sSection, string[,] saIndexes)
		{
			m_App = app;
			m_sSection = sSection;
			m_saIndexes = saIndexes;
			InitializeComponent(sTitle);

			ResourceManager dialogStrings = new ResourceManager("Connex.DialogStrings", Assembly.GetExecutingAssembly());
			for (int i = 0; i < saIndexes.GetLength(0); i++)
			{
				m_IndexComboBox.Items.Add(dialogStrings.GetString(saIndexes[i, 0], AppDesktop.m_ci));
			}
			int nIndex = 0;
			m_App.m_DialogSettings.GetSetting(m_sSection, "IndexComboBox", ref nIndex);
			m_IndexComboBox.SelectedIndex = (nIndex >= 0 && nIndex < m_IndexComboBox.Items.Count) ? nIndex : 0;
			for (int i = 0; i < MaxQueriesInComboBox; i++)
			{
				string sQuery = "";
				if (m_App.m_DialogSettings.GetSetting(m_sSection, "SavedQuery" + i.ToString(), ref sQuery) && sQuery != "")
				{
					m_TermComboBox.Items.Add(sQuery);
				}
			}
		}

		/// <summary>
		/// The index label chosen ("ti:"), or the one the term starts with; set by OK.
		/// </summary>
		public string IndexLabel
		{
			get { return m_sIndexLabel; }
		}

		/// <summary>
		/// The term, without an index label it started with; set by OK.
		/// </summary>
		public string Term
		{
			get { return m_sTerm; }
		}

		/// <summary>
		/// The search command line: the index label and the term ("ti:gone with the wind").
		/// </summary>
		public string Query
		{
			get { return m_sIndexLabel + m_sTerm; }
		}

		private void InitializeComponent(string sTitle)
		{
			Text = sTitle;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 112);

			Label indexLabel = new Label();
			indexLabel.Text = "Index:";
			indexLabel.Location = new Point(8, 12);
			indexLabel.Size = new Size(60, 20);
			m_IndexComboBox.Name = "IndexComboBox";
			m_IndexComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_IndexComboBox.Location = new Point(72, 8);
			m_IndexComboBox.Size = new Size(340, 21);
			Label termLabel = new Label();
			termLabel.Text = "Term:";
			termLabel.Location = new Point(8, 44);
			termLabel.Size = new Size(60, 20);
			m_TermComboBox.Name = "TermComboBox";
			m_TermComboBox.Location = new Point(72, 40);
			m_TermComboBox.Size = new Size(340, 21);
			m_TermComboBox.Font = m_App.m_Options.RecordFont;

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.Location = new Point(252, 78);
			okButton.Size = new Size(76, 26);
			okButton.Click += new EventHandler(OKButton_Click);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(336, 78);
			cancelButton.Size = new Size(76, 26);
			cancelButton.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { indexLabel, m_IndexComboBox, termLabel, m_TermComboBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ActiveControl = m_TermComboBox;
		}

		/// <summary>
		/// Takes the term (refusing an empty one), keeps it first among the recent terms and
		/// the index chosen, and closes with OK.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			string sText = m_TermComboBox.Text.Trim();
			if (sText == "")
			{
				MessageBox.Show(this, AppDesktop.m_MessageResourceMgr.GetString("WorldCatSearchNoQueryEntered", AppDesktop.m_ci), Client.app.AppName);
				return;
			}
			Match match = Regex.Match(sText, "^([A-Za-z][A-Za-z0-9]{1,3}[:=])(.+)$");
			if (match.Success)
			{
				m_sIndexLabel = match.Groups[1].Value.ToLower();
				m_sTerm = match.Groups[2].Value.Trim();
			}
			else
			{
				m_sIndexLabel = m_saIndexes[Math.Max(m_IndexComboBox.SelectedIndex, 0), 1];
				m_sTerm = sText;
			}

			m_TermComboBox.Items.Remove(sText);
			m_TermComboBox.Items.Insert(0, sText);
			for (int i = 0; i < m_TermComboBox.Items.Count && i < MaxQueriesInComboBox; i++)
			{
				m_App.m_DialogSettings.SaveSetting(m_sSection, "SavedQuery" + i.ToString(), (string)m_TermComboBox.Items[i]);
			}
			m_App.m_DialogSettings.SaveSetting(m_sSection, "IndexComboBox", m_IndexComboBox.SelectedIndex);
			DialogResult = DialogResult.OK;
		}
	}
}
