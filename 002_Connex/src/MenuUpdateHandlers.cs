using System;
using CatRecordLib;

namespace Connex
{
	/// <summary>
	/// Decides which menu items are enabled for the active window.
	/// </summary>
	internal class MenuUpdateHandlers
	{
		private AppDesktop m_App;
		private RecordManager m_RecordManager;
		private ListManager m_ListManager;

		public MenuUpdateHandlers(AppDesktop app, RecordManager recordManager, ListManager listManager)
		{
			m_App = app;
			m_RecordManager = recordManager;
			m_ListManager = listManager;
		}

		/// <summary>
		/// True if the menu item named should be enabled.
		/// </summary>
		public bool GetMenuEnableState(string sMenuName)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows the state of the active record.
		/// </summary>
		public void ShowRecordState()
		{
			throw new NotImplementedException();
		}
	}
}
