/*
 * Assembles one read-only text block from a record description, a held or not-held line carrying
 * the holdings count, and one "state: symbols" line per holdings entry. The block goes in a
 * resizable text box with an OK button. The form keeps a sizing border, and the anchors let the
 * text box grow with it while OK stays at the bottom right.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ConnexionUISchema;

namespace Connex
{
	/// <summary>
	/// Shows the holdings of a record: its description, whether the institution holds it, and
	/// the institutions that do, by state.
	/// </summary>
	internal class HoldingsDlg : Form
	{
		private TextBox m_HoldingsTextBox = new TextBox();
		private Button m_OKButton = new Button();

		public HoldingsDlg(AppDesktop app, string sBibText, int nHoldings, bool bHeld, displayHoldingsResponseHoldingsInfo[] holdingsInfo)
		{
			Text = app.AppName;
			ClientSize = new Size(440, 260);
			StringBuilder sb = new StringBuilder();
			// The description may put an ISBN on a line of its own ("<br>").
			sb.Append((sBibText ?? "").Replace("<br>", Environment.NewLine)).Append(Environment.NewLine).Append(Environment.NewLine);
			// The chosen resource string is a format whose {0} receives nHoldings.
			sb.AppendFormat(AppDesktop.m_MessageResourceMgr.GetString(bHeld ? "HoldingsHeld" : "HoldingsNotHeld", AppDesktop.m_ci), nHoldings);
			sb.Append(Environment.NewLine);
			// A null holdingsInfo adds no state lines. Each entry starts on a new line, below a
			// blank line after the count line.
			foreach (displayHoldingsResponseHoldingsInfo info in holdingsInfo ?? new displayHoldingsResponseHoldingsInfo[0])
			{
				sb.Append(Environment.NewLine).Append(info.state).Append(": ").Append(info.institutionSymbols);
			}
			m_HoldingsTextBox.Name = "HoldingsTextBox";
			m_HoldingsTextBox.Multiline = true;
			m_HoldingsTextBox.ReadOnly = true;
			m_HoldingsTextBox.ScrollBars = ScrollBars.Vertical;
			m_HoldingsTextBox.Location = new Point(12, 12);
			m_HoldingsTextBox.Size = new Size(416, 200);
			m_HoldingsTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_HoldingsTextBox.Text = sb.ToString();

			m_OKButton.Text = "OK";
			m_OKButton.Location = new Point(353, 224);
			m_OKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			m_OKButton.DialogResult = DialogResult.OK;

			Controls.AddRange(new Control[] { m_HoldingsTextBox, m_OKButton });
			AcceptButton = m_OKButton;
			// OK is both the accept and cancel button, so Enter and Esc both close the dialog with
			// OK.
			CancelButton = m_OKButton;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ActiveControl = m_OKButton;
		}
	}
}
