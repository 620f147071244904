/*
 * Builds two groups of drop-down lists, one for bibliographic and one for authority records, each
 * pairing a standard with a character set. The standard lists come from the options' output format
 * names for the export or import side. The character set lists hold the two encoding constants
 * from OptionsLib.Options. Each list opens on the value passed in, and OK copies the four
 * selections into the properties for the caller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Chooses the standard and character set of bibliographic and authority records. The
	/// standards are those the output formats file offers for export (bExport) or import.
	/// </summary>
	internal class OptionsOutputRecordFormat : Form
	{
		private ComboBox m_BibStandardCombo = null;
		private ComboBox m_BibFormatCombo = null;
		private ComboBox m_AuthStandardCombo = null;
		private ComboBox m_AuthFormatCombo = null;

		public OptionsOutputRecordFormat(AppDesktop app, OptionsLib.Options options, bool bExport,
			string sBibStandard, string sBibFormat, string sAuthStandard, string sAuthFormat)
		{
			InitializeComponent();
			// The second argument chooses the list: true fills the bibliographic standards and
			// false fills the authority ones.
			FillCombo(m_BibStandardCombo, options.GetOutputFormatNames(bExport, true), sBibStandard);
			FillCombo(m_AuthStandardCombo, options.GetOutputFormatNames(bExport, false), sAuthStandard);
			string[] saFormats = new string[] { OptionsLib.Options.m_sEncodingMARC8, OptionsLib.Options.m_sEncodingUTF8 };
			FillCombo(m_BibFormatCombo, saFormats, sBibFormat);
			FillCombo(m_AuthFormatCombo, saFormats, sAuthFormat);
		}

		/// <summary>
		/// These start null and are set only by OKButton_Click, not from the constructor's
		/// arguments.
		/// </summary>
		public string BibStandard { get; set; }
		public string BibFormat { get; set; }
		public string AuthStandard { get; set; }
		public string AuthFormat { get; set; }

		/// <summary>
		/// Lists the choices with 'sSelected' chosen; a value the list lacks is added to it.
		/// </summary>
		private static void FillCombo(ComboBox combo, System.Collections.IEnumerable choices, string sSelected)
		{
			foreach (string sChoice in choices)
			{
				combo.Items.Add(sChoice);
			}
			// A non-empty value the list lacks is appended so the current setting still shows and
			// can be kept; for example, a format other than the two encodings becomes a third item
			// and is selected.
			if (sSelected != null && sSelected != "" && !combo.Items.Contains(sSelected))
			{
				combo.Items.Add(sSelected);
			}
			combo.SelectedItem = sSelected;
			// Covers a null or empty value, or any value that matched no item: the first item is
			// chosen instead, and an empty list stays unselected.
			if (combo.SelectedIndex < 0 && combo.Items.Count > 0)
			{
				combo.SelectedIndex = 0;
			}
		}

		private void InitializeComponent()
		{
			m_BibStandardCombo = new ComboBox();
			m_BibFormatCombo = new ComboBox();
			m_AuthStandardCombo = new ComboBox();
			m_AuthFormatCombo = new ComboBox();
			Button okButton = new Button();
			Button cancelButton = new Button();
			SuspendLayout();

			Controls.Add(CreateGroup("Bibliographic records", 8, m_BibStandardCombo, "BibStandardCombo", m_BibFormatCombo, "BibFormatCombo"));
			Controls.Add(CreateGroup("Authority records", 104, m_AuthStandardCombo, "AuthStandardCombo", m_AuthFormatCombo, "AuthFormatCombo"));

			okButton.Text = "OK";
			okButton.Location = new Point(132, 204);
			okButton.Size = new Size(75, 23);
			okButton.Click += new EventHandler(OKButton_Click);

			cancelButton.Text = "Cancel";
			cancelButton.Location = new Point(213, 204);
			cancelButton.Size = new Size(75, 23);
			cancelButton.DialogResult = DialogResult.Cancel;

			AcceptButton = okButton;
			CancelButton = cancelButton;
			ClientSize = new Size(296, 236);
			Controls.AddRange(new Control[] { okButton, cancelButton });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "OptionsOutputRecordFormat";
			Text = "Record Characteristics";
			ResumeLayout(false);
		}

		private static GroupBox CreateGroup(string sText, int nTop, ComboBox standardCombo, string sStandardName,
			ComboBox formatCombo, string sFormatName)
		{
			GroupBox group = new GroupBox();
			group.Text = sText;
			// Each group is 88 high, so the tops 8 and 104 used by InitializeComponent leave an
			// 8-pixel gap between the two groups.
			group.Location = new Point(8, nTop);
			group.Size = new Size(280, 88);
			Label standardLabel = new Label();
			standardLabel.Text = "Standard:";
			standardLabel.Location = new Point(8, 24);
			standardLabel.Size = new Size(100, 16);
			standardCombo.Name = sStandardName;
			standardCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			standardCombo.Location = new Point(112, 20);
			standardCombo.Size = new Size(160, 21);
			Label formatLabel = new Label();
			formatLabel.Text = "Character set:";
			formatLabel.Location = new Point(8, 56);
			formatLabel.Size = new Size(100, 16);
			formatCombo.Name = sFormatName;
			formatCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			formatCombo.Location = new Point(112, 52);
			formatCombo.Size = new Size(160, 21);
			group.Controls.AddRange(new Control[] { standardLabel, standardCombo, formatLabel, formatCombo });
			return group;
		}

		private void OKButton_Click(object sender, EventArgs e)
		{
			// SelectedItem is null only for a combo with no items, and that gives a null property.
			BibStandard = (string)m_BibStandardCombo.SelectedItem;
			BibFormat = (string)m_BibFormatCombo.SelectedItem;
			AuthStandard = (string)m_AuthStandardCombo.SelectedItem;
			AuthFormat = (string)m_AuthFormatCombo.SelectedItem;
			DialogResult = DialogResult.OK;
		}
	}
}
