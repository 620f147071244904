using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DataLib;

namespace Connex
{
	/// <summary>
	/// Manages the local save files and their defaults: for the kind of file chosen it shows the
	/// default file, and creates, opens (as the new default), compacts and counts by status the
	/// file named.
	/// </summary>
	internal class LocalFileManagerDlg : Form
	{
		private AppDesktop m_App;
		private ComboBox m_TypeCombo = null;
		private TextBox m_DefaultText = null;
		private TextBox m_FileText = null;

		public LocalFileManagerDlg(AppDesktop app)
		{
			m_App = app;
			InitializeComponent();
		}

		/// <summary>
		/// Path of the default bibliographic local file.
		/// </summary>
		public string DefaultBibFile
		{
			get { return m_App.m_LocalDbUI.m_LocalDBBib.CurrentDefault; }
		}

		/// <summary>
		/// Path of the default authority local file.
		/// </summary>
		public string DefaultAuthFile
		{
			get { return m_App.m_LocalDbUI.m_LocalDBAuth.CurrentDefault; }
		}

		/// <summary>
		/// The local database of the kind of file chosen.
		/// </summary>
		private LocalDB SelectedDB
		{
			get { return m_App.m_LocalDbUI.GetLocalDB((LocalFileBase.Type)(m_TypeCombo.SelectedIndex + 1)); }
		}

		private void InitializeComponent()
		{
			Label typeLabel = new Label();
			m_TypeCombo = new ComboBox();
			Label defaultLabel = new Label();
			m_DefaultText = new TextBox();
			Label fileLabel = new Label();
			m_FileText = new TextBox();
			SuspendLayout();

			typeLabel.Text = "Kind of file:";
			typeLabel.Location = new Point(8, 12);
			typeLabel.Size = new Size(96, 16);
			// in the order of LocalFileBase.Type from BIB
			m_TypeCombo.Name = "TypeCombo";
			m_TypeCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_TypeCombo.Items.AddRange(new object[] { "Bibliographic", "Authority", "Bibliographic constant data", "Authority constant data" });
			m_TypeCombo.Location = new Point(108, 8);
			m_TypeCombo.Size = new Size(240, 21);
			m_TypeCombo.SelectedIndexChanged += new EventHandler(TypeCombo_SelectedIndexChanged);

			defaultLabel.Text = "Default file:";
			defaultLabel.Location = new Point(8, 44);
			defaultLabel.Size = new Size(96, 16);
			m_DefaultText.Name = "DefaultText";
			m_DefaultText.ReadOnly = true;
			m_DefaultText.Location = new Point(108, 40);
			m_DefaultText.Size = new Size(376, 20);

			fileLabel.Text = "File:";
			fileLabel.Location = new Point(8, 76);
			fileLabel.Size = new Size(96, 16);
			m_FileText.Name = "FileText";
			m_FileText.Location = new Point(108, 72);
			m_FileText.Size = new Size(296, 20);

			Controls.AddRange(new Control[] { typeLabel, m_TypeCombo, defaultLabel, m_DefaultText, fileLabel, m_FileText,
				CreateButton("BrowseButton", "Browse...", 410, 70, 75, BrowseButton_Click),
				CreateButton("CreateButton", "Create", 108, 104, 80, CreateButton_Click),
				CreateButton("SetDefaultButton", "Set as Default", 194, 104, 110, SetDefaultButton_Click),
				CreateButton("CompactButton", "Compact", 310, 104, 80, CompactButton_Click),
				CreateButton("StatisticsButton", "Statistics", 396, 104, 89, StatisticsButton_Click) });

			Button closeButton = CreateButton("CloseButton", "Close", 410, 144, 75, null);
			closeButton.DialogResult = DialogResult.Cancel;
			Controls.Add(closeButton);
			CancelButton = closeButton;

			ClientSize = new Size(494, 176);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "LocalFileManagerDlg";
			Text = "Local File Manager";
			m_TypeCombo.SelectedIndex = 0;
			ResumeLayout(false);
		}

		private static Button CreateButton(string sName, string sText, int nX, int nY, int nWidth, EventHandler onClick)
		{
			Button button = new Button();
			button.Name = sName;
			button.Text = sText;
			button.Location = new Point(nX, nY);
			button.Size = new Size(nWidth, 23);
			if (onClick != null)
			{
				button.Click += onClick;
			}
			return button;
		}

		/// <summary>
		/// Shows the default file of the kind chosen, which is also the file named at first.
		/// </summary>
		private void TypeCombo_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_DefaultText.Text = SelectedDB.CurrentDefault;
			m_FileText.Text = SelectedDB.CurrentDefault;
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				TypeCombo_SelectedIndexChanged(this, e);
			}
		}

		private void BrowseButton_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.CheckFileExists = false;
				dlg.InitialDirectory = m_App.AppDataPath;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					m_FileText.Text = dlg.FileName;
				}
			}
		}

		/// <summary>
		/// Creates the file named as a new, empty local file of the kind chosen; an existing file
		/// is left as it is.
		/// </summary>
		private void CreateButton_Click(object sender, EventArgs e)
		{
			string sFile = m_FileText.Text.Trim();
			if (sFile == "" || File.Exists(sFile))
			{
				MessageBox.Show(this, AppDesktop.m_MessageResourceMgr.GetString("LocalFileExists", AppDesktop.m_ci), m_App.AppName);
				return;
			}
			LocalFile newFile = SelectedDB.CreateLocalFile();
			Db.Status status = newFile.Open(sFile, true, false);
			newFile.Close();
			if (status != Db.Status.OK)
			{
				LocalDBUI.DisplayError(status);
			}
		}

		/// <summary>
		/// Opens the file named as the default file of its kind (created when it does not exist).
		/// </summary>
		private void SetDefaultButton_Click(object sender, EventArgs e)
		{
			string sFile = m_FileText.Text.Trim();
			if (sFile != "" && SelectedDB.SetDefault(sFile))
			{
				m_DefaultText.Text = SelectedDB.CurrentDefault;
			}
		}

		/// <summary>
		/// Gives the space of the deleted records of the file named back to the disk.
		/// </summary>
		private void CompactButton_Click(object sender, EventArgs e)
		{
			LocalFile file = SelectedDB.OpenLocalFile(m_FileText.Text.Trim());
			if (file != null)
			{
				Db.Status status = file.Compact();
				file.Close();
				if (status != Db.Status.OK)
				{
					LocalDBUI.DisplayError(status);
				}
			}
		}

		/// <summary>
		/// Shows the number of records of the file named, by status.
		/// </summary>
		private void StatisticsButton_Click(object sender, EventArgs e)
		{
			using (LocalFileStatusDlg dlg = new LocalFileStatusDlg(SelectedDB, m_FileText.Text.Trim(), false))
			{
				if (dlg.Loaded)
				{
					dlg.ShowDialog(this);
				}
			}
		}
	}
}
