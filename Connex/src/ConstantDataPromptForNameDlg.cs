using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks the name of a new constant data record, its My Status and whether it is the default.
	/// </summary>
	internal class ConstantDataPromptForNameDlg : Form
	{
		private TextBox m_NameText = null;
		private TextBox m_MyStatusText = null;
		private CheckBox m_DefaultCheck = null;

		public ConstantDataPromptForNameDlg(AppDesktop app, bool bSetAsDefault, string sMyStatus)
			: this(app, bSetAsDefault, sMyStatus, false)
		{
		}

		/// <summary>
		/// bAuthority names the record an authority constant data record in the title.
		/// </summary>
		public ConstantDataPromptForNameDlg(AppDesktop app, bool bSetAsDefault, string sMyStatus, bool bAuthority)
		{
			InitializeComponent();
			Text = bAuthority ? "Authority Constant Data Name" : "Bibliographic Constant Data Name";
			m_MyStatusText.Text = sMyStatus;
			m_DefaultCheck.Checked = bSetAsDefault;
		}

		/// <summary>
		/// The constant data name entered.
		/// </summary>
		public string CDName { get; set; }
		/// <summary>
		/// The My Status entered.
		/// </summary>
		public string MyStatus { get; set; }
		/// <summary>
		/// True to make the record the default constant data.
		/// </summary>
		public bool SetAsDefault { get; set; }

		private void InitializeComponent()
		{
			Label nameLabel = new Label();
			m_NameText = new TextBox();
			Label myStatusLabel = new Label();
			m_MyStatusText = new TextBox();
			m_DefaultCheck = new CheckBox();
			Button okButton = new Button();
			Button cancelButton = new Button();
			SuspendLayout();

			nameLabel.Text = "Name:";
			nameLabel.Location = new Point(8, 12);
			nameLabel.Size = new Size(80, 16);
			m_NameText.Name = "NameText";
			m_NameText.MaxLength = 40;
			m_NameText.Location = new Point(96, 8);
			m_NameText.Size = new Size(232, 20);
			myStatusLabel.Text = "My Status:";
			myStatusLabel.Location = new Point(8, 40);
			myStatusLabel.Size = new Size(80, 16);
			m_MyStatusText.Name = "MyStatusText";
			m_MyStatusText.MaxLength = 40;
			m_MyStatusText.Location = new Point(96, 36);
			m_MyStatusText.Size = new Size(232, 20);
			m_DefaultCheck.Name = "DefaultCheck";
			m_DefaultCheck.Text = "Set as default";
			m_DefaultCheck.Location = new Point(96, 64);
			m_DefaultCheck.Size = new Size(232, 20);

			okButton.Name = "OKButton";
			okButton.Text = "OK";
			okButton.Location = new Point(172, 96);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);
			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(253, 96);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(336, 128);
			Controls.AddRange(new Control[] { nameLabel, m_NameText, myStatusLabel, m_MyStatusText, m_DefaultCheck,
				okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "ConstantDataPromptForNameDlg";
			ResumeLayout(false);
		}

		/// <summary>
		/// A constant data record needs a name: OK does nothing without one.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			if (m_NameText.Text.Trim() == "")
			{
				return;
			}
			CDName = m_NameText.Text.Trim();
			MyStatus = m_MyStatusText.Text;
			SetAsDefault = m_DefaultCheck.Checked;
			DialogResult = DialogResult.OK;
		}
	}
}
