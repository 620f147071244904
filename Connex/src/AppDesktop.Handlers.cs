/*
 * Handles the main desktop window's events and applies user options to the record editors, lists,
 * host session and toolbars. Context-menu requests from a record editor are routed to the matching
 * main-menu command, but only after that menu item's enabled state has been recalculated. Option
 * changes flow through ApplyOptions into the user info, the record manager and the list manager,
 * then into the window's colors, language and fonts. CrosswalkRecord converts records to or from a
 * named format through the remoting crosswalk service, using credentials from GetAuthoAndPassword.
 * Static fields hold state shared across the application, such as resource managers, the culture,
 * paths and the inactivity tick counter, and a ToolStrip host wraps the character selection
 * control.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Security.Permissions;
using System.Resources;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using DataLib;
using OptionsLib;
using UtilityLib;
using MacroEventLib;
using KeymapsLib;
using CatRecordLib;
using Remoting;
using LabelEditorLib;
using System.Threading.Tasks;


namespace Connex
{
    internal partial class AppDesktop
    {


        #region event handlers

        /// <summary>
        /// Most cases follow one pattern: recompute the menu item's Enabled with MenuItemEnabled,
        /// then click it only if it is enabled. A context-menu request therefore runs a command
        /// only when the main menu would allow it, and the recalculated state stays on the main
        /// menu item. Any exception thrown by the clicked handler is shown through
        /// DisplayExceptionMsg instead of reaching the editor that raised the event.
        /// </summary>
        public void OnContextMenuHandler(object sender, MacroEventLib.ContextMenuArgs e)
        {
            try
            {
                switch (e.EventType)
                {
                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.InsertFromCited:
                        {
                            EditInsertFromCitedRecordMenu.Enabled = MenuItemEnabled(EditInsertFromCitedRecordMenu);
                            if (EditInsertFromCitedRecordMenu.Enabled == true)
                                EditInsertFromCitedRecordMenu.PerformClick();
                        }
                        break;

                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.MARCFieldHelp:
                        {
                            HelpMARCFieldHelpMenu.Enabled = MenuItemEnabled(HelpMARCFieldHelpMenu);
                            if (HelpMARCFieldHelpMenu.Enabled == true)
                                HelpMARCFieldHelpMenu.PerformClick();
                        }
                        break;

                    // RDA is the only case that tells the user why nothing happened. When the
                    // toolkit menu is disabled, it shows the localized "RDANotConfigured" message
                    // for the current culture.
                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.RDA:
                        {
                            ToolsRDAToolkitMenu.Enabled = MenuItemEnabled(ToolsRDAToolkitMenu);
                            if (ToolsRDAToolkitMenu.Enabled == true)
                                ToolsRDAToolkitMenu.PerformClick();
                            else
                            {
                                String sMessage = m_MessageResourceMgr.GetString("RDANotConfigured", m_ci);
                                MessageBox.Show(this, sMessage, AppName);
                            }
                        }
                        break;

                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.ControlHeadingSingle:
                        {
                            EditControlHeadingsSingleMenu.Enabled = MenuItemEnabled(EditControlHeadingsSingleMenu);
                            if (EditControlHeadingsSingleMenu.Enabled == true)
                                EditControlHeadingsSingleMenu.PerformClick();
                        }
                        break;

                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.UncontrolSingle:
                        {
                            EditControlHeadingsUncontrolSingleMenu.Enabled = MenuItemEnabled(EditControlHeadingsUncontrolSingleMenu);
                            if (EditControlHeadingsUncontrolSingleMenu.Enabled == true)
                                EditControlHeadingsUncontrolSingleMenu.PerformClick();
                        }
                        break;

                    // The 006, 007 and 008 cases all open the same guided entry edit command, so
                    // this handler does not pass the tag on.
                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.GuidedEntryTag006:
                        {
                            EditGuidedEntryEditMenu.Enabled = MenuItemEnabled(EditGuidedEntryEditMenu);

                            if (EditGuidedEntryEditMenu.Enabled == true)
                                EditGuidedEntryEditMenu.PerformClick();
                        }
                        break;

                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.GuidedEntryTag007:
                        {
                            EditGuidedEntryEditMenu.Enabled = MenuItemEnabled(EditGuidedEntryEditMenu);
                            if (EditGuidedEntryEditMenu.Enabled == true)
                                EditGuidedEntryEditMenu.PerformClick();
                        }
                        break;

                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.GuidedEntryTag008:
                        {
                            EditGuidedEntryEditMenu.Enabled = MenuItemEnabled(EditGuidedEntryEditMenu);
                            if (EditGuidedEntryEditMenu.Enabled == true)
                                EditGuidedEntryEditMenu.PerformClick();
                        }
                        break;

                    // This case clicks nothing. It copies the stored enable state of the two
                    // control-heading menus into the active record's editor, so the editor knows
                    // whether its heading can be controlled or uncontrolled. The case does nothing
                    // if there is no record manager or no active record.
                    case MacroEventLib.ContextMenuArgs.ContextMenuEventType.InitializeRecordMenu:
                        {
                            if (m_RecordManager != null)
                            {
                                CatRecordLib.CatRecord vm_ActiveRecord = m_RecordManager.GetActiveRecord();
                                if (vm_ActiveRecord != null)
                                {
                                    vm_ActiveRecord.editor.CanActiveBeControlled = m_menuUpdateHandlers.GetMenuEnableState("EditControlHeadingsSingleMenu");
                                    vm_ActiveRecord.editor.CanActiveBeUncontrolled = m_menuUpdateHandlers.GetMenuEnableState("EditControlHeadingsUncontrolSingleMenu");
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception x)
            {
                Utility.DisplayExceptionMsg(x, this, AppName, null);
            }
        }

        /// <summary>
        /// When bPrintAlignmentLabel is true, this method only prints the alignment label and
        /// returns; none of the other options are reapplied on that call. Otherwise the steps run
        /// in a fixed order: credentials, record manager, list manager, host timeout, colors,
        /// browser command, interface language, then fonts.
        /// </summary>
        private void ApplyOptions(bool bPrintAlignmentLabel)
        {
            if (bPrintAlignmentLabel == true)
            {
                PrintAlignmentLabel();
                return;
            }

            if (m_UserInfo != null)
            {
                String sAuthorization, sPassword, sOrg;
                // The default authorization and password overwrite the user info on every call;
                // the organization value returned here is not used.
                m_Options.GetDefaultAuthorization(out sOrg, out sAuthorization, out sPassword);
                m_UserInfo.Authorization = sAuthorization;
                m_UserInfo.Password = sPassword;
                // Only while offline do the offline classification scheme, institution symbol,
                // holding library code and symbol from the options replace the user info values.
                // While logged on, those values are left as they are.
                if (!LoggedOn)
                {
                    //Re-apply the offline options
                    m_UserInfo.DefClassScheme  = m_Options.OfflineClassificationScheme;
                    m_UserInfo.InstCode        = m_Options.OfflineInstitutionSymbol;
                    m_UserInfo.HoldLibCode     = m_Options.OfflineHoldingLibraryCode;
                    m_UserInfo.NUCSymbol       = m_Options.OfflineNUCSymbol;
                }
            }

            if (m_RecordManager != null)
            {
                // The record manager's option values are updated before it applies them. The
                // spelling dictionary is then loaded for the main spelling language from the
                // current profile path.
                UpdateRecordManagerOptions();
                m_RecordManager.ApplyOptions();
                m_RecordManager.UpdateSpellingDictionary(m_Options.SpellMainLanguage, m_sAppCurrentProfilePath);
                m_RecordManager.EnableArabicAutoTransliteration = m_Options.EnableAutotransliteration;
                m_RecordManager.EnablePersianAutoTransliteration = m_Options.EnablePersianAutoTransliteration;
                // Persian and Arabic auto-transliteration read the same AutoTransliterateFields
                // option. Only the enable flags differ between the two languages.
                m_RecordManager.AutotransliteratePersianFields = m_Options.AutoTransliterateFields;
                m_RecordManager.AutotransliterateArabicFields = m_Options.AutoTransliterateFields;
                m_RecordManager.UseEditorDropdowns = m_Options.FixedFieldsAsDroplist;
            }

            if ((m_ListManager != null))
            {
                m_ListManager.ApplyOptions();
            }
            //If the host timeout changed while logged on, reset the inactivity timer
            if (m_Options.HostTimeoutChanged && LoggedOn)
            {
                // The inactivity counter is zeroed only when the host confirms the reset, so a
                // failed reset leaves the counter running toward a timeout.
                if (m_HostSession.ResetSessionTimeout() == true)
                    m_nInactivityTimerTicks = 0;
            }

            SetBackColor();
            ClientHelp.BrowserCommand = m_Options.BrowserCommand;

            SetInterfaceLanguage(m_Options.InterfaceLanguage);
            // The CJK input combo uses the record font two points larger; for example, a 10-point
            // record font gives a 12-point combo. The toolbar then shares that same Font object.
            CJKInputCombo.Font = new Font(m_Options.RecFontName, (float)m_Options.RecFontSize + 2);
            CJKEntryToolStrip.Font = CJKInputCombo.Font;

            tsWCSearchQueryBox.Font = m_Options.RecordFont;
            WCSearchToolStrip.Font = m_Options.RecordFont;
        }

        /// <summary>
        /// Every list or record editor child has its z-order counter incremented first, including
        /// the active child. The active child is then reset, so it ends at the reset value while
        /// every other child has aged by one step. The loop matches children by the exact runtime
        /// type name, so a type with any other name is left untouched.
        /// </summary>
        private void SetMDIActivationOrder()
        {
            String sWindowName = "";
            if (MdiChildren != null)
            {
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    sWindowName = MdiChildren[i].GetType().Name;
                    // CatListCD children go through the ListBase cast, so this branch depends on
                    // CatListCD being assignable to ListBase.
                    if ((sWindowName == "ListBase") || (sWindowName == "CatListCD"))
                        ((ListLib.ListBase)MdiChildren[i]).IncrementZOrder();
                    else if (sWindowName == "RecordEditor")
                        ((TemplateEditor.RecordEditor)MdiChildren[i]).IncrementZOrder();
                }
            }

            // The reset must come after the loop; if it came first, the loop's increment would
            // also age the active window.
            if (ActiveMdiChild != null)
            {
                sWindowName = ActiveMdiChild.Name;
                if ((ActiveMdiChild.Name == "ListBase") || (ActiveMdiChild.Name == "CatListCD"))
                    ((ListLib.ListBase)ActiveMdiChild).ResetZOrder();
                else if (sWindowName == "RecordEditor")
                    ((TemplateEditor.RecordEditor)ActiveMdiChild).ResetZOrder();
            }
        }

        /// <summary>
        /// Shows the outcome of a finished remote request. If the response carries no error text,
        /// the text is looked up in the message resources using the status enum's name as the key,
        /// so a status named X shows the resource "X". That text is written back into the response.
        /// The cursor is restored in finally, even if the lookup or the message box throws.
        /// </summary>
        public void RemoteRequestCompleteHandler(object sender, RemoteRequestCompleteEventArgs e)
        {
            try
            {
                if (e != null)
                {
                    if (e.Response != null)
                    {
                        if (e.Response.sError == null)
                            e.Response.sError = m_MessageResourceMgr.GetString(e.Response.status.ToString(), m_ci);
                        MessageBox.Show(this, e.Response.sError, AppName);
                    }
                }
            }
            catch (Exception x)
            {
                Utility.DisplayExceptionMsg(x, this, AppName, null);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// A timeout of zero or less keeps the stored TimeoutMinutes and only asks the host to
        /// reset the session; for example, 0 resets the session with the existing timeout. The wait
        /// cursor is shown only around the host call, and the tick counter is cleared only on
        /// success.
        /// </summary>
        internal void ResetSessionTimeout(int nTimeoutMinutes)
        {
            if (nTimeoutMinutes > 0)
                m_Options.TimeoutMinutes = nTimeoutMinutes;

            if (m_HostSession != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                if (m_HostSession.ResetSessionTimeout() == true)
                    m_nInactivityTimerTicks = 0;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns null if data is null, if the format name is null or empty, if no credentials are
        /// found, or if the service leaves no response. With bExport true, a CatRecord is converted
        /// from the default format into the named format. With bExport false, data in the named
        /// format is converted into the default format.
        /// </summary>
        internal RemoteResponse CrosswalkRecord(object data, String sFormatName, bool bExport, bool bBib)
        {
            RemoteResponse retVal = null;

            if ((data == null) || (sFormatName == null) || (sFormatName == ""))
                return retVal;

            CrosswalkOptions CWOptions = new CrosswalkOptions();
            // This call may show a logon dialog; if the user cancels it or leaves a field empty,
            // the conversion is skipped and null is returned.
            GetAuthoAndPassword(out CWOptions.sUserID, out CWOptions.sPassword);
            if ((CWOptions.sUserID != null) && (CWOptions.sUserID != "") && (CWOptions.sPassword != null) && (CWOptions.sPassword != ""))
            {
                // The service runs silently, and the remoting service directory is reset before
                // each crosswalk request.
                CWOptions.bSilent = true;
                ResetRemotingServiceDirectory();
                if (bExport == true)
                {
                    // In the export direction, data must be a CatRecord; any other type makes the
                    // cast throw InvalidCastException.
                    CatRecord rec = (CatRecord)data;
                    if (rec != null)
                    {
                        // The format name is matched by prefix, ignoring case. The extra export
                        // fields are added before the schema object is built, so they are included
                        // in what is sent.
                        if (sFormatName.StartsWith("veltarix dublin core", true, CultureInfo.CurrentCulture))
                            rec.AddFieldsForCWSExport();
                        CWOptions.record = rec.GetSchemaObject(false);
                        CWOptions.sourceFormat = m_Options.GetDefaultFormat();
                        CWOptions.targetFormat = m_Options.GetOutputFormat(sFormatName, true, bBib);
                        // The record's database ID is mapped to the host database type before it
                        // is sent to the service.
                        CWOptions.ndatabaseId = Db.GetHostDbType(rec.DatabaseID);

                        // For a MARCXML bibliographic export, a prefix is added to the 001 field
                        // of the schema object. The cast follows the form the record gave: an
                        // online save-file record gives CDFRecType1, every other record
                        // CDFRecType.
                        if ((sFormatName.StartsWith("MARCXML", true, CultureInfo.CurrentCulture)) && (rec.IsBibRecord()))
                        {
                          
                          if (CWOptions.record is ConnexionUISchema.CDFRecType1)
                          {
                            CatRecordUtil.AddPrefixToBib001ForExport((ConnexionUISchema.CDFRecType1)CWOptions.record);
                          }
                          else
                          {
                            CatRecordUtil.AddPrefixToBib001ForExport((ConnexionUISchema.CDFRecType)CWOptions.record);
                          }
                        }
                    }
                }
                else
                {
                    // For import, the named format is resolved with the export flag set to false
                    // and becomes the source format; the default format is the target.
                    CWOptions.sourceFormat = m_Options.GetOutputFormat(sFormatName, false, bBib);
                    CWOptions.targetFormat = m_Options.GetDefaultFormat();
                    CWOptions.record = data;
                }
                // The result is read from CWOptions.response as soon as StartService returns, so
                // the service reports its result through this same options object.
                m_RemotingMgr.StartService(RemotingMgr.Service.Crosswalk, CWOptions);
                if ((CWOptions != null) && (CWOptions.response != null))
                    retVal = CWOptions.response;
            }

            return retVal;
        }

        /// <summary>
        /// Credentials are looked up in three steps, each used only while either value is still
        /// null or empty. First the user info is used, then the local bibliographic database's
        /// current default entry, and finally a logon dialog. Each step replaces both values
        /// together, so an authorization with an empty password is discarded as a pair. If the
        /// dialog is cancelled, the outputs keep whatever the second step returned, which may be
        /// empty.
        /// </summary>
        internal void GetAuthoAndPassword(out String sAutho, out String sPassword)
        {
            sAutho = m_UserInfo.Authorization;
            sPassword = m_UserInfo.Password;
            if ((sAutho == null) || (sAutho == "") || (sPassword == null) || (sPassword == ""))
                m_LocalDbUI.m_LocalDBBib.GetAuthenticationInfo(m_LocalDbUI.m_LocalDBBib.m_sCurrentDefault, out sAutho, out sPassword);
            if ((sAutho == null) || (sAutho == "") || (sPassword == null) || (sPassword == ""))
            {
                String sTitle = m_MessageResourceMgr.GetString("WebServiceAuthoPasswordDlgTitle", m_ci);
                String sMessage = m_MessageResourceMgr.GetString("WebServiceAuthoPasswordRequired", m_ci);
                OnlineLogonDlg logonDlg = new OnlineLogonDlg(this, sTitle, sMessage);
                if (logonDlg.ShowDialog(this) == DialogResult.OK)
                {
                    sAutho = logonDlg.Authorization;
                    sPassword = logonDlg.Password;
                }
            }
        }
        #endregion

        /// <summary>
        /// The services are numbered 1 to 10, and Last is 11, one above the highest service value.
        /// </summary>
        internal enum DevServiceTypes
        {
            MainService             = 1,
            Color                   = 2,
            ValidationService       = 3,
            ExtractionService       = 4,
            UploadService           = 5,
            CrosswalkService        = 6,
            CONTENTdmService        = 7,
            HarvesterService        = 8,
            ClassifyService         = 9,
            ClassifyUI              = 10,
            Last                    = 11
        }

        public enum ViewLinkedFields
        {
            LatinScriptOnly         = 0,
            OtherScriptsOnly        = 1,
            BothLatinAndOther       = 2
        }

        /// <summary>
        /// Values run from 0 to 3, and eSystemDefaultList is 0, the default value of the enum.
        /// </summary>
        public enum WCSearchResultListType
        {
            eSystemDefaultList      = 0,
            eBriefList              = 1,
            eTruncatedList          = 2,
            eFullRecord             = 3
        }

        private static ResourceManager m_ResourceMgr = null;
        public static ProfileSettings m_ProfileSettings = null;
        public static ResourceManager m_SystemResourceMgr = null;
        public static ResourceManager m_MessageResourceMgr = null;
        public static CultureInfo m_ci = null;
        public static String m_sClientVersion = null;
        public static String m_sOSVersion = null;
        /// <summary>
        /// This counter is shared by all instances. It is set to zero here and after each
        /// successful session timeout reset, both in ApplyOptions and in ResetSessionTimeout.
        /// </summary>
        public static int m_nInactivityTimerTicks = 0;
        private static String m_sAppName = null;
        private static String m_sOldAppDataPath = null;
        private static String m_sAppConnexPath = null;
        private static String m_sAppDataPath = null;
        private static String m_sAppProfilesPath = null;
        private static String m_sAppHelpPath = null;
        private static String m_sAppHelpPathFileName = null;
        private static String m_sAppCurrentProfileName = null;
        private static String m_sAppCurrentProfilePath = null;
        private static String m_sAppExePath = null;
        private static String m_sExportConnects = null;
        private static SplashScreen m_SplashScreen = null;
        public static int DEFAULT_IMAGE_WIDTH = 19;
        public static int DEFAULT_IMAGE_HEIGHT = 17;
        /// <summary>
        /// The large sizes are computed once, during static initialization, from the default values
        /// at that moment: 19×17 gives 38×34. Changing DEFAULT_IMAGE_WIDTH or DEFAULT_IMAGE_HEIGHT
        /// later does not update them.
        /// </summary>
        public static int DEFAULT_IMAGE_WIDTH_LARGE = 2 * DEFAULT_IMAGE_WIDTH;
        public static int DEFAULT_IMAGE_HEIGHT_LARGE = 2 * DEFAULT_IMAGE_HEIGHT;
        private static bool m_bIgnoreInsertKey = false;
        private static bool m_bShowSplash = true;
        /// <summary>
        /// Ten matches the entries ToolsUserTools1Menu through ToolsUserTools10Menu in the name
        /// array below.
        /// </summary>
        public static int NUM_USERTOOLS = 10;

        /// <summary>
        /// The entries are menu item control names, the same form of key that is passed to
        /// GetMenuEnableState above, rather than captions.
        /// </summary>
        internal static String[] m_asMenuItemEnglishText = new String[]
        {
            "FileLogonMenu", "FileLogoffMenu", "FilePrintMenu", "FilePrintListMenu", "FilePrintLabelsMenu",
            "FilePrintAccessionsListMenu", "FileLocalFileManagerMenu", "FileImportRecordsMenu", "FileExitMenu",
            "CatalogingSearchWorldCatMenu", "CatalogingSearchOnlineSaveFileMenu", "CatalogingSearchOnlineConstantDataMenu",
            "CatalogingSearchLocalSaveFileMenu", "CatalogingSearchLocalConstantDataMenu", "CatalogingBrowseWorldCatMenu",
            "CatalogingCreateSingleRecordBooksMenu", "CatalogingCreateSingleRecordComputerFilesMenu",
            "CatalogingCreateSingleRecordContinuingResourcesMenu", "CatalogingCreateSingleRecordMapsMenu",
            "CatalogingCreateSingleRecordMixedMaterialsMenu", "CatalogingCreateSingleRecordScoresMenu",
            "CatalogingCreateSingleRecordSoundRecordingsMenu", "CatalogingCreateSingleRecordVisualMaterialsMenu",
            "CatalogingCreateConstantDataMenu", "CatalogingShowByOnlineSaveFileStatusMenu",
            "CatalogingShowByLocalSaveFileStatusMenu", "CatalogingShowDefaultOnlineConstantDataMenu",
            "CatalogingShowDefaultLocalConstantDataMenu", "AuthoritiesSearchLCNamesAndSubjectsMenu",
            "AuthoritiesSearchLCNamesAndSubjectsHistoryMenu", "AuthoritiesSearchOnlineSaveFileMenu",
            "AuthoritiesSearchOnlineConstantDataMenu", "AuthoritiesSearchLocalSaveFileMenu",
            "AuthoritiesSearchLocalConstantDataMenu", "AuthoritiesBrowseLCNamesAndSubjectsMenu",
            "AuthoritiesBrowseLCNamesandSubjectsHistoryMenu", "AuthoritiesCreateSingleRecordBlankRecordMenu",
            "AuthoritiesCreateSingleRecordConferenceNameMenu", "AuthoritiesCreateSingleRecordCorporateNameMenu",
            "AuthoritiesCreateSingleRecordFamilyMenu", "AuthoritiesCreateSingleRecordGeographicsMenu",
            "AuthoritiesCreateSingleRecordNameTitleMenu", "AuthoritiesCreateSingleRecordPersonalNameMenu",
            "AuthoritiesCreateSingleRecordSeriesMenu", "AuthoritiesCreateSingleRecordUniformTitleMenu",
            "AuthoritiesCreateConstantDataMenu", "AuthoritiesShowByOnlineSaveFileStatusMenu",
            "AuthoritiesShowDefaultOnlineConstantDataMenu", "AuthoritiesShowByLocalSaveFileStatusMenu",
            "AuthoritiesShowDefaultLocalConstantDataMenu", "AuthoritiesShowLCDistributedVersionMenu",
            "AuthoritiesShowLCSupersededVersionsMenu", "EditValidateMenu", "EditMARC8CharactersVerifyMenu",
            "EditMARC8CharactersClearMenu", "EditMARC8CharactersConvertToMARC8CJKMenu", "EditControlHeadingsAllMenu",
            "EditControlHeadingsSingleMenu", "EditControlHeadingsUncontrolSingleMenu", "EditControlHeadingsUncontrolAllMenu",
            "EditLinkingFieldsLinkFieldsMenu", "EditLinkingFieldsUnlinkFieldsMenu", "EditInsertFromCitedRecordMenu",
            "EditTransliterateArabicMenu", "EditTransliteratePersianMenu", "EditCutCopyPasteUndoMenu",
            "EditCutCopyPasteCutMenu", "EditCutCopyPasteCopyMenu", "EditCutCopyPasteCopyAsTextMenu",
            "EditCutCopyPastePasteMenu", "EditCutCopyPastePasteUnformattedMenu", "EditCutCopyPasteCancelChangesMenu",
            "EditCutCopyPasteDeleteFieldMenu", "EditCutCopyPasteCopyFieldMenu", "EditCutCopyPasteCopyControlNumberMenu",
            "EditFindReplaceMenu", "EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu",
            "EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu", "EditCutCopyPasteMoveFieldUpMenu",
            "EditCutCopyPasteMoveFieldDownMenu", "EditDeriveNewWorldCatRecordMenu", "EditDeriveNewConstantDataMenu",
            "EditConstantDataOnlineApplyDefaultMenu", "EditConstantDataOnlineApplyByNameMenu",
            "EditConstantDataOnlineApplyFromListMenu", "EditConstantDataOnlineSetAsDefaultMenu",
            "EditConstantDataLocalApplyDefaultMenu", "EditConstantDataLocalApplyByNameMenu",
            "EditConstantDataLocalApplyFromListMenu", "EditConstantDataLocalSetAsDefaultMenu", "EditGuidedEntryEditMenu",
            "EditGuidedEntryInsert006BooksMenu", "EditGuidedEntryInsert006ComputerFilesMenu",
            "EditGuidedEntryInsert006ContinuingResourcesMenu", "EditGuidedEntryInsert006MapsMenu",
            "EditGuidedEntryInsert006MixedMaterialsMenu", "EditGuidedEntryInsert006ScoresMenu",
            "EditGuidedEntryInsert006SoundRecordingsMenu", "EditGuidedEntryInsert006VisualMaterialsMenu",
            "EditGuidedEntryInsert541Menu", "EditGuidedEntryInsert583Menu", "EditEnterDiacriticsMenu", "EditReformatMenu",
            "EditPreviousRecordAreaMenu", "EditNextRecordAreaMenu", "EditClassifyMenu", "ActionHoldingsUpdateHoldingsMenu",
            "ActionHoldingsProduceAndUpdateHoldingsMenu", "ActionHoldingsAlternateProduceAndUpdateMenu",
            "ActionHoldingsDeleteHoldingsMenu", "ActionAddToAuthorityFileMenu", "ActionReportErrorMenu",
            "ActionSubmitForReviewMenu", "ActionRecallSubmittedRecordMenu", "ActionLockWorldCatRecordMenu",
            "ActionReleaseRecordLockMenu", "ActionReplaceRecordMenu", "ActionReplaceAndUpdateHoldingsMenu",
            "ActionLockLinkedAuthorityRecordMenu", "ActionSaveRecordToOnlineFileMenu", "ActionSaveRecordToLocalFileMenu",
            "ActionDeleteRecordMenu", "ActionCopyRecordMenu", "ActionMoveRecordMenu", "ActionExportMenu",
            "ActionSetStatusMenu", "BatchEnterBibliographicSearchKeysMenu", "BatchEnterAuthoritySearchKeysMenu",
            "BatchHoldingsByVELTARIXNumberMenu", "BatchProcessBatchMenu", "BatchViewReportsBibliographicSearchReportMenu",
            "BatchViewReportsBibliographicRecordActionReportMenu", "BatchViewReportsBibliographicExportReportMenu",
            "BatchViewReportsLabelPrintReportMenu", "BatchViewReportsAuthoritySearchReportMenu",
            "BatchViewReportsAuthorityRecordActionReportMenu", "BatchViewReportsAuthorityExportReportMenu",
            "BatchViewReportsHoldingsByVELTARIXNumberReportMenu", "ViewLabelMenu", "ViewHoldingsDefaultMenu",
            "ViewHoldingsAllMenu", "ViewHoldingsStateMenu", "ViewHoldingsRegionalMenu", "ViewUserInformationMenu",
            "ViewWelcomeMessageMenu", "ViewVELTARIXUsageStatisticsMenu", "ViewAssignedKeysMenu", "ViewVELTARIXFixedFieldTopMenu",
            "ViewVELTARIXFixedFieldBottomMenu", "ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu",
            "ViewLinkedFieldsLatinScriptOnlyMenu", "ViewLinkedFieldsOtherScriptsOnlyMenu", "ViewLinkedFieldsBothMenu",
            "ViewStatusBarMenu", "ViewToolbarsClientMenu", "ViewToolbarsWorldCatQuickSearchMenu",
            "ViewToolbarsQuickToolsMenu", "ViewToolbarsCJKEntryMenu", "ViewPinnedMenu", "ViewAlignRightMenu",
            "ViewNavigateRecordsAndListsBackMenu", "ViewNavigateRecordsAndListsForwardMenu",
            "ViewNavigateRecordsAndListsPrevious100RecordsMenu", "ViewNavigateRecordsAndListsNext100RecordsMenu",
            "ViewNavigateRecordsAndListsPreviousGroupMenu", "ViewNavigateRecordsAndListsNextGroupMenu",
            "ViewListTypeBriefMenu", "ViewListTypeTruncatedMenu", "ViewSortByAuthorMenu", "ViewSortByCategoryMenu",
            "ViewSortByConstantDataNameMenu", "ViewSortByDateMenu", "ViewSortByMainEntryMenu", "ViewSortByTitleMenu",
            "ToolsTextStringsMenu", "ToolsKeymapsMenu", "ToolsMacrosManageMenu", "ToolsMacrosStopMenu",
            "ToolsMacrosPauseRecordingMenu", "ToolsMacrosResumeRecordingMenu", "ToolsMacrosStopRecordingMenu",
            "ToolsMacrosConverttoVersion3MacroFormatMenu", "ToolsOptionsMenu", "ToolsProfilesMenu",
            "ToolsToolbarEditorMenu", "ToolsZ3950ConnectMenu", "ToolsZ3950SearchMenu", "ToolsZ3950DisconnectMenu",
            "ToolsCJKEDictionaryMenu", "ToolsFindInALibraryMenu", "ToolsLaunchLocalHoldingsMaintenanceMenu",
            "ToolsLaunchWebDeweyMenu", "ToolsUserTools1Menu", "ToolsUserTools2Menu", "ToolsUserTools3Menu",
            "ToolsUserTools4Menu", "ToolsUserTools5Menu", "ToolsUserTools6Menu", "ToolsUserTools7Menu",
            "ToolsUserTools8Menu", "ToolsUserTools9Menu", "ToolsUserTools10Menu", "ToolsUserToolsAssignMenu",
            "ToolsCheckSpellingMenu", "ToolsRDAToolkitMenu", "WindowCascadeMenu", "WindowTileHorizontallyMenu",
            "WindowTileVerticallyMenu", "WindowArrangeIconsMenu", "WindowCloseWindowMenu", "WindowCloseAllMenu",
            "HelpClientHelpMenu", "HelpMARCFieldHelpMenu", "HelpTutorialMenu", "HelpContactSupportMenu",
            "HelpUsefulWebLinksVELTARIXConnexionMenu", "HelpUsefulWebLinksClientDocumentationMenu",
            "HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu", "HelpUsefulWebLinksOCLCMARCRecordsMenu",
            "HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu", "HelpUsefulWebLinksClientKnownProblemsMenu",
            "HelpUsefulWebLinksWorldCatStatisticsMenu", "HelpUsefulWebLinksRecordChangeRequestMenu",
            "HelpUsefulWebLinksVELTARIXSystemAlertsMenu", "HelpUsefulWebLinksAccessAndAuthorizationFormMenu",
            "HelpLicenseAgreementMenu", "HelpAboutVELTARIXConnexionClientMenu", "VELTARIXDeleteRecordMenu",
            "VELTARIXSearchUserInformationMenu", "VELTARIXActiveLockInformationMenu", "VELTARIXDumpCDFMenu",
            "ECSCatalogingIngestRecordsMenu", "ECSCatalogingReturnRecordsMenu", "MergeLinkBibDialogMenu",
            "MergeAddToLinkBibMenu", "MergeMergeMenu", "MergeCancelMergeMenu"
        };

        internal static String[,] m_saDevURLs = null;

        /// <summary>
        /// The metric is posted under the name "Z3950Search" with the value 0, and the task is
        /// returned without being awaited, so the caller decides whether to wait for it.
        /// </summary>
        private Task PostZ3950SearchMetricAsync()
        {
            return clientMetric.PostClientMetricAsync("Z3950Search", 0, m_UserInfo);
        }

        /// <summary>
        /// Sets the display flags of every leaf menu item below the given item
        /// and updates its enabled state.
        /// </summary>
        private void EnableMenuItemInHashTable(ToolStripMenuItem tsItem, String sParent, bool bEnable)
        {
            // Walks the menu tree depth-first. Submenus recurse with the accumulated text path,
            // and only leaf items have their flags changed. A null item is ignored.
            ToolStripItem item = null;
            String sChildName = null;
            if (tsItem != null)
            {
                for (int i = 0; i < tsItem.DropDownItems.Count; i++)
                {
                    item = tsItem.DropDownItems[i];
                    // The exact type comparison skips separators and any other item type,
                    // including classes derived from ToolStripMenuItem.
                    if ((item != null) && (item.GetType() == typeof(ToolStripMenuItem)))
                    {
                        if (sParent == null)
                        {
                            sChildName = item.Text;
                        }
                        else
                        {
                            sChildName = sParent + item.Text;
                        }
                        if (((ToolStripMenuItem)item).DropDownItems.Count > 0)
                        {
                            EnableMenuItemInHashTable((ToolStripMenuItem)item, sChildName, bEnable);
                        }
                        else
                        {
                            // The lookup uses the item's Name. A leaf with no entry in m_htMenus
                            // keeps no flags but still goes through EnableMenuItem.
                            if (m_htMenus.Contains(item.Name))
                            {
                                ((MenuProperties)(m_htMenus[item.Name])).m_bShowButton = bEnable;
                                ((MenuProperties)(m_htMenus[item.Name])).m_bShowInKeymapEditor = bEnable;
                                ((MenuProperties)(m_htMenus[item.Name])).m_bShowInToolbarEditor = bEnable;
                                ((MenuProperties)(m_htMenus[item.Name])).m_bShowMenu = bEnable;
                            }
                            EnableMenuItem((ToolStripMenuItem)item);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// This class hosts the ALACharacterSelection UserControl by deriving
    /// from ToolStripControlHost.
    /// </summary>
    internal class ToolStripALAEntry : ToolStripControlHost
    {
        /// <summary>
        /// The hosted ALACharacterSelection is created inside the base constructor call, so the
        /// host owns it from construction. The path, combo box, insertion point, parent form and
        /// profile settings are all passed straight to it.
        /// </summary>
        public ToolStripALAEntry(String sExePath, ToolStripComboBox tsCombo, int nStartInsertionPoint,
                                Form parent, ProfileSettings profileSettings)
            : base(new ALACharacterSelection(sExePath, tsCombo, nStartInsertionPoint, parent, profileSettings))
        {
        }

        public ALACharacterSelection ALACharacterSelectionControl
        {
            // The as cast returns null if the hosted control is not an ALACharacterSelection.
            get { return Control as ALACharacterSelection; }
        }

        public String ListOfInsertedCharacters
        {
            get { return ALACharacterSelectionControl.ListOfInsertedCharacters; }
        }

        /// <summary>
        /// Both overrides only call the base methods, so the hosted control's events are wired
        /// exactly as in ToolStripControlHost.
        /// </summary>
        protected override void OnSubscribeControlEvents(Control c)
        {
            base.OnSubscribeControlEvents(c);
        }

        protected override void OnUnsubscribeControlEvents(Control c)
        {
            base.OnUnsubscribeControlEvents(c);
        }
    }
}
