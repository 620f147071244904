using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Shows lines of text in a window beside the record: validation errors, or the record's CDF.
	/// </summary>
	internal class ErrorMessageDlg : Form
	{
		private ListBox m_ErrorsListBox = new ListBox();

		public ErrorMessageDlg(AppDesktop app, StringCollection scErrors)
		{
			Text = app.AppName;
			ClientSize = new Size(480, 160);
			m_ErrorsListBox.Name = "ErrorsListBox";
			m_ErrorsListBox.Dock = DockStyle.Fill;
			m_ErrorsListBox.HorizontalScrollbar = true;
			if (scErrors != null)
			{
				foreach (string sError in scErrors)
				{
					m_ErrorsListBox.Items.Add(sError);
				}
			}
			Controls.Add(m_ErrorsListBox);
		}
	}
}
