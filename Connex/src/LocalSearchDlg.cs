using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Search of a local file: up to three terms, each in an index of the file, joined by AND,
	/// OR or NOT. With no term at all the whole file is listed (browsed) in the order of the
	/// first index.
	/// </summary>
	internal class LocalSearchDlg : Form
	{
		private const int ROWS = 3;
		private string[] m_saIndexes;
		private ComboBox[] m_IndexCombos = new ComboBox[ROWS];
		private TextBox[] m_TermTexts = new TextBox[ROWS];
		private ComboBox[] m_OperatorCombos = new ComboBox[ROWS - 1];

		/// <summary>
		/// 'saIndexes' are the search indexes of the file offered; 'sFileName' is shown in the
		/// title.
		/// </summary>
		public LocalSearchDlg(string[] saIndexes, string sFileName)
		{
			m_saIndexes = saIndexes;
			InitializeComponent();
			Text = "Search Local File: " + sFileName;
		}

		/// <summary>
		/// The indexes searched, their terms and the operators between them, set by OK.
		/// </summary>
		public string[] Indexes { get; private set; }
		public string[] Terms { get; private set; }
		public string[] Operators { get; private set; }

		/// <summary>
		/// The search as text ("Index: term AND Index: term"), for macros.
		/// </summary>
		public string CommandLine { get; private set; }

		private void InitializeComponent()
		{
			SuspendLayout();
			for (int i = 0; i < ROWS; i++)
			{
				int nTop = 8 + i * 56;
				m_IndexCombos[i] = new ComboBox();
				m_IndexCombos[i].Name = "IndexCombo" + i;
				m_IndexCombos[i].DropDownStyle = ComboBoxStyle.DropDownList;
				m_IndexCombos[i].Location = new Point(8, nTop);
				m_IndexCombos[i].Size = new Size(160, 21);
				foreach (string sIndex in m_saIndexes)
				{
					m_IndexCombos[i].Items.Add(LocalDB.GetIndexText(sIndex));
				}
				m_IndexCombos[i].SelectedIndex = Math.Min(i, m_saIndexes.Length - 1);

				m_TermTexts[i] = new TextBox();
				m_TermTexts[i].Name = "TermText" + i;
				m_TermTexts[i].Location = new Point(176, nTop);
				m_TermTexts[i].Size = new Size(240, 20);
				Controls.Add(m_IndexCombos[i]);
				Controls.Add(m_TermTexts[i]);

				if (i < ROWS - 1)
				{
					m_OperatorCombos[i] = new ComboBox();
					m_OperatorCombos[i].Name = "OperatorCombo" + i;
					m_OperatorCombos[i].DropDownStyle = ComboBoxStyle.DropDownList;
					m_OperatorCombos[i].Items.AddRange(new object[] { "AND", "OR", "NOT" });
					m_OperatorCombos[i].SelectedIndex = 0;
					m_OperatorCombos[i].Location = new Point(8, nTop + 28);
					m_OperatorCombos[i].Size = new Size(72, 21);
					Controls.Add(m_OperatorCombos[i]);
				}
			}

			Button okButton = new Button();
			okButton.Name = "OKButton";
			okButton.Text = "OK";
			okButton.Location = new Point(260, 176);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);
			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(341, 176);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(424, 208);
			Controls.AddRange(new Control[] { okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "LocalSearchDlg";
			ResumeLayout(false);
		}

		/// <summary>
		/// Takes the rows with a term (the first row alone when none has one).
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			ArrayList alIndexes = new ArrayList();
			ArrayList alTerms = new ArrayList();
			ArrayList alOperators = new ArrayList();
			string sCommandLine = "";
			for (int i = 0; i < ROWS; i++)
			{
				string sTerm = m_TermTexts[i].Text.Trim();
				if (sTerm == "" && (i > 0 || m_TermTexts[1].Text.Trim() != "" || m_TermTexts[2].Text.Trim() != ""))
				{
					continue;
				}
				if (alIndexes.Count > 0)
				{
					string sOperator = (string)m_OperatorCombos[i - 1].SelectedItem;
					alOperators.Add(sOperator);
					sCommandLine += " " + sOperator + " ";
				}
				string sIndex = m_saIndexes[m_IndexCombos[i].SelectedIndex];
				alIndexes.Add(sIndex);
				alTerms.Add(sTerm);
				sCommandLine += sIndex + ": " + sTerm;
			}
			Indexes = (string[])alIndexes.ToArray(typeof(string));
			Terms = (string[])alTerms.ToArray(typeof(string));
			Operators = (string[])alOperators.ToArray(typeof(string));
			CommandLine = sCommandLine;
			DialogResult = DialogResult.OK;
		}
	}
}
