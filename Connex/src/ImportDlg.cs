/*
 * Shows a dialog where the user picks a file to import and chooses whether records go online or to
 * local bibliographic and authority files. On Load it sets fallback standards and encodings,
 * restores earlier choices from m_App.m_DialogSettings under the "ImportDlg" section, and copies
 * the resolved standard and encoding into the shared m_Options. Radio button changes reload the
 * constant data names and enable or disable the local controls, and text changes recompute whether
 * OK is enabled. Clicking OK writes the settings back, and the caller then reads the outcome
 * through the read-only properties. The two sub-dialog buttons update fields in place, and only
 * when the sub-dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace Connex
{
	internal class ImportDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		protected System.Windows.Forms.Button IDHELP;
		private System.Windows.Forms.Button IDOK;
		protected System.Windows.Forms.Button IDCANCEL;
		private System.Windows.Forms.Button BrowseButton;
		private System.Windows.Forms.TextBox FilePathTextBox;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Source of the settings store, the local database defaults and the local file manager. It
		/// is assigned only when the constructor receives a non-null app.
		/// </summary>
		private AppDesktop	m_App;
		/// <summary>
		/// Shared options object, not a copy owned by this dialog. Load and RecordCharButton_Click
		/// write the import encoding and standard into it, even if the user later cancels.
		/// </summary>
		private OptionsLib.Options	m_Options;
		/// <summary>
		/// Holds the saved "ImportFileName" value, which is both the initial path text and the
		/// OpenFileDialog InitialDirectory.
		/// </summary>
		private string			m_sInitialDirectory;
		private string			m_sImportDlgTitle;
		private string			m_sImportDlgFilter;
		/// <summary>
		/// Index into m_sImportDlgFilter. It is restored from "FilterIndex", updated when Browse
		/// returns OK, and saved on OK.
		/// </summary>
		private int				m_nFilterIndex;
		/// <summary>
		/// Read from the "ImportAFile" setting and exposed through ImportAFile. No control in this
		/// dialog changes it, and SaveSettings does not write it back.
		/// </summary>
		private bool			m_bImportAFile;

		/// <summary>
		/// A saved legacy "ImportFormat" equal to this value selects MARC-8 as the fallback
		/// encoding. Any other saved value selects UTF-8.
		/// </summary>
		private const string	m_sOldDefFormatConst = "Marc8";

		/// <summary>
		/// The apply flags and MyStatus round-trip through ImportOptionsDlg. The CD names are
		/// recomputed by LoadDefaultCDNames from the online/local choice.
		/// </summary>
		private	bool							m_bApplyBibCD;
		private bool							m_bApplyAuthCD;
		private string							m_sBibCD = "";
		private string							m_sAuthCD = "";
		private string							m_sMyStatus = "";
		private string							m_sBibStandard;
		private string							m_sAuthStandard;
		private string							m_sBibEncoding;
		private string							m_sAuthEncoding;
		private System.Windows.Forms.Label BibLocalLabel;
		private System.Windows.Forms.TextBox BibLocalFileTextBox;
		private System.Windows.Forms.Label AuthLocalLabel;
		private System.Windows.Forms.TextBox AuthLocalFileTextBox;
		private System.Windows.Forms.RadioButton ImportToLocalRadioButton;
		private System.Windows.Forms.RadioButton ImportToOnlineRadioButton;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label FileToImportLabel;
		protected System.Windows.Forms.Button LocalFileManagerButton;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button ImportOptionsButton;
		private System.Windows.Forms.Button RecordCharButton;
		/// <summary>
		/// When false, the next Closing is cancelled once and the flag is reset to true.
		/// </summary>
		private bool							m_bCanClose = true;

		/// <summary>
		/// Builds the controls first, because Load and the handlers assume they exist. m_App and
		/// m_Options stay null if app is null.
		/// </summary>
		public ImportDlg(AppDesktop app) 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			if (app != null)
			{
				m_App = app;
				m_Options = app.m_Options;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public string ImportFile { get { return FilePathTextBox.Text; } }

		public bool ImportAFile { get { return m_bImportAFile; } }

		/// <summary>
		/// Defaults to true, since the designer checks the online radio button. Load may switch it
		/// to local.
		/// </summary>
		public bool Online { get { return ImportToOnlineRadioButton.Checked; } }

		public string BibStandard { get { return m_sBibStandard; } }
		public string AuthStandard { get { return m_sAuthStandard; } }
		public string BibEncoding { get { return m_sBibEncoding; } }
		public string AuthEncoding { get { return m_sAuthEncoding; } }
		public string LocalBibFile { get { return BibLocalFileTextBox.Text; } }
		public string LocalAuthFile { get { return AuthLocalFileTextBox.Text; } }

		public bool ApplyBibCD { get { return m_bApplyBibCD; } }
		public string BibCDName { get { return m_sBibCD; } }

		public bool ApplyAuthCD { get { return m_bApplyAuthCD; } }
		public string AuthCDName { get { return m_sAuthCD; } }

		/// <summary>
		/// Trims the status and keeps at most the first 40 characters. For example, a 45-character
		/// status after trimming returns its first 40 characters, and an empty status returns "".
		/// </summary>
		public string BibMyStatus 
		{ 
			get
			{
				string s = m_sMyStatus.Trim();

				if( s != "" && s.Length > 40 ) 
				{
					s = s.Substring(0, 40);
				}

				return s; 
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportDlg));
			this.panel1 = new System.Windows.Forms.Panel();
			this.RecordCharButton = new System.Windows.Forms.Button();
			this.IDHELP = new System.Windows.Forms.Button();
			this.IDOK = new System.Windows.Forms.Button();
			this.IDCANCEL = new System.Windows.Forms.Button();
			this.ImportOptionsButton = new System.Windows.Forms.Button();
			this.FilePathTextBox = new System.Windows.Forms.TextBox();
			this.BrowseButton = new System.Windows.Forms.Button();
			this.AuthLocalLabel = new System.Windows.Forms.Label();
			this.AuthLocalFileTextBox = new System.Windows.Forms.TextBox();
			this.BibLocalLabel = new System.Windows.Forms.Label();
			this.BibLocalFileTextBox = new System.Windows.Forms.TextBox();
			this.ImportToLocalRadioButton = new System.Windows.Forms.RadioButton();
			this.ImportToOnlineRadioButton = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.FileToImportLabel = new System.Windows.Forms.Label();
			this.LocalFileManagerButton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.RecordCharButton);
			this.panel1.Controls.Add(this.IDHELP);
			this.panel1.Controls.Add(this.IDOK);
			this.panel1.Controls.Add(this.IDCANCEL);
			this.panel1.Controls.Add(this.ImportOptionsButton);
			this.panel1.Name = "panel1";
			// 
			// RecordCharButton
			// 
			resources.ApplyResources(this.RecordCharButton, "RecordCharButton");
			this.RecordCharButton.Name = "RecordCharButton";
			this.RecordCharButton.Click += new System.EventHandler(this.RecordCharButton_Click);
			// 
			// IDHELP
			// 
			resources.ApplyResources(this.IDHELP, "IDHELP");
			this.IDHELP.Cursor = System.Windows.Forms.Cursors.Default;
			this.IDHELP.Name = "IDHELP";
			this.IDHELP.Click += new System.EventHandler(this.IDHELP_Click);
			// 
			// IDOK
			// 
			resources.ApplyResources(this.IDOK, "IDOK");
			this.IDOK.Cursor = System.Windows.Forms.Cursors.Default;
			this.IDOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.IDOK.Name = "IDOK";
			this.IDOK.Click += new System.EventHandler(this.IDOK_Click);
			// 
			// IDCANCEL
			// 
			resources.ApplyResources(this.IDCANCEL, "IDCANCEL");
			this.IDCANCEL.Cursor = System.Windows.Forms.Cursors.Default;
			this.IDCANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.IDCANCEL.Name = "IDCANCEL";
			this.IDCANCEL.Click += new System.EventHandler(this.IDCANCEL_Click);
			// 
			// ImportOptionsButton
			// 
			resources.ApplyResources(this.ImportOptionsButton, "ImportOptionsButton");
			this.ImportOptionsButton.Name = "ImportOptionsButton";
			this.ImportOptionsButton.Click += new System.EventHandler(this.ImportOptionsButton_Click);
			// 
			// FilePathTextBox
			// 
			resources.ApplyResources(this.FilePathTextBox, "FilePathTextBox");
			this.FilePathTextBox.Name = "FilePathTextBox";
			this.FilePathTextBox.TextChanged += new System.EventHandler(this.FilePathTextBox_TextChanged);
			// 
			// BrowseButton
			// 
			resources.ApplyResources(this.BrowseButton, "BrowseButton");
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Click += new System.EventHandler(this.BrowseButton_Click);
			// 
			// AuthLocalLabel
			// 
			resources.ApplyResources(this.AuthLocalLabel, "AuthLocalLabel");
			this.AuthLocalLabel.Name = "AuthLocalLabel";
			// 
			// AuthLocalFileTextBox
			// 
			resources.ApplyResources(this.AuthLocalFileTextBox, "AuthLocalFileTextBox");
			this.AuthLocalFileTextBox.Name = "AuthLocalFileTextBox";
			this.AuthLocalFileTextBox.ReadOnly = true;
			this.AuthLocalFileTextBox.TextChanged += new System.EventHandler(this.AuthLocalFileTextBox_TextChanged);
			// 
			// BibLocalLabel
			// 
			resources.ApplyResources(this.BibLocalLabel, "BibLocalLabel");
			this.BibLocalLabel.Name = "BibLocalLabel";
			// 
			// BibLocalFileTextBox
			// 
			resources.ApplyResources(this.BibLocalFileTextBox, "BibLocalFileTextBox");
			this.BibLocalFileTextBox.Name = "BibLocalFileTextBox";
			this.BibLocalFileTextBox.ReadOnly = true;
			this.BibLocalFileTextBox.TextChanged += new System.EventHandler(this.BibLocalFileTextBox_TextChanged);
			// 
			// ImportToLocalRadioButton
			// 
			resources.ApplyResources(this.ImportToLocalRadioButton, "ImportToLocalRadioButton");
			this.ImportToLocalRadioButton.Name = "ImportToLocalRadioButton";
			this.ImportToLocalRadioButton.CheckedChanged += new System.EventHandler(this.ImportToLocalRadioButton_CheckedChanged);
			// 
			// ImportToOnlineRadioButton
			// 
			resources.ApplyResources(this.ImportToOnlineRadioButton, "ImportToOnlineRadioButton");
			this.ImportToOnlineRadioButton.Checked = true;
			this.ImportToOnlineRadioButton.Name = "ImportToOnlineRadioButton";
			this.ImportToOnlineRadioButton.TabStop = true;
			this.ImportToOnlineRadioButton.CheckedChanged += new System.EventHandler(this.ImportToOnlineRadioButton_CheckedChanged);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.ImportToLocalRadioButton);
			this.panel2.Controls.Add(this.ImportToOnlineRadioButton);
			this.panel2.Name = "panel2";
			// 
			// FileToImportLabel
			// 
			resources.ApplyResources(this.FileToImportLabel, "FileToImportLabel");
			this.FileToImportLabel.Name = "FileToImportLabel";
			// 
			// LocalFileManagerButton
			// 
			resources.ApplyResources(this.LocalFileManagerButton, "LocalFileManagerButton");
			this.LocalFileManagerButton.Cursor = System.Windows.Forms.Cursors.Default;
			this.LocalFileManagerButton.Name = "LocalFileManagerButton";
			this.LocalFileManagerButton.Click += new System.EventHandler(this.LocalFileManagerButton_Click);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.AuthLocalLabel);
			this.groupBox2.Controls.Add(this.AuthLocalFileTextBox);
			this.groupBox2.Controls.Add(this.BibLocalLabel);
			this.groupBox2.Controls.Add(this.BibLocalFileTextBox);
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Controls.Add(this.LocalFileManagerButton);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// ImportDlg
			// 
			this.AcceptButton = this.IDOK;
			resources.ApplyResources(this, "$this");
			this.CancelButton = this.IDCANCEL;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.FileToImportLabel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.FilePathTextBox);
			this.Controls.Add(this.BrowseButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImportDlg";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Tag = "ImportDlg";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ImportDlg_Closing);
			this.Load += new System.EventHandler(this.ImportDlg_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ImportDlg_HelpRequested);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region event handlers

		/// <summary>
		/// Load the dialog and restore previous settings.
		/// </summary>
		private void ImportDlg_Load(object sender, System.EventArgs e)
		{
			// Set the standard/encoding first, so they have a value if none is found.
			m_sBibStandard = "MARC 21";
			// These fallbacks stay in force when no stored standard or encoding overrides them
			// further down.
			m_sAuthStandard = "MARC 21";
			m_sBibEncoding = OptionsLib.Options.m_sEncodingMARC8;
			m_sAuthEncoding = OptionsLib.Options.m_sEncodingMARC8;

			// Restore the previous settings, if any.

			// Previous directory.
			if (m_App.m_DialogSettings.GetSetting("ImportDlg", "ImportFileName", ref m_sInitialDirectory))
			{
				// Only a non-empty saved path replaces the box text. Setting Text raises
				// TextChanged, which runs EnableOKButton.
				if (m_sInitialDirectory != "" && m_sInitialDirectory != null)
					FilePathTextBox.Text = m_sInitialDirectory;
			}

			// Apply the default bib CD.
			bool bFlag = false;
			// Each boolean overrides its field only when GetSetting reports success. Otherwise the
			// field keeps its default of false.
			if (m_App.m_DialogSettings.GetSetting("ImportDlg", "ApplyDefBibCD", ref bFlag))
				m_bApplyBibCD = bFlag;

			// Apply the default auth Cd.
			bFlag = false;
			if (m_App.m_DialogSettings.GetSetting("ImportDlg", "ApplyDefAuthCD", ref bFlag))
				m_bApplyAuthCD = bFlag;

			// Import a Connexion file
			bFlag = false;
			if (m_App.m_DialogSettings.GetSetting("ImportDlg", "ImportAFile", ref bFlag))
				m_bImportAFile = bFlag;

			// MyStatus setting.
			m_App.m_DialogSettings.GetSetting("ImportDlg", "MyStatus", ref m_sMyStatus);

			// Import to what??
			string	sTestString = "";

			// Only the exact value "Local" switches to local import. Any other value, or a missing
			// one, leaves online checked. Changing Checked raises both CheckedChanged handlers
			// before the local file boxes are filled below.
			if (m_App.m_DialogSettings.GetSetting("ImportDlg", "SaveOnlineOrLocal", ref sTestString))
			{
				if (sTestString == "Local")
				{
					ImportToOnlineRadioButton.Checked = false;
					ImportToLocalRadioButton.Checked = true;
				}
			}

			// Import format defaults.
			string sOldImportFormat = null;
			string sNewEncoding = OptionsLib.Options.m_sEncodingMARC8;
			// The legacy format only chooses sNewEncoding, the encoding used for a side whose own
			// stored encoding is missing.
			if (m_App.m_DialogSettings.GetSetting("ImportDlg", "ImportFormat", ref sOldImportFormat))
			{
				if (sOldImportFormat == m_sOldDefFormatConst)
					sNewEncoding = OptionsLib.Options.m_sEncodingMARC8;
				else
					sNewEncoding = OptionsLib.Options.m_sEncodingUTF8;
			}

			string sBibEncoding = null;
			string sAuthEncoding = null;

			// New Standard/Encoding

			string sBibStandard = null;
			m_App.m_DialogSettings.GetSetting("ImportDlg", "BibStandard", ref sBibStandard);
			if (sBibStandard != null)
			{
				m_sBibStandard = sBibStandard;
				// A stored old spelling of MARC 21 is normalised to "MARC 21", so a later
				// SaveSettings writes the normalised name.
				if( sBibStandard == OptionsLib.Options.m_sMARC21Old )
				{
					m_sBibStandard = "MARC 21";
				}
			}

			string sAuthStandard = null;
			m_App.m_DialogSettings.GetSetting("ImportDlg", "AuthStandard", ref sAuthStandard);
			if (sAuthStandard != null)
			{
				m_sAuthStandard = sAuthStandard;
				if( sAuthStandard == OptionsLib.Options.m_sMARC21Old )
				{
					m_sAuthStandard = "MARC 21";
				}
			}

			if (!m_App.m_DialogSettings.GetSetting("ImportDlg", "BibEncoding", ref sBibEncoding) || sBibEncoding == null)
				m_sBibEncoding = sNewEncoding;

			if (!m_App.m_DialogSettings.GetSetting("ImportDlg", "AuthEncoding", ref sAuthEncoding) || sAuthEncoding == null)
				m_sAuthEncoding = sNewEncoding;
	
			if (sBibEncoding != null && sAuthEncoding != null)
			{
				m_sBibEncoding = sBibEncoding;
				m_sAuthEncoding = sAuthEncoding;
			}

			// Publishes the resolved values to the shared options when the dialog opens, not when
			// it closes.
			m_Options.BibImportEncoding = m_sBibEncoding;
			m_Options.AuthImportEncoding = m_sAuthEncoding;
			m_Options.BibImportStandard = m_sBibStandard;
			m_Options.AuthImportStandard = m_sAuthStandard;

			// Previous filter index.
			int nFilter = 0;
			// The filter index is replaced only when a stored value exists. Otherwise it stays 0.
			if (m_App.m_DialogSettings.GetSetting("ImportDlg", "FilterIndex", ref nFilter))
				m_nFilterIndex = nFilter;

			// Runs after the radio state is restored, so the local controls match the restored
			// choice.
			EnableLocalGroup();

			// Filling these read-only boxes raises TextChanged and so re-evaluates the OK button.
			BibLocalFileTextBox.Text = m_App.m_LocalDbUI.m_LocalDBBib.CurrentDefault;
			AuthLocalFileTextBox.Text = m_App.m_LocalDbUI.m_LocalDBAuth.CurrentDefault;

			// Localized resources.
			m_sImportDlgTitle = AppDesktop.m_MessageResourceMgr.GetString("ImportDlgTitle", AppDesktop.m_ci);
			m_sImportDlgFilter = AppDesktop.m_SystemResourceMgr.GetString("ImportDlgFilter", AppDesktop.m_ci);

			// Set the values for the CD.
			LoadDefaultCDNames();

			// Final recomputation, once the path box and both local boxes hold their restored
			// values.
			EnableOKButton();
			FilePathTextBox.Select();
		}

		/// <summary>
		/// Load the string names of the default CDs.
		/// </summary>
		private void LoadDefaultCDNames()
		{
			// The CD names depend only on the online radio button. This runs on load, on every
			// radio change and after the local file manager closes.
			if( ImportToOnlineRadioButton.Checked ) 
			{
				m_sBibCD = Client.app.m_UserInfo.DefaultBibConstantDataName;
				m_sAuthCD = Client.app.m_UserInfo.DefaultAuthConstantDataName;
			}
			else
			{
				m_sBibCD = Client.app.m_UserInfo.DefaultLocalBibConstantDataName;
				m_sAuthCD = Client.app.m_UserInfo.DefaultLocalAuthConstantDataName;
			}
		}

		/// <summary>
		/// Browse button.
		/// </summary>
		private void BrowseButton_Click(object sender, System.EventArgs e)
		{
			// If the user cancels, the path and filter index are left as they were.
			// RestoreDirectory puts the process working directory back after browsing.
			OpenFileDialog	dlg = new OpenFileDialog();

			dlg.Title = m_sImportDlgTitle;
			dlg.InitialDirectory = m_sInitialDirectory;
			dlg.Filter = m_sImportDlgFilter;
			dlg.FilterIndex = m_nFilterIndex;
			dlg.RestoreDirectory = true;

			if (dlg.ShowDialog() == DialogResult.OK)
			{
				FilePathTextBox.Text = dlg.FileName;
				m_nFilterIndex = dlg.FilterIndex;
			}
		}

		/// <summary>
		/// Save the settings about this dialog.
		/// </summary>
		private void IDOK_Click(object sender, System.EventArgs e)
		{
			// IDOK carries DialogResult.OK, so the form closes after this handler. Settings are
			// therefore persisted only on the OK path, including Enter through AcceptButton.
			SaveSettings();
		}

		/// <summary>
		/// Save the settings concerning this IMPORT dialog box.
		/// </summary>
		private void SaveSettings()
		{
			// The location for the file to open.
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "ImportFileName", FilePathTextBox.Text);

			// These keys mirror what Load reads. "ImportAFile" and the legacy "ImportFormat" are
			// read but not written here.
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "ApplyDefBibCD", m_bApplyBibCD);
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "ApplyDefAuthCD", m_bApplyAuthCD);
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "MyStatus", m_sMyStatus);

			m_App.m_DialogSettings.SaveSetting("ImportDlg", "FilterIndex", m_nFilterIndex);

			// Load acts only on "Local", so any other stored value means online.
			if (ImportToOnlineRadioButton.Checked)
				m_App.m_DialogSettings.SaveSetting("ImportDlg", "SaveOnlineOrLocal", "Online");
			else
				m_App.m_DialogSettings.SaveSetting("ImportDlg", "SaveOnlineOrLocal", "Local");

			// Encoding defaults.
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "BibEncoding", m_sBibEncoding);
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "AuthEncoding", m_sAuthEncoding);

			// Standard defaults.
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "BibStandard", m_sBibStandard);
			m_App.m_DialogSettings.SaveSetting("ImportDlg", "AuthStandard", m_sAuthStandard);
		}

		/// <summary>
		/// Cancel.
		/// </summary>
		private void IDCANCEL_Click(object sender, System.EventArgs e)
		{
			// Closing still runs ImportDlg_Closing, which can veto this close once.
			Close();
		}

		/// <summary>
		/// Popup help.
		/// </summary>
		private void IDHELP_Click(object sender, System.EventArgs e)
		{
			// The Tag set in the designer ("ImportDlg") serves as the help topic key.
			UtilityLib.ClientHelp.ShowContextHelp(this, this.Tag.ToString());
		}

		/// <summary>
		/// When we change the text of the FilePathTextBox, be sure to adjust the state of
		/// the other widgets.
		/// </summary>
		private void FilePathTextBox_TextChanged(object sender, System.EventArgs e)
		{
			EnableOKButton();
		}

		/// <summary>
		/// Handle Context sensitive help.
		/// </summary>
		private void ImportDlg_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			UtilityLib.ClientHelp.ShowContextHelp(this, this.Tag.ToString());
			// Marks the request handled so the default help handling does not also run.
			hlpevent.Handled = true;
		}

		/// <summary>
		/// Enable/disable the OK button depending on the state of the FilePathTextBox.  If text, then
		/// enable it.  If no text, then disable it.  If we are importing locally, make sure that
		/// we have text in the Local Import boxes as well.
		/// </summary>
		private void EnableOKButton()
		{
			// OK is enabled only when the path box is non-empty and, for a local import, both
			// local default file boxes are non-empty. For example, with local checked and an empty
			// auth box, OK is disabled.
			bool bFlag = true;

			// Not empty?
			if (FilePathTextBox.Text == "" || FilePathTextBox.Text == "")
				bFlag = false;

			// If are importing to the local database, make sure we have default bib and auth files.
			else if (ImportToLocalRadioButton.Checked)
			{
				if (BibLocalFileTextBox.Text == "" || AuthLocalFileTextBox.Text == "")
					bFlag = false;
			}

			IDOK.Enabled = bFlag;
		}

		/// <summary>
		/// Allow cancelling the IDCANCEL button to close up the dialog.
		/// </summary>
		private void ImportDlg_Closing(object sender, CancelEventArgs e)
		{
			// A one-shot veto: one close is cancelled and closing is then allowed again.
			if (!m_bCanClose)
			{
				m_bCanClose = true;
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Enable the local group if ImportToLocalRadioButton is checked.
		/// </summary>
		private void EnableLocalGroup()
		{
			// Only the online radio button is consulted, because exactly one of the pair is
			// checked.
			if (ImportToOnlineRadioButton.Checked)
			{
				LocalFileManagerButton.Enabled = false;
				BibLocalLabel.Enabled = false;
				BibLocalFileTextBox.Enabled = false;
				AuthLocalLabel.Enabled = false;
				AuthLocalFileTextBox.Enabled = false;
			}
			else
			{
				LocalFileManagerButton.Enabled = true;
				BibLocalLabel.Enabled = true;
				BibLocalFileTextBox.Enabled = true;
				AuthLocalLabel.Enabled = true;
				AuthLocalFileTextBox.Enabled = true;
			}
		}

		/// <summary>
		/// Switching the choice raises this handler and the local one, one for unchecking and one
		/// for checking, so the same refresh runs twice.
		/// </summary>
		private void ImportToOnlineRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			LoadDefaultCDNames();
			EnableLocalGroup();
		}

		private void ImportToLocalRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			LoadDefaultCDNames();
			EnableLocalGroup();
		}

		private void BibLocalFileTextBox_TextChanged(object sender, System.EventArgs e)
		{
			EnableOKButton();
		}

		private void AuthLocalFileTextBox_TextChanged(object sender, System.EventArgs e)
		{
			EnableOKButton();
		}

		private void LocalFileManagerButton_Click(object sender, System.EventArgs e)
		{
			// The file manager may change the current defaults. Reloading the boxes raises
			// TextChanged, which updates OK.
			m_App.LaunchLocalFileManager(this);

			BibLocalFileTextBox.Text = m_App.m_LocalDbUI.m_LocalDBBib.CurrentDefault;
			AuthLocalFileTextBox.Text = m_App.m_LocalDbUI.m_LocalDBAuth.CurrentDefault;

			// Set the values for the CD.
			LoadDefaultCDNames();
		}

		#endregion

		/// <summary>
		/// Options button.
		/// </summary>
		private void ImportOptionsButton_Click(object sender, System.EventArgs e)
		{
			// Passes the current flags, status and CD names. On OK only the two flags and MyStatus
			// are copied back. The CD names stay as LoadDefaultCDNames set them.
			OptionsLib.ImportOptionsDlg dlg = new OptionsLib.ImportOptionsDlg(m_App, 
				m_bApplyBibCD, m_bApplyAuthCD, m_sMyStatus, 
				m_sBibCD, m_sAuthCD);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				m_bApplyBibCD = dlg.ApplyBibCD;
				m_bApplyAuthCD = dlg.ApplyAuthCD;
				m_sMyStatus = dlg.MyStatus;
			}
		}

		/// <summary>
		/// Record character set button.
		/// </summary>
		private void RecordCharButton_Click(object sender, System.EventArgs e)
		{
			OptionsOutputRecordFormat dlg = new OptionsOutputRecordFormat(m_App, m_Options,
				false,
				m_sBibStandard, m_sBibEncoding, m_sAuthStandard, m_sAuthEncoding);
			// On OK the encodings and standards replace the fields and are written straight into
			// the shared options. On cancel nothing changes.
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				m_sBibEncoding = dlg.BibFormat;
				m_sAuthEncoding = dlg.AuthFormat;

				m_sBibStandard = dlg.BibStandard;
				m_sAuthStandard = dlg.AuthStandard;

				// Record the encoding.
				m_Options.BibImportEncoding = m_sBibEncoding;
				m_Options.AuthImportEncoding = m_sAuthEncoding;

				// Record the standard.
				m_Options.BibImportStandard = m_sBibStandard;
				m_Options.AuthImportStandard = m_sAuthStandard;
			}
		}
	}
}
