using System;
using System.Drawing;
using System.Resources;
using System.Timers;
using System.Windows.Forms;

namespace Connex {
    partial class AppDesktop {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AppDesktop));
            this.InactivityTimer = new System.Windows.Forms.Timer(this.components);
            this.appUpdater = new Microsoft.Samples.AppUpdater.AppUpdater(this.components);
            this.CJKEntryToolStrip = new System.Windows.Forms.ToolStrip();
            this.CJKCodeLabel = new System.Windows.Forms.ToolStripLabel();
            this.CJKInputCombo = new System.Windows.Forms.ToolStripComboBox();
            this.CJKEntrySearchButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ResultsSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.InputMethodDropButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsangChienTCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wadeGilesWGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pinyinPYToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.modifiedHepburnHPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mcCuneReischauerMRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripDropDownButton2 = new System.Windows.Forms.ToolStripDropDownButton();
            this.chineseCCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hirakanaJHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.katakanaJKToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hangulKHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CJKEntryTSALAEntrySplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripPanelBottom = new System.Windows.Forms.ToolStripPanel();
            this.toolStripPanelLeft = new System.Windows.Forms.ToolStripPanel();
            this.WCSearchToolStrip = new System.Windows.Forms.ToolStrip();
            this.tsWCSearchQueryBox = new System.Windows.Forms.ToolStripComboBox();
            this.tsWCSearchSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.clearWCSearchHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WCQuickTSALAEntryButton = new System.Windows.Forms.ToolStripSplitButton();
            this.clearWCQuickALAHistoryToolStripMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator44 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPanelTop = new System.Windows.Forms.ToolStripPanel();
            this.ClientToolStrip = new System.Windows.Forms.ToolStrip();
            this.SplitJoinToolbarsButton = new System.Windows.Forms.ToolStripButton();
            this.QuickToolsToolStrip = new System.Windows.Forms.ToolStrip();
            this.QTTextStringsSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.QTUserToolsSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.ConnexionMainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.FileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FileLogonMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FileLogoffMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.FilePrintMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FilePrintListMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FilePrintLabelsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FilePrintAccessionsListMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.FileLocalFileManagerMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.FileImportRecordsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.FileExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingSearchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingSearchWorldCatMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingSearchOnlineSaveFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingSearchOnlineConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.CatalogingSearchLocalSaveFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingSearchLocalConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingBrowseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingBrowseWorldCatMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordBooksMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordComputerFilesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordContinuingResourcesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordMapsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordMixedMaterialsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordScoresMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordSoundRecordingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingCreateSingleRecordVisualMaterialsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.CatalogingCreateConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingShowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingShowByOnlineSaveFileStatusMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingShowByLocalSaveFileStatusMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.CatalogingShowDefaultOnlineConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.CatalogingShowDefaultLocalConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesSearchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesSearchLCNamesAndSubjectsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesSearchLCNamesAndSubjectsHistoryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.AuthoritiesSearchOnlineSaveFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesSearchOnlineConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.AuthoritiesSearchLocalSaveFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesSearchLocalConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesBrowseMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesBrowseLCNamesAndSubjectsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordBlankRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordConferenceNameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordCorporateNameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordFamilyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordGeographicsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordNameTitleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordPersonalNameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordSeriesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateSingleRecordUniformTitleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesCreateConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesShowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesShowByOnlineSaveFileStatusMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesShowByLocalSaveFileStatusMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.AuthoritiesShowDefaultOnlineConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesShowDefaultLocalConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator45 = new System.Windows.Forms.ToolStripSeparator();
            this.AuthoritiesShowLCDistributedVersionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.AuthoritiesShowLCSupersededVersionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditValidateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMARC8CharactersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMARC8CharactersVerifyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMARC8CharactersClearMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditMARC8CharactersConvertToMARC8CJKMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditControlHeadingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditControlHeadingsAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditControlHeadingsSingleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditControlHeadingsUncontrolSingleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditControlHeadingsUncontrolAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditLinkingFieldsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditLinkingFieldsLinkFieldsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditLinkingFieldsUnlinkFieldsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.EditCutCopyPasteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteUndoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteCutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteCopyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteCopyAsTextMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPastePasteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPastePasteUnformattedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator59 = new System.Windows.Forms.ToolStripSeparator();
            this.EditCutCopyPasteCancelChangesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator56 = new System.Windows.Forms.ToolStripSeparator();
            this.EditCutCopyPasteDeleteFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteCopyFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteCopyControlNumberMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator55 = new System.Windows.Forms.ToolStripSeparator();
            this.EditCutCopyPasteInsertBlankFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteMoveFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteMoveFieldUpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditCutCopyPasteMoveFieldDownMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.EditInsertFromCitedRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditTransliterateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditTransliterateArabicMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditTransliteratePersianMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.EditFindReplaceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditDeriveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditDeriveNewWorldCatRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditDeriveNewConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.EditConstantDataMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataOnlineMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataOnlineApplyDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataOnlineApplyByNameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataOnlineApplyFromListMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataOnlineSetAsDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataLocalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataLocalApplyDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataLocalApplyByNameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataLocalApplyFromListMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditConstantDataLocalSetAsDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryEditMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006BooksMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006ComputerFilesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006ContinuingResourcesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006MapsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006MixedMaterialsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006ScoresMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006SoundRecordingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert006VisualMaterialsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert541Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditGuidedEntryInsert583Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditEnterDiacriticsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditReformatMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator57 = new System.Windows.Forms.ToolStripSeparator();
            this.EditPreviousRecordAreaMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.EditNextRecordAreaMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator48 = new System.Windows.Forms.ToolStripSeparator();
            this.EditClassifyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionHoldingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionHoldingsUpdateHoldingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionHoldingsProduceAndUpdateHoldingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionHoldingsAlternateProduceAndUpdateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionHoldingsDeleteHoldingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionAddToAuthorityFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionReportErrorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator39 = new System.Windows.Forms.ToolStripSeparator();
            this.ActionSubmitForReviewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionRecallSubmittedRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator38 = new System.Windows.Forms.ToolStripSeparator();
            this.ActionLockWorldCatRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionReleaseRecordLockMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionReplaceRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionReplaceAndUpdateHoldingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionLockLinkedAuthorityRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator37 = new System.Windows.Forms.ToolStripSeparator();
            this.ActionSaveRecordToOnlineFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionSaveRecordToLocalFileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionDeleteRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionCopyRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionMoveRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.ActionExportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ActionSetStatusMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchEnterBibliographicSearchKeysMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchEnterAuthoritySearchKeysMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator43 = new System.Windows.Forms.ToolStripSeparator();
            this.BatchHoldingsByVELTARIXNumberMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchProcessBatchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator42 = new System.Windows.Forms.ToolStripSeparator();
            this.BatchViewReportsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchViewReportsBibliographicSearchReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchViewReportsBibliographicRecordActionReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchViewReportsBibliographicExportReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator40 = new System.Windows.Forms.ToolStripSeparator();
            this.BatchViewReportsLabelPrintReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator41 = new System.Windows.Forms.ToolStripSeparator();
            this.BatchViewReportsAuthoritySearchReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchViewReportsAuthorityRecordActionReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.BatchViewReportsAuthorityExportReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator46 = new System.Windows.Forms.ToolStripSeparator();
            this.BatchViewReportsHoldingsByVELTARIXNumberReportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewLabelMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewHoldingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewHoldingsDefaultMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewHoldingsAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewHoldingsStateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewHoldingsRegionalMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewUserInformationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewWelcomeMessageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewVELTARIXUsageStatisticsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewAssignedKeysMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewVELTARIXFixedFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewVELTARIXFixedFieldTopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewVELTARIXFixedFieldBottomMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewStatusBarMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolbarsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolbarsClientMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolbarsWorldCatQuickSearchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolbarsQuickToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewToolbarsCJKEntryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator21 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewPinnedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewAlignRightMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator22 = new System.Windows.Forms.ToolStripSeparator();
            this.ViewNavigateRecordsAndListsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNavigateRecordsAndListsBackMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNavigateRecordsAndListsForwardMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNavigateRecordsAndListsPrevious100RecordsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNavigateRecordsAndListsNext100RecordsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNavigateRecordsAndListsPreviousGroupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewNavigateRecordsAndListsNextGroupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewListTypeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewListTypeBriefMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewListTypeTruncatedMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewSortByMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewSortByAuthorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewSortByConstantDataNameMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewSortByDateMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewSortByMainEntryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ViewSortByTitleMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsTextStringsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsKeymapsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMacrosMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMacrosManageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMacrosStopMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator26 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolsMacrosPauseRecordingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMacrosResumeRecordingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsMacrosStopRecordingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolsMacrosConverttoVersion3MacroFormatMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator24 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolsOptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsProfilesMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsToolbarEditorMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator25 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolsZ3950Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsZ3950ConnectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsZ3950SearchMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsZ3950DisconnectMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator23 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolsCJKEDictionaryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsFindInALibraryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsLaunchLocalHoldingsMaintenanceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsLaunchWebDeweyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator58 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolsUserToolsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools1Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools2Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools3Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools4Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools5Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools6Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools7Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools8Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools9Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserTools10Menu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsUserToolsAssignMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolsCheckSpellingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator47 = new System.Windows.Forms.ToolStripSeparator();
            this.ToolsRDAToolkitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowCascadeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowTileHorizontallyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowTileVerticallyMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowArrangeIconsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator27 = new System.Windows.Forms.ToolStripSeparator();
            this.WindowCloseWindowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.WindowCloseAllMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpClientHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMARCFieldHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpTutorialMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator28 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpContactSupportMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksVELTARIXConnexionMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksClientDocumentationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksOCLCMARCRecordsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator30 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpUsefulWebLinksClientKnownProblemsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksWorldCatStatisticsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator31 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpUsefulWebLinksRecordChangeRequestMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator32 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpUsefulWebLinksVELTARIXSystemAlertsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpUsefulWebLinksAccessAndAuthorizationFormMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator29 = new System.Windows.Forms.ToolStripSeparator();
            this.HelpLicenseAgreementMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpAboutVELTARIXConnexionClientMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.VELTARIXMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.VELTARIXDeleteRecordMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.VELTARIXSearchUserInformationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.VELTARIXActiveLockInformationMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.VELTARIXDumpCDFMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ECSCatalogingMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ECSCatalogingIngestRecordsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ECSCatalogingReturnRecordsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ECSCatalogingOptionsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeLinkBibDialogMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeAddToLinkBibMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator50 = new System.Windows.Forms.ToolStripSeparator();
            this.MergeMergeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.MergeCancelMergeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripPanelRight = new System.Windows.Forms.ToolStripPanel();
            this.ActionStatusBar = new ConnexionStatusBar(this.components);
            this.StatusDeleteHoldings = new System.Windows.Forms.StatusBarPanel();
            this.StatusExport = new System.Windows.Forms.StatusBarPanel();
            this.StatusLabel = new System.Windows.Forms.StatusBarPanel();
            this.StatusProduce = new System.Windows.Forms.StatusBarPanel();
            this.StatusSubmit = new System.Windows.Forms.StatusBarPanel();
            this.StatusReplace = new System.Windows.Forms.StatusBarPanel();
            this.StatusReportError = new System.Windows.Forms.StatusBarPanel();
            this.StatusUpdateHoldings = new System.Windows.Forms.StatusBarPanel();
            this.StatusValidate = new System.Windows.Forms.StatusBarPanel();
            this.StatusSource = new System.Windows.Forms.StatusBarPanel();
            this.AppStatusBar = new ConnexionStatusBar(this.components);
            this.StatusX_of_X = new System.Windows.Forms.StatusBarPanel();
            this.StatusMyStatus = new System.Windows.Forms.StatusBarPanel();
            this.StatusWorkflow = new System.Windows.Forms.StatusBarPanel();
            this.StatusInstCode = new System.Windows.Forms.StatusBarPanel();
            this.StatusEdited = new System.Windows.Forms.StatusBarPanel();
            this.StatusInsertMode = new System.Windows.Forms.StatusBarPanel();
            this.StatusTimeOut = new System.Windows.Forms.StatusBarPanel();
            this.ClientToolStrip2 = new System.Windows.Forms.ToolStrip();
            this.mergeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.appUpdater)).BeginInit();
            this.CJKEntryToolStrip.SuspendLayout();
            this.toolStripPanelBottom.SuspendLayout();
            this.WCSearchToolStrip.SuspendLayout();
            this.ClientToolStrip.SuspendLayout();
            this.QuickToolsToolStrip.SuspendLayout();
            this.ConnexionMainMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDeleteHoldings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusExport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusProduce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusSubmit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusReplace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusReportError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusUpdateHoldings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusValidate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusX_of_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusMyStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusWorkflow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusInstCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusEdited)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusInsertMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusTimeOut)).BeginInit();
            this.SuspendLayout();
            // 
            // InactivityTimer
            // 
            this.InactivityTimer.Enabled = true;
            this.InactivityTimer.Interval = 1000;
            this.InactivityTimer.Tick += new System.EventHandler(this.InactivityTimer_Tick);
            // 
            // appUpdater
            // 
            this.appUpdater.ChangeDetectionMode = Microsoft.Samples.AppUpdater.ChangeDetectionModes.ModifiedDate;
            this.appUpdater.Poller.DownloadOnDetection = false;
            this.appUpdater.Poller.InitialPollInterval = 5;
            this.appUpdater.Poller.PollInterval = 21600;
            this.appUpdater.UpdateUrl = "https://help.example/@api/deki/files/13334/UpdateVersion.xml";
            // 
            // CJKEntryToolStrip
            // 
            this.CJKEntryToolStrip.AllowItemReorder = true;
            resources.ApplyResources(this.CJKEntryToolStrip, "CJKEntryToolStrip");
            this.CJKEntryToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.CJKEntryToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CJKCodeLabel,
            this.CJKInputCombo,
            this.CJKEntrySearchButton,
            this.toolStripSeparator1,
            this.ResultsSplitButton,
            this.toolStripSeparator15,
            this.InputMethodDropButton,
            this.toolStripDropDownButton2,
            this.CJKEntryTSALAEntrySplitButton});
            this.CJKEntryToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.CJKEntryToolStrip.Name = "CJKEntryToolStrip";
            this.CJKEntryToolStrip.TabStop = true;
            this.CJKEntryToolStrip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CJKInputCode_KeyDown);
            // 
            // CJKCodeLabel
            // 
            this.CJKCodeLabel.Name = "CJKCodeLabel";
            resources.ApplyResources(this.CJKCodeLabel, "CJKCodeLabel");
            // 
            // CJKInputCombo
            // 
            resources.ApplyResources(this.CJKInputCombo, "CJKInputCombo");
            this.CJKInputCombo.Name = "CJKInputCombo";
            this.CJKInputCombo.Enter += new System.EventHandler(this.CJKInputCombo_Enter);
            this.CJKInputCombo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CJKInputCode_KeyDown);
            this.CJKInputCombo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CJKInputCombo_KeyUp);
            this.CJKInputCombo.Click += new System.EventHandler(this.CJKInputCombo_Click);
            // 
            // CJKEntrySearchButton
            // 
            resources.ApplyResources(this.CJKEntrySearchButton, "CJKEntrySearchButton");
            this.CJKEntrySearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CJKEntrySearchButton.Name = "CJKEntrySearchButton";
            this.CJKEntrySearchButton.Click += new System.EventHandler(this.CJKEntrySearchButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ResultsSplitButton
            // 
            this.ResultsSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.ResultsSplitButton, "ResultsSplitButton");
            this.ResultsSplitButton.Name = "ResultsSplitButton";
            this.ResultsSplitButton.ButtonClick += new System.EventHandler(this.CJKInputCodeClick);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // InputMethodDropButton
            // 
            this.InputMethodDropButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.InputMethodDropButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsangChienTCToolStripMenuItem,
            this.wadeGilesWGToolStripMenuItem,
            this.pinyinPYToolStripMenuItem,
            this.modifiedHepburnHPToolStripMenuItem,
            this.mcCuneReischauerMRToolStripMenuItem});
            resources.ApplyResources(this.InputMethodDropButton, "InputMethodDropButton");
            this.InputMethodDropButton.Name = "InputMethodDropButton";
            this.InputMethodDropButton.Click += new System.EventHandler(this.CJKEntryInputMethod_Click);
            // 
            // tsangChienTCToolStripMenuItem
            // 
            this.tsangChienTCToolStripMenuItem.CheckOnClick = true;
            this.tsangChienTCToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsangChienTCToolStripMenuItem.Name = "tsangChienTCToolStripMenuItem";
            resources.ApplyResources(this.tsangChienTCToolStripMenuItem, "tsangChienTCToolStripMenuItem");
            this.tsangChienTCToolStripMenuItem.Click += new System.EventHandler(this.CJKEntryInputMethod_Click);
            // 
            // wadeGilesWGToolStripMenuItem
            // 
            this.wadeGilesWGToolStripMenuItem.CheckOnClick = true;
            this.wadeGilesWGToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.wadeGilesWGToolStripMenuItem.Name = "wadeGilesWGToolStripMenuItem";
            resources.ApplyResources(this.wadeGilesWGToolStripMenuItem, "wadeGilesWGToolStripMenuItem");
            this.wadeGilesWGToolStripMenuItem.Click += new System.EventHandler(this.CJKEntryInputMethod_Click);
            // 
            // pinyinPYToolStripMenuItem
            // 
            this.pinyinPYToolStripMenuItem.Checked = true;
            this.pinyinPYToolStripMenuItem.CheckOnClick = true;
            this.pinyinPYToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pinyinPYToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.pinyinPYToolStripMenuItem.Name = "pinyinPYToolStripMenuItem";
            resources.ApplyResources(this.pinyinPYToolStripMenuItem, "pinyinPYToolStripMenuItem");
            this.pinyinPYToolStripMenuItem.Click += new System.EventHandler(this.CJKEntryInputMethod_Click);
            // 
            // modifiedHepburnHPToolStripMenuItem
            // 
            this.modifiedHepburnHPToolStripMenuItem.CheckOnClick = true;
            this.modifiedHepburnHPToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.modifiedHepburnHPToolStripMenuItem.Name = "modifiedHepburnHPToolStripMenuItem";
            resources.ApplyResources(this.modifiedHepburnHPToolStripMenuItem, "modifiedHepburnHPToolStripMenuItem");
            this.modifiedHepburnHPToolStripMenuItem.Click += new System.EventHandler(this.CJKEntryInputMethod_Click);
            // 
            // mcCuneReischauerMRToolStripMenuItem
            // 
            this.mcCuneReischauerMRToolStripMenuItem.CheckOnClick = true;
            this.mcCuneReischauerMRToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mcCuneReischauerMRToolStripMenuItem.Name = "mcCuneReischauerMRToolStripMenuItem";
            resources.ApplyResources(this.mcCuneReischauerMRToolStripMenuItem, "mcCuneReischauerMRToolStripMenuItem");
            this.mcCuneReischauerMRToolStripMenuItem.Click += new System.EventHandler(this.CJKEntryInputMethod_Click);
            // 
            // toolStripDropDownButton2
            // 
            this.toolStripDropDownButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.chineseCCToolStripMenuItem,
            this.hirakanaJHToolStripMenuItem,
            this.katakanaJKToolStripMenuItem,
            this.hangulKHToolStripMenuItem});
            resources.ApplyResources(this.toolStripDropDownButton2, "toolStripDropDownButton2");
            this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
            // 
            // chineseCCToolStripMenuItem
            // 
            this.chineseCCToolStripMenuItem.Checked = true;
            this.chineseCCToolStripMenuItem.CheckOnClick = true;
            this.chineseCCToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chineseCCToolStripMenuItem.Name = "chineseCCToolStripMenuItem";
            resources.ApplyResources(this.chineseCCToolStripMenuItem, "chineseCCToolStripMenuItem");
            // 
            // hirakanaJHToolStripMenuItem
            // 
            this.hirakanaJHToolStripMenuItem.CheckOnClick = true;
            this.hirakanaJHToolStripMenuItem.Name = "hirakanaJHToolStripMenuItem";
            resources.ApplyResources(this.hirakanaJHToolStripMenuItem, "hirakanaJHToolStripMenuItem");
            // 
            // katakanaJKToolStripMenuItem
            // 
            this.katakanaJKToolStripMenuItem.CheckOnClick = true;
            this.katakanaJKToolStripMenuItem.Name = "katakanaJKToolStripMenuItem";
            resources.ApplyResources(this.katakanaJKToolStripMenuItem, "katakanaJKToolStripMenuItem");
            // 
            // hangulKHToolStripMenuItem
            // 
            this.hangulKHToolStripMenuItem.CheckOnClick = true;
            this.hangulKHToolStripMenuItem.Name = "hangulKHToolStripMenuItem";
            resources.ApplyResources(this.hangulKHToolStripMenuItem, "hangulKHToolStripMenuItem");
            // 
            // CJKEntryTSALAEntrySplitButton
            // 
            this.CJKEntryTSALAEntrySplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.CJKEntryTSALAEntrySplitButton, "CJKEntryTSALAEntrySplitButton");
            this.CJKEntryTSALAEntrySplitButton.Name = "CJKEntryTSALAEntrySplitButton";
            this.CJKEntryTSALAEntrySplitButton.ButtonClick += new System.EventHandler(this.tsALAEntryButton_ButtonClick);
            // 
            // toolStripPanelBottom
            // 
            this.toolStripPanelBottom.Controls.Add(this.CJKEntryToolStrip);
            resources.ApplyResources(this.toolStripPanelBottom, "toolStripPanelBottom");
            this.toolStripPanelBottom.Name = "toolStripPanelBottom";
            this.toolStripPanelBottom.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanelBottom.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // toolStripPanelLeft
            // 
            resources.ApplyResources(this.toolStripPanelLeft, "toolStripPanelLeft");
            this.toolStripPanelLeft.Name = "toolStripPanelLeft";
            this.toolStripPanelLeft.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.toolStripPanelLeft.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // 
            // WCSearchToolStrip
            // 
            resources.ApplyResources(this.WCSearchToolStrip, "WCSearchToolStrip");
            this.WCSearchToolStrip.AllowMerge = false;
            this.WCSearchToolStrip.ImageScalingSize = new System.Drawing.Size(19, 17);
            this.WCSearchToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsWCSearchQueryBox,
            this.tsWCSearchSplitButton,
            this.WCQuickTSALAEntryButton});
            this.WCSearchToolStrip.Name = "WCSearchToolStrip";
            this.WCSearchToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.WCSearchToolStrip.TabStop = true;
            // 
            // tsWCSearchQueryBox
            // 
            resources.ApplyResources(this.tsWCSearchQueryBox, "tsWCSearchQueryBox");
            this.tsWCSearchQueryBox.Name = "tsWCSearchQueryBox";
            this.tsWCSearchQueryBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsWCSearchQueryBox_KeyDown);
            // 
            // tsWCSearchSplitButton
            // 
            resources.ApplyResources(this.tsWCSearchSplitButton, "tsWCSearchSplitButton");
            this.tsWCSearchSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsWCSearchSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearWCSearchHistoryToolStripMenuItem});
            this.tsWCSearchSplitButton.Name = "tsWCSearchSplitButton";
            this.tsWCSearchSplitButton.ButtonClick += new System.EventHandler(this.tsWCSearchButton_Click);
            // 
            // clearWCSearchHistoryToolStripMenuItem
            // 
            resources.ApplyResources(this.clearWCSearchHistoryToolStripMenuItem, "clearWCSearchHistoryToolStripMenuItem");
            this.clearWCSearchHistoryToolStripMenuItem.Name = "clearWCSearchHistoryToolStripMenuItem";
            this.clearWCSearchHistoryToolStripMenuItem.Click += new System.EventHandler(this.clearWCSearchHistoryToolStripMenuItem_Click);
            // 
            // WCQuickTSALAEntryButton
            // 
            this.WCQuickTSALAEntryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.WCQuickTSALAEntryButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearWCQuickALAHistoryToolStripMenu,
            this.toolStripSeparator44});
            resources.ApplyResources(this.WCQuickTSALAEntryButton, "WCQuickTSALAEntryButton");
            this.WCQuickTSALAEntryButton.Name = "WCQuickTSALAEntryButton";
            this.WCQuickTSALAEntryButton.ButtonClick += new System.EventHandler(this.tsALAEntryButton_ButtonClick);
            // 
            // clearWCQuickALAHistoryToolStripMenu
            // 
            this.clearWCQuickALAHistoryToolStripMenu.Name = "clearWCQuickALAHistoryToolStripMenu";
            resources.ApplyResources(this.clearWCQuickALAHistoryToolStripMenu, "clearWCQuickALAHistoryToolStripMenu");
            this.clearWCQuickALAHistoryToolStripMenu.Click += new System.EventHandler(this.clearWCQuickALAHistoryToolStripMenu_Click);
            // 
            // toolStripSeparator44
            // 
            this.toolStripSeparator44.Name = "toolStripSeparator44";
            resources.ApplyResources(this.toolStripSeparator44, "toolStripSeparator44");
            // 
            // toolStripPanelTop
            // 
            resources.ApplyResources(this.toolStripPanelTop, "toolStripPanelTop");
            this.toolStripPanelTop.Name = "toolStripPanelTop";
            this.toolStripPanelTop.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.toolStripPanelTop.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            // 
            // ClientToolStrip
            // 
            this.ClientToolStrip.AllowItemReorder = true;
            this.ClientToolStrip.AllowMerge = false;
            resources.ApplyResources(this.ClientToolStrip, "ClientToolStrip");
            this.ClientToolStrip.ImageScalingSize = new System.Drawing.Size(19, 17);
            this.ClientToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SplitJoinToolbarsButton});
            this.ClientToolStrip.Name = "ClientToolStrip";
            // 
            // SplitJoinToolbarsButton
            // 
            this.SplitJoinToolbarsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            resources.ApplyResources(this.SplitJoinToolbarsButton, "SplitJoinToolbarsButton");
            this.SplitJoinToolbarsButton.Name = "SplitJoinToolbarsButton";
            this.SplitJoinToolbarsButton.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.SplitJoinToolbarsButton.Click += new System.EventHandler(this.SplitJoinToolbarsButton_Click);
            // 
            // QuickToolsToolStrip
            // 
            this.QuickToolsToolStrip.AllowMerge = false;
            resources.ApplyResources(this.QuickToolsToolStrip, "QuickToolsToolStrip");
            this.QuickToolsToolStrip.ImageScalingSize = new System.Drawing.Size(19, 17);
            this.QuickToolsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.QTTextStringsSplitButton,
            this.QTUserToolsSplitButton});
            this.QuickToolsToolStrip.Name = "QuickToolsToolStrip";
            this.QuickToolsToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // QTTextStringsSplitButton
            // 
            resources.ApplyResources(this.QTTextStringsSplitButton, "QTTextStringsSplitButton");
            this.QTTextStringsSplitButton.Name = "QTTextStringsSplitButton";
            this.QTTextStringsSplitButton.ButtonClick += new System.EventHandler(this.QTTextStringsManageClick);
            // 
            // QTUserToolsSplitButton
            // 
            resources.ApplyResources(this.QTUserToolsSplitButton, "QTUserToolsSplitButton");
            this.QTUserToolsSplitButton.Name = "QTUserToolsSplitButton";
            this.QTUserToolsSplitButton.ButtonClick += new System.EventHandler(this.QTUserToolsManageClick);
            // 
            // ConnexionMainMenuStrip
            // 
            this.ConnexionMainMenuStrip.AllowMerge = false;
            resources.ApplyResources(this.ConnexionMainMenuStrip, "ConnexionMainMenuStrip");
            this.ConnexionMainMenuStrip.GripMargin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.ConnexionMainMenuStrip.ImageScalingSize = new System.Drawing.Size(19, 17);
            this.ConnexionMainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileMenu,
            this.CatalogingMenu,
            this.AuthoritiesMenu,
            this.EditMenu,
            this.ActionMenu,
            this.BatchMenu,
            this.ViewMenu,
            this.ToolsMenu,
            this.WindowMenu,
            this.HelpMenu,
            this.VELTARIXMenu,
            this.ECSCatalogingMenu,
            this.MergeMenu});
            this.ConnexionMainMenuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.ConnexionMainMenuStrip.MdiWindowListItem = this.WindowMenu;
            this.ConnexionMainMenuStrip.Name = "ConnexionMainMenuStrip";
            this.ConnexionMainMenuStrip.ShowItemToolTips = true;
            // 
            // FileMenu
            // 
            this.FileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileLogonMenu,
            this.FileLogoffMenu,
            this.toolStripSeparator5,
            this.FilePrintMenu,
            this.FilePrintListMenu,
            this.FilePrintLabelsMenu,
            this.FilePrintAccessionsListMenu,
            this.toolStripSeparator6,
            this.FileLocalFileManagerMenu,
            this.FileImportRecordsMenu,
            this.toolStripSeparator7,
            this.FileExitMenu});
            this.FileMenu.Name = "FileMenu";
            this.FileMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.FileMenu, "FileMenu");
            this.FileMenu.DropDownOpening += new System.EventHandler(this.FileMenu_Popup);
            // 
            // FileLogonMenu
            // 
            this.FileLogonMenu.AutoToolTip = true;
            resources.ApplyResources(this.FileLogonMenu, "FileLogonMenu");
            this.FileLogonMenu.Name = "FileLogonMenu";
            this.FileLogonMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.FileLogonMenu.Click += new System.EventHandler(this.FileLogonMenu_Click);
            // 
            // FileLogoffMenu
            // 
            this.FileLogoffMenu.AutoToolTip = true;
            resources.ApplyResources(this.FileLogoffMenu, "FileLogoffMenu");
            this.FileLogoffMenu.Name = "FileLogoffMenu";
            this.FileLogoffMenu.Click += new System.EventHandler(this.FileLogoffMenu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // FilePrintMenu
            // 
            this.FilePrintMenu.AutoToolTip = true;
            resources.ApplyResources(this.FilePrintMenu, "FilePrintMenu");
            this.FilePrintMenu.Name = "FilePrintMenu";
            this.FilePrintMenu.Click += new System.EventHandler(this.OnFilePrint);
            // 
            // FilePrintListMenu
            // 
            this.FilePrintListMenu.AutoToolTip = true;
            resources.ApplyResources(this.FilePrintListMenu, "FilePrintListMenu");
            this.FilePrintListMenu.Name = "FilePrintListMenu";
            this.FilePrintListMenu.Click += new System.EventHandler(this.FilePrintListMenu_Click);
            // 
            // FilePrintLabelsMenu
            // 
            this.FilePrintLabelsMenu.AutoToolTip = true;
            resources.ApplyResources(this.FilePrintLabelsMenu, "FilePrintLabelsMenu");
            this.FilePrintLabelsMenu.Name = "FilePrintLabelsMenu";
            this.FilePrintLabelsMenu.Click += new System.EventHandler(this.FilePrintLabelsMenu_Click);
            // 
            // FilePrintAccessionsListMenu
            // 
            this.FilePrintAccessionsListMenu.AutoToolTip = true;
            resources.ApplyResources(this.FilePrintAccessionsListMenu, "FilePrintAccessionsListMenu");
            this.FilePrintAccessionsListMenu.Name = "FilePrintAccessionsListMenu";
            this.FilePrintAccessionsListMenu.Click += new System.EventHandler(this.FilePrintAccessionsListMenu_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            // 
            // FileLocalFileManagerMenu
            // 
            this.FileLocalFileManagerMenu.AutoToolTip = true;
            resources.ApplyResources(this.FileLocalFileManagerMenu, "FileLocalFileManagerMenu");
            this.FileLocalFileManagerMenu.Name = "FileLocalFileManagerMenu";
            this.FileLocalFileManagerMenu.Click += new System.EventHandler(this.FileLocalFileManagerMenu_Click);
            // 
            // FileImportRecordsMenu
            // 
            this.FileImportRecordsMenu.AutoToolTip = true;
            resources.ApplyResources(this.FileImportRecordsMenu, "FileImportRecordsMenu");
            this.FileImportRecordsMenu.Name = "FileImportRecordsMenu";
            this.FileImportRecordsMenu.Click += new System.EventHandler(this.FileImportRecordsMenu_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // FileExitMenu
            // 
            this.FileExitMenu.AutoToolTip = true;
            resources.ApplyResources(this.FileExitMenu, "FileExitMenu");
            this.FileExitMenu.Name = "FileExitMenu";
            this.FileExitMenu.Click += new System.EventHandler(this.FileExitMenu_Click);
            // 
            // CatalogingMenu
            // 
            this.CatalogingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CatalogingSearchMenu,
            this.CatalogingBrowseMenu,
            this.CatalogingCreateMenu,
            this.CatalogingShowMenu});
            this.CatalogingMenu.Name = "CatalogingMenu";
            this.CatalogingMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.CatalogingMenu, "CatalogingMenu");
            this.CatalogingMenu.DropDownOpening += new System.EventHandler(this.CatalogingMenu_Popup);
            // 
            // CatalogingSearchMenu
            // 
            this.CatalogingSearchMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CatalogingSearchWorldCatMenu,
            this.CatalogingSearchOnlineSaveFileMenu,
            this.CatalogingSearchOnlineConstantDataMenu,
            this.toolStripSeparator9,
            this.CatalogingSearchLocalSaveFileMenu,
            this.CatalogingSearchLocalConstantDataMenu});
            this.CatalogingSearchMenu.Name = "CatalogingSearchMenu";
            resources.ApplyResources(this.CatalogingSearchMenu, "CatalogingSearchMenu");
            // 
            // CatalogingSearchWorldCatMenu
            // 
            resources.ApplyResources(this.CatalogingSearchWorldCatMenu, "CatalogingSearchWorldCatMenu");
            this.CatalogingSearchWorldCatMenu.Name = "CatalogingSearchWorldCatMenu";
            this.CatalogingSearchWorldCatMenu.Click += new System.EventHandler(this.CatalogingSearchWorldcatMenu_Click);
            // 
            // CatalogingSearchOnlineSaveFileMenu
            // 
            resources.ApplyResources(this.CatalogingSearchOnlineSaveFileMenu, "CatalogingSearchOnlineSaveFileMenu");
            this.CatalogingSearchOnlineSaveFileMenu.Name = "CatalogingSearchOnlineSaveFileMenu";
            this.CatalogingSearchOnlineSaveFileMenu.Click += new System.EventHandler(this.CatalogingSearchOnlineSaveFileMenu_Click);
            // 
            // CatalogingSearchOnlineConstantDataMenu
            // 
            resources.ApplyResources(this.CatalogingSearchOnlineConstantDataMenu, "CatalogingSearchOnlineConstantDataMenu");
            this.CatalogingSearchOnlineConstantDataMenu.Name = "CatalogingSearchOnlineConstantDataMenu";
            this.CatalogingSearchOnlineConstantDataMenu.Click += new System.EventHandler(this.CatalogingSearchOnlineConstantDataMenu_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // CatalogingSearchLocalSaveFileMenu
            // 
            resources.ApplyResources(this.CatalogingSearchLocalSaveFileMenu, "CatalogingSearchLocalSaveFileMenu");
            this.CatalogingSearchLocalSaveFileMenu.Name = "CatalogingSearchLocalSaveFileMenu";
            this.CatalogingSearchLocalSaveFileMenu.Click += new System.EventHandler(this.CatalogingSearchLocalSaveFileMenu_Click);
            // 
            // CatalogingSearchLocalConstantDataMenu
            // 
            resources.ApplyResources(this.CatalogingSearchLocalConstantDataMenu, "CatalogingSearchLocalConstantDataMenu");
            this.CatalogingSearchLocalConstantDataMenu.Name = "CatalogingSearchLocalConstantDataMenu";
            this.CatalogingSearchLocalConstantDataMenu.Click += new System.EventHandler(this.CatalogingSearchLocalConstantDataMenu_Click);
            // 
            // CatalogingBrowseMenu
            // 
            this.CatalogingBrowseMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CatalogingBrowseWorldCatMenu});
            this.CatalogingBrowseMenu.Name = "CatalogingBrowseMenu";
            resources.ApplyResources(this.CatalogingBrowseMenu, "CatalogingBrowseMenu");
            // 
            // CatalogingBrowseWorldCatMenu
            // 
            resources.ApplyResources(this.CatalogingBrowseWorldCatMenu, "CatalogingBrowseWorldCatMenu");
            this.CatalogingBrowseWorldCatMenu.Name = "CatalogingBrowseWorldCatMenu";
            this.CatalogingBrowseWorldCatMenu.Click += new System.EventHandler(this.CatalogingBrowseWorldCatMenu_Click);
            // 
            // CatalogingCreateMenu
            // 
            this.CatalogingCreateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CatalogingCreateSingleRecordMenu,
            this.toolStripSeparator10,
            this.CatalogingCreateConstantDataMenu});
            this.CatalogingCreateMenu.Name = "CatalogingCreateMenu";
            resources.ApplyResources(this.CatalogingCreateMenu, "CatalogingCreateMenu");
            // 
            // CatalogingCreateSingleRecordMenu
            // 
            this.CatalogingCreateSingleRecordMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CatalogingCreateSingleRecordBooksMenu,
            this.CatalogingCreateSingleRecordComputerFilesMenu,
            this.CatalogingCreateSingleRecordContinuingResourcesMenu,
            this.CatalogingCreateSingleRecordMapsMenu,
            this.CatalogingCreateSingleRecordMixedMaterialsMenu,
            this.CatalogingCreateSingleRecordScoresMenu,
            this.CatalogingCreateSingleRecordSoundRecordingsMenu,
            this.CatalogingCreateSingleRecordVisualMaterialsMenu});
            this.CatalogingCreateSingleRecordMenu.Name = "CatalogingCreateSingleRecordMenu";
            resources.ApplyResources(this.CatalogingCreateSingleRecordMenu, "CatalogingCreateSingleRecordMenu");
            // 
            // CatalogingCreateSingleRecordBooksMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordBooksMenu, "CatalogingCreateSingleRecordBooksMenu");
            this.CatalogingCreateSingleRecordBooksMenu.Name = "CatalogingCreateSingleRecordBooksMenu";
            this.CatalogingCreateSingleRecordBooksMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordBooksMenu_Click);
            // 
            // CatalogingCreateSingleRecordComputerFilesMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordComputerFilesMenu, "CatalogingCreateSingleRecordComputerFilesMenu");
            this.CatalogingCreateSingleRecordComputerFilesMenu.Name = "CatalogingCreateSingleRecordComputerFilesMenu";
            this.CatalogingCreateSingleRecordComputerFilesMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordComputerFilesMenu_Click);
            // 
            // CatalogingCreateSingleRecordContinuingResourcesMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordContinuingResourcesMenu, "CatalogingCreateSingleRecordContinuingResourcesMenu");
            this.CatalogingCreateSingleRecordContinuingResourcesMenu.Name = "CatalogingCreateSingleRecordContinuingResourcesMenu";
            this.CatalogingCreateSingleRecordContinuingResourcesMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordContinuingResourcesMenu_Click);
            // 
            // CatalogingCreateSingleRecordMapsMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordMapsMenu, "CatalogingCreateSingleRecordMapsMenu");
            this.CatalogingCreateSingleRecordMapsMenu.Name = "CatalogingCreateSingleRecordMapsMenu";
            this.CatalogingCreateSingleRecordMapsMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordMapsMenu_Click);
            // 
            // CatalogingCreateSingleRecordMixedMaterialsMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordMixedMaterialsMenu, "CatalogingCreateSingleRecordMixedMaterialsMenu");
            this.CatalogingCreateSingleRecordMixedMaterialsMenu.Name = "CatalogingCreateSingleRecordMixedMaterialsMenu";
            this.CatalogingCreateSingleRecordMixedMaterialsMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordMixedMaterialsMenu_Click);
            // 
            // CatalogingCreateSingleRecordScoresMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordScoresMenu, "CatalogingCreateSingleRecordScoresMenu");
            this.CatalogingCreateSingleRecordScoresMenu.Name = "CatalogingCreateSingleRecordScoresMenu";
            this.CatalogingCreateSingleRecordScoresMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordScoresMenu_Click);
            // 
            // CatalogingCreateSingleRecordSoundRecordingsMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordSoundRecordingsMenu, "CatalogingCreateSingleRecordSoundRecordingsMenu");
            this.CatalogingCreateSingleRecordSoundRecordingsMenu.Name = "CatalogingCreateSingleRecordSoundRecordingsMenu";
            this.CatalogingCreateSingleRecordSoundRecordingsMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordSoundRecordingsMenu_Click);
            // 
            // CatalogingCreateSingleRecordVisualMaterialsMenu
            // 
            resources.ApplyResources(this.CatalogingCreateSingleRecordVisualMaterialsMenu, "CatalogingCreateSingleRecordVisualMaterialsMenu");
            this.CatalogingCreateSingleRecordVisualMaterialsMenu.Name = "CatalogingCreateSingleRecordVisualMaterialsMenu";
            this.CatalogingCreateSingleRecordVisualMaterialsMenu.Click += new System.EventHandler(this.CatalogingCreateSingleRecordVisualMaterialsMenu_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // CatalogingCreateConstantDataMenu
            // 
            resources.ApplyResources(this.CatalogingCreateConstantDataMenu, "CatalogingCreateConstantDataMenu");
            this.CatalogingCreateConstantDataMenu.Name = "CatalogingCreateConstantDataMenu";
            this.CatalogingCreateConstantDataMenu.Click += new System.EventHandler(this.CatalogingCreateConstantDataMenu_Click);
            // 
            // CatalogingShowMenu
            // 
            this.CatalogingShowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CatalogingShowByOnlineSaveFileStatusMenu,
            this.CatalogingShowByLocalSaveFileStatusMenu,
            this.toolStripSeparator11,
            this.CatalogingShowDefaultOnlineConstantDataMenu,
            this.CatalogingShowDefaultLocalConstantDataMenu});
            this.CatalogingShowMenu.Name = "CatalogingShowMenu";
            resources.ApplyResources(this.CatalogingShowMenu, "CatalogingShowMenu");
            // 
            // CatalogingShowByOnlineSaveFileStatusMenu
            // 
            resources.ApplyResources(this.CatalogingShowByOnlineSaveFileStatusMenu, "CatalogingShowByOnlineSaveFileStatusMenu");
            this.CatalogingShowByOnlineSaveFileStatusMenu.Name = "CatalogingShowByOnlineSaveFileStatusMenu";
            this.CatalogingShowByOnlineSaveFileStatusMenu.Click += new System.EventHandler(this.CatalogingShowByOnlineSaveFileStatusMenu_Click);
            // 
            // CatalogingShowByLocalSaveFileStatusMenu
            // 
            resources.ApplyResources(this.CatalogingShowByLocalSaveFileStatusMenu, "CatalogingShowByLocalSaveFileStatusMenu");
            this.CatalogingShowByLocalSaveFileStatusMenu.Name = "CatalogingShowByLocalSaveFileStatusMenu";
            this.CatalogingShowByLocalSaveFileStatusMenu.Click += new System.EventHandler(this.CatalogingShowByLocalSaveFileStatusMenu_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // CatalogingShowDefaultOnlineConstantDataMenu
            // 
            resources.ApplyResources(this.CatalogingShowDefaultOnlineConstantDataMenu, "CatalogingShowDefaultOnlineConstantDataMenu");
            this.CatalogingShowDefaultOnlineConstantDataMenu.Name = "CatalogingShowDefaultOnlineConstantDataMenu";
            this.CatalogingShowDefaultOnlineConstantDataMenu.Click += new System.EventHandler(this.CatalogingShowDefaultOnlineConstantDataMenu_Click);
            // 
            // CatalogingShowDefaultLocalConstantDataMenu
            // 
            resources.ApplyResources(this.CatalogingShowDefaultLocalConstantDataMenu, "CatalogingShowDefaultLocalConstantDataMenu");
            this.CatalogingShowDefaultLocalConstantDataMenu.Name = "CatalogingShowDefaultLocalConstantDataMenu";
            this.CatalogingShowDefaultLocalConstantDataMenu.Click += new System.EventHandler(this.CatalogingShowDefaultLocalConstantDataMenu_Click);
            // 
            // AuthoritiesMenu
            // 
            this.AuthoritiesMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthoritiesSearchMenu,
            this.AuthoritiesBrowseMenu,
            this.AuthoritiesCreateMenu,
            this.AuthoritiesShowMenu});
            this.AuthoritiesMenu.Name = "AuthoritiesMenu";
            this.AuthoritiesMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.AuthoritiesMenu, "AuthoritiesMenu");
            this.AuthoritiesMenu.DropDownOpening += new System.EventHandler(this.AuthoritiesMenu_Popup);
            // 
            // AuthoritiesSearchMenu
            // 
            this.AuthoritiesSearchMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthoritiesSearchLCNamesAndSubjectsMenu,
            this.AuthoritiesSearchLCNamesAndSubjectsHistoryMenu,
            this.toolStripSeparator2,
            this.AuthoritiesSearchOnlineSaveFileMenu,
            this.AuthoritiesSearchOnlineConstantDataMenu,
            this.toolStripSeparator12,
            this.AuthoritiesSearchLocalSaveFileMenu,
            this.AuthoritiesSearchLocalConstantDataMenu});
            this.AuthoritiesSearchMenu.Name = "AuthoritiesSearchMenu";
            resources.ApplyResources(this.AuthoritiesSearchMenu, "AuthoritiesSearchMenu");
            // 
            // AuthoritiesSearchLCNamesAndSubjectsMenu
            // 
            resources.ApplyResources(this.AuthoritiesSearchLCNamesAndSubjectsMenu, "AuthoritiesSearchLCNamesAndSubjectsMenu");
            this.AuthoritiesSearchLCNamesAndSubjectsMenu.Name = "AuthoritiesSearchLCNamesAndSubjectsMenu";
            this.AuthoritiesSearchLCNamesAndSubjectsMenu.Click += new System.EventHandler(this.AuthoritiesSearchLCNamesAndSubjectsMenu_Click);
            // 
            // AuthoritiesSearchLCNamesAndSubjectsHistoryMenu
            // 
            resources.ApplyResources(this.AuthoritiesSearchLCNamesAndSubjectsHistoryMenu, "AuthoritiesSearchLCNamesAndSubjectsHistoryMenu");
            this.AuthoritiesSearchLCNamesAndSubjectsHistoryMenu.Name = "AuthoritiesSearchLCNamesAndSubjectsHistoryMenu";
            this.AuthoritiesSearchLCNamesAndSubjectsHistoryMenu.Click += new System.EventHandler(this.AuthoritiesSearchLCNamesAndSubjectsHistoryMenu_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // AuthoritiesSearchOnlineSaveFileMenu
            // 
            resources.ApplyResources(this.AuthoritiesSearchOnlineSaveFileMenu, "AuthoritiesSearchOnlineSaveFileMenu");
            this.AuthoritiesSearchOnlineSaveFileMenu.Name = "AuthoritiesSearchOnlineSaveFileMenu";
            this.AuthoritiesSearchOnlineSaveFileMenu.Click += new System.EventHandler(this.AuthoritiesSearchOnlineSaveFileMenu_Click);
            // 
            // AuthoritiesSearchOnlineConstantDataMenu
            // 
            resources.ApplyResources(this.AuthoritiesSearchOnlineConstantDataMenu, "AuthoritiesSearchOnlineConstantDataMenu");
            this.AuthoritiesSearchOnlineConstantDataMenu.Name = "AuthoritiesSearchOnlineConstantDataMenu";
            this.AuthoritiesSearchOnlineConstantDataMenu.Click += new System.EventHandler(this.AuthoritiesSearchOnlineConstantDataMenu_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // AuthoritiesSearchLocalSaveFileMenu
            // 
            resources.ApplyResources(this.AuthoritiesSearchLocalSaveFileMenu, "AuthoritiesSearchLocalSaveFileMenu");
            this.AuthoritiesSearchLocalSaveFileMenu.Name = "AuthoritiesSearchLocalSaveFileMenu";
            this.AuthoritiesSearchLocalSaveFileMenu.Click += new System.EventHandler(this.AuthoritiesSearchLocalSaveFileMenu_Click);
            // 
            // AuthoritiesSearchLocalConstantDataMenu
            // 
            resources.ApplyResources(this.AuthoritiesSearchLocalConstantDataMenu, "AuthoritiesSearchLocalConstantDataMenu");
            this.AuthoritiesSearchLocalConstantDataMenu.Name = "AuthoritiesSearchLocalConstantDataMenu";
            this.AuthoritiesSearchLocalConstantDataMenu.Click += new System.EventHandler(this.AuthoritiesSearchLocalConstantDataMenu_Click);
            // 
            // AuthoritiesBrowseMenu
            // 
            this.AuthoritiesBrowseMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthoritiesBrowseLCNamesAndSubjectsMenu,
            this.AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu});
            this.AuthoritiesBrowseMenu.Name = "AuthoritiesBrowseMenu";
            resources.ApplyResources(this.AuthoritiesBrowseMenu, "AuthoritiesBrowseMenu");
            // 
            // AuthoritiesBrowseLCNamesAndSubjectsMenu
            // 
            resources.ApplyResources(this.AuthoritiesBrowseLCNamesAndSubjectsMenu, "AuthoritiesBrowseLCNamesAndSubjectsMenu");
            this.AuthoritiesBrowseLCNamesAndSubjectsMenu.Name = "AuthoritiesBrowseLCNamesAndSubjectsMenu";
            this.AuthoritiesBrowseLCNamesAndSubjectsMenu.Click += new System.EventHandler(this.AuthoritiesBrowseLCNamesAndSubjectsMenu_Click);
            // 
            // AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu
            // 
            resources.ApplyResources(this.AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu, "AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu");
            this.AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu.Name = "AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu";
            this.AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu.Click += new System.EventHandler(this.AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu_Click);
            // 
            // AuthoritiesCreateMenu
            // 
            this.AuthoritiesCreateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthoritiesCreateSingleRecordMenu,
            this.AuthoritiesCreateConstantDataMenu});
            this.AuthoritiesCreateMenu.Name = "AuthoritiesCreateMenu";
            resources.ApplyResources(this.AuthoritiesCreateMenu, "AuthoritiesCreateMenu");
            // 
            // AuthoritiesCreateSingleRecordMenu
            // 
            this.AuthoritiesCreateSingleRecordMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthoritiesCreateSingleRecordBlankRecordMenu,
            this.AuthoritiesCreateSingleRecordConferenceNameMenu,
            this.AuthoritiesCreateSingleRecordCorporateNameMenu,
            this.AuthoritiesCreateSingleRecordFamilyMenu,
            this.AuthoritiesCreateSingleRecordGeographicsMenu,
            this.AuthoritiesCreateSingleRecordNameTitleMenu,
            this.AuthoritiesCreateSingleRecordPersonalNameMenu,
            this.AuthoritiesCreateSingleRecordSeriesMenu,
            this.AuthoritiesCreateSingleRecordUniformTitleMenu});
            this.AuthoritiesCreateSingleRecordMenu.Name = "AuthoritiesCreateSingleRecordMenu";
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordMenu, "AuthoritiesCreateSingleRecordMenu");
            // 
            // AuthoritiesCreateSingleRecordBlankRecordMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordBlankRecordMenu, "AuthoritiesCreateSingleRecordBlankRecordMenu");
            this.AuthoritiesCreateSingleRecordBlankRecordMenu.Name = "AuthoritiesCreateSingleRecordBlankRecordMenu";
            this.AuthoritiesCreateSingleRecordBlankRecordMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordBlankRecordMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordConferenceNameMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordConferenceNameMenu, "AuthoritiesCreateSingleRecordConferenceNameMenu");
            this.AuthoritiesCreateSingleRecordConferenceNameMenu.Name = "AuthoritiesCreateSingleRecordConferenceNameMenu";
            this.AuthoritiesCreateSingleRecordConferenceNameMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordConferenceNameMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordCorporateNameMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordCorporateNameMenu, "AuthoritiesCreateSingleRecordCorporateNameMenu");
            this.AuthoritiesCreateSingleRecordCorporateNameMenu.Name = "AuthoritiesCreateSingleRecordCorporateNameMenu";
            this.AuthoritiesCreateSingleRecordCorporateNameMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordCorporateNameMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordFamilyMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordFamilyMenu, "AuthoritiesCreateSingleRecordFamilyMenu");
            this.AuthoritiesCreateSingleRecordFamilyMenu.Name = "AuthoritiesCreateSingleRecordFamilyMenu";
            this.AuthoritiesCreateSingleRecordFamilyMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordFamilyMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordGeographicsMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordGeographicsMenu, "AuthoritiesCreateSingleRecordGeographicsMenu");
            this.AuthoritiesCreateSingleRecordGeographicsMenu.Name = "AuthoritiesCreateSingleRecordGeographicsMenu";
            this.AuthoritiesCreateSingleRecordGeographicsMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordGeographicsMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordNameTitleMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordNameTitleMenu, "AuthoritiesCreateSingleRecordNameTitleMenu");
            this.AuthoritiesCreateSingleRecordNameTitleMenu.Name = "AuthoritiesCreateSingleRecordNameTitleMenu";
            this.AuthoritiesCreateSingleRecordNameTitleMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordNameTitleMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordPersonalNameMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordPersonalNameMenu, "AuthoritiesCreateSingleRecordPersonalNameMenu");
            this.AuthoritiesCreateSingleRecordPersonalNameMenu.Name = "AuthoritiesCreateSingleRecordPersonalNameMenu";
            this.AuthoritiesCreateSingleRecordPersonalNameMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordPersonalNameMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordSeriesMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordSeriesMenu, "AuthoritiesCreateSingleRecordSeriesMenu");
            this.AuthoritiesCreateSingleRecordSeriesMenu.Name = "AuthoritiesCreateSingleRecordSeriesMenu";
            this.AuthoritiesCreateSingleRecordSeriesMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordSeriesMenu_Click);
            // 
            // AuthoritiesCreateSingleRecordUniformTitleMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateSingleRecordUniformTitleMenu, "AuthoritiesCreateSingleRecordUniformTitleMenu");
            this.AuthoritiesCreateSingleRecordUniformTitleMenu.Name = "AuthoritiesCreateSingleRecordUniformTitleMenu";
            this.AuthoritiesCreateSingleRecordUniformTitleMenu.Click += new System.EventHandler(this.AuthoritiesCreateSingleRecordUniformTitleMenu_Click);
            // 
            // AuthoritiesCreateConstantDataMenu
            // 
            resources.ApplyResources(this.AuthoritiesCreateConstantDataMenu, "AuthoritiesCreateConstantDataMenu");
            this.AuthoritiesCreateConstantDataMenu.Name = "AuthoritiesCreateConstantDataMenu";
            this.AuthoritiesCreateConstantDataMenu.Click += new System.EventHandler(this.AuthoritiesCreateConstantDataMenu_Click);
            // 
            // AuthoritiesShowMenu
            // 
            this.AuthoritiesShowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AuthoritiesShowByOnlineSaveFileStatusMenu,
            this.AuthoritiesShowByLocalSaveFileStatusMenu,
            this.toolStripSeparator14,
            this.AuthoritiesShowDefaultOnlineConstantDataMenu,
            this.AuthoritiesShowDefaultLocalConstantDataMenu,
            this.toolStripSeparator45,
            this.AuthoritiesShowLCDistributedVersionMenu,
            this.AuthoritiesShowLCSupersededVersionsMenu});
            this.AuthoritiesShowMenu.Name = "AuthoritiesShowMenu";
            resources.ApplyResources(this.AuthoritiesShowMenu, "AuthoritiesShowMenu");
            // 
            // AuthoritiesShowByOnlineSaveFileStatusMenu
            // 
            resources.ApplyResources(this.AuthoritiesShowByOnlineSaveFileStatusMenu, "AuthoritiesShowByOnlineSaveFileStatusMenu");
            this.AuthoritiesShowByOnlineSaveFileStatusMenu.Name = "AuthoritiesShowByOnlineSaveFileStatusMenu";
            this.AuthoritiesShowByOnlineSaveFileStatusMenu.Click += new System.EventHandler(this.AuthoritiesShowByOnlineSaveFileStatusMenu_Click);
            // 
            // AuthoritiesShowByLocalSaveFileStatusMenu
            // 
            resources.ApplyResources(this.AuthoritiesShowByLocalSaveFileStatusMenu, "AuthoritiesShowByLocalSaveFileStatusMenu");
            this.AuthoritiesShowByLocalSaveFileStatusMenu.Name = "AuthoritiesShowByLocalSaveFileStatusMenu";
            this.AuthoritiesShowByLocalSaveFileStatusMenu.Click += new System.EventHandler(this.AuthoritiesShowByLocalSaveFileStatusMenu_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // AuthoritiesShowDefaultOnlineConstantDataMenu
            // 
            resources.ApplyResources(this.AuthoritiesShowDefaultOnlineConstantDataMenu, "AuthoritiesShowDefaultOnlineConstantDataMenu");
            this.AuthoritiesShowDefaultOnlineConstantDataMenu.Name = "AuthoritiesShowDefaultOnlineConstantDataMenu";
            this.AuthoritiesShowDefaultOnlineConstantDataMenu.Click += new System.EventHandler(this.AuthoritiesShowDefaultOnlineConstantDataMenu_Click);
            // 
            // AuthoritiesShowDefaultLocalConstantDataMenu
            // 
            resources.ApplyResources(this.AuthoritiesShowDefaultLocalConstantDataMenu, "AuthoritiesShowDefaultLocalConstantDataMenu");
            this.AuthoritiesShowDefaultLocalConstantDataMenu.Name = "AuthoritiesShowDefaultLocalConstantDataMenu";
            this.AuthoritiesShowDefaultLocalConstantDataMenu.Click += new System.EventHandler(this.AuthoritiesShowDefaultLocalConstantDataMenu_Click);
            // 
            // toolStripSeparator45
            // 
            this.toolStripSeparator45.Name = "toolStripSeparator45";
            resources.ApplyResources(this.toolStripSeparator45, "toolStripSeparator45");
            // 
            // AuthoritiesShowLCDistributedVersionMenu
            // 
            resources.ApplyResources(this.AuthoritiesShowLCDistributedVersionMenu, "AuthoritiesShowLCDistributedVersionMenu");
            this.AuthoritiesShowLCDistributedVersionMenu.Name = "AuthoritiesShowLCDistributedVersionMenu";
            this.AuthoritiesShowLCDistributedVersionMenu.Click += new System.EventHandler(this.AuthoritiesShowLCDistributedVersionMenu_Click);
            // 
            // AuthoritiesShowLCSupersededVersionsMenu
            // 
            resources.ApplyResources(this.AuthoritiesShowLCSupersededVersionsMenu, "AuthoritiesShowLCSupersededVersionsMenu");
            this.AuthoritiesShowLCSupersededVersionsMenu.Name = "AuthoritiesShowLCSupersededVersionsMenu";
            this.AuthoritiesShowLCSupersededVersionsMenu.Click += new System.EventHandler(this.AuthoritiesShowLCSupersededVersionsMenu_Click);
            // 
            // EditMenu
            // 
            this.EditMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditValidateMenu,
            this.EditMARC8CharactersMenu,
            this.EditControlHeadingsMenu,
            this.EditLinkingFieldsMenu,
            this.toolStripSeparator3,
            this.EditCutCopyPasteMenu,
            this.toolStripSeparator4,
            this.EditInsertFromCitedRecordMenu,
            this.EditTransliterateMenu,
            this.toolStripSeparator16,
            this.EditFindReplaceMenu,
            this.EditDeriveMenu,
            this.toolStripSeparator17,
            this.EditConstantDataMenu,
            this.EditGuidedEntryMenu,
            this.EditEnterDiacriticsMenu,
            this.EditReformatMenu,
            this.toolStripSeparator57,
            this.EditPreviousRecordAreaMenu,
            this.EditNextRecordAreaMenu,
            this.toolStripSeparator48,
            this.EditClassifyMenu});
            this.EditMenu.Name = "EditMenu";
            this.EditMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            resources.ApplyResources(this.EditMenu, "EditMenu");
            this.EditMenu.DropDownOpening += new System.EventHandler(this.EditMenu_Popup);
            // 
            // EditValidateMenu
            // 
            resources.ApplyResources(this.EditValidateMenu, "EditValidateMenu");
            this.EditValidateMenu.Name = "EditValidateMenu";
            this.EditValidateMenu.Click += new System.EventHandler(this.EditValidateMenu_Click);
            // 
            // EditMARC8CharactersMenu
            // 
            this.EditMARC8CharactersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditMARC8CharactersVerifyMenu,
            this.EditMARC8CharactersClearMenu,
            this.EditMARC8CharactersConvertToMARC8CJKMenu});
            this.EditMARC8CharactersMenu.Name = "EditMARC8CharactersMenu";
            resources.ApplyResources(this.EditMARC8CharactersMenu, "EditMARC8CharactersMenu");
            // 
            // EditMARC8CharactersVerifyMenu
            // 
            resources.ApplyResources(this.EditMARC8CharactersVerifyMenu, "EditMARC8CharactersVerifyMenu");
            this.EditMARC8CharactersVerifyMenu.Name = "EditMARC8CharactersVerifyMenu";
            this.EditMARC8CharactersVerifyMenu.Click += new System.EventHandler(this.EditMARC8CharactersVerifyMenu_Click);
            // 
            // EditMARC8CharactersClearMenu
            // 
            resources.ApplyResources(this.EditMARC8CharactersClearMenu, "EditMARC8CharactersClearMenu");
            this.EditMARC8CharactersClearMenu.Name = "EditMARC8CharactersClearMenu";
            this.EditMARC8CharactersClearMenu.Click += new System.EventHandler(this.EditMARC8CharactersClearMenu_Click);
            // 
            // EditMARC8CharactersConvertToMARC8CJKMenu
            // 
            resources.ApplyResources(this.EditMARC8CharactersConvertToMARC8CJKMenu, "EditMARC8CharactersConvertToMARC8CJKMenu");
            this.EditMARC8CharactersConvertToMARC8CJKMenu.Name = "EditMARC8CharactersConvertToMARC8CJKMenu";
            this.EditMARC8CharactersConvertToMARC8CJKMenu.Click += new System.EventHandler(this.EditMARC8CharactersConvertToMARC8CJKMenu_Click);
            // 
            // EditControlHeadingsMenu
            // 
            this.EditControlHeadingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditControlHeadingsAllMenu,
            this.EditControlHeadingsSingleMenu,
            this.EditControlHeadingsUncontrolSingleMenu,
            this.EditControlHeadingsUncontrolAllMenu});
            this.EditControlHeadingsMenu.Name = "EditControlHeadingsMenu";
            resources.ApplyResources(this.EditControlHeadingsMenu, "EditControlHeadingsMenu");
            // 
            // EditControlHeadingsAllMenu
            // 
            resources.ApplyResources(this.EditControlHeadingsAllMenu, "EditControlHeadingsAllMenu");
            this.EditControlHeadingsAllMenu.Name = "EditControlHeadingsAllMenu";
            this.EditControlHeadingsAllMenu.Click += new System.EventHandler(this.EditControlHeadingsAllMenu_Click);
            // 
            // EditControlHeadingsSingleMenu
            // 
            resources.ApplyResources(this.EditControlHeadingsSingleMenu, "EditControlHeadingsSingleMenu");
            this.EditControlHeadingsSingleMenu.Name = "EditControlHeadingsSingleMenu";
            this.EditControlHeadingsSingleMenu.Click += new System.EventHandler(this.EditControlHeadingsSingleMenu_Click);
            // 
            // EditControlHeadingsUncontrolSingleMenu
            // 
            resources.ApplyResources(this.EditControlHeadingsUncontrolSingleMenu, "EditControlHeadingsUncontrolSingleMenu");
            this.EditControlHeadingsUncontrolSingleMenu.Name = "EditControlHeadingsUncontrolSingleMenu";
            this.EditControlHeadingsUncontrolSingleMenu.Click += new System.EventHandler(this.EditControlHeadingsUncontrolSingleMenu_Click);
            // 
            // EditControlHeadingsUncontrolAllMenu
            // 
            resources.ApplyResources(this.EditControlHeadingsUncontrolAllMenu, "EditControlHeadingsUncontrolAllMenu");
            this.EditControlHeadingsUncontrolAllMenu.Name = "EditControlHeadingsUncontrolAllMenu";
            this.EditControlHeadingsUncontrolAllMenu.Click += new System.EventHandler(this.EditControlHeadingsUncontrolAllMenu_Click);
            // 
            // EditLinkingFieldsMenu
            // 
            this.EditLinkingFieldsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditLinkingFieldsLinkFieldsMenu,
            this.EditLinkingFieldsUnlinkFieldsMenu});
            this.EditLinkingFieldsMenu.Name = "EditLinkingFieldsMenu";
            resources.ApplyResources(this.EditLinkingFieldsMenu, "EditLinkingFieldsMenu");
            // 
            // EditLinkingFieldsLinkFieldsMenu
            // 
            resources.ApplyResources(this.EditLinkingFieldsLinkFieldsMenu, "EditLinkingFieldsLinkFieldsMenu");
            this.EditLinkingFieldsLinkFieldsMenu.Name = "EditLinkingFieldsLinkFieldsMenu";
            this.EditLinkingFieldsLinkFieldsMenu.Click += new System.EventHandler(this.EditLinkingFieldsLinkFieldsMenu_Click);
            // 
            // EditLinkingFieldsUnlinkFieldsMenu
            // 
            resources.ApplyResources(this.EditLinkingFieldsUnlinkFieldsMenu, "EditLinkingFieldsUnlinkFieldsMenu");
            this.EditLinkingFieldsUnlinkFieldsMenu.Name = "EditLinkingFieldsUnlinkFieldsMenu";
            this.EditLinkingFieldsUnlinkFieldsMenu.Click += new System.EventHandler(this.EditLinkingFieldsUnlinkFieldsMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // EditCutCopyPasteMenu
            // 
            this.EditCutCopyPasteMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditCutCopyPasteUndoMenu,
            this.EditCutCopyPasteCutMenu,
            this.EditCutCopyPasteCopyMenu,
            this.EditCutCopyPasteCopyAsTextMenu,
            this.EditCutCopyPastePasteMenu,
            this.EditCutCopyPastePasteUnformattedMenu,
            this.toolStripSeparator59,
            this.EditCutCopyPasteCancelChangesMenu,
            this.toolStripSeparator56,
            this.EditCutCopyPasteDeleteFieldMenu,
            this.EditCutCopyPasteCopyFieldMenu,
            this.EditCutCopyPasteCopyControlNumberMenu,
            this.toolStripSeparator55,
            this.EditCutCopyPasteInsertBlankFieldMenu,
            this.EditCutCopyPasteMoveFieldMenu});
            this.EditCutCopyPasteMenu.Name = "EditCutCopyPasteMenu";
            resources.ApplyResources(this.EditCutCopyPasteMenu, "EditCutCopyPasteMenu");
            this.EditCutCopyPasteMenu.DropDownOpening += new System.EventHandler(this.EditCutCopyPasteMenu_DropDownOpening);
            // 
            // EditCutCopyPasteUndoMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteUndoMenu, "EditCutCopyPasteUndoMenu");
            this.EditCutCopyPasteUndoMenu.Name = "EditCutCopyPasteUndoMenu";
            this.EditCutCopyPasteUndoMenu.Click += new System.EventHandler(this.EditCutCopyPasteUndoMenu_Click);
            // 
            // EditCutCopyPasteCutMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteCutMenu, "EditCutCopyPasteCutMenu");
            this.EditCutCopyPasteCutMenu.Name = "EditCutCopyPasteCutMenu";
            this.EditCutCopyPasteCutMenu.Click += new System.EventHandler(this.EditCutCopyPasteCutMenu_Click);
            // 
            // EditCutCopyPasteCopyMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteCopyMenu, "EditCutCopyPasteCopyMenu");
            this.EditCutCopyPasteCopyMenu.Name = "EditCutCopyPasteCopyMenu";
            this.EditCutCopyPasteCopyMenu.Click += new System.EventHandler(this.EditCutCopyPasteCopyMenu_Click);
            // 
            // EditCutCopyPasteCopyAsTextMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteCopyAsTextMenu, "EditCutCopyPasteCopyAsTextMenu");
            this.EditCutCopyPasteCopyAsTextMenu.Name = "EditCutCopyPasteCopyAsTextMenu";
            this.EditCutCopyPasteCopyAsTextMenu.Click += new System.EventHandler(this.EditCutCopyPasteCopyAsTextMenu_Click);
            // 
            // EditCutCopyPastePasteMenu
            // 
            resources.ApplyResources(this.EditCutCopyPastePasteMenu, "EditCutCopyPastePasteMenu");
            this.EditCutCopyPastePasteMenu.Name = "EditCutCopyPastePasteMenu";
            this.EditCutCopyPastePasteMenu.Click += new System.EventHandler(this.EditCutCopyPastePasteMenu_Click);
            // 
            // EditCutCopyPastePasteUnformattedMenu
            // 
            resources.ApplyResources(this.EditCutCopyPastePasteUnformattedMenu, "EditCutCopyPastePasteUnformattedMenu");
            this.EditCutCopyPastePasteUnformattedMenu.Name = "EditCutCopyPastePasteUnformattedMenu";
            this.EditCutCopyPastePasteUnformattedMenu.Click += new System.EventHandler(this.EditCutCopyPastePasteUnformattedMenu_Click);
            // 
            // toolStripSeparator59
            // 
            this.toolStripSeparator59.Name = "toolStripSeparator59";
            resources.ApplyResources(this.toolStripSeparator59, "toolStripSeparator59");
            // 
            // EditCutCopyPasteCancelChangesMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteCancelChangesMenu, "EditCutCopyPasteCancelChangesMenu");
            this.EditCutCopyPasteCancelChangesMenu.Name = "EditCutCopyPasteCancelChangesMenu";
            this.EditCutCopyPasteCancelChangesMenu.Click += new System.EventHandler(this.EditCutCopyPasteCancelChangesMenu_Click);
            // 
            // toolStripSeparator56
            // 
            this.toolStripSeparator56.Name = "toolStripSeparator56";
            resources.ApplyResources(this.toolStripSeparator56, "toolStripSeparator56");
            // 
            // EditCutCopyPasteDeleteFieldMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteDeleteFieldMenu, "EditCutCopyPasteDeleteFieldMenu");
            this.EditCutCopyPasteDeleteFieldMenu.Name = "EditCutCopyPasteDeleteFieldMenu";
            this.EditCutCopyPasteDeleteFieldMenu.Click += new System.EventHandler(this.EditCutCopyPasteDeleteFieldMenu_Click);
            // 
            // EditCutCopyPasteCopyFieldMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteCopyFieldMenu, "EditCutCopyPasteCopyFieldMenu");
            this.EditCutCopyPasteCopyFieldMenu.Name = "EditCutCopyPasteCopyFieldMenu";
            this.EditCutCopyPasteCopyFieldMenu.Click += new System.EventHandler(this.EditCutCopyPasteCopyFieldMenu_Click);
            // 
            // EditCutCopyPasteCopyControlNumberMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteCopyControlNumberMenu, "EditCutCopyPasteCopyControlNumberMenu");
            this.EditCutCopyPasteCopyControlNumberMenu.Name = "EditCutCopyPasteCopyControlNumberMenu";
            this.EditCutCopyPasteCopyControlNumberMenu.Click += new System.EventHandler(this.EditCutCopyPasteCopyControlNumberMenu_Click);
            // 
            // toolStripSeparator55
            // 
            this.toolStripSeparator55.Name = "toolStripSeparator55";
            resources.ApplyResources(this.toolStripSeparator55, "toolStripSeparator55");
            // 
            // EditCutCopyPasteInsertBlankFieldMenu
            // 
            this.EditCutCopyPasteInsertBlankFieldMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu,
            this.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu});
            this.EditCutCopyPasteInsertBlankFieldMenu.Name = "EditCutCopyPasteInsertBlankFieldMenu";
            resources.ApplyResources(this.EditCutCopyPasteInsertBlankFieldMenu, "EditCutCopyPasteInsertBlankFieldMenu");
            this.EditCutCopyPasteInsertBlankFieldMenu.DropDownOpening += new System.EventHandler(this.EditCutCopyPasteInsertBlankFieldMenu_Popup);
            // 
            // EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu, "EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu");
            this.EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu.Name = "EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu";
            this.EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu.Click += new System.EventHandler(this.EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu_Click);
            // 
            // EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu, "EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu");
            this.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu.Name = "EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu";
            this.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu.Click += new System.EventHandler(this.EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu_Click);
            // 
            // EditCutCopyPasteMoveFieldMenu
            // 
            this.EditCutCopyPasteMoveFieldMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditCutCopyPasteMoveFieldUpMenu,
            this.EditCutCopyPasteMoveFieldDownMenu});
            this.EditCutCopyPasteMoveFieldMenu.Name = "EditCutCopyPasteMoveFieldMenu";
            resources.ApplyResources(this.EditCutCopyPasteMoveFieldMenu, "EditCutCopyPasteMoveFieldMenu");
            this.EditCutCopyPasteMoveFieldMenu.DropDownOpening += new System.EventHandler(this.EditCutCopyPasteMoveFieldMenu_DropDownOpening);
            // 
            // EditCutCopyPasteMoveFieldUpMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteMoveFieldUpMenu, "EditCutCopyPasteMoveFieldUpMenu");
            this.EditCutCopyPasteMoveFieldUpMenu.Name = "EditCutCopyPasteMoveFieldUpMenu";
            this.EditCutCopyPasteMoveFieldUpMenu.Click += new System.EventHandler(this.EditCutCopyPasteMoveFieldUpMenu_Click);
            // 
            // EditCutCopyPasteMoveFieldDownMenu
            // 
            resources.ApplyResources(this.EditCutCopyPasteMoveFieldDownMenu, "EditCutCopyPasteMoveFieldDownMenu");
            this.EditCutCopyPasteMoveFieldDownMenu.Name = "EditCutCopyPasteMoveFieldDownMenu";
            this.EditCutCopyPasteMoveFieldDownMenu.Click += new System.EventHandler(this.EditCutCopyPasteMoveFieldDownMenu_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // EditInsertFromCitedRecordMenu
            // 
            resources.ApplyResources(this.EditInsertFromCitedRecordMenu, "EditInsertFromCitedRecordMenu");
            this.EditInsertFromCitedRecordMenu.Name = "EditInsertFromCitedRecordMenu";
            this.EditInsertFromCitedRecordMenu.Click += new System.EventHandler(this.EditInsertFromCitedRecordMenu_Click);
            // 
            // EditTransliterateMenu
            // 
            this.EditTransliterateMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditTransliterateArabicMenu,
            this.EditTransliteratePersianMenu});
            this.EditTransliterateMenu.Name = "EditTransliterateMenu";
            resources.ApplyResources(this.EditTransliterateMenu, "EditTransliterateMenu");
            // 
            // EditTransliterateArabicMenu
            // 
            resources.ApplyResources(this.EditTransliterateArabicMenu, "EditTransliterateArabicMenu");
            this.EditTransliterateArabicMenu.Name = "EditTransliterateArabicMenu";
            this.EditTransliterateArabicMenu.Click += new System.EventHandler(this.EditTransliterateArabicMenu_Click);
            // 
            // EditTransliteratePersianMenu
            // 
            resources.ApplyResources(this.EditTransliteratePersianMenu, "EditTransliteratePersianMenu");
            this.EditTransliteratePersianMenu.Name = "EditTransliteratePersianMenu";
            this.EditTransliteratePersianMenu.Click += new System.EventHandler(this.EditTransliteratePersianMenu_Click);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // EditFindReplaceMenu
            // 
            resources.ApplyResources(this.EditFindReplaceMenu, "EditFindReplaceMenu");
            this.EditFindReplaceMenu.Name = "EditFindReplaceMenu";
            this.EditFindReplaceMenu.Click += new System.EventHandler(this.EditFindReplaceMenu_Click);
            // 
            // EditDeriveMenu
            // 
            this.EditDeriveMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditDeriveNewWorldCatRecordMenu,
            this.EditDeriveNewConstantDataMenu});
            this.EditDeriveMenu.Name = "EditDeriveMenu";
            resources.ApplyResources(this.EditDeriveMenu, "EditDeriveMenu");
            // 
            // EditDeriveNewWorldCatRecordMenu
            // 
            resources.ApplyResources(this.EditDeriveNewWorldCatRecordMenu, "EditDeriveNewWorldCatRecordMenu");
            this.EditDeriveNewWorldCatRecordMenu.Name = "EditDeriveNewWorldCatRecordMenu";
            this.EditDeriveNewWorldCatRecordMenu.Click += new System.EventHandler(this.EditDeriveNewWorldCatRecordMenu_Click);
            // 
            // EditDeriveNewConstantDataMenu
            // 
            resources.ApplyResources(this.EditDeriveNewConstantDataMenu, "EditDeriveNewConstantDataMenu");
            this.EditDeriveNewConstantDataMenu.Name = "EditDeriveNewConstantDataMenu";
            this.EditDeriveNewConstantDataMenu.Click += new System.EventHandler(this.EditDeriveNewConstantDataMenu_Click);
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // EditConstantDataMenu
            // 
            this.EditConstantDataMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditConstantDataOnlineMenu,
            this.EditConstantDataLocalMenu});
            this.EditConstantDataMenu.Name = "EditConstantDataMenu";
            resources.ApplyResources(this.EditConstantDataMenu, "EditConstantDataMenu");
            // 
            // EditConstantDataOnlineMenu
            // 
            this.EditConstantDataOnlineMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditConstantDataOnlineApplyDefaultMenu,
            this.EditConstantDataOnlineApplyByNameMenu,
            this.EditConstantDataOnlineApplyFromListMenu,
            this.EditConstantDataOnlineSetAsDefaultMenu});
            this.EditConstantDataOnlineMenu.Name = "EditConstantDataOnlineMenu";
            resources.ApplyResources(this.EditConstantDataOnlineMenu, "EditConstantDataOnlineMenu");
            // 
            // EditConstantDataOnlineApplyDefaultMenu
            // 
            resources.ApplyResources(this.EditConstantDataOnlineApplyDefaultMenu, "EditConstantDataOnlineApplyDefaultMenu");
            this.EditConstantDataOnlineApplyDefaultMenu.Name = "EditConstantDataOnlineApplyDefaultMenu";
            this.EditConstantDataOnlineApplyDefaultMenu.Click += new System.EventHandler(this.EditConstantDataOnlineApplyDefaultMenu_Click);
            // 
            // EditConstantDataOnlineApplyByNameMenu
            // 
            resources.ApplyResources(this.EditConstantDataOnlineApplyByNameMenu, "EditConstantDataOnlineApplyByNameMenu");
            this.EditConstantDataOnlineApplyByNameMenu.Name = "EditConstantDataOnlineApplyByNameMenu";
            this.EditConstantDataOnlineApplyByNameMenu.Click += new System.EventHandler(this.EditConstantDataOnlineApplyByNameMenu_Click);
            // 
            // EditConstantDataOnlineApplyFromListMenu
            // 
            resources.ApplyResources(this.EditConstantDataOnlineApplyFromListMenu, "EditConstantDataOnlineApplyFromListMenu");
            this.EditConstantDataOnlineApplyFromListMenu.Name = "EditConstantDataOnlineApplyFromListMenu";
            this.EditConstantDataOnlineApplyFromListMenu.Click += new System.EventHandler(this.EditConstantDataOnlineApplyFromListMenu_Click);
            // 
            // EditConstantDataOnlineSetAsDefaultMenu
            // 
            resources.ApplyResources(this.EditConstantDataOnlineSetAsDefaultMenu, "EditConstantDataOnlineSetAsDefaultMenu");
            this.EditConstantDataOnlineSetAsDefaultMenu.Name = "EditConstantDataOnlineSetAsDefaultMenu";
            this.EditConstantDataOnlineSetAsDefaultMenu.Click += new System.EventHandler(this.EditConstantDataOnlineSetAsDefaultMenu_Click);
            // 
            // EditConstantDataLocalMenu
            // 
            this.EditConstantDataLocalMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditConstantDataLocalApplyDefaultMenu,
            this.EditConstantDataLocalApplyByNameMenu,
            this.EditConstantDataLocalApplyFromListMenu,
            this.EditConstantDataLocalSetAsDefaultMenu});
            this.EditConstantDataLocalMenu.Name = "EditConstantDataLocalMenu";
            resources.ApplyResources(this.EditConstantDataLocalMenu, "EditConstantDataLocalMenu");
            // 
            // EditConstantDataLocalApplyDefaultMenu
            // 
            resources.ApplyResources(this.EditConstantDataLocalApplyDefaultMenu, "EditConstantDataLocalApplyDefaultMenu");
            this.EditConstantDataLocalApplyDefaultMenu.Name = "EditConstantDataLocalApplyDefaultMenu";
            this.EditConstantDataLocalApplyDefaultMenu.Click += new System.EventHandler(this.EditConstantDataLocalApplyDefaultMenu_Click);
            // 
            // EditConstantDataLocalApplyByNameMenu
            // 
            resources.ApplyResources(this.EditConstantDataLocalApplyByNameMenu, "EditConstantDataLocalApplyByNameMenu");
            this.EditConstantDataLocalApplyByNameMenu.Name = "EditConstantDataLocalApplyByNameMenu";
            this.EditConstantDataLocalApplyByNameMenu.Click += new System.EventHandler(this.EditConstantDataLocalApplyByNameMenu_Click);
            // 
            // EditConstantDataLocalApplyFromListMenu
            // 
            resources.ApplyResources(this.EditConstantDataLocalApplyFromListMenu, "EditConstantDataLocalApplyFromListMenu");
            this.EditConstantDataLocalApplyFromListMenu.Name = "EditConstantDataLocalApplyFromListMenu";
            this.EditConstantDataLocalApplyFromListMenu.Click += new System.EventHandler(this.EditConstantDataLocalApplyFromListMenu_Click);
            // 
            // EditConstantDataLocalSetAsDefaultMenu
            // 
            resources.ApplyResources(this.EditConstantDataLocalSetAsDefaultMenu, "EditConstantDataLocalSetAsDefaultMenu");
            this.EditConstantDataLocalSetAsDefaultMenu.Name = "EditConstantDataLocalSetAsDefaultMenu";
            this.EditConstantDataLocalSetAsDefaultMenu.Click += new System.EventHandler(this.EditConstantDataLocalSetAsDefaultMenu_Click);
            // 
            // EditGuidedEntryMenu
            // 
            this.EditGuidedEntryMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditGuidedEntryEditMenu,
            this.EditGuidedEntryInsert006Menu,
            this.EditGuidedEntryInsert541Menu,
            this.EditGuidedEntryInsert583Menu});
            this.EditGuidedEntryMenu.Name = "EditGuidedEntryMenu";
            resources.ApplyResources(this.EditGuidedEntryMenu, "EditGuidedEntryMenu");
            // 
            // EditGuidedEntryEditMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryEditMenu, "EditGuidedEntryEditMenu");
            this.EditGuidedEntryEditMenu.Name = "EditGuidedEntryEditMenu";
            this.EditGuidedEntryEditMenu.Click += new System.EventHandler(this.EditGuidedEntryEditMenu_Click);
            // 
            // EditGuidedEntryInsert006Menu
            // 
            this.EditGuidedEntryInsert006Menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditGuidedEntryInsert006BooksMenu,
            this.EditGuidedEntryInsert006ComputerFilesMenu,
            this.EditGuidedEntryInsert006ContinuingResourcesMenu,
            this.EditGuidedEntryInsert006MapsMenu,
            this.EditGuidedEntryInsert006MixedMaterialsMenu,
            this.EditGuidedEntryInsert006ScoresMenu,
            this.EditGuidedEntryInsert006SoundRecordingsMenu,
            this.EditGuidedEntryInsert006VisualMaterialsMenu});
            this.EditGuidedEntryInsert006Menu.Name = "EditGuidedEntryInsert006Menu";
            resources.ApplyResources(this.EditGuidedEntryInsert006Menu, "EditGuidedEntryInsert006Menu");
            // 
            // EditGuidedEntryInsert006BooksMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006BooksMenu, "EditGuidedEntryInsert006BooksMenu");
            this.EditGuidedEntryInsert006BooksMenu.Name = "EditGuidedEntryInsert006BooksMenu";
            this.EditGuidedEntryInsert006BooksMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006BooksMenu_Click);
            // 
            // EditGuidedEntryInsert006ComputerFilesMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006ComputerFilesMenu, "EditGuidedEntryInsert006ComputerFilesMenu");
            this.EditGuidedEntryInsert006ComputerFilesMenu.Name = "EditGuidedEntryInsert006ComputerFilesMenu";
            this.EditGuidedEntryInsert006ComputerFilesMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006ComputerFilesMenu_Click);
            // 
            // EditGuidedEntryInsert006ContinuingResourcesMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006ContinuingResourcesMenu, "EditGuidedEntryInsert006ContinuingResourcesMenu");
            this.EditGuidedEntryInsert006ContinuingResourcesMenu.Name = "EditGuidedEntryInsert006ContinuingResourcesMenu";
            this.EditGuidedEntryInsert006ContinuingResourcesMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006ContinuingResourcesMenu_Click);
            // 
            // EditGuidedEntryInsert006MapsMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006MapsMenu, "EditGuidedEntryInsert006MapsMenu");
            this.EditGuidedEntryInsert006MapsMenu.Name = "EditGuidedEntryInsert006MapsMenu";
            this.EditGuidedEntryInsert006MapsMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006MapsMenu_Click);
            // 
            // EditGuidedEntryInsert006MixedMaterialsMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006MixedMaterialsMenu, "EditGuidedEntryInsert006MixedMaterialsMenu");
            this.EditGuidedEntryInsert006MixedMaterialsMenu.Name = "EditGuidedEntryInsert006MixedMaterialsMenu";
            this.EditGuidedEntryInsert006MixedMaterialsMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006MixedMaterialsMenu_Click);
            // 
            // EditGuidedEntryInsert006ScoresMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006ScoresMenu, "EditGuidedEntryInsert006ScoresMenu");
            this.EditGuidedEntryInsert006ScoresMenu.Name = "EditGuidedEntryInsert006ScoresMenu";
            this.EditGuidedEntryInsert006ScoresMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006ScoresMenu_Click);
            // 
            // EditGuidedEntryInsert006SoundRecordingsMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006SoundRecordingsMenu, "EditGuidedEntryInsert006SoundRecordingsMenu");
            this.EditGuidedEntryInsert006SoundRecordingsMenu.Name = "EditGuidedEntryInsert006SoundRecordingsMenu";
            this.EditGuidedEntryInsert006SoundRecordingsMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006SoundRecordingsMenu_Click);
            // 
            // EditGuidedEntryInsert006VisualMaterialsMenu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert006VisualMaterialsMenu, "EditGuidedEntryInsert006VisualMaterialsMenu");
            this.EditGuidedEntryInsert006VisualMaterialsMenu.Name = "EditGuidedEntryInsert006VisualMaterialsMenu";
            this.EditGuidedEntryInsert006VisualMaterialsMenu.Click += new System.EventHandler(this.EditGuidedEntryInsert006VisualMaterialsMenu_Click);
            // 
            // EditGuidedEntryInsert541Menu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert541Menu, "EditGuidedEntryInsert541Menu");
            this.EditGuidedEntryInsert541Menu.Name = "EditGuidedEntryInsert541Menu";
            this.EditGuidedEntryInsert541Menu.Click += new System.EventHandler(this.EditGuidedEntryInsert541Menu_Click);
            // 
            // EditGuidedEntryInsert583Menu
            // 
            resources.ApplyResources(this.EditGuidedEntryInsert583Menu, "EditGuidedEntryInsert583Menu");
            this.EditGuidedEntryInsert583Menu.Name = "EditGuidedEntryInsert583Menu";
            this.EditGuidedEntryInsert583Menu.Click += new System.EventHandler(this.EditGuidedEntryInsert583Menu_Click);
            // 
            // EditEnterDiacriticsMenu
            // 
            resources.ApplyResources(this.EditEnterDiacriticsMenu, "EditEnterDiacriticsMenu");
            this.EditEnterDiacriticsMenu.Name = "EditEnterDiacriticsMenu";
            this.EditEnterDiacriticsMenu.Click += new System.EventHandler(this.EditEnterDiacriticsMenu_Click);
            // 
            // EditReformatMenu
            // 
            resources.ApplyResources(this.EditReformatMenu, "EditReformatMenu");
            this.EditReformatMenu.Name = "EditReformatMenu";
            this.EditReformatMenu.Click += new System.EventHandler(this.EditReformatMenu_Click);
            // 
            // toolStripSeparator57
            // 
            this.toolStripSeparator57.Name = "toolStripSeparator57";
            resources.ApplyResources(this.toolStripSeparator57, "toolStripSeparator57");
            // 
            // EditPreviousRecordAreaMenu
            // 
            resources.ApplyResources(this.EditPreviousRecordAreaMenu, "EditPreviousRecordAreaMenu");
            this.EditPreviousRecordAreaMenu.Name = "EditPreviousRecordAreaMenu";
            this.EditPreviousRecordAreaMenu.Click += new System.EventHandler(this.EditPreviousRecordArea_Click);
            // 
            // EditNextRecordAreaMenu
            // 
            resources.ApplyResources(this.EditNextRecordAreaMenu, "EditNextRecordAreaMenu");
            this.EditNextRecordAreaMenu.Name = "EditNextRecordAreaMenu";
            this.EditNextRecordAreaMenu.Click += new System.EventHandler(this.EditNextRecordAreaMenu_Click);
            // 
            // toolStripSeparator48
            // 
            this.toolStripSeparator48.Name = "toolStripSeparator48";
            resources.ApplyResources(this.toolStripSeparator48, "toolStripSeparator48");
            // 
            // EditClassifyMenu
            // 
            resources.ApplyResources(this.EditClassifyMenu, "EditClassifyMenu");
            this.EditClassifyMenu.Name = "EditClassifyMenu";
            this.EditClassifyMenu.Click += new System.EventHandler(this.EditClassifyMenu_Click);
            // 
            // ActionMenu
            // 
            this.ActionMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActionHoldingsMenu,
            this.ActionAddToAuthorityFileMenu,
            this.ActionReportErrorMenu,
            this.toolStripSeparator39,
            this.ActionSubmitForReviewMenu,
            this.ActionRecallSubmittedRecordMenu,
            this.toolStripSeparator38,
            this.ActionLockWorldCatRecordMenu,
            this.ActionReleaseRecordLockMenu,
            this.ActionReplaceRecordMenu,
            this.ActionReplaceAndUpdateHoldingsMenu,
            this.ActionLockLinkedAuthorityRecordMenu,
            this.toolStripSeparator37,
            this.ActionSaveRecordToOnlineFileMenu,
            this.ActionSaveRecordToLocalFileMenu,
            this.ActionDeleteRecordMenu,
            this.ActionCopyRecordMenu,
            this.ActionMoveRecordMenu,
            this.toolStripSeparator36,
            this.ActionExportMenu,
            this.ActionSetStatusMenu});
            this.ActionMenu.Name = "ActionMenu";
            resources.ApplyResources(this.ActionMenu, "ActionMenu");
            this.ActionMenu.DropDownOpening += new System.EventHandler(this.ActionMenu_Popup);
            // 
            // ActionHoldingsMenu
            // 
            this.ActionHoldingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActionHoldingsUpdateHoldingsMenu,
            this.ActionHoldingsProduceAndUpdateHoldingsMenu,
            this.ActionHoldingsAlternateProduceAndUpdateMenu,
            this.ActionHoldingsDeleteHoldingsMenu});
            this.ActionHoldingsMenu.Name = "ActionHoldingsMenu";
            resources.ApplyResources(this.ActionHoldingsMenu, "ActionHoldingsMenu");
            // 
            // ActionHoldingsUpdateHoldingsMenu
            // 
            resources.ApplyResources(this.ActionHoldingsUpdateHoldingsMenu, "ActionHoldingsUpdateHoldingsMenu");
            this.ActionHoldingsUpdateHoldingsMenu.Name = "ActionHoldingsUpdateHoldingsMenu";
            this.ActionHoldingsUpdateHoldingsMenu.Click += new System.EventHandler(this.ActionHoldingsUpdateHoldingsMenu_Click);
            // 
            // ActionHoldingsProduceAndUpdateHoldingsMenu
            // 
            resources.ApplyResources(this.ActionHoldingsProduceAndUpdateHoldingsMenu, "ActionHoldingsProduceAndUpdateHoldingsMenu");
            this.ActionHoldingsProduceAndUpdateHoldingsMenu.Name = "ActionHoldingsProduceAndUpdateHoldingsMenu";
            this.ActionHoldingsProduceAndUpdateHoldingsMenu.Click += new System.EventHandler(this.ActionHoldingsProduceAndUpdateHoldingsMenu_Click);
            // 
            // ActionHoldingsAlternateProduceAndUpdateMenu
            // 
            resources.ApplyResources(this.ActionHoldingsAlternateProduceAndUpdateMenu, "ActionHoldingsAlternateProduceAndUpdateMenu");
            this.ActionHoldingsAlternateProduceAndUpdateMenu.Name = "ActionHoldingsAlternateProduceAndUpdateMenu";
            this.ActionHoldingsAlternateProduceAndUpdateMenu.Click += new System.EventHandler(this.ActionHoldingsAlternateProduceAndUpdateMenu_Click);
            // 
            // ActionHoldingsDeleteHoldingsMenu
            // 
            resources.ApplyResources(this.ActionHoldingsDeleteHoldingsMenu, "ActionHoldingsDeleteHoldingsMenu");
            this.ActionHoldingsDeleteHoldingsMenu.Name = "ActionHoldingsDeleteHoldingsMenu";
            this.ActionHoldingsDeleteHoldingsMenu.Click += new System.EventHandler(this.ActionHoldingsDeleteHoldingsMenu_Click);
            // 
            // ActionAddToAuthorityFileMenu
            // 
            resources.ApplyResources(this.ActionAddToAuthorityFileMenu, "ActionAddToAuthorityFileMenu");
            this.ActionAddToAuthorityFileMenu.Name = "ActionAddToAuthorityFileMenu";
            this.ActionAddToAuthorityFileMenu.Click += new System.EventHandler(this.ActionAddToAuthorityFileMenu_Click);
            // 
            // ActionReportErrorMenu
            // 
            resources.ApplyResources(this.ActionReportErrorMenu, "ActionReportErrorMenu");
            this.ActionReportErrorMenu.Name = "ActionReportErrorMenu";
            this.ActionReportErrorMenu.Click += new System.EventHandler(this.ActionReportErrorMenu_Click);
            // 
            // toolStripSeparator39
            // 
            this.toolStripSeparator39.Name = "toolStripSeparator39";
            resources.ApplyResources(this.toolStripSeparator39, "toolStripSeparator39");
            // 
            // ActionSubmitForReviewMenu
            // 
            resources.ApplyResources(this.ActionSubmitForReviewMenu, "ActionSubmitForReviewMenu");
            this.ActionSubmitForReviewMenu.Name = "ActionSubmitForReviewMenu";
            this.ActionSubmitForReviewMenu.Click += new System.EventHandler(this.ActionSubmitForReviewMenu_Click);
            // 
            // ActionRecallSubmittedRecordMenu
            // 
            resources.ApplyResources(this.ActionRecallSubmittedRecordMenu, "ActionRecallSubmittedRecordMenu");
            this.ActionRecallSubmittedRecordMenu.Name = "ActionRecallSubmittedRecordMenu";
            this.ActionRecallSubmittedRecordMenu.Click += new System.EventHandler(this.ActionRecallSubmittedRecordMenu_Click);
            // 
            // toolStripSeparator38
            // 
            this.toolStripSeparator38.Name = "toolStripSeparator38";
            resources.ApplyResources(this.toolStripSeparator38, "toolStripSeparator38");
            // 
            // ActionLockWorldCatRecordMenu
            // 
            resources.ApplyResources(this.ActionLockWorldCatRecordMenu, "ActionLockWorldCatRecordMenu");
            this.ActionLockWorldCatRecordMenu.Name = "ActionLockWorldCatRecordMenu";
            this.ActionLockWorldCatRecordMenu.Click += new System.EventHandler(this.ActionLockWorldCatRecordMenu_Click);
            // 
            // ActionReleaseRecordLockMenu
            // 
            resources.ApplyResources(this.ActionReleaseRecordLockMenu, "ActionReleaseRecordLockMenu");
            this.ActionReleaseRecordLockMenu.Name = "ActionReleaseRecordLockMenu";
            this.ActionReleaseRecordLockMenu.Click += new System.EventHandler(this.ActionReleaseRecordLockMenu_Click);
            // 
            // ActionReplaceRecordMenu
            // 
            resources.ApplyResources(this.ActionReplaceRecordMenu, "ActionReplaceRecordMenu");
            this.ActionReplaceRecordMenu.Name = "ActionReplaceRecordMenu";
            this.ActionReplaceRecordMenu.Click += new System.EventHandler(this.ActionReplaceRecordMenu_Click);
            // 
            // ActionReplaceAndUpdateHoldingsMenu
            // 
            resources.ApplyResources(this.ActionReplaceAndUpdateHoldingsMenu, "ActionReplaceAndUpdateHoldingsMenu");
            this.ActionReplaceAndUpdateHoldingsMenu.Name = "ActionReplaceAndUpdateHoldingsMenu";
            this.ActionReplaceAndUpdateHoldingsMenu.Click += new System.EventHandler(this.ActionReplaceAndUpdateHoldingsMenu_Click);
            // 
            // ActionLockLinkedAuthorityRecordMenu
            // 
            resources.ApplyResources(this.ActionLockLinkedAuthorityRecordMenu, "ActionLockLinkedAuthorityRecordMenu");
            this.ActionLockLinkedAuthorityRecordMenu.Name = "ActionLockLinkedAuthorityRecordMenu";
            this.ActionLockLinkedAuthorityRecordMenu.Click += new System.EventHandler(this.ActionLockLinkedAuthorityRecordMenu_Click);
            // 
            // toolStripSeparator37
            // 
            this.toolStripSeparator37.Name = "toolStripSeparator37";
            resources.ApplyResources(this.toolStripSeparator37, "toolStripSeparator37");
            // 
            // ActionSaveRecordToOnlineFileMenu
            // 
            resources.ApplyResources(this.ActionSaveRecordToOnlineFileMenu, "ActionSaveRecordToOnlineFileMenu");
            this.ActionSaveRecordToOnlineFileMenu.Name = "ActionSaveRecordToOnlineFileMenu";
            this.ActionSaveRecordToOnlineFileMenu.Click += new System.EventHandler(this.ActionSaveRecordToOnlineFileMenu_Click);
            // 
            // ActionSaveRecordToLocalFileMenu
            // 
            resources.ApplyResources(this.ActionSaveRecordToLocalFileMenu, "ActionSaveRecordToLocalFileMenu");
            this.ActionSaveRecordToLocalFileMenu.Name = "ActionSaveRecordToLocalFileMenu";
            this.ActionSaveRecordToLocalFileMenu.Click += new System.EventHandler(this.ActionSaveRecordToLocalFileMenu_Click);
            // 
            // ActionDeleteRecordMenu
            // 
            resources.ApplyResources(this.ActionDeleteRecordMenu, "ActionDeleteRecordMenu");
            this.ActionDeleteRecordMenu.Name = "ActionDeleteRecordMenu";
            this.ActionDeleteRecordMenu.Click += new System.EventHandler(this.ActionDeleteRecordMenu_Click);
            // 
            // ActionCopyRecordMenu
            // 
            resources.ApplyResources(this.ActionCopyRecordMenu, "ActionCopyRecordMenu");
            this.ActionCopyRecordMenu.Name = "ActionCopyRecordMenu";
            this.ActionCopyRecordMenu.Click += new System.EventHandler(this.ActionCopyRecordMenu_Click);
            // 
            // ActionMoveRecordMenu
            // 
            resources.ApplyResources(this.ActionMoveRecordMenu, "ActionMoveRecordMenu");
            this.ActionMoveRecordMenu.Name = "ActionMoveRecordMenu";
            this.ActionMoveRecordMenu.Click += new System.EventHandler(this.ActionMoveRecordMenu_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            resources.ApplyResources(this.toolStripSeparator36, "toolStripSeparator36");
            // 
            // ActionExportMenu
            // 
            resources.ApplyResources(this.ActionExportMenu, "ActionExportMenu");
            this.ActionExportMenu.Name = "ActionExportMenu";
            this.ActionExportMenu.Click += new System.EventHandler(this.ActionExportMenu_Click);
            // 
            // ActionSetStatusMenu
            // 
            resources.ApplyResources(this.ActionSetStatusMenu, "ActionSetStatusMenu");
            this.ActionSetStatusMenu.Name = "ActionSetStatusMenu";
            this.ActionSetStatusMenu.Click += new System.EventHandler(this.ActionSetStatusMenu_Click);
            // 
            // BatchMenu
            // 
            this.BatchMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BatchEnterBibliographicSearchKeysMenu,
            this.BatchEnterAuthoritySearchKeysMenu,
            this.toolStripSeparator43,
            this.BatchHoldingsByVELTARIXNumberMenu,
            this.BatchProcessBatchMenu,
            this.toolStripSeparator42,
            this.BatchViewReportsMenu});
            this.BatchMenu.Name = "BatchMenu";
            resources.ApplyResources(this.BatchMenu, "BatchMenu");
            this.BatchMenu.DropDownOpening += new System.EventHandler(this.BatchMenu_Popup);
            // 
            // BatchEnterBibliographicSearchKeysMenu
            // 
            resources.ApplyResources(this.BatchEnterBibliographicSearchKeysMenu, "BatchEnterBibliographicSearchKeysMenu");
            this.BatchEnterBibliographicSearchKeysMenu.Name = "BatchEnterBibliographicSearchKeysMenu";
            this.BatchEnterBibliographicSearchKeysMenu.Click += new System.EventHandler(this.BatchEnterBibliographicSearchKeysMenu_Click);
            // 
            // BatchEnterAuthoritySearchKeysMenu
            // 
            resources.ApplyResources(this.BatchEnterAuthoritySearchKeysMenu, "BatchEnterAuthoritySearchKeysMenu");
            this.BatchEnterAuthoritySearchKeysMenu.Name = "BatchEnterAuthoritySearchKeysMenu";
            this.BatchEnterAuthoritySearchKeysMenu.Click += new System.EventHandler(this.BatchEnterAuthoritySearchKeysMenu_Click);
            // 
            // toolStripSeparator43
            // 
            this.toolStripSeparator43.Name = "toolStripSeparator43";
            resources.ApplyResources(this.toolStripSeparator43, "toolStripSeparator43");
            // 
            // BatchHoldingsByVELTARIXNumberMenu
            // 
            resources.ApplyResources(this.BatchHoldingsByVELTARIXNumberMenu, "BatchHoldingsByVELTARIXNumberMenu");
            this.BatchHoldingsByVELTARIXNumberMenu.Name = "BatchHoldingsByVELTARIXNumberMenu";
            this.BatchHoldingsByVELTARIXNumberMenu.Click += new System.EventHandler(this.BatchHoldingsByVELTARIXNumberMenu_Click);
            // 
            // BatchProcessBatchMenu
            // 
            resources.ApplyResources(this.BatchProcessBatchMenu, "BatchProcessBatchMenu");
            this.BatchProcessBatchMenu.Name = "BatchProcessBatchMenu";
            this.BatchProcessBatchMenu.Click += new System.EventHandler(this.BatchProcessBatchMenu_Click);
            // 
            // toolStripSeparator42
            // 
            this.toolStripSeparator42.Name = "toolStripSeparator42";
            resources.ApplyResources(this.toolStripSeparator42, "toolStripSeparator42");
            // 
            // BatchViewReportsMenu
            // 
            this.BatchViewReportsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.BatchViewReportsBibliographicSearchReportMenu,
            this.BatchViewReportsBibliographicRecordActionReportMenu,
            this.BatchViewReportsBibliographicExportReportMenu,
            this.toolStripSeparator40,
            this.BatchViewReportsLabelPrintReportMenu,
            this.toolStripSeparator41,
            this.BatchViewReportsAuthoritySearchReportMenu,
            this.BatchViewReportsAuthorityRecordActionReportMenu,
            this.BatchViewReportsAuthorityExportReportMenu,
            this.toolStripSeparator46,
            this.BatchViewReportsHoldingsByVELTARIXNumberReportMenu});
            this.BatchViewReportsMenu.Name = "BatchViewReportsMenu";
            resources.ApplyResources(this.BatchViewReportsMenu, "BatchViewReportsMenu");
            // 
            // BatchViewReportsBibliographicSearchReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsBibliographicSearchReportMenu, "BatchViewReportsBibliographicSearchReportMenu");
            this.BatchViewReportsBibliographicSearchReportMenu.Name = "BatchViewReportsBibliographicSearchReportMenu";
            this.BatchViewReportsBibliographicSearchReportMenu.Click += new System.EventHandler(this.BatchViewReportsBibliographicSearchReportMenu_Click);
            // 
            // BatchViewReportsBibliographicRecordActionReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsBibliographicRecordActionReportMenu, "BatchViewReportsBibliographicRecordActionReportMenu");
            this.BatchViewReportsBibliographicRecordActionReportMenu.Name = "BatchViewReportsBibliographicRecordActionReportMenu";
            this.BatchViewReportsBibliographicRecordActionReportMenu.Click += new System.EventHandler(this.BatchViewReportsBibliographicRecordActionReportMenu_Click);
            // 
            // BatchViewReportsBibliographicExportReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsBibliographicExportReportMenu, "BatchViewReportsBibliographicExportReportMenu");
            this.BatchViewReportsBibliographicExportReportMenu.Name = "BatchViewReportsBibliographicExportReportMenu";
            this.BatchViewReportsBibliographicExportReportMenu.Click += new System.EventHandler(this.BatchViewReportsBibliographicExportReportMenu_Click);
            // 
            // toolStripSeparator40
            // 
            this.toolStripSeparator40.Name = "toolStripSeparator40";
            resources.ApplyResources(this.toolStripSeparator40, "toolStripSeparator40");
            // 
            // BatchViewReportsLabelPrintReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsLabelPrintReportMenu, "BatchViewReportsLabelPrintReportMenu");
            this.BatchViewReportsLabelPrintReportMenu.Name = "BatchViewReportsLabelPrintReportMenu";
            this.BatchViewReportsLabelPrintReportMenu.Click += new System.EventHandler(this.BatchViewReportsLabelPrintReportMenu_Click);
            // 
            // toolStripSeparator41
            // 
            this.toolStripSeparator41.Name = "toolStripSeparator41";
            resources.ApplyResources(this.toolStripSeparator41, "toolStripSeparator41");
            // 
            // BatchViewReportsAuthoritySearchReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsAuthoritySearchReportMenu, "BatchViewReportsAuthoritySearchReportMenu");
            this.BatchViewReportsAuthoritySearchReportMenu.Name = "BatchViewReportsAuthoritySearchReportMenu";
            this.BatchViewReportsAuthoritySearchReportMenu.Click += new System.EventHandler(this.BatchViewReportsAuthoritySearchReportMenu_Click);
            // 
            // BatchViewReportsAuthorityRecordActionReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsAuthorityRecordActionReportMenu, "BatchViewReportsAuthorityRecordActionReportMenu");
            this.BatchViewReportsAuthorityRecordActionReportMenu.Name = "BatchViewReportsAuthorityRecordActionReportMenu";
            this.BatchViewReportsAuthorityRecordActionReportMenu.Click += new System.EventHandler(this.BatchViewReportsAuthorityRecordActionReportMenu_Click);
            // 
            // BatchViewReportsAuthorityExportReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsAuthorityExportReportMenu, "BatchViewReportsAuthorityExportReportMenu");
            this.BatchViewReportsAuthorityExportReportMenu.Name = "BatchViewReportsAuthorityExportReportMenu";
            this.BatchViewReportsAuthorityExportReportMenu.Click += new System.EventHandler(this.BatchViewReportsAuthorityExportReportMenu_Click);
            // 
            // toolStripSeparator46
            // 
            this.toolStripSeparator46.Name = "toolStripSeparator46";
            resources.ApplyResources(this.toolStripSeparator46, "toolStripSeparator46");
            // 
            // BatchViewReportsHoldingsByVELTARIXNumberReportMenu
            // 
            resources.ApplyResources(this.BatchViewReportsHoldingsByVELTARIXNumberReportMenu, "BatchViewReportsHoldingsByVELTARIXNumberReportMenu");
            this.BatchViewReportsHoldingsByVELTARIXNumberReportMenu.Name = "BatchViewReportsHoldingsByVELTARIXNumberReportMenu";
            this.BatchViewReportsHoldingsByVELTARIXNumberReportMenu.Click += new System.EventHandler(this.BatchViewReportsHoldingsByVELTARIXNumberReportMenu_Click);
            // 
            // ViewMenu
            // 
            resources.ApplyResources(this.ViewMenu, "ViewMenu");
            this.ViewMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewLabelMenu,
            this.toolStripSeparator18,
            this.ViewHoldingsMenu,
            this.ViewUserInformationMenu,
            this.ViewWelcomeMessageMenu,
            this.ViewVELTARIXUsageStatisticsMenu,
            this.toolStripSeparator19,
            this.ViewAssignedKeysMenu,
            this.toolStripSeparator20,
            this.ViewVELTARIXFixedFieldMenu,
            this.ViewStatusBarMenu,
            this.ViewToolbarsMenu,
            this.toolStripSeparator21,
            this.ViewPinnedMenu,
            this.ViewAlignRightMenu,
            this.toolStripSeparator22,
            this.ViewNavigateRecordsAndListsMenu,
            this.ViewListTypeMenu,
            this.ViewSortByMenu});
            this.ViewMenu.Name = "ViewMenu";
            this.ViewMenu.DropDownOpening += new System.EventHandler(this.ViewMenu_Popup);
            // 
            // ViewLabelMenu
            // 
            resources.ApplyResources(this.ViewLabelMenu, "ViewLabelMenu");
            this.ViewLabelMenu.Name = "ViewLabelMenu";
            this.ViewLabelMenu.Click += new System.EventHandler(this.ViewLabelMenu_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // ViewHoldingsMenu
            // 
            this.ViewHoldingsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewHoldingsDefaultMenu,
            this.ViewHoldingsAllMenu,
            this.ViewHoldingsStateMenu,
            this.ViewHoldingsRegionalMenu});
            this.ViewHoldingsMenu.Name = "ViewHoldingsMenu";
            resources.ApplyResources(this.ViewHoldingsMenu, "ViewHoldingsMenu");
            // 
            // ViewHoldingsDefaultMenu
            // 
            resources.ApplyResources(this.ViewHoldingsDefaultMenu, "ViewHoldingsDefaultMenu");
            this.ViewHoldingsDefaultMenu.Name = "ViewHoldingsDefaultMenu";
            this.ViewHoldingsDefaultMenu.Click += new System.EventHandler(this.ViewHoldingsDefaultMenu_Click);
            // 
            // ViewHoldingsAllMenu
            // 
            resources.ApplyResources(this.ViewHoldingsAllMenu, "ViewHoldingsAllMenu");
            this.ViewHoldingsAllMenu.Name = "ViewHoldingsAllMenu";
            this.ViewHoldingsAllMenu.Click += new System.EventHandler(this.ViewHoldingsAllMenu_Click);
            // 
            // ViewHoldingsStateMenu
            // 
            resources.ApplyResources(this.ViewHoldingsStateMenu, "ViewHoldingsStateMenu");
            this.ViewHoldingsStateMenu.Name = "ViewHoldingsStateMenu";
            this.ViewHoldingsStateMenu.Click += new System.EventHandler(this.ViewHoldingsStateMenu_Click);
            // 
            // ViewHoldingsRegionalMenu
            // 
            resources.ApplyResources(this.ViewHoldingsRegionalMenu, "ViewHoldingsRegionalMenu");
            this.ViewHoldingsRegionalMenu.Name = "ViewHoldingsRegionalMenu";
            this.ViewHoldingsRegionalMenu.Click += new System.EventHandler(this.ViewHoldingsRegionalMenu_Click);
            // 
            // ViewUserInformationMenu
            // 
            resources.ApplyResources(this.ViewUserInformationMenu, "ViewUserInformationMenu");
            this.ViewUserInformationMenu.Name = "ViewUserInformationMenu";
            this.ViewUserInformationMenu.Click += new System.EventHandler(this.ViewUserInformationMenu_Click);
            // 
            // ViewWelcomeMessageMenu
            // 
            resources.ApplyResources(this.ViewWelcomeMessageMenu, "ViewWelcomeMessageMenu");
            this.ViewWelcomeMessageMenu.Name = "ViewWelcomeMessageMenu";
            this.ViewWelcomeMessageMenu.Click += new System.EventHandler(this.ViewWelcomeMessageMenu_Click);
            // 
            // ViewVELTARIXUsageStatisticsMenu
            // 
            this.ViewVELTARIXUsageStatisticsMenu.Name = "ViewVELTARIXUsageStatisticsMenu";
            resources.ApplyResources(this.ViewVELTARIXUsageStatisticsMenu, "ViewVELTARIXUsageStatisticsMenu");
            this.ViewVELTARIXUsageStatisticsMenu.Click += new System.EventHandler(this.ViewVELTARIXUsageStatisticsMenu_Click);
            // 
            // toolStripSeparator19
            // 
            this.toolStripSeparator19.Name = "toolStripSeparator19";
            resources.ApplyResources(this.toolStripSeparator19, "toolStripSeparator19");
            // 
            // ViewAssignedKeysMenu
            // 
            resources.ApplyResources(this.ViewAssignedKeysMenu, "ViewAssignedKeysMenu");
            this.ViewAssignedKeysMenu.Name = "ViewAssignedKeysMenu";
            this.ViewAssignedKeysMenu.Click += new System.EventHandler(this.ViewAssignedKeysMenu_Click);
            // 
            // toolStripSeparator20
            // 
            this.toolStripSeparator20.Name = "toolStripSeparator20";
            resources.ApplyResources(this.toolStripSeparator20, "toolStripSeparator20");
            // 
            // ViewVELTARIXFixedFieldMenu
            // 
            this.ViewVELTARIXFixedFieldMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewVELTARIXFixedFieldTopMenu,
            this.ViewVELTARIXFixedFieldBottomMenu,
            this.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu});
            this.ViewVELTARIXFixedFieldMenu.Name = "ViewVELTARIXFixedFieldMenu";
            resources.ApplyResources(this.ViewVELTARIXFixedFieldMenu, "ViewVELTARIXFixedFieldMenu");
            this.ViewVELTARIXFixedFieldMenu.DropDownOpening += new System.EventHandler(this.ViewVELTARIXFixedFieldMenu_Select);
            // 
            // ViewVELTARIXFixedFieldTopMenu
            // 
            this.ViewVELTARIXFixedFieldTopMenu.Checked = true;
            this.ViewVELTARIXFixedFieldTopMenu.CheckOnClick = true;
            this.ViewVELTARIXFixedFieldTopMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ViewVELTARIXFixedFieldTopMenu, "ViewVELTARIXFixedFieldTopMenu");
            this.ViewVELTARIXFixedFieldTopMenu.Name = "ViewVELTARIXFixedFieldTopMenu";
            this.ViewVELTARIXFixedFieldTopMenu.Click += new System.EventHandler(this.ViewVELTARIXFixedFieldTopMenu_Click);
            // 
            // ViewVELTARIXFixedFieldBottomMenu
            // 
            this.ViewVELTARIXFixedFieldBottomMenu.CheckOnClick = true;
            resources.ApplyResources(this.ViewVELTARIXFixedFieldBottomMenu, "ViewVELTARIXFixedFieldBottomMenu");
            this.ViewVELTARIXFixedFieldBottomMenu.Name = "ViewVELTARIXFixedFieldBottomMenu";
            this.ViewVELTARIXFixedFieldBottomMenu.Click += new System.EventHandler(this.ViewVELTARIXFixedFieldBottomMenu_Click);
            // 
            // ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu
            // 
            this.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu.CheckOnClick = true;
            resources.ApplyResources(this.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu, "ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu");
            this.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu.Name = "ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu";
            this.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu.Click += new System.EventHandler(this.ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu_Click);
            // 
            // ViewStatusBarMenu
            // 
            this.ViewStatusBarMenu.Checked = true;
            this.ViewStatusBarMenu.CheckOnClick = true;
            this.ViewStatusBarMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewStatusBarMenu.Name = "ViewStatusBarMenu";
            resources.ApplyResources(this.ViewStatusBarMenu, "ViewStatusBarMenu");
            this.ViewStatusBarMenu.Click += new System.EventHandler(this.ViewStatusBarMenu_Click);
            // 
            // ViewToolbarsMenu
            // 
            resources.ApplyResources(this.ViewToolbarsMenu, "ViewToolbarsMenu");
            this.ViewToolbarsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewToolbarsClientMenu,
            this.ViewToolbarsWorldCatQuickSearchMenu,
            this.ViewToolbarsQuickToolsMenu,
            this.ViewToolbarsCJKEntryMenu});
            this.ViewToolbarsMenu.Name = "ViewToolbarsMenu";
            // 
            // ViewToolbarsClientMenu
            // 
            this.ViewToolbarsClientMenu.Checked = true;
            this.ViewToolbarsClientMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewToolbarsClientMenu.Name = "ViewToolbarsClientMenu";
            resources.ApplyResources(this.ViewToolbarsClientMenu, "ViewToolbarsClientMenu");
            this.ViewToolbarsClientMenu.Click += new System.EventHandler(this.ViewToolbarsClientMenu_Click);
            // 
            // ViewToolbarsWorldCatQuickSearchMenu
            // 
            this.ViewToolbarsWorldCatQuickSearchMenu.Checked = true;
            this.ViewToolbarsWorldCatQuickSearchMenu.CheckOnClick = true;
            this.ViewToolbarsWorldCatQuickSearchMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewToolbarsWorldCatQuickSearchMenu.Name = "ViewToolbarsWorldCatQuickSearchMenu";
            resources.ApplyResources(this.ViewToolbarsWorldCatQuickSearchMenu, "ViewToolbarsWorldCatQuickSearchMenu");
            this.ViewToolbarsWorldCatQuickSearchMenu.Click += new System.EventHandler(this.ViewToolbarsWorldCatQuickSearchMenu_Click);
            // 
            // ViewToolbarsQuickToolsMenu
            // 
            this.ViewToolbarsQuickToolsMenu.Checked = true;
            this.ViewToolbarsQuickToolsMenu.CheckOnClick = true;
            this.ViewToolbarsQuickToolsMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ViewToolbarsQuickToolsMenu.Name = "ViewToolbarsQuickToolsMenu";
            resources.ApplyResources(this.ViewToolbarsQuickToolsMenu, "ViewToolbarsQuickToolsMenu");
            this.ViewToolbarsQuickToolsMenu.Click += new System.EventHandler(this.ViewToolbarsQuickToolsMenu_Click);
            // 
            // ViewToolbarsCJKEntryMenu
            // 
            this.ViewToolbarsCJKEntryMenu.CheckOnClick = true;
            this.ViewToolbarsCJKEntryMenu.Name = "ViewToolbarsCJKEntryMenu";
            resources.ApplyResources(this.ViewToolbarsCJKEntryMenu, "ViewToolbarsCJKEntryMenu");
            this.ViewToolbarsCJKEntryMenu.Click += new System.EventHandler(this.ViewToolbarsCJKEntryMenu_Click);
            // 
            // toolStripSeparator21
            // 
            this.toolStripSeparator21.Name = "toolStripSeparator21";
            resources.ApplyResources(this.toolStripSeparator21, "toolStripSeparator21");
            // 
            // ViewPinnedMenu
            // 
            this.ViewPinnedMenu.CheckOnClick = true;
            resources.ApplyResources(this.ViewPinnedMenu, "ViewPinnedMenu");
            this.ViewPinnedMenu.Name = "ViewPinnedMenu";
            this.ViewPinnedMenu.Click += new System.EventHandler(this.ViewPinnedMenu_Click);
            // 
            // ViewAlignRightMenu
            // 
            this.ViewAlignRightMenu.Checked = true;
            this.ViewAlignRightMenu.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.ViewAlignRightMenu, "ViewAlignRightMenu");
            this.ViewAlignRightMenu.Name = "ViewAlignRightMenu";
            this.ViewAlignRightMenu.Click += new System.EventHandler(this.ViewAlignRightMenu_Click);
            // 
            // toolStripSeparator22
            // 
            this.toolStripSeparator22.Name = "toolStripSeparator22";
            resources.ApplyResources(this.toolStripSeparator22, "toolStripSeparator22");
            // 
            // ViewNavigateRecordsAndListsMenu
            // 
            this.ViewNavigateRecordsAndListsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewNavigateRecordsAndListsBackMenu,
            this.ViewNavigateRecordsAndListsForwardMenu,
            this.ViewNavigateRecordsAndListsPrevious100RecordsMenu,
            this.ViewNavigateRecordsAndListsNext100RecordsMenu,
            this.ViewNavigateRecordsAndListsPreviousGroupMenu,
            this.ViewNavigateRecordsAndListsNextGroupMenu});
            this.ViewNavigateRecordsAndListsMenu.Name = "ViewNavigateRecordsAndListsMenu";
            resources.ApplyResources(this.ViewNavigateRecordsAndListsMenu, "ViewNavigateRecordsAndListsMenu");
            // 
            // ViewNavigateRecordsAndListsBackMenu
            // 
            resources.ApplyResources(this.ViewNavigateRecordsAndListsBackMenu, "ViewNavigateRecordsAndListsBackMenu");
            this.ViewNavigateRecordsAndListsBackMenu.Name = "ViewNavigateRecordsAndListsBackMenu";
            this.ViewNavigateRecordsAndListsBackMenu.Click += new System.EventHandler(this.ViewNavigateRecordsAndListsBackMenu_Click);
            // 
            // ViewNavigateRecordsAndListsForwardMenu
            // 
            resources.ApplyResources(this.ViewNavigateRecordsAndListsForwardMenu, "ViewNavigateRecordsAndListsForwardMenu");
            this.ViewNavigateRecordsAndListsForwardMenu.Name = "ViewNavigateRecordsAndListsForwardMenu";
            this.ViewNavigateRecordsAndListsForwardMenu.Click += new System.EventHandler(this.ViewNavigateRecordsAndListsForwardMenu_Click);
            // 
            // ViewNavigateRecordsAndListsPrevious100RecordsMenu
            // 
            resources.ApplyResources(this.ViewNavigateRecordsAndListsPrevious100RecordsMenu, "ViewNavigateRecordsAndListsPrevious100RecordsMenu");
            this.ViewNavigateRecordsAndListsPrevious100RecordsMenu.Name = "ViewNavigateRecordsAndListsPrevious100RecordsMenu";
            this.ViewNavigateRecordsAndListsPrevious100RecordsMenu.Click += new System.EventHandler(this.ViewNavigateRecordsAndListsPrevious100RecordsMenu_Click);
            // 
            // ViewNavigateRecordsAndListsNext100RecordsMenu
            // 
            resources.ApplyResources(this.ViewNavigateRecordsAndListsNext100RecordsMenu, "ViewNavigateRecordsAndListsNext100RecordsMenu");
            this.ViewNavigateRecordsAndListsNext100RecordsMenu.Name = "ViewNavigateRecordsAndListsNext100RecordsMenu";
            this.ViewNavigateRecordsAndListsNext100RecordsMenu.Click += new System.EventHandler(this.ViewNavigateRecordsAndListsNext100RecordsMenu_Click);
            // 
            // ViewNavigateRecordsAndListsPreviousGroupMenu
            // 
            resources.ApplyResources(this.ViewNavigateRecordsAndListsPreviousGroupMenu, "ViewNavigateRecordsAndListsPreviousGroupMenu");
            this.ViewNavigateRecordsAndListsPreviousGroupMenu.Name = "ViewNavigateRecordsAndListsPreviousGroupMenu";
            this.ViewNavigateRecordsAndListsPreviousGroupMenu.Click += new System.EventHandler(this.ViewNavigateRecordsAndListsPreviousGroupMenu_Click);
            // 
            // ViewNavigateRecordsAndListsNextGroupMenu
            // 
            resources.ApplyResources(this.ViewNavigateRecordsAndListsNextGroupMenu, "ViewNavigateRecordsAndListsNextGroupMenu");
            this.ViewNavigateRecordsAndListsNextGroupMenu.Name = "ViewNavigateRecordsAndListsNextGroupMenu";
            this.ViewNavigateRecordsAndListsNextGroupMenu.Click += new System.EventHandler(this.ViewNavigateRecordsAndListsNextGroupMenu_Click);
            // 
            // ViewListTypeMenu
            // 
            this.ViewListTypeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewListTypeBriefMenu,
            this.ViewListTypeTruncatedMenu});
            this.ViewListTypeMenu.Name = "ViewListTypeMenu";
            resources.ApplyResources(this.ViewListTypeMenu, "ViewListTypeMenu");
            // 
            // ViewListTypeBriefMenu
            // 
            resources.ApplyResources(this.ViewListTypeBriefMenu, "ViewListTypeBriefMenu");
            this.ViewListTypeBriefMenu.Name = "ViewListTypeBriefMenu";
            this.ViewListTypeBriefMenu.Click += new System.EventHandler(this.ViewListTypeBriefMenu_Click);
            // 
            // ViewListTypeTruncatedMenu
            // 
            resources.ApplyResources(this.ViewListTypeTruncatedMenu, "ViewListTypeTruncatedMenu");
            this.ViewListTypeTruncatedMenu.Name = "ViewListTypeTruncatedMenu";
            this.ViewListTypeTruncatedMenu.Click += new System.EventHandler(this.ViewListTypeTruncatedMenu_Click);
            // 
            // ViewSortByMenu
            // 
            this.ViewSortByMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewSortByAuthorMenu,
            this.ViewSortByConstantDataNameMenu,
            this.ViewSortByDateMenu,
            this.ViewSortByMainEntryMenu,
            this.ViewSortByTitleMenu});
            this.ViewSortByMenu.Name = "ViewSortByMenu";
            resources.ApplyResources(this.ViewSortByMenu, "ViewSortByMenu");
            // 
            // ViewSortByAuthorMenu
            // 
            resources.ApplyResources(this.ViewSortByAuthorMenu, "ViewSortByAuthorMenu");
            this.ViewSortByAuthorMenu.Name = "ViewSortByAuthorMenu";
            this.ViewSortByAuthorMenu.Click += new System.EventHandler(this.ViewSortByAuthorMenu_Click);
            // 
            // ViewSortByConstantDataNameMenu
            // 
            resources.ApplyResources(this.ViewSortByConstantDataNameMenu, "ViewSortByConstantDataNameMenu");
            this.ViewSortByConstantDataNameMenu.Name = "ViewSortByConstantDataNameMenu";
            this.ViewSortByConstantDataNameMenu.Click += new System.EventHandler(this.ViewSortByConstantDataNameMenu_Click);
            // 
            // ViewSortByDateMenu
            // 
            resources.ApplyResources(this.ViewSortByDateMenu, "ViewSortByDateMenu");
            this.ViewSortByDateMenu.Name = "ViewSortByDateMenu";
            this.ViewSortByDateMenu.Click += new System.EventHandler(this.ViewSortByDateMenu_Click);
            // 
            // ViewSortByMainEntryMenu
            // 
            resources.ApplyResources(this.ViewSortByMainEntryMenu, "ViewSortByMainEntryMenu");
            this.ViewSortByMainEntryMenu.Name = "ViewSortByMainEntryMenu";
            this.ViewSortByMainEntryMenu.Click += new System.EventHandler(this.ViewSortByMainEntryMenu_Click);
            // 
            // ViewSortByTitleMenu
            // 
            resources.ApplyResources(this.ViewSortByTitleMenu, "ViewSortByTitleMenu");
            this.ViewSortByTitleMenu.Name = "ViewSortByTitleMenu";
            this.ViewSortByTitleMenu.Click += new System.EventHandler(this.ViewSortByTitleMenu_Click);
            // 
            // ToolsMenu
            // 
            resources.ApplyResources(this.ToolsMenu, "ToolsMenu");
            this.ToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolsTextStringsMenu,
            this.ToolsKeymapsMenu,
            this.ToolsMacrosMenu,
            this.toolStripSeparator24,
            this.ToolsOptionsMenu,
            this.ToolsProfilesMenu,
            this.ToolsToolbarEditorMenu,
            this.toolStripSeparator25,
            this.ToolsZ3950Menu,
            this.toolStripSeparator23,
            this.ToolsCJKEDictionaryMenu,
            this.ToolsFindInALibraryMenu,
            this.ToolsLaunchLocalHoldingsMaintenanceMenu,
            this.ToolsLaunchWebDeweyMenu,
            this.toolStripSeparator58,
            this.ToolsUserToolsMenu,
            this.ToolsCheckSpellingMenu,
            this.toolStripSeparator47,
            this.ToolsRDAToolkitMenu});
            this.ToolsMenu.Name = "ToolsMenu";
            this.ToolsMenu.Overflow = System.Windows.Forms.ToolStripItemOverflow.AsNeeded;
            this.ToolsMenu.DropDownOpening += new System.EventHandler(this.ToolsMenu_Popup);
            // 
            // ToolsTextStringsMenu
            // 
            resources.ApplyResources(this.ToolsTextStringsMenu, "ToolsTextStringsMenu");
            this.ToolsTextStringsMenu.Name = "ToolsTextStringsMenu";
            this.ToolsTextStringsMenu.Click += new System.EventHandler(this.ToolsTextStringsMenu_Click);
            // 
            // ToolsKeymapsMenu
            // 
            resources.ApplyResources(this.ToolsKeymapsMenu, "ToolsKeymapsMenu");
            this.ToolsKeymapsMenu.Name = "ToolsKeymapsMenu";
            this.ToolsKeymapsMenu.Click += new System.EventHandler(this.ToolsKeymapsMenu_Click);
            // 
            // ToolsMacrosMenu
            // 
            this.ToolsMacrosMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolsMacrosManageMenu,
            this.ToolsMacrosStopMenu,
            this.toolStripSeparator26,
            this.ToolsMacrosPauseRecordingMenu,
            this.ToolsMacrosResumeRecordingMenu,
            this.ToolsMacrosStopRecordingMenu,
            this.toolStripSeparator8,
            this.ToolsMacrosConverttoVersion3MacroFormatMenu});
            this.ToolsMacrosMenu.Name = "ToolsMacrosMenu";
            resources.ApplyResources(this.ToolsMacrosMenu, "ToolsMacrosMenu");
            // 
            // ToolsMacrosManageMenu
            // 
            resources.ApplyResources(this.ToolsMacrosManageMenu, "ToolsMacrosManageMenu");
            this.ToolsMacrosManageMenu.Name = "ToolsMacrosManageMenu";
            this.ToolsMacrosManageMenu.Click += new System.EventHandler(this.ToolsMacrosManageMenu_Click);
            // 
            // ToolsMacrosStopMenu
            // 
            resources.ApplyResources(this.ToolsMacrosStopMenu, "ToolsMacrosStopMenu");
            this.ToolsMacrosStopMenu.Name = "ToolsMacrosStopMenu";
            this.ToolsMacrosStopMenu.Click += new System.EventHandler(this.ToolsMacrosStopMenu_Click);
            // 
            // toolStripSeparator26
            // 
            this.toolStripSeparator26.Name = "toolStripSeparator26";
            resources.ApplyResources(this.toolStripSeparator26, "toolStripSeparator26");
            // 
            // ToolsMacrosPauseRecordingMenu
            // 
            resources.ApplyResources(this.ToolsMacrosPauseRecordingMenu, "ToolsMacrosPauseRecordingMenu");
            this.ToolsMacrosPauseRecordingMenu.Name = "ToolsMacrosPauseRecordingMenu";
            this.ToolsMacrosPauseRecordingMenu.Click += new System.EventHandler(this.ToolsMacrosPauseRecordingMenu_Click);
            // 
            // ToolsMacrosResumeRecordingMenu
            // 
            resources.ApplyResources(this.ToolsMacrosResumeRecordingMenu, "ToolsMacrosResumeRecordingMenu");
            this.ToolsMacrosResumeRecordingMenu.Name = "ToolsMacrosResumeRecordingMenu";
            this.ToolsMacrosResumeRecordingMenu.Click += new System.EventHandler(this.ToolsMacrosResumeRecordingMenu_Click);
            // 
            // ToolsMacrosStopRecordingMenu
            // 
            resources.ApplyResources(this.ToolsMacrosStopRecordingMenu, "ToolsMacrosStopRecordingMenu");
            this.ToolsMacrosStopRecordingMenu.Name = "ToolsMacrosStopRecordingMenu";
            this.ToolsMacrosStopRecordingMenu.Click += new System.EventHandler(this.ToolsMacrosStopRecordingMenu_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // ToolsMacrosConverttoVersion3MacroFormatMenu
            // 
            this.ToolsMacrosConverttoVersion3MacroFormatMenu.Name = "ToolsMacrosConverttoVersion3MacroFormatMenu";
            resources.ApplyResources(this.ToolsMacrosConverttoVersion3MacroFormatMenu, "ToolsMacrosConverttoVersion3MacroFormatMenu");
            this.ToolsMacrosConverttoVersion3MacroFormatMenu.Click += new System.EventHandler(this.ToolsMacrosConverttoVersion3MacroFormatMenu_Click);
            // 
            // toolStripSeparator24
            // 
            this.toolStripSeparator24.Name = "toolStripSeparator24";
            resources.ApplyResources(this.toolStripSeparator24, "toolStripSeparator24");
            // 
            // ToolsOptionsMenu
            // 
            resources.ApplyResources(this.ToolsOptionsMenu, "ToolsOptionsMenu");
            this.ToolsOptionsMenu.Name = "ToolsOptionsMenu";
            this.ToolsOptionsMenu.Click += new System.EventHandler(this.ToolsOptionsMenu_Click);
            // 
            // ToolsProfilesMenu
            // 
            resources.ApplyResources(this.ToolsProfilesMenu, "ToolsProfilesMenu");
            this.ToolsProfilesMenu.Name = "ToolsProfilesMenu";
            this.ToolsProfilesMenu.Click += new System.EventHandler(this.ToolsProfilesMenu_Click);
            // 
            // ToolsToolbarEditorMenu
            // 
            this.ToolsToolbarEditorMenu.Name = "ToolsToolbarEditorMenu";
            resources.ApplyResources(this.ToolsToolbarEditorMenu, "ToolsToolbarEditorMenu");
            this.ToolsToolbarEditorMenu.Click += new System.EventHandler(this.ToolsToolbarEditorMenu_Click);
            // 
            // toolStripSeparator25
            // 
            this.toolStripSeparator25.Name = "toolStripSeparator25";
            resources.ApplyResources(this.toolStripSeparator25, "toolStripSeparator25");
            // 
            // ToolsZ3950Menu
            // 
            this.ToolsZ3950Menu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolsZ3950ConnectMenu,
            this.ToolsZ3950SearchMenu,
            this.ToolsZ3950DisconnectMenu});
            this.ToolsZ3950Menu.Name = "ToolsZ3950Menu";
            resources.ApplyResources(this.ToolsZ3950Menu, "ToolsZ3950Menu");
            // 
            // ToolsZ3950ConnectMenu
            // 
            resources.ApplyResources(this.ToolsZ3950ConnectMenu, "ToolsZ3950ConnectMenu");
            this.ToolsZ3950ConnectMenu.Name = "ToolsZ3950ConnectMenu";
            this.ToolsZ3950ConnectMenu.Click += new System.EventHandler(this.ToolsZ3950ConnectMenu_Click);
            // 
            // ToolsZ3950SearchMenu
            // 
            resources.ApplyResources(this.ToolsZ3950SearchMenu, "ToolsZ3950SearchMenu");
            this.ToolsZ3950SearchMenu.Name = "ToolsZ3950SearchMenu";
            this.ToolsZ3950SearchMenu.Click += new System.EventHandler(this.ToolsZ3950SearchMenu_Click);
            // 
            // ToolsZ3950DisconnectMenu
            // 
            resources.ApplyResources(this.ToolsZ3950DisconnectMenu, "ToolsZ3950DisconnectMenu");
            this.ToolsZ3950DisconnectMenu.Name = "ToolsZ3950DisconnectMenu";
            this.ToolsZ3950DisconnectMenu.Click += new System.EventHandler(this.ToolsZ3950DisconnectMenu_Click);
            // 
            // toolStripSeparator23
            // 
            this.toolStripSeparator23.Name = "toolStripSeparator23";
            resources.ApplyResources(this.toolStripSeparator23, "toolStripSeparator23");
            // 
            // ToolsCJKEDictionaryMenu
            // 
            resources.ApplyResources(this.ToolsCJKEDictionaryMenu, "ToolsCJKEDictionaryMenu");
            this.ToolsCJKEDictionaryMenu.Name = "ToolsCJKEDictionaryMenu";
            this.ToolsCJKEDictionaryMenu.Click += new System.EventHandler(this.ToolsCJKEDictionaryMenu_Click);
            // 
            // ToolsFindInALibraryMenu
            // 
            resources.ApplyResources(this.ToolsFindInALibraryMenu, "ToolsFindInALibraryMenu");
            this.ToolsFindInALibraryMenu.Name = "ToolsFindInALibraryMenu";
            this.ToolsFindInALibraryMenu.Click += new System.EventHandler(this.ToolsFindInALibraryMenu_Click);
            // 
            // ToolsLaunchLocalHoldingsMaintenanceMenu
            // 
            resources.ApplyResources(this.ToolsLaunchLocalHoldingsMaintenanceMenu, "ToolsLaunchLocalHoldingsMaintenanceMenu");
            this.ToolsLaunchLocalHoldingsMaintenanceMenu.Name = "ToolsLaunchLocalHoldingsMaintenanceMenu";
            this.ToolsLaunchLocalHoldingsMaintenanceMenu.Click += new System.EventHandler(this.ToolsLaunchLocalHoldingsMaintenanceMenu_Click);
            // 
            // ToolsLaunchWebDeweyMenu
            // 
            resources.ApplyResources(this.ToolsLaunchWebDeweyMenu, "ToolsLaunchWebDeweyMenu");
            this.ToolsLaunchWebDeweyMenu.Name = "ToolsLaunchWebDeweyMenu";
            this.ToolsLaunchWebDeweyMenu.Click += new System.EventHandler(this.ToolsLaunchWebDeweyMenu_Click);
            // 
            // toolStripSeparator58
            // 
            this.toolStripSeparator58.Name = "toolStripSeparator58";
            resources.ApplyResources(this.toolStripSeparator58, "toolStripSeparator58");
            // 
            // ToolsUserToolsMenu
            // 
            this.ToolsUserToolsMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolsUserTools1Menu,
            this.ToolsUserTools2Menu,
            this.ToolsUserTools3Menu,
            this.ToolsUserTools4Menu,
            this.ToolsUserTools5Menu,
            this.ToolsUserTools6Menu,
            this.ToolsUserTools7Menu,
            this.ToolsUserTools8Menu,
            this.ToolsUserTools9Menu,
            this.ToolsUserTools10Menu,
            this.ToolsUserToolsAssignMenu});
            this.ToolsUserToolsMenu.Name = "ToolsUserToolsMenu";
            resources.ApplyResources(this.ToolsUserToolsMenu, "ToolsUserToolsMenu");
            // 
            // ToolsUserTools1Menu
            // 
            resources.ApplyResources(this.ToolsUserTools1Menu, "ToolsUserTools1Menu");
            this.ToolsUserTools1Menu.Name = "ToolsUserTools1Menu";
            this.ToolsUserTools1Menu.Click += new System.EventHandler(this.ToolsUserTools1Menu_Click);
            // 
            // ToolsUserTools2Menu
            // 
            resources.ApplyResources(this.ToolsUserTools2Menu, "ToolsUserTools2Menu");
            this.ToolsUserTools2Menu.Name = "ToolsUserTools2Menu";
            this.ToolsUserTools2Menu.Click += new System.EventHandler(this.ToolsUserTools2Menu_Click);
            // 
            // ToolsUserTools3Menu
            // 
            resources.ApplyResources(this.ToolsUserTools3Menu, "ToolsUserTools3Menu");
            this.ToolsUserTools3Menu.Name = "ToolsUserTools3Menu";
            this.ToolsUserTools3Menu.Click += new System.EventHandler(this.ToolsUserTools3Menu_Click);
            // 
            // ToolsUserTools4Menu
            // 
            resources.ApplyResources(this.ToolsUserTools4Menu, "ToolsUserTools4Menu");
            this.ToolsUserTools4Menu.Name = "ToolsUserTools4Menu";
            this.ToolsUserTools4Menu.Click += new System.EventHandler(this.ToolsUserTools4Menu_Click);
            // 
            // ToolsUserTools5Menu
            // 
            resources.ApplyResources(this.ToolsUserTools5Menu, "ToolsUserTools5Menu");
            this.ToolsUserTools5Menu.Name = "ToolsUserTools5Menu";
            this.ToolsUserTools5Menu.Click += new System.EventHandler(this.ToolsUserTools5Menu_Click);
            // 
            // ToolsUserTools6Menu
            // 
            resources.ApplyResources(this.ToolsUserTools6Menu, "ToolsUserTools6Menu");
            this.ToolsUserTools6Menu.Name = "ToolsUserTools6Menu";
            this.ToolsUserTools6Menu.Click += new System.EventHandler(this.ToolsUserTools6Menu_Click);
            // 
            // ToolsUserTools7Menu
            // 
            resources.ApplyResources(this.ToolsUserTools7Menu, "ToolsUserTools7Menu");
            this.ToolsUserTools7Menu.Name = "ToolsUserTools7Menu";
            this.ToolsUserTools7Menu.Click += new System.EventHandler(this.ToolsUserTools7Menu_Click);
            // 
            // ToolsUserTools8Menu
            // 
            resources.ApplyResources(this.ToolsUserTools8Menu, "ToolsUserTools8Menu");
            this.ToolsUserTools8Menu.Name = "ToolsUserTools8Menu";
            this.ToolsUserTools8Menu.Click += new System.EventHandler(this.ToolsUserTools8Menu_Click);
            // 
            // ToolsUserTools9Menu
            // 
            resources.ApplyResources(this.ToolsUserTools9Menu, "ToolsUserTools9Menu");
            this.ToolsUserTools9Menu.Name = "ToolsUserTools9Menu";
            this.ToolsUserTools9Menu.Click += new System.EventHandler(this.ToolsUserTools9Menu_Click);
            // 
            // ToolsUserTools10Menu
            // 
            resources.ApplyResources(this.ToolsUserTools10Menu, "ToolsUserTools10Menu");
            this.ToolsUserTools10Menu.Name = "ToolsUserTools10Menu";
            this.ToolsUserTools10Menu.Click += new System.EventHandler(this.ToolsUserTools10Menu_Click);
            // 
            // ToolsUserToolsAssignMenu
            // 
            resources.ApplyResources(this.ToolsUserToolsAssignMenu, "ToolsUserToolsAssignMenu");
            this.ToolsUserToolsAssignMenu.Name = "ToolsUserToolsAssignMenu";
            this.ToolsUserToolsAssignMenu.Click += new System.EventHandler(this.ToolsUserToolsAssignMenu_Click);
            // 
            // ToolsCheckSpellingMenu
            // 
            resources.ApplyResources(this.ToolsCheckSpellingMenu, "ToolsCheckSpellingMenu");
            this.ToolsCheckSpellingMenu.Name = "ToolsCheckSpellingMenu";
            this.ToolsCheckSpellingMenu.Click += new System.EventHandler(this.ToolsCheckSpellingMenu_Click);
            // 
            // toolStripSeparator47
            // 
            this.toolStripSeparator47.Name = "toolStripSeparator47";
            resources.ApplyResources(this.toolStripSeparator47, "toolStripSeparator47");
            // 
            // ToolsRDAToolkitMenu
            // 
            resources.ApplyResources(this.ToolsRDAToolkitMenu, "ToolsRDAToolkitMenu");
            this.ToolsRDAToolkitMenu.Name = "ToolsRDAToolkitMenu";
            this.ToolsRDAToolkitMenu.Click += new System.EventHandler(this.ToolsRDAToolkitMenu_Click);
            // 
            // WindowMenu
            // 
            this.WindowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.WindowCascadeMenu,
            this.WindowTileHorizontallyMenu,
            this.WindowTileVerticallyMenu,
            this.WindowArrangeIconsMenu,
            this.toolStripSeparator27,
            this.WindowCloseWindowMenu,
            this.WindowCloseAllMenu});
            this.WindowMenu.Name = "WindowMenu";
            resources.ApplyResources(this.WindowMenu, "WindowMenu");
            this.WindowMenu.DropDownOpening += new System.EventHandler(this.WindowMenu_Popup);
            // 
            // WindowCascadeMenu
            // 
            resources.ApplyResources(this.WindowCascadeMenu, "WindowCascadeMenu");
            this.WindowCascadeMenu.Name = "WindowCascadeMenu";
            this.WindowCascadeMenu.Click += new System.EventHandler(this.WindowCascadeMenu_Click);
            // 
            // WindowTileHorizontallyMenu
            // 
            resources.ApplyResources(this.WindowTileHorizontallyMenu, "WindowTileHorizontallyMenu");
            this.WindowTileHorizontallyMenu.Name = "WindowTileHorizontallyMenu";
            this.WindowTileHorizontallyMenu.Click += new System.EventHandler(this.WindowTileHorizontallyMenu_Click);
            // 
            // WindowTileVerticallyMenu
            // 
            resources.ApplyResources(this.WindowTileVerticallyMenu, "WindowTileVerticallyMenu");
            this.WindowTileVerticallyMenu.Name = "WindowTileVerticallyMenu";
            this.WindowTileVerticallyMenu.Click += new System.EventHandler(this.WindowTileVerticallyMenu_Click);
            // 
            // WindowArrangeIconsMenu
            // 
            resources.ApplyResources(this.WindowArrangeIconsMenu, "WindowArrangeIconsMenu");
            this.WindowArrangeIconsMenu.Name = "WindowArrangeIconsMenu";
            this.WindowArrangeIconsMenu.Click += new System.EventHandler(this.WindowArrangeIconsMenu_Click);
            // 
            // toolStripSeparator27
            // 
            this.toolStripSeparator27.Name = "toolStripSeparator27";
            resources.ApplyResources(this.toolStripSeparator27, "toolStripSeparator27");
            // 
            // WindowCloseWindowMenu
            // 
            resources.ApplyResources(this.WindowCloseWindowMenu, "WindowCloseWindowMenu");
            this.WindowCloseWindowMenu.Name = "WindowCloseWindowMenu";
            this.WindowCloseWindowMenu.Click += new System.EventHandler(this.WindowCloseWindowMenu_Click);
            // 
            // WindowCloseAllMenu
            // 
            resources.ApplyResources(this.WindowCloseAllMenu, "WindowCloseAllMenu");
            this.WindowCloseAllMenu.Name = "WindowCloseAllMenu";
            this.WindowCloseAllMenu.Click += new System.EventHandler(this.WindowCloseAllMenu_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpClientHelpMenu,
            this.HelpMARCFieldHelpMenu,
            this.HelpTutorialMenu,
            this.toolStripSeparator28,
            this.HelpContactSupportMenu,
            this.HelpUsefulWebLinksMenu,
            this.toolStripSeparator29,
            this.HelpLicenseAgreementMenu,
            this.HelpAboutVELTARIXConnexionClientMenu});
            this.HelpMenu.Name = "HelpMenu";
            resources.ApplyResources(this.HelpMenu, "HelpMenu");
            this.HelpMenu.DropDownOpening += new System.EventHandler(this.HelpMenu_Popup);
            // 
            // HelpClientHelpMenu
            // 
            resources.ApplyResources(this.HelpClientHelpMenu, "HelpClientHelpMenu");
            this.HelpClientHelpMenu.Name = "HelpClientHelpMenu";
            this.HelpClientHelpMenu.Click += new System.EventHandler(this.HelpClientHelpMenu_Click);
            // 
            // HelpMARCFieldHelpMenu
            // 
            resources.ApplyResources(this.HelpMARCFieldHelpMenu, "HelpMARCFieldHelpMenu");
            this.HelpMARCFieldHelpMenu.Name = "HelpMARCFieldHelpMenu";
            this.HelpMARCFieldHelpMenu.Click += new System.EventHandler(this.HelpMARCFieldHelpMenu_Click);
            // 
            // HelpTutorialMenu
            // 
            resources.ApplyResources(this.HelpTutorialMenu, "HelpTutorialMenu");
            this.HelpTutorialMenu.Name = "HelpTutorialMenu";
            this.HelpTutorialMenu.Click += new System.EventHandler(this.HelpTutorialMenu_Click);
            // 
            // toolStripSeparator28
            // 
            this.toolStripSeparator28.Name = "toolStripSeparator28";
            resources.ApplyResources(this.toolStripSeparator28, "toolStripSeparator28");
            // 
            // HelpContactSupportMenu
            // 
            resources.ApplyResources(this.HelpContactSupportMenu, "HelpContactSupportMenu");
            this.HelpContactSupportMenu.Name = "HelpContactSupportMenu";
            this.HelpContactSupportMenu.Click += new System.EventHandler(this.HelpContactSupportMenu_Click);
            // 
            // HelpUsefulWebLinksMenu
            // 
            this.HelpUsefulWebLinksMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpUsefulWebLinksVELTARIXConnexionMenu,
            this.HelpUsefulWebLinksClientDocumentationMenu,
            this.HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu,
            this.HelpUsefulWebLinksOCLCMARCRecordsMenu,
            this.HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu,
            this.toolStripSeparator30,
            this.HelpUsefulWebLinksClientKnownProblemsMenu,
            this.HelpUsefulWebLinksWorldCatStatisticsMenu,
            this.toolStripSeparator31,
            this.HelpUsefulWebLinksRecordChangeRequestMenu,
            this.toolStripSeparator32,
            this.HelpUsefulWebLinksVELTARIXSystemAlertsMenu,
            this.HelpUsefulWebLinksAccessAndAuthorizationFormMenu});
            this.HelpUsefulWebLinksMenu.Name = "HelpUsefulWebLinksMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksMenu, "HelpUsefulWebLinksMenu");
            // 
            // HelpUsefulWebLinksVELTARIXConnexionMenu
            // 
            this.HelpUsefulWebLinksVELTARIXConnexionMenu.Name = "HelpUsefulWebLinksVELTARIXConnexionMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksVELTARIXConnexionMenu, "HelpUsefulWebLinksVELTARIXConnexionMenu");
            this.HelpUsefulWebLinksVELTARIXConnexionMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksVELTARIXConnexionMenu_Click);
            // 
            // HelpUsefulWebLinksClientDocumentationMenu
            // 
            this.HelpUsefulWebLinksClientDocumentationMenu.Name = "HelpUsefulWebLinksClientDocumentationMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksClientDocumentationMenu, "HelpUsefulWebLinksClientDocumentationMenu");
            this.HelpUsefulWebLinksClientDocumentationMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksClientDocumentationMenu_Click);
            // 
            // HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu
            // 
            this.HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu.Name = "HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu, "HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu");
            this.HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu_Click);
            // 
            // HelpUsefulWebLinksOCLCMARCRecordsMenu
            // 
            this.HelpUsefulWebLinksOCLCMARCRecordsMenu.Name = "HelpUsefulWebLinksOCLCMARCRecordsMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksOCLCMARCRecordsMenu, "HelpUsefulWebLinksOCLCMARCRecordsMenu");
            this.HelpUsefulWebLinksOCLCMARCRecordsMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksOCLCMARCRecordsMenu_Click);
            // 
            // HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu
            // 
            this.HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu.Name = "HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu, "HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu");
            this.HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu_Click);
            // 
            // toolStripSeparator30
            // 
            this.toolStripSeparator30.Name = "toolStripSeparator30";
            resources.ApplyResources(this.toolStripSeparator30, "toolStripSeparator30");
            // 
            // HelpUsefulWebLinksClientKnownProblemsMenu
            // 
            this.HelpUsefulWebLinksClientKnownProblemsMenu.Name = "HelpUsefulWebLinksClientKnownProblemsMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksClientKnownProblemsMenu, "HelpUsefulWebLinksClientKnownProblemsMenu");
            this.HelpUsefulWebLinksClientKnownProblemsMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksClientKnownProblemsMenu_Click);
            // 
            // HelpUsefulWebLinksWorldCatStatisticsMenu
            // 
            this.HelpUsefulWebLinksWorldCatStatisticsMenu.Name = "HelpUsefulWebLinksWorldCatStatisticsMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksWorldCatStatisticsMenu, "HelpUsefulWebLinksWorldCatStatisticsMenu");
            this.HelpUsefulWebLinksWorldCatStatisticsMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksWorldCatStatisticsMenu_Click);
            // 
            // toolStripSeparator31
            // 
            this.toolStripSeparator31.Name = "toolStripSeparator31";
            resources.ApplyResources(this.toolStripSeparator31, "toolStripSeparator31");
            // 
            // HelpUsefulWebLinksRecordChangeRequestMenu
            // 
            this.HelpUsefulWebLinksRecordChangeRequestMenu.Name = "HelpUsefulWebLinksRecordChangeRequestMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksRecordChangeRequestMenu, "HelpUsefulWebLinksRecordChangeRequestMenu");
            this.HelpUsefulWebLinksRecordChangeRequestMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksRecordChangeRequestMenu_Click);
            // 
            // toolStripSeparator32
            // 
            this.toolStripSeparator32.Name = "toolStripSeparator32";
            resources.ApplyResources(this.toolStripSeparator32, "toolStripSeparator32");
            // 
            // HelpUsefulWebLinksVELTARIXSystemAlertsMenu
            // 
            this.HelpUsefulWebLinksVELTARIXSystemAlertsMenu.Name = "HelpUsefulWebLinksVELTARIXSystemAlertsMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksVELTARIXSystemAlertsMenu, "HelpUsefulWebLinksVELTARIXSystemAlertsMenu");
            this.HelpUsefulWebLinksVELTARIXSystemAlertsMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksVELTARIXSystemAlertsMenu_Click);
            // 
            // HelpUsefulWebLinksAccessAndAuthorizationFormMenu
            // 
            this.HelpUsefulWebLinksAccessAndAuthorizationFormMenu.Name = "HelpUsefulWebLinksAccessAndAuthorizationFormMenu";
            resources.ApplyResources(this.HelpUsefulWebLinksAccessAndAuthorizationFormMenu, "HelpUsefulWebLinksAccessAndAuthorizationFormMenu");
            this.HelpUsefulWebLinksAccessAndAuthorizationFormMenu.Click += new System.EventHandler(this.HelpUsefulWebLinksAccessAndAuthorizationFormMenu_Click);
            // 
            // toolStripSeparator29
            // 
            this.toolStripSeparator29.Name = "toolStripSeparator29";
            resources.ApplyResources(this.toolStripSeparator29, "toolStripSeparator29");
            // 
            // HelpLicenseAgreementMenu
            // 
            this.HelpLicenseAgreementMenu.Name = "HelpLicenseAgreementMenu";
            resources.ApplyResources(this.HelpLicenseAgreementMenu, "HelpLicenseAgreementMenu");
            this.HelpLicenseAgreementMenu.Click += new System.EventHandler(this.HelpLicenseAgreementMenu_Click);
            // 
            // HelpAboutVELTARIXConnexionClientMenu
            // 
            this.HelpAboutVELTARIXConnexionClientMenu.Name = "HelpAboutVELTARIXConnexionClientMenu";
            resources.ApplyResources(this.HelpAboutVELTARIXConnexionClientMenu, "HelpAboutVELTARIXConnexionClientMenu");
            this.HelpAboutVELTARIXConnexionClientMenu.Click += new System.EventHandler(this.HelpAboutVELTARIXConnexionClientMenu_Click);
            // 
            // VELTARIXMenu
            // 
            this.VELTARIXMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VELTARIXDeleteRecordMenu,
            this.toolStripSeparator33,
            this.VELTARIXSearchUserInformationMenu,
            this.VELTARIXActiveLockInformationMenu,
            this.toolStripSeparator13,
            this.VELTARIXDumpCDFMenu});
            this.VELTARIXMenu.Name = "VELTARIXMenu";
            resources.ApplyResources(this.VELTARIXMenu, "VELTARIXMenu");
            this.VELTARIXMenu.DropDownOpening += new System.EventHandler(this.VELTARIXMenu_Popup);
            // 
            // VELTARIXDeleteRecordMenu
            // 
            resources.ApplyResources(this.VELTARIXDeleteRecordMenu, "VELTARIXDeleteRecordMenu");
            this.VELTARIXDeleteRecordMenu.Name = "VELTARIXDeleteRecordMenu";
            this.VELTARIXDeleteRecordMenu.Click += new System.EventHandler(this.VELTARIXDeleteRecordMenu_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            resources.ApplyResources(this.toolStripSeparator33, "toolStripSeparator33");
            // 
            // VELTARIXSearchUserInformationMenu
            // 
            resources.ApplyResources(this.VELTARIXSearchUserInformationMenu, "VELTARIXSearchUserInformationMenu");
            this.VELTARIXSearchUserInformationMenu.Name = "VELTARIXSearchUserInformationMenu";
            this.VELTARIXSearchUserInformationMenu.Click += new System.EventHandler(this.VELTARIXSearchUserInformationMenu_Click);
            // 
            // VELTARIXActiveLockInformationMenu
            // 
            resources.ApplyResources(this.VELTARIXActiveLockInformationMenu, "VELTARIXActiveLockInformationMenu");
            this.VELTARIXActiveLockInformationMenu.Name = "VELTARIXActiveLockInformationMenu";
            this.VELTARIXActiveLockInformationMenu.Click += new System.EventHandler(this.VELTARIXActiveLockInformationMenu_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // VELTARIXDumpCDFMenu
            // 
            this.VELTARIXDumpCDFMenu.Name = "VELTARIXDumpCDFMenu";
            resources.ApplyResources(this.VELTARIXDumpCDFMenu, "VELTARIXDumpCDFMenu");
            this.VELTARIXDumpCDFMenu.Click += new System.EventHandler(this.VELTARIXDumpCDFMenu_Click);
            // 
            // ECSCatalogingMenu
            // 
            this.ECSCatalogingMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ECSCatalogingIngestRecordsMenu,
            this.ECSCatalogingReturnRecordsMenu,
            this.ECSCatalogingOptionsMenu});
            this.ECSCatalogingMenu.Name = "ECSCatalogingMenu";
            resources.ApplyResources(this.ECSCatalogingMenu, "ECSCatalogingMenu");
            this.ECSCatalogingMenu.DropDownOpening += new System.EventHandler(this.ECSCatalogingMenu_Popup);
            // 
            // ECSCatalogingIngestRecordsMenu
            // 
            resources.ApplyResources(this.ECSCatalogingIngestRecordsMenu, "ECSCatalogingIngestRecordsMenu");
            this.ECSCatalogingIngestRecordsMenu.Name = "ECSCatalogingIngestRecordsMenu";
            this.ECSCatalogingIngestRecordsMenu.Click += new System.EventHandler(this.ECSCatalogingIngestRecordsMenu_Click);
            // 
            // ECSCatalogingReturnRecordsMenu
            // 
            resources.ApplyResources(this.ECSCatalogingReturnRecordsMenu, "ECSCatalogingReturnRecordsMenu");
            this.ECSCatalogingReturnRecordsMenu.Name = "ECSCatalogingReturnRecordsMenu";
            this.ECSCatalogingReturnRecordsMenu.Click += new System.EventHandler(this.ECSCatalogingReturnRecordsMenu_Click);
            // 
            // ECSCatalogingOptionsMenu
            // 
            this.ECSCatalogingOptionsMenu.Name = "ECSCatalogingOptionsMenu";
            resources.ApplyResources(this.ECSCatalogingOptionsMenu, "ECSCatalogingOptionsMenu");
            this.ECSCatalogingOptionsMenu.Click += new System.EventHandler(this.ECSCatalogingOptionsMenu_Click);
            // 
            // MergeMenu
            // 
            this.MergeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MergeLinkBibDialogMenu,
            this.MergeAddToLinkBibMenu,
            this.toolStripSeparator50,
            this.MergeMergeMenu,
            this.MergeCancelMergeMenu});
            this.MergeMenu.Name = "MergeMenu";
            resources.ApplyResources(this.MergeMenu, "MergeMenu");
            // 
            // MergeLinkBibDialogMenu
            // 
            resources.ApplyResources(this.MergeLinkBibDialogMenu, "MergeLinkBibDialogMenu");
            this.MergeLinkBibDialogMenu.Name = "MergeLinkBibDialogMenu";
            this.MergeLinkBibDialogMenu.Click += new System.EventHandler(this.MergeLinkBibDialogMenu_Click);
            // 
            // MergeAddToLinkBibMenu
            // 
            resources.ApplyResources(this.MergeAddToLinkBibMenu, "MergeAddToLinkBibMenu");
            this.MergeAddToLinkBibMenu.Name = "MergeAddToLinkBibMenu";
            this.MergeAddToLinkBibMenu.Click += new System.EventHandler(this.MergeAddToLinkBibMenu_Click);
            // 
            // toolStripSeparator50
            // 
            this.toolStripSeparator50.Name = "toolStripSeparator50";
            resources.ApplyResources(this.toolStripSeparator50, "toolStripSeparator50");
            // 
            // MergeMergeMenu
            // 
            resources.ApplyResources(this.MergeMergeMenu, "MergeMergeMenu");
            this.MergeMergeMenu.Name = "MergeMergeMenu";
            this.MergeMergeMenu.Click += new System.EventHandler(this.MergeMergeMenu_Click);
            // 
            // MergeCancelMergeMenu
            // 
            resources.ApplyResources(this.MergeCancelMergeMenu, "MergeCancelMergeMenu");
            this.MergeCancelMergeMenu.Name = "MergeCancelMergeMenu";
            this.MergeCancelMergeMenu.Click += new System.EventHandler(this.MergeCancelMergeMenu_Click);
            // 
            // toolStripPanelRight
            // 
            resources.ApplyResources(this.toolStripPanelRight, "toolStripPanelRight");
            this.toolStripPanelRight.Name = "toolStripPanelRight";
            this.toolStripPanelRight.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.toolStripPanelRight.RowMargin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            // 
            // ActionStatusBar
            // 
            this.ActionStatusBar.DisableVisualUpdate = false;
            resources.ApplyResources(this.ActionStatusBar, "ActionStatusBar");
            this.ActionStatusBar.Name = "ActionStatusBar";
            this.ActionStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.StatusDeleteHoldings,
            this.StatusExport,
            this.StatusLabel,
            this.StatusProduce,
            this.StatusSubmit,
            this.StatusReplace,
            this.StatusReportError,
            this.StatusUpdateHoldings,
            this.StatusValidate,
            this.StatusSource});
            this.ActionStatusBar.ShowPanels = true;
            this.ActionStatusBar.SizingGrip = false;
            // 
            // StatusDeleteHoldings
            // 
            resources.ApplyResources(this.StatusDeleteHoldings, "StatusDeleteHoldings");
            // 
            // StatusExport
            // 
            resources.ApplyResources(this.StatusExport, "StatusExport");
            // 
            // StatusLabel
            // 
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            // 
            // StatusProduce
            // 
            resources.ApplyResources(this.StatusProduce, "StatusProduce");
            // 
            // StatusSubmit
            // 
            resources.ApplyResources(this.StatusSubmit, "StatusSubmit");
            // 
            // StatusReplace
            // 
            resources.ApplyResources(this.StatusReplace, "StatusReplace");
            // 
            // StatusReportError
            // 
            resources.ApplyResources(this.StatusReportError, "StatusReportError");
            // 
            // StatusUpdateHoldings
            // 
            resources.ApplyResources(this.StatusUpdateHoldings, "StatusUpdateHoldings");
            // 
            // StatusValidate
            // 
            resources.ApplyResources(this.StatusValidate, "StatusValidate");
            // 
            // StatusSource
            // 
            resources.ApplyResources(this.StatusSource, "StatusSource");
            // 
            // AppStatusBar
            // 
            this.AppStatusBar.DisableVisualUpdate = false;
            resources.ApplyResources(this.AppStatusBar, "AppStatusBar");
            this.AppStatusBar.Name = "AppStatusBar";
            this.AppStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.StatusX_of_X,
            this.StatusMyStatus,
            this.StatusWorkflow,
            this.StatusInstCode,
            this.StatusEdited,
            this.StatusInsertMode,
            this.StatusTimeOut});
            this.AppStatusBar.ShowPanels = true;
            // 
            // StatusX_of_X
            // 
            resources.ApplyResources(this.StatusX_of_X, "StatusX_of_X");
            // 
            // StatusMyStatus
            // 
            resources.ApplyResources(this.StatusMyStatus, "StatusMyStatus");
            // 
            // StatusWorkflow
            // 
            resources.ApplyResources(this.StatusWorkflow, "StatusWorkflow");
            // 
            // StatusInstCode
            // 
            resources.ApplyResources(this.StatusInstCode, "StatusInstCode");
            // 
            // StatusEdited
            // 
            resources.ApplyResources(this.StatusEdited, "StatusEdited");
            // 
            // StatusInsertMode
            // 
            resources.ApplyResources(this.StatusInsertMode, "StatusInsertMode");
            // 
            // StatusTimeOut
            // 
            resources.ApplyResources(this.StatusTimeOut, "StatusTimeOut");
            // 
            // ClientToolStrip2
            // 
            this.ClientToolStrip2.AllowItemReorder = true;
            this.ClientToolStrip2.AllowMerge = false;
            resources.ApplyResources(this.ClientToolStrip2, "ClientToolStrip2");
            this.ClientToolStrip2.ImageScalingSize = new System.Drawing.Size(19, 17);
            this.ClientToolStrip2.Name = "ClientToolStrip2";
            // 
            // mergeToolStripMenuItem
            // 
            this.mergeToolStripMenuItem.Name = "mergeToolStripMenuItem";
            resources.ApplyResources(this.mergeToolStripMenuItem, "mergeToolStripMenuItem");
            // 
            // AppDesktop
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ClientToolStrip2);
            this.Controls.Add(this.ClientToolStrip);
            this.Controls.Add(this.WCSearchToolStrip);
            this.Controls.Add(this.QuickToolsToolStrip);
            this.Controls.Add(this.toolStripPanelTop);
            this.Controls.Add(this.toolStripPanelRight);
            this.Controls.Add(this.toolStripPanelBottom);
            this.Controls.Add(this.toolStripPanelLeft);
            this.Controls.Add(this.ConnexionMainMenuStrip);
            this.Controls.Add(this.ActionStatusBar);
            this.Controls.Add(this.AppStatusBar);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.ConnexionMainMenuStrip;
            this.Name = "AppDesktop";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AppDesktop_Closing);
            this.Load += new System.EventHandler(this.AppDesktop_Load);
            this.MenuComplete += new System.EventHandler(this.OnMenuComplete);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.HandleKeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.appUpdater)).EndInit();
            this.CJKEntryToolStrip.ResumeLayout(false);
            this.CJKEntryToolStrip.PerformLayout();
            this.toolStripPanelBottom.ResumeLayout(false);
            this.toolStripPanelBottom.PerformLayout();
            this.WCSearchToolStrip.ResumeLayout(false);
            this.WCSearchToolStrip.PerformLayout();
            this.ClientToolStrip.ResumeLayout(false);
            this.ClientToolStrip.PerformLayout();
            this.QuickToolsToolStrip.ResumeLayout(false);
            this.QuickToolsToolStrip.PerformLayout();
            this.ConnexionMainMenuStrip.ResumeLayout(false);
            this.ConnexionMainMenuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.StatusDeleteHoldings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusExport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusProduce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusSubmit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusReplace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusReportError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusUpdateHoldings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusValidate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusX_of_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusMyStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusWorkflow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusInstCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusEdited)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusInsertMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StatusTimeOut)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
