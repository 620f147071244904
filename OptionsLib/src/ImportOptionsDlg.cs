/*
 * A dialog for two apply-constant-data choices and a My Status text for imports. The constructor
 * only stores the values; the controls are built in OnLoad from them. OK copies the control states
 * back into the fields, while Cancel leaves the fields as given. The caller reads the result
 * through the three properties after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OptionsLib
{
	/// <summary>
	/// Import options: whether to apply the default constant data to imported bibliographic
	/// and authority records, and the My Status to give them.
	/// </summary>
	public class ImportOptionsDlg : Form
	{
		/// <summary>
		/// These hold the values passed in until OK is pressed, then the accepted ones.
		/// </summary>
		private bool m_bApplyBibCD;
		private bool m_bApplyAuthCD;
		private string m_sMyStatus;
		private string m_sBibCD;
		private string m_sAuthCD;

		/// <summary>
		/// sBibCD and sAuthCD are the default constant data names, shown for information.
		/// </summary>
		public ImportOptionsDlg(Form parent, bool bApplyBibCD, bool bApplyAuthCD, string sMyStatus,
			string sBibCD, string sAuthCD)
		{
			m_bApplyBibCD = bApplyBibCD;
			m_bApplyAuthCD = bApplyAuthCD;
			m_sMyStatus = sMyStatus;
			m_sBibCD = sBibCD;
			m_sAuthCD = sAuthCD;
		}

		/// <summary>
		/// Created in OnLoad, so they are null until the form has loaded.
		/// </summary>
		private CheckBox m_ApplyBibCDCheck;
		private CheckBox m_ApplyAuthCDCheck;
		private TextBox m_MyStatusText;

		/// <summary>
		/// Builds the dialog's controls from the values given.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			m_ApplyBibCDCheck = new CheckBox();
			m_ApplyBibCDCheck.Name = "ApplyBibCDCheck";
			// The constant data name is appended to the label for information only.
			m_ApplyBibCDCheck.Text = "Apply default bibliographic constant data: " + m_sBibCD;
			m_ApplyBibCDCheck.Checked = m_bApplyBibCD;
			m_ApplyBibCDCheck.Location = new Point(8, 8);
			m_ApplyBibCDCheck.Size = new Size(344, 20);

			m_ApplyAuthCDCheck = new CheckBox();
			m_ApplyAuthCDCheck.Name = "ApplyAuthCDCheck";
			m_ApplyAuthCDCheck.Text = "Apply default authority constant data: " + m_sAuthCD;
			m_ApplyAuthCDCheck.Checked = m_bApplyAuthCD;
			m_ApplyAuthCDCheck.Location = new Point(8, 32);
			m_ApplyAuthCDCheck.Size = new Size(344, 20);

			Label myStatusLabel = new Label();
			myStatusLabel.Text = "My Status of imported bibliographic records:";
			myStatusLabel.Location = new Point(8, 64);
			myStatusLabel.Size = new Size(344, 16);

			m_MyStatusText = new TextBox();
			m_MyStatusText.Name = "MyStatusText";
			m_MyStatusText.Text = m_sMyStatus;
			m_MyStatusText.MaxLength = 40;
			m_MyStatusText.Location = new Point(8, 82);
			m_MyStatusText.Size = new Size(344, 20);

			Button okButton = new Button();
			okButton.Text = "OK";
			okButton.Location = new Point(196, 116);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);

			Button cancelButton = new Button();
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(277, 116);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			// Enter presses OK and Escape presses Cancel.
			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(360, 148);
			Controls.AddRange(new Control[] { m_ApplyBibCDCheck, m_ApplyAuthCDCheck, myStatusLabel, m_MyStatusText,
				okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Import Options";
			// The base call comes last so Load handlers already see the built controls.
			base.OnLoad(e);
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			m_bApplyBibCD = m_ApplyBibCDCheck.Checked;
			m_bApplyAuthCD = m_ApplyAuthCDCheck.Checked;
			m_sMyStatus = m_MyStatusText.Text;
			// Setting DialogResult closes a modal dialog, so no Close call is needed.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Returns the value passed in unless OK was pressed.
		/// </summary>
		public bool ApplyBibCD
		{
			get { return m_bApplyBibCD; }
		}

		public bool ApplyAuthCD
		{
			get { return m_bApplyAuthCD; }
		}

		public string MyStatus
		{
			get { return m_sMyStatus; }
		}
	}
}
