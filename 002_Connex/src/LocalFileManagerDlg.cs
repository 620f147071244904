using System;
using System.Windows.Forms;

namespace Connex
{
	/// <summary>
	/// Manages the local save files and their defaults.
	/// </summary>
	internal class LocalFileManagerDlg : Form
	{
		private AppDesktop m_App;

		/// <summary>
		/// The dialog's controls are not written yet; the defaults it shows are those of the
		/// local databases.
		/// </summary>
		public LocalFileManagerDlg(AppDesktop app)
		{
			m_App = app;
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
	}
}
