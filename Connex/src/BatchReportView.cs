using System;
using System.Drawing;
using System.Windows.Forms;
using DataLib;

namespace Connex
{
	/// <summary>
	/// A window that shows a batch report of a local file, as the report style sheet lays it out.
	/// </summary>
	internal class BatchReportView : Form
	{
		private Db.BatchReportType m_eReportType;
		private string m_sFileName;

		public BatchReportView(Db.BatchReportType eReportType, string sFileName, string sText)
		{
			m_eReportType = eReportType;
			m_sFileName = sFileName;
			Text = sText.Split('\n')[0] + " - " + sFileName;
			ClientSize = new Size(640, 400);
			TextBox reportText = new TextBox();
			reportText.Name = "ReportText";
			reportText.Multiline = true;
			reportText.ReadOnly = true;
			reportText.ScrollBars = ScrollBars.Both;
			reportText.WordWrap = false;
			reportText.Dock = DockStyle.Fill;
			reportText.Font = new Font(FontFamily.GenericMonospace, 9);
			reportText.Text = sText.Replace("\r\n", "\n").Replace("\n", "\r\n");
			Controls.Add(reportText);
			// shown from its start, nothing selected
			Shown += delegate { reportText.Select(0, 0); };
		}

		/// <summary>
		/// The kind of report shown.
		/// </summary>
		public Db.BatchReportType ReportType
		{
			get { return m_eReportType; }
		}

		/// <summary>
		/// The local file whose report is shown.
		/// </summary>
		public string FileName
		{
			get { return m_sFileName; }
		}
	}
}
