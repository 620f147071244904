using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using KeymapsLib;
using LabelEditorLib;
using MacroEngineLib;
using MacroEventLib;
using OptionsLib;
using Remoting;
using UtilityLib;

namespace Connex
{
	/// <summary>
	/// Declarations of the main window: the designer's controls, the application state and the
	/// menu, toolbar and form event handlers.
	/// </summary>
	internal partial class AppDesktop
	{
		#region Designer controls
		/// <summary>
		/// Holds the components the designer creates with a container (timer, updater, status bars).
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		internal System.Windows.Forms.Timer InactivityTimer;
		internal Microsoft.Samples.AppUpdater.AppUpdater appUpdater;
		internal System.Windows.Forms.ToolStrip CJKEntryToolStrip;
		internal System.Windows.Forms.ToolStripLabel CJKCodeLabel;
		internal System.Windows.Forms.ToolStripComboBox CJKInputCombo;
		internal System.Windows.Forms.ToolStripButton CJKEntrySearchButton;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		internal System.Windows.Forms.ToolStripSplitButton ResultsSplitButton;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		internal System.Windows.Forms.ToolStripDropDownButton InputMethodDropButton;
		internal System.Windows.Forms.ToolStripMenuItem tsangChienTCToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem wadeGilesWGToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem pinyinPYToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem modifiedHepburnHPToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem mcCuneReischauerMRToolStripMenuItem;
		internal System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton2;
		internal System.Windows.Forms.ToolStripMenuItem chineseCCToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem hirakanaJHToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem katakanaJKToolStripMenuItem;
		internal System.Windows.Forms.ToolStripMenuItem hangulKHToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSplitButton CJKEntryTSALAEntrySplitButton;
		internal System.Windows.Forms.ToolStripPanel toolStripPanelBottom;
		internal System.Windows.Forms.ToolStripPanel toolStripPanelLeft;
		internal System.Windows.Forms.ToolStrip WCSearchToolStrip;
		internal System.Windows.Forms.ToolStripComboBox tsWCSearchQueryBox;
		internal System.Windows.Forms.ToolStripSplitButton tsWCSearchSplitButton;
		internal System.Windows.Forms.ToolStripMenuItem clearWCSearchHistoryToolStripMenuItem;
		internal System.Windows.Forms.ToolStripSplitButton WCQuickTSALAEntryButton;
		internal System.Windows.Forms.ToolStripMenuItem clearWCQuickALAHistoryToolStripMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator44;
		internal System.Windows.Forms.ToolStripPanel toolStripPanelTop;
		internal System.Windows.Forms.ToolStrip ClientToolStrip;
		internal System.Windows.Forms.ToolStripButton SplitJoinToolbarsButton;
		internal System.Windows.Forms.ToolStrip QuickToolsToolStrip;
		internal System.Windows.Forms.ToolStripSplitButton QTTextStringsSplitButton;
		internal System.Windows.Forms.ToolStripSplitButton QTUserToolsSplitButton;
		internal System.Windows.Forms.MenuStrip ConnexionMainMenuStrip;
		internal System.Windows.Forms.ToolStripMenuItem FileMenu;
		internal System.Windows.Forms.ToolStripMenuItem FileLogonMenu;
		internal System.Windows.Forms.ToolStripMenuItem FileLogoffMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		internal System.Windows.Forms.ToolStripMenuItem FilePrintMenu;
		internal System.Windows.Forms.ToolStripMenuItem FilePrintListMenu;
		internal System.Windows.Forms.ToolStripMenuItem FilePrintLabelsMenu;
		internal System.Windows.Forms.ToolStripMenuItem FilePrintAccessionsListMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		internal System.Windows.Forms.ToolStripMenuItem FileLocalFileManagerMenu;
		internal System.Windows.Forms.ToolStripMenuItem FileImportRecordsMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		internal System.Windows.Forms.ToolStripMenuItem FileExitMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingSearchMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingSearchWorldCatMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingSearchOnlineSaveFileMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingSearchOnlineConstantDataMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingSearchLocalSaveFileMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingSearchLocalConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingBrowseMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingBrowseWorldCatMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordBooksMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordComputerFilesMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordContinuingResourcesMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordMapsMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordMixedMaterialsMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordScoresMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordSoundRecordingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateSingleRecordVisualMaterialsMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingCreateConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingShowMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingShowByOnlineSaveFileStatusMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingShowByLocalSaveFileStatusMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingShowDefaultOnlineConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem CatalogingShowDefaultLocalConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesSearchMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesSearchLCNamesAndSubjectsMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesSearchLCNamesAndSubjectsHistoryMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesSearchOnlineSaveFileMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesSearchOnlineConstantDataMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesSearchLocalSaveFileMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesSearchLocalConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesBrowseMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesBrowseLCNamesAndSubjectsMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordBlankRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordConferenceNameMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordCorporateNameMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordFamilyMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordGeographicsMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordNameTitleMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordPersonalNameMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordSeriesMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateSingleRecordUniformTitleMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesCreateConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesShowMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesShowByOnlineSaveFileStatusMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesShowByLocalSaveFileStatusMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesShowDefaultOnlineConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesShowDefaultLocalConstantDataMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator45;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesShowLCDistributedVersionMenu;
		internal System.Windows.Forms.ToolStripMenuItem AuthoritiesShowLCSupersededVersionsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditValidateMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditMARC8CharactersMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditMARC8CharactersVerifyMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditMARC8CharactersClearMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditMARC8CharactersConvertToMARC8CJKMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditControlHeadingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditControlHeadingsAllMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditControlHeadingsSingleMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditControlHeadingsUncontrolSingleMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditControlHeadingsUncontrolAllMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditLinkingFieldsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditLinkingFieldsLinkFieldsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditLinkingFieldsUnlinkFieldsMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteUndoMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteCutMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteCopyMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteCopyAsTextMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPastePasteMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPastePasteUnformattedMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator59;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteCancelChangesMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator56;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteDeleteFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteCopyFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteCopyControlNumberMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator55;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteInsertBlankFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteMoveFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteMoveFieldUpMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditCutCopyPasteMoveFieldDownMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		internal System.Windows.Forms.ToolStripMenuItem EditInsertFromCitedRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditTransliterateMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditTransliterateArabicMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditTransliteratePersianMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
		internal System.Windows.Forms.ToolStripMenuItem EditFindReplaceMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditDeriveMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditDeriveNewWorldCatRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditDeriveNewConstantDataMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataOnlineMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataOnlineApplyDefaultMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataOnlineApplyByNameMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataOnlineApplyFromListMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataOnlineSetAsDefaultMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataLocalMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataLocalApplyDefaultMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataLocalApplyByNameMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataLocalApplyFromListMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditConstantDataLocalSetAsDefaultMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryEditMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006Menu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006BooksMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006ComputerFilesMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006ContinuingResourcesMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006MapsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006MixedMaterialsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006ScoresMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006SoundRecordingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert006VisualMaterialsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert541Menu;
		internal System.Windows.Forms.ToolStripMenuItem EditGuidedEntryInsert583Menu;
		internal System.Windows.Forms.ToolStripMenuItem EditEnterDiacriticsMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditReformatMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator57;
		internal System.Windows.Forms.ToolStripMenuItem EditPreviousRecordAreaMenu;
		internal System.Windows.Forms.ToolStripMenuItem EditNextRecordAreaMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator48;
		internal System.Windows.Forms.ToolStripMenuItem EditClassifyMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionHoldingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionHoldingsUpdateHoldingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionHoldingsProduceAndUpdateHoldingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionHoldingsAlternateProduceAndUpdateMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionHoldingsDeleteHoldingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionAddToAuthorityFileMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionReportErrorMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator39;
		internal System.Windows.Forms.ToolStripMenuItem ActionSubmitForReviewMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionRecallSubmittedRecordMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator38;
		internal System.Windows.Forms.ToolStripMenuItem ActionLockWorldCatRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionReleaseRecordLockMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionReplaceRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionReplaceAndUpdateHoldingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionLockLinkedAuthorityRecordMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator37;
		internal System.Windows.Forms.ToolStripMenuItem ActionSaveRecordToOnlineFileMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionSaveRecordToLocalFileMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionDeleteRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionCopyRecordMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionMoveRecordMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
		internal System.Windows.Forms.ToolStripMenuItem ActionExportMenu;
		internal System.Windows.Forms.ToolStripMenuItem ActionSetStatusMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchEnterBibliographicSearchKeysMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchEnterAuthoritySearchKeysMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator43;
		internal System.Windows.Forms.ToolStripMenuItem BatchHoldingsByVELTARIXNumberMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchProcessBatchMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator42;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsBibliographicSearchReportMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsBibliographicRecordActionReportMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsBibliographicExportReportMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator40;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsLabelPrintReportMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator41;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsAuthoritySearchReportMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsAuthorityRecordActionReportMenu;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsAuthorityExportReportMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator46;
		internal System.Windows.Forms.ToolStripMenuItem BatchViewReportsHoldingsByVELTARIXNumberReportMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewLabelMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
		internal System.Windows.Forms.ToolStripMenuItem ViewHoldingsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewHoldingsDefaultMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewHoldingsAllMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewHoldingsStateMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewHoldingsRegionalMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewUserInformationMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewWelcomeMessageMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewVELTARIXUsageStatisticsMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator19;
		internal System.Windows.Forms.ToolStripMenuItem ViewAssignedKeysMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator20;
		internal System.Windows.Forms.ToolStripMenuItem ViewVELTARIXFixedFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewVELTARIXFixedFieldTopMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewVELTARIXFixedFieldBottomMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewStatusBarMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewToolbarsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewToolbarsClientMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewToolbarsWorldCatQuickSearchMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewToolbarsQuickToolsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewToolbarsCJKEntryMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator21;
		internal System.Windows.Forms.ToolStripMenuItem ViewPinnedMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewAlignRightMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator22;
		internal System.Windows.Forms.ToolStripMenuItem ViewNavigateRecordsAndListsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewNavigateRecordsAndListsBackMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewNavigateRecordsAndListsForwardMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewNavigateRecordsAndListsPrevious100RecordsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewNavigateRecordsAndListsNext100RecordsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewNavigateRecordsAndListsPreviousGroupMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewNavigateRecordsAndListsNextGroupMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewListTypeMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewListTypeBriefMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewListTypeTruncatedMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewSortByMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewSortByAuthorMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewSortByConstantDataNameMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewSortByDateMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewSortByMainEntryMenu;
		internal System.Windows.Forms.ToolStripMenuItem ViewSortByTitleMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsTextStringsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsKeymapsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMacrosMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMacrosManageMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMacrosStopMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator26;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMacrosPauseRecordingMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMacrosResumeRecordingMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMacrosStopRecordingMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
		internal System.Windows.Forms.ToolStripMenuItem ToolsMacrosConverttoVersion3MacroFormatMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator24;
		internal System.Windows.Forms.ToolStripMenuItem ToolsOptionsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsProfilesMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsToolbarEditorMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator25;
		internal System.Windows.Forms.ToolStripMenuItem ToolsZ3950Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsZ3950ConnectMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsZ3950SearchMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsZ3950DisconnectMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator23;
		internal System.Windows.Forms.ToolStripMenuItem ToolsCJKEDictionaryMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsFindInALibraryMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsLaunchLocalHoldingsMaintenanceMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsLaunchWebDeweyMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator58;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserToolsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools1Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools2Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools3Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools4Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools5Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools6Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools7Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools8Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools9Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserTools10Menu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsUserToolsAssignMenu;
		internal System.Windows.Forms.ToolStripMenuItem ToolsCheckSpellingMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator47;
		internal System.Windows.Forms.ToolStripMenuItem ToolsRDAToolkitMenu;
		internal System.Windows.Forms.ToolStripMenuItem WindowMenu;
		internal System.Windows.Forms.ToolStripMenuItem WindowCascadeMenu;
		internal System.Windows.Forms.ToolStripMenuItem WindowTileHorizontallyMenu;
		internal System.Windows.Forms.ToolStripMenuItem WindowTileVerticallyMenu;
		internal System.Windows.Forms.ToolStripMenuItem WindowArrangeIconsMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator27;
		internal System.Windows.Forms.ToolStripMenuItem WindowCloseWindowMenu;
		internal System.Windows.Forms.ToolStripMenuItem WindowCloseAllMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpClientHelpMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpMARCFieldHelpMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpTutorialMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator28;
		internal System.Windows.Forms.ToolStripMenuItem HelpContactSupportMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksVELTARIXConnexionMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksClientDocumentationMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksOCLCMARCRecordsMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator30;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksClientKnownProblemsMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksWorldCatStatisticsMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator31;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksRecordChangeRequestMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator32;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksVELTARIXSystemAlertsMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpUsefulWebLinksAccessAndAuthorizationFormMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator29;
		internal System.Windows.Forms.ToolStripMenuItem HelpLicenseAgreementMenu;
		internal System.Windows.Forms.ToolStripMenuItem HelpAboutVELTARIXConnexionClientMenu;
		internal System.Windows.Forms.ToolStripMenuItem VELTARIXMenu;
		internal System.Windows.Forms.ToolStripMenuItem VELTARIXDeleteRecordMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
		internal System.Windows.Forms.ToolStripMenuItem VELTARIXSearchUserInformationMenu;
		internal System.Windows.Forms.ToolStripMenuItem VELTARIXActiveLockInformationMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
		internal System.Windows.Forms.ToolStripMenuItem VELTARIXDumpCDFMenu;
		internal System.Windows.Forms.ToolStripMenuItem ECSCatalogingMenu;
		internal System.Windows.Forms.ToolStripMenuItem ECSCatalogingIngestRecordsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ECSCatalogingReturnRecordsMenu;
		internal System.Windows.Forms.ToolStripMenuItem ECSCatalogingOptionsMenu;
		internal System.Windows.Forms.ToolStripMenuItem MergeMenu;
		internal System.Windows.Forms.ToolStripMenuItem MergeLinkBibDialogMenu;
		internal System.Windows.Forms.ToolStripMenuItem MergeAddToLinkBibMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator50;
		internal System.Windows.Forms.ToolStripMenuItem MergeMergeMenu;
		internal System.Windows.Forms.ToolStripMenuItem MergeCancelMergeMenu;
		internal System.Windows.Forms.ToolStripPanel toolStripPanelRight;
		internal ConnexionStatusBar ActionStatusBar;
		internal System.Windows.Forms.StatusBarPanel StatusDeleteHoldings;
		internal System.Windows.Forms.StatusBarPanel StatusExport;
		internal System.Windows.Forms.StatusBarPanel StatusLabel;
		internal System.Windows.Forms.StatusBarPanel StatusProduce;
		internal System.Windows.Forms.StatusBarPanel StatusSubmit;
		internal System.Windows.Forms.StatusBarPanel StatusReplace;
		internal System.Windows.Forms.StatusBarPanel StatusReportError;
		internal System.Windows.Forms.StatusBarPanel StatusUpdateHoldings;
		internal System.Windows.Forms.StatusBarPanel StatusValidate;
		internal System.Windows.Forms.StatusBarPanel StatusSource;
		internal ConnexionStatusBar AppStatusBar;
		internal System.Windows.Forms.StatusBarPanel StatusX_of_X;
		internal System.Windows.Forms.StatusBarPanel StatusMyStatus;
		internal System.Windows.Forms.StatusBarPanel StatusWorkflow;
		internal System.Windows.Forms.StatusBarPanel StatusInstCode;
		internal System.Windows.Forms.StatusBarPanel StatusEdited;
		internal System.Windows.Forms.StatusBarPanel StatusInsertMode;
		internal System.Windows.Forms.StatusBarPanel StatusTimeOut;
		internal System.Windows.Forms.ToolStrip ClientToolStrip2;
		internal System.Windows.Forms.ToolStripMenuItem mergeToolStripMenuItem;
		#endregion

