/*
 * Keeps track of the list windows open among the parent desktop's MDI children and sends
 * record-level changes to them, such as cell text, status columns, row selection and row deletion.
 * A child counts as a list only when its runtime type name is in m_saKnownListTypes. Most methods
 * find their target either from the active list or by casting an integer hit-list type and calling
 * GetList, and then turn a search index into a visual row before they touch the grid.
 * SetNextEntryToActivate records a pending entry as a type and index pair, and the two delete
 * methods use it once and then clear it. The CanSortBy methods read the active list's type and
 * truncation type so the matching sort menu items can be enabled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Globalization;
using DataLib;
using ListLib;
using LabelEditorLib;
using MacroEventLib;

using System.Security.Cryptography;
using UtilityLib;
using OptionsLib;
using TemplateEditor;

namespace Connex
{
	partial class ListManager
	{
		private const int	m_nBriefListLimit = 5;
		/// <summary>
		/// These three fields are static, so every instance shares them, yet the constructor
		/// assigns the parent window and the hit-list array. Building a second ListManager
		/// therefore replaces the parent window and the hit-list array that the first one used.
		/// </summary>
		static private AppDesktop m_ParentWnd = null;
		static private HostSession m_HostSession = null;
		static private HitListArray m_HitLists = null;
		private bool		m_bSuppressCountDisplay = false;

		/// <summary>
		/// The constructor binds the selection and closing receivers to OnListEvent and
		/// ListClosingHandler. The forward-key and window-activation receivers stay null until
		/// ForwardKey or AddWindowActivationEvent sets them.
		/// </summary>
		private MacroEventLib.ListEventReceiver m_ListSelectionClickedHandler = null;
		private MacroEventLib.WindowClosingEventReceiver m_ListClosingHandler = null;
		private MacroEventLib.ForwardKeyEvent	m_ForwardKeyEvent = null;
		private MacroEventLib.WindowActivationEventReceiver	m_WindowActivationEvent = null;
		private bool m_bOlucSrcFromList = false;
		private bool m_bOlucListSelection = false;
		private bool m_bAuthSrcFromList =  false;
		private bool m_bAuthListSelection = false;
		/// <summary>
		/// A pending record activation, where -1 in either field means none is pending.
		/// SetNextEntryToActivate sets both fields, and DeleteSelectedSaveFile and
		/// DeleteSelectedCDRecord read them and reset both to -1.
		/// </summary>
		private int m_nRecordActivationType = -1;
		private int m_nRecordActivationIndex = -1;
		private DataLib.HitList.ListType	m_eListTypeSelection = DataLib.HitList.ListType.UNDEFINED;
		private bool m_bPauseMacroRecording = false;
		/// <summary>
		/// Read from the parent's options in the constructor and read again in ApplyOptions, which
		/// applies it to every open list.
		/// </summary>
		private Font m_ListFont = null;
		bool		m_bSkipActivationSelection = false;
		string 		m_sLastSortColumn = "";
		ListSorts	m_eLastSortType = ListLib.ListSorts.None;
		private ListLib.ListBase			m_currentList = null;
		IMacroLogger _macroLogger = null;

		const short m_cnBRIEFLIST_LINE_HEIGHT = 3;
		const short m_cnLIST_DEFAULT_WIDTH = 550;
		const short m_cnLIST_DEFAULT_HEIGHT = 300;
		const short m_cnLIST_DEFAULT_X = 5;
		const short m_cnLIST_DEFAULT_Y = 5;
		const string m_sLIST_SETTINGS_KEY = "ListSettings";
		/// <summary>
		/// CloseActiveListGroup passes this marker as the second argument to CloseOldLists.
		/// </summary>
		const string m_sFORCECLOSE =  "FORCE";
		//** list column width labels

		const string m_sCOL_SW_GROUP_KEY =  "ColSHGroup";
		/// <summary>
		/// Every key family here has one constant for each list kind, with a suffix such as GROUP
		/// or BRIEF. The stored strings do not always follow the constant names, for example
		/// ColSHBref against ColSzABref. Copy a key exactly and never rebuild it from a pattern.
		/// </summary>
		const string m_sCOL_SW_BRIEF_KEY =  "ColSHBrief";
		const string m_sCOL_SW_BROWS_KEY =  "ColSHTitle";
		const string m_sCOL_SW_CONST_KEY =  "ColSHConst";
		const string m_sCOL_SW_SAVEF_KEY =  "ColSHCSave";
		const string m_sCOL_SW_AUTHB_KEY =  "ColSHBref";
		const string m_sCOL_SW_ASAVE_KEY =  "ColSHASave";
		const string m_sCOL_SW_AUTCD_KEY =  "ColSHAutCD";
		const string m_sCOL_SW_QUCKV_KEY =  "ColSHQckVw";
		const string m_sCOL_SW_ABRWS_KEY =  "ColSHABrws";
		const string m_sCOL_SW_AXBRW_KEY =  "ColSHAXBrw";
		const string m_sCOL_SW_LFBIB_KEY =  "ColSHLFBib";
		const string m_sCOL_SW_LFBCD_KEY =  "ColSHLFBCD";
		const string m_sCOL_SW_LFATH_KEY =  "ColSHLFAth";
		const string m_sCOL_SW_LFACD_KEY =  "ColSHLFACD";
		const string m_sCOL_SW_AREVW_KEY =  "ColSHARevw";
		const string m_sCOL_SW_BREVW_KEY =  "ColSHBRevw";
		const string m_sCOL_SW_TRMAI_KEY =  "ColSHTRMai";
		const string m_sCOL_SW_TRGOV_KEY =  "ColSHTRGov";
		const string m_sCOL_SW_TRPUB_KEY =  "ColSHTRPub";
		const string m_sCOL_SW_TRTTL_KEY =  "ColSHTRTtl";
		const string m_sCOL_SW_TRAUT_KEY =  "ColSHTRAut";
		const string m_sCOL_SW_AHBRF_KEY =  "ColSHAHBrf";
		const string m_sCOL_SW_AHRBR_KEY =  "ColSHAHRBR";
		const string m_sCOL_SW_TRSCI_KEY =  "ColSHTRSCI";

		/// <summary>
		/// Same per-kind layout as the ColSH family above. These strings use the ColOR prefix, and
		/// the last three mix upper and lower case differently from their ColSH counterparts.
		/// </summary>
		const string m_sCOL_OR_GROUP_KEY =  "ColORGroup";
		const string m_sCOL_OR_BRIEF_KEY =  "ColORBrief";
		const string m_sCOL_OR_BROWS_KEY =  "ColORTitle";
		const string m_sCOL_OR_CONST_KEY =  "ColORConst";
		const string m_sCOL_OR_SAVEF_KEY =  "ColORCSave";
		const string m_sCOL_OR_AUTHB_KEY =  "ColORBref";
		const string m_sCOL_OR_ASAVE_KEY =  "ColORASave";
		const string m_sCOL_OR_AUTCD_KEY =  "ColORAutCD";
		const string m_sCOL_OR_QUCKV_KEY =  "ColORQckVw";
		const string m_sCOL_OR_ABRWS_KEY =  "ColORABrws";
		const string m_sCOL_OR_AXBRW_KEY =  "ColORAXBrw";
		const string m_sCOL_OR_LFBIB_KEY =  "ColORLFBib";
		const string m_sCOL_OR_LFBCD_KEY =  "ColORLFBCD";
		const string m_sCOL_OR_LFATH_KEY =  "ColORLFAth";
		const string m_sCOL_OR_LFACD_KEY =  "ColORLFACD";
		const string m_sCOL_OR_AREVW_KEY =  "ColORARevw";
		const string m_sCOL_OR_BREVW_KEY =  "ColORBRevw";
		const string m_sCOL_OR_TRMAI_KEY =  "ColORTRMai";
		const string m_sCOL_OR_TRGOV_KEY =  "ColORTRGov";
		const string m_sCOL_OR_TRPUB_KEY =  "ColORTRPub";
		const string m_sCOL_OR_TRTTL_KEY =  "ColORTRTtl";
		const string m_sCOL_OR_TRAUT_KEY =  "ColORTRAut";
		const string m_sCOL_OR_AHBRF_KEY =  "ColORAHBRF";
		const string m_sCOL_OR_AHRBR_KEY =  "ColORAHRBR";
		const string m_sCOL_OR_TRSCI_KEY =  "ColORTRSCI";

		/// <summary>
		/// The prefix changes from ColSz to ColSZ starting with the TRMAI entry, so the case of
		/// each string is part of the key and has to match exactly.
		/// </summary>
		const string m_sCOL_SZ_GROUP_KEY =  "ColSzGroup";
		const string m_sCOL_SZ_BRIEF_KEY =  "ColSzBrief";
		const string m_sCOL_SZ_BROWS_KEY =  "ColSzTitle";
		const string m_sCOL_SZ_CONST_KEY =  "ColSzConst";
		const string m_sCOL_SZ_SAVEF_KEY =  "ColSzCSave";
		const string m_sCOL_SZ_AUTHB_KEY =  "ColSzABref";
		const string m_sCOL_SZ_ASAVE_KEY =  "ColSzASave";
		const string m_sCOL_SZ_AUTCD_KEY =  "ColSzAutCD";
		const string m_sCOL_SZ_QUCKV_KEY =  "ColSzQckVw";
		const string m_sCOL_SZ_ABRWS_KEY =  "ColSzABrws";
		const string m_sCOL_SZ_AXBRW_KEY =  "ColSzAXBrw";
		const string m_sCOL_SZ_LFBIB_KEY =  "ColSzLFBib";
		const string m_sCOL_SZ_LFBCD_KEY =  "ColSzLFBCD";
		const string m_sCOL_SZ_LFATH_KEY =  "ColSzLFAth";
		const string m_sCOL_SZ_LFACD_KEY =  "ColSzLFACD";
		const string m_sCOL_SZ_AREVW_KEY =  "ColSzARevw";
		const string m_sCOL_SZ_BREVW_KEY =  "ColSzBRevw";
		const string m_sCOL_SZ_TRMAI_KEY =  "ColSZTRMai";
		const string m_sCOL_SZ_TRGOV_KEY =  "ColSZTRGov";
		const string m_sCOL_SZ_TRPUB_KEY =  "ColSZTRPub";
		const string m_sCOL_SZ_TRTTL_KEY =  "ColSZTRTtl";
		const string m_sCOL_SZ_TRAUT_KEY =  "ColSZTRAut";
		const string m_sCOL_SZ_AHBRF_KEY =  "ColSZAHBRF";
		const string m_sCOL_SZ_AHRBR_KEY =  "ColSZAHRBR";
		const string m_sCOL_SZ_TRSCI_KEY =  "ColSZTRSCI";

		/// <summary>
		/// Same per-kind layout again for FrmSz keys. The AHBRF and AHRBR entries are all upper
		/// case here, while the ColSH family uses AHBrf.
		/// </summary>
		const string m_sFRM_SZ_GROUP_KEY =  "FrmSzGroup";
		const string m_sFRM_SZ_BRIEF_KEY =  "FrmSzBrief";
		const string m_sFRM_SZ_BROWS_KEY =  "FrmSzTitle";
		const string m_sFRM_SZ_CONST_KEY =  "FrmSzConst";
		const string m_sFRM_SZ_SAVEF_KEY =  "FrmSzCSave";
		const string m_sFRM_SZ_AUTHB_KEY =  "FrmSzABref";
		const string m_sFRM_SZ_ASAVE_KEY =  "FrmSzASave";
		const string m_sFRM_SZ_AUTCD_KEY =  "FrmSzAutCD";
		const string m_sFRM_SZ_QUCKV_KEY =  "FrmSzQckVw";
		const string m_sFRM_SZ_ABRWS_KEY =  "FrmSzABrws";
		const string m_sFRM_SZ_AXBRW_KEY =  "FrmSzAXBrw";
		const string m_sFRM_SZ_LFBIB_KEY =  "FrmSzLFBib";
		const string m_sFRM_SZ_LFBCD_KEY =  "FrmSzLFBCD";
		const string m_sFRM_SZ_LFATH_KEY =  "FrmSzLFAth";
		const string m_sFRM_SZ_LFACD_KEY =  "FrmSzLFACD";
		const string m_sFRM_SZ_AREVW_KEY =  "FrmSzARevw";
		const string m_sFRM_SZ_BREVW_KEY =  "FrmSzBRevw";
		const string m_sFRM_SZ_TRMAI_KEY =  "FrmSzTRMai";
		const string m_sFRM_SZ_TRGOV_KEY =  "FrmSzTRGov";
		const string m_sFRM_SZ_TRPUB_KEY =  "FrmSzTRPub";
		const string m_sFRM_SZ_TRTTL_KEY =  "FrmSzTRTtl";
		const string m_sFRM_SZ_TRAUT_KEY =  "FrmSzTRAut";
		const string m_sFRM_SZ_AHBRF_KEY =  "FrmSzAHBRF";
		const string m_sFRM_SZ_AHRBR_KEY =  "FrmSzAHRBR";
		const string m_sFRM_SZ_TRSCI_KEY =  "FrmSzTRSCI";

		/// <summary>
		/// Default column widths written as '|'-separated integers, one for each column in order.
		/// For example "60|898" for the BRIEF list describes two columns of 60 and 898.
		/// </summary>
		const string m_sCOL_DEFAULT_SZ_AUTCD =	"290";
		const string m_sCOL_DEFAULT_SZ_QUCKV =	"49|727";
		const string m_sCOL_DEFAULT_SZ_LFBIB =	"44|187|313|76|36|141|141|47|50|84|58|90|55|105|50|50|63|64|111|65|50|350";
		const string m_sCOL_DEFAULT_SZ_LFATH =	"44|313|76|141|47|50|141|90|50|50|50|50|50|350";
		const string m_sCOL_DEFAULT_SZ_LFCD	 =	"350|350";
		const string m_sCOL_DEFAULT_SZ_GROUP =	"195|105|72";
		const string m_sCOL_DEFAULT_SZ_BRIEF =	"60|898";
		const string m_sCOL_DEFAULT_SZ_SAVEF =	"55|201|251|71|53|67|63|99|45|39|53|103|57|266|57|100";
		const string m_sCOL_DEFAULT_SZ_AUTHB =	"60|745";
		const string m_sCOL_DEFAULT_SZ_BROWS =	"479|63";
		const string m_sCOL_DEFAULT_SZ_CONST =	"144|290";
		const string m_sCOL_DEFAULT_SZ_ABRWS =	"550|63";
		const string m_sCOL_DEFAULT_SZ_AXBRW =	"550|63";
		const string m_sCOL_DEFAULT_SZ_ASAVE =	"55|250|58|98|57|100";
		const string m_sCOL_DEFAULT_SZ_AREVW =	"55|490|71|116|281";
		const string m_sCOL_DEFAULT_SZ_BREVW =	"55|532|55|117|250";

		/// <summary>
		/// Each TR width string has as many entries as its matching default flag string below: 10
		/// for TRMAI, TRTTL and TRAUT, 9 for TRGOV and TRSCI, and 11 for TRPUB.
		/// </summary>
		const string m_sCOL_DEFAULT_SZ_TRMAI =	"55|275|380|237|37|19|48|65|80|50";
		const string m_sCOL_DEFAULT_SZ_TRGOV =	"55|240|659|49|19|48|65|80|50";
		const string m_sCOL_DEFAULT_SZ_TRPUB =	"55|139|237|385|143|41|19|48|65|80|50";
		const string m_sCOL_DEFAULT_SZ_TRTTL =	"55|335|334|237|38|19|48|65|80|50";
		const string m_sCOL_DEFAULT_SZ_TRAUT =	"55|271|349|282|35|15|48|65|80|50";
		const string m_sCOL_DEFAULT_SZ_AHBRF =	"55|745";
		const string m_sCOL_DEFAULT_SZ_AHRBR =	"479|63";
		const string m_sCOL_DEFAULT_SZ_TRSCI =	"49|219|358|70|86|15|42|59|80";

		/// <summary>
		/// Flag strings of 0 or 1 values separated by '|'. Each one pairs by position with the
		/// width string of the same suffix, so the nth flag belongs to the nth column width.
		/// </summary>
		const string m_sCOL_DEFAULT_SH_TRMAI =    "1|1|1|1|1|1|1|0|0|1";
		const string m_sCOL_DEFAULT_SH_TRGOV =    "1|1|1|1|1|1|0|0|1";
		const string m_sCOL_DEFAULT_SH_TRPUB =    "1|1|1|1|1|1|1|1|0|0|1";
		const string m_sCOL_DEFAULT_SH_TRTTL =    "1|1|1|1|1|1|1|0|0|1";
		const string m_sCOL_DEFAULT_SH_TRAUT =    "1|1|1|1|1|1|1|0|0|1";
		const string m_sCOL_DEFAULT_SH_TRSCI =    "1|1|1|1|1|1|1|1|1";

		/// <summary>
		/// The version key and the two version values that mark list settings data as 1.20 or 1.30.
		/// </summary>
		const string m_sLISTVERSION_KEY =  "List Version";
		const string m_sLISTVERSION120DATA = "List-1.20";
		const string m_sLISTVERSION130DATA = "List-1.30";

		/// <summary>
		/// IsKnownListType compares the exact runtime type name against this array. A form of any
		/// other class name is never treated as a list by the MDI scans in this class, even if it
		/// derives from ListBase.
		/// </summary>
		string[] 	m_saKnownListTypes = new string[] {"ListBase", "CatListCD", "AuthListRootBrowse"};

		/// <summary>
		/// The parent must not be null, and its m_Options must already hold a list font, because
		/// both are read straight away. The hit-list array starts empty each time an instance is
		/// built.
		/// </summary>
		public ListManager(AppDesktop parent)
		{
			m_ParentWnd = parent;
			m_ListFont = m_ParentWnd.m_Options.ListFont;
			m_HitLists = new HitListArray();
			m_ListSelectionClickedHandler = new ListEventReceiver(OnListEvent);
			m_ListClosingHandler = new WindowClosingEventReceiver(ListClosingHandler);

			_macroLogger = new MacroLogger();
		}

		//*************************************************************
		public void AddWindowActivationEvent(WindowActivationEventReceiver windowActivationEvent)
		{
			// Only one receiver is kept, and a later call replaces the earlier one instead of
			// adding to it.
			m_WindowActivationEvent = windowActivationEvent;

		} //AddWindowActivationEvent
		//*****************************************************************
		public bool IsKnownListType(string sName)
		{
			// Does a case-sensitive linear search that stops at the first exact match. A null name
			// or a name missing from the array returns false.
			bool bResult = false;
			if (m_saKnownListTypes != null)
			{
				for (int index=0; index < m_saKnownListTypes.GetLength(0)
					&& bResult==false; index++)
				{
					if (m_saKnownListTypes[index] == sName)
					{
						bResult = true;
					}
				}
			}
			return bResult;
		}

		//*****************************************************************
		
		public ForwardKeyEvent ForwardKey
		{
			// The property has only a setter, so the receiver can be replaced from outside but
			// never read back through it.
			set { m_ForwardKeyEvent= value; }
		}//ForwardKey

		//**********************************************************************************
		public void PrintActiveList(string sTemplatePath, int nFontSize, string sPrinter, bool bPromptForPrinter)
		{
			// fix to problem where Print went to the first printer regardless of what
			// the user specified via CONTROL+SHIFT+P.
			ListBase list = GetActiveList();
			// Does nothing when there is no active list. Otherwise the printer name and the prompt
			// flag are passed on unchanged, so the caller's printer choice reaches the list.
			if(list != null)
			{
				list.PrintList(sTemplatePath, nFontSize, sPrinter, bPromptForPrinter);
			}
		}//PrintActiveList

		//**********************************************************************************
		public void RefreshActiveList()
		{
			ListBase list = GetActiveList();

			if(list != null)
			{
				list.Refresh();
			}

		}//RefreshActiveList
		//**********************************************************************************
		public bool SelectListItem()
		{
			// Makes the first entry of the array returned by GetSelectedIndexs the list's current
			// row. For example, if it returns [4, 7], CurrentRow becomes 4. Returns false if there
			// is no parent window, no active list, or no selection.
			bool bRetVal = false;
			if(m_ParentWnd != null)
			{
				ListBase list = GetActiveList();
				if (list != null)
				{
					int[] nSelectedRows = list.GetSelectedIndexs();
					if (nSelectedRows != null && nSelectedRows.GetLength(0) >0)
					{
						list.CurrentRow = nSelectedRows[0];
						bRetVal = true;
					}
				}
			}
			return bRetVal;
		}//SelectListItem
 
		//**********************************************************************************
		
		public void ApplyCultureChange(CultureInfo ci)
		{	
			// Unlike most methods here, this one does not check m_ParentWnd for null before
			// reading its MDI children.
			Form[] children = m_ParentWnd.MdiChildren;
			if (children != null)
			{
				for (int i = 0; i < children.Length; i++)
				{
					string sTypeName = children[i].GetType().Name;
					if (IsKnownListType(sTypeName))
					{
						// The cast depends on every name in m_saKnownListTypes belonging to a
						// ListBase form.
						ListBase list = (ListBase)children[i];
						if (list != null)
						{
							list.SetCulture(ci);
						}
					}
				}
			}
		}//ApplyCultureChange

		//**********************************************************************************
		public int[] GetSelectedItems()
		{
			// Returns search indexes, not visual rows, for the active list's selection, or null
			// when no list is active.
			ListLib.ListBase list = GetActiveList();
			int[] nSearchIndexes = null;
			if (list != null)
			{		
				nSearchIndexes = list.GetSelectedSearchIndexs();
			}
			return nSearchIndexes;
		} // GetSelectedItems
		//**********************************************************************************

		public void UpdateCellText(int nListType, string sHeadingText, int nSearchIndex, 
			string sNewText, bool bRefresh)
		{
			// The integer list type is cast to a hit-list type to find the list. The search index
			// is turned into a visual row, and the heading text is resolved through GetMsg to a
			// column key. A null key skips the update.
			ListLib.ListBase list = GetList((DataLib.HitList.ListType) nListType); 
			if (list != null)
			{
				int nVisualIndex = list.GetVisualIndex(nSearchIndex);
				string sKey = GetMsg(sHeadingText);
				if (sKey != null)
				{
					list.UpdateCellText(sKey, nVisualIndex, sNewText, bRefresh);
				}
			}
		} // UpdateCellText

		/// <summary>
		/// Takes a visual row directly, unlike UpdateCellText, which takes a search index and
		/// converts it. Returns null when the list or the column key cannot be found.
		/// </summary>
		public string GetColumnText(int nListType, string sHeadingText, int nVisualIndex)
		{
			string sCell = null;
			ListLib.ListBase list = GetList((DataLib.HitList.ListType) nListType); 
			if (list != null)
			{
				string sKey = GetMsg(sHeadingText);

				if (sKey != null)
				{
					sCell = list.GetCellText(sKey, nVisualIndex);
				}
			}

			return sCell;
		}

		public void SetMyStatus(string sMyStatus, int nSearchIndex, bool bRefresh)
		{
			// Writes to the list that GetTopMostList returns and ignores list type, so the status
			// lands on whichever list that lookup picks.
			ListLib.ListBase list = GetTopMostList();

			if(list != null)
			{
				int nVisualIndex = list.GetVisualIndex(nSearchIndex);
				string sKey = GetMsg("ListHeadingMyStatus");
				if (sKey != null)
				{
					list.UpdateCellText(sKey, nVisualIndex, sMyStatus, bRefresh);
				}
			}
		}

		// change display of WorkflowStatus from bits to words
		public void UpdateWorkflowstatus(UtilityLib.Utility.WorkflowStatus eStatus, int nSearchIndex, bool bRefresh)
		{
			// A null status name skips the update entirely, with no list lookup.
			string sWFStatus = UtilityLib.Utility.GetStatusName(eStatus);

			if(sWFStatus != null)
			{
				ListLib.ListBase list = GetTopMostList();

				if(list != null)
				{
					int nVisualIndex = list.GetVisualIndex(nSearchIndex);
					string sKey = GetMsg("ListHeadingWorkflow");
					if (sKey != null)
					{
						list.UpdateCellText(sKey, nVisualIndex, sWFStatus, bRefresh);
					}
				}
			}
		}

		//**********************************************************************************
		public void SetHeldStatus(int nListType, int nSearchIndex, bool bShow)
		{
			ListLib.ListBase list = GetList((DataLib.HitList.ListType) nListType);
			if(list != null)
			{
				int nVisualIndex = list.GetVisualIndex(nSearchIndex);
				string sKey = GetMsg("ListHeadingHeld");
				if (sKey != null)
				{
					// An empty string clears the held cell when bShow is false. This method always
					// refreshes the list, whatever the caller passes elsewhere.
					string sHeld = "";
					if (bShow)
					{
						sHeld = UtilityLib.Utility.GetHeldName();
					}
					list.UpdateCellText(sKey, nVisualIndex, sHeld , true);
				}
			}
		}
		//**********************************************************************************
		public void UpdateActionStatus(int nListType, UtilityLib.Utility.FinalActions eFinalAction, 
			int nSearchIndex, UtilityLib.Utility.ActionsStatus eStatus, bool bRefresh)
		{
			// The key starts empty. An action not named in the switch leaves it empty, so the
			// check further down skips the update.
			string sKey = "";
			switch (eFinalAction)
			{
				case UtilityLib.Utility.FinalActions.VALIDATE:
					sKey = GetMsg("ListHeadingValidate");
					break;
				case UtilityLib.Utility.FinalActions.UPDATE_REPLACE_HOLDINGS:
					sKey = GetMsg("ListHeadingUpdateHoldings");
					break;
				case UtilityLib.Utility.FinalActions.PRODUCE:
					sKey = GetMsg("ListHeadingProduce");
					break;
				case UtilityLib.Utility.FinalActions.PRODUCE_LABEL:
					sKey = GetMsg("ListHeadingLabel");
					break;
				case UtilityLib.Utility.FinalActions.EXPORT:
					sKey = GetMsg("ListHeadingExport");
					break;
				// added to accomodate delete holdings
				case UtilityLib.Utility.FinalActions.DELETE_HOLDINGS:
					sKey = GetMsg("ListHeadingDelHoldings");
					break;
				// added to accomodate good cop bad cop
				case UtilityLib.Utility.FinalActions.REPLACE:
					sKey = GetMsg("ListHeadingReplace");
					break;
				// added to accomodate add mode
				case UtilityLib.Utility.FinalActions.ADD:
					sKey = GetMsg("ListHeadingAdd");
					break;
				// added to accomodate sumbit mode
				case UtilityLib.Utility.FinalActions.SUBMIT:
					sKey = GetMsg("ListHeadingSubmit");
					break;
			}
			ListLib.ListBase list = GetList((DataLib.HitList.ListType) nListType);
			// The update needs the list and a key that is neither null nor empty. The status text
			// comes from the shared status-name helper.
			if (list != null && sKey != null && sKey != "")
			{
				int nVisualIndex = list.GetVisualIndex(nSearchIndex);
				string sStatus = UtilityLib.Utility.GetStatusName(eStatus);
				list.UpdateCellText(sKey, nVisualIndex, sStatus, bRefresh);
			}
		}

		public void UpdateReviewStatus(int nListType, 
					int nSearchIndex, UtilityLib.Utility.ReviewStatus eReviewStatus,
					string sReviewingInsts)
		{
			// Both heading keys must resolve before anything is written. Any status other than
			// SUBMITTED writes an empty string and clears the review cell. The institutions cell
			// is always written with whatever text is passed, and both writes refresh.
			string sReviewStatusKey = GetMsg("ListHeadingReview");
			string sInstsKey = GetMsg("ListHeadingReviewingInsts");
			ListLib.ListBase list = GetList((DataLib.HitList.ListType) nListType);
			if (list != null && sReviewStatusKey != null && sReviewStatusKey != ""
				&& sInstsKey != null && sInstsKey != "")
			{
				int nVisualIndex = list.GetVisualIndex(nSearchIndex);
				string sStatus = "";
				if (eReviewStatus == UtilityLib.Utility.ReviewStatus.SUBMITTED)
				{
					sStatus = GetMsg("Submitted");
				}
				list.UpdateCellText(sReviewStatusKey, nVisualIndex, sStatus, true);
				list.UpdateCellText(sInstsKey, nVisualIndex, sReviewingInsts, true);
			}
		}

		//**********************************************************************************
		public void ApplyOptions()
		{
			// For each open list, the current settings are saved first with its present size and
			// location, and then the secondary sort flag, the new font and a refresh follow in
			// that order. If the options hold no list font, the whole pass is skipped.
			if(m_ParentWnd != null)
			{
				m_ListFont = m_ParentWnd.m_Options.ListFont;
				Form[] children = m_ParentWnd.MdiChildren;
				if(children != null && m_ListFont != null)
				{
					string sTypeName = "";
					for (int i = 0; i < children.Length; i++)
					{
						sTypeName = children[i].GetType().Name;
						if (IsKnownListType(sTypeName))
						{
							ListBase list = (ListBase) children[i];
							SaveListSettings((DataLib.HitList.ListType) list.ListType, (UtilityLib.TruncListType) list.TruncListType, list, 
								list.Size, list.Location);
							list.SortSecondary = m_ParentWnd.m_Options.PrimarySortLatin;
							list.SetFont(m_ListFont);
							list.Refresh();
						}
					}
				}
			}
		}//ApplyOptions

		//**********************************************************************************
		public void SetNextEntryToActivate (int nType, int nIndex)
		{
			//Needed because we want to avoid selecting list item when 
			//we come from list selection.
			m_nRecordActivationType = nType;
			// Setting either value to -1 turns off the pending path in both delete methods.
			m_nRecordActivationIndex = nIndex;
		}

		//**********************************************************************************
		public void SetVernacularDisplayOrder(VernacularOrders eOrder)
		{
		} // SetVernacularDisplayOrder

		//**********************************************************************************
		public bool GetListItemInfo(int nSearch, out int nVisual, out int nListTotal)
		{
			// The visual position is returned 1-based, for display as "n of total". For example, a
			// search index shown in visual row 2 gives nVisual 3. Both out values stay -1 and the
			// method returns false when no list is active.
			bool bRet = false;
			nVisual = -1;
			nListTotal = -1;
			ListBase list = GetActiveList();
			if (list != null)
			{
				nVisual = list.GetVisualIndex(nSearch) + 1;
				nListTotal = list.RowCount;
				bRet =true;
			}
			return bRet;
		}//GetListItemInfo

		//**********************************************************************************
		public int GetListVisualIndex(int nListType, int nSearchOffset)
		{
			// The list window and its hit list must both exist, or -1 is returned. An online WC
			// mini list that is not holding mini records shifts the offset by OffsetWithinGroups -
			// 1. For example, offset 3 with OffsetWithinGroups 5 becomes 7 before conversion.
			int nVisual = -1;
			ListBase list = GetList((DataLib.HitList.ListType) nListType);
			HitList listhits = GetHitList((DataLib.HitList.ListType) nListType);
			if (list != null && listhits != null)
			{
				if (listhits.Type == DataLib.HitList.ListType.ONLINE_WCMINIONE_LIST && 
					!((OnlineWCMiniRecList) listhits).IsMiniRecords)
				{
					nSearchOffset += ((OnlineWCMiniRecList)listhits).OffsetWithinGroups - 1;
				}		
				if (nListType == (int) HitList.ListType.SAVED_FILE_LIST_AUTH)
				{
					nVisual = list.GetVisualIndex(nSearchOffset);
				}
				else
				{
					nVisual = list.GetVisualIndex(nSearchOffset);
				}
			}
			return nVisual;
		} //GetListVisualIndex
		
		//**********************************************************************************
		public bool SelectListItem(int nListType, int nSearchOffset)
		{
			// Fails unless the converted row lies in 0 to RowCount - 1. A row that is already
			// selected is left as it is, and the method still returns true.
			bool bResult = false;
			int nVisual = GetListVisualIndex(nListType, nSearchOffset);
			ListLib.ListBase list = GetList((DataLib.HitList.ListType) nListType);
			if (list != null && nVisual >=0 && nVisual < list.RowCount)
			{
				if (!list.IsRowSelected(nVisual))
				{
					list.SelectRow(nVisual);
				}
				bResult = true;
			}
			return bResult;
		}//SelectListItem

        //**********************************************************************************
		public bool UnselectListItem(DataLib.HitList.ListType eListType, int nSearchOffset)
		{
			// Returns whatever UnselectRow reports, or false when no list of that type exists.
			ListLib.ListBase list = GetList(eListType);
			bool bUnselected = false;
			if (list != null)
			{
				int nVisual = list.GetVisualIndex(nSearchOffset);
				bUnselected = list.UnselectRow(nVisual);
			}
			return bUnselected;
		}

		//**********************************************************************************
		public void DeleteSelectItems(DataLib.HitList.ListType eListType)
		{
			// Refreshes after deleting so the removed rows disappear from view at once.
			ListLib.ListBase list = GetList(eListType);
			if (list != null)
			{
				list.DeleteSelected(); 
				list.Refresh();
			}
		}//DeleteSelectItems

		//***********************************************************************************
		public void DeleteSelectedSaveFile()
		{
			// There are two paths. If a pending entry is set, its type decides which list is used.
			// Catalog and brief saved-file types, and any type missing from the switch, leave the
			// list null, so the entry is only selected and cleared and no row is deleted. With
			// nothing pending, the selection of the active list is deleted.
			ListBase list = null;
			if (m_nRecordActivationType != -1 && m_nRecordActivationIndex != -1)
			{
				//comming from save record which did not have a list.
				switch ((DataLib.HitList.ListType) m_nRecordActivationType)
				{
					case DataLib.HitList.ListType.CD_LIST:
						list = GetList(DataLib.HitList.ListType.CD_LIST);
						break;
					case DataLib.HitList.ListType.AUTHORITY_RECORD:
						list = GetList(DataLib.HitList.ListType.AUTHORITY_RECORD);
						break;
					case DataLib.HitList.ListType.BASE_LIST:
						list = GetList(DataLib.HitList.ListType.BASE_LIST);
						break;
					case DataLib.HitList.ListType.RECORD_OBJ:
						list = GetList(DataLib.HitList.ListType.RECORD_OBJ);
						break;
					case DataLib.HitList.ListType.SAVED_FILE_LIST_CDBRIEF:
						list = GetList(DataLib.HitList.ListType.SAVED_FILE_LIST_CDBRIEF);
						break;
					case DataLib.HitList.ListType.SAVED_FILE_LIST_CD:
						list = GetList(DataLib.HitList.ListType.SAVED_FILE_LIST_CD);
						break;
					case DataLib.HitList.ListType.SAVED_FILE_LIST_CATALOG:
						break;
					case DataLib.HitList.ListType.SAVED_FILE_BRIEF_LIST:
						break;
				}
				// Selects the pending entry whether or not a list was resolved, and then clears
				// the pending state so it is used only once.
				SelectListItem(m_nRecordActivationType, m_nRecordActivationIndex);
				m_nRecordActivationType = -1;
				m_nRecordActivationIndex = -1;

				if (list != null)
				{
					// Refresh here, otherwise the list is not repainted until the mouse
					// moves over it
					list.DeleteCurrentRow(); 
					list.Refresh();
				}
			}
			else
			{
				// Only base, record-object and the two CD saved-file list types delete here. Any
				// other active list is left as it is.
				list= GetActiveList();
				if (list != null)
				{
					switch (list.ListType)
					{
						case (int) DataLib.HitList.ListType.BASE_LIST:
						case (int) DataLib.HitList.ListType.RECORD_OBJ:
						list.DeleteSelected();
						list.Refresh();
							break;
						case (int) DataLib.HitList.ListType.SAVED_FILE_LIST_CDBRIEF:
						case (int) DataLib.HitList.ListType.SAVED_FILE_LIST_CD:
							list.DeleteSelected();
							list.Refresh();
							break;
					}
				}
			}

		}//DeleteSelectedSaveFile
	
		//**********************************************************************************
		public int GetXofXIndex(int nVis, DataLib.HitList.ListType eType) 
		{
			//gets index in filenames array using partial list index.
			int nIndex = nVis;
			// Returns nVis unchanged unless the type is final and paging, is not the online WC
			// mini list, and nVis is above 0. In that case nVis is treated as 1-based, so 3 looks
			// up GetSearchIndex(2). A missing list also returns nVis.
			if (IsFinalListType(eType))
			{	
				if (IsPagingType(eType))
				{
					ListLib.ListBase list = GetList(eType);	
					if (list != null)
					{
						if (eType == DataLib.HitList.ListType.ONLINE_WCMINIONE_LIST)
						{
							nIndex = nVis;
						}
						else if (nVis >0)
						{
							nIndex = list.GetSearchIndex(nVis-1);
						}
					}
				}
				else
				{
					nIndex = nVis;
				}
			}
			return nIndex;
		}

		//**********************************************************************************
		public bool IsFinalListType(DataLib.HitList.ListType eType) 
		{
			// True only for the CD, authority, saved-file and online WC mini list types listed
			// below. Every other type, UNDEFINED included, returns false.
			bool bRet = false;
			switch(eType)
			{
				//cd lists
				case DataLib.HitList.ListType.CD_LIST:
				case DataLib.HitList.ListType.WC_MINI_ONE_LIST_FOR_CD_PROCESS:
				//auth lists
				case DataLib.HitList.ListType.AUTHORITY_LIST_TERM_PUB:
				case DataLib.HitList.ListType.AUTHORITY_LIST_TERM_TITLE:
				case DataLib.HitList.ListType.AUTHORITY_LIST_AUTHORITY_AUTHOR:
				case DataLib.HitList.ListType.AUTHORITY_LIST_AUTHORITY_SERIES:
				case DataLib.HitList.ListType.AUTHORITY_LIST_TERM_GOVDOC:
				case DataLib.HitList.ListType.AUTHORITY_LIST_TERM_SUBJECT:
				case DataLib.HitList.ListType.SAVED_FILE_LIST_AUTH:
				//saved file list
				case DataLib.HitList.ListType.BASE_LIST:
				case DataLib.HitList.ListType.RECORD_OBJ:
				case DataLib.HitList.ListType.AUTHORITY_RECORD:
				case DataLib.HitList.ListType.SAVED_FILE_BRIEF_LIST:
				case DataLib.HitList.ListType.SAVED_FILE_LIST_CD:
				case DataLib.HitList.ListType.SAVED_FILE_LIST_CDBRIEF:
				case DataLib.HitList.ListType.SAVED_FILE_LIST_CATALOG:
				//online wc lists
				case DataLib.HitList.ListType.ONLINE_WCMINIONE_LIST:
					bRet = true;
					break;
			}
			return bRet;
		}//IsFinalListType

		//**********************************************************************************
		public bool CloseAllLists()
		{
			// Closes every known list among the children, using the array read before the loop.
			// Returns true if at least one list was closed.
			bool bRet = false;
			if (m_ParentWnd != null)
			{	
				Form[] children = m_ParentWnd.MdiChildren;
				if (children != null)
				{
					string sTypeName = "";
					for (int i = 0; i < children.Length; i++)
					{
						sTypeName = children[i].GetType().Name;
						if (IsKnownListType(sTypeName))
						{
							ListBase list = (ListBase) children[i];
							if (list != null)
							{
								list.Close();
								bRet = true;
							}
						}
					}
				}
			}
			return bRet;
		}//CloseAllLists
		
		//**********************************************************************************
		public void DeleteSelectedCDRecord()
		{
			// Unlike DeleteSelectedSaveFile, the pending path here uses whatever type is pending,
			// with no switch. With nothing pending, only the two CD saved-file list types delete
			// their selection.
			ListLib.ListBase list; 
			if (m_nRecordActivationType != -1 && m_nRecordActivationIndex != -1)
			{
				DataLib.HitList.ListType eType = (DataLib.HitList.ListType) m_nRecordActivationType;
				SelectListItem(m_nRecordActivationType, m_nRecordActivationIndex);
				m_nRecordActivationType = -1;
				m_nRecordActivationIndex = -1;
				list = GetList(eType);

				if(list != null)
				{
					list.DeleteCurrentRow(); 
				}
			}
			else
			{
				list= GetActiveList();
				if (list != null)
				{
					if (list.ListType == (int) DataLib.HitList.ListType.SAVED_FILE_LIST_CDBRIEF ||
						list.ListType == (int) DataLib.HitList.ListType.SAVED_FILE_LIST_CD)
					{
						list.DeleteSelected();
						list.Refresh();
					}
				}
			}

		}//DeleteSelectedCDRecord

		//**********************************************************************************
		public void CloseActiveListGroup()
		{
			// Finds the hit list registered for the active list's type and closes that group with
			// the force marker. Nothing happens for UNDEFINED or for an unregistered type.
			ListLib.ListBase list = GetActiveList();	
			if (list != null)
			{
				DataLib.HitList.ListType eType = DataLib.HitList.ListType.UNDEFINED;
				eType = (DataLib.HitList.ListType) list.ListType;
				if (eType != DataLib.HitList.ListType.UNDEFINED)
				{
					HitList hitList = m_HitLists.Get(eType);
					if (hitList != null)
					{
						CloseOldLists(hitList, m_sFORCECLOSE);
					}
				}
			}
		}//CloseActiveListGroup
		//**********************************************************************************
		public bool IsListOpen()
		{
			// Stops at the first known list and reports only whether one exists.
			bool bRet = false;
			if (m_ParentWnd != null)
			{	
				Form[] children = m_ParentWnd.MdiChildren;
				if (children != null)
				{
					string sTypeName = "";
					for (int i = 0; i < children.Length && bRet == false; i++)
					{
						sTypeName = children[i].GetType().Name;
						if (IsKnownListType(sTypeName))
						{
							bRet = true;
						}
					}
				}
			}
			return bRet;
		}//IsListOpen
		
		//**********************************************************************************
		/// <summary>
		/// this determines if list can sort by author in order to enable/disable author menu option
		/// </summary>
		/// <returns></returns>
		public bool CanSortByAuthor()
		{
			//sorting not supported for online list
			//except for brief
			bool bRet = false;
			// True for CD and base lists. An online WC mini list qualifies only when its
			// truncation type is BREVIS or BRIEF, and every other case returns false.
			if (m_ParentWnd != null)
			{	
				ListLib.ListBase list = GetActiveList();	
				if (list != null)
				{
					//these are all the lists for which we wish to allow sorting
					if (list.ListType == (int) DataLib.HitList.ListType.CD_LIST ||
						list.ListType == (int) DataLib.HitList.ListType.BASE_LIST)
					{
						bRet = true;
					}
					else if (list.ListType == (int) DataLib.HitList.ListType.ONLINE_WCMINIONE_LIST)
					{
						if(list.TruncListType == (int) UtilityLib.TruncListType.BREVIS || 
							list.TruncListType == (int) UtilityLib.TruncListType.BRIEF) 
						{
							bRet = true;
						}
					}
				}

			}
			return bRet;

		} //CanSortByAuthor
		//**********************************************************************************
		/// <summary>
		/// this determines if list can sort by cd name in order to enable/disable cd name menu option
		/// </summary>
		/// <returns></returns>
		public bool CanSortByCDName()
		{
			// Only the four saved-file list types named below allow this sort.
			bool bRet = false;
			if (m_ParentWnd != null)
			{	
				ListLib.ListBase list = GetActiveList();	
				if (list != null)
				{
					//these are all the lists for which we wish to allow sorting
					if (list.ListType == (int) DataLib.HitList.ListType.SAVED_FILE_LIST_CATALOG ||
						list.ListType == (int) DataLib.HitList.ListType.SAVED_FILE_BRIEF_LIST ||
						list.ListType == (int) DataLib.HitList.ListType.SAVED_FILE_LIST_CDBRIEF ||
						list.ListType == (int) DataLib.HitList.ListType.SAVED_FILE_LIST_CD)
					{
						bRet = true;
					}
				}
			}
			return bRet;

		} //CanSortByCDName

		//**********************************************************************************
		/// <summary>
		/// this determines if list can sort by accession date in order to enable/disable date menu option
		/// </summary>
		/// <returns></returns>
		public bool CanSortByDate()
		{
			// Allowed for CD, authority browse, base and record-object lists. The online WC mini
			// list qualifies only with the five truncation types checked below.
			bool bRet = false;
			if (m_ParentWnd != null)
			{	
				ListLib.ListBase list = GetActiveList();	
				if (list != null)
				{
					//these are all the lists for which we wish to allow sorting
					if (list.ListType == (int) DataLib.HitList.ListType.CD_LIST || 
						list.ListType == (int) DataLib.HitList.ListType.AUTHORITY_LIST_AUTH_BROWSE ||
						list.ListType == (int) DataLib.HitList.ListType.BASE_LIST ||
						list.ListType == (int) DataLib.HitList.ListType.RECORD_OBJ)
					{
						bRet = true;
					}
					else if (list.ListType == (int) DataLib.HitList.ListType.ONLINE_WCMINIONE_LIST)
					{
						if(list.TruncListType == (int) UtilityLib.TruncListType.EXPANDED_BIB || 
							list.TruncListType == (int) UtilityLib.TruncListType.EXPANDED_COPY || 
							list.TruncListType == (int) UtilityLib.TruncListType.EXPANDED_COPY_PLUS || 
							list.TruncListType == (int) UtilityLib.TruncListType.BREVIS || 
							list.TruncListType == (int) UtilityLib.TruncListType.BRIEF)
						{
							bRet = true;
						}
					}
				}

			}
			return bRet;
		}//CanSortByDate

		//**********************************************************************************
		/// <summary>
		/// this determines if list can sort by main entry in order to enable/disable main
		/// entry menu option
		/// </summary>
		/// <returns></returns>
		public bool CanSortByMainEntry()
		{
			// Allowed for the authority saved-file list, record-object, authority record and
			// authority series lists. The online WC mini list qualifies only with expanded bib,
			// expanded copy plus or the null truncation value.
			bool bRet = false;
			if (m_ParentWnd != null)
			{	
				ListLib.ListBase list = GetActiveList();	
				if (list != null)
				{
					//these are all the lists for which we wish to allow sorting
					if (list.ListType == (int) DataLib.HitList.ListType.SAVED_FILE_LIST_AUTH ||
						list.ListType == (int) DataLib.HitList.ListType.RECORD_OBJ ||
						list.ListType == (int) DataLib.HitList.ListType.AUTHORITY_RECORD ||
						list.ListType == (int) DataLib.HitList.ListType.AUTHORITY_LIST_AUTHORITY_SERIES)
					{
						bRet = true;
					}
					else if (list.ListType == (int) DataLib.HitList.ListType.ONLINE_WCMINIONE_LIST)
					{
						//null value needed for indexes only option
						if(list.TruncListType == (int) UtilityLib.TruncListType.EXPANDED_BIB || 
							list.TruncListType == (int) UtilityLib.TruncListType.EXPANDED_COPY_PLUS || 
							list.TruncListType == (int) UtilityLib.TruncListType.NULL_VALUE)
						{
							bRet = true;
						}
					}
				}

			}
			return bRet;
		}//CanSortByMainEntry
	}
}
