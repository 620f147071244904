/*
 * Collects the options of Alternate Produce and Update in a small modal form: two independent
 * check boxes and a count of extra cards. The buttons' DialogResult values close the form, and the
 * caller reads Produce after ShowDialog returns OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Asks for the card production of Alternate Produce and Update: for which symbols, and how
	/// many extra cards.
	/// </summary>
	internal class AlternateProduceDlg : Form
	{
		private CheckBox m_AdditionalCheckBox = new CheckBox();
		private CheckBox m_AllCheckBox = new CheckBox();
		private NumericUpDown m_ExtraCardsUpDown = new NumericUpDown();
		private Button m_OKButton = new Button();
		private Button m_CancelButton = new Button();

		public AlternateProduceDlg(AppDesktop app)
		{
			// The caption is the application's name, taken from the main window.
			Text = app.AppName;
			ClientSize = new Size(320, 132);
			m_AdditionalCheckBox.Name = "AdditionalCheckBox";
			m_AdditionalCheckBox.Text = "Produce for the &additional symbols";
			m_AdditionalCheckBox.Location = new Point(12, 12);
			m_AdditionalCheckBox.Size = new Size(296, 20);
			m_AllCheckBox.Name = "AllCheckBox";
			m_AllCheckBox.Text = "Produce for a&ll symbols";
			m_AllCheckBox.Location = new Point(12, 36);
			m_AllCheckBox.Size = new Size(296, 20);
			Label extraLabel = new Label();
			extraLabel.Text = "&Extra cards:";
			extraLabel.Location = new Point(12, 66);
			extraLabel.Size = new Size(96, 20);
			m_ExtraCardsUpDown.Name = "ExtraCardsUpDown";
			m_ExtraCardsUpDown.Location = new Point(112, 64);
			m_ExtraCardsUpDown.Size = new Size(60, 20);
			// With the default Minimum of zero, the count runs from 0 to 99.
			m_ExtraCardsUpDown.Maximum = 99;

			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(152, 98);
			// Setting DialogResult on the buttons closes the modal form without a Click handler;
			// AcceptButton and CancelButton below tie Enter and Escape to them.
			m_OKButton.DialogResult = DialogResult.OK;
			m_CancelButton.Text = "Cancel";
			m_CancelButton.Location = new Point(233, 98);
			m_CancelButton.DialogResult = DialogResult.Cancel;

			Controls.AddRange(new Control[] { m_AdditionalCheckBox, m_AllCheckBox, extraLabel, m_ExtraCardsUpDown, m_OKButton, m_CancelButton });
			AcceptButton = m_OKButton;
			CancelButton = m_CancelButton;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// The choices, as batch produce keeps them.
		/// </summary>
		public BatchAltProduce Produce
		{
			get
			{
				// A new object is built on every read from the controls as they are now; the
				// up-down's decimal Value becomes a whole number, so 3 extra cards give
				// nExtraCards 3.
				BatchAltProduce produce = new BatchAltProduce();
				produce.bAdProduce = m_AdditionalCheckBox.Checked;
				produce.bAllProduce = m_AllCheckBox.Checked;
				produce.nExtraCards = (int)m_ExtraCardsUpDown.Value;
				return produce;
			}
		}
	}
}
