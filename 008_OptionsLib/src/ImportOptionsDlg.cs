using System;
using System.Windows.Forms;

namespace OptionsLib
{
	/// <summary>
	/// Import options: whether to apply the default constant data to imported bibliographic
	/// and authority records, and the My Status to give them.
	/// </summary>
	public class ImportOptionsDlg : Form
	{
		private bool m_bApplyBibCD;
		private bool m_bApplyAuthCD;
		private string m_sMyStatus;
		private string m_sBibCD;
		private string m_sAuthCD;

		/// <summary>
		/// sBibCD and sAuthCD are the default constant data names, shown for information.
		/// </summary>
		public ImportOptionsDlg(Form parent, bool bApplyBibCD, bool bApplyAuthCD, string sMyStatus,
			string sBibCD, string sAuthCD)
		{
			m_bApplyBibCD = bApplyBibCD;
			m_bApplyAuthCD = bApplyAuthCD;
			m_sMyStatus = sMyStatus;
			m_sBibCD = sBibCD;
			m_sAuthCD = sAuthCD;
		}

		/// <summary>
		/// Builds the dialog's controls from the values given.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			throw new NotImplementedException();
		}

		public bool ApplyBibCD
		{
			get { return m_bApplyBibCD; }
		}

		public bool ApplyAuthCD
		{
			get { return m_bApplyAuthCD; }
		}

		public string MyStatus
		{
			get { return m_sMyStatus; }
		}
	}
}