		#region Application state
		internal Options m_Options = null;
		internal DialogSettings m_DialogSettings = null;
		internal UserInfo m_UserInfo = null;
		internal RecordManager m_RecordManager = null;
		internal ListManager m_ListManager = null;
		internal HostSession m_HostSession = null;
		internal LocalDBUI m_LocalDbUI = null;
		internal LocalFileManagerDlg m_LocalFileManager = null;
		internal FinalActions m_FinalActions = null;
		internal MenuUpdateHandlers m_menuUpdateHandlers = null;
		private Keymaps m_Keymaps = null;
		private RemotingMgr m_RemotingMgr = null;
		/// <summary>
		/// The label printer of a batch run, open between StartLabelBatch and EndLabelBatch.
		/// </summary>
		internal LabelEditView m_BatchLabelPrinter = null;
		/// <summary>
		/// The macro language engine; its Recording state tells whether actions are recorded.
		/// </summary>
		internal MacroEngine m_Oml = null;
		/// <summary>
		/// Receives the actions that are recorded into a macro.
		/// </summary>
		internal MacroEventReceiver m_MacroEvent = null;
		private WindowActivationEventReceiver m_WindowActivationHandler = null;
		private ForwardKeyEvent m_ForwardKeyHandler = null;
		private ClientMetric clientMetric = new ClientMetric();
		/// <summary>
		/// One-shot timer that loads the profile once the window is shown.
		/// </summary>
		private System.Windows.Forms.Timer m_LoadProfileTimer = null;
		private bool m_bProfileLoaded = false;
		/// <summary>
		/// Menu item name -> MenuProperties (where the item is shown: menu, toolbar, editors).
		/// </summary>
		private Hashtable m_htMenus = new Hashtable();
		/// <summary>
		/// The user tool slots; an empty slot is null.
		/// </summary>
		private UserToolDefinition[] m_UserTools = new UserToolDefinition[NUM_USERTOOLS];
		private String m_sUserSettingsFile = null;
		private String m_sTextStringsPath = null;
		private String m_macroErrorMessages = null;

