using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using CatRecordLib;
using DataLib;
using ListLib;
using UtilityLib;

namespace Connex
{
	/////////////////////////////////////////////////////////////////////
	// class ListManager
	// Opening, closing and settings of the result lists
	/////////////////////////////////////////////////////////////////////
	partial class ListManager
	{
		/// <summary>
		/// Gets the message string of 'sKey' in the current culture; null if there is none.
		/// </summary>
		private string GetMsg(string sKey)
		{
			return AppDesktop.m_MessageResourceMgr.GetString(sKey, AppDesktop.m_ci);
		}

		/// <summary>
		/// Shows the record count 'nCurrent' of 'nTotal' in the status bar.
		/// </summary>
		private void SetCountDisplay(int nCurrent, int nTotal)
		{
			if (!m_bSuppressCountDisplay && m_ParentWnd != null)
			{
				m_ParentWnd.StatusX_of_X.Text = String.Format(GetMsg("ListCountXofX"), nCurrent, nTotal);
			}
		}

		/// <summary>
		/// Opens a list window for 'hitList', in place of the lists it replaces. A WorldCat brief
		/// list opens in the view the quick search chose (brief unless truncated is chosen).
		/// </summary>
		public void OpenList(HitList hitList, HostSession hostSession, bool bDisplayMessages)
		{
			if (hitList == null)
			{
				return;
			}
			m_HostSession = hostSession;
			// A list opened by a choice in another list leaves that list open.
			m_bOlucSrcFromList = m_bOlucListSelection;
			m_bOlucListSelection = false;
			m_bAuthSrcFromList = m_bAuthListSelection;
			m_bAuthListSelection = false;
			Form active = m_ParentWnd.ActiveMdiChild;
			bool bMaximized = (active != null && active.WindowState == FormWindowState.Maximized);
			CloseOldLists(hitList, hitList.Id);

			switch (hitList.Type)
			{
				case HitList.ListType.ONLINEMINIREC:
					if (m_ParentWnd.m_eWCSearchResultsListChoice == AppDesktop.WCSearchResultListType.eTruncatedList)
					{
						OpenOlucTruncatedList(hitList, bMaximized, bDisplayMessages);
					}
					else
					{
						OpenOlucBriefList(hitList, bMaximized, bDisplayMessages);
					}
					break;
				case HitList.ListType.AUTHORITYHISTORY:
					OpenAuthHistoryBriefList(hitList, bMaximized, bDisplayMessages);
					break;
				case HitList.ListType.AUTHORITYHISTORYROOT:
					OpenAuthHistoryRootBrowseList(hitList, bMaximized);
					break;
				case HitList.ListType.ONLINEOTHER:
					OpenTermList(hitList, "WCGroupListType", "ListTitleWorldCatGroup", "ListHeadingDescription", bMaximized);
					break;
				case HitList.ListType.Browse:
					OpenTermList(hitList, "WCBrowseListType", "ListTitleWorldCatBrowse", "ListHeadingResults", bMaximized);
					break;
				case HitList.ListType.BrowseAuthority:
					OpenTermList(hitList, "AuthBrowseListType", "ListTitleAuthBrowse", "ListHeadingResults", bMaximized);
					break;
				case HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded:
					OpenTermList(hitList, "AuthExpandedListType", "ListTitleAuthExpanded", "ListHeadingResults", bMaximized);
					break;
				case HitList.ListType.AUTHORITYREF:
					OpenBriefList(hitList, "AuthBriefListType", "ListTitleAuthSearch", bMaximized);
					break;
				case HitList.ListType.BibConstantData:
				case HitList.ListType.AuthConstantData:
					OpenBriefList(hitList, "CDListType", "ListTitleSearch", bMaximized);
					break;
				case HitList.ListType.CONTENTSCD:
				case HitList.ListType.SUMMARYCD:
					OpenLocalList((LocalHitList)hitList, "CDListType", bMaximized);
					break;
				case HitList.ListType.LOCALBOOKSCD:
				case HitList.ListType.ASFLIST:
					OpenLocalList((LocalHitList)hitList, "BriefListType", bMaximized);
					break;
				default:
					OpenBriefList(hitList, "BriefListType", "ListTitleSearch", bMaximized);
					break;
			}
		}

