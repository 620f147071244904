using System;
using System.Text;
using System.Windows.Forms;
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
		/// True if the menu item named should be enabled. The rules: host commands need a
		/// logon, record commands an active record window, list commands an active list
		/// window, window commands an open child window; everything else is always enabled.
		/// </summary>
		public bool GetMenuEnableState(string sMenuName)
		{
			if (String.IsNullOrEmpty(sMenuName))
			{
				return true;
			}
			bool bLoggedOn = m_App.LoggedOn;
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			bool bRec = (rec != null);
			bool bBib = bRec && rec.IsBibRecord();
			bool bAuth = bRec && rec.IsAuthRecord();
			bool bCD = bRec && rec.IsConstantDataRecord();
			bool bList = (m_ListManager != null) && (m_ListManager.GetActiveList() != null);
			bool bChildren = (m_App.MdiChildren.Length > 0);

			switch (sMenuName)
			{
				// File
				case "FileLogonMenu":
					return !bLoggedOn;
				case "FileLogoffMenu":
					return bLoggedOn;
				case "FilePrintMenu":
					return bRec || bList;
				case "FilePrintListMenu":
				case "FilePrintAccessionsListMenu":
					return bList;
				case "FilePrintLabelsMenu":
					return bBib && !bCD;

				// Authorities: the LC versions of the active authority record are on the host
				case "AuthoritiesShowLCDistributedVersionMenu":
				case "AuthoritiesShowLCSupersededVersionsMenu":
					return bLoggedOn && bAuth && !bCD;

				// Edit: commands answered by the host
				case "EditControlHeadingsAllMenu":
				case "EditControlHeadingsSingleMenu":
				case "EditControlHeadingsUncontrolSingleMenu":
				case "EditControlHeadingsUncontrolAllMenu":
				case "EditInsertFromCitedRecordMenu":
				case "EditConstantDataOnlineApplyDefaultMenu":
				case "EditConstantDataOnlineApplyByNameMenu":
				case "EditConstantDataOnlineApplyFromListMenu":
					return bLoggedOn && bRec && !bCD;
				case "EditClassifyMenu":
					return bLoggedOn && bBib && !bCD;
				case "EditConstantDataOnlineSetAsDefaultMenu":
					return bLoggedOn && bCD;
				case "EditConstantDataLocalApplyDefaultMenu":
				case "EditConstantDataLocalApplyByNameMenu":
				case "EditConstantDataLocalApplyFromListMenu":
				case "EditDeriveNewWorldCatRecordMenu":
				case "EditDeriveNewConstantDataMenu":
				// logged off, a record is validated at the validation address
				case "EditValidateMenu":
					return bRec && !bCD;
				case "EditConstantDataLocalSetAsDefaultMenu":
					return bCD;

				// Action: commands the record needs no host for
				case "ActionSaveRecordToLocalFileMenu":
				case "ActionDeleteRecordMenu":
				case "ActionCopyRecordMenu":
				case "ActionMoveRecordMenu":
				case "ActionExportMenu":
				case "ActionSetStatusMenu":
					return bRec;

				// View
				case "ViewLabelMenu":
					return bBib && !bCD;
				case "ViewHoldingsDefaultMenu":
				case "ViewHoldingsAllMenu":
				case "ViewHoldingsStateMenu":
				case "ViewHoldingsRegionalMenu":
					return bLoggedOn && bBib && !bCD;
				case "ViewUserInformationMenu":
				case "ViewWelcomeMessageMenu":
				case "ViewVELTARIXUsageStatisticsMenu":
					return bLoggedOn;
				case "ViewPinnedMenu":
				case "ViewAlignRightMenu":
					return bRec;
				case "ViewNavigateRecordsAndListsBackMenu":
				case "ViewNavigateRecordsAndListsForwardMenu":
					return bChildren;

				// Tools: macro recording follows the record manager's recording state
				case "ToolsMacrosPauseRecordingMenu":
					return (m_RecordManager != null) && m_RecordManager.MacroRecordingStarted && !m_RecordManager.MacroRecordingPaused;
				case "ToolsMacrosResumeRecordingMenu":
					return (m_RecordManager != null) && m_RecordManager.MacroRecordingStarted && m_RecordManager.MacroRecordingPaused;
				case "ToolsMacrosStopRecordingMenu":
					return (m_RecordManager != null) && m_RecordManager.MacroRecordingStarted;
				case "ToolsMacrosStopMenu":
					return (m_App.m_Oml != null) && m_App.m_Oml.Running;
				case "ToolsUserTools1Menu":
				case "ToolsUserTools2Menu":
				case "ToolsUserTools3Menu":
				case "ToolsUserTools4Menu":
				case "ToolsUserTools5Menu":
				case "ToolsUserTools6Menu":
				case "ToolsUserTools7Menu":
				case "ToolsUserTools8Menu":
				case "ToolsUserTools9Menu":
				case "ToolsUserTools10Menu":
					// A user tool with nothing assigned has nothing to run.
					return m_App.GetUserTool(sMenuName) != null;
				case "ToolsZ3950ConnectMenu":
					return !m_App.Z3950Connected;
				case "ToolsZ3950SearchMenu":
				case "ToolsZ3950DisconnectMenu":
					return m_App.Z3950Connected;
				case "ToolsRDAToolkitMenu":
					return !String.IsNullOrEmpty(m_App.m_Options.RDAToolkitURL);

				// Help
				case "HelpMARCFieldHelpMenu":
					return bRec;
				case "HelpContactSupportMenu":
					return bLoggedOn;
				case "ToolsCheckSpellingMenu":
					return bRec;
			}

			// Searches, browses and lists of the host (online save file, online constant data,
			// WorldCat, the LC authority file) need a logon; the local ones and the workforms don't.
			if (sMenuName.StartsWith("Cataloging") || sMenuName.StartsWith("Authorities"))
			{
				if (sMenuName.IndexOf("Online") >= 0 || sMenuName.IndexOf("WorldCat") >= 0
					|| sMenuName.IndexOf("LCNames") >= 0)
				{
					return bLoggedOn;
				}
				return true;
			}
			// Every other record command works on the active record.
			if (sMenuName.StartsWith("Edit"))
			{
				if (sMenuName.StartsWith("EditGuidedEntryInsert006"))
				{
					return bBib && !bCD;
				}
				return bRec;
			}
			// The remaining actions (holdings, lock, replace, submit, report error, online save)
			// are host transactions on the active record.
			if (sMenuName.StartsWith("Action"))
			{
				// offline, updating or deleting the holdings of a record of a local file marks it
				// for the next batch run
				if (!bLoggedOn && (sMenuName == "ActionHoldingsMenu" || sMenuName == "ActionHoldingsUpdateHoldingsMenu"
					|| sMenuName == "ActionHoldingsDeleteHoldingsMenu"))
				{
					return bBib && !bCD && rec.IsSavedLocally();
				}
				if (sMenuName.StartsWith("ActionHoldings") || sMenuName == "ActionReplaceAndUpdateHoldingsMenu")
				{
					return bLoggedOn && bBib && !bCD;
				}
				return bLoggedOn && bRec;
			}
			if (sMenuName.StartsWith("ViewNavigateRecordsAndLists") || sMenuName.StartsWith("ViewListType")
				|| sMenuName.StartsWith("ViewSortBy"))
			{
				return bList;
			}
			if (sMenuName.StartsWith("Window"))
			{
				return bChildren;
			}
			// The staff, ingest and merge menus work on the host.
			if (sMenuName.StartsWith("VELTARIX") || sMenuName.StartsWith("ECS") || sMenuName.StartsWith("Merge"))
			{
				return bLoggedOn;
			}
			return true;
		}

		/// <summary>
		/// Shows the state of the active record.
		/// </summary>
		public void ShowRecordState()
		{
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			if (rec == null)
			{
				return;
			}
			string sFormat = AppDesktop.m_MessageResourceMgr.GetString("RecordState", AppDesktop.m_ci);
			string sMessage = String.Format(sFormat, rec.GetType().Name, rec.GetControlNumber(),
				rec.IsOnline(), rec.IsNew(), rec.IsModified());
			MessageBox.Show(m_App, sMessage, m_App.AppName);
		}
	}
}
