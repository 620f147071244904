/*
 * Declares the main window's controls and state, and handles its menu, toolbar and form events.
 * The constructor sets the culture, the resources and the folders, then leaves the slow profile
 * load to a one-shot timer that the Load handler starts; until then every menu item except File >
 * Exit stays disabled. MenuItemEnabled alone decides whether a command may run, first from the
 * item's properties in m_htMenus and then from the menu update handlers. Menus recompute their
 * items when they open, and toolbar buttons copy the state of the menu item held in their Tag.
 * Most handlers check that state, delegate to the record manager, list manager or host session,
 * then refresh the menu states.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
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
		/// <summary>
		/// Counts idle seconds toward the host time-out in InactivityTimer_Tick; LoadProfileHelper
		/// enables it and AppDesktop_Closing stops it.
		/// </summary>
		internal System.Windows.Forms.Timer InactivityTimer;
		internal Microsoft.Samples.AppUpdater.AppUpdater appUpdater;
		/// <summary>
		/// The CJK entry toolbar; its visibility follows m_bShowToolbarCJKEntry and the matching
		/// View &gt; Toolbars item.
		/// </summary>
		internal System.Windows.Forms.ToolStrip CJKEntryToolStrip;
		internal System.Windows.Forms.ToolStripLabel CJKCodeLabel;
		/// <summary>
		/// The box for the input code; codes already looked up are kept at the top of its item list
		/// and can be picked again.
		/// </summary>
		internal System.Windows.Forms.ToolStripComboBox CJKInputCombo;
		internal System.Windows.Forms.ToolStripButton CJKEntrySearchButton;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		/// <summary>
		/// Lists the characters found for the last code; its own text is saved in m_CJKResultsText
		/// while it shows a result.
		/// </summary>
		internal System.Windows.Forms.ToolStripSplitButton ResultsSplitButton;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
		/// <summary>
		/// Holds the input method items; CJKEntryInputMethod_Click keeps exactly one of them
		/// checked.
		/// </summary>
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
		/// <summary>
		/// The ALA button of the CJK toolbar; its picker inserts into CJKInputCombo.
		/// </summary>
		internal System.Windows.Forms.ToolStripSplitButton CJKEntryTSALAEntrySplitButton;
		internal System.Windows.Forms.ToolStripPanel toolStripPanelBottom;
		internal System.Windows.Forms.ToolStripPanel toolStripPanelLeft;
		/// <summary>
		/// The quick search toolbar, which searches WorldCat with the query in tsWCSearchQueryBox.
		/// </summary>
		internal System.Windows.Forms.ToolStrip WCSearchToolStrip;
		/// <summary>
		/// The query box; its items are the latest queries, newest first, at most
		/// MAX_WCSEARCH_HISTORY of them.
		/// </summary>
		internal System.Windows.Forms.ToolStripComboBox tsWCSearchQueryBox;
		internal System.Windows.Forms.ToolStripSplitButton tsWCSearchSplitButton;
		internal System.Windows.Forms.ToolStripMenuItem clearWCSearchHistoryToolStripMenuItem;
		/// <summary>
		/// The ALA button of the quick search toolbar. Its drop-down starts with the clear item and
		/// a separator, followed by the characters inserted earlier.
		/// </summary>
		internal System.Windows.Forms.ToolStripSplitButton WCQuickTSALAEntryButton;
		internal System.Windows.Forms.ToolStripMenuItem clearWCQuickALAHistoryToolStripMenu;
		internal System.Windows.Forms.ToolStripSeparator toolStripSeparator44;
		internal System.Windows.Forms.ToolStripPanel toolStripPanelTop;
		/// <summary>
		/// The first row of the client toolbar: the buttons built from the toolbar setting,
		/// inserted before SplitJoinToolbarsButton, which InitToolbar keeps.
		/// </summary>
		internal System.Windows.Forms.ToolStrip ClientToolStrip;
		/// <summary>
		/// Switches the client toolbar between one row and two rows.
		/// </summary>
		internal System.Windows.Forms.ToolStripButton SplitJoinToolbarsButton;
		internal System.Windows.Forms.ToolStrip QuickToolsToolStrip;
		internal System.Windows.Forms.ToolStripSplitButton QTTextStringsSplitButton;
		/// <summary>
		/// The drop-down of the assigned user tools, refilled by LoadQTUserToolsSplitButton.
		/// </summary>
		internal System.Windows.Forms.ToolStripSplitButton QTUserToolsSplitButton;
		/// <summary>
		/// The tree that every menu search and every enable pass walks: FindMenuItem,
		/// BuildMenuHashtable, EnableMenuItems and DisableAllMenuItems.
		/// </summary>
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
		/// <summary>
		/// The one item MenuItemEnabled allows before the menu update handlers exist.
		/// </summary>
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
		/// <summary>
		/// Its drop-down also receives the list of open windows (MdiWindowListItem). Those items
		/// have no name, so the enable passes skip them.
		/// </summary>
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
		/// <summary>
		/// Shown and hidden together with AppStatusBar by ShowStatusBars.
		/// </summary>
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
		/// <summary>
		/// Shows the institution code that InitInstHT sets.
		/// </summary>
		internal System.Windows.Forms.StatusBarPanel StatusInstCode;
		internal System.Windows.Forms.StatusBarPanel StatusEdited;
		internal System.Windows.Forms.StatusBarPanel StatusInsertMode;
		/// <summary>
		/// Shows the minutes left before the time-out while the user is logged on; emptied when the
		/// session ends.
		/// </summary>
		internal System.Windows.Forms.StatusBarPanel StatusTimeOut;
		/// <summary>
		/// The second row of the client toolbar. It is filled only in two-row mode and shown only
		/// when the client toolbar is shown as well.
		/// </summary>
		internal System.Windows.Forms.ToolStrip ClientToolStrip2;
		internal System.Windows.Forms.ToolStripMenuItem mergeToolStripMenuItem;
		#endregion

		#region Application state
		/// <summary>
		/// The profile's options; null until the profile is loaded. Font, print, label, time-out
		/// and export settings are read from it.
		/// </summary>
		internal Options m_Options = null;
		/// <summary>
		/// Source of the quick search options, the saved queries and the Derive field groups.
		/// </summary>
		internal DialogSettings m_DialogSettings = null;
		/// <summary>
		/// The logged-on user. LoggedOn, InitInstHT and InitRecordManager read its state and
		/// symbols, and a null value counts as logged off.
		/// </summary>
		internal UserInfo m_UserInfo = null;
		/// <summary>
		/// Owns the record windows; most handlers ask it for the active record and do nothing when
		/// there is none.
		/// </summary>
		internal RecordManager m_RecordManager = null;
		internal ListManager m_ListManager = null;
		/// <summary>
		/// The session with the online host; every search, record action, logon and logoff goes
		/// through it.
		/// </summary>
		internal HostSession m_HostSession = null;
		/// <summary>
		/// Holds the local files (bibliographic, authority and their constant data) that the local
		/// search and show commands use.
		/// </summary>
		internal LocalDBUI m_LocalDbUI = null;
		/// <summary>
		/// A single dialog instance that LaunchLocalFileManager shows modally each time; it also
		/// names the default local files the batch commands use.
		/// </summary>
		internal LocalFileManagerDlg m_LocalFileManager = null;
		internal FinalActions m_FinalActions = null;
		/// <summary>
		/// Null until the profile is loaded; while it is null, MenuItemEnabled allows only File
		/// &gt; Exit.
		/// </summary>
		internal MenuUpdateHandlers m_menuUpdateHandlers = null;
		/// <summary>
		/// The profile's keymaps. HandleKeyDown runs the macros mapped to keys, and the record
		/// manager receives the same object.
		/// </summary>
		private Keymaps m_Keymaps = null;
		/// <summary>
		/// Created by InitializeRemotingManager; ResetRemotingServiceDirectory points it at the
		/// host address from the options.
		/// </summary>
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
		/// <summary>
		/// Created in the constructor and handed to the record manager, so record windows report
		/// activation to OnWindowActivation.
		/// </summary>
		private WindowActivationEventReceiver m_WindowActivationHandler = null;
		private ForwardKeyEvent m_ForwardKeyHandler = null;
		private ClientMetric clientMetric = new ClientMetric();
		/// <summary>
		/// One-shot timer that loads the profile once the window is shown.
		/// </summary>
		private System.Windows.Forms.Timer m_LoadProfileTimer = null;
		/// <summary>
		/// Set once the profile load has run; the inactivity tick and the closing handler do
		/// nothing until it is true.
		/// </summary>
		private bool m_bProfileLoaded = false;
		/// <summary>
		/// Menu item name -> MenuProperties (where the item is shown: menu, toolbar, editors).
		/// </summary>
		private Hashtable m_htMenus = new Hashtable();
		/// <summary>
		/// The user tool slots; an empty slot is null.
		/// </summary>
		private UserToolDefinition[] m_UserTools = new UserToolDefinition[NUM_USERTOOLS];
		/// <summary>
		/// Full path of the profile's options file, set by SetupOptionsFile.
		/// </summary>
		private String m_sUserSettingsFile = null;
		private String m_sTextStringsPath = null;
		/// <summary>
		/// Error text returned by the last CompileMacros call, or null.
		/// </summary>
		private String m_macroErrorMessages = null;

		// Toolbars
		private String m_sToolbarSetting = null;
		/// <summary>
		/// Ends with a directory separator, so CreateToolbarButton appends file names to it
		/// directly.
		/// </summary>
		private String m_sBitmapDir = null;
		private String m_sLarge = null;
		/// <summary>
		/// The name that stands for a separator in a toolbar setting. It is compared with the
		/// trimmed entries and never treated as a menu name.
		/// </summary>
		private String m_sEnglishSeparator = null;
		private String m_sDefaultBitmapFile = null;
		private String m_sBitmapFileExt = null;
		/// <summary>
		/// Placed after a button's base name when its bitmap path is built, and before
		/// m_sBitmapFileExt.
		/// </summary>
		private String m_sBitmapFileSuffix = null;
		/// <summary>
		/// InitToolbar applies this as ImageScalingSize to every toolbar before the buttons are
		/// built.
		/// </summary>
		private Size m_ToolbarImageSize;
		/// <summary>
		/// Shared by every button that has no bitmap of its own and by the designer's buttons;
		/// Dispose releases it once.
		/// </summary>
		private Image m_ToolbarDefaultImage = null;
		/// <summary>
		/// True for two rows; SetToolbarsFromOptionsFile then splits the buttons between
		/// ClientToolStrip and ClientToolStrip2.
		/// </summary>
		private bool m_bClientToolStripTwoRows = false;
		private bool m_bShowToolbarClient = true;
		private bool m_bShowToolbarWCQuickSearch = true;
		private bool m_bShowToolbarQuickTools = true;
		private bool m_bShowToolbarCJKEntry = false;

		// View states
		private int m_nViewVELTARIXFixedFieldState = FIXED_FIELD_TOP;
		/// <summary>
		/// Stored in the profile as its integer value when the window closes.
		/// </summary>
		private ViewLinkedFields m_eViewLinkedFieldsState = ViewLinkedFields.BothLatinAndOther;

		// WorldCat quick search settings
		internal bool m_bWCSearchSCIPIOOnly = false;
		internal bool m_bWCSearchIncludeIRIndexes = false;
		/// <summary>
		/// Replaced by the stored value only when that number is a defined WCSearchResultListType
		/// value.
		/// </summary>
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

		/// <summary>
		/// Starts as the default profile name from the message resources and changes with
		/// SetupProfilePath.
		/// </summary>
		internal String AppCurrentProfileName
		{
			get { return m_sAppCurrentProfileName; }
		}

		/// <summary>
		/// Folder of the profile in use.
		/// </summary>
		internal static String AppCurrentProfilePath
		{
			// Static, like its field, so any class can read the profile folder without a reference
			// to the window.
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
			// Reads false while m_UserInfo is null, so it can be asked before the first logon.
			get { return (m_UserInfo != null) && m_UserInfo.LoggedOn; }
		}
		#endregion

		#region Constructor and Dispose
		/// <summary>
		/// Sets the statics and paths, builds the main window (InitializeComponent) and creates the
		/// profile load timer, which AppDesktop_Load starts.
		/// </summary>
		public AppDesktop()
		{
			// The statics are set before InitializeComponent, so everything the designer's
			// handlers read is there.
			Assembly assembly = Assembly.GetExecutingAssembly();
			// Every resource lookup in the class passes m_ci explicitly; SetInterfaceLanguage may
			// replace it later.
			m_ci = CultureInfo.CurrentUICulture;
			// Base names of embedded resources of this assembly. SystemStrings supplies setting
			// keys and file names; MessageStrings supplies the texts shown to the user.
			m_SystemResourceMgr = new ResourceManager("Connex.SystemStrings", assembly);
			m_MessageResourceMgr = new ResourceManager("Connex.MessageStrings", assembly);
			// The name is the program's own product name, taken from its assembly.
			object[] aoProduct = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
			// Without an AssemblyProductAttribute the assembly's simple name is used. The same
			// name also names the data folder below, so changing it moves the user's data.
			m_sAppName = (aoProduct.Length > 0) ? ((AssemblyProductAttribute)aoProduct[0]).Product : assembly.GetName().Name;
			m_sClientVersion = assembly.GetName().Version.ToString();
			m_sOSVersion = Environment.OSVersion.ToString();

			// Paths: the exe folder holds the shipped defaults; the user's data and profiles
			// are kept under the application data folder.
			m_sAppExePath = Path.GetDirectoryName(Path.GetFullPath(assembly.Location));
			// The trailing separator lets the exe path be joined by plain concatenation as well as
			// by Path.Combine.
			if (!m_sAppExePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				m_sAppExePath += Path.DirectorySeparatorChar;
			}
			// The user's data lives in a folder named after the application, under the roaming
			// application data folder.
			m_sAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), m_sAppName);
			m_sAppProfilesPath = Path.Combine(m_sAppDataPath, "Profiles");
			// CreateDirectory also creates the data folder above it, and does nothing when both
			// folders already exist.
			Directory.CreateDirectory(m_sAppProfilesPath);
			// The profiles file (default profile, prompt for a profile) starts from the shipped one.
			string sProfilesFile = m_SystemResourceMgr.GetString("ProfileXMLFileName", m_ci);
			// The shipped file is copied only when the profiles folder has none, so an edited copy
			// is never overwritten; with no shipped file nothing is copied.
			if (!File.Exists(Path.Combine(m_sAppProfilesPath, sProfilesFile))
				&& File.Exists(Path.Combine(m_sAppExePath, sProfilesFile)))
			{
				File.Copy(Path.Combine(m_sAppExePath, sProfilesFile), Path.Combine(m_sAppProfilesPath, sProfilesFile));
			}
			// Only the name and path are set here; SetupProfilePath creates the profile folder
			// itself.
			m_sAppCurrentProfileName = m_MessageResourceMgr.GetString("AppDefaultProfile", m_ci);
			m_sAppCurrentProfilePath = Path.Combine(m_sAppProfilesPath, m_sAppCurrentProfileName);

			// Runs after the statics and paths above, so the designer's handlers find them set.
			InitializeComponent();

			m_WindowActivationHandler = new WindowActivationEventReceiver(OnWindowActivation);
			m_MacroEvent = new MacroEventReceiver(OnMacroEvent);

			// The profile is loaded by a one-shot timer that AppDesktop_Load starts, so the
			// main window is shown before the (long) load runs.
			m_LoadProfileTimer = new System.Windows.Forms.Timer(components);
			// The timer lives in the components container, so Dispose releases it with the other
			// designer components. LoadProfileTick runs 100 ms after Load starts the timer.
			m_LoadProfileTimer.Interval = 100;
			// Stays off until AppDesktop_Load starts it.
			m_LoadProfileTimer.Enabled = false;
			m_LoadProfileTimer.Tick += new System.EventHandler(LoadProfileTick);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is null when the designer created no container components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The default toolbar image is not in the container, so it is released here. Setting
			// it to null keeps a second Dispose from releasing it again.
			if (disposing && (m_ToolbarDefaultImage != null))
			{
				m_ToolbarDefaultImage.Dispose();
				m_ToolbarDefaultImage = null;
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
			// m_sAppCurrentProfilePath is static, so the new path is seen at once through
			// AppCurrentProfilePath.
			m_sAppCurrentProfileName = sProfileName;
			m_sAppCurrentProfilePath = Path.Combine(m_sAppProfilesPath, sProfileName);
			if (!Directory.Exists(m_sAppCurrentProfilePath))
			{
				Directory.CreateDirectory(m_sAppCurrentProfilePath);
			}
			// A new profile gets the shipped text strings; an existing copy is kept.
			CopyFileToCurrentProfilePath("TextStrings.xml");
		}

		/// <summary>
		/// Refreshes the data-folder copy of the web links file and points Utility at that copy,
		/// not at the shipped file. Web link and field help lookups then read it.
		/// </summary>
		private void SetupWebLinksFile()
		{
			SetupDownloadableFile(WEBLINKS_FILE);
			Utility.WebLinksFile = Path.Combine(m_sAppDataPath, WEBLINKS_FILE);
		}

		/// <summary>
		/// Sets m_sUserSettingsFile, the profile's options file.
		/// </summary>
		private void SetupOptionsFile()
		{
			// A new profile starts from the options file shipped beside the program.
			CopyFileToCurrentProfilePath(OPTIONS_FILE);
			// The path always points into the current profile folder, so SetupProfilePath must run
			// first.
			m_sUserSettingsFile = Path.Combine(m_sAppCurrentProfilePath, OPTIONS_FILE);
		}

		/// <summary>
		/// Restores the main window's size, position and state from the profile.
		/// </summary>
		private void SetupMainFormState(String sMainSection)
		{
			// All three values are strings from the main section; a missing value leaves its step
			// below without effect.
			string sSize = m_ProfileSettings.GetSetting(sMainSection, "MainWindowSize");
			string sPoint = m_ProfileSettings.GetSetting(sMainSection, "MainWindowPoint");
			string sState = m_ProfileSettings.GetSetting(sMainSection, "MainWindowState");

			// Size and position are restored only when both are stored and readable; a window
			// that would be too small is left as it is.
			int nWidth, nHeight, nX, nY;
			// Both pairs must parse and the size must be at least 200 by 150. For example,
			// "1024,768" with "40,30" places a 1024 by 768 window at (40,30), while "150,100"
			// leaves the bounds unchanged.
			if (ParseIntPair(sSize, out nWidth, out nHeight) && ParseIntPair(sPoint, out nX, out nY)
				&& nWidth >= 200 && nHeight >= 150)
			{
				// The state is set to Normal first, so the bounds apply to the restored window and
				// not to a maximized one.
				WindowState = FormWindowState.Normal;
				Bounds = new Rectangle(nX, nY, nWidth, nHeight);
			}
			// The window is never restored minimized.
			if (sState == "Normal")
			{
				WindowState = FormWindowState.Normal;
			}
			else if (sState == "Maximized")
			{
				WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// Shows or hides both status bars from the profile's ViewStatusBar setting; they are shown
		/// when the profile has no such element.
		/// </summary>
		private void SetupStatusBarViewState(String sMainSection)
		{
			bool bShow = true;
			if (m_ProfileSettings.DoesElementExist(sMainSection, "ViewStatusBar"))
			{
				m_ProfileSettings.GetSetting(sMainSection, "ViewStatusBar", ref bShow);
			}
			ShowStatusBars(bShow);
		}

		/// <summary>
		/// Makes sure the profile has a copy of a data file that can be downloaded with updates.
		/// </summary>
		private void SetupDownloadableFile(String sFileName)
		{
			// The copy in the data folder is the one an update replaces; it is refreshed from
			// the shipped file when that is newer.
			string sShipped = Path.Combine(m_sAppExePath, sFileName);
			string sCopy = Path.Combine(m_sAppDataPath, sFileName);
			// With no shipped file there is nothing to refresh, and any existing copy stays as it
			// is.
			if (!File.Exists(sShipped))
			{
				return;
			}
			// A shipped file written after the copy replaces it, since overwrite is true. An older
			// or equally old shipped file leaves the copy, and any update downloaded into it, in
			// place.
			if (!File.Exists(sCopy) || File.GetLastWriteTimeUtc(sShipped) > File.GetLastWriteTimeUtc(sCopy))
			{
				Directory.CreateDirectory(m_sAppDataPath);
				File.Copy(sShipped, sCopy, true);
			}
		}

		/// <summary>
		/// Copies a file shipped beside the program into the current profile folder when the
		/// profile has none; m_sAppCurrentProfilePath must already be set.
		/// </summary>
		private void CopyFileToCurrentProfilePath(String sFileName)
		{
			// The profile's own copy, once there, is never overwritten: it holds the user's changes.
			string sProfileFile = Path.Combine(m_sAppCurrentProfilePath, sFileName);
			string sShipped = Path.Combine(m_sAppExePath, sFileName);
			// Both checks come first, so File.Copy with overwrite false never meets an existing
			// target; nothing happens when the program ships no such file.
			if (!File.Exists(sProfileFile) && File.Exists(sShipped))
			{
				Directory.CreateDirectory(m_sAppCurrentProfilePath);
				File.Copy(sShipped, sProfileFile, false);
			}
		}

		/// <summary>
		/// Reads the quick search options from the dialog settings, then fills the query box's
		/// history; m_DialogSettings and m_Options must be loaded first.
		/// </summary>
		private void SetupWorldCatSearchingOptions()
		{
			m_DialogSettings.GetSetting(WCSEARCH_DIALOG, "SCIPIOOnly", ref m_bWCSearchSCIPIOOnly);
			m_DialogSettings.GetSetting(WCSEARCH_DIALOG, "IncludeIRIndexes", ref m_bWCSearchIncludeIRIndexes);
			int nListType = (int)m_eWCSearchResultsListChoice;
			// GetSetting's result and Enum.IsDefined together guard the cast: a missing setting,
			// or a stored number outside the enum, keeps the default list type.
			if (m_DialogSettings.GetSetting(WCSEARCH_DIALOG, "ResultsListType", ref nListType)
				&& Enum.IsDefined(typeof(WCSearchResultListType), nListType))
			{
				m_eWCSearchResultsListChoice = (WCSearchResultListType)nListType;
			}
			// A profile with SCIPIO turned off never limits the search to it.
			if (m_Options.DisableSCIPIO)
			{
				m_bWCSearchSCIPIOOnly = false;
			}
			// The history is read from the same dialog settings section.
			LoadWCSearchHistory();
		}

		/// <summary>
		/// Switches the interface culture for the resources, the record manager and the list
		/// manager. An empty, unknown or unchanged language name does nothing.
		/// </summary>
		private void SetInterfaceLanguage(String sLanguage)
		{
			if (String.IsNullOrEmpty(sLanguage))
			{
				return;
			}
			CultureInfo ci = null;
			try
			{
				// An unknown culture name throws an ArgumentException, or a class derived from it,
				// which is caught below.
				ci = new CultureInfo(sLanguage);
			}
			catch (ArgumentException)
			{
				// An unknown language name keeps the current one.
				return;
			}
			// When the culture name is the same as now, nothing is applied again.
			if (m_ci != null && m_ci.Name == ci.Name)
			{
				return;
			}
			m_ci = ci;
			// The thread's UI culture changes too, so resource lookups that do not pass m_ci also
			// follow the new language.
			System.Threading.Thread.CurrentThread.CurrentUICulture = ci;
			if (m_RecordManager != null)
			{
				m_RecordManager.Culture = ci;
				m_RecordManager.ApplyCultureChange(ci);
			}
			if (m_ListManager != null)
			{
				m_ListManager.ApplyCultureChange(ci);
			}
		}

		/// <summary>
		/// Finishes a profile load. The Window menu becomes the MDI window list (WinForms appends
		/// the open children there as unnamed items), the caption names the profile, the keymaps go
		/// to the record manager and the inactivity count starts fresh.
		/// </summary>
		private void LoadProfileHelper()
		{
			// The Window menu lists the open windows; the caption names the profile in use.
			ConnexionMainMenuStrip.MdiWindowListItem = WindowMenu;
			// The caption is the application name, " - ", then the profile name.
			Text = AppName + " - " + m_sAppCurrentProfileName;
			if (m_RecordManager != null)
			{
				m_RecordManager.keymaps = m_Keymaps;
			}
			// Reset before the timer starts, so the first time-out is counted from the load.
			m_nInactivityTimerTicks = 0;
			InactivityTimer.Enabled = true;
		}

		private void InitializeRemotingManager()
		{
			m_RemotingMgr = new RemotingMgr();
		}

		/// <summary>
		/// Points the remote services at the host address of the options.
		/// </summary>
		private void ResetRemotingServiceDirectory()
		{
			// Requires m_RemotingMgr from InitializeRemotingManager and loaded options.
			m_RemotingMgr.ServiceURL = m_Options.URLGeneral;
		}

		/// <summary>
		/// Rebuilds the table of the user's symbols and the status bar's institution code.
		/// </summary>
		private void InitInstHT()
		{
			// The symbols of the user's institution, by the names the status bar shows them under.
			m_htInst.Clear();
			// The table was cleared just before, so with no user it ends empty; the status bar
			// text changes only when there is a user.
			if (m_UserInfo != null)
			{
				m_htInst["InstCode"] = m_UserInfo.InstCode;
				m_htInst["HoldLibCode"] = m_UserInfo.HoldLibCode;
				m_htInst["NUCSymbol"] = m_UserInfo.NUCSymbol;
				m_htInst["DefClassScheme"] = m_UserInfo.DefClassScheme;
				StatusInstCode.Text = m_UserInfo.InstCode;
			}
		}

		/// <summary>
		/// Gives the record manager what it needs from the main window: paths, culture, keymaps,
		/// event receivers, the Derive field groups, the logon state and the user's symbols, then
		/// the settings taken from the options.
		/// </summary>
		internal void InitRecordManager()
		{
			// With no record manager yet, there is nothing to set up.
			if (m_RecordManager == null)
			{
				return;
			}
			m_RecordManager.AppExePath = m_sAppExePath;
			m_RecordManager.MainAppName = AppName;
			m_RecordManager.Culture = m_ci;
			m_RecordManager.keymaps = m_Keymaps;
			m_RecordManager.MacroEvent = m_MacroEvent;
			// Read from the web links file, so SetupWebLinksFile must have run.
			m_RecordManager.FieldHelpPath = Utility.GetWebLinksURL("FieldHelpLinks", "MARCFieldHelpPath");
			m_RecordManager.WindowActivateEvent = m_WindowActivationHandler;
			m_RecordManager.ForwardKey = m_ForwardKeyHandler;
			m_RecordManager.ContextMenuEvent = new ContextMenuEventReceiver(OnContextMenuHandler);
			// New record windows show the fixed fields in the current view state.
			m_RecordManager.SetFixedEditorViewTypes(m_nViewVELTARIXFixedFieldState);
			m_RecordManager.ChildClosingEvent = new WindowClosingEventReceiver(OnRecordWindowClosing);
			// The field groups Derive copies (RecordManager.DeriveRecordFields, one digit a group):
			// all but the local 9xx fields, unless the profile names others.
			string sDeriveFields = "1111111111111111110";
			// The default is passed by ref so the dialog settings can replace it with the
			// profile's value.
			m_DialogSettings.GetSetting("DeriveRecord", "Fields", ref sDeriveFields);
			m_RecordManager.DeriveRecordFields = sDeriveFields;
			// The logon state and the user's symbols follow the session (this runs again after
			// every logon and logoff).
			m_RecordManager.LoggedOn = LoggedOn;
			if (m_UserInfo != null)
			{
				m_RecordManager.HoldingLibrary = m_UserInfo.HoldLibCode;
				m_RecordManager.InstSymbol = m_UserInfo.InstCode;
				m_RecordManager.NUCSymbol = m_UserInfo.NUCSymbol;
				m_RecordManager.DefClassScheme = m_UserInfo.DefClassScheme;
				m_RecordManager.LogonAuthoLevel = m_UserInfo.AuthoLevel;
				m_RecordManager.VELTARIXLogonTime = m_UserInfo.VELTARIXLogonTime;
			}
			// Fonts, default statuses and export exclusions come from the options, and need
			// m_Options loaded.
			UpdateRecordManagerOptions();
		}

		/// <summary>
		/// Copies fonts, default My Status values and excluded export fields from the options into
		/// the record manager; without both objects it does nothing.
		/// </summary>
		private void UpdateRecordManagerOptions()
		{
			if (m_RecordManager == null || m_Options == null)
			{
				return;
			}
			// An empty font name keeps the editor's current font.
			if (!String.IsNullOrEmpty(m_Options.RecFontName))
			{
				m_RecordManager.FontName = m_Options.RecFontName;
			}
			// A size of 0 or less keeps the current one. Other sizes are rounded to a whole point
			// with Math.Round's banker's rounding: 9.4 gives 9, 10.5 gives 10 and 11.5 gives 12.
			if (m_Options.RecFontSize > 0)
			{
				m_RecordManager.FontSize = (int)Math.Round(m_Options.RecFontSize);
			}
			m_RecordManager.DefaultBibMyStatus = m_Options.DefaultBibMyStatus;
			m_RecordManager.UseDefaultBibMyStatus = m_Options.DefaultBibMyStatusChecked;
			m_RecordManager.DefaultAuthMyStatus = m_Options.DefaultAuthMyStatus;
			m_RecordManager.UseDefaultAuthMyStatus = m_Options.DefaultAuthMyStatusChecked;
			m_RecordManager.BibExcludedExportFields = m_Options.ExportBibFieldsDelete;
			m_RecordManager.AuthExcludedExportFields = m_Options.ExportAuthFieldsDelete;
		}

		/// <summary>
		/// Colours the MDI workspace behind the child windows.
		/// </summary>
		private void SetBackColor()
		{
			// The workspace behind the child windows takes the profile's colour (an HTML colour
			// or a known colour name), or the system's workspace colour.
			Color color = SystemColors.AppWorkspace;
			if (m_ProfileSettings != null)
			{
				string sColor = m_ProfileSettings.GetSetting(m_SystemResourceMgr.GetString("Options", m_ci), "BackColor");
				if (!String.IsNullOrEmpty(sColor))
				{
					try
					{
						// Values such as "#C0C0C0" or "Silver" are read; text that FromHtml cannot
						// read throws and falls back to the system colour below.
						color = ColorTranslator.FromHtml(sColor);
					}
					catch (Exception)
					{
						color = SystemColors.AppWorkspace;
					}
				}
			}
			// The MdiClient control that an MDI container creates is the workspace itself, so its
			// colour is the one set.
			foreach (Control control in Controls)
			{
				if (control is MdiClient)
				{
					control.BackColor = color;
				}
			}
		}
		#endregion

		#region Toolbars
		/// <summary>
		/// Sets the folder of the toolbar bitmaps beside the program.
		/// </summary>
		private void SetPathToToolbarBitmaps()
		{
			m_sBitmapDir = Path.Combine(m_sAppExePath, "Bitmaps") + Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// Returns the toolbar setting with button names of older versions replaced by the current ones.
		/// </summary>
		private String UpgradeButtonNames(String sToolbarSetting)
		{
			if (sToolbarSetting == null)
			{
				return null;
			}
			// For example, " FileLogonMenu,EditValidatemenu" becomes
			// "FileLogonMenu,EditValidateMenu". Each entry is trimmed and names get their current
			// spelling, while empty entries stay empty and the separator name is kept as it is.
			string[] asNames = sToolbarSetting.Split(new char[] { TOOLBAR_SETTING_SEPARATOR });
			for (int i = 0; i < asNames.Length; i++)
			{
				string sName = asNames[i].Trim();
				if (sName != "" && sName != m_sEnglishSeparator)
				{
					sName = GetUpgradedMenuName(sName);
				}
				asNames[i] = sName;
			}
			// The names are joined again with the same separator, without spaces and in their
			// original order.
			return String.Join(TOOLBAR_SETTING_SEPARATOR.ToString(), asNames);
		}

		/// <summary>
		/// Empties the client toolbars before they are rebuilt, then sets every toolbar's image
		/// size and gives the designer's buttons the default image.
		/// </summary>
		private void InitToolbar()
		{
			// Only the split/join button is the designer's; every other button is built from
			// the toolbar setting.
			for (int i = ClientToolStrip.Items.Count - 1; i >= 0; i--)
			{
				// The loop walks backwards so RemoveAt never shifts an index still to be visited.
				// Removed items are disposed because new ones replace them.
				ToolStripItem item = ClientToolStrip.Items[i];
				if (item != SplitJoinToolbarsButton)
				{
					ClientToolStrip.Items.RemoveAt(i);
					item.Dispose();
				}
			}
			// The second row holds only built items, so all of them go.
			for (int i = ClientToolStrip2.Items.Count - 1; i >= 0; i--)
			{
				ToolStripItem item = ClientToolStrip2.Items[i];
				ClientToolStrip2.Items.RemoveAt(i);
				item.Dispose();
			}
			// The image size is set before SetToolbarsFromOptionsFile adds the buttons.
			ClientToolStrip.ImageScalingSize = m_ToolbarImageSize;
			ClientToolStrip2.ImageScalingSize = m_ToolbarImageSize;
			QuickToolsToolStrip.ImageScalingSize = m_ToolbarImageSize;
			WCSearchToolStrip.ImageScalingSize = m_ToolbarImageSize;
			CJKEntryToolStrip.ImageScalingSize = m_ToolbarImageSize;
			SplitJoinToolbarsButton.Image = m_ToolbarDefaultImage;
			QTTextStringsSplitButton.Image = m_ToolbarDefaultImage;
			QTUserToolsSplitButton.Image = m_ToolbarDefaultImage;
			tsWCSearchSplitButton.Image = m_ToolbarDefaultImage;
			WCQuickTSALAEntryButton.Image = m_ToolbarDefaultImage;
			CJKEntryTSALAEntrySplitButton.Image = m_ToolbarDefaultImage;
		}

		/// <summary>
		/// Builds the client toolbar buttons from m_sToolbarSetting and places them in one or two
		/// rows.
		/// </summary>
		private void SetToolbarsFromOptionsFile()
		{
			string sSetting = m_sToolbarSetting;
			if (sSetting == null)
			{
				sSetting = DEFAULT_TOOLBAR_SETTING;
			}
			ArrayList alItems = new ArrayList();
			string[] asNames = sSetting.Split(new char[] { TOOLBAR_SETTING_SEPARATOR });
			foreach (string s in asNames)
			{
				// Entries are trimmed, so names saved with spaces after the commas still match.
				string sName = s.Trim();
				if (sName == "")
				{
					continue;
				}
				if (sName == m_sEnglishSeparator)
				{
					alItems.Add(new ToolStripSeparator());
					continue;
				}
				// Names of items that are gone or hidden from the toolbar are skipped.
				ToolStripMenuItem menuItem = FindMenuItem(sName);
				// A name no longer in the menu is dropped without a message.
				if (menuItem == null)
				{
					continue;
				}
				// m_htMenus holds only leaf items, so a name found in the menu but missing from
				// the table still gets a button; only a stored m_bShowButton of false hides one.
				MenuProperties props = (MenuProperties)m_htMenus[sName];
				if (props != null && !props.m_bShowButton)
				{
					continue;
				}
				alItems.Add(CreateToolbarButton(menuItem));
			}

			// Two rows: the second half of the buttons goes to the second client toolbar.
			int nFirstRow = alItems.Count;
			if (m_bClientToolStripTwoRows)
			{
				// Separators count toward the halves. For example, 9 entries in two-row mode give
				// (9 + 1) / 2 = 5, so entries 0 to 4 stay on the first row and 5 to 8 go to the
				// second; with one row all 9 stay.
				nFirstRow = (alItems.Count + 1) / 2;
			}
			// Buttons go in before the split/join button, and nInsert moves on with each one, so
			// the setting's order is kept and that button stays last on the first row.
			int nInsert = ClientToolStrip.Items.IndexOf(SplitJoinToolbarsButton);
			for (int i = 0; i < alItems.Count; i++)
			{
				if (i < nFirstRow)
				{
					ClientToolStrip.Items.Insert(nInsert++, (ToolStripItem)alItems[i]);
				}
				else
				{
					ClientToolStrip2.Items.Add((ToolStripItem)alItems[i]);
				}
			}
			// The second row shows only in two-row mode and only while the client toolbar is
			// shown.
			if (m_bClientToolStripTwoRows && m_bShowToolbarClient)
			{
				ClientToolStrip2.Show();
			}
			else
			{
				ClientToolStrip2.Hide();
			}
		}

		/// <summary>
		/// Both client rows take the enabled states of their menu items.
		/// </summary>
		private void SetButtonsState()
		{
			SetButtonsState(ClientToolStrip);
			SetButtonsState(ClientToolStrip2);
		}


		/// <summary>
		/// Rebuilds the quick tools' user tool drop-down from the assigned slots.
		/// </summary>
		private void LoadQTUserToolsSplitButton()
		{
			// One drop-down entry per assigned user tool; the entry runs the tool's menu item.
			QTUserToolsSplitButton.DropDownItems.Clear();
			for (int i = 0; i < NUM_USERTOOLS; i++)
			{
				UserToolDefinition utd = m_UserTools[i];
				if (utd == null)
				{
					continue;
				}
				ToolStripMenuItem menuItem = FindMenuItem(utd.InternalMenuName);
				ToolStripMenuItem item = new ToolStripMenuItem();
				// Each entry is numbered by its slot, so a gap keeps the later tools' numbers;
				// tools in slots 1 and 3 show as "1 …" and "3 …".
				item.Name = "QT" + utd.InternalMenuName;
				item.Text = (i + 1).ToString() + " " + utd.ToolTip;
				item.ToolTipText = utd.ToolTip;
				// A tool whose menu name is not found gets a null Tag, and ToolbarButton_Click
				// then does nothing for it.
				item.Tag = menuItem;
				item.Click += new System.EventHandler(ToolbarButton_Click);
				QTUserToolsSplitButton.DropDownItems.Add(item);
			}
		}
		#endregion

		#region Menus
		/// <summary>
		/// Fills m_htMenus with the properties of every menu item.
		/// </summary>
		private void BuildMenuHashtable()
		{
			// The table is rebuilt from scratch, so any properties set earlier return to all true.
			m_htMenus.Clear();
			foreach (ToolStripItem item in ConnexionMainMenuStrip.Items)
			{
				if (item is ToolStripMenuItem)
				{
					AddMenuItemsToHashtable((ToolStripMenuItem)item);
				}
			}
		}

		/// <summary>
		/// Returns the current name of a menu item that was renamed between versions.
		/// </summary>
		private String GetUpgradedMenuName(String sMenuName)
		{
			// Names saved by older versions differ from the current ones only in the case of
			// some letters (for example "...LCNamesandSubjects..."); such a name is given the
			// current spelling. Other names are returned unchanged.
			if (sMenuName == null || FindMenuItem(sMenuName) != null)
			{
				// An exact name is returned as it is, and null is returned as null.
				return sMenuName;
			}
			// Only leaf items are keys, so a submenu's name is never corrected. If several keys
			// differ from the name only in case, the first one met in the table's enumeration
			// order wins.
			foreach (string sName in m_htMenus.Keys)
			{
				if (String.Compare(sName, sMenuName, StringComparison.OrdinalIgnoreCase) == 0)
				{
					return sName;
				}
			}
			return sMenuName;
		}

		/// <summary>
		/// Works out whether the menu item may be used now.
		/// </summary>
		private bool MenuItemEnabled(ToolStripMenuItem menuItem)
		{
			// A null item, such as a menu name that was not found, is never enabled.
			if (menuItem == null)
			{
				return false;
			}
			// An item hidden for this user is never enabled.
			MenuProperties props = (MenuProperties)m_htMenus[menuItem.Name];
			// Hashtable returns null for a missing key, so an item not in the table passes this
			// check.
			if (props != null && !props.m_bShowMenu)
			{
				return false;
			}
			// Until the profile is loaded only the few items that need nothing of it work.
			if (m_menuUpdateHandlers == null)
			{
				return menuItem == FileExitMenu;
			}
			// From here the per-item handlers decide, by item name.
			return m_menuUpdateHandlers.GetMenuEnableState(menuItem.Name);
		}

		/// <summary>
		/// Sets one item's Enabled from MenuItemEnabled; a null item is ignored.
		/// </summary>
		private void EnableMenuItem(ToolStripMenuItem menuItem)
		{
			if (menuItem != null)
			{
				menuItem.Enabled = MenuItemEnabled(menuItem);
			}
		}

		/// <summary>
		/// Recomputes every command of the main menu, then copies the states to the client toolbar
		/// buttons.
		/// </summary>
		internal void EnableMenuItems()
		{
			foreach (ToolStripItem item in ConnexionMainMenuStrip.Items)
			{
				if (item is ToolStripMenuItem)
				{
					// The top level menus themselves stay usable; their items are worked out.
					item.Enabled = true;
					EnableDropDownItems((ToolStripMenuItem)item);
				}
			}
			SetButtonsState();
		}

		/// <summary>
		/// Disables every item below the top-level menus while leaving the top-level menus
		/// themselves usable, and disables the toolbar buttons with them.
		/// </summary>
		internal void DisableAllMenuItems()
		{
			foreach (ToolStripItem item in ConnexionMainMenuStrip.Items)
			{
				if (item is ToolStripMenuItem)
				{
					SetDropDownItemsEnabled((ToolStripMenuItem)item, false);
				}
			}
			// The buttons copy the items' states, which are now disabled.
			SetButtonsState();
		}

		/// <summary>
		/// Recomputes all menu and toolbar states after an action may have changed the active
		/// record.
		/// </summary>
		private void SetMenuEnableStates(CatRecord activeRecord)
		{
			// The handlers read the active record from the record manager themselves, so the
			// record given needs no other use here.
			EnableMenuItems();
		}
		#endregion

		#region User tools and macros
		/// <summary>
		/// Shows each assigned user tool's number and tooltip in its Tools &gt; User Tools item,
		/// and restores the designer text of an item whose slot is empty.
		/// </summary>
		private void LoadUserToolCustomizedMenuNames()
		{
			// An assigned tool's menu item shows its number and tooltip; an empty slot keeps
			// the item's own text.
			string sToolsUserTools = m_SystemResourceMgr.GetString("ToolsUserTools", m_ci);
			for (int i = 0; i < NUM_USERTOOLS; i++)
			{
				// The item name is the "ToolsUserTools" system string, then the slot number
				// counted from 1, then "Menu".
				ToolStripMenuItem menuItem = FindMenuItem(sToolsUserTools + (i + 1).ToString() + "Menu");
				if (menuItem == null)
				{
					continue;
				}
				// The designer text is cached only the first time, before any change, so an item
				// whose slot later empties can get it back.
				if (!m_htUserToolMenuTexts.Contains(menuItem.Name))
				{
					m_htUserToolMenuTexts[menuItem.Name] = menuItem.Text;
				}
				UserToolDefinition utd = m_UserTools[i];
				if (utd != null && !String.IsNullOrEmpty(utd.ToolTip))
				{
					// The access key digit is (i + 1) % 10: slots 1 to 9 get "&1" to "&9" and slot
					// 10 gets "&0", so slot 10 with the tooltip "Export" reads "&0 Export".
					menuItem.Text = "&" + ((i + 1) % 10).ToString() + " " + utd.ToolTip;
				}
				else
				{
					menuItem.Text = (String)m_htUserToolMenuTexts[menuItem.Name];
				}
			}
		}

		/// <summary>
		/// Copies each assigned tool's tooltip to its menu item and to the client toolbar buttons
		/// that run that item.
		/// </summary>
		private void AssignToolTipsToUserTools()
		{
			for (int i = 0; i < NUM_USERTOOLS; i++)
			{
				UserToolDefinition utd = m_UserTools[i];
				if (utd == null || utd.InternalMenuName == null)
				{
					continue;
				}
				ToolStripMenuItem menuItem = FindMenuItem(utd.InternalMenuName);
				if (menuItem != null)
				{
					menuItem.ToolTipText = utd.ToolTip;
				}
				// The toolbar buttons of the tool, on either client toolbar row.
				foreach (ToolStrip toolStrip in new ToolStrip[] { ClientToolStrip, ClientToolStrip2 })
				{
					foreach (ToolStripItem item in toolStrip.Items)
					{
						// Buttons are matched by their Tag being the same menu item object; a tool
						// whose item is not found changes no button.
						if (item.Tag == menuItem && menuItem != null)
						{
							item.ToolTipText = utd.ToolTip;
						}
					}
				}
			}
		}

		/// <summary>
		/// Compiles the profile's macros; the errors are collected in m_macroErrorMessages.
		/// </summary>
		private void CompileMacros()
		{
			// Cleared first so the errors of an earlier compile are not shown again.
			m_macroErrorMessages = null;
			if (m_Oml == null)
			{
				// The engine is created once and reused on later compiles; its step handler is
				// attached only at creation.
				m_Oml = new MacroEngine();
				m_Oml.StepHandler = new MacroStepHandler(RunMacroStep);
			}
			// The macro books are kept in the Macros folder of the data folder, and so is the
			// log of the errors raised while macros run.
			MacroLogger.LogFile = Path.Combine(Path.Combine(m_sAppDataPath, MACROS_FOLDER), MACRO_LOG_FILE);
			// Every macro book in the Macros folder of the data folder is compiled, and the text
			// returned is kept as the error report.
			m_macroErrorMessages = m_Oml.CompileMacroBooks(Path.Combine(m_sAppDataPath, MACROS_FOLDER));
		}

		/// <summary>
		/// Runs the profile's favourite macro once CompileMacros has created the engine, and shows
		/// any non-empty error it returns.
		/// </summary>
		private void LaunchFavoriteMacro()
		{
			// The favourite macro ("book!macro") is stored in the profile; without one nothing runs.
			string sFavorite = m_ProfileSettings.GetSetting(m_SystemResourceMgr.GetString("Options", m_ci), "FavoriteMacro");
			if (String.IsNullOrEmpty(sFavorite) || m_Oml == null)
			{
				return;
			}
			string sError = m_Oml.RunMacro(sFavorite);
			if (!String.IsNullOrEmpty(sError))
			{
				MessageBox.Show(this, sError, AppName);
			}
		}
		#endregion

		#region Record actions
		/// <summary>
		/// Opens a new record from a workform file beside the program (Create > Single Record).
		/// </summary>
		private void CreateWorkform(Utility.RecordMediaType eMediaType, string sWorkformFile)
		{
			if (m_RecordManager != null && sWorkformFile != null)
			{
				// The step is recorded before the workform opens, so a recorded macro replays
				// Create with the same type and file.
				RecordMacroStep("CreateWorkform", (int)eMediaType, sWorkformFile);
				// The workform file is looked up beside the program, not in the profile.
				m_RecordManager.AddWorkform(eMediaType, Path.Combine(m_sAppExePath, sWorkformFile), Db.Type.Unknown);
				// The menu states follow the new active record.
				SetMenuEnableStates(m_RecordManager.GetActiveRecord());
			}
		}

		/// <summary>
		/// The user closed a record window: the record closes it, and leaves the open records. A
		/// changed record whose user chose to save it on closing is saved as Action > Save Record
		/// to Local File (which then closes it) or to Online File do; the close is canceled when it
		/// was not saved.
		/// </summary>
		private void OnRecordWindowClosing(object sender, EventArgs e)
		{
			SaveOnCloseEventArgs save = e as SaveOnCloseEventArgs;
			// With SaveOnCloseEventArgs the record is found through its editor, otherwise through
			// the window. Without a record manager rec stays null and the close goes on unchanged.
			CatRecord rec = (m_RecordManager == null) ? null : (save != null) ? m_RecordManager.GetActiveRecordFromEditor(sender) : m_RecordManager.GetActiveRecord(sender);
			if (rec != null && save != null)
			{
				if (save.Local)
				{
					// A successful local save closes the window, so a window still alive
					// afterwards means nothing was saved, and the close is cancelled.
					m_FinalActions.SaveToLocalFile(rec, true, true, false, false);
					save.Cancel = !((Form)sender).IsDisposed;
				}
				else
				{
					// The online save leaves the window to the close already under way; only a
					// failed save cancels it.
					save.Cancel = !SaveRecordOnline(rec);
				}
			}
			else if (rec != null)
			{
				// Without a save request the record is closed with Close(false) and the window
				// goes.
				rec.Close(false);
			}
		}
		/// <summary>
		/// Inserts (bInsert true) or edits a 006 field of the given material type in the active record.
		/// </summary>
		private void Process006Action(Utility.RecordMediaType eMediaType, bool bInsert)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null)
			{
				return;
			}
			// A new dialog is made each time and disposed at the end, whatever the result.
			InsertEdit006Dlg dlg = new InsertEdit006Dlg();
			dlg.appDesktop = this;
			dlg.fieldType = eMediaType;
			dlg.Set006DialogType(bInsert);
			dlg.Initialize006Variables();
			// Editing, the dialog shows the 006 at the caret and makes it the active field.
			dlg.Prepare006EditDlg();
			// The record changes only when the dialog returns OK and its own bOKClicked flag is
			// also set.
			if (dlg.ShowDialog(this) == DialogResult.OK && dlg.bOKClicked)
			{
				string sData = dlg.GetDialogData();
				if (bInsert)
				{
					// The inserted text has the layout the editor's field texts have elsewhere in
					// this class: one leading character, the three-character tag, two indicators
					// (blank here), then the data.
					rec.EditorInsertNewField(true, "2006  " + sData);
				}
				else
				{
					// Editing replaces the data of the active field in place.
					rec.EditorEditField(rec.GetEditorActiveIndex(), sData);
				}
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Prints the alignment label with the label options.
		/// </summary>
		private void PrintAlignmentLabel()
		{
			try
			{
				// The font size is narrowed to short for the call; any exception from printing is
				// shown and not rethrown.
				m_RecordManager.PrintAlignmentLabel(m_Options.LabelPrinter, m_Options.LabelUseBold, m_Options.LabelFontName,
					(short)m_Options.LabelFontSize, LabelPrintFilePath, m_Options.LabelPrintForm, m_Options.LabelPrintFormat,
					m_Options.LabelPrintTopOffset, m_Options.LabelPrintLeftOffset, m_Options.LabelPrintOutputToFile,
					m_Options.LabelPrintOffsetUnits);
			}
			catch (Exception x)
			{
				Utility.DisplayExceptionMsg(x, this, AppName);
			}
		}

		/// <summary>
		/// Logs off the host when logged on; bDisplayMessages is handed to the host session.
		/// </summary>
		internal void Logoff(bool bDisplayMessages)
		{
			if (m_HostSession == null || !LoggedOn)
			{
				return;
			}
			// The online records are closed first; the user may cancel that, and then stays on.
			if (m_RecordManager != null && !m_RecordManager.CloseAllOnlineWindows(false))
			{
				return;
			}
			// The session ends only after every online window has closed.
			m_HostSession.Logoff(bDisplayMessages);
			// The idle count restarts, so the next session's time-out begins at zero.
			m_nInactivityTimerTicks = 0;
			SetMenuEnableStates(m_RecordManager != null ? m_RecordManager.GetActiveRecord() : null);
		}

		/// <summary>
		/// Shows the local file manager over 'parent'.
		/// </summary>
		internal void LaunchLocalFileManager(Form parent)
		{
			// The same dialog instance is shown each time, so it keeps its state between uses.
			m_LocalFileManager.ShowDialog(parent);
		}
		#endregion

		#region Batch
		/// <summary>
		/// Closes the batch report windows.
		/// </summary>
		internal void CloseBatchReports()
		{
			// MdiChildren returns a new array on each call, so windows can be closed inside the
			// loop.
			foreach (Form child in MdiChildren)
			{
				if (child is BatchReportView)
				{
					child.Close();
				}
			}
		}

		/// <summary>
		/// Shows the batch reports of a local file that were asked for.
		/// </summary>
		internal void LaunchViewBatchReports(String sFileName, bool bSearches, bool bActions, bool bExports, bool bLabels)
		{
			// The holdings report is never in this list, unlike in the print method.
			foreach (Db.BatchReportType eType in GetBatchReportTypes(bSearches, bActions, bExports, bLabels, false))
			{
				LaunchViewBatchReports(eType, sFileName);
			}
		}

		/// <summary>
		/// Shows one kind of batch report of a local file, in place of a window that shows it
		/// already; a message tells when the file has no such report.
		/// </summary>
		internal void LaunchViewBatchReports(Db.BatchReportType eReportType, String sFileName)
		{
			// A null text opens no window.
			string sText = GetBatchReportText(eReportType, sFileName);
			if (sText == null)
			{
				return;
			}
			foreach (Form child in MdiChildren)
			{
				BatchReportView shown = child as BatchReportView;
				// Any window already showing the same report type for the same file is closed
				// first, so each report appears only once.
				if (shown != null && shown.ReportType == eReportType && shown.FileName == sFileName)
				{
					shown.Close();
				}
			}
			BatchReportView view = new BatchReportView(eReportType, sFileName, sText);
			view.MdiParent = this;
			view.Show();
		}

		/// <summary>
		/// Prints the batch reports of a local file that were asked for.
		/// </summary>
		internal void LaunchPrintBatchReports(String sFileName, bool bSearches, bool bActions, bool bExports, bool bLabels, bool bHoldings)
		{
			// Each report type is printed in its own print session, without asking for a printer.
			foreach (Db.BatchReportType eType in GetBatchReportTypes(bSearches, bActions, bExports, bLabels, bHoldings))
			{
				XmlDocument report = GetBatchReport(eType, sFileName);
				if (report == null)
				{
					// A missing report is skipped; a failed print is shown and the next type is
					// still printed.
					continue;
				}
				try
				{
					using (PrintingDlg printSession = new PrintingDlg())
					{
						printSession.PrinterName = m_Options.Printer;
						printSession.Print(report, GetPrintStyleSheet("batchreport"), false);
					}
				}
				catch (Exception x)
				{
					Utility.DisplayExceptionMsg(x, this, AppName);
				}
			}
		}

		/// <summary>
		/// Opens the batch label printer (m_BatchLabelPrinter) if it is not open yet.
		/// </summary>
		internal void StartLabelBatch()
		{
			// A second call while the printer is open reuses it, so batch steps share one printer
			// until EndLabelBatch releases it.
			if (m_BatchLabelPrinter == null)
			{
				m_BatchLabelPrinter = CreateLabelPrinter();
				// a batch prints without asking
				m_BatchLabelPrinter.PromptForOptions = false;
			}
		}

		/// <summary>
		/// Closes the batch label printer.
		/// </summary>
		internal void EndLabelBatch()
		{
			if (m_BatchLabelPrinter != null)
			{
				// Disposed and cleared, so a later StartLabelBatch creates a fresh printer.
				m_BatchLabelPrinter.Dispose();
				m_BatchLabelPrinter = null;
			}
		}
		#endregion

		#region Layout and menu helpers
		/// <summary>
		/// The profile's options file (a copy of the one shipped beside the program).
		/// </summary>
		private const String OPTIONS_FILE = "Options.xml";
		/// <summary>
		/// The web links file, kept in the data folder.
		/// </summary>
		private const String WEBLINKS_FILE = "WebLinks.xml";
		/// <summary>
		/// Folder of the macro books, in the data folder.
		/// </summary>
		private const String MACROS_FOLDER = "Macros";
		/// <summary>
		/// The log of the errors raised while macros run, in the macros folder.
		/// </summary>
		private const String MACRO_LOG_FILE = "MacroErrors.log";
		/// <summary>
		/// Dialog settings section of the WorldCat quick search.
		/// </summary>
		private const String WCSEARCH_DIALOG = "WorldCatQuickSearch";
		// queries kept in the quick search box's history
		private const int MAX_WCSEARCH_HISTORY = 10;
		/// <summary>
		/// Separates the menu item names in the toolbar setting.
		/// </summary>
		internal const char TOOLBAR_SETTING_SEPARATOR = ',';
		// Fixed field display states (RecordManager.SetFixedEditorViewTypes).
		private const int FIXED_FIELD_TOP = 0;
		/// <summary>
		/// These values are stored in the profile and passed to the record manager as numbers, so
		/// each must keep its meaning.
		/// </summary>
		private const int FIXED_FIELD_BOTTOM = 1;
		private const int FIXED_FIELD_AS_VARIABLE = 2;

		/// <summary>
		/// The client toolbar of a profile that has no toolbar setting: menu item names, and
		/// the separator name (SystemStrings "Separator") between groups.
		/// </summary>
		internal String DEFAULT_TOOLBAR_SETTING
		{
			// A property rather than a constant because the separator name m_sEnglishSeparator is
			// known only at run time. While that name is null, String.Join turns those entries
			// into empty strings, which SetToolbarsFromOptionsFile skips.
			get
			{
				string s = TOOLBAR_SETTING_SEPARATOR.ToString();
				return String.Join(s, new String[] {
					"FileLogonMenu", "FileLogoffMenu", m_sEnglishSeparator,
					"FilePrintMenu", m_sEnglishSeparator,
					"CatalogingSearchWorldCatMenu", "CatalogingBrowseWorldCatMenu",
					"AuthoritiesSearchLCNamesAndSubjectsMenu", "AuthoritiesBrowseLCNamesAndSubjectsMenu", m_sEnglishSeparator,
					"CatalogingCreateSingleRecordBooksMenu", "EditValidateMenu", m_sEnglishSeparator,
					"ActionSaveRecordToOnlineFileMenu", "ActionSaveRecordToLocalFileMenu",
					"ActionHoldingsUpdateHoldingsMenu", "ActionExportMenu", m_sEnglishSeparator,
					"WindowCascadeMenu", "WindowTileHorizontallyMenu", "WindowTileVerticallyMenu" });
			}
		}

		/// <summary>
		/// The user's institution symbols by name (InitInstHT).
		/// </summary>
		private Hashtable m_htInst = new Hashtable();
		/// <summary>
		/// The designer's texts of the user tool menu items, by item name.
		/// </summary>
		private Hashtable m_htUserToolMenuTexts = new Hashtable();
		/// <summary>
		/// True while the status bars are shown (View > Status Bar).
		/// </summary>
		private bool m_bShowStatusBar = true;

		/// <summary>
		/// Reads "a,b" as two integers.
		/// </summary>
		private static bool ParseIntPair(String sValue, out int nFirst, out int nSecond)
		{
			// The outs start at zero so every path sets them.
			nFirst = 0;
			nSecond = 0;
			if (sValue == null)
			{
				return false;
			}
			string[] asParts = sValue.Split(new char[] { ',' });
			// Needs exactly two parts, each an integer in the invariant culture, with spaces
			// around them trimmed. " 800 , 600 " gives 800, 600 and true; "800,600,1" gives false;
			// "800,x" gives false with nFirst already 800, so callers use the values only on true.
			return asParts.Length == 2
				&& int.TryParse(asParts[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nFirst)
				&& int.TryParse(asParts[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out nSecond);
		}

		/// <summary>
		/// Shows or hides both status bars together, and keeps the View item's check mark and
		/// m_bShowStatusBar in step.
		/// </summary>
		private void ShowStatusBars(bool bShow)
		{
			m_bShowStatusBar = bShow;
			AppStatusBar.Visible = bShow;
			ActionStatusBar.Visible = bShow;
			ViewStatusBarMenu.Checked = bShow;
		}

		/// <summary>
		/// Stores a bool of the main section in the profile and writes the file.
		/// </summary>
		private void SaveViewSetting(String sKey, bool bValue)
		{
			if (m_ProfileSettings == null)
			{
				return;
			}
			// The value is stored under the "Options" section named by the system strings, then
			// the whole settings file is written.
			m_ProfileSettings.StoreSettingNoWrite(m_SystemResourceMgr.GetString("Options", m_ci), sKey, bValue);
			m_ProfileSettings.Serialize();
		}

		/// <summary>
		/// The main menu's item of that name, or null.
		/// </summary>
		internal ToolStripMenuItem FindMenuItem(String sName)
		{
			if (String.IsNullOrEmpty(sName))
			{
				return null;
			}
			// Searches the whole menu tree, not just the top level.
			return FindMenuItem(ConnexionMainMenuStrip.Items, sName);
		}

		/// <summary>
		/// Searches depth-first in menu order and returns the first item with the name; only
		/// ToolStripMenuItem drop-downs are searched.
		/// </summary>
		private static ToolStripMenuItem FindMenuItem(ToolStripItemCollection items, String sName)
		{
			foreach (ToolStripItem item in items)
			{
				ToolStripMenuItem menuItem = item as ToolStripMenuItem;
				if (menuItem == null)
				{
					continue;
				}
				if (menuItem.Name == sName)
				{
					return menuItem;
				}
				ToolStripMenuItem found = FindMenuItem(menuItem.DropDownItems, sName);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// A toolbar button that runs the menu item: its image is Bitmaps/&lt;name without
		/// "Menu"&gt;[Large].bmp when shipped, the default image otherwise.
		/// </summary>
		private ToolStripButton CreateToolbarButton(ToolStripMenuItem menuItem)
		{
			ToolStripButton button = new ToolStripButton();
			button.Name = menuItem.Name;
			button.Tag = menuItem;
			button.DisplayStyle = ToolStripItemDisplayStyle.Image;
			// The '&' access key markers are removed for the tooltip and the text.
			button.ToolTipText = menuItem.Text.Replace("&", "");
			button.Text = button.ToolTipText;
			// For example, "FilePrintMenu" gives the base name "FilePrint", so its bitmap is the
			// bitmap folder + "FilePrint" + m_sBitmapFileSuffix + m_sBitmapFileExt. Without that
			// file the shared default image is used.
			string sBaseName = menuItem.Name.EndsWith("Menu") ? menuItem.Name.Substring(0, menuItem.Name.Length - 4) : menuItem.Name;
			string sBitmapFile = m_sBitmapDir + sBaseName + m_sBitmapFileSuffix + m_sBitmapFileExt;
			button.Image = File.Exists(sBitmapFile) ? Image.FromFile(sBitmapFile) : m_ToolbarDefaultImage;
			button.Click += new System.EventHandler(ToolbarButton_Click);
			return button;
		}

		/// <summary>
		/// A toolbar button or quick tool runs its menu item (Tag) when that may be used now.
		/// </summary>
		private void ToolbarButton_Click(object sender, System.EventArgs e)
		{
			// Toolbar buttons and quick tool entries both keep their menu item in Tag; anything
			// else in Tag does nothing.
			ToolStripMenuItem menuItem = ((ToolStripItem)sender).Tag as ToolStripMenuItem;
			if (menuItem == null)
			{
				return;
			}
			// The state is worked out again at click time because the button's state can be older
			// than the current menu states, and PerformClick does nothing on a disabled item.
			menuItem.Enabled = MenuItemEnabled(menuItem);
			if (menuItem.Enabled)
			{
				menuItem.PerformClick();
			}
		}

		/// <summary>
		/// Each button of the toolbar takes the enabled state of its menu item.
		/// </summary>
		private void SetButtonsState(ToolStrip toolStrip)
		{
			// Items with no menu item in Tag, such as separators and the split/join button, keep
			// their state.
			foreach (ToolStripItem item in toolStrip.Items)
			{
				ToolStripMenuItem menuItem = item.Tag as ToolStripMenuItem;
				if (menuItem != null)
				{
					item.Enabled = menuItem.Enabled;
				}
			}
		}

		/// <summary>
		/// Adds an entry with every flag true for each named leaf item below the menu. Submenus are
		/// walked but not added, and a duplicate name replaces the earlier entry.
		/// </summary>
		private void AddMenuItemsToHashtable(ToolStripMenuItem menuItem)
		{
			foreach (ToolStripItem item in menuItem.DropDownItems)
			{
				ToolStripMenuItem child = item as ToolStripMenuItem;
				if (child == null || String.IsNullOrEmpty(child.Name))
				{
					continue;
				}
				if (child.DropDownItems.Count > 0)
				{
					AddMenuItemsToHashtable(child);
				}
				else
				{
					MenuProperties props = new MenuProperties();
					props.m_bShowButton = true;
					props.m_bShowInKeymapEditor = true;
					props.m_bShowInToolbarEditor = true;
					props.m_bShowMenu = true;
					m_htMenus[child.Name] = props;
				}
			}
		}

		/// <summary>
		/// Works out the enabled state of every command below the menu; a submenu is enabled
		/// when one of its commands is.
		/// </summary>
		private bool EnableDropDownItems(ToolStripMenuItem menuItem)
		{
			// For example, an Edit submenu whose three commands compute to disabled, disabled and
			// enabled ends enabled. With all three disabled it ends disabled, and its parent sees
			// that through bAnyEnabled.
			bool bAnyEnabled = false;
			foreach (ToolStripItem item in menuItem.DropDownItems)
			{
				ToolStripMenuItem child = item as ToolStripMenuItem;
				// Items without a name (the window list of the Window menu) are left alone.
				if (child == null || String.IsNullOrEmpty(child.Name))
				{
					continue;
				}
				// A submenu's state comes from its children, never from MenuItemEnabled on its own
				// name.
				if (child.DropDownItems.Count > 0)
				{
					child.Enabled = EnableDropDownItems(child);
				}
				else
				{
					EnableMenuItem(child);
				}
				bAnyEnabled |= child.Enabled;
			}
			return bAnyEnabled;
		}

		/// <summary>
		/// Sets every named item below the menu, including submenus and their children, to
		/// bEnabled.
		/// </summary>
		private void SetDropDownItemsEnabled(ToolStripMenuItem menuItem, bool bEnabled)
		{
			foreach (ToolStripItem item in menuItem.DropDownItems)
			{
				ToolStripMenuItem child = item as ToolStripMenuItem;
				if (child == null || String.IsNullOrEmpty(child.Name))
				{
					continue;
				}
				if (child.DropDownItems.Count > 0)
				{
					SetDropDownItemsEnabled(child, bEnabled);
				}
				child.Enabled = bEnabled;
			}
		}

		/// <summary>
		/// Shows the fixed fields at the top, at the bottom or as variable fields, in the open
		/// records and the next ones, and keeps the choice in the profile.
		/// </summary>
		private void SetFixedFieldView(int nState)
		{
			// The state is stored before the menus and records are updated, and the profile file
			// is written at once.
			m_nViewVELTARIXFixedFieldState = nState;
			if (m_ProfileSettings != null)
			{
				string sMainSection = m_SystemResourceMgr.GetString("Options", m_ci);
				m_ProfileSettings.StoreSettingNoWrite(sMainSection, m_SystemResourceMgr.GetString("ViewVELTARIXFixedFieldState", m_ci), nState);
				m_ProfileSettings.Serialize();
			}
			ViewVELTARIXFixedFieldTopMenu.Checked = (nState == FIXED_FIELD_TOP);
			ViewVELTARIXFixedFieldBottomMenu.Checked = (nState == FIXED_FIELD_BOTTOM);
			ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu.Checked = (nState == FIXED_FIELD_AS_VARIABLE);
			if (m_RecordManager != null)
			{
				// New records take the state from the manager; the loop applies it to the records
				// already open.
				m_RecordManager.SetFixedEditorViewTypes(nState);
				for (int i = 0; i < m_RecordManager.RecordCount; i++)
				{
					CatRecord rec = m_RecordManager.GetRecordByIndex(i);
					if (rec != null)
					{
						rec.SetFixedEditorMode(nState);
					}
				}
			}
		}

		/// <summary>
		/// Closes the record windows (the user may cancel one: then false), the lists and any
		/// other child window.
		/// </summary>
		private bool CloseAllChildWindows()
		{
			// Record windows go first because only their closing can be cancelled; if one is
			// cancelled, nothing else has closed.
			if (m_RecordManager != null && !m_RecordManager.CloseAllWindows(false, false))
			{
				return false;
			}
			if (m_ListManager != null)
			{
				m_ListManager.CloseAllLists();
			}
			// Whatever is still open, such as batch report windows, closes last; MdiChildren is a
			// snapshot array.
			foreach (Form child in MdiChildren)
			{
				child.Close();
			}
			return true;
		}

		/// <summary>
		/// A record or list window was activated or deactivated: the activation order and the
		/// menu states follow it.
		/// </summary>
		private void OnWindowActivation(object sender, ActivationEventArgs e)
		{
			// Only an activation changes the activation order, but both activation and
			// deactivation recompute the menu states.
			if (e.Activated)
			{
				SetMDIActivationOrder();
			}
			SetMenuEnableStates(m_RecordManager != null ? m_RecordManager.GetActiveRecord() : null);
		}
		#endregion

		#region Designer event handlers
		/// <summary>
		/// Counts idle seconds while logged on, shows the minutes left, and logs off when the
		/// options' time-out is reached.
		/// </summary>
		private void InactivityTimer_Tick(object sender, System.EventArgs e)
		{
			// The timer ticks once a second; the count is reset by every host request.
			if (!m_bProfileLoaded || m_Options == null || !LoggedOn)
			{
				m_nInactivityTimerTicks = 0;
				// The session has just ended, by whichever path: the status bar shows it.
				if (StatusTimeOut.Text != "")
				{
					StatusTimeOut.Text = "";
					// The institution symbols are rebuilt once, when the text is first emptied.
					InitInstHT();
				}
				return;
			}
			m_nInactivityTimerTicks++;
			// A time-out of 0 minutes gives nLimit 0, which shows no text and never logs off.
			int nLimit = m_Options.TimeoutMinutes * 60;
			// The minutes left before the time-out.
			StatusTimeOut.Text = (nLimit > 0) ? String.Format(m_MessageResourceMgr.GetString("StatusBarTimeOut", m_ci),
				(nLimit - m_nInactivityTimerTicks + 59) / 60) : "";
			// Adding 59 rounds the minutes up. With a 30-minute time-out nLimit is 1800: after 1
			// tick (1800 - 1 + 59) / 60 = 30, after 1741 ticks 118 / 60 = 1, and at 1800 ticks the
			// session ends.
			if (nLimit > 0 && m_nInactivityTimerTicks >= nLimit)
			{
				m_nInactivityTimerTicks = 0;
				// The session has timed out: the online records close without asking, then the
				// user is logged off.
				if (m_RecordManager != null)
				{
					// Passing true closes the online windows without asking, unlike Logoff.
					m_RecordManager.CloseAllOnlineWindows(true);
				}
				// The logoff shows no messages.
				m_HostSession.Logoff(false);
				SetMenuEnableStates(m_RecordManager != null ? m_RecordManager.GetActiveRecord() : null);
			}
		}

		/// <summary>
		/// Enter in the CJK entry toolbar looks the input code up.
		/// </summary>
		private void CJKInputCode_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// The key press is swallowed, so the combo does not act on Enter itself.
				e.Handled = true;
				e.SuppressKeyPress = true;
				CJKEntrySearchButton_Click(sender, e);
			}
		}

		private void CJKInputCombo_Enter(object sender, System.EventArgs e)
		{
			// Entering the box selects its text, so a new code replaces the old one.
			CJKInputCombo.SelectAll();
		}

		/// <summary>
		/// A code typed anew makes the characters found for the last one stale.
		/// </summary>
		private void CJKInputCombo_KeyUp(object sender, KeyEventArgs e)
		{
			// Letters, digits, Backspace and Delete change the code; arrows and other keys leave
			// the results alone.
			if (e.KeyCode != Keys.Enter && (Char.IsLetterOrDigit((char)e.KeyValue) || e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete))
			{
				ClearCJKResults();
			}
		}

		/// <summary>
		/// A code picked from the codes looked up before is looked up again.
		/// </summary>
		private void CJKInputCombo_Click(object sender, System.EventArgs e)
		{
			// A selected index means the code was picked from the list, not typed.
			if (CJKInputCombo.SelectedIndex >= 0)
			{
				CJKEntrySearchButton_Click(sender, e);
			}
		}

		/// <summary>
		/// Looks the input code up with the input method checked, in each script checked: the
		/// characters found are listed under Results, the first one shown on it.
		/// </summary>
		private void CJKEntrySearchButton_Click(object sender, System.EventArgs e)
		{
			ClearCJKResults();
			string sCode = CJKInputCombo.Text.Trim();
			if (sCode.Length == 0)
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("CJKNoInputCode", m_ci), AppName);
				return;
			}
			// Pinyin is used when no method is checked; with several checked, the last one in this
			// order wins.
			string sMethod = "PY";
			ToolStripMenuItem[] aMethods = { tsangChienTCToolStripMenuItem, wadeGilesWGToolStripMenuItem, pinyinPYToolStripMenuItem,
				modifiedHepburnHPToolStripMenuItem, mcCuneReischauerMRToolStripMenuItem };
			// These are the codes sent to CJKCharacterLookup, position for position with aMethods.
			string[] asMethods = { "TC", "WG", "PY", "HP", "MR" };
			for (int i = 0; i < aMethods.Length; i++)
			{
				if (aMethods[i].Checked)
				{
					sMethod = asMethods[i];
				}
			}
			ToolStripMenuItem[] aScripts = { chineseCCToolStripMenuItem, hirakanaJHToolStripMenuItem, katakanaJKToolStripMenuItem, hangulKHToolStripMenuItem };
			// The script codes match aScripts position for position; each checked script is looked
			// up and its results are appended in this order.
			string[] asScripts = { "CC", "JH", "JK", "KH" };
			for (int i = 0; i < aScripts.Length; i++)
			{
				if (!aScripts[i].Checked)
				{
					continue;
				}
				// Each string returned becomes one entry under Results, and clicking it inserts
				// the string.
				foreach (string sCharacters in CJKCharacterLookup.Find(sCode, sMethod, asScripts[i], m_sAppExePath))
				{
					ToolStripMenuItem item = new ToolStripMenuItem(sCharacters);
					item.Click += new EventHandler(CJKResultItem_Click);
					ResultsSplitButton.DropDownItems.Add(item);
				}
			}
			if (ResultsSplitButton.DropDownItems.Count == 0)
			{
				MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString("CJKNoCharacters", m_ci), sCode), AppName);
				return;
			}
			// The button's own text is saved only once, before it first shows a result, so
			// ClearCJKResults can restore it.
			if (m_CJKResultsText == null)
			{
				m_CJKResultsText = ResultsSplitButton.Text;
			}
			ResultsSplitButton.Text = ResultsSplitButton.DropDownItems[0].Text;
			// A new code goes to the top of the combo's list and a known code keeps its place;
			// this list has no length limit.
			if (!CJKInputCombo.Items.Contains(sCode))
			{
				CJKInputCombo.Items.Insert(0, sCode);
			}
		}

		private void ClearCJKResults()
		{
			// Results are listed only after m_CJKResultsText has been saved, so the text is put
			// back only then.
			if (ResultsSplitButton.DropDownItems.Count > 0)
			{
				ResultsSplitButton.DropDownItems.Clear();
				ResultsSplitButton.Text = m_CJKResultsText;
			}
		}

		/// <summary>
		/// The Results button's own text, shown while it lists no characters.
		/// </summary>
		private string m_CJKResultsText = null;

		/// <summary>
		/// The Results button inserts the characters it shows into the active record.
		/// </summary>
		private void CJKInputCodeClick(object sender, System.EventArgs e)
		{
			if (ResultsSplitButton.DropDownItems.Count > 0)
			{
				InsertCJKCharacters(ResultsSplitButton.Text);
			}
		}

		/// <summary>
		/// Picking a result shows it on the Results button and inserts it at once.
		/// </summary>
		private void CJKResultItem_Click(object sender, System.EventArgs e)
		{
			ResultsSplitButton.Text = ((ToolStripItem)sender).Text;
			InsertCJKCharacters(ResultsSplitButton.Text);
		}

		private void InsertCJKCharacters(string sCharacters)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			// Uses the active editor control, or the field content control of the active row when
			// the toolbar has the focus. Nothing is inserted without one, or into a read-only box.
			TemplateEditor.MarcTextBoxBase box = (rec != null) ? rec.GetEditorActiveControl() : null;
			// The toolbar holds the focus: the characters go where the caret was in the current line.
			if (box == null && rec != null && rec.editor != null)
			{
				box = rec.editor.GetVarControl(TemplateEditor.RecordEditor.MarcColumn.eFieldContent, rec.editor.GetActiveRow());
			}
			if (box != null && !box.ReadOnly)
			{
				// SelectedText replaces any selection; with no selection it inserts at the caret.
				box.SelectedText = sCharacters;
			}
		}

		/// <summary>
		/// One input method is checked at a time.
		/// </summary>
		private void CJKEntryInputMethod_Click(object sender, System.EventArgs e)
		{
			// Only menu items act. The clicked one ends checked and every other method unchecked,
			// as radio buttons behave.
			ToolStripMenuItem method = sender as ToolStripMenuItem;
			if (method == null)
			{
				return;
			}
			foreach (ToolStripItem item in InputMethodDropButton.DropDownItems)
			{
				if (item is ToolStripMenuItem)
				{
					((ToolStripMenuItem)item).Checked = (item == method);
				}
			}
			// Results found with the old method no longer match.
			ClearCJKResults();
		}

		/// <summary>
		/// The ALA button of the quick search and CJK toolbars: a drop-down list of the ALA
		/// characters inserts the one clicked into the toolbar's box. The quick search button
		/// keeps the characters inserted in its own drop-down, to insert again.
		/// </summary>
		private void tsALAEntryButton_ButtonClick(object sender, System.EventArgs e)
		{
			ToolStripSplitButton button = (ToolStripSplitButton)sender;
			// The quick search button writes into the query box; the CJK button writes into the
			// input code box.
			ToolStripComboBox combo = (button == WCQuickTSALAEntryButton) ? tsWCSearchQueryBox : CJKInputCombo;
			// The picker starts inserting at the box's current caret position.
			ToolStripALAEntry entry = new ToolStripALAEntry(m_sAppExePath, combo, combo.SelectionStart, this, m_ProfileSettings);
			// A new drop-down is built for every click.
			ToolStripDropDown dropDown = new ToolStripDropDown();
			m_ALADropDown = dropDown;
			dropDown.Items.Add(entry);
			dropDown.Closed += delegate
			{
				if (button == WCQuickTSALAEntryButton)
				{
					// The characters inserted while the drop-down was open join the history when
					// it closes.
					AddALAHistory(entry.ListOfInsertedCharacters);
				}
			};
			dropDown.Show(button.Owner, button.Bounds.Left, button.Bounds.Bottom);
		}

		/// <summary>
		/// The drop-down of the ALA button last clicked.
		/// </summary>
		private ToolStripDropDown m_ALADropDown = null;

		/// <summary>
		/// Adds the characters not yet in it to the quick search ALA button's history.
		/// </summary>
		private void AddALAHistory(string sCharacters)
		{
			foreach (char ch in sCharacters)
			{
				bool bFound = false;
				foreach (ToolStripItem item in WCQuickTSALAEntryButton.DropDownItems)
				{
					// A history item's Tag is its char. Equals on the boxed Tag is true only for
					// the same char, so items whose Tag is not a char never match.
					bFound = bFound || ch.Equals(item.Tag);
				}
				if (!bFound)
				{
					// A non-spacing mark is shown after U+25CC, the dotted circle, so it has a
					// base to sit on and stays visible; other characters show as themselves.
					ToolStripMenuItem item = new ToolStripMenuItem(Char.GetUnicodeCategory(ch) == System.Globalization.UnicodeCategory.NonSpacingMark ? "\u25CC" + ch : ch.ToString());
					item.Tag = ch;
					item.Click += new EventHandler(ALAHistoryItem_Click);
					WCQuickTSALAEntryButton.DropDownItems.Add(item);
				}
			}
		}

		private void ALAHistoryItem_Click(object sender, System.EventArgs e)
		{
			// Math.Min keeps the position within the text. For example, "abc" with the caret at 1
			// and the item "é" gives "aébc" with the caret at 2.
			int nPos = Math.Min(tsWCSearchQueryBox.SelectionStart, tsWCSearchQueryBox.Text.Length);
			tsWCSearchQueryBox.Text = tsWCSearchQueryBox.Text.Insert(nPos, ((char)((ToolStripItem)sender).Tag).ToString());
			tsWCSearchQueryBox.SelectionStart = nPos + 1;
		}

		private void tsWCSearchQueryBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the quick search box searches, as the search button does; other keys
			// are typed into the box.
			if (e.KeyCode == Keys.Enter)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;
				tsWCSearchButton_Click(sender, e);
			}
		}

		private void tsWCSearchButton_Click(object sender, System.EventArgs e)
		{
			// The quick search searches WorldCat as Cataloging > Search > WorldCat does; the
			// query typed is kept first in the box's history.
			string sQuery = tsWCSearchQueryBox.Text.Trim();
			// Runs only when Cataloging > Search > WorldCat may run and a session exists;
			// otherwise the box is left unchanged.
			if (!MenuItemEnabled(CatalogingSearchWorldCatMenu) || m_HostSession == null)
			{
				return;
			}
			if (sQuery == "")
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("WorldCatSearchNoQueryEntered", m_ci), AppName);
				return;
			}
			// The query moves to the top: history [a, b, c] and a search for "b" give [b, a, c],
			// and an eleventh query pushes out the oldest.
			tsWCSearchQueryBox.Items.Remove(sQuery);
			tsWCSearchQueryBox.Items.Insert(0, sQuery);
			while (tsWCSearchQueryBox.Items.Count > MAX_WCSEARCH_HISTORY)
			{
				tsWCSearchQueryBox.Items.RemoveAt(MAX_WCSEARCH_HISTORY);
			}
			// Text is set again after the item changes, so the box still shows the query.
			tsWCSearchQueryBox.Text = sQuery;
			// The history is saved before the search, so it is kept even when the search fails.
			SaveWCSearchHistory();
			SearchHost(ConnexionUISchema.databaseId.bibliographic, sQuery, false);
		}

		/// <summary>
		/// Searches the host's database for the command line sQuery ("ti:gone with the wind"):
		/// one hit opens as a record, more as a list. bShowReferences shows the see-also
		/// references of authority headings.
		/// </summary>
		private void SearchHost(ConnexionUISchema.databaseId nDatabaseId, string sQuery, bool bShowReferences)
		{
			HostQuery hostQuery = new HostQuery();
			hostQuery.InitializeCommandLine(sQuery);
			hostQuery.ShowSeeRef = bShowReferences;
			hostQuery.ShowSeeAlsoRef = bShowReferences;
			// The wait cursor shows for the length of the host call.
			Cursor = Cursors.WaitCursor;
			m_HostSession.Search(nDatabaseId, hostQuery, true);
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Fills the quick search box's history from the dialog settings.
		/// </summary>
		private void LoadWCSearchHistory()
		{
			tsWCSearchQueryBox.Items.Clear();
			for (int i = 0; i < MAX_WCSEARCH_HISTORY; i++)
			{
				string sQuery = "";
				// The slots run from "SavedQuery0" to "SavedQuery9". Empty or missing slots are
				// skipped, so gaps close up.
				if (m_DialogSettings.GetSetting(WCSEARCH_DIALOG, "SavedQuery" + i.ToString(), ref sQuery) && sQuery != "")
				{
					tsWCSearchQueryBox.Items.Add(sQuery);
				}
			}
		}

		/// <summary>
		/// Keeps the quick search box's history in the dialog settings; the slots past it are
		/// emptied.
		/// </summary>
		private void SaveWCSearchHistory()
		{
			for (int i = 0; i < MAX_WCSEARCH_HISTORY; i++)
			{
				string sQuery = (i < tsWCSearchQueryBox.Items.Count) ? (string)tsWCSearchQueryBox.Items[i] : "";
				// All ten slots are written, the unused ones as empty text, so entries removed
				// from the box do not come back on the next load.
				m_ProfileSettings.StoreSettingNoWrite(WCSEARCH_DIALOG, "SavedQuery" + i.ToString(), sQuery);
			}
			m_ProfileSettings.Serialize();
		}

		private void clearWCSearchHistoryToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Emptying the box and then saving clears all ten stored slots.
			tsWCSearchQueryBox.Items.Clear();
			tsWCSearchQueryBox.Text = "";
			SaveWCSearchHistory();
		}

		private void clearWCQuickALAHistoryToolStripMenu_Click(object sender, System.EventArgs e)
		{
			// The history is what follows the clear item and its separator.
			while (WCQuickTSALAEntryButton.DropDownItems.Count > 2)
			{
				// Index 2 is removed until only the clear item and its separator remain.
				WCQuickTSALAEntryButton.DropDownItems.RemoveAt(2);
			}
		}

		private void SplitJoinToolbarsButton_Click(object sender, System.EventArgs e)
		{
			// Toggles the client toolbar between one and two rows and keeps the choice.
			m_bClientToolStripTwoRows = !m_bClientToolStripTwoRows;
			if (m_ProfileSettings != null)
			{
				m_ProfileSettings.StoreSettingNoWrite(m_SystemResourceMgr.GetString("Options", m_ci), "ToolbarClientShow2", m_bClientToolStripTwoRows);
				m_ProfileSettings.Serialize();
			}
			// The flag was toggled and stored just above; InitToolbar and
			// SetToolbarsFromOptionsFile now rebuild the buttons for the new layout.
			InitToolbar();
			SetToolbarsFromOptionsFile();
			// The new buttons have no states or tooltips yet, so both are set again.
			SetButtonsState();
			AssignToolTipsToUserTools();
		}


		/// <summary>
		/// The quick tools' manage entry opens the same dialog as Tools &gt; User Tools &gt;
		/// Assign.
		/// </summary>
		private void QTUserToolsManageClick(object sender, System.EventArgs e)
		{
			ToolsUserToolsAssignMenu_Click(sender, e);
		}

		/// <summary>
		/// Opening the File menu recomputes its items; each other menu's Popup handler does the
		/// same for its own items.
		/// </summary>
		private void FileMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(FileMenu);
		}

		private void FileLogonMenu_Click(object sender, System.EventArgs e)
		{
			// Fields left blank go on blank: HostSession.Logon then takes the stored default account.
			OnlineLogonDlg logonDlg = new OnlineLogonDlg(this, m_MessageResourceMgr.GetString("LogonDlgTitle", m_ci),
				m_MessageResourceMgr.GetString("LogonDlgMessage", m_ci));
			// Nothing happens when the dialog is cancelled.
			if (logonDlg.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			string sAuthoLevel = null;
			try
			{
				// Errors thrown during logon are shown, and the steps after run whether or not the
				// logon succeeded.
				m_HostSession.Logon(logonDlg.Authorization, logonDlg.Password, ref sAuthoLevel, true);
			}
			catch (Exception x)
			{
				Utility.DisplayExceptionMsg(x, this, AppName);
			}
			// The idle count, the symbols and the menu states follow the new session state.
			m_nInactivityTimerTicks = 0;
			InitInstHT();
			SetMenuEnableStates(m_RecordManager != null ? m_RecordManager.GetActiveRecord() : null);
		}

		private void FileLogoffMenu_Click(object sender, System.EventArgs e)
		{
			Logoff(true);
			// InitInstHT runs even when Logoff returned early because the user kept an online
			// window open.
			InitInstHT();
		}

		/// <summary>
		/// Prints the active record, or the active list.
		/// </summary>
		private void OnFilePrint(object sender, System.EventArgs e)
		{
			// With no record open, File > Print prints the active list instead.
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			if (rec == null)
			{
				FilePrintListMenu_Click(sender, e);
				return;
			}
			try
			{
				// The local file path is passed only for a record saved locally, and an empty
				// string otherwise; printing errors are shown.
				rec.PrintRecord(PrintStyleSheetPath, m_Options.RecFontName, (int)m_Options.RecFontSize, GetPrintStatus(rec),
					GetPrintLanguage("record"), m_Options.PrintPromptForPrinter, m_Options.Printer,
					rec.IsSavedLocally() && rec.LocalFilePath != null ? rec.LocalFilePath : "");
			}
			catch (Exception x)
			{
				Utility.DisplayExceptionMsg(x, this, AppName);
			}
		}

		private void FilePrintListMenu_Click(object sender, System.EventArgs e)
		{
			// With no list open there is nothing to print.
			if (m_ListManager == null || m_ListManager.GetActiveList() == null)
			{
				return;
			}
			try
			{
				m_ListManager.PrintActiveList(GetPrintStyleSheet("list"), (int)m_Options.ListFont.Size, m_Options.Printer,
					m_Options.PrintPromptForPrinter);
			}
			catch (Exception x)
			{
				Utility.DisplayExceptionMsg(x, this, AppName);
			}
		}

		/// <summary>
		/// Prints the labels of the active bibliographic record, for the holding code of its 049,
		/// with the label options and the label parameters last used.
		/// </summary>
		private void FilePrintLabelsMenu_Click(object sender, System.EventArgs e)
		{
			// Only a bibliographic record from the active editor prints labels; anything else does
			// nothing.
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecordFromEditor() : null;
			if (rec == null || !rec.IsBibRecord())
			{
				return;
			}
			// The label printer is disposed when printing ends.
			using (LabelEditView labelPrinter = CreateLabelPrinter())
			{
				// The copies, constants and numbers are the ones ViewLabel last kept; when nothing
				// prints, ShowLabelNotPrinted is called.
				if (!rec.PrintLabel(labelPrinter, m_sLabelConst1, m_sLabelConst2, m_sLabelNumbers1, m_sLabelNumbers2,
					m_nLabelCopies, m_Options.AutoStamps, m_Options.TagOnPocketLabel))
				{
					ShowLabelNotPrinted(rec);
				}
			}
		}

		/// <summary>
		/// Prints the accessions list of the records of the active local file list: for each its
		/// call number, author, title, edition and imprint (and their vernacular forms), and the
		/// fields of the tag the options name.
		/// </summary>
		private void FilePrintAccessionsListMenu_Click(object sender, System.EventArgs e)
		{
			int[] aSelected;
			HitList hitList;
			// The selection itself is not used; only the list is, and every record in it is
			// printed.
			m_ListManager.GetListSelectedIndexs(out aSelected, out hitList);
			if (!(hitList is LocalHitList))
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("AccessionsListLocalOnly", m_ci), AppName);
				return;
			}
			XmlDataDocument doc = new XmlDataDocument();
			// The root carries the record font name and its whole-point size for the print style
			// sheet.
			XmlElement root = doc.CreateElement("Accessions_List");
			root.SetAttribute("recfont", m_Options.RecFontName);
			root.SetAttribute("recsize", ((int)m_Options.RecFontSize).ToString());
			doc.AppendChild(root);
			// List positions run from 1 to Count; a record that GetItem cannot read (a result of 0
			// or less) is skipped.
			for (int i = 1; i <= hitList.Count; i++)
			{
				string sNote;
				CatRecord rec;
				if (m_LocalDbUI.GetItem(hitList, i, out sNote, out rec) > 0)
				{
					rec.AppendXMLAccessionNodes(doc, root, m_Options.TagOnAccessionsList, m_Options.LabelPrintForm,
						m_Options.LabelPrintFormat, m_Options.AutoStamps);
				}
			}
			try
			{
				using (PrintingDlg printSession = new PrintingDlg())
				{
					printSession.PrinterName = m_Options.Printer;
					// Printing errors are shown; the options decide whether the user is asked for
					// a printer.
					printSession.Print(doc, GetPrintStyleSheet("accessions"), m_Options.PrintPromptForPrinter);
				}
			}
			catch (Exception x)
			{
				Utility.DisplayExceptionMsg(x, this, AppName);
			}
		}

		private void FileLocalFileManagerMenu_Click(object sender, System.EventArgs e)
		{
			LaunchLocalFileManager(this);
		}

		/// <summary>
		/// Imports the records of a file into the online save file or the default local files.
		/// </summary>
		private void FileImportRecordsMenu_Click(object sender, System.EventArgs e)
		{
			// The handler checks MenuItemEnabled itself instead of relying on the item's Enabled
			// state.
			if (!MenuItemEnabled(FileImportRecordsMenu))
			{
				return;
			}
			using (ImportDlg dlg = new ImportDlg(this))
			{
				if (dlg.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}
				// Online imports go through the host session; local imports go through
				// ImportLocalFile.
				if (dlg.Online)
				{
					m_HostSession.ImportAFile(dlg.ImportFile, dlg.ApplyAuthCD, dlg.ApplyBibCD, dlg.BibMyStatus, true);
				}
				else
				{
					ImportLocalFile(dlg);
				}
			}
		}

		private void FileExitMenu_Click(object sender, System.EventArgs e)
		{
			// Closing saves the window layout and the profile (AppDesktop_Closing).
			Close();
		}

		private void CatalogingMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(CatalogingMenu);
		}

		private void CatalogingSearchWorldcatMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingSearchWorldCatMenu))
			{
				return;
			}
			// Each pair is a resource key for the index label and the prefix put before the term,
			// for example "ti:" for titles.
			HostSearchDlg dlg = new HostSearchDlg(this, CatalogingSearchWorldCatMenu.Text.Replace("&", ""), "SearchWorldCatDlg", new string[,]
				{
					{"KWIndexKW:", "kw:"}, {"KWIndexTI:", "ti:"}, {"KWIndexAU:", "au:"}, {"KWIndexSU:", "su:"},
					{"KWIndexPB:", "pb:"}, {"KWIndexNO:", "no:"}, {"KWIndexBN:", "bn:"}
				});
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The dialog's query is a command line, searched in the bibliographic database
				// without references.
				SearchHost(ConnexionUISchema.databaseId.bibliographic, dlg.Query, false);
			}
		}

		private void CatalogingSearchOnlineSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingSearchOnlineSaveFileMenu))
			{
				return;
			}
			// The bibliographic save file search uses the save file index list; the constant data
			// search passes the extended database and the constant data indexes.
			SearchOnlineFile(CatalogingSearchOnlineSaveFileMenu, "SearchSaveFileDlg", ConnexionUISchema.databaseId.savefile, m_saBibSaveFileIndexes);
		}

		private void CatalogingSearchOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingSearchOnlineConstantDataMenu))
			{
				return;
			}
			SearchOnlineFile(CatalogingSearchOnlineConstantDataMenu, "SearchConstantDataDlg", ConnexionUISchema.databaseId.extended, m_saConstantDataIndexes);
		}

		private void CatalogingSearchLocalSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingSearchLocalSaveFileMenu))
			{
				return;
			}
			// The local searches differ only in the local file they open.
			SearchLocalFile(m_LocalDbUI.m_LocalDBBib);
		}

		private void CatalogingSearchLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingSearchLocalConstantDataMenu))
			{
				return;
			}
			SearchLocalFile(m_LocalDbUI.m_LocalDBBibCD);
		}

		private void CatalogingBrowseWorldCatMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingBrowseWorldCatMenu))
			{
				return;
			}
			// The browse runs only when the dialog returns OK, and the wait cursor covers the host
			// call.
			BrowseWorldCatDlg dlg = new BrowseWorldCatDlg(this);
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				m_HostSession.Browse(ConnexionUISchema.databaseId.bibliographic, dlg.BrowseQuery, dlg.BrowseIndex, true);
				Cursor = Cursors.Default;
			}
		}

		private void CatalogingCreateSingleRecordBooksMenu_Click(object sender, System.EventArgs e)
		{
			// The workform file is chosen by media type and the two RDA workform options, and a
			// null name makes CreateWorkform do nothing. The handlers below differ only in the
			// media type.
			CreateWorkform(Utility.RecordMediaType.Book, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.Book, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		private void CatalogingCreateSingleRecordComputerFilesMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.ComputerFile, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.ComputerFile, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		private void CatalogingCreateSingleRecordContinuingResourcesMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Serial, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.Serial, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		private void CatalogingCreateSingleRecordMapsMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Maps, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.Maps, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		private void CatalogingCreateSingleRecordMixedMaterialsMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.MixedMaterials, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.MixedMaterials, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		private void CatalogingCreateSingleRecordScoresMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Scores, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.Scores, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		private void CatalogingCreateSingleRecordSoundRecordingsMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.SoundRecordings, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.SoundRecordings, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		private void CatalogingCreateSingleRecordVisualMaterialsMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.VisualMaterial, CatRecordUtil.GetXMLFilenameFromType(Utility.RecordMediaType.VisualMaterial, m_Options.RDAUseWorkformsBib, m_Options.RDAUseWorkformsAuth));
		}

		/// <summary>
		/// Opens a new constant data record from the workform, to be saved online or locally.
		/// </summary>
		private void CatalogingCreateConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingCreateConstantDataMenu))
			{
				return;
			}
			// A new bibliographic constant data record, made from the Book workform, opens in its
			// own window.
			m_RecordManager.AddRecord(m_RecordManager.CreateBibCDRecord(Utility.RecordMediaType.Book));
		}

		private void CatalogingShowByOnlineSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingShowByOnlineSaveFileStatusMenu))
			{
				return;
			}
			ShowByOnlineSaveFileStatus(ConnexionUISchema.databaseId.savefile);
		}

		private void CatalogingShowByLocalSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingShowByLocalSaveFileStatusMenu))
			{
				return;
			}
			ShowByLocalSaveFileStatus(m_LocalDbUI.m_LocalDBBib);
		}

		private void CatalogingShowDefaultOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingShowDefaultOnlineConstantDataMenu))
			{
				return;
			}
			ShowDefaultOnlineConstantData(false);
		}

		private void CatalogingShowDefaultLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(CatalogingShowDefaultLocalConstantDataMenu))
			{
				return;
			}
			ShowDefaultLocalConstantData(false);
		}

		private void AuthoritiesMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(AuthoritiesMenu);
		}

		private void AuthoritiesSearchLCNamesAndSubjectsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesSearchLCNamesAndSubjectsMenu))
			{
				return;
			}
			// Authority searches show see and see also references (the true below), unlike the
			// bibliographic searches.
			HostSearchDlg dlg = new HostSearchDlg(this, AuthoritiesSearchLCNamesAndSubjectsMenu.Text.Replace("&", ""), "SearchAuthorityDlg", new string[,]
				{
					{"AuthSearchKeyword", "kw:"}, {"AuthSearchPersonalNames", "pn:"}, {"AuthSearchCorporateNames", "cn:"},
					{"AuthSearchGeographicNames", "gn:"}, {"AuthSearchTopicals", "su:"}, {"AuthSearchTitles", "ti:"},
					{"AuthSearchLCCN", "ln:"}
				});
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				SearchHost(ConnexionUISchema.databaseId.authority, dlg.Query, true);
			}
		}

		private void AuthoritiesSearchLCNamesAndSubjectsHistoryMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesSearchLCNamesAndSubjectsHistoryMenu))
			{
				return;
			}
			HostSearchDlg dlg = new HostSearchDlg(this, AuthoritiesSearchLCNamesAndSubjectsHistoryMenu.Text.Replace("&", ""), "SearchAuthHistoryDlg", new string[,]
				{
					{"AuthHistSearchLNcolon", "ln:"}, {"AuthHistSearchMEcolon", "me:"}, {"AuthHistSearchANcolon", "an:"}
				});
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// The history database is searched without references.
				SearchHost(ConnexionUISchema.databaseId.VIRTUOSOHISTORY, dlg.Query, false);
			}
		}

		private void AuthoritiesSearchOnlineSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesSearchOnlineSaveFileMenu))
			{
				return;
			}
			SearchOnlineFile(AuthoritiesSearchOnlineSaveFileMenu, "SearchAuthSaveFileDlg", ConnexionUISchema.databaseId.authSavefile, m_saAuthSaveFileIndexes);
		}

		private void AuthoritiesSearchOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesSearchOnlineConstantDataMenu))
			{
				return;
			}
			SearchOnlineFile(AuthoritiesSearchOnlineConstantDataMenu, "SearchAuthConstantDataDlg", ConnexionUISchema.databaseId.authExtended, m_saConstantDataIndexes);
		}

		private void AuthoritiesSearchLocalSaveFileMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesSearchLocalSaveFileMenu))
			{
				return;
			}
			SearchLocalFile(m_LocalDbUI.m_LocalDBAuth);
		}

		private void AuthoritiesSearchLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesSearchLocalConstantDataMenu))
			{
				return;
			}
			SearchLocalFile(m_LocalDbUI.m_LocalDBAuthCD);
		}

		private void AuthoritiesBrowseLCNamesAndSubjectsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesBrowseLCNamesAndSubjectsMenu))
			{
				return;
			}
			HostSearchDlg dlg = new HostSearchDlg(this, AuthoritiesBrowseLCNamesAndSubjectsMenu.Text.Replace("&", ""), "BrowseAuthorityDlg", new string[,]
				{
					{"AuthSearchPersonalNames", "pn"}, {"AuthSearchCorporateNames", "cn"}, {"AuthSearchGeographicNames", "gn"},
					{"AuthSearchTopicals", "su"}, {"AuthSearchTitles", "ti"}
				});
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				// TrimEnd strips trailing ':' and '=' from the label, so "ln=", "ln:" and "ln" all
				// give "ln".
				m_HostSession.BrowseAuthority(ConnexionUISchema.databaseId.authority, dlg.Term, dlg.IndexLabel.TrimEnd(':', '='), "", "", true);
				Cursor = Cursors.Default;
			}
		}

		private void AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu))
			{
				return;
			}
			HostSearchDlg dlg = new HostSearchDlg(this, AuthoritiesBrowseLCNamesAndSubjectsHistoryMenu.Text.Replace("&", ""), "BrowseAuthHistoryDlg", new string[,]
				{
					{"AuthHistBrowseLNequals", "ln"}, {"AuthHistBrowseMEequals", "me"}, {"AuthHistBrowseANcolon", "an"}
				});
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				Cursor = Cursors.WaitCursor;
				m_HostSession.Browse(ConnexionUISchema.databaseId.VIRTUOSOHISTORY, dlg.Term, dlg.IndexLabel.TrimEnd(':', '='), true);
				Cursor = Cursors.Default;
			}
		}

		private void AuthoritiesCreateSingleRecordBlankRecordMenu_Click(object sender, System.EventArgs e)
		{
			// Every authority workform opens as an Authorities record, and only the workform type
			// changes the file; the handlers below differ only in that type.
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.Blank, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordConferenceNameMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.Conference, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordCorporateNameMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.Corporate, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordFamilyMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.Family, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordGeographicsMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.Geographic, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordNameTitleMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.NameTitle, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordPersonalNameMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.Personal, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordSeriesMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.Series, m_Options.RDAUseWorkformsAuth));
		}

		private void AuthoritiesCreateSingleRecordUniformTitleMenu_Click(object sender, System.EventArgs e)
		{
			CreateWorkform(Utility.RecordMediaType.Authorities, CatRecordUtil.GetXMLFilenameFromWorkformType(Utility.AuthorityWorkformTypes.UniformTitle, m_Options.RDAUseWorkformsAuth));
		}

		/// <summary>
		/// Opens a new constant data record from the workform, to be saved online or locally.
		/// </summary>
		private void AuthoritiesCreateConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesCreateConstantDataMenu))
			{
				return;
			}
			// The constant data record starts from the blank authority workform.
			m_RecordManager.AddRecord(m_RecordManager.CreateAuthCDRecord(Utility.AuthorityWorkformTypes.Blank));
		}

		private void AuthoritiesShowByOnlineSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesShowByOnlineSaveFileStatusMenu))
			{
				return;
			}
			ShowByOnlineSaveFileStatus(ConnexionUISchema.databaseId.authSavefile);
		}

		private void AuthoritiesShowByLocalSaveFileStatusMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesShowByLocalSaveFileStatusMenu))
			{
				return;
			}
			ShowByLocalSaveFileStatus(m_LocalDbUI.m_LocalDBAuth);
		}

		private void AuthoritiesShowDefaultOnlineConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesShowDefaultOnlineConstantDataMenu))
			{
				return;
			}
			ShowDefaultOnlineConstantData(true);
		}

		private void AuthoritiesShowDefaultLocalConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(AuthoritiesShowDefaultLocalConstantDataMenu))
			{
				return;
			}
			ShowDefaultLocalConstantData(true);
		}

		private void AuthoritiesShowLCDistributedVersionMenu_Click(object sender, System.EventArgs e)
		{
			// The distributed version is the newest of the record's versions in the history
			// file, the first the host lists.
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			if (!MenuItemEnabled(AuthoritiesShowLCDistributedVersionMenu) || rec == null)
			{
				return;
			}
			HostQuery hostQuery = new HostQuery();
			// The history file is searched with the active record's control number in the "an="
			// index.
			hostQuery.InitializeCommandLine("an=" + rec.GetControlNumber());
			CatRecord version = null;
			HitList hitList = null;
			System.Collections.Specialized.StringCollection scErrList = null;
			Cursor = Cursors.WaitCursor;
			// This overload hands back either a single record or a hit list.
			m_HostSession.Search(ConnexionUISchema.databaseId.VIRTUOSOHISTORY, hostQuery, false, true, true, false, out version, ref hitList, ref scErrList);
			// A single record opens directly; otherwise the first entry of the list is opened.
			if (version != null)
			{
				m_RecordManager.AddRecord(version);
			}
			else if (hitList != null)
			{
				m_HostSession.GetItem(hitList, 1, 1, hitList.Count, true);
			}
			// The cursor is restored after either path.
			Cursor = Cursors.Default;
		}

		private void AuthoritiesShowLCSupersededVersionsMenu_Click(object sender, System.EventArgs e)
		{
			// Every version of the record in the history file, newest first.
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			if (!MenuItemEnabled(AuthoritiesShowLCSupersededVersionsMenu) || rec == null)
			{
				return;
			}
			// Uses the same query as the distributed version, but every hit is shown through
			// SearchHost.
			SearchHost(ConnexionUISchema.databaseId.VIRTUOSOHISTORY, "an=" + rec.GetControlNumber(), false);
		}

		private void EditMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(EditMenu);
		}

		private void EditValidateMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			// Errors are shown by the host session, beside the record.
			if (rec != null && m_HostSession.Validate(ref rec, true, out scErrors) == 0)
			{
				// Only a result of 0 errors shows the no-errors message.
				MessageBox.Show(this, m_MessageResourceMgr.GetString("ValidateNoErrors", m_ci), AppName);
			}
			// Validation may change what the record allows, so the menus are recomputed.
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		/// <summary>
		/// Shows in red the characters of the active record that MARC-8 can't code, and says
		/// whether there are any.
		/// </summary>
		private void EditMARC8CharactersVerifyMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				// "Red" names the colour used to mark the characters; a true result means every
				// character can be coded.
				bool bValid = rec.ValidateVernacularText("Red");
				MessageBox.Show(this, m_MessageResourceMgr.GetString(bValid ? "Marc8AllValid" : "Marc8InvalidShown", m_ci), AppName);
			}
		}

		private void EditMARC8CharactersClearMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.ClearValidateText();
			}
		}

		/// <summary>
		/// Replaces the CJK characters MARC-8 lacks by their MARC-8 equivalents, shown in blue.
		/// </summary>
		private void EditMARC8CharactersConvertToMARC8CJKMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				// Converted characters are shown in blue.
				rec.ConvertToMARC8CJK(Color.Blue);
			}
		}

		private void EditControlHeadingsAllMenu_Click(object sender, System.EventArgs e)
		{
			// The host controls every heading of the active record.
			m_HostSession.ControlAllHeadings(true);
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		/// <summary>
		/// Controls the active heading: the host lists the authority headings that match it.
		/// </summary>
		private void EditControlHeadingsSingleMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null)
			{
				return;
			}
			string sField = rec.GetEditorActiveFieldData();
			// A field of 6 characters or fewer has no heading text, and only the tags in
			// m_saControllableTags can be controlled.
			if (sField == null || sField.Length <= 6 || !rec.IsActiveFieldControllable(m_saControllableTags))
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("HeadingNotControllable", m_ci), AppName);
				return;
			}
			ConnexionUISchema.AuthControlRecType heading = new ConnexionUISchema.AuthControlRecType();
			// Character 0 of the field text is skipped: characters 1 to 3 are the tag, 4 and 5 the
			// indicators, and everything from 6 on the heading. For example, with "650" at 1 to 3,
			// " " at 4 and "0" at 5, the heading is the text from index 6.
			heading.tag = sField.Substring(1, 3);
			heading.ind1 = sField.Substring(4, 1);
			heading.ind2 = sField.Substring(5, 1);
			heading.fieldText = sField.Substring(6);
			ConnexionUISchema.AuthControlRowType[] rows;
			string sBaseURL, sURL;
			bool bExactMatch, bUnqualifiedName;
			// A failed call or an empty result ends here without a message.
			if (!m_HostSession.ControlHeading(true, ref heading, out rows, out sBaseURL, out sURL, out bExactMatch, out bUnqualifiedName)
				|| rows == null || rows.Length == 0)
			{
				return;
			}
			// One exact match is taken; otherwise the user picks the authority heading.
			int nChoice = 0;
			// A single exact match is used directly. In any other case, several rows or an inexact
			// match, the user is asked.
			if (!bExactMatch || rows.Length > 1)
			{
				string[] saChoices = new string[rows.Length];
				for (int i = 0; i < rows.Length; i++)
				{
					// Each choice shows the tag, the heading with its tabs removed, the see-from
					// form in parentheses when there is one, and the authority number in brackets.
					saChoices[i] = rows[i].tag + " " + rows[i].heading.Replace("\t", "") + ((rows[i].seeFrom != null) ? "  (" + rows[i].seeFrom + ")" : "")
						+ "  [" + rows[i].authorityNumber + "]";
				}
				ChooseFromListDlg dlg = new ChooseFromListDlg(this, m_MessageResourceMgr.GetString(bUnqualifiedName ? "ChooseHeadingUnqualified" : "ChooseHeading", m_ci), saChoices);
				// Cancelling, or making no choice (Choice below 0), leaves the field as it was.
				if (dlg.ShowDialog(this) != DialogResult.OK || dlg.Choice < 0)
				{
					return;
				}
				nChoice = dlg.Choice;
			}
			ConnexionUISchema.AuthControlFinalizeType finalize = new ConnexionUISchema.AuthControlFinalizeType();
			finalize.authorityNumber = rows[nChoice].authorityNumber;
			// The chosen authority number goes back to the host, which returns the controlled
			// field text that replaces the active field.
			if (m_HostSession.FinalizeHeading(true, ref heading, ref finalize))
			{
				rec.EditorControlActiveField(finalize.fieldText);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void EditControlHeadingsUncontrolSingleMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				// Like the Edit handlers below, acts on the active record and does nothing when
				// none is open.
				rec.UncontrolActiveField();
			}
		}

		private void EditControlHeadingsUncontrolAllMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.UncontrolAllFields();
			}
		}

		/// <summary>
		/// Links the two selected fields (a field and its non-Latin script pair).
		/// </summary>
		private void EditLinkingFieldsLinkFieldsMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorLinkFields();
			}
		}

		private void EditLinkingFieldsUnlinkFieldsMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorUnlinkFields();
			}
		}

		private void EditCutCopyPasteMenu_DropDownOpening(object sender, System.EventArgs e)
		{
			EnableDropDownItems(EditCutCopyPasteMenu);
		}

		private void EditCutCopyPasteUndoMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorUndo();
			}
		}

		private void EditCutCopyPasteCutMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorCut();
			}
		}

		private void EditCutCopyPasteCopyMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorCopy();
			}
		}

		private void EditCutCopyPasteCopyAsTextMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorCopyAsText();
			}
		}

		private void EditCutCopyPastePasteMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorPaste();
			}
		}

		private void EditCutCopyPastePasteUnformattedMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorPasteUnformatted();
			}
		}

		/// <summary>
		/// Shows the record again as it was last read from the editor (opened, saved or reformatted), dropping the changes since.
		/// </summary>
		private void EditCutCopyPasteCancelChangesMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				// The editor is refilled from the record's stored fields, and Modified is cleared
				// so closing does not ask to save.
				rec.ResetEditorFields(false);
				rec.Modified = false;
			}
		}

		private void EditCutCopyPasteDeleteFieldMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorDeleteCurrentField();
			}
		}

		private void EditCutCopyPasteCopyFieldMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorCopyActiveField();
			}
		}

		private void EditCutCopyPasteCopyControlNumberMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorCopyControlNumber();
			}
		}

		private void EditCutCopyPasteInsertBlankFieldMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(EditCutCopyPasteInsertBlankFieldMenu);
		}

		private void EditCutCopyPasteInsertBlankFieldAboveCurrentFieldMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorInsertNewField(false);
			}
		}

		private void EditCutCopyPasteInsertBlankFieldBelowCurrentFieldMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorInsertNewField(true);
			}
		}

		private void EditCutCopyPasteMoveFieldMenu_DropDownOpening(object sender, System.EventArgs e)
		{
			EnableDropDownItems(EditCutCopyPasteMoveFieldMenu);
		}

		private void EditCutCopyPasteMoveFieldUpMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorMoveFieldUp();
			}
		}

		private void EditCutCopyPasteMoveFieldDownMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.EditorMoveFieldDown();
			}
		}

		/// <summary>
		/// The control number typed in a 670 or a 76X-78X field is replaced by the data of
		/// the record it cites.
		/// </summary>
		private void EditInsertFromCitedRecordMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			// If the active field cannot cite another record, a message shows and the handler
			// stops; otherwise the host fills in the cited record's data.
			if (rec != null && !rec.InsertFromCitedRecordTag())
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("NotACitingField", m_ci), AppName);
				return;
			}
			m_HostSession.InsertCitedRecordData(true);
		}

		/// <summary>
		/// Writes the romanized Arabic of the active field in Arabic script.
		/// </summary>
		private void EditTransliterateArabicMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.TransliterateArabicFields();
			}
		}

		/// <summary>
		/// Writes the romanized Persian of the active field in Arabic script.
		/// </summary>
		private void EditTransliteratePersianMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.TransliteratePersianFields();
			}
		}

		/// <summary>
		/// Finds and replaces text in the fields of the active record.
		/// </summary>
		private void EditFindReplaceMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				FindReplaceDlg dlg = new FindReplaceDlg(rec);
				dlg.ShowDialog(this);
				dlg.Dispose();
			}
		}

		/// <summary>
		/// A new record of the open record's format, with the open record's fixed fields and the
		/// variable fields of the field groups Derive copies.
		/// </summary>
		private void EditDeriveNewWorldCatRecordMenu_Click(object sender, System.EventArgs e)
		{
			// The record is taken from the editor, so changes not yet read back are included.
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			if (rec != null)
			{
				m_RecordManager.DeriveNewRecord(rec, true);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		/// <summary>
		/// A new constant data record with the open record's fields.
		/// </summary>
		private void EditDeriveNewConstantDataMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			if (rec != null)
			{
				m_RecordManager.DeriveNewCDRecord(rec, true);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void EditConstantDataOnlineApplyDefaultMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataOnlineApplyDefaultMenu))
			{
				return;
			}
			// The active record's kind picks the authority or bibliographic default name, and a
			// null name applies nothing.
			bool bAuth = m_RecordManager.GetActiveRecord().IsAuthRecord();
			string sName = GetDefaultOnlineCDName(bAuth);
			if (sName != null)
			{
				ApplyOnlineCD(GetOnlineCD(bAuth, sName));
			}
		}

		private void EditConstantDataOnlineApplyByNameMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataOnlineApplyByNameMenu))
			{
				return;
			}
			ApplyOnlineCDByName();
		}

		private void EditConstantDataOnlineApplyFromListMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataOnlineApplyFromListMenu))
			{
				return;
			}
			ApplyOnlineCDFromList();
		}

		private void EditConstantDataOnlineSetAsDefaultMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataOnlineSetAsDefaultMenu))
			{
				return;
			}
			SetOnlineCDAsDefault();
		}

		private void EditConstantDataLocalApplyDefaultMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataLocalApplyDefaultMenu))
			{
				return;
			}
			// As with online data, the record's kind picks the default local constant data.
			ApplyLocalCD(GetDefaultLocalCD(m_RecordManager.GetActiveRecord().IsAuthRecord()));
		}

		private void EditConstantDataLocalApplyByNameMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataLocalApplyByNameMenu))
			{
				return;
			}
			ApplyLocalCDByName();
		}

		private void EditConstantDataLocalApplyFromListMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataLocalApplyFromListMenu))
			{
				return;
			}
			ApplyLocalCDFromList();
		}

		private void EditConstantDataLocalSetAsDefaultMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditConstantDataLocalSetAsDefaultMenu))
			{
				return;
			}
			SetLocalCDAsDefault();
		}

		/// <summary>
		/// Edits the field with the caret in its guided form.
		/// </summary>
		private void EditGuidedEntryEditMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null)
			{
				return;
			}
			// A 006 is edited in its dialog; the 008 is edited in the fixed fields.
			string sField = rec.GetEditorFieldText(rec.GetEditorActiveIndex());
			// Characters 1 to 3 of the field text are the tag, as in Control Headings. A 006 needs
			// at least 7 characters and opens its edit dialog with no media type given.
			if (sField != null && sField.Length >= 7 && sField.Substring(1, 3) == "006")
			{
				Process006Action(Utility.RecordMediaType.NotSpecified, false);
			}
			else if (sField != null && sField.Length >= 4 && sField.Substring(1, 3) == "008"
				&& m_RecordManager.GetFixedEditorViewType() != TemplateEditor.RecordEditor.FixedEditorViewTypes.VarFieldOnly)
			{
				// For the 008, the editor moves to the fixed field area, unless the fixed fields
				// are shown only as variable fields.
				rec.SetEditorNextRecordArea();
			}
			else
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("GuidedEntryNoForm", m_ci), AppName);
			}
		}

		private void EditGuidedEntryInsert006BooksMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditGuidedEntryInsert006BooksMenu))
			{
				return;
			}
			// The window is repainted before the dialog opens; the Books and Computer Files
			// handlers differ only in media type.
			this.Refresh();
			Process006Action(Utility.RecordMediaType.Book, true);
		}

		private void EditGuidedEntryInsert006ComputerFilesMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditGuidedEntryInsert006ComputerFilesMenu))
			{
				return;
			}
			this.Refresh();
			Process006Action(Utility.RecordMediaType.ComputerFile, true);
		}

		/// <summary>
		/// Inserts a 541 field below the active field from its dialog.
		/// </summary>
		private void EditGuidedEntryInsert541Menu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null)
			{
				return;
			}
			// A new dialog is made for each use and disposed afterwards; the field goes below the
			// active one.
			InsertNoteFieldDlg dlg = new InsertNoteFieldDlg("541");
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				rec.EditorInsertNewField(true, dlg.FieldText);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Inserts a 583 field below the active field from its dialog.
		/// </summary>
		private void EditGuidedEntryInsert583Menu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null)
			{
				return;
			}
			InsertNoteFieldDlg dlg = new InsertNoteFieldDlg("583");
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				rec.EditorInsertNewField(true, dlg.FieldText);
			}
			dlg.Dispose();
		}

		/// <summary>
		/// The ALA character picker; the characters picked are inserted at the caret of the
		/// active record.
		/// </summary>
		private void EditEnterDiacriticsMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null)
			{
				return;
			}
			// The target box is taken before the picker opens and takes the focus.
			TemplateEditor.MarcTextBoxBase box = rec.GetEditorActiveControl();
			ALACharacterSelection dlg = new ALACharacterSelection(m_sAppExePath, (ComboBox)null, 0, this, m_ProfileSettings);
			dlg.ShowDialog(this);
			// Nothing is inserted when no characters were picked or the box is read-only.
			if (box != null && !box.ReadOnly && dlg.ListOfInsertedCharacters.Length > 0)
			{
				box.SelectedText = dlg.ListOfInsertedCharacters;
			}
			dlg.Dispose();
		}

		/// <summary>
		/// Lays the record out anew: empty fields go, the fields are put in order.
		/// </summary>
		private void EditReformatMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(EditReformatMenu))
			{
				return;
			}
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.Reformat();
			}
		}

		private void EditPreviousRecordArea_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.SetEditorPreviousRecordArea();
			}
		}

		private void EditNextRecordAreaMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.SetEditorNextRecordArea();
			}
		}

		/// <summary>
		/// Offers the class numbers of the host's records that are like the active one and adds
		/// the one chosen.
		/// </summary>
		private void EditClassifyMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecordFromEditor();
			// The host returns class numbers for the record; when there are none the record stays
			// as it is.
			ConnexionUISchema.classifyResponseClassNumber[] numbers = m_HostSession.Classify(rec, true);
			if (numbers == null || numbers.Length == 0)
			{
				return;
			}
			string[] saChoices = new string[numbers.Length];
			for (int i = 0; i < numbers.Length; i++)
			{
				// Each choice is the "ClassNumberChoice" message formatted with the scheme, the
				// number and the count.
				saChoices[i] = String.Format(m_MessageResourceMgr.GetString("ClassNumberChoice", m_ci), numbers[i].scheme, numbers[i].number, numbers[i].count);
			}
			ChooseFromListDlg dlg = new ChooseFromListDlg(this, m_MessageResourceMgr.GetString("ChooseClassNumber", m_ci), saChoices);
			// Only a MarcRecord takes the new field.
			if (dlg.ShowDialog(this) == DialogResult.OK && dlg.Choice >= 0 && rec is MarcRecord)
			{
				// An LC number goes in 050, a Dewey number in 082, both as assigned by this library.
				ConnexionUISchema.classifyResponseClassNumber number = numbers[dlg.Choice];
				bool bLC = number.scheme == "LC";
				// An LC number goes in an 050 with a blank first indicator, any other scheme in an
				// 082 with first indicator '0'; both get second indicator '4'.
				VarField field = new VarField(bLC ? "050" : "082", number.number, bLC ? ' ' : '0', '4', false);
				field.IsCreated = true;
				((MarcRecord)rec).AddField(field);
				// The editor is refilled from the record so the new field shows, and the record is
				// marked as changed.
				rec.SetEditorFields();
				rec.Modified = true;
			}
		}

		private void ActionMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(ActionMenu);
		}

		private void ActionHoldingsUpdateHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			// MarkForBatch returning true means the action was queued for a batch run, so no host
			// call is made now.
			if (rec != null && !MarkForBatch(rec, Utility.FinalActions.Update))
			{
				m_HostSession.UpdateHoldings(ref rec, true, false, out scErrors);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionHoldingsProduceAndUpdateHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			if (rec != null)
			{
				// The false, false and 0 arguments ask for no additional symbols, no all-symbols
				// production and no extra cards; Alternate Produce passes the dialog's choices in
				// their place.
				m_HostSession.ProduceAndUpdateHoldings(ref rec, false, false, 0, true, false, out scErrors);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionHoldingsAlternateProduceAndUpdateMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			// The dialog opens only when a record is active, and its choices go to the same host
			// call.
			AlternateProduceDlg dlg = new AlternateProduceDlg(this);
			if (rec != null && dlg.ShowDialog(this) == DialogResult.OK)
			{
				BatchAltProduce produce = dlg.Produce;
				m_HostSession.ProduceAndUpdateHoldings(ref rec, produce.bAdProduce, produce.bAllProduce, produce.nExtraCards, true, false, out scErrors);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionHoldingsDeleteHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			if (rec != null && !MarkForBatch(rec, Utility.FinalActions.DeleteHoldings))
			{
				m_HostSession.DeleteHoldings(ref rec, true, out scErrors);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionAddToAuthorityFileMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			if (rec != null)
			{
				m_HostSession.AddToAuthorityFile(ref rec, true, out scErrors);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionReportErrorMenu_Click(object sender, System.EventArgs e)
		{
			// The report dialog is given the user's institution code.
			ReportErrorDlg dlg = new ReportErrorDlg(this, m_UserInfo.InstCode);
			if (dlg.ShowDialog(this) == DialogResult.OK && m_HostSession.ReportError(dlg, true))
			{
				// The confirmation shows only when the dialog returned OK and the host accepted
				// the report.
				MessageBox.Show(this, m_MessageResourceMgr.GetString("ReportErrorSent", m_ci), AppName);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionSubmitForReviewMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec == null)
			{
				return;
			}
			StringCollection scErrors;
			// The symbols offered are those of an earlier submission or, failing that, the user's
			// own institution.
			SubmitForReviewDlg dlg = new SubmitForReviewDlg(this, (rec.SubmittedInsts != "") ? rec.SubmittedInsts : m_UserInfo.InstCode);
			// A result above 0 counts as submitted.
			if (dlg.ShowDialog(this) == DialogResult.OK && m_HostSession.SubmitForReview(ref rec, dlg.Symbols, true, out scErrors) > 0)
			{
				// The record shows who it is submitted to until it is recalled.
				rec.SubmittedInsts = dlg.Symbols;
				rec.ReviewStatus = Utility.ReviewStatus.Submitted;
				// The editor's layout is refreshed to show the new review state.
				rec.editor.RefreshLayout();
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionRecallSubmittedRecordMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			// The layout is refreshed only after a successful recall of a record that has an
			// editor.
			if (rec != null && m_HostSession.RecallSubmitted(rec, true) && rec.editor != null)
			{
				rec.editor.RefreshLayout();
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionLockWorldCatRecordMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				m_HostSession.LockMaster(ref rec, true);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionReleaseRecordLockMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				m_HostSession.Release(rec, true);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionReplaceRecordMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			if (rec != null)
			{
				// The first bool tells ReplaceAndUpdateHoldings whether to update holdings: false
				// here, true in the next handler.
				m_HostSession.ReplaceAndUpdateHoldings(ref rec, false, true, false, out scErrors);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		private void ActionReplaceAndUpdateHoldingsMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			StringCollection scErrors;
			if (rec != null)
			{
				m_HostSession.ReplaceAndUpdateHoldings(ref rec, true, true, false, out scErrors);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		/// <summary>
		/// Opens the authority record the active controlled heading is linked to, locked.
		/// </summary>
		private void ActionLockLinkedAuthorityRecordMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			// Takes the field content control of the current variable field; a missing record, a
			// missing editor or an uncontrolled heading leads to the message.
			TemplateEditor.MarcTextBox text = (rec == null || rec.editor == null) ? null
				: rec.editor.GetVarControl(TemplateEditor.RecordEditor.MarcColumn.eFieldContent, rec.editor.CurrentVarField);
			if (text == null || !text.ControlledHeading)
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("HeadingNotLinked", m_ci), AppName);
				return;
			}
			// The link between the first two tabs names the authority record; it opens in a
			// window of its own, which the lock fills with the stored record.
			ConnexionUISchema.CDFRecType3 linked = new ConnexionUISchema.CDFRecType3();
			linked.Items = new ConnexionUISchema.controlFieldType3[] { new ConnexionUISchema.controlFieldType3() };
			// The raw heading text is split on tabs and element 1 is taken.
			linked.Items[0].Value = text.RawHeadingFieldText.Split('\t')[1];
			linked.ItemsElementName = new ConnexionUISchema.ItemsChoiceType8[] { ConnexionUISchema.ItemsChoiceType8.c001 };
			// The new record has only a 001 control field holding that number.
			CatRecord authRec = m_RecordManager.CreateRecord(linked);
			m_RecordManager.AddRecord(authRec);
			if (!m_HostSession.LockMaster(ref authRec, true))
			{
				// A failed lock removes the empty record's window without asking to save.
				m_RecordManager.RemoveRecordNoSavedPrompt(authRec);
			}
			SetMenuEnableStates(m_RecordManager.GetActiveRecord());
		}

		/// <summary>
		/// Saves the active record to the online save file, or a constant data record to the online
		/// constant data.
		/// </summary>
		private void ActionSaveRecordToOnlineFileMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ActionSaveRecordToOnlineFileMenu))
			{
				return;
			}
			SaveRecordOnline(m_RecordManager.GetActiveRecordFromEditor());
		}

		/// <summary>
		/// Saves a record to the online save file, a constant data record to the online constant
		/// data; false when it was not saved.
		/// </summary>
		private bool SaveRecordOnline(CatRecord rec)
		{
			// A constant data record goes to SaveOnlineCD and any other record to SaveOnline,
			// where -1 means not saved.
			return rec.IsConstantDataRecord() ? SaveOnlineCD(rec, false) : m_HostSession.SaveOnline(rec, true) != -1;
		}

		private void ActionSaveRecordToLocalFileMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ActionSaveRecordToLocalFileMenu))
			{
				return;
			}
			// Saves the active record; the flags are passed on to SaveToLocalFile.
			m_FinalActions.SaveToLocalFile(true, false, false, false);
		}

		/// <summary>
		/// Deletes the active record from the online save file, or from its local file.
		/// </summary>
		private void ActionDeleteRecordMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ActionDeleteRecordMenu))
			{
				return;
			}
			CatRecord rec = m_RecordManager.GetActiveRecord();
			// Online records need the user's Yes and the host's success before the window goes;
			// locally saved records go through DeleteLocalRecord; any other record is left alone.
			if (rec.IsOnline())
			{
				if (MessageBox.Show(this, m_MessageResourceMgr.GetString("OnlineDeleteConfirm", m_ci), AppName,
					MessageBoxButtons.YesNo) == DialogResult.Yes && m_HostSession.Delete(rec, true))
				{
					m_RecordManager.RemoveRecordNoSavedPrompt(rec);
				}
			}
			else if (rec.IsSavedLocally())
			{
				DeleteLocalRecord(rec);
			}
		}

		private void ActionCopyRecordMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ActionCopyRecordMenu))
			{
				return;
			}
			// false copies the record; true, in the next handler, moves it.
			CopyOrMoveLocalRecord(false);
		}

		private void ActionMoveRecordMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ActionMoveRecordMenu))
			{
				return;
			}
			CopyOrMoveLocalRecord(true);
		}

		private void ActionExportMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ActionExportMenu))
			{
				return;
			}
			ExportActiveRecord();
		}

		private void ActionSetStatusMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ActionSetStatusMenu))
			{
				return;
			}
			SetRecordStatus();
		}

		private void BatchMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(BatchMenu);
		}

		private void BatchEnterBibliographicSearchKeysMenu_Click(object sender, System.EventArgs e)
		{
			// The search keys go into the default bibliographic local file; the authority handler
			// below uses the default authority file.
			EnterBatchSearchKeys(m_LocalDbUI.m_LocalDBBib, m_LocalFileManager.DefaultBibFile, BatchEnterBibliographicSearchKeysMenu.Text);
		}

		private void BatchEnterAuthoritySearchKeysMenu_Click(object sender, System.EventArgs e)
		{
			EnterBatchSearchKeys(m_LocalDbUI.m_LocalDBAuth, m_LocalFileManager.DefaultAuthFile, BatchEnterAuthoritySearchKeysMenu.Text);
		}

		/// <summary>
		/// Sets or deletes the holdings of the records whose numbers the user enters, in groups
		/// sent to the host; the report goes into the default bibliographic local file.
		/// </summary>
		private void BatchHoldingsByVELTARIXNumberMenu_Click(object sender, System.EventArgs e)
		{
			using (BatchHoldingsDlg dlg = new BatchHoldingsDlg(BatchHoldingsByVELTARIXNumberMenu.Text.Replace("&", "")))
			{
				// Cancelling, or entering no numbers, runs nothing.
				if (dlg.ShowDialog(this) != DialogResult.OK || dlg.Numbers.Count == 0)
				{
					return;
				}
				new BatchProcess(this).ProcessHoldingsBatch(dlg.Numbers, dlg.Action, false);
			}
			SetMenuEnableStates(m_RecordManager != null ? m_RecordManager.GetActiveRecord() : null);
		}

		/// <summary>
		/// Runs a batch over the local files the user chooses, with what the user asks for.
		/// </summary>
		private void BatchProcessBatchMenu_Click(object sender, System.EventArgs e)
		{
			using (BatchProcessDlg dlg = new BatchProcessDlg(BatchProcessBatchMenu.Text.Replace("&", ""),
				m_LocalFileManager.DefaultBibFile, m_LocalFileManager.DefaultAuthFile))
			{
				// Nothing runs unless at least one local file is chosen.
				if (dlg.ShowDialog(this) != DialogResult.OK || dlg.LocalFiles.Count == 0)
				{
					return;
				}
				new BatchProcess(this, dlg.LocalFiles, dlg.ProcessSearches, dlg.ProcessActions, dlg.CheckDateReplaced,
					dlg.ProcessExports, dlg.ProcessLabels, "", "", dlg.ApplyBibMyStatus, dlg.BibMyStatus,
					dlg.ApplyAuthMyStatus, dlg.AuthMyStatus, dlg.ApplyBibCD, dlg.ApplyAuthCD).ProcessBatch();
			}
			// The menu states follow whatever the batch changed.
			SetMenuEnableStates(m_RecordManager != null ? m_RecordManager.GetActiveRecord() : null);
		}

		private void BatchViewReportsBibliographicSearchReportMenu_Click(object sender, System.EventArgs e)
		{
			// The bibliographic, label and holdings reports come from the default bibliographic
			// file; the authority reports come from the default authority file.
			LaunchViewBatchReports(Db.BatchReportType.SEARCH, m_LocalFileManager.DefaultBibFile);
		}

		private void BatchViewReportsBibliographicRecordActionReportMenu_Click(object sender, System.EventArgs e)
		{
			LaunchViewBatchReports(Db.BatchReportType.Action, m_LocalFileManager.DefaultBibFile);
		}

		private void BatchViewReportsBibliographicExportReportMenu_Click(object sender, System.EventArgs e)
		{
			LaunchViewBatchReports(Db.BatchReportType.Export, m_LocalFileManager.DefaultBibFile);
		}

		private void BatchViewReportsLabelPrintReportMenu_Click(object sender, System.EventArgs e)
		{
			LaunchViewBatchReports(Db.BatchReportType.Labels, m_LocalFileManager.DefaultBibFile);
		}

		private void BatchViewReportsAuthoritySearchReportMenu_Click(object sender, System.EventArgs e)
		{
			LaunchViewBatchReports(Db.BatchReportType.SEARCH, m_LocalFileManager.DefaultAuthFile);
		}

		private void BatchViewReportsAuthorityRecordActionReportMenu_Click(object sender, System.EventArgs e)
		{
			LaunchViewBatchReports(Db.BatchReportType.Action, m_LocalFileManager.DefaultAuthFile);
		}

		private void BatchViewReportsAuthorityExportReportMenu_Click(object sender, System.EventArgs e)
		{
			LaunchViewBatchReports(Db.BatchReportType.Export, m_LocalFileManager.DefaultAuthFile);
		}

		private void BatchViewReportsHoldingsByVELTARIXNumberReportMenu_Click(object sender, System.EventArgs e)
		{
			LaunchViewBatchReports(Db.BatchReportType.HOLDINGS, m_LocalFileManager.DefaultBibFile);
		}

		private void ViewMenu_Popup(object sender, System.EventArgs e)
		{
			// The items are recomputed on every opening, before the check marks below are set.
			EnableDropDownItems(ViewMenu);
			// The check marks show the current layout.
			ViewStatusBarMenu.Checked = m_bShowStatusBar;
			ViewToolbarsClientMenu.Checked = m_bShowToolbarClient;
			ViewToolbarsWorldCatQuickSearchMenu.Checked = m_bShowToolbarWCQuickSearch;
			ViewToolbarsQuickToolsMenu.Checked = m_bShowToolbarQuickTools;
			ViewToolbarsCJKEntryMenu.Checked = m_bShowToolbarCJKEntry;
			CatRecord activeRecord = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			// Pinned reflects the active record and is unchecked when there is none.
			ViewPinnedMenu.Checked = (activeRecord != null) && activeRecord.Pinned;
			ViewAlignRightMenu.Checked = (m_RecordManager != null) && m_RecordManager.RightToLeftEditing;
		}

		/// <summary>
		/// Shows the labels of the active bibliographic record to edit and print.
		/// </summary>
		private void ViewLabelMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			if (rec == null || !rec.IsBibRecord())
			{
				return;
			}
			// The ref values (copies, constants, numbers) keep the user's latest label choices for
			// File > Print Labels; on false the no call number message is shown.
			if (!rec.ViewLabel(m_Options.LabelPrinter, m_Options.LabelUseBold, m_Options.LabelFontName, (short)m_Options.LabelFontSize,
				LabelPrintFilePath, m_Options.LabelPrintForm, m_Options.LabelPrintFormat, m_Options.LabelPrintTopOffset,
				m_Options.LabelPrintLeftOffset, m_Options.LabelPrintOutputToFile, m_Options.LabelPrintOffsetUnits,
				new LabelSaveSettingsEventReceiver(LabelView_SaveSettings), m_Options.LabelMirrorEdits, m_Options.LabelPromptForOptions,
				ref m_nLabelCopies, ref m_sLabelConst1, ref m_sLabelNumbers1, ref m_sLabelConst2, ref m_sLabelNumbers2,
				m_Options.AutoStamps, m_Options.TagOnPocketLabel, null))
			{
				MessageBox.Show(this, m_MessageResourceMgr.GetString("strNoCallNumberMsg", m_ci), AppName);
			}
		}

		private void ViewHoldingsDefaultMenu_Click(object sender, System.EventArgs e)
		{
			// Each holdings item shows one holdingsType through ShowHoldings.
			ShowHoldings(ConnexionUISchema.holdingsType._default);
		}

		private void ViewHoldingsAllMenu_Click(object sender, System.EventArgs e)
		{
			ShowHoldings(ConnexionUISchema.holdingsType.all);
		}

		private void ViewHoldingsStateMenu_Click(object sender, System.EventArgs e)
		{
			ShowHoldings(ConnexionUISchema.holdingsType.state);
		}

		private void ViewHoldingsRegionalMenu_Click(object sender, System.EventArgs e)
		{
			ShowHoldings(ConnexionUISchema.holdingsType.regional);
		}

		/// <summary>
		/// Bibliographic heading fields that can be controlled to the authority file.
		/// </summary>
		private static readonly string[] m_saControllableTags = { "100", "110", "111", "130", "600", "610", "611", "630",
			"650", "651", "700", "710", "711", "730", "800", "810", "811", "830" };

		/// <summary>
		/// Shows the holdings of the active record; the record takes the host's count and held state.
		/// </summary>
		private void ShowHoldings(ConnexionUISchema.holdingsType eType)
		{
			string sBibText;
			int nHoldings;
			bool bHeld, bLocalHoldings;
			ConnexionUISchema.displayHoldingsResponseHoldingsInfo[] holdingsInfo;
			// On success the active record first takes the host's count and held state, then the
			// dialog shows the holdings.
			if (m_HostSession.GetHoldingsInfo(eType, true, out sBibText, out nHoldings, out bHeld, out bLocalHoldings, out holdingsInfo))
			{
				CatRecord rec = m_RecordManager.GetActiveRecord();
				rec.HoldingsCount = nHoldings;
				rec.Held = bHeld;
				new HoldingsDlg(this, sBibText, nHoldings, bHeld, holdingsInfo).ShowDialog(this);
			}
		}

		/// <summary>
		/// Shows the user's details in one message; integer division turns the time-out into whole
		/// minutes, so 7200 seconds show as 120 and 90 as 1.
		/// </summary>
		private void ViewUserInformationMenu_Click(object sender, System.EventArgs e)
		{
			// The host's time-out is kept in seconds.
			MessageBox.Show(this, String.Format(m_MessageResourceMgr.GetString("UserInformation", m_ci),
				m_UserInfo.Authorization, m_UserInfo.LongAuthoLevel, m_UserInfo.InstCode, m_UserInfo.InstNum,
				m_UserInfo.HoldLibCode, m_UserInfo.NUCSymbol, m_UserInfo.DefClassScheme, m_UserInfo.LocalLogonTime,
				m_UserInfo.InactivityTimeout / 60), AppName);
		}

		private void ViewWelcomeMessageMenu_Click(object sender, System.EventArgs e)
		{
			m_HostSession.DisplayWelcomeMessage();
		}

		private void ViewVELTARIXUsageStatisticsMenu_Click(object sender, System.EventArgs e)
		{
			// The statistics are requested only when the item may run, and a null result shows
			// nothing.
			string sStatistics = MenuItemEnabled(ViewVELTARIXUsageStatisticsMenu) ? m_HostSession.UsageStatistics(true) : null;
			if (sStatistics != null)
			{
				MessageBox.Show(this, sStatistics, ViewVELTARIXUsageStatisticsMenu.Text.Replace("&", ""));
			}
		}


		/// <summary>
		/// When the submenu is selected, its items are recomputed and the current fixed field view
		/// is checked.
		/// </summary>
		private void ViewVELTARIXFixedFieldMenu_Select(object sender, System.EventArgs e)
		{
			EnableDropDownItems(ViewVELTARIXFixedFieldMenu);
			ViewVELTARIXFixedFieldTopMenu.Checked = (m_nViewVELTARIXFixedFieldState == FIXED_FIELD_TOP);
			ViewVELTARIXFixedFieldBottomMenu.Checked = (m_nViewVELTARIXFixedFieldState == FIXED_FIELD_BOTTOM);
			ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu.Checked = (m_nViewVELTARIXFixedFieldState == FIXED_FIELD_AS_VARIABLE);
		}

		private void ViewVELTARIXFixedFieldTopMenu_Click(object sender, System.EventArgs e)
		{
			SetFixedFieldView(FIXED_FIELD_TOP);
		}

		private void ViewVELTARIXFixedFieldBottomMenu_Click(object sender, System.EventArgs e)
		{
			SetFixedFieldView(FIXED_FIELD_BOTTOM);
		}

		private void ViewVELTARIXFixedFieldDisplayAsVariableFieldMenu_Click(object sender, System.EventArgs e)
		{
			SetFixedFieldView(FIXED_FIELD_AS_VARIABLE);
		}

		private void ViewStatusBarMenu_Click(object sender, System.EventArgs e)
		{
			// The item checks itself on click (CheckOnClick).
			ShowStatusBars(ViewStatusBarMenu.Checked);
			// Written to the profile at once, as each View toggle below is.
			SaveViewSetting("ViewStatusBar", ViewStatusBarMenu.Checked);
		}

		private void ViewToolbarsClientMenu_Click(object sender, System.EventArgs e)
		{
			// Unlike the other toolbar items this one does not check itself on click.
			ViewToolbarsClientMenu.Checked = !ViewToolbarsClientMenu.Checked;
			// The flag drives both client rows; the second row shows only in two-row mode.
			m_bShowToolbarClient = ViewToolbarsClientMenu.Checked;
			ClientToolStrip.Visible = m_bShowToolbarClient;
			ClientToolStrip2.Visible = m_bShowToolbarClient && m_bClientToolStripTwoRows;
			SaveViewSetting("ViewToolbar", m_bShowToolbarClient);
		}

		private void ViewToolbarsWorldCatQuickSearchMenu_Click(object sender, System.EventArgs e)
		{
			// Checked already holds the new state when Click runs, so the flag copies it and the
			// profile keeps it.
			m_bShowToolbarWCQuickSearch = ViewToolbarsWorldCatQuickSearchMenu.Checked;
			WCSearchToolStrip.Visible = m_bShowToolbarWCQuickSearch;
			SaveViewSetting("ViewToolbarWCQuickSearch", m_bShowToolbarWCQuickSearch);
		}

		private void ViewToolbarsQuickToolsMenu_Click(object sender, System.EventArgs e)
		{
			m_bShowToolbarQuickTools = ViewToolbarsQuickToolsMenu.Checked;
			QuickToolsToolStrip.Visible = m_bShowToolbarQuickTools;
			SaveViewSetting("ViewToolbarQuickTools", m_bShowToolbarQuickTools);
		}

		private void ViewToolbarsCJKEntryMenu_Click(object sender, System.EventArgs e)
		{
			m_bShowToolbarCJKEntry = ViewToolbarsCJKEntryMenu.Checked;
			if (m_bShowToolbarCJKEntry && m_Options != null)
			{
				// As at start: the CJK input uses the record font two points larger.
				CJKInputCombo.Font = new Font(m_Options.RecFontName, m_Options.RecFontSize + 2);
				// The toolbar takes the same font object, 12 points for a 10-point record font; a
				// new font is made each time the toolbar is shown.
				CJKEntryToolStrip.Font = CJKInputCombo.Font;
			}
			CJKEntryToolStrip.Visible = m_bShowToolbarCJKEntry;
			SaveViewSetting("ViewToolbarCJKEntry", m_bShowToolbarCJKEntry);
		}

		/// <summary>
		/// A pinned record window stays open when another record of its kind opens; its title
		/// says so.
		/// </summary>
		private void ViewPinnedMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				rec.Pinned = ViewPinnedMenu.Checked;
				MarcRecord marcRec = rec as MarcRecord;
				// An unsaved workform, neither local nor online, gets its workform title; every
				// other record gets its normal title.
				if (marcRec != null && rec.IsWorkform() && !rec.IsSavedLocally() && !rec.IsOnline())
				{
					marcRec.SetWorkformTitle();
				}
				else
				{
					rec.SetTitle();
				}
			}
		}

		/// <summary>
		/// Turns right-to-left reading of Arabic and Hebrew fields on or off in every record.
		/// </summary>
		private void ViewAlignRightMenu_Click(object sender, System.EventArgs e)
		{
			if (m_RecordManager != null)
			{
				// Toggles from the manager's state, and the check mark then reads that state back.
				m_RecordManager.SetRecordReadingOrder(!m_RecordManager.RightToLeftEditing);
				ViewAlignRightMenu.Checked = m_RecordManager.RightToLeftEditing;
			}
		}

		private void ViewNavigateRecordsAndListsBackMenu_Click(object sender, System.EventArgs e)
		{
			NavigateRecords(true);
		}

		/// <summary>
		/// Opens the record of the previous (bBack) or next row of the active list, or, from a
		/// record window, of the list the record came from.
		/// </summary>
		private void NavigateRecords(bool bBack)
		{
			// Runs only when the item may run and a list manager exists.
			if (!MenuItemEnabled(bBack ? ViewNavigateRecordsAndListsBackMenu : ViewNavigateRecordsAndListsForwardMenu) || m_ListManager == null)
			{
				return;
			}
			// The window is repainted before navigating.
			this.Refresh();
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			// With no active list but a record that came from a list (HitListType 0 or more), the
			// record's own list is stepped through; otherwise the rows of the active list are.
			if (m_ListManager.GetActiveList() == null && rec != null && rec.HitListType >= 0)
			{
				HitList.ListType eType = (HitList.ListType)rec.HitListType;
				if (bBack)
				{
					m_ListManager.GetPreviousRecord(eType, HitList.ListType.TYPEUNKNOWN);
				}
				else
				{
					m_ListManager.GetNextRecord(eType, HitList.ListType.TYPEUNKNOWN);
				}
			}
			else if (bBack)
			{
				m_ListManager.GetPrevItem();
			}
			else
			{
				m_ListManager.GetNextItem();
			}
		}

		private void ViewNavigateRecordsAndListsForwardMenu_Click(object sender, System.EventArgs e)
		{
			NavigateRecords(false);
		}

		private void ViewNavigateRecordsAndListsPreviousGroupMenu_Click(object sender, System.EventArgs e)
		{
			// The previous and next group handlers and the list type handlers below use the same
			// guard.
			if (MenuItemEnabled(ViewNavigateRecordsAndListsPreviousGroupMenu) && m_ListManager != null)
			{
				this.Refresh();
				m_ListManager.GetPreviousGroup();
			}
		}

		private void ViewNavigateRecordsAndListsNextGroupMenu_Click(object sender, System.EventArgs e)
		{
			if (MenuItemEnabled(ViewNavigateRecordsAndListsNextGroupMenu) && m_ListManager != null)
			{
				this.Refresh();
				m_ListManager.GetNextGroup();
			}
		}

		private void ViewListTypeBriefMenu_Click(object sender, System.EventArgs e)
		{
			if (MenuItemEnabled(ViewListTypeBriefMenu) && m_ListManager != null)
			{
				m_ListManager.SwitchToBriefList();
			}
		}

		private void ViewListTypeTruncatedMenu_Click(object sender, System.EventArgs e)
		{
			if (MenuItemEnabled(ViewListTypeTruncatedMenu) && m_ListManager != null)
			{
				m_ListManager.SwitchToTruncatedList();
			}
		}

		private void ToolsMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(ToolsMenu);
		}



		private void ToolsMacrosManageMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsMacrosManageMenu))
			{
				return;
			}
			ManageMacros();
		}

		private void ToolsMacrosStopMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsMacrosStopMenu))
			{
				return;
			}
			// Stops the running macro in the engine; the Recording items below pause, resume or
			// end recording.
			m_Oml.Stop();
		}

		private void ToolsMacrosPauseRecordingMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsMacrosPauseRecordingMenu))
			{
				return;
			}
			PauseMacroRecording(true);
		}

		private void ToolsMacrosResumeRecordingMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsMacrosResumeRecordingMenu))
			{
				return;
			}
			PauseMacroRecording(false);
		}

		private void ToolsMacrosStopRecordingMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsMacrosStopRecordingMenu))
			{
				return;
			}
			StopMacroRecording();
		}

		private void ToolsMacrosConverttoVersion3MacroFormatMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsMacrosConverttoVersion3MacroFormatMenu))
			{
				return;
			}
			ConvertMacroBooks();
		}




		private void ToolsZ3950ConnectMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsZ3950ConnectMenu))
			{
				return;
			}
			Z3950Connect();
		}

		private void ToolsZ3950SearchMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsZ3950SearchMenu))
			{
				return;
			}
			Z3950Search();
		}

		private void ToolsZ3950DisconnectMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsZ3950DisconnectMenu))
			{
				return;
			}
			Z3950Disconnect();
		}

		private void ToolsCJKEDictionaryMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsCJKEDictionaryMenu))
			{
				return;
			}
			// OpenWebLink takes a section and a key of the web links file plus an optional value;
			// null passes no value.
			OpenWebLink("ToolsLinks", "CJKEDictionary", null);
		}

		private void ToolsFindInALibraryMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsFindInALibraryMenu))
			{
				return;
			}
			// The page of the active record's control number; without one, the page to search from.
			CatRecord rec = (m_RecordManager != null) ? m_RecordManager.GetActiveRecord() : null;
			OpenWebLink("ToolsLinks", "FindInALibrary", (rec != null) ? rec.GetControlNumber() : "");
		}

		private void ToolsLaunchLocalHoldingsMaintenanceMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsLaunchLocalHoldingsMaintenanceMenu))
			{
				return;
			}
			OpenWebLink("ToolsLinks", "LocalHoldingsMaintenance", null);
		}

		private void ToolsLaunchWebDeweyMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsLaunchWebDeweyMenu))
			{
				return;
			}
			OpenWebLink("ToolsLinks", "Dewey", null);
		}

		private void ToolsUserTools1Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools1Menu))
			{
				return;
			}
			// Slots are numbered from 1 here, while m_UserTools is indexed from 0.
			RunUserTool(1);
		}

		private void ToolsUserTools2Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools2Menu))
			{
				return;
			}
			RunUserTool(2);
		}

		private void ToolsUserTools3Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools3Menu))
			{
				return;
			}
			RunUserTool(3);
		}

		private void ToolsUserTools4Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools4Menu))
			{
				return;
			}
			RunUserTool(4);
		}

		private void ToolsUserTools5Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools5Menu))
			{
				return;
			}
			RunUserTool(5);
		}

		private void ToolsUserTools6Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools6Menu))
			{
				return;
			}
			RunUserTool(6);
		}

		private void ToolsUserTools7Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools7Menu))
			{
				return;
			}
			RunUserTool(7);
		}

		private void ToolsUserTools8Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools8Menu))
			{
				return;
			}
			RunUserTool(8);
		}

		private void ToolsUserTools9Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools9Menu))
			{
				return;
			}
			RunUserTool(9);
		}

		private void ToolsUserTools10Menu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserTools10Menu))
			{
				return;
			}
			RunUserTool(10);
		}

		private void ToolsUserToolsAssignMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsUserToolsAssignMenu))
			{
				return;
			}
			AssignUserTools();
		}

		/// <summary>
		/// Checks the spelling of the active record's fields against the word list and the
		/// profile's user dictionary. Words in capitals, with digits and web or mail addresses
		/// are not checked.
		/// </summary>
		private void ToolsCheckSpellingMenu_Click(object sender, System.EventArgs e)
		{
			CatRecord rec = m_RecordManager.GetActiveRecord();
			if (rec != null)
			{
				// The user dictionary lives in the current profile folder, under the name taken
				// from the system strings.
				rec.SpellCheck(new System.Collections.Specialized.StringCollection(), false, true, true, true, false,
					m_SystemResourceMgr.GetString("SpellUserDictionaryName", m_ci), m_sAppCurrentProfilePath);
			}
		}

		private void ToolsRDAToolkitMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ToolsRDAToolkitMenu))
			{
				return;
			}
			// The toolkit address comes from the options.
			ClientHelp.OpenURL(this, m_Options.RDAToolkitURL);
		}

		private void WindowMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(WindowMenu);
		}

		private void WindowCascadeMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(WindowCascadeMenu))
			{
				return;
			}
			// Window layouts use Form.LayoutMdi on the MDI children.
			LayoutMdi(MdiLayout.Cascade);
		}

		private void WindowTileHorizontallyMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(WindowTileHorizontallyMenu))
			{
				return;
			}
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		private void WindowTileVerticallyMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(WindowTileVerticallyMenu))
			{
				return;
			}
			LayoutMdi(MdiLayout.TileVertical);
		}

		private void WindowArrangeIconsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(WindowArrangeIconsMenu))
			{
				return;
			}
			LayoutMdi(MdiLayout.ArrangeIcons);
		}

		private void WindowCloseWindowMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(WindowCloseWindowMenu))
			{
				return;
			}
			// Only the active child closes; with none open nothing happens.
			Form activeChild = ActiveMdiChild;
			if (activeChild != null)
			{
				activeChild.Close();
			}
		}

		private void WindowCloseAllMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(WindowCloseAllMenu))
			{
				return;
			}
			// The result, false when the user cancels a record's close, is not needed here.
			CloseAllChildWindows();
		}

		private void HelpMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(HelpMenu);
		}

		private void HelpClientHelpMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpClientHelpMenu))
			{
				return;
			}
			// The Help items open links from the "HelpLinks" and "UsefulWebLinks" sections of the
			// web links file.
			OpenWebLink("HelpLinks", "ClientHelp", null);
		}

		private void HelpMARCFieldHelpMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpMARCFieldHelpMenu))
			{
				return;
			}
			ShowMARCFieldHelp();
		}

		private void HelpTutorialMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpTutorialMenu))
			{
				return;
			}
			OpenWebLink("HelpLinks", "Tutorial", null);
		}

		private void HelpContactSupportMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpContactSupportMenu))
			{
				return;
			}
			ContactSupport();
		}

		private void HelpUsefulWebLinksVELTARIXConnexionMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksVELTARIXConnexionMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "ProductHome", null);
		}

		private void HelpUsefulWebLinksClientDocumentationMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksClientDocumentationMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "ClientDocumentation", null);
		}

		private void HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksBibliographicFormatsAndStandardsMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "FormatsAndStandards", null);
		}

		private void HelpUsefulWebLinksOCLCMARCRecordsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksOCLCMARCRecordsMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "MARCRecords", null);
		}

		private void HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksVELTARIXClassifyWebServiceMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "ClassifyService", null);
		}

		private void HelpUsefulWebLinksClientKnownProblemsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksClientKnownProblemsMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "KnownProblems", null);
		}

		private void HelpUsefulWebLinksWorldCatStatisticsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksWorldCatStatisticsMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "CatalogStatistics", null);
		}

		private void HelpUsefulWebLinksRecordChangeRequestMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksRecordChangeRequestMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "RecordChangeRequest", null);
		}

		private void HelpUsefulWebLinksVELTARIXSystemAlertsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksVELTARIXSystemAlertsMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "SystemAlerts", null);
		}

		private void HelpUsefulWebLinksAccessAndAuthorizationFormMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpUsefulWebLinksAccessAndAuthorizationFormMenu))
			{
				return;
			}
			OpenWebLink("UsefulWebLinks", "AccessAndAuthorizationForm", null);
		}

		private void HelpLicenseAgreementMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpLicenseAgreementMenu))
			{
				return;
			}
			OpenWebLink("HelpLinks", "LicenseAgreement", null);
		}

		private void HelpAboutVELTARIXConnexionClientMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(HelpAboutVELTARIXConnexionClientMenu))
			{
				return;
			}
			ShowAbout();
		}

		private void VELTARIXMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(VELTARIXMenu);
		}

		/// <summary>
		/// Deletes the active master record from its database; its window closes.
		/// </summary>
		private void VELTARIXDeleteRecordMenu_Click(object sender, System.EventArgs e)
		{
			// The record is taken from the editor only when the item may run.
			CatRecord rec = MenuItemEnabled(VELTARIXDeleteRecordMenu) ? m_RecordManager.GetActiveRecordFromEditor() : null;
			// The window closes without a save prompt once the host reports the delete.
			if (rec != null && m_HostSession.Delete(rec, true, false))
			{
				m_RecordManager.RemoveRecordNoSavedPrompt(rec);
			}
		}

		private void VELTARIXSearchUserInformationMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(VELTARIXSearchUserInformationMenu))
			{
				return;
			}
			using (UserInformationDlg dlg = new UserInformationDlg(this))
			{
				dlg.ShowDialog(this);
			}
		}

		private void VELTARIXActiveLockInformationMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(VELTARIXActiveLockInformationMenu))
			{
				return;
			}
			// The dialog is disposed when it closes.
			using (ActiveLocksDlg dlg = new ActiveLocksDlg(this))
			{
				dlg.ShowDialog(this);
			}
		}

		private void VELTARIXDumpCDFMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(VELTARIXDumpCDFMenu))
			{
				return;
			}
			// The record is taken from the editor and passed to DumpCDF.
			DumpCDF(m_RecordManager.GetActiveRecordFromEditor());
		}

		private void ECSCatalogingMenu_Popup(object sender, System.EventArgs e)
		{
			EnableDropDownItems(ECSCatalogingMenu);
		}

		private void ECSCatalogingIngestRecordsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ECSCatalogingIngestRecordsMenu))
			{
				return;
			}
			IngestEcsRecords();
		}

		private void ECSCatalogingReturnRecordsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ECSCatalogingReturnRecordsMenu))
			{
				return;
			}
			ReturnEcsRecords();
		}

		private void ECSCatalogingOptionsMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(ECSCatalogingOptionsMenu))
			{
				return;
			}
			SetEcsOptions();
		}

		/// <summary>
		/// Links the bibliographic records of the numbers asked for, to merge them: the first is the
		/// record kept.
		/// </summary>
		private void MergeLinkBibDialogMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(MergeLinkBibDialogMenu))
			{
				return;
			}
			// The single pair has an empty prefix, so the term is used as typed.
			HostSearchDlg dlg = new HostSearchDlg(this, MergeLinkBibDialogMenu.Text.Replace("&", ""), "LinkBibDlg", new string[,] { { "OCLCControlNumber", "" } });
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				// Numbers may be separated by spaces, commas or semicolons, and empty pieces are
				// dropped, so "123, 456;789" gives "123", "456" and "789".
				m_HostSession.VELTARIXLinkBibs(dlg.Term.Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries), true);
			}
		}

		/// <summary>
		/// Adds the active record to the linked records.
		/// </summary>
		private void MergeAddToLinkBibMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(MergeAddToLinkBibMenu))
			{
				return;
			}
			OnlineLinkedBibsList list = GetLinkedBibsList();
			CatRecord rec = m_RecordManager.GetActiveRecord();
			// Nothing is added when there is no list, no record, or the record has no number (0 or
			// less).
			if (list != null && rec != null && rec.GetVELTARIXNumber() > 0)
			{
				// The list's numbers come first, so the record to keep stays first, and the active
				// record's number is appended.
				ArrayList alNumbers = new ArrayList(list.VELTARIXNums);
				alNumbers.Add(rec.GetVELTARIXNumber().ToString());
				m_HostSession.VELTARIXLinkBibs((string[])alNumbers.ToArray(typeof(string)), true);
			}
		}

		/// <summary>
		/// Merges the linked records into the first of them, which opens.
		/// </summary>
		private void MergeMergeMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(MergeMergeMenu))
			{
				return;
			}
			OnlineLinkedBibsList list = GetLinkedBibsList();
			CatRecord rec;
			if (list != null)
			{
				// The merged record comes back in rec and is not used here.
				m_HostSession.VELTARIXMergeRecords(list, true, out rec);
			}
		}

		/// <summary>
		/// Cancels the merge of the linked records.
		/// </summary>
		private void MergeCancelMergeMenu_Click(object sender, System.EventArgs e)
		{
			if (!MenuItemEnabled(MergeCancelMergeMenu))
			{
				return;
			}
			OnlineLinkedBibsList list = GetLinkedBibsList();
			if (list != null)
			{
				m_HostSession.VELTARIXCancelMerge(list, true);
			}
		}

		private void AppDesktop_Closing(object sender, CancelEventArgs e)
		{
			// Before the profile is loaded there is nothing to save or close.
			if (!m_bProfileLoaded || m_ProfileSettings == null)
			{
				return;
			}
			// The main section name from the system strings keys every setting stored below.
			string sMainSection = m_SystemResourceMgr.GetString("Options", m_ci);

			// The last record window's layout is kept for the next start (read in LoadProfile).
			if (m_RecordManager != null)
			{
				CatRecord activeRecord = m_RecordManager.GetActiveRecord();
				if (activeRecord != null && activeRecord.editor != null)
				{
					// SetNextMDISize runs first, so NextMDISize and NextMDIPosition hold the
					// active window's layout.
					m_RecordManager.SetNextMDISize();
					Size childSize = m_RecordManager.NextMDISize;
					Point childPoint = m_RecordManager.NextMDIPosition;
					// Stored as "width,height" and "x,y", the form ParseIntPair reads.
					m_ProfileSettings.StoreSettingNoWrite(sMainSection, "LastChildWindowSize", childSize.Width.ToString() + "," + childSize.Height.ToString());
					m_ProfileSettings.StoreSettingNoWrite(sMainSection, "LastChildWindowPoint", childPoint.X.ToString() + "," + childPoint.Y.ToString());
					m_ProfileSettings.StoreSettingNoWrite(sMainSection, "LastChildWindowState", activeRecord.editor.WindowState.ToString());
				}
			}

			// Open windows are closed; a record whose closing the user cancels keeps the program open.
			if (!CloseAllChildWindows())
			{
				// The close stops. The settings stored so far stay only in memory, since Serialize
				// has not run.
				e.Cancel = true;
				return;
			}
			if (LoggedOn)
			{
				// The session ends without messages.
				m_HostSession.Logoff(false);
			}

			// The main window: a minimized window is kept as normal, with its normal bounds.
			FormWindowState state = WindowState;
			// A maximized or minimized window stores its normal bounds (RestoreBounds). A
			// maximized window that restores to 800 by 600 at (50,40) stores "800,600", "50,40"
			// and the state Maximized.
			Rectangle bounds = (state == FormWindowState.Normal) ? Bounds : RestoreBounds;
			if (state == FormWindowState.Minimized)
			{
				// A minimized window is stored as Normal, so the next start does not open
				// minimized.
				state = FormWindowState.Normal;
			}
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "MainWindowState", state.ToString());
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "MainWindowSize", bounds.Width.ToString() + "," + bounds.Height.ToString());
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "MainWindowPoint", bounds.X.ToString() + "," + bounds.Y.ToString());

			// Toolbars, status bar and display choices.
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "ViewToolbar", m_bShowToolbarClient);
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "ViewToolbarWCQuickSearch", m_bShowToolbarWCQuickSearch);
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "ViewToolbarQuickTools", m_bShowToolbarQuickTools);
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "ViewToolbarCJKEntry", m_bShowToolbarCJKEntry);
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "ToolbarClientShow2", m_bClientToolStripTwoRows);
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, "ViewStatusBar", m_bShowStatusBar);
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, m_SystemResourceMgr.GetString("ViewVELTARIXFixedFieldState", m_ci), m_nViewVELTARIXFixedFieldState);
			m_ProfileSettings.StoreSettingNoWrite(sMainSection, m_SystemResourceMgr.GetString("ViewLinkedFieldsState", m_ci), (int)m_eViewLinkedFieldsState);
			// A null toolbar setting is not stored, so the next start builds the default toolbar.
			if (m_sToolbarSetting != null)
			{
				m_ProfileSettings.StoreSettingNoWrite(sMainSection, "ToolbarSetting", m_sToolbarSetting);
			}
			SaveUserTools();
			// One write at the end saves everything stored above.
			m_ProfileSettings.Serialize();
			// The timer stops, so no time-out runs while the window closes.
			InactivityTimer.Enabled = false;
		}

		private void AppDesktop_Load(object sender, System.EventArgs e)
		{
			// Until the profile is loaded only File > Exit can be used.
			DisableAllMenuItems();
			// Until the handlers exist, MenuItemEnabled gives the same answer for File > Exit, so
			// later recomputes keep it usable.
			FileExitMenu.Enabled = true;
			// The profile loads on the timer's tick, after Load returns.
			m_LoadProfileTimer.Start();
		}

		/// <summary>
		/// Handler of the MenuComplete event; an overload beside Form.OnMenuComplete(EventArgs).
		/// </summary>
		private void OnMenuComplete(object sender, System.EventArgs e)
		{
			// The toolbar buttons follow the menu states worked out while the menu was open.
			SetButtonsState();
		}

		private void HandleKeyDown(object sender, KeyEventArgs e)
		{
			// The main window previews the keys (KeyPreview) and runs the macro of a Macro key, as
			// a user tool runs it; Command keys reach the commands as menu shortcuts (set from the
			// keymaps), and every other key goes on to the active window.
			Keymaps.KeyEntry entry = (m_Keymaps != null) ? m_Keymaps.Find(e.KeyData) : null;
			// Find returns null for a key that is not in the keymaps, and the key then goes on.
			if (entry != null && entry.Type == Keymaps.Type.Macro)
			{
				// Handled and SuppressKeyPress keep the key from reaching the active window.
				e.Handled = true;
				e.SuppressKeyPress = true;
				RunMacro(entry.Definition);
			}
		}
		#endregion
	}
}