		/// <summary>
		/// Refills the open list of 'hitList' with a new page of hits: the last row is current
		/// after a page up, the first after a page down.
		/// </summary>
		public void ReopenList(HitList hitList, bool bPageUp)
		{
			m_HitLists.Set(hitList);
			if (hitList.Type == HitList.ListType.AUTHORITYHISTORY)
			{
				ReopenAuthHistoryBriefList(hitList, bPageUp);
				return;
			}
			if (hitList.Type == HitList.ListType.AUTHORITYHISTORYROOT)
			{
				ReopenAuthHistoryRootBrowseList(hitList, bPageUp);
				return;
			}
			ListBase list = GetList(hitList.Type);
			if (list == null)
			{
				OpenList(hitList, m_HostSession, false);
				return;
			}
			m_ParentWnd.Cursor = Cursors.WaitCursor;
			// The user's column layout survives the new page.
			string sOldColumnWidths = list.ColumnWidths;
			string sColumnShowStates = list.GetColumnShowStates();
			string sColumnOrder = list.GetColumnOrder();
			list.RemoveAllRows(false);
			list.ResetSortOrder();
			list.TotalDataSetCount = (int)hitList.DataSetSize;
			list.SearchID = hitList.Id;
			FillRows(list, hitList);
			list.ReInit();
			list.ColumnWidths = sOldColumnWidths;
			list.SetColumnShowStates(sColumnShowStates);
			list.SetColumnOrder(sColumnOrder);
			if (bPageUp)
			{
				list.ScrollToBottom();
			}
			else
			{
				list.SetCurrentRow(0);
			}
			m_ParentWnd.Cursor = Cursors.Default;
			SetCountDisplay(list.GetSearchIndex(list.CurrentRow), GetListTotal(list, hitList));
		}

		/// <summary>
		/// Opens the brief view of a WorldCat mini-record list: the record number and a
		/// description of each hit.
		/// </summary>
		private void OpenOlucBriefList(HitList hitList, bool bMaximized, bool bDisplayMessages)
		{
			((OnlineWCMiniRecList)hitList).CurrentView = HitList.WCMiniRecListView.BRIEF_LIST;
			ListBase list = CreateGenericList(hitList, "WCBriefListType", "ListTitleWorldCatBrief");
			list.TruncListType = (int)OLUCBriefTruncListType.TYPEUNKNOWN;
			list.MultiSelect = true;
			list.AddColumn(GetMsg("ListHeadingRecord"), true);
			list.AddColumn(GetMsg("ListHeadingDescription"), false);
			ShowList(list, hitList, bMaximized);
		}

		/// <summary>
		/// Opens the truncated view of a WorldCat mini-record list: the record number, the name
		/// (or the title when there is none), the title and the date of each hit.
		/// </summary>
		private void OpenOlucTruncatedList(HitList hitList, bool bMaximized, bool bDisplayMessages)
		{
			((OnlineWCMiniRecList)hitList).CurrentView = HitList.WCMiniRecListView.TRUNCTATED_LIST;
			ListBase list = CreateGenericList(hitList, "WCTruncListType", "ListTitleWorldCatTruncated");
			list.TruncListType = (int)OLUCBriefTruncListType.NAMEORTITLE;
			list.MultiSelect = true;
			list.AddColumn(GetMsg("ListHeadingRecord"), true);
			list.AddColumn(GetMsg("ListHeadingNameOr245"), false);
			list.AddColumn(GetMsg("ListHeadingTitle"), false);
			list.AddColumn(GetMsg("ListHeadingDate"), false);
			ShowList(list, hitList, bMaximized);
		}

		/// <summary>
		/// Opens a list of terms (a browse list, or the groups of a group list): the term and
		/// the number of records it leads to.
		/// </summary>
		private void OpenTermList(HitList hitList, string sListTypeKey, string sTitleKey, string sHeadingKey, bool bMaximized)
		{
			ListBase list = CreateGenericList(hitList, sListTypeKey, sTitleKey);
			list.AddColumn(GetMsg(sHeadingKey), false);
			list.AddColumn(GetMsg("ListHeadingRecords"), true);
			if (hitList.Type == HitList.ListType.BrowseAuthority)
			{
				// A heading of more than one record expands.
				list.SetUsePlusSign(1);
			}
			ShowList(list, hitList, bMaximized);
		}

