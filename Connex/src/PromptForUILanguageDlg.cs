using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks for the interface language. The languages offered are English (the built-in
	/// resources) and every culture that has a resources folder beside the program. A language
	/// is given by its culture name ("en-US"), which SetInterfaceLanguage takes.
	/// </summary>
	internal class PromptForUILanguageDlg : Form
	{
		/// <summary>
		/// The language of the built-in resources.
		/// </summary>
		public const string DEFAULT_LANGUAGE = "en-US";

		private Label m_PromptLabel = null;
		private ComboBox m_LanguageCombo = null;
		private Button m_OKButton = null;
		/// <summary>
		/// Culture names, in the order of the combo box items.
		/// </summary>
		private ArrayList m_alLanguages = new ArrayList();

		public PromptForUILanguageDlg(AppDesktop app)
		{
			InitializeComponent();
			LanguageSelected = DEFAULT_LANGUAGE;
			AddLanguage(DEFAULT_LANGUAGE);
			string sExePath = app.AppExePath;
			if (!String.IsNullOrEmpty(sExePath) && Directory.Exists(sExePath))
			{
				foreach (string sDir in Directory.GetDirectories(sExePath))
				{
					string sName = Path.GetFileName(sDir);
					if (File.Exists(Path.Combine(sDir, "Connex.resources.dll")))
					{
						AddLanguage(sName);
					}
				}
			}
			m_LanguageCombo.SelectedIndex = 0;
		}

		private void InitializeComponent()
		{
			m_PromptLabel = new Label();
			m_LanguageCombo = new ComboBox();
			m_OKButton = new Button();
			SuspendLayout();

			m_PromptLabel.Text = "Choose the language of the menus and dialogs:";
			m_PromptLabel.Location = new Point(8, 8);
			m_PromptLabel.Size = new Size(300, 32);

			m_LanguageCombo.Name = "LanguageCombo";
			m_LanguageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_LanguageCombo.Location = new Point(8, 44);
			m_LanguageCombo.Size = new Size(300, 21);

			m_OKButton.Name = "OKButton";
			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(233, 76);
			m_OKButton.Size = new Size(75, 23);
			m_OKButton.Click += new EventHandler(OKButton_Click);

			AcceptButton = m_OKButton;
			ClientSize = new Size(316, 108);
			Controls.AddRange(new Control[] { m_PromptLabel, m_LanguageCombo, m_OKButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "PromptForUILanguageDlg";
			Text = "Interface Language";
			ResumeLayout(false);
		}

		/// <summary>
		/// Offers a culture (a resources folder's name) once per language.
		/// </summary>
		private void AddLanguage(string sCulture)
		{
			CultureInfo ci = null;
			try
			{
				ci = new CultureInfo(sCulture);
			}
			catch (ArgumentException)
			{
				// not a culture name: the folder is something else
				return;
			}
			foreach (string s in m_alLanguages)
			{
				if (new CultureInfo(s).TwoLetterISOLanguageName == ci.TwoLetterISOLanguageName)
				{
					return;
				}
			}
			m_alLanguages.Add(ci.Name);
			m_LanguageCombo.Items.Add(ci.NativeName);
		}

		/// <summary>
		/// The language chosen (a culture name); English until OK.
		/// </summary>
		public string LanguageSelected { get; set; }

		private void OKButton_Click(object sender, EventArgs e)
		{
			if (m_LanguageCombo.SelectedIndex >= 0)
			{
				LanguageSelected = (string)m_alLanguages[m_LanguageCombo.SelectedIndex];
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