		// Toolbars
		private String m_sToolbarSetting = null;
		private String m_sBitmapDir = null;
		private String m_sLarge = null;
		private String m_sEnglishSeparator = null;
		private String m_sDefaultBitmapFile = null;
		private String m_sBitmapFileExt = null;
		private String m_sBitmapFileSuffix = null;
		private Size m_ToolbarImageSize;
		private Image m_ToolbarDefaultImage = null;
		private bool m_bClientToolStripTwoRows = false;
		private bool m_bShowToolbarClient = true;
		private bool m_bShowToolbarWCQuickSearch = true;
		private bool m_bShowToolbarQuickTools = true;
		private bool m_bShowToolbarCJKEntry = false;

		// View states
		private int m_nViewVELTARIXFixedFieldState = 0;
		private ViewLinkedFields m_eViewLinkedFieldsState = ViewLinkedFields.BothLatinAndOther;

		// WorldCat quick search settings
		internal bool m_bWCSearchSCIPIOOnly = false;
		internal bool m_bWCSearchIncludeIRIndexes = false;
		internal WCSearchResultListType m_eWCSearchResultsListChoice = WCSearchResultListType.eSystemDefaultList;
		#endregion

		#region Properties
		/// <summary>
		/// The application's name, used as the caption of its message boxes.
		/// </summary>
		internal String AppName
		{
			get { return m_sAppName; }
		}