		/// <summary>
		/// Opens a brief list: the record number and the description of each hit, each followed
		/// by its see-also references when the list has them.
		/// </summary>
		private void OpenBriefList(HitList hitList, string sListTypeKey, string sTitleKey, bool bMaximized)
		{
			ListBase list = CreateGenericList(hitList, sListTypeKey, sTitleKey);
			list.MultiSelect = true;
			list.AddColumn(GetMsg("ListHeadingRecord"), true);
			list.AddColumn(GetMsg("ListHeadingDescription"), false);
			ShowList(list, hitList, bMaximized);
		}

		/// <summary>
		/// Opens a list of a local file search: a column for each value its rows hold.
		/// </summary>
		private void OpenLocalList(LocalHitList hitList, string sListTypeKey, bool bMaximized)
		{
			ListBase list = CreateGenericList(hitList, sListTypeKey, "ListTitleSearch");
			list.MultiSelect = true;
			for (int i = 0; i < hitList.Headings.Count; i++)
			{
				list.AddColumn(hitList.Headings[i], i == LocalHitList.SaveFileNumberColumn);
			}
			ShowList(list, hitList, bMaximized);
		}

		/// <summary>
		/// Fills the rows of 'list', applies its saved settings, shows it with the closest
		/// term (browse lists) or the first row current.
		/// </summary>
		private void ShowList(ListBase list, HitList hitList, bool bMaximized)
		{
			FillRows(list, hitList);
			SetListSettings(list, hitList.Type, bMaximized);
			list.Show();
			int nRow = 0;
			if (hitList.ClosestMatchId > 0)
			{
				nRow = Math.Max(list.GetVisualIndex(hitList.ClosestMatchId), 0);
			}
			list.SetCurrentRow(nRow);
			list.CenterCurrentRow();
			m_ParentWnd.Cursor = Cursors.Default;
			SetCountDisplay(GetXofXRecordNumber(list, nRow), GetListTotal(list, hitList));
		}

		/// <summary>
		/// The total shown beside a row's number: the whole result set of a paging list, the
		/// rows loaded of another.
		/// </summary>
		private int GetListTotal(ListBase list, HitList hitList)
		{
			return IsPagingType(hitList.Type) ? (int)hitList.DataSetSize : list.RowCount;
		}

		/// <summary>
		/// Adds the rows of 'hitList' to 'list' as its kind has them: WorldCat entries in the
		/// list's view, terms with their counts, or brief rows with their see-also references
		/// (added as rows without a number of their own).
		/// </summary>
		private void FillRows(ListBase list, HitList hitList)
		{
			list.StartSearchIndex = hitList.StartIndex;
			if (hitList is LocalHitList)
			{
				foreach (StringCollection scRow in hitList.Data)
				{
					string[] saCells = new string[scRow.Count];
					scRow.CopyTo(saCells, 0);
					list.AddRow(String.Join("\t", saCells));
				}
				return;
			}
			if (hitList.Type == HitList.ListType.ONLINEMINIREC)
			{
				bool bBrief = (list.TruncListType == (int)OLUCBriefTruncListType.TYPEUNKNOWN);
				foreach (OLUCBriefTruncListEntry entry in hitList.Data)
				{
					string sName = String.IsNullOrEmpty(entry.Name) ? entry.Title : entry.Name;
					if (bBrief)
					{
						list.AddRow(entry.SearchIndex + "\t" + JoinParts(entry.Name, entry.Title, entry.Publisher, entry.Date));
					}
					else
					{
						list.AddRow(entry.SearchIndex + "\t" + sName + "\t" + entry.Title + "\t" + entry.Date);
					}
				}
				return;
			}
			if (IsTermList(hitList.Type))
			{
				// A term's row number is its place in the page.
				list.StartSearchIndex = 1;
				foreach (StringCollection scRow in hitList.Data)
				{
					list.AddRow(scRow[0] + "\t" + scRow[2]);
				}
				return;
			}
			int nVisibleRow = 0;
			for (int i = 0; i < hitList.Count; i++)
			{
				StringCollection scRow = hitList.Data[i] as StringCollection;
				if (scRow == null)
				{
					continue;
				}
				bool bVisible = !hitList.IsSeeAlsoRef(i);
				if (bVisible)
				{
					nVisibleRow++;
				}
				list.AddRow((bVisible ? scRow[0] : "") + "\t" + scRow[1], Math.Max(nVisibleRow, 1), 1, bVisible, false);
			}
		}

