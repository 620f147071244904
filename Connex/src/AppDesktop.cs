/*
 * Handles a group of main-form menu commands and loads a user profile into the form. Most menu
 * handlers return early when MenuItemEnabled reports their item as disabled, repaint the form, and
 * then hand off to Process006Action or to the list manager. A one-shot timer picks a profile name
 * from the profiles file, optionally asking the user, and then calls LoadProfile. LoadProfile
 * creates the settings, options, databases, session, record manager, toolbars, keymaps and list
 * manager in a fixed order, because later steps read objects that earlier steps create. The
 * user-tool helpers move the user tool slots between m_UserTools and profile settings keys
 * numbered from 1.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Text;
using OptionsLib;
using UtilityLib;
using KeymapsLib;
using MacroEventLib;
using CatRecordLib;
using System.Threading.Tasks;

namespace Connex
{
	internal partial class AppDesktop : Form
	{
		#region Events

		#region EditGuidedEntryInsert006 Events
        /// <summary>
        /// The six 006 handlers share one shape and differ only in the media type they pass to
        /// Process006Action, always with true.
        /// </summary>
        private void EditGuidedEntryInsert006MapsMenu_Click(object sender, System.EventArgs e)
        {
            if (!MenuItemEnabled(EditGuidedEntryInsert006MapsMenu))
            {
                return;
            }
            // Refresh forces an immediate repaint, so the area behind the closed menu is redrawn
            // before the action begins.
            this.Refresh();
            Process006Action(Utility.RecordMediaType.Cartography, true);
        }

        private void EditGuidedEntryInsert006MixedMaterialsMenu_Click(object sender, System.EventArgs e)
        {
            if (!MenuItemEnabled(EditGuidedEntryInsert006MixedMaterialsMenu))
            {
                return;
            }
            this.Refresh();
            Process006Action(Utility.RecordMediaType.MixedMaterials, true);
        }

        private void EditGuidedEntryInsert006ScoresMenu_Click(object sender, System.EventArgs e)
        {
            if (!MenuItemEnabled(EditGuidedEntryInsert006ScoresMenu))
            {
                return;
            }
            this.Refresh();
            Process006Action(Utility.RecordMediaType.MusicScore, true);
        }

        private void EditGuidedEntryInsert006ContinuingResourcesMenu_Click(object sender, System.EventArgs e)
        {
            if (!MenuItemEnabled(EditGuidedEntryInsert006ContinuingResourcesMenu))
            {
                return;
            }
            this.Refresh();
            Process006Action(Utility.RecordMediaType.Serial, true);
        }

        private void EditGuidedEntryInsert006SoundRecordingsMenu_Click(object sender, System.EventArgs e)
        {
            if (!MenuItemEnabled(EditGuidedEntryInsert006SoundRecordingsMenu))
            {
                return;
            }
            this.Refresh();
            Process006Action(Utility.RecordMediaType.SoundRecording, true);
        }

        private void EditGuidedEntryInsert006VisualMaterialsMenu_Click(object sender, System.EventArgs e)
        {
            if (!MenuItemEnabled(EditGuidedEntryInsert006VisualMaterialsMenu))
            {
                return;
            }
            this.Refresh();
            Process006Action(Utility.RecordMediaType.Visual, true);
        }
		#endregion

		#region ViewCheckState Events
		/// <summary>
		/// Unlike the other handlers, this one does not check MenuItemEnabled. It does nothing
		/// without a record manager, and it shows state only when a record is active and the menu
		/// update handlers exist; LoadProfile creates those handlers near its end.
		/// </summary>
		private void checkStateMenu_Click(object sender, System.EventArgs e)
		{
			if (m_RecordManager != null)
			{
				this.Refresh();
				if(m_RecordManager.GetActiveRecord() != null 
					&& m_menuUpdateHandlers != null)
				{
					m_menuUpdateHandlers.ShowRecordState();
				}
			}
		}
		#endregion

		#region ViewSortBy Events
		/// <summary>
		/// The sort handlers guard on their menu item and then sort through the list manager. That
		/// manager is null until LoadProfile creates it, so a click before then has no effect.
		/// </summary>
		private void ViewSortByAuthorMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ViewSortByAuthorMenu))
			{
				return;
			}
			this.Refresh();
			if (m_ListManager != null)
			{
				m_ListManager.SortByAuthor();
			}
		}			

		private void ViewSortByConstantDataNameMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ViewSortByConstantDataNameMenu))
			{
				return;
			}
			this.Refresh();
			if (m_ListManager != null)
			{
				m_ListManager.SortByCDName();
			}
		}
			
		private void ViewSortByDateMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ViewSortByDateMenu))
			{
				return;
			}
			this.Refresh();
			if (m_ListManager != null)
			{
				m_ListManager.SortByDate();
			}
		}

		private void ViewSortByMainEntryMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ViewSortByMainEntryMenu))
			{
				return;
			}
			this.Refresh();
			if (m_ListManager != null)
			{
				m_ListManager.SortByMainEntry();
			}
		}
			
		private void ViewSortByTitleMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ViewSortByTitleMenu))
			{
				return;
			}
			this.Refresh();
			if (m_ListManager != null)
			{
				m_ListManager.SortByTitle();
			}
		}
		#endregion

		#region ViewNavigateRecordsAndLists Event
		/// <summary>
		/// This is public so that other callers can page as well as the menu. It returns false when
		/// the menu item is disabled, when there is no list manager, or when ListPageDown reports
		/// failure; bMessages is passed through unchanged.
		/// </summary>
		public bool GetNext100Records(bool bMessages)
		{
			bool bSuccess = false;

			if (MenuItemEnabled(ViewNavigateRecordsAndListsNext100RecordsMenu)
				&& m_ListManager != null)
			{
				bSuccess = m_ListManager.ListPageDown(bMessages);
			}
			return bSuccess;
		}

		/// <summary>
		/// The menu click always asks for messages and ignores the returned success flag.
		/// </summary>
		private void ViewNavigateRecordsAndListsNext100RecordsMenu_Click(object sender, System.EventArgs e)
		{
			this.Refresh();
			GetNext100Records(true);
		}
		#endregion
		#region Navigate Previous 100 Event
		/// <summary>
		/// This mirrors GetNext100Records, but uses the Previous 100 menu item and ListPageUp.
		/// </summary>
		public bool GetPrevious100Records(bool bMessages)
		{
			bool bSuccess = false;

			if (MenuItemEnabled(ViewNavigateRecordsAndListsPrevious100RecordsMenu)
				&& m_ListManager != null)
			{
				bSuccess = m_ListManager.ListPageUp(bMessages);
			}
			return bSuccess;
		}

		private void ViewNavigateRecordsAndListsPrevious100RecordsMenu_Click(object sender, System.EventArgs e)
		{
			this.Refresh();
			GetPrevious100Records(true);
		}
		#endregion
		#region Timers

		private void LoadProfileTick(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;

			// The timer is stopped before any dialog can open, because a modal dialog keeps the
			// message loop running and the timer could otherwise tick again while it is shown.
			m_LoadProfileTimer.Stop();
			m_LoadProfileTimer.Enabled = false;

			// Reset current profile name & pass to load profile
			string sProfileXMLFileName = m_SystemResourceMgr.GetString("ProfileXMLFileName", m_ci);
			string sAppProfilesPathFile = Path.Combine(AppProfilesPath, sProfileXMLFileName);
			// If the profiles file is missing, the whole selection block is skipped and
			// LoadProfile receives whatever m_sAppCurrentProfileName already holds.
			if (File.Exists(sAppProfilesPathFile))
			{
				// Any exception in this block is discarded, so the profile name keeps the value it
				// had reached when the failure happened. That is unchanged if the file cannot be
				// opened, or the localized default if the failure comes later.
				try
				{
					ProfileSettings dloptions = new ProfileSettings(sAppProfilesPathFile);
					string sProfileMainSection = m_SystemResourceMgr.GetString("ProfileXMLMainSection", m_ci);
					string sProfilePromptCheckboxKey = m_SystemResourceMgr.GetString("ProfileXMLPromptCheckboxKey", m_ci);
					bool bProfilePromptCheckboxState = false;
					dloptions.GetSetting(sProfileMainSection, sProfilePromptCheckboxKey, ref bProfilePromptCheckboxState);
					// The name starts as the localized default and is replaced by the stored
					// default profile when that setting is non-empty.
					m_sAppCurrentProfileName = m_MessageResourceMgr.GetString("AppDefaultProfile", m_ci);
					m_sAppCurrentProfilePath = Path.Combine(m_sAppProfilesPath, m_sAppCurrentProfileName);
					string sProfileDefaultKey = m_SystemResourceMgr.GetString("ProfileXMLDefaultKey", m_ci);
					string sDefaultProfile = dloptions.GetSetting(sProfileMainSection, sProfileDefaultKey);
					if (sDefaultProfile == null || sDefaultProfile == "")
					{
						sDefaultProfile = AppCurrentProfileName;
					}
					else
					{
						m_sAppCurrentProfileName = sDefaultProfile;
					}
					// When the prompt option is set, the chooser opens with the current name
					// preselected, and its result is written back as the default key.
					if (bProfilePromptCheckboxState)
					{
						ProfilesChooseDlg chooseDlg = new ProfilesChooseDlg(this, m_sAppCurrentProfileName);
						chooseDlg.ShowDialog(this);
						m_sAppCurrentProfileName = chooseDlg.ProfileName;
						// save user selection as default until explicitly changed
						dloptions.SaveSetting(sProfileMainSection, sProfileDefaultKey, m_sAppCurrentProfileName);
					}
				}
				catch {}
			}
			// The profile is loaded on every path, even after a caught failure, and only then is
			// m_bProfileLoaded set.
			LoadProfile(m_sAppCurrentProfileName, true);

			m_bProfileLoaded = true;

			Cursor.Current = Cursors.Default;
			return;
		}
		#endregion
		#endregion

		#region Methods

		/// <summary>
		/// Order matters throughout. Settings come before options, options before the language and
		/// toolbar icon size, BuildMenuHashtable before Keymaps, and the record and list managers
		/// before MenuUpdateHandlers. Moving a step above the object it reads would dereference a
		/// field that has not been set yet.
		/// </summary>
		private void LoadProfile(string sProfileName, bool bFromTimerTick)
		{
			Cursor.Current = Cursors.WaitCursor;

			SetupProfilePath(sProfileName); // sets m_sAppCurrentProfilePath, create path if not exists
			SetupWebLinksFile();
			SetupOptionsFile();
			m_ProfileSettings = new ProfileSettings(m_sUserSettingsFile); // must be before anything that use m_ProfileSettings

			string sMainSection = m_SystemResourceMgr.GetString("Options", m_ci);
			SetupMainFormState(sMainSection);
			// This path lies inside the current profile folder and is passed to Keymaps later in
			// this method.
			m_sTextStringsPath = Path.Combine(m_sAppCurrentProfilePath, "TextStrings.xml");

			// Copy Non-Display files to profile path.
			string sUserKeymapFileName = m_SystemResourceMgr.GetString("UserKeymapFile", m_ci);
			// The user keymap and the spelling dictionary file names come from resources and are
			// copied into the profile folder before Keymaps is built.
			CopyFileToCurrentProfilePath(sUserKeymapFileName);
			string sSpellUserDictionaryName = m_SystemResourceMgr.GetString("SpellUserDictionaryName", m_ci);
			CopyFileToCurrentProfilePath(sSpellUserDictionaryName);

			SetupDownloadableFile("alachars.txt");
			SetupDownloadableFile("MarcAuthRecordNAM.xml");
			SetupDownloadableFile("MarcAuthRecordSUB.xml");
			SetupDownloadableFile("MarcBibRecord.xml");
			SetupDownloadableFile("MarcLanguageCodes.ini");
			SetupDownloadableFile("OutputFormats.xml");

			// Toolbar Bitmaps
			// Client
			SetPathToToolbarBitmaps();

			#region MenuItemEnabled
			// Options and DialogSettings both wrap m_ProfileSettings, so they must be created
			// after it.
			m_Options = new Options(m_ProfileSettings, m_SystemResourceMgr, m_MessageResourceMgr, m_ci, AppDataPath);
			m_DialogSettings = new DialogSettings(m_ProfileSettings);
			m_UserInfo = new UserInfo(this);
			m_LocalDbUI = new LocalDBUI(this);

			// When no interface language is stored, the user is asked once, and the flag is set so
			// that later checks on this options object treat it as chosen.
			if (!m_Options.InterfaceLanguageSpecified)
			{
				PromptForUILanguageDlg DLI = new PromptForUILanguageDlg(this);
				DLI.ShowDialog(this);
				m_Options.InterfaceLanguage = DLI.LanguageSelected;
				m_Options.InterfaceLanguageSpecified = true;
			}
			SetInterfaceLanguage(m_Options.InterfaceLanguage);
			// Post Options Client Metric
			var mClient = new ConnexMetric
			{
				InterfaceLanguage = m_Options.InterfaceLanguage,
			};
			// The metric post runs on a thread-pool task that is not awaited. LoadProfile
			// continues at once, and nothing here observes an exception from the task.
			Task.Run(() =>
				clientMetric.PostOptionsClientMetricAsync("InternationalOption", mClient, m_UserInfo)
			);
			#endregion

			// Databases
			#region MenuItemEnabled
			#region Local Databases
			string sLocalFile = "";
			// Each of the four local databases follows the same pattern. The path is read from the
			// LocalFileManagerDlg dialog settings, a null or empty value falls back to a
			// resource-named file under AppDataPath, and the Initialize result is kept so that
			// failures can be reported after the UI is built.
			m_DialogSettings.GetSetting("LocalFileManagerDlg", "DefaultBibFile", ref sLocalFile);
			if (sLocalFile == null || sLocalFile == "")
			{
				sLocalFile = Path.Combine(AppDataPath, m_SystemResourceMgr.GetString("AppDefaultBibLocalFile", m_ci));
			}
			bool localbibopen = m_LocalDbUI.m_LocalDBBib.Initialize(sLocalFile);

			sLocalFile = "";
			m_DialogSettings.GetSetting("LocalFileManagerDlg", "DefaultAuthFile", ref sLocalFile);
			if (sLocalFile == null || sLocalFile == "")
			{
				sLocalFile = Path.Combine(AppDataPath, m_SystemResourceMgr.GetString("AppDefaultAuthLocalFile", m_ci));
			}
			bool localauthopen = m_LocalDbUI.m_LocalDBAuth.Initialize(sLocalFile);

			sLocalFile = "";
			m_DialogSettings.GetSetting("LocalFileManagerDlg", "DefaultBibCDFile", ref sLocalFile);
			if (sLocalFile == null || sLocalFile == "")
			{
				sLocalFile = Path.Combine(AppDataPath, m_SystemResourceMgr.GetString("AppDefaultBibCDLocalFile", m_ci));
			}
			bool localbibcdopen = m_LocalDbUI.m_LocalDBBibCD.Initialize(sLocalFile);

			sLocalFile = "";
			m_DialogSettings.GetSetting("LocalFileManagerDlg", "DefaultAuthCDFile", ref sLocalFile);
			if (sLocalFile == null || sLocalFile == "")
			{
				sLocalFile = Path.Combine(AppDataPath, m_SystemResourceMgr.GetString("AppDefaultAuthCDLocalFile", m_ci));
			}
			bool localauthcdopen = m_LocalDbUI.m_LocalDBAuthCD.Initialize(sLocalFile);
			m_LocalFileManager = new LocalFileManagerDlg(this);
			#endregion

			m_HostSession = new HostSession(this, m_sClientVersion, m_sOSVersion);
			m_FinalActions = new FinalActions(this);
			// Records
			m_RecordManager = new RecordManager(this, m_Options);
            if (m_HostSession != null)
            {
				// DoEvents lets pending window messages run before PreloadLogon. The wait cursor
				// is then set again, because processing messages can reset Cursor.Current.
				Application.DoEvents();
				Cursor.Current = Cursors.WaitCursor;
				m_HostSession.PreloadLogon();
				Cursor.Current = Cursors.Default;
			}

			#endregion

			#region MenuItemEnabled
			m_sLarge = m_SystemResourceMgr.GetString("Large", m_ci);
			m_sEnglishSeparator = m_SystemResourceMgr.GetString("Separator", m_ci);
			m_sDefaultBitmapFile = m_SystemResourceMgr.GetString("DefaultBitmapName", m_ci);
			m_sBitmapFileExt = m_SystemResourceMgr.GetString("BitmapFileExt", m_ci);
			m_sBitmapFileSuffix = "";
			m_ToolbarImageSize = new System.Drawing.Size(DEFAULT_IMAGE_WIDTH, DEFAULT_IMAGE_HEIGHT);
			// Large icons change both the bitmap name suffix (the Large resource string) and the
			// toolbar image size.
			if (m_Options.IconSize == OptionsLib.Options.ToolbarIconSize.ToolbarIconLarge)
			{
				m_sBitmapFileSuffix = m_sLarge;
				m_ToolbarImageSize = new System.Drawing.Size(DEFAULT_IMAGE_WIDTH_LARGE, DEFAULT_IMAGE_HEIGHT_LARGE);
			}
			// The default image path is the bitmap folder, base name, suffix and extension joined
			// with no separator. Image.FromFile throws if the file is missing, and this method
			// does not catch that.
			m_ToolbarDefaultImage = Image.FromFile(m_sBitmapDir + m_sDefaultBitmapFile + m_sBitmapFileSuffix + m_sBitmapFileExt);

			// Used to enable/disable some menuitems
			BuildMenuHashtable();
			#endregion

			#region Menu Items
			// Keymaps receives the menu strip, the English menu texts and m_htMenus, so it has to
			// come after BuildMenuHashtable.
			m_Keymaps = new Keymaps(this.AppName, m_sAppExePath, m_sAppCurrentProfilePath, m_Options.DefaultKeymap
				, m_Options.IgnoreAppDefaultKeymap, ConnexionMainMenuStrip, m_asMenuItemEnglishText, m_sTextStringsPath, m_htMenus);
			#endregion
			#region MenuItemEnabled
			InitializeRemotingManager();
			// The fixed field state defaults to FIXED_FIELD_TOP and changes only when the profile
			// contains that element.
			m_nViewVELTARIXFixedFieldState = FIXED_FIELD_TOP;
			string sViewVELTARIXFixedFieldState = m_SystemResourceMgr.GetString("ViewVELTARIXFixedFieldState", m_ci);
			if (m_ProfileSettings.DoesElementExist(sMainSection, sViewVELTARIXFixedFieldState))
			{
				m_ProfileSettings.GetSetting(sMainSection, sViewVELTARIXFixedFieldState, ref m_nViewVELTARIXFixedFieldState);
			}

			m_eViewLinkedFieldsState = ViewLinkedFields.BothLatinAndOther;
			string sViewLinkedFieldsState = m_SystemResourceMgr.GetString("ViewLinkedFieldsState", m_ci);
			if (m_ProfileSettings.DoesElementExist(sMainSection, sViewLinkedFieldsState))
			{
				int n = 0;
				// The stored integer is cast straight to ViewLinkedFields without a range check,
				// so any number read is accepted as the enum value. When the read fails, the
				// default of both Latin and other is kept.
				if (m_ProfileSettings.GetSetting(sMainSection, sViewLinkedFieldsState, ref n))
				{
					m_eViewLinkedFieldsState = (ViewLinkedFields)n;
				}
			}

			// Client Toolbar - Toolstrips
			LoadQTTextStringsSplitButton();
			#endregion

			// StatusBar
			SetupStatusBarViewState(sMainSection);
			#region MenuItemEnabled
			ConnexionMainMenuStrip.Dock = DockStyle.Top;
			m_sToolbarSetting = m_ProfileSettings.GetSetting(sMainSection, "ToolbarSetting");
			m_ProfileSettings.GetSetting(sMainSection, "ToolbarClientShow2", ref m_bClientToolStripTwoRows);
			// The saved toolbar layout string is passed through UpgradeButtonNames before the
			// toolbars use it.
			m_sToolbarSetting = UpgradeButtonNames(m_sToolbarSetting);

			LoadUserTools();
			LoadUserToolCustomizedMenuNames();
			// Restore the last child (record) window state
			if (m_RecordManager != null)
			{
				// Position and size are stored as comma-separated pairs. For example, a size of
				// "150,100" fails both minimums, becomes 200 by 150, and moves the next window to
				// (2,2). A missing setting (null Split) or a malformed number falls into the empty
				// catch, and any values assigned before the failure stay in place.
				string sLastChildWindowSize = m_ProfileSettings.GetSetting(sMainSection, "LastChildWindowSize");
				string sLastChildWindowPoint = m_ProfileSettings.GetSetting(sMainSection, "LastChildWindowPoint");
				string sChildWindowState = m_ProfileSettings.GetSetting(sMainSection, "LastChildWindowState");

				try
				{
					string[] saChildWindowPoint = sLastChildWindowPoint.Split(new char[] { ',' });
					Point chPoint = new Point(int.Parse(saChildWindowPoint[0]), int.Parse(saChildWindowPoint[1]));
					m_RecordManager.NextMDIPosition = chPoint;

					string[] saChildWindowSize = sLastChildWindowSize.Split(new char[] { ',' });
                    // Convert.ToInt16 accepts only -32768 to 32767. A larger stored value throws,
                    // so the size and state lines after it are skipped.
                    short siChildWindowWidth = Convert.ToInt16(saChildWindowSize[0]);
                    int siChildWindowHeight = Convert.ToInt16(saChildWindowSize[1]);

                    // a window that is too small is enlarged and moved to the upper left corner
                    Point chDefaultPoint = new Point(2, 2);
                    if (siChildWindowWidth < 200)
                    {
                        saChildWindowSize[0] = "200";
                        m_RecordManager.NextMDIPosition = chDefaultPoint;
                    }
                    if (siChildWindowHeight < 150)
                    {
                        saChildWindowSize[1] = "150";
                        m_RecordManager.NextMDIPosition = chDefaultPoint;
                    }

                    Size chSize = new Size(int.Parse(saChildWindowSize[0]), int.Parse(saChildWindowSize[1]));
					m_RecordManager.NextMDISize = chSize;

					FormWindowState chState = FormWindowState.Normal;
					// Only the exact strings Maximized and Minimized are recognised; anything else
					// gives Normal.
					if (sChildWindowState.Equals("Maximized"))
					{
						chState = FormWindowState.Maximized;
					}
					else if (sChildWindowState.Equals("Minimized"))
					{
						chState = FormWindowState.Minimized;
					}
					else
					{
						chState = FormWindowState.Normal;
					}
					m_RecordManager.NextMDIState = chState;
				}
				catch {}
			}

			// Client Quick Tools - Toolstrips
			LoadQTUserToolsSplitButton();

			// The toolbar is initialised before visibility and options are applied to it. The
			// record manager is initialised before the list manager that shares the window
			// activation handler.
			InitToolbar(); // clears items, sets default images, fonts, ...
			ShowHideToolStrips();
			ConnexionMainMenuStrip.Show();
			SetToolbarsFromOptionsFile();
			SetBackColor();
			InitRecordManager();
			m_ListManager = new ListManager(this);
			m_ListManager.AddWindowActivationEvent(m_WindowActivationHandler);
			m_ListManager.ForwardKey = m_ForwardKeyHandler;
			#endregion

			// we need menuUpdateHandlers to reset state once the active record changes
			m_menuUpdateHandlers = new MenuUpdateHandlers(this, m_RecordManager, m_ListManager);
			// MenuUpdateHandlers takes both managers, so it must follow their creation; menu
			// enable states are then set once with a null argument.
			SetMenuEnableStates(null);

			InitInstHT();
			// local databases opened?
			if (!localbibopen)
			{
				string sLocalDbNotOpened = m_MessageResourceMgr.GetString("LocalBibDbNotOpened", m_ci);
				MessageBox.Show(this, sLocalDbNotOpened, AppName);
			}
			if (!localauthopen)
			{
				string sLocalDbNotOpened = m_MessageResourceMgr.GetString("LocalAuthDbNotOpened", m_ci);
				MessageBox.Show(this, sLocalDbNotOpened, AppName);
			}
			if (!localbibcdopen)
			{
				string sLocalDbNotOpened = m_MessageResourceMgr.GetString("LocalBibCDDbNotOpened", m_ci);
				MessageBox.Show(this, sLocalDbNotOpened, AppName);
			}
			if (!localauthcdopen)
			{
				string sLocalDbNotOpened = m_MessageResourceMgr.GetString("LocalAuthCDDbNotOpened", m_ci);
				MessageBox.Show(this, sLocalDbNotOpened, AppName);
			}
			// StatusBar
			if (m_Options != null)
			{
				// The status bar keeps its current font size (9 if it has no font) and takes only
				// the family name from the record font option.
				float sbFontSize = 9;
				if(AppStatusBar.Font != null) 
				{
					sbFontSize = AppStatusBar.Font.Size;
				}
				AppStatusBar.Font = new Font(m_Options.RecFontName, sbFontSize); //Statusbar font now depends on options
			}

			// initial button state
			SetButtonsState();

			#region Menu Item
			if (m_Keymaps != null && ConnexionMainMenuStrip != null)
			{
				m_Keymaps.UpdateMenuShortcuts(ConnexionMainMenuStrip); // MenuItemEnabled
			}
			#endregion

			#region UserTools
			AssignToolTipsToUserTools();
			#endregion

			// World Catalog Quick Search
			SetupWorldCatSearchingOptions();

			// Macros
			CompileMacros();
			// All macro compile errors are collected into one string and shown in a single message
			// box before the favorite macro is launched.
			if (!String.IsNullOrEmpty(m_macroErrorMessages))
			{
				MessageBox.Show(this, m_macroErrorMessages, AppName);
			}
            LaunchFavoriteMacro();

			m_SplashScreen = null;
			// MenuItemEnabled
			FileLogonMenu.Visible = true;

			LoadProfileHelper();
			ApplyOptions(false);

			Cursor.Current = Cursors.Default;
		}
		#region ShowHideToolstrips
		/// <summary>
		/// Each toolbar follows the same pattern: a default value, replaced by the profile element
		/// when it exists, mirrored into the View menu check mark, and then used to show or hide
		/// the strip. The second client row follows the first only when the two-row option is set.
		/// </summary>
		private void ShowHideToolStrips()
		{
			string sMainSection = m_SystemResourceMgr.GetString("Options", m_ci);
			m_bShowToolbarClient = true;
			if (m_ProfileSettings.DoesElementExist(sMainSection, "ViewToolbar"))
			{
				m_ProfileSettings.GetSetting(sMainSection, "ViewToolbar", ref m_bShowToolbarClient);
			}
			this.ViewToolbarsClientMenu.Checked = m_bShowToolbarClient;
			if (m_bShowToolbarClient)
			{
				ClientToolStrip.Show();
				if (m_bClientToolStripTwoRows)
					ClientToolStrip2.Show();
			}
			else
			{
				ClientToolStrip.Hide();
				if (m_bClientToolStripTwoRows)
					ClientToolStrip2.Hide();
			}
			m_bShowToolbarWCQuickSearch = true;
			if (m_ProfileSettings.DoesElementExist(sMainSection, "ViewToolbarWCQuickSearch"))
			{
				m_ProfileSettings.GetSetting(sMainSection, "ViewToolbarWCQuickSearch", ref m_bShowToolbarWCQuickSearch);
			}
			this.ViewToolbarsWorldCatQuickSearchMenu.Checked = m_bShowToolbarWCQuickSearch;
			// The quick search box and its strip take the record font whether or not the strip is
			// visible.
			tsWCSearchQueryBox.Font = m_Options.RecordFont;
			WCSearchToolStrip.Font = m_Options.RecordFont;
			if (m_bShowToolbarWCQuickSearch)
			{
				WCSearchToolStrip.Show();
			}
			else
			{
				WCSearchToolStrip.Hide();
			}
			m_bShowToolbarQuickTools = true;
			if (m_ProfileSettings.DoesElementExist(sMainSection, "ViewToolbarQuickTools"))
			{
				m_ProfileSettings.GetSetting(sMainSection, "ViewToolbarQuickTools", ref m_bShowToolbarQuickTools);
			}
			this.ViewToolbarsQuickToolsMenu.Checked = m_bShowToolbarQuickTools;
			if (m_bShowToolbarQuickTools)
			{
				QuickToolsToolStrip.Show();
			}
			else
			{
				QuickToolsToolStrip.Hide();
			}
			// The CJK strip defaults to hidden and is shown only when the profile sets it, using
			// the record font two points larger.
			m_bShowToolbarCJKEntry = false;
			CJKEntryToolStrip.Hide(); // hidden unless the profile asks for it
			if (m_ProfileSettings.DoesElementExist(sMainSection, "ViewToolbarCJKEntry"))
				m_ProfileSettings.GetSetting(sMainSection, "ViewToolbarCJKEntry", ref m_bShowToolbarCJKEntry);
            this.ViewToolbarsCJKEntryMenu.Checked = m_bShowToolbarCJKEntry;
            if (m_bShowToolbarCJKEntry)
            {
				CJKInputCombo.Font = new Font(m_Options.RecFontName, m_Options.RecFontSize + 2);
				CJKEntryToolStrip.Font = CJKInputCombo.Font;
                CJKEntryToolStrip.Show();
            }
		}
		#endregion
		#region UserToolsMethods
		/// <summary>
		/// The tooltip is the assign dialog's radio label for the tool type followed by the
		/// definition, with tabs replaced by spaces. For example, a text tool "abc&lt;tab&gt;def"
		/// gives the text label, a space, then "abc def". A type outside the four cases gets no
		/// prefix.
		/// </summary>
		private String BuildDefaultToolTip(UserToolDefinition utd)
		{
			StringBuilder sb = new StringBuilder();
			// The dialog instance is created only to read its radio button labels.
			UserToolsAssignDlg utad = new UserToolsAssignDlg();
			switch(utd.Type)
			{
				case Keymaps.Type.KEY_TYPE_CHAR:
					sb.Append(utad.CharacterRadioText + " ");
					break;
				case Keymaps.Type.KEY_TYPE_MENU:
					sb.Append(utad.MenuItemRadioText + " ");
					break;
				case Keymaps.Type.KEY_TYPE_MACRO:
					sb.Append(utad.MacroRadioText + " ");
					break;
				case Keymaps.Type.KEY_TYPE_TEXT:
					sb.Append(utad.TextRadioText + " ");
					break;
			}
			string s = utd.Definition.Replace('\t', ' ');
			sb.Append(s);
			return sb.ToString();
		}

		/// <summary>
		/// Slot i uses keys built from a resource prefix and i + 1, so slot 0 reads the entry
		/// ending in 1. A missing value clears the slot, and a missing tooltip is replaced by
		/// BuildDefaultToolTip.
		/// </summary>
		private void LoadUserTools()
		{
			string sKey = null;
			string sObj = null;
			string sValue = null;
			string sToolTip = null;
			UserToolDefinition utd = null;

			string sMainSection = m_SystemResourceMgr.GetString("Options", m_ci);
			string sToolSpace = m_SystemResourceMgr.GetString("ToolSpace", m_ci);
			string sToolsUserTools = m_SystemResourceMgr.GetString("ToolsUserTools", m_ci);
			string sUserToolTip = m_SystemResourceMgr.GetString("UserToolTip", m_ci);

			for (int i = 0; i < NUM_USERTOOLS; i++)
			{
				sKey = sToolSpace + (i + 1).ToString();
				sObj = sUserToolTip + (i + 1).ToString();
				sValue = m_ProfileSettings.GetSetting(sMainSection, sKey);
				sToolTip = m_ProfileSettings.GetSetting(sMainSection, sObj);
				if (sValue == null)
				{
					m_UserTools[i] = null;
					continue;
				}
				utd = UserToolDefinition.GetUserToolDefinitionFromString(sValue);
				// The internal menu name follows the ToolsUserTools prefix, the 1-based slot
				// number, then "Menu".
				utd.InternalMenuName = sToolsUserTools + (i + 1).ToString() + "Menu";
				if (sToolTip == null)
				{
					sToolTip = BuildDefaultToolTip(utd);
				}
				utd.ToolTip = sToolTip;
				// Menu tools are upgraded through the same lookup as menu names. For example, a
				// definition of "FileSave" becomes "FileSaveMenu", is upgraded, and then loses its
				// trailing four characters. An upgraded name that does not end in Menu is kept as
				// it is.
				if (utd.Type == Keymaps.Type.KEY_TYPE_MENU)
				{
					// attach the "Menu" keyword so it can be easily looked up in the hashtable
					utd.Definition += "Menu";

					// upgrade the menu name if it's changed between versions
					utd.Definition = GetUpgradedMenuName(utd.Definition);

					// remove the Menu keyword appended
					if (utd.Definition.EndsWith("Menu"))
					{
						utd.Definition = utd.Definition.Substring(0, utd.Definition.Length - 4);
					}
				}
				m_UserTools[i] = utd;
			}
		}

		/// <summary>
		/// This is the reverse of LoadUserTools and uses the same 1-based keys. A filled slot
		/// writes its list string, and its tooltip only when that is not null, so a null tooltip
		/// leaves any earlier tooltip key in place.
		/// </summary>
		private void SaveUserTools()
		{
			string sKey = null;
			string sObj = null;
			UserToolDefinition utd = null;
			string sMainSection = m_SystemResourceMgr.GetString("Options", m_ci);
			string sToolSpace = m_SystemResourceMgr.GetString("ToolSpace", m_ci);
			string sUserToolTip = m_SystemResourceMgr.GetString("UserToolTip", m_ci);
			for (int i = 0; i < NUM_USERTOOLS; i++)
			{
				sKey = sToolSpace + (i + 1).ToString();
				sObj = sUserToolTip + (i + 1).ToString();
				utd = m_UserTools[i];
				if (utd != null)
				{
					m_ProfileSettings.StoreSettingNoWrite(sMainSection, sKey, utd.GetListAllString());
					if (utd.ToolTip != null)
					{
						m_ProfileSettings.StoreSettingNoWrite(sMainSection, sObj, utd.ToolTip);
					}
				}
				else
				{
					// For an empty slot, both its value key and its tooltip key are removed when
					// present, so LoadUserTools reads that slot back as null.
					if (m_ProfileSettings.DoesElementExist(sMainSection, sKey))
					{
						m_ProfileSettings.DeleteElementNoWrite(sMainSection, sKey);
					}
					if (m_ProfileSettings.DoesElementExist(sMainSection, sObj))
					{
						m_ProfileSettings.DeleteElementNoWrite(sMainSection, sObj);
					}
				}
			}
		}
        #endregion
		#endregion
	}
}