		/// <summary>
		/// Folder of the program's data files (local save files, ...).
		/// </summary>
		internal String AppDataPath
		{
			get { return m_sAppDataPath; }
		}

		/// <summary>
		/// Folder that holds Connex.exe.
		/// </summary>
		internal String AppExePath
		{
			get { return m_sAppExePath; }
		}

		/// <summary>
		/// Folder that holds the user profiles.
		/// </summary>
		internal String AppProfilesPath
		{
			get { return m_sAppProfilesPath; }
		}

		internal String AppCurrentProfileName
		{
			get { return m_sAppCurrentProfileName; }
		}

		/// <summary>
		/// Folder of the profile in use.
		/// </summary>
		internal static String AppCurrentProfilePath
		{
			get { return m_sAppCurrentProfilePath; }
		}

		/// <summary>
		/// The export connections setting handed to the export handler.
		/// </summary>
		internal static String ExportConnections
		{
			get { return m_sExportConnects; }
		}

		/// <summary>
		/// True while a user is logged on to the online host.
		/// </summary>
		internal bool LoggedOn
		{
			get { throw new NotImplementedException(); }
		}
		#endregion

		#region Constructor and Dispose
		/// <summary>
		/// Builds the main window (InitializeComponent) and starts the profile load timer.
		/// </summary>
		public AppDesktop()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Startup and profile
		/// <summary>
		/// Sets m_sAppCurrentProfilePath for the profile and creates the folder if it does not exist.
		/// </summary>
		private void SetupProfilePath(String sProfileName)
		{
			throw new NotImplementedException();
		}