		private static bool IsTermList(HitList.ListType eType)
		{
			return eType == HitList.ListType.ONLINEOTHER || eType == HitList.ListType.Browse
				|| eType == HitList.ListType.BrowseAuthority || eType == HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded;
		}

		/// <summary>
		/// The parts given that are not empty, joined by full stops.
		/// </summary>
		private static string JoinParts(params string[] saParts)
		{
			StringCollection scParts = new StringCollection();
			foreach (string sPart in saParts)
			{
				if (!String.IsNullOrEmpty(sPart))
				{
					scParts.Add(sPart);
				}
			}
			string[] saText = new string[scParts.Count];
			scParts.CopyTo(saText, 0);
			return String.Join(". ", saText);
		}

		/// <summary>
		/// Creates an empty list window for 'hitList'. The system string 'sListTypeKey' names
		/// the window's class (ListBase, CatListCD or AuthListRootBrowse); the message string
		/// 'sTitleKey' is its title, with the query in place of {0}.
		/// </summary>
		private ListBase CreateGenericList(HitList hitList, string sListTypeKey, string sTitleKey)
		{
			m_ParentWnd.Cursor = Cursors.WaitCursor;
			string sClass = AppDesktop.m_SystemResourceMgr.GetString(sListTypeKey, AppDesktop.m_ci);
			ListBase list = (ListBase)Activator.CreateInstance(Type.GetType("ListLib." + sClass));
			list.MdiParent = m_ParentWnd;
			list.Text = String.Format(GetMsg(sTitleKey), hitList.OriginalQuery);
			list.ListType = (int)hitList.Type;
			list.TotalDataSetCount = (int)hitList.DataSetSize;
			list.SearchID = hitList.Id;
			list.SortSecondary = m_ParentWnd.m_Options.PrimarySortLatin;
			list.SetFont(m_ListFont);
			list.SetCulture(AppDesktop.m_ci);
			list.ListEvent += m_ListSelectionClickedHandler;
			list.ListClosing += m_ListClosingHandler;
			m_HitLists.Set(hitList);
			m_currentList = list;
			return list;
		}

		/// <summary>
		/// Closes the open lists that a new list of 'hitList' replaces: those of its type, those
		/// below it (the expanded list below an authority browse list), and those the WorldCat,
		/// authority and history rules close. sNewID m_sFORCECLOSE closes a whole group.
		/// </summary>
		private void CloseOldLists(HitList hitList, string sNewID)
		{
			foreach (Form child in m_ParentWnd.MdiChildren)
			{
				if (!IsKnownListType(child.GetType().Name))
				{
					continue;
				}
				ListBase list = (ListBase)child;
				CloseOldOlucLists(hitList, list, sNewID);
				if (!list.IsDisposed)
				{
					CloseOldAuthLists(hitList.Type, list, sNewID);
				}
				if (!list.IsDisposed)
				{
					CloseOldAuthHistoryLists(hitList.Type, list, sNewID);
				}
				if (!list.IsDisposed && (list.ListType == (int)hitList.Type
					|| (hitList.Type == HitList.ListType.BrowseAuthority && list.ListType == (int)HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded)))
				{
					list.Close();
				}
			}
		}

		/// <summary>
		/// Closes the open lists of the types given.
		/// </summary>
		private void CloseListsOfTypes(params HitList.ListType[] aeTypes)
		{
			foreach (HitList.ListType eType in aeTypes)
			{
				CloseLists(eType);
			}
		}

		/// <summary>
		/// Closes all online bibliographic lists.
		/// </summary>
		private void CloseAllOlucLists()
		{
			CloseListsOfTypes(HitList.ListType.ONLINE, HitList.ListType.ONLINEOTHER, HitList.ListType.ONLINEMINIREC, HitList.ListType.Browse);
		}

		/// <summary>
		/// Closes all online bibliographic save file lists.
		/// </summary>
		private void CloseAllSFLists()
		{
			CloseListsOfTypes(HitList.ListType.SAVED_FILE_LIST_CATALOG, HitList.ListType.ONLINEWORK);
		}

