using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Chooses the profile to start with, or (Tools > Profiles) the profile to switch to. The
	/// profiles are the folders under the application's profiles folder; a new name makes a new
	/// folder. OK stores the "prompt at start" choice, and the default profile when asked, in
	/// the profiles file.
	/// </summary>
	internal class ProfilesChooseDlg : Form
	{
		private AppDesktop m_App = null;
		private Label m_ProfilesLabel = null;
		private ListBox m_ProfilesList = null;
		private Label m_NewLabel = null;
		private TextBox m_NewText = null;
		private Button m_CreateButton = null;
		private CheckBox m_DefaultCheck = null;
		private CheckBox m_PromptCheck = null;
		private Button m_OKButton = null;
		private Button m_CancelButton = null;

		/// <summary>
		/// Lists the profiles with sProfileName selected, and reads the prompt setting.
		/// </summary>
		public ProfilesChooseDlg(AppDesktop app, string sProfileName)
		{
			m_App = app;
			ProfileName = sProfileName;
			InitializeComponent();
			FillProfilesList(sProfileName);

			string sFile = ProfilesFile;
			bool bPrompt = false;
			if (File.Exists(sFile))
			{
				ProfileSettings ps = new ProfileSettings(sFile);
				ps.GetSetting(SystemString("ProfileXMLMainSection"), SystemString("ProfileXMLPromptCheckboxKey"), ref bPrompt);
			}
			m_PromptCheck.Checked = bPrompt;
		}

		private void InitializeComponent()
		{
			m_ProfilesLabel = new Label();
			m_ProfilesList = new ListBox();
			m_NewLabel = new Label();
			m_NewText = new TextBox();
			m_CreateButton = new Button();
			m_DefaultCheck = new CheckBox();
			m_PromptCheck = new CheckBox();
			m_OKButton = new Button();
			m_CancelButton = new Button();
			SuspendLayout();

			m_ProfilesLabel.Text = "Profiles:";
			m_ProfilesLabel.Location = new Point(8, 8);
			m_ProfilesLabel.Size = new Size(300, 16);

			m_ProfilesList.Name = "ProfilesList";
			m_ProfilesList.Location = new Point(8, 26);
			m_ProfilesList.Size = new Size(304, 134);
			m_ProfilesList.DoubleClick += new EventHandler(OKButton_Click);

			m_NewLabel.Text = "New profile:";
			m_NewLabel.Location = new Point(8, 168);
			m_NewLabel.Size = new Size(300, 16);

			m_NewText.Name = "NewProfileText";
			m_NewText.Location = new Point(8, 186);
			m_NewText.Size = new Size(220, 20);

			m_CreateButton.Name = "CreateButton";
			m_CreateButton.Text = "Create";
			m_CreateButton.Location = new Point(236, 184);
			m_CreateButton.Size = new Size(75, 23);
			m_CreateButton.Click += new EventHandler(CreateButton_Click);

			m_DefaultCheck.Name = "DefaultCheck";
			m_DefaultCheck.Text = "Use this profile as the default";
			m_DefaultCheck.Location = new Point(8, 216);
			m_DefaultCheck.Size = new Size(304, 20);

			m_PromptCheck.Name = "PromptCheck";
			m_PromptCheck.Text = "Ask for the profile at start";
			m_PromptCheck.Location = new Point(8, 240);
			m_PromptCheck.Size = new Size(304, 20);

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(156, 272);
			m_OKButton.Size = new Size(75, 23);
			m_OKButton.Click += new EventHandler(OKButton_Click);

			m_CancelButton.Name = "CancelButton";
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(237, 272);
			m_CancelButton.Size = new Size(75, 23);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			ClientSize = new Size(320, 304);
			Controls.AddRange(new Control[] { m_ProfilesLabel, m_ProfilesList, m_NewLabel, m_NewText,
				m_CreateButton, m_DefaultCheck, m_PromptCheck, m_OKButton, m_CancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "ProfilesChooseDlg";
			Text = "Profiles";
			ResumeLayout(false);
		}

		/// <summary>
		/// The profile chosen; the one given to the constructor until OK.
		/// </summary>
		public string ProfileName { get; set; }

		/// <summary>
		/// True when OK was pressed with "Use this profile as the default" checked.
		/// </summary>
		public bool SetAsDefault
		{
			get { return m_DefaultCheck.Checked; }
			set { m_DefaultCheck.Checked = value; }
		}

		/// <summary>
		/// The profile selected in the list, or null.
		/// </summary>
		public string SelectedProfile
		{
			get { return (string)m_ProfilesList.SelectedItem; }
			set { m_ProfilesList.SelectedItem = value; }
		}

		private string ProfilesFile
		{
			get { return Path.Combine(m_App.AppProfilesPath, SystemString("ProfileXMLFileName")); }
		}

		private static string SystemString(string sKey)
		{
			return AppDesktop.m_SystemResourceMgr.GetString(sKey, AppDesktop.m_ci);
		}

		/// <summary>
		/// Lists the profile folders (and sSelect, even before its folder exists) and selects sSelect.
		/// </summary>
		private void FillProfilesList(string sSelect)
		{
			m_ProfilesList.Items.Clear();
			if (Directory.Exists(m_App.AppProfilesPath))
			{
				string[] asDirs = Directory.GetDirectories(m_App.AppProfilesPath);
				Array.Sort(asDirs, StringComparer.OrdinalIgnoreCase);
				foreach (string sDir in asDirs)
				{
					m_ProfilesList.Items.Add(Path.GetFileName(sDir));
				}
			}
			if (!String.IsNullOrEmpty(sSelect))
			{
				if (!m_ProfilesList.Items.Contains(sSelect))
				{
					m_ProfilesList.Items.Add(sSelect);
				}
				m_ProfilesList.SelectedItem = sSelect;
			}
		}

		/// <summary>
		/// Makes the folder of a new profile and selects it. Returns false (after a message) if the
		/// name is empty or not usable as a folder name.
		/// </summary>
		public bool CreateProfile(string sName)
		{
			sName = (sName == null) ? "" : sName.Trim();
			if (sName.Length == 0 || sName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
				|| sName == "." || sName == "..")
			{
				MessageBox.Show(this, "Enter a valid profile name.", m_App.AppName);
				return false;
			}
			Directory.CreateDirectory(Path.Combine(m_App.AppProfilesPath, sName));
			FillProfilesList(sName);
			m_NewText.Text = "";
			return true;
		}

		private void CreateButton_Click(object sender, EventArgs e)
		{
			CreateProfile(m_NewText.Text);
		}

		/// <summary>
		/// Takes the selected profile and stores the prompt and default settings.
		/// </summary>
		public void Accept()
		{
			if (SelectedProfile != null)
			{
				ProfileName = SelectedProfile;
			}
			Directory.CreateDirectory(m_App.AppProfilesPath);
			ProfileSettings ps = new ProfileSettings(ProfilesFile);
			string sSection = SystemString("ProfileXMLMainSection");
			ps.StoreSettingNoWrite(sSection, SystemString("ProfileXMLPromptCheckboxKey"), m_PromptCheck.Checked);
			if (m_DefaultCheck.Checked)
			{
				ps.StoreSettingNoWrite(sSection, SystemString("ProfileXMLDefaultKey"), ProfileName);
			}
			ps.Serialize();
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			Accept();
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