		private void SetupWebLinksFile()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sets m_sUserSettingsFile, the profile's options file.
		/// </summary>
		private void SetupOptionsFile()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Restores the main window's size, position and state from the profile.
		/// </summary>
		private void SetupMainFormState(String sMainSection)
		{
			throw new NotImplementedException();
		}

		private void SetupStatusBarViewState(String sMainSection)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Makes sure the profile has a copy of a data file that can be downloaded with updates.
		/// </summary>
		private void SetupDownloadableFile(String sFileName)
		{
			throw new NotImplementedException();
		}

		private void CopyFileToCurrentProfilePath(String sFileName)
		{
			throw new NotImplementedException();
		}

		private void SetupWorldCatSearchingOptions()
		{
			throw new NotImplementedException();
		}

		private void SetInterfaceLanguage(String sLanguage)
		{
			throw new NotImplementedException();
		}

		private void LoadProfileHelper()
		{
			throw new NotImplementedException();
		}

		private void InitializeRemotingManager()
		{
			throw new NotImplementedException();
		}

		private void ResetRemotingServiceDirectory()
		{
			throw new NotImplementedException();
		}

		private void InitInstHT()
		{
			throw new NotImplementedException();
		}

		internal void InitRecordManager()
		{
			throw new NotImplementedException();
		}