		/// <summary>
		/// Closes all online bibliographic constant data lists.
		/// </summary>
		private void CloseAllCDLists()
		{
			CloseListsOfTypes(HitList.ListType.BibConstantData);
		}

		/// <summary>
		/// Closes all online authority lists.
		/// </summary>
		private void CloseAllAuthLists()
		{
			CloseListsOfTypes(HitList.ListType.AUTHORITYREF, HitList.ListType.AUTHORITYGROUP, HitList.ListType.AUTHORITYSCOPE,
				HitList.ListType.BrowseAuthority, HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded);
		}

		/// <summary>
		/// Closes all authority history lists.
		/// </summary>
		private void CloseAllAuthHistoryLists()
		{
			CloseListsOfTypes(HitList.ListType.AUTHORITYHISTORY, HitList.ListType.AUTHORITYHISTORYROOT);
		}

		/// <summary>
		/// Closes all online authority save file lists.
		/// </summary>
		private void CloseAllAuthSaveLists()
		{
			CloseListsOfTypes(HitList.ListType.SAVED_FILE_LIST_AUTH, HitList.ListType.ONLINEAUTHWRKLST);
		}

		/// <summary>
		/// Closes all online authority constant data lists.
		/// </summary>
		private void CloseAllAuthCDLists()
		{
			CloseListsOfTypes(HitList.ListType.AuthConstantData);
		}

		/// <summary>
		/// Closes all lists of the local bibliographic file: the lists whose hit list is not the
		/// host's, other than constant data lists.
		/// </summary>
		public void CloseAllLocalBibLists()
		{
			CloseLocalLists(false);
		}

		/// <summary>
		/// Closes all lists of the local bibliographic constant data file.
		/// </summary>
		public void CloseAllLocalBibCDLists()
		{
			CloseLocalLists(true);
		}

		/// <summary>
		/// Closes the lists of local hit lists: the constant data lists (CatListCD windows) when
		/// bCD, the others when not.
		/// </summary>
		private void CloseLocalLists(bool bCD)
		{
			foreach (Form child in m_ParentWnd.MdiChildren)
			{
				if (!IsKnownListType(child.GetType().Name))
				{
					continue;
				}
				ListBase list = (ListBase)child;
				HitList hitList = m_HitLists.Get((HitList.ListType)list.ListType);
				if (hitList != null && !hitList.IsOnlineList() && (list is CatListCD) == bCD)
				{
					list.Close();
				}
			}
		}