		private void UpdateRecordManagerOptions()
		{
			throw new NotImplementedException();
		}

		private void SetBackColor()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Toolbars
		private void SetPathToToolbarBitmaps()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the toolbar setting with button names of older versions replaced by the current ones.
		/// </summary>
		private String UpgradeButtonNames(String sToolbarSetting)
		{
			throw new NotImplementedException();
		}

		private void InitToolbar()
		{
			throw new NotImplementedException();
		}

		private void SetToolbarsFromOptionsFile()
		{
			throw new NotImplementedException();
		}

		private void SetButtonsState()
		{
			throw new NotImplementedException();
		}


		private void LoadQTUserToolsSplitButton()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Menus
		/// <summary>
		/// Fills m_htMenus with the properties of every menu item.
		/// </summary>
		private void BuildMenuHashtable()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Returns the current name of a menu item that was renamed between versions.
		/// </summary>
		private String GetUpgradedMenuName(String sMenuName)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Works out whether the menu item may be used now.
		/// </summary>
		private bool MenuItemEnabled(ToolStripMenuItem menuItem)
		{
			throw new NotImplementedException();
		}

		private void EnableMenuItem(ToolStripMenuItem menuItem)
		{
			throw new NotImplementedException();
		}

		internal void EnableMenuItems()
		{
			throw new NotImplementedException();
		}

		internal void DisableAllMenuItems()
		{
			throw new NotImplementedException();
		}

		private void SetMenuEnableStates(CatRecord activeRecord)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region User tools and macros
		private void LoadUserToolCustomizedMenuNames()
		{
			throw new NotImplementedException();
		}

		private void AssignToolTipsToUserTools()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Compiles the profile's macros; the errors are collected in m_macroErrorMessages.
		/// </summary>
		private void CompileMacros()
		{
			throw new NotImplementedException();
		}

		private void LaunchFavoriteMacro()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Record actions
		/// <summary>
		/// Inserts (bInsert true) or edits a 006 field of the given material type in the active record.
		/// </summary>
		private void Process006Action(Utility.RecordMediaType eMediaType, bool bInsert)
		{
			throw new NotImplementedException();
		}

		private void PrintAlignmentLabel()
		{
			throw new NotImplementedException();
		}