		/// <summary>
		/// The profile setting keys of a list type's column widths, show states, column order
		/// and window size, and its default widths and show states. WorldCat lists have keys of
		/// their own for the truncated view.
		/// </summary>
		private void GetListSettingsKeys(HitList.ListType eType, int nTruncType, out string sWidthKey, out string sShowKey,
			out string sOrderKey, out string sFormKey, out string sDefaultWidths, out string sDefaultShow)
		{
			sDefaultShow = null;
			switch (eType)
			{
				case HitList.ListType.ONLINEOTHER:
					sWidthKey = m_sCOL_SZ_GROUP_KEY; sShowKey = m_sCOL_SW_GROUP_KEY; sOrderKey = m_sCOL_OR_GROUP_KEY;
					sFormKey = m_sFRM_SZ_GROUP_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_GROUP;
					break;
				case HitList.ListType.ONLINEMINIREC:
					if (nTruncType == (int)OLUCBriefTruncListType.TYPEUNKNOWN)
					{
						sWidthKey = m_sCOL_SZ_BRIEF_KEY; sShowKey = m_sCOL_SW_BRIEF_KEY; sOrderKey = m_sCOL_OR_BRIEF_KEY;
						sFormKey = m_sFRM_SZ_BRIEF_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_BRIEF;
					}
					else
					{
						sWidthKey = m_sCOL_SZ_TRMAI_KEY; sShowKey = m_sCOL_SW_TRMAI_KEY; sOrderKey = m_sCOL_OR_TRMAI_KEY;
						sFormKey = m_sFRM_SZ_TRMAI_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_TRMAI; sDefaultShow = m_sCOL_DEFAULT_SH_TRMAI;
					}
					break;
				case HitList.ListType.Browse:
					sWidthKey = m_sCOL_SZ_BROWS_KEY; sShowKey = m_sCOL_SW_BROWS_KEY; sOrderKey = m_sCOL_OR_BROWS_KEY;
					sFormKey = m_sFRM_SZ_BROWS_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_BROWS;
					break;
				case HitList.ListType.BibConstantData:
					sWidthKey = m_sCOL_SZ_CONST_KEY; sShowKey = m_sCOL_SW_CONST_KEY; sOrderKey = m_sCOL_OR_CONST_KEY;
					sFormKey = m_sFRM_SZ_CONST_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_CONST;
					break;
				case HitList.ListType.AuthConstantData:
					sWidthKey = m_sCOL_SZ_AUTCD_KEY; sShowKey = m_sCOL_SW_AUTCD_KEY; sOrderKey = m_sCOL_OR_AUTCD_KEY;
					sFormKey = m_sFRM_SZ_AUTCD_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_AUTCD;
					break;
				case HitList.ListType.SAVED_FILE_LIST_CATALOG:
					sWidthKey = m_sCOL_SZ_SAVEF_KEY; sShowKey = m_sCOL_SW_SAVEF_KEY; sOrderKey = m_sCOL_OR_SAVEF_KEY;
					sFormKey = m_sFRM_SZ_SAVEF_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_SAVEF;
					break;
				case HitList.ListType.SAVED_FILE_LIST_AUTH:
					sWidthKey = m_sCOL_SZ_ASAVE_KEY; sShowKey = m_sCOL_SW_ASAVE_KEY; sOrderKey = m_sCOL_OR_ASAVE_KEY;
					sFormKey = m_sFRM_SZ_ASAVE_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_ASAVE;
					break;
				case HitList.ListType.AUTHORITYREF:
					sWidthKey = m_sCOL_SZ_AUTHB_KEY; sShowKey = m_sCOL_SW_AUTHB_KEY; sOrderKey = m_sCOL_OR_AUTHB_KEY;
					sFormKey = m_sFRM_SZ_AUTHB_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_AUTHB;
					break;
				case HitList.ListType.BrowseAuthority:
					sWidthKey = m_sCOL_SZ_ABRWS_KEY; sShowKey = m_sCOL_SW_ABRWS_KEY; sOrderKey = m_sCOL_OR_ABRWS_KEY;
					sFormKey = m_sFRM_SZ_ABRWS_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_ABRWS;
					break;
				case HitList.ListType.BrowseAuthoritySeeAlsoTermsExpanded:
					sWidthKey = m_sCOL_SZ_AXBRW_KEY; sShowKey = m_sCOL_SW_AXBRW_KEY; sOrderKey = m_sCOL_OR_AXBRW_KEY;
					sFormKey = m_sFRM_SZ_AXBRW_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_AXBRW;
					break;
				case HitList.ListType.ONLINEWORK:
					sWidthKey = m_sCOL_SZ_BREVW_KEY; sShowKey = m_sCOL_SW_BREVW_KEY; sOrderKey = m_sCOL_OR_BREVW_KEY;
					sFormKey = m_sFRM_SZ_BREVW_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_BREVW;
					break;
				case HitList.ListType.ONLINEAUTHWRKLST:
					sWidthKey = m_sCOL_SZ_AREVW_KEY; sShowKey = m_sCOL_SW_AREVW_KEY; sOrderKey = m_sCOL_OR_AREVW_KEY;
					sFormKey = m_sFRM_SZ_AREVW_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_AREVW;
					break;
				case HitList.ListType.AUTHORITYHISTORY:
					sWidthKey = m_sCOL_SZ_AHBRF_KEY; sShowKey = m_sCOL_SW_AHBRF_KEY; sOrderKey = m_sCOL_OR_AHBRF_KEY;
					sFormKey = m_sFRM_SZ_AHBRF_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_AHBRF;
					break;
				case HitList.ListType.AUTHORITYHISTORYROOT:
					sWidthKey = m_sCOL_SZ_AHRBR_KEY; sShowKey = m_sCOL_SW_AHRBR_KEY; sOrderKey = m_sCOL_OR_AHRBR_KEY;
					sFormKey = m_sFRM_SZ_AHRBR_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_AHRBR;
					break;
				case HitList.ListType.LOCALBOOKSCD:
					sWidthKey = m_sCOL_SZ_LFBIB_KEY; sShowKey = m_sCOL_SW_LFBIB_KEY; sOrderKey = m_sCOL_OR_LFBIB_KEY;
					sFormKey = m_sFRM_SZ_LFBIB_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_LFBIB;
					break;
				case HitList.ListType.ASFLIST:
					sWidthKey = m_sCOL_SZ_LFATH_KEY; sShowKey = m_sCOL_SW_LFATH_KEY; sOrderKey = m_sCOL_OR_LFATH_KEY;
					sFormKey = m_sFRM_SZ_LFATH_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_LFATH;
					break;
				case HitList.ListType.CONTENTSCD:
					sWidthKey = m_sCOL_SZ_LFBCD_KEY; sShowKey = m_sCOL_SW_LFBCD_KEY; sOrderKey = m_sCOL_OR_LFBCD_KEY;
					sFormKey = m_sFRM_SZ_LFBCD_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_CONST;
					break;
				case HitList.ListType.SUMMARYCD:
					sWidthKey = m_sCOL_SZ_LFACD_KEY; sShowKey = m_sCOL_SW_LFACD_KEY; sOrderKey = m_sCOL_OR_LFACD_KEY;
					sFormKey = m_sFRM_SZ_LFACD_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_CONST;
					break;
				default:
					// Other lists keep the quick view's settings.
					sWidthKey = m_sCOL_SZ_QUCKV_KEY; sShowKey = m_sCOL_SW_QUCKV_KEY; sOrderKey = m_sCOL_OR_QUCKV_KEY;
					sFormKey = m_sFRM_SZ_QUCKV_KEY; sDefaultWidths = m_sCOL_DEFAULT_SZ_QUCKV;
					break;
			}
		}

		/// <summary>
		/// Applies the saved size, position and columns of its list type to 'list', or the
		/// defaults when none are saved (or they were saved by another list version).
		/// </summary>
		private void SetListSettings(ListBase list, HitList.ListType eType, bool bMaximized)
		{
			string sWidthKey, sShowKey, sOrderKey, sFormKey, sWidths, sShow;
			GetListSettingsKeys(eType, list.TruncListType, out sWidthKey, out sShowKey, out sOrderKey, out sFormKey, out sWidths, out sShow);
			string sOrder = null;
			string sForm = null;
			ProfileSettings settings = AppDesktop.m_ProfileSettings;
			if (settings != null && settings.GetSetting(m_sLIST_SETTINGS_KEY, m_sLISTVERSION_KEY) == m_sLISTVERSION130DATA)
			{
				sWidths = settings.GetSetting(m_sLIST_SETTINGS_KEY, sWidthKey) ?? sWidths;
				sShow = settings.GetSetting(m_sLIST_SETTINGS_KEY, sShowKey) ?? sShow;
				sOrder = settings.GetSetting(m_sLIST_SETTINGS_KEY, sOrderKey);
				sForm = settings.GetSetting(m_sLIST_SETTINGS_KEY, sFormKey);
			}
			list.ColumnWidths = sWidths;
			list.SetColumnShowStates(sShow);
			list.SetColumnOrder(sOrder);

			// The window: "width|height|x|y"
			int[] naForm = new int[] { m_cnLIST_DEFAULT_WIDTH, m_cnLIST_DEFAULT_HEIGHT, m_cnLIST_DEFAULT_X, m_cnLIST_DEFAULT_Y };
			string[] saForm = (sForm == null) ? new string[0] : sForm.Split('|');
			for (int i = 0; i < saForm.Length && i < naForm.Length; i++)
			{
				Int32.TryParse(saForm[i], out naForm[i]);
			}
			list.StartPosition = FormStartPosition.Manual;
			list.Size = new Size(naForm[0], naForm[1]);
			list.Location = new Point(naForm[2], naForm[3]);
			if (bMaximized)
			{
				list.WindowState = FormWindowState.Maximized;
			}
		}