		internal void Logoff(bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		internal void LaunchLocalFileManager(Form parent)
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Batch
		internal void CloseBatchReports()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows the batch reports of a local file that were asked for.
		/// </summary>
		internal void LaunchViewBatchReports(String sFileName, bool bSearches, bool bActions, bool bExports, bool bLabels)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Shows one kind of batch report of a local file.
		/// </summary>
		internal void LaunchViewBatchReports(Db.BatchReportType eReportType, String sFileName)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Prints the batch reports of a local file that were asked for.
		/// </summary>
		internal void LaunchPrintBatchReports(String sFileName, bool bSearches, bool bActions, bool bExports, bool bLabels, bool bHoldings)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Opens the batch label printer (m_BatchLabelPrinter) if it is not open yet.
		/// </summary>
		internal void StartLabelBatch()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes the batch label printer.
		/// </summary>
		internal void EndLabelBatch()
		{
			throw new NotImplementedException();
		}
		#endregion

		#region Designer event handlers
		private void InactivityTimer_Tick(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CJKInputCode_KeyDown(object sender, KeyEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CJKInputCombo_Enter(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CJKInputCombo_KeyUp(object sender, KeyEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CJKInputCombo_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CJKEntrySearchButton_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CJKInputCodeClick(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CJKEntryInputMethod_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void tsALAEntryButton_ButtonClick(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void tsWCSearchQueryBox_KeyDown(object sender, KeyEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void tsWCSearchButton_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void clearWCSearchHistoryToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void clearWCQuickALAHistoryToolStripMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void SplitJoinToolbarsButton_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}


		private void QTUserToolsManageClick(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FileMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FileLogonMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FileLogoffMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void OnFilePrint(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FilePrintListMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FilePrintLabelsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FilePrintAccessionsListMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FileLocalFileManagerMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FileImportRecordsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void FileExitMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingSearchWorldcatMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingSearchOnlineSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingSearchOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingSearchLocalSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingSearchLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingBrowseWorldCatMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordBooksMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordComputerFilesMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordContinuingResourcesMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordMapsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordMixedMaterialsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordScoresMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordSoundRecordingsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateSingleRecordVisualMaterialsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingCreateConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingShowByOnlineSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingShowByLocalSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingShowDefaultOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void CatalogingShowDefaultLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesSearchLCNamesAndSubjectsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesSearchLCNamesAndSubjectsHistoryMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesSearchOnlineSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesSearchOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesSearchLocalSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesSearchLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesBrowseLCNamesAndSubjectsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordBlankRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordConferenceNameMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordCorporateNameMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordFamilyMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordGeographicsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordNameTitleMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordPersonalNameMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordSeriesMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateSingleRecordUniformTitleMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesCreateConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesShowByOnlineSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesShowByLocalSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesShowDefaultOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesShowDefaultLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesShowLCDistributedVersionMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AuthoritiesShowLCSupersededVersionsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditValidateMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditMARC8CharactersVerifyMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditMARC8CharactersClearMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditMARC8CharactersConvertToMARC8CJKMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditControlHeadingsAllMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditControlHeadingsSingleMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditControlHeadingsUncontrolSingleMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditControlHeadingsUncontrolAllMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditLinkingFieldsLinkFieldsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditLinkingFieldsUnlinkFieldsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteMenu_DropDownOpening(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteUndoMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteCutMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteCopyMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteCopyAsTextMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPastePasteMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPastePasteUnformattedMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteCancelChangesMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteDeleteFieldMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteCopyFieldMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteCopyControlNumberMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteInsertBlankFieldMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteMoveFieldMenu_DropDownOpening(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteMoveFieldUpMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditCutCopyPasteMoveFieldDownMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditInsertFromCitedRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditTransliterateArabicMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditTransliteratePersianMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditFindReplaceMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditDeriveNewWorldCatRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditDeriveNewConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataOnlineApplyDefaultMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataOnlineApplyByNameMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataOnlineApplyFromListMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataOnlineSetAsDefaultMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataLocalApplyDefaultMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataLocalApplyByNameMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataLocalApplyFromListMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditConstantDataLocalSetAsDefaultMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditGuidedEntryEditMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditGuidedEntryInsert006BooksMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditGuidedEntryInsert006ComputerFilesMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditGuidedEntryInsert541Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditGuidedEntryInsert583Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditEnterDiacriticsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditReformatMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditPreviousRecordArea_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditNextRecordAreaMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void EditClassifyMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionHoldingsUpdateHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionHoldingsProduceAndUpdateHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionHoldingsAlternateProduceAndUpdateMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionHoldingsDeleteHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionAddToAuthorityFileMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionReportErrorMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionSubmitForReviewMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionRecallSubmittedRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionLockWorldCatRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionReleaseRecordLockMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionReplaceRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionReplaceAndUpdateHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionLockLinkedAuthorityRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionSaveRecordToOnlineFileMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionSaveRecordToLocalFileMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionDeleteRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionCopyRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionMoveRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionExportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ActionSetStatusMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchEnterBibliographicSearchKeysMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchEnterAuthoritySearchKeysMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchHoldingsByVELTARIXNumberMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchProcessBatchMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsBibliographicSearchReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsBibliographicRecordActionReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsBibliographicExportReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsLabelPrintReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsAuthoritySearchReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsAuthorityRecordActionReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsAuthorityExportReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void BatchViewReportsHoldingsByVELTARIXNumberReportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewLabelMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewHoldingsDefaultMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewHoldingsAllMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewHoldingsStateMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewHoldingsRegionalMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewUserInformationMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewWelcomeMessageMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewVELTARIXUsageStatisticsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}


		private void ViewVELTARIXFixedFieldMenu_Select(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewVELTARIXFixedFieldTopMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewVELTARIXFixedFieldBottomMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewStatusBarMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewToolbarsClientMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewToolbarsWorldCatQuickSearchMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewToolbarsQuickToolsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewToolbarsCJKEntryMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewPinnedMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewAlignRightMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewNavigateRecordsAndListsBackMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewNavigateRecordsAndListsForwardMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewNavigateRecordsAndListsPreviousGroupMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewNavigateRecordsAndListsNextGroupMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewListTypeBriefMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ViewListTypeTruncatedMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}



		private void ToolsMacrosManageMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsMacrosStopMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsMacrosPauseRecordingMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsMacrosResumeRecordingMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsMacrosStopRecordingMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsMacrosConverttoVersion3MacroFormatMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}




		private void ToolsZ3950ConnectMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsZ3950SearchMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsZ3950DisconnectMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsCJKEDictionaryMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsFindInALibraryMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsLaunchLocalHoldingsMaintenanceMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsLaunchWebDeweyMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools1Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools2Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools3Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools4Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools5Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools6Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools7Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools8Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools9Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserTools10Menu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsUserToolsAssignMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsCheckSpellingMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ToolsRDAToolkitMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void WindowMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void WindowCascadeMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void WindowTileHorizontallyMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void WindowTileVerticallyMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void WindowArrangeIconsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void WindowCloseWindowMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void WindowCloseAllMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpClientHelpMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpMARCFieldHelpMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpTutorialMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpContactSupportMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksVELTARIXConnexionMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksClientDocumentationMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksOCLCMARCRecordsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksClientKnownProblemsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksWorldCatStatisticsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksRecordChangeRequestMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksVELTARIXSystemAlertsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpUsefulWebLinksAccessAndAuthorizationFormMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpLicenseAgreementMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HelpAboutVELTARIXConnexionClientMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void VELTARIXMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void VELTARIXDeleteRecordMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void VELTARIXSearchUserInformationMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void VELTARIXActiveLockInformationMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void VELTARIXDumpCDFMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ECSCatalogingMenu_Popup(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ECSCatalogingIngestRecordsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ECSCatalogingReturnRecordsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void ECSCatalogingOptionsMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void MergeLinkBibDialogMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void MergeAddToLinkBibMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void MergeMergeMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void MergeCancelMergeMenu_Click(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AppDesktop_Closing(object sender, CancelEventArgs e)
		{
			throw new NotImplementedException();
		}

		private void AppDesktop_Load(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Handler of the MenuComplete event; an overload beside Form.OnMenuComplete(EventArgs).
		/// </summary>
		private void OnMenuComplete(object sender, System.EventArgs e)
		{
			throw new NotImplementedException();
		}

		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			throw new NotImplementedException();
		}
		#endregion
	}
}