		/// <summary>
		/// Saves the size, position and columns of 'list' for its list type.
		/// </summary>
		private void SaveListSettings(HitList.ListType eType, TruncListType eTruncType, ListBase list, Size size, Point location)
		{
			ProfileSettings settings = AppDesktop.m_ProfileSettings;
			if (settings == null)
			{
				return;
			}
			string sWidthKey, sShowKey, sOrderKey, sFormKey, sWidths, sShow;
			GetListSettingsKeys(eType, (int)eTruncType, out sWidthKey, out sShowKey, out sOrderKey, out sFormKey, out sWidths, out sShow);
			settings.StoreSettingNoWrite(m_sLIST_SETTINGS_KEY, m_sLISTVERSION_KEY, m_sLISTVERSION130DATA);
			settings.StoreSettingNoWrite(m_sLIST_SETTINGS_KEY, sWidthKey, list.ColumnWidths);
			settings.StoreSettingNoWrite(m_sLIST_SETTINGS_KEY, sShowKey, list.GetColumnShowStates());
			settings.StoreSettingNoWrite(m_sLIST_SETTINGS_KEY, sOrderKey, list.GetColumnOrder());
			settings.StoreSettingNoWrite(m_sLIST_SETTINGS_KEY, sFormKey, String.Format("{0}|{1}|{2}|{3}", size.Width, size.Height, location.X, location.Y));
			settings.Serialize();
		}

		/// <summary>
		/// Fetches the next or previous page of a paging list, or browses on from a browse list,
		/// when the user moves past either end of it.
		/// </summary>
		private void OnPageEvent(ListBase list, HitList hitList, int nVisual, int nListTotal, bool bPageUp, int nListCount)
		{
			HitList.ListType eType = (HitList.ListType)list.ListType;
			if (IsPagingType(eType))
			{
				if (bPageUp)
				{
					ListPageUp(true);
				}
				else
				{
					ListPageDown(true);
				}
			}
			else if (m_HostSession != null && hitList != null && hitList.IsOnlineList())
			{
				m_ParentWnd.Cursor = Cursors.WaitCursor;
				m_HostSession.BrowseNext(hitList, bPageUp, true);
				m_ParentWnd.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Applies the constant data record of row 'nIndex' of 'list' to the record of the topmost
		/// record window; false when a list is nearer the top, there is no such record or the
		/// record kinds differ.
		/// </summary>
		private bool OnApplyCDEvent(CatListCD list, HitList hitList, int nIndex, Utility.ApplyConstantDataFields eFieldsToApply, bool bDisplayMessages)
		{
			ListBase targetList = null;
			CatRecord target = null;
			if (hitList == null || !GetTopMostCDTarget(ref targetList, ref target) || target == null || target.IsConstantDataRecord())
			{
				return false;
			}
			CatRecord cdRecord = null;
			if (hitList.IsOnlineList())
			{
				m_HostSession.GetItem(hitList, list.GetSearchIndex(nIndex), nIndex + 1, list.RowCount, false, bDisplayMessages, out cdRecord);
			}
			else
			{
				string sNote;
				m_ParentWnd.m_LocalDbUI.GetItem(hitList, list.GetSearchIndex(nIndex), out sNote, out cdRecord);
			}
			if (target is BibRecord && cdRecord is BibCDRecord)
			{
				return ((BibRecord)target).ApplyBibCD((BibCDRecord)cdRecord, eFieldsToApply);
			}
			if (target is AuthRecord && cdRecord is AuthCDRecord)
			{
				return ((AuthRecord)target).ApplyAuthCD((AuthCDRecord)cdRecord, eFieldsToApply);
			}
			return false;
		}

		/// <summary>
		/// Called when a list window closes: saves its settings and, when no other list of its
		/// type is open, forgets its hit list.
		/// </summary>
		private void ListClosingHandler(object sender, EventArgs e)
		{
			ListBase list = (ListBase)sender;
			Rectangle bounds = (list.WindowState == FormWindowState.Normal) ? list.Bounds : list.RestoreBounds;
			SaveListSettings((HitList.ListType)list.ListType, (TruncListType)list.TruncListType, list, bounds.Size, bounds.Location);
			if (m_currentList == list)
			{
				m_currentList = null;
			}
			foreach (Form child in m_ParentWnd.MdiChildren)
			{
				if (child != list && !child.IsDisposed && IsKnownListType(child.GetType().Name) && ((ListBase)child).ListType == list.ListType)
				{
					return;
				}
			}
			m_HitLists.Remove((HitList.ListType)list.ListType);
			SetCountDisplay(0, 0);
		}
	}
}
