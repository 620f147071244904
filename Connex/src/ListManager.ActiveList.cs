/*
 * Finds, closes and navigates the list windows held as MDI children of m_ParentWnd, pairing each
 * ListBase window with the HitList stored in m_HitLists under the same ListType value. Lookups
 * scan MdiChildren, keep only forms whose runtime type name passes IsKnownListType, and cast those
 * to ListBase. The item and group navigation methods take the active, topmost or per-type list,
 * convert a visual row to a search index with GetSearchIndex, and pass it to ListGetItem. The
 * close helpers decide which existing windows of related types to close when a new hit list
 * arrives. m_bOlucSrcFromList, m_bAuthSrcFromList and m_sFORCECLOSE control whether the parent
 * list a search came from stays open. The open and reopen methods fill list windows from the row
 * collections in HitList.Data, saving and restoring the column layout across a reload.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Specialized;
using System.Text;

using CatRecordLib;
using ListLib;
using DataLib;
using TemplateEditor;

namespace Connex
{
	/////////////////////////////////////////////////////////////////////
	// class ListManager
	// Main Tallarix class for managing the search results lists
	/////////////////////////////////////////////////////////////////////	
	partial class ListManager
	{
        /// <summary>
        /// Called once for each existing list window to decide whether it closes before a new
        /// online hit list of hitList.Type is shown. ONLINE and ONLINEBROWSE close every ONLINE,
        /// ONLINEOTHER and ONLINEMINIREC window. ONLINEOTHER and ONLINEMINIREC close windows of
        /// their own type, but close an ONLINE window only when m_bOlucSrcFromList is false or
        /// sNewID equals m_sFORCECLOSE. Any other type closes nothing.
        /// </summary>
        private void CloseOldOlucLists(HitList hitList, ListBase list, string sNewID)
        {
            switch (hitList.Type)
            {
                case HitList.ListType.ONLINE:
                    if (list.ListType == (int)HitList.ListType.ONLINE ||
                        list.ListType == (int)HitList.ListType.ONLINEOTHER ||
                        list.ListType == (int)HitList.ListType.ONLINEMINIREC)
                    {
                        list.Close();
                    }
                    break;

                case HitList.ListType.ONLINEOTHER:
                    if (list.ListType == (int)HitList.ListType.ONLINE && (!m_bOlucSrcFromList || sNewID == m_sFORCECLOSE))
                    {
                        list.Close();
                    }
                    if ((list.ListType == (int)HitList.ListType.ONLINEOTHER) ||
                        (list.ListType == (int)HitList.ListType.ONLINEMINIREC))
                    {
                        list.Close();
                    }
                    break;

                case HitList.ListType.ONLINEMINIREC:
                    if (list.ListType == (int)HitList.ListType.ONLINE && (!m_bOlucSrcFromList || sNewID == m_sFORCECLOSE))
                    {
                        list.Close();
                    }
                    // An ONLINEOTHER window is kept when the new mini-record list came from a
                    // group list, so CanGetNextGroup and GetNextGroup can still find it through
                    // GetList.
                    if (list.ListType == (int)HitList.ListType.ONLINEOTHER && !hitList.IsFromGroupList)
                    {
                        list.Close();
                    }
                    if (list.ListType == (int)HitList.ListType.ONLINEMINIREC)
                    {
                        list.Close();
                    }
                    break;

                case HitList.ListType.ONLINEBROWSE:
                    {
                        if ((list.ListType == (int)HitList.ListType.ONLINE) ||
                            (list.ListType == (int)HitList.ListType.ONLINEOTHER) ||
                            (list.ListType == (int)HitList.ListType.ONLINEMINIREC))
                        {
                            list.Close();
                        }
                    }
                    break;
                default:
                    break;
            }
        }
		/// <summary>
		/// Authority version of the per-window close decision. A new AUTHORITYGROUP closes groups
		/// and refs, and a new AUTHORITYSCOPE closes scopes, groups and refs. A new AUTHORITYREF
		/// always closes refs, but closes scopes and groups only when m_bAuthSrcFromList is false
		/// or sNewID is m_sFORCECLOSE. Any other eNewType leaves the window open.
		/// </summary>
		private void CloseOldAuthLists(HitList.ListType eNewType, ListBase list, string sNewID) 
		{
			if ( eNewType == HitList.ListType.AUTHORITYGROUP )
			{
				if (( list.ListType == (int)HitList.ListType.AUTHORITYGROUP ) ||
					( list.ListType == (int)HitList.ListType.AUTHORITYREF))
				{
					list.Close();
				}
			}
			if ( eNewType == HitList.ListType.AUTHORITYSCOPE )
			{
				if (( list.ListType == (int)HitList.ListType.AUTHORITYSCOPE ) ||
					( list.ListType == (int)HitList.ListType.AUTHORITYREF) ||
					( list.ListType == (int)HitList.ListType.AUTHORITYGROUP ))
				{
					list.Close();
				}
			}
			if ( eNewType == HitList.ListType.AUTHORITYREF )
			{
				bool bClose = false;
				if (( list.ListType == (int)HitList.ListType.AUTHORITYSCOPE ) ||
					( list.ListType == (int)HitList.ListType.AUTHORITYGROUP ))
				{
					bClose = true;
				}
				if ( bClose && (!m_bAuthSrcFromList || sNewID == m_sFORCECLOSE))
				{
					list.Close();
				}
				if ( list.ListType == (int)HitList.ListType.AUTHORITYREF )
				{
					list.Close();
				}
			}
		}
		/// <summary>
		/// Two-level version for authority history. A new root closes roots and histories. A new
		/// history always closes histories, but closes a root only under the same
		/// m_bAuthSrcFromList or m_sFORCECLOSE condition used for authority refs.
		/// </summary>
		private void CloseOldAuthHistoryLists(HitList.ListType eNewType, ListLib.ListBase list, string sNewID) 
		{
			if ( eNewType == HitList.ListType.AUTHORITYHISTORYROOT )
			{
				if (( list.ListType == (int)HitList.ListType.AUTHORITYHISTORYROOT ) ||
					( list.ListType == (int)HitList.ListType.AUTHORITYHISTORY))
				{
					list.Close();
				}
			}
			if ( eNewType == HitList.ListType.AUTHORITYHISTORY )
			{
				bool bClose = false;
				if (( list.ListType == (int)HitList.ListType.AUTHORITYHISTORYROOT ))
				{
					bClose = true;
				}
				if ( bClose && (!m_bAuthSrcFromList || sNewID == m_sFORCECLOSE))
				{
					list.Close();
				}
				if ( list.ListType == (int)HitList.ListType.AUTHORITYHISTORY )
				{
					list.Close();
				}
			}
		}
		/// <summary>
		/// Picks the MDI child with the smallest nonzero ActivationZOrder, treating a smaller value
		/// as closer to the top. A winning list is returned through retList only if its type is
		/// LOCAL, LOCALMINIREC, ONLINEWORK or AUTHORITY; any other winning list clears retList. A
		/// winning RecordEditor clears retList and, after the loop, supplies its active CatRecord.
		/// retRec is assigned only in that case, so its incoming value is kept otherwise and still
		/// counts toward the return value.
		/// </summary>
		public bool GetTopMostCDTarget(ref ListLib.ListBase retList, ref CatRecord retRec)
		{
			string				sType;
			// Starting ceiling: only windows whose ActivationZOrder is below 999 can be chosen.
			int					nClosestZOrder = 999;
			RecordEditor		recWnd = null;


			if ( m_ParentWnd != null )
			{
				Form[] formList;
		
				formList = m_ParentWnd.MdiChildren;

				if ( formList != null )
				{
					RecordEditor tempRecWnd = null;

					for ( int i = 0; i < formList.Length; i++ )
					{
						sType = formList[i].GetType().Name;
						if ( IsKnownListType(sType) )
						{
							ListBase list = (ListBase)formList[i];
							// A zero ActivationZOrder is skipped, so such windows never win.
							// Example: lists at orders 3 and 1 and an editor at 2 give the list at
							// 1, whatever their position in the array, because each later winner
							// overwrites the earlier one.
							if ( list != null && ( list.ActivationZOrder < nClosestZOrder ) && list.ActivationZOrder != 0)
							{
								HitList.ListType type = (HitList.ListType)list.ListType;
								if (( type == HitList.ListType.LOCAL ) ||
									( type == HitList.ListType.LOCALMINIREC ) ||
									( type == HitList.ListType.ONLINEWORK ) ||
									( type == HitList.ListType.AUTHORITY))
								{
									retList = list;
								}
								else
								{
									retList = null;
								}
								nClosestZOrder = list.ActivationZOrder;
								recWnd = null;					// this list is closer to top than any rec window we've found so far
							}
						}
						else if ( sType == "RecordEditor" )
						{
							tempRecWnd = (RecordEditor)m_ParentWnd.MdiChildren[i];
							if ( tempRecWnd.ActivationZOrder < nClosestZOrder && tempRecWnd.ActivationZOrder != 0)
							{
								recWnd = tempRecWnd;
								nClosestZOrder = tempRecWnd.ActivationZOrder;	// this rec window is closer to top than any other list we've found so far
								retList = null;
							}
						}
					}
				}
			}

			if ( recWnd != null )
			{
				// if the record window is topmost then return the CatRecord
				retRec = m_ParentWnd.m_RecordManager.GetActiveRecord(recWnd);
			}

			return (retRec != null || retList != null);
		}
		/// <summary>
		/// Walks MdiChildren from the last entry back and returns the first form of a known list
		/// type, or null when there is none. Unlike GetTopMostCDTarget it ignores ActivationZOrder
		/// and relies only on position in the array.
		/// </summary>
		public ListLib.ListBase GetTopMostList()
		{
			ListLib.ListBase		retList = null;
			string					sType;


			if ( m_ParentWnd != null )
			{
				Form[] formList;
				// first get the topmost list window
				formList = m_ParentWnd.MdiChildren;

				if ( formList != null )
				{
					for ( int i = formList.Length - 1; i >= 0 && retList == null; i-- )
					{
						sType = formList[i].GetType().Name;
						if ( IsKnownListType(sType) )
						{
							retList = (ListBase)formList[i];
						}
					}
				}
			}
			return retList;
		}
		/// <summary>
		/// Scans MdiChildren from index 0 and returns the first known list window whose ListType
		/// equals eType, or null. If several windows share a type, only the first is returned;
		/// CloseLists handles all of them.
		/// </summary>
		public ListLib.ListBase GetList( HitList.ListType eType )
		{
			ListLib.ListBase		retList = null;
			string					sType;


			// iterate through our children
			if ( m_ParentWnd != null )
			{
				Form[] formList;
				formList = m_ParentWnd.MdiChildren;

				if ( formList != null )
				{
					for ( int i = 0; i < formList.Length && retList == null; i++ )
					{
						sType = formList[i].GetType().Name;
						if ( IsKnownListType(sType) )
						{
							ListBase list = (ListBase)formList[i];
							if ( list.ListType == (int)eType )
							{
								retList = list;
							}
						}
					}
				}
			}
			return retList;
		}
		/// <summary>
		/// Returns the active MDI child only when its type name is a known list type. An active
		/// RecordEditor, any other form, or no active child gives null.
		/// </summary>
		public ListLib.ListBase GetActiveList()
		{				
			ListBase		retList = null;
				
				
			if ( m_ParentWnd != null )
			{
				Form activeForm;
				activeForm = m_ParentWnd.ActiveMdiChild;

				if ( activeForm != null )
				{
					string type = activeForm.GetType().Name;
					if ( IsKnownListType(type) )
					{
						retList = (ListBase)activeForm;
					}
				}
			}
			
			return retList;
		}
		/// <summary>
		/// The value -1 cast to ListType marks "no active list". GetHitList and GetActiveHitList
		/// test for it before querying m_HitLists.
		/// </summary>
		public HitList.ListType GetActiveListType()
		{
			HitList.ListType retType = (HitList.ListType)(-1);
			ListBase		list = GetActiveList();

			if ( list != null )
			{
				retType = (HitList.ListType)list.ListType;
			}

			return retType;
		}
		/// <summary>
		/// For the -1 marker this returns null without a lookup; otherwise it returns whatever
		/// m_HitLists.Get gives for the type.
		/// </summary>
		public HitList GetHitList( HitList.ListType eType )
		{
			HitList retList = null;

			if ( eType != (HitList.ListType)(-1) )
			{
				retList = m_HitLists.Get(eType);
			}
			return retList;
		}
		public HitList GetActiveHitList()
		{
			HitList retList = null;
			HitList.ListType type = GetActiveListType();

			if ( type != (HitList.ListType)(-1) )
			{
				retList = m_HitLists.Get(type);
			}
			return retList;
		}

		/// <summary>
		/// Nine types count as paging types. Every other value, including the -1 marker, returns
		/// false.
		/// </summary>
		public bool IsPagingType( HitList.ListType eType )
		{
			bool bPagingType = false;
			switch ( eType )
			{
				case HitList.ListType.AUTHORITYREF:
				case HitList.ListType.LOCALBROWSE:
				case HitList.ListType.ONLINEWORK:
				case HitList.ListType.LOCALOTHER:
				case HitList.ListType.AUTHORITY:
				case HitList.ListType.STACKS:
				case HitList.ListType.NEWBOOK:
				case HitList.ListType.ONLINEMINIREC:
				case HitList.ListType.AUTHORITYHISTORY:
					bPagingType = true;
					break;
			}
			return bPagingType;
		}

		/// <summary>
		/// Trims and parses a decimal integer from a row field. Empty or blank text returns 0 with
		/// no message. Text that Int32.Parse rejects, such as "12a" or a number beyond the Int32
		/// range, shows a generic error box and also returns 0. A null argument throws at Trim.
		/// </summary>
		private int ParseNumber(string sInt)
		{
			int retInt = 0;

			sInt = sInt.Trim();

			if (sInt.Length > 0)
			{
				try
				{
					retInt = Int32.Parse(sInt);
				}
				catch
				{
					MessageBox.Show( m_ParentWnd, GetMsg("GenericError") + " (l-4)", Client.app.AppName);
				}
			}

			return retInt;
		}
		
		/// <summary>
		/// Fetches the record for the active list's current row. In a multi-select list with more
		/// than one row selected, CurrentRow first moves to the first selected row. Returns false
		/// when there is no parent window, no active list or no rows.
		/// </summary>
		public bool GetFirstSelectedItem()
		{
			int		nBeginRecord;
			ListBase list;
			bool	bRetVal = false;

			if (m_ParentWnd != null)
			{
                list = GetActiveList();
				if (list != null && list.RowCount>0)
				{
					HitList.ListType listType = (HitList.ListType)list.ListType;
					HitList	hitList = m_HitLists.Get(listType);

					if ( list.MultiSelect && list.GetSelectedCount( ) > 1 )
					{
						list.SetFirstSelectedRow();
					}
					// CurrentRow is a visual position, and GetSearchIndex maps it to the index
					// ListGetItem expects.
					nBeginRecord = list.GetSearchIndex( list.CurrentRow );
					bRetVal = ListGetItem( hitList, nBeginRecord, list.CurrentRow, list.RowCount, false);
				}
			}
            return bRetVal;
		}
		/// <summary>
		/// Moves to the next selected row and fetches its record, using GetTopMostList when no list
		/// is active. It acts only when more than one row is selected; with a single selection it
		/// returns false.
		/// </summary>
		public bool GetNextSelectedItem()
		{
			int		nBeginRecord;
			ListBase list;
			bool	bRetVal = false;
			if (m_ParentWnd != null)
			{
                list = GetActiveList();
                if (list == null) list = GetTopMostList();
				if (list != null && list.RowCount>0)
				{
					HitList.ListType listType = (HitList.ListType)list.ListType;
					HitList	hitList = m_HitLists.Get(listType);

					if ( list.MultiSelect && list.GetSelectedCount( ) > 1 )
					{
						int nLastRow = list.CurrentRow;
						list.SetNextSelectedRow();
						// A CurrentRow that did not increase means SetNextSelectedRow found no
						// later selected row. Nothing is fetched and false is returned, which
						// marks the end of the selection.
						if ( list.CurrentRow > nLastRow )
						{
							nBeginRecord = list.GetSearchIndex( list.CurrentRow );
							bRetVal = ListGetItem( hitList, nBeginRecord, list.CurrentRow, list.RowCount, false );
						}
					}
				}
			}
			return bRetVal;
		}
		/// <summary>
		/// nVisualIdx is one-based and is decremented to the zero-based row used by CurrentRow and
		/// GetSearchIndex. Example: GetItem(3) selects row 2. The row and count display are set
		/// before the range check, so they change even when nothing is fetched. A fetch needs the
		/// row to be below RowCount and the search index to be above zero.
		/// </summary>
		public bool GetItem(int nVisualIdx)
		{
			int		nBeginRecord;
			bool	bRetVal = false;
			ListBase		list;

			if (m_ParentWnd != null)
			{
                list = GetTopMostList();
				if ( list != null)
				{
					HitList.ListType listType = (HitList.ListType)list.ListType;
					HitList	hitList = m_HitLists.Get(listType);
					nVisualIdx--;
					list.CurrentRow = nVisualIdx;
					nBeginRecord = list.GetSearchIndex( nVisualIdx );
					int nXofX = GetXofXRecordNumber(list, nVisualIdx);
					SetCountDisplay(nXofX, list.RowCount);
					if (nVisualIdx < list.RowCount && nBeginRecord > 0)
					{
						bRetVal = ListGetItem( hitList, nBeginRecord, list.CurrentRow, list.RowCount, false);
					}
				}
			}
			return bRetVal;
		}
		/// <summary>
		/// Raises a macro event only while m_ParentWnd.m_Oml is in the Recording state and
		/// m_bPauseMacroRecording is off. m_ParentWnd is dereferenced without a null check, so it
		/// must be set before this is called.
		/// </summary>
		public void RecordListEvent( string sEventText, int nParm, bool bUseParam )
		{
			if (m_ParentWnd.m_Oml.Recording == (int)MacroEventLib.MacroRecordStates.Recording &&
				!m_bPauseMacroRecording)
			{
				MacroEventLib.MacroCookie cookie = new MacroEventLib.MacroCookie(sEventText, "");
				// With bUseParam, nParm is added as a single string parameter; for example, 5
				// becomes "5".
				if (bUseParam)
				{
					string s = String.Format("{0}", nParm);
					cookie.AddParameter(s, MacroEventLib.MacroCookie.Type.STRING);
				}
				// No event is raised when m_MacroEvent has no handlers attached.
				if ( m_ParentWnd.m_MacroEvent != null )
				{
					MacroEventLib.MacroEventArgs arg = new MacroEventLib.MacroEventArgs(cookie);
					m_ParentWnd.m_MacroEvent(this, arg);
				}
			}
		}

		/// <summary>
		/// True only when the active list is an ONLINEMINIREC window whose hit list is in the
		/// truncated view. CanSwitchToTruncatedList is the mirror test for the brief view.
		/// SwitchToBriefList and SwitchToTruncatedList repeat the same checks before acting.
		/// </summary>
		public bool CanSwitchToBriefList()
		{
			bool bRetVal = false;
			ListBase list = GetActiveList();

			if ( list != null && list.ListType == (int)HitList.ListType.ONLINEMINIREC )
			{					
				// The hit list stored under ONLINEMINIREC is cast to OnlineWCMiniRecList. A null
				// result from the lookup passes the cast and leads to false.
				OnlineWCMiniRecList miniRecList = (OnlineWCMiniRecList)m_HitLists.Get((HitList.ListType)list.ListType);
				if (miniRecList != null && miniRecList.CurrentView == HitList.WCMiniRecListView.TRUNCTATED_LIST)
				{
					bRetVal = true;
				}
			}
			return bRetVal;
		}

		public bool CanSwitchToTruncatedList()
		{
			bool bRetVal = false;
            ListBase list = GetActiveList();

			if ( list != null && list.ListType == (int)HitList.ListType.ONLINEMINIREC )
			{					
				OnlineWCMiniRecList miniRecList = (OnlineWCMiniRecList)m_HitLists.Get((HitList.ListType)list.ListType);
				if (miniRecList != null && miniRecList.CurrentView == HitList.WCMiniRecListView.BRIEF_LIST)
				{
					bRetVal = true;
				}
			}
			return bRetVal;
		}

		/// <summary>
		/// Rebuilds the mini-record window in the brief view. It notes whether the active child is
		/// maximized so the new window opens in the same state, closes old lists through
		/// CloseOldLists using the hit list's own Id, and then opens the brief list without
		/// messages.
		/// </summary>
		public void SwitchToBriefList()
		{
			ListBase list = GetActiveList();

			if ( list != null && list.ListType == (int)HitList.ListType.ONLINEMINIREC )
			{					
				OnlineWCMiniRecList miniRecList = (OnlineWCMiniRecList)m_HitLists.Get((HitList.ListType)list.ListType);
				if (miniRecList != null && miniRecList.CurrentView == HitList.WCMiniRecListView.TRUNCTATED_LIST)
				{
					bool bMaximized = true;

					// bMaximized stays true when there is no active child.
					Form form = m_ParentWnd.ActiveMdiChild;
					if (form != null)
					{
						if (form.WindowState != FormWindowState.Maximized)
						{
							bMaximized = false;
						}
					}
					CloseOldLists(miniRecList, miniRecList.Id);
					OpenOlucBriefList(miniRecList, bMaximized, false);
				}
			}
		}

		/// <summary>
		/// Mirror of SwitchToBriefList that goes from the brief view back to the truncated view.
		/// </summary>
		public void SwitchToTruncatedList()
		{
			ListBase list = GetActiveList();
			if ( list != null && list.ListType == (int)HitList.ListType.ONLINEMINIREC )
			{					
				OnlineWCMiniRecList miniRecList = (OnlineWCMiniRecList)m_HitLists.Get((HitList.ListType)list.ListType);
				if (miniRecList != null && miniRecList.CurrentView == HitList.WCMiniRecListView.BRIEF_LIST)
				{
					bool bMaximized = true;

					Form form = m_ParentWnd.ActiveMdiChild;
					if (form != null)
					{
						if (form.WindowState != FormWindowState.Maximized)
						{
							bMaximized = false;
						}
					}
					CloseOldLists(miniRecList, miniRecList.Id);
					OpenOlucTruncatedList(miniRecList, bMaximized, false);
				}
			}
		}

		/// <summary>
		/// Group navigation applies only to a mini-record list opened from a group list. The test
		/// then switches to the ONLINEOTHER window and requires a row after its current row.
		/// CanGetPreviousGroup requires a row before it instead.
		/// </summary>
		public bool CanGetNextGroup()
		{
			bool bRetVal = false;
			ListBase list = GetActiveList();

			if ( list != null && list.ListType == (int)HitList.ListType.ONLINEMINIREC )
			{					
				OnlineWCMiniRecList miniRecList = (OnlineWCMiniRecList)m_HitLists.Get((HitList.ListType)list.ListType);
				if (miniRecList != null && miniRecList.IsFromGroupList)
				{
					list = GetList(HitList.ListType.ONLINEOTHER);
					if ( list != null && list.CurrentRow < (list.RowCount - 1) )
					{
						bRetVal = true;
					}
				}
			}
			return bRetVal;
		}

		public bool CanGetPreviousGroup()
		{
			bool bRetVal = false;
			ListBase list = GetActiveList();

			if ( list != null && list.ListType == (int)HitList.ListType.ONLINEMINIREC )
			{					
				OnlineWCMiniRecList miniRecList = (OnlineWCMiniRecList)m_HitLists.Get((HitList.ListType)list.ListType);
				if (miniRecList != null && miniRecList.IsFromGroupList)
				{
					list = GetList(HitList.ListType.ONLINEOTHER);
					if ( list != null && list.CurrentRow > 0 )
					{
						bRetVal = true;
					}
				}
			}
			return bRetVal;
		}

		/// <summary>
		/// Group navigation always works on the ONLINEOTHER list.
		/// </summary>
		private HitList.ListType GetGroupType()
		{
			return HitList.ListType.ONLINEOTHER;
		}

		/// <summary>
		/// Activates the main window, moves the ONLINEOTHER list down one row, and retrieves the
		/// record at that row's search index. With an empty list or at the last row, the row does
		/// not move and false is returned.
		/// </summary>
		public bool GetNextGroup()
		{
			bool		bFound = false;
			int			nRow;

			if (m_ParentWnd != null)
			{
				m_ParentWnd.Activate();
				HitList.ListType listType = GetGroupType();
				ListBase list = GetList(listType);
				if (list != null)
				{
					bool bStartRetrieval = false;
					if ( list.RowCount > 0 && list.CurrentRow < list.RowCount - 1 )
					{
						bStartRetrieval = true;
						nRow = list.CurrentRow;
						nRow++;
						list.SetCurrentRow( nRow );

					}
					if ( bStartRetrieval )
					{
						HitList hitList = m_HitLists.Get( listType );

						if ( listType == HitList.ListType.ONLINEOTHER )
						{
							// The flag is set before ListGetItem runs, so it is already in place
							// during the retrieval.
							m_bOlucListSelection = true;
						}
						int nBeginRecord = list.GetSearchIndex( list.CurrentRow );
						
						bFound = ListGetItem( hitList, nBeginRecord, list.CurrentRow, list.RowCount, false );							
					}
				}
			}
			return bFound;
		}
		/// <summary>
		/// Mirror of GetNextGroup that moves one row up. At row 0 nothing is fetched and false is
		/// returned.
		/// </summary>
		public bool GetPreviousGroup()
		{
			bool		bFound = false;
			int			nRow;

			if (m_ParentWnd != null)
			{
				m_ParentWnd.Activate();
				HitList.ListType listType = GetGroupType();
				ListBase list = GetList(listType);
				if (list != null)
				{
					bool bStartRetrieval = false;
					if ( list.RowCount > 0 && list.CurrentRow > 0 )
					{
						bStartRetrieval = true;
						nRow = list.CurrentRow;
						nRow--;
						list.SetCurrentRow( nRow );

					}
					if ( bStartRetrieval )
					{
						HitList hitList = m_HitLists.Get( listType );

						if ( listType == HitList.ListType.ONLINEOTHER )
						{
							m_bOlucListSelection = true;
						}
						int nBeginRecord = list.GetSearchIndex( list.CurrentRow );
						
						bFound = ListGetItem( hitList, nBeginRecord, list.CurrentRow, list.RowCount, false );							
					}
				}
			}
			return bFound;
		}
        /// <summary>
        /// Closes every known list window of the given type, not only the first one GetList would
        /// find. The array is taken from MdiChildren once before the loop, so closing windows does
        /// not change the indices being walked.
        /// </summary>
        public void CloseLists(HitList.ListType eListType)
        {
            if (m_ParentWnd != null)
            {
                Form[] childList;
                childList = m_ParentWnd.MdiChildren;
                if (childList != null)
                {
                    for (int iChild = 0; iChild < childList.Length; iChild++)
                    {
                        if (IsKnownListType(childList[iChild].GetType().Name))
                        {
                            ListBase list = (ListBase)childList[iChild];
                            if (list.ListType == (int)eListType)
                            {
                                list.Close();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Closes the windows that depend on a parent type: AUTHORITYGROUP closes refs,
        /// AUTHORITYSCOPE closes groups and refs, AUTHORITYHISTORYROOT closes histories, and both
        /// ONLINEOTHER and ONLINE close mini-record lists. Other types close nothing.
        /// </summary>
        public void CloseOldChildLists(HitList.ListType eParentType)
        {
            switch(eParentType)
            {
                case HitList.ListType.AUTHORITYGROUP:
                    CloseLists(HitList.ListType.AUTHORITYREF);
                    break;
                case HitList.ListType.AUTHORITYSCOPE:
                    CloseLists(HitList.ListType.AUTHORITYGROUP);
                    CloseLists(HitList.ListType.AUTHORITYREF);
                    break;
                case HitList.ListType.AUTHORITYHISTORYROOT:
                    CloseLists(HitList.ListType.AUTHORITYHISTORY);
                    break;
                case HitList.ListType.ONLINEOTHER:
                    CloseLists(HitList.ListType.ONLINEMINIREC);
                    break;
                case HitList.ListType.ONLINE:
                    CloseLists(HitList.ListType.ONLINEMINIREC);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Only ONLINEMINIREC hit lists holding full records rather than mini records are touched.
        /// nHitListIndex is one-based and is converted to zero-based, so 1 invalidates entry 0.
        /// </summary>
        public void InvalidateRecordInList(int nHitListIndex, HitList.ListType listType, CatRecord newRecord)
        {
            HitList    hitList=null;

            if (listType == HitList.ListType.ONLINEMINIREC)
            {
                hitList = (OnlineWCMiniRecList)m_HitLists.Get(listType);
                if (hitList != null && !((OnlineWCMiniRecList)hitList).IsMiniRecords)
                {
                    ((OnlineWCMiniRecList)hitList).InvalidateRecordInList( nHitListIndex - 1 );
                }
            }
        }
        /// <summary>
        /// Creates a multi-select two-column list from hitList.Data, whose rows are string
        /// collections holding a record field and a description. Row 0 is read unconditionally, so
        /// Data needs at least one row; its first field sets StartSearchIndex.
        /// </summary>
        internal void OpenAuthHistoryBriefList( HitList hitList, bool bMaximized, bool bDisplayMessages)
        {
            m_ParentWnd.Cursor = Cursors.WaitCursor;
            ListBase list = CreateGenericList(hitList, "AuthHistBriefListType", "ListTitleAuthHistorySearch");
            list.MultiSelect = true;
            list.AddColumn(GetMsg("ListHeadingRecord"), true);
            list.AddColumn(GetMsg("ListHeadingDescription"), false);

            string newRow = "";
            StringCollection existData = null;
            StringCollection firstRow = (StringCollection)hitList.Data[0];
            list.StartSearchIndex = ParseNumber(firstRow[0]);
            list.MaxLineHeight = 4;
            int iVisibleRow = 0;
            bool bVisible = true;
            string seeAlso = AppDesktop.m_SystemResourceMgr.GetString("SeeAlsoListFlag",
                AppDesktop.m_ci);
            for (int iRow = 0; iRow < hitList.Data.Count; iRow++)
            {
                existData = (StringCollection)hitList.Data[iRow];
                {
                    if (existData != null)
                    {

                        // Rows whose first field equals the SeeAlsoListFlag resource string are
                        // added hidden, with an empty first column, and do not advance the visible
                        // number. Example: rows A, see-also, B get numbers 1, 1, 2, with the
                        // middle row hidden.
                        if (existData[0] == seeAlso)
                        {
                            newRow = "\t" + existData[1];
                            bVisible = false;
                        }
                        else
                        {
                            iVisibleRow++;
                            bVisible = true;
                            newRow = existData[0] + "\t" + existData[1];
                        }
                        list.AddRow(newRow, iVisibleRow, 1, bVisible, true);
                    }
                }
            }
            SetListSettings(list, hitList.Type, bMaximized);
            m_ParentWnd.Cursor = Cursors.Default;
            // The count display starts at 1 of all data rows, hidden see-also rows included.
            SetCountDisplay(1, hitList.Data.Count);
            list.Show();
            
            // When more hits exist than were retrieved, a message reports the full DataSetSize.
            if (bDisplayMessages && hitList.Count < hitList.DataSetSize)
            {
                string sMessage = string.Format(GetMsg("TooManyHitsMsg"), (int)hitList.DataSetSize);
                MessageBox.Show(m_ParentWnd, sMessage, Client.app.AppName);
            }
        }


        /// <summary>
        /// Refills the existing history window with a new page instead of creating one. It saves
        /// column widths, visibility and order, clears the rows, rebuilds them with the same
        /// see-also rule as OpenAuthHistoryBriefList, reapplies the last sort, and restores the
        /// saved layout after ReInit. It uses GetList's result without a null check, so a window of
        /// hitList.Type must already exist.
        /// </summary>
        private void ReopenAuthHistoryBriefList(HitList hitList, bool bPageUp)
        {
            m_ParentWnd.Cursor = Cursors.WaitCursor;
            ListBase list = GetList(hitList.Type);
            string sOldColumnWidths = list.ColumnWidths;
            string sColumnShowStates = list.GetColumnShowStates();
            string sColumnOrder = list.GetColumnOrder();

            list.RemoveAllRows(false);
            list.TotalDataSetCount = (int)hitList.DataSetSize;
            StringCollection newData = new StringCollection();
            StringCollection existData = null;
            StringCollection firstRow = (StringCollection)hitList.Data[0];
            list.StartSearchIndex = ParseNumber(firstRow[0]);
            list.ResetSortOrder();
            list.SearchID = hitList.Id;
            string newRow = "";
            int iVisibleRow = 0;
            bool bVisible = true;
            string seeAlso = AppDesktop.m_SystemResourceMgr.GetString("SeeAlsoListFlag",
                AppDesktop.m_ci);
            for (int iRow = 0; iRow < hitList.Data.Count; iRow++)
            {
                existData = (StringCollection)hitList.Data[iRow];
                {
                    if (existData != null)
                    {

                        if (existData[0] == seeAlso)
                        {
                            newRow = "\t" + existData[1];
                            bVisible = false;
                        }
                        else
                        {
                            iVisibleRow++;
                            bVisible = true;
                            newRow = existData[0] + "\t" + existData[1];
                        }
                        list.AddRow(newRow, iVisibleRow, 1, bVisible, true);
                    }
                }
            }
            if (m_sLastSortColumn.Length > 0)
            {
                list.Sort(m_sLastSortColumn, m_eLastSortType);
            }
            list.ResetSelected();
            list.ReInit();

            // The layout is restored after ReInit so the saved widths, visibility and order are
            // what remain on the rebuilt list.
            list.ColumnWidths = sOldColumnWidths;
            list.SetColumnShowStates(sColumnShowStates);
            list.SetColumnOrder(sColumnOrder);
            // The total shown is the larger of DataSetSize and the retrieved Count.
            int nNewCount = 0;
            if (hitList.DataSetSize > hitList.Count)
                nNewCount = (int)hitList.DataSetSize;
            else
                nNewCount = hitList.Count;
            int nXofX = 1;
            // Paging up lands on the last row of the new page. Example: StartSearchIndex 51 with
            // 25 rows shows 75. Paging down selects row 0 and shows 51.
            if (bPageUp)
            {
                nXofX = list.StartSearchIndex + hitList.Count - 1;
                list.ScrollToBottom();
            }
            else
            {
                list.SetCurrentRow( 0 );
                nXofX = list.StartSearchIndex;
            }
            m_ParentWnd.Cursor = Cursors.Default;
            SetCountDisplay(nXofX, nNewCount);
        }

        /// <summary>
        /// Creates a single-select browse window whose rows pair field 0 with field 2 of each data
        /// row. Field 1 of the first row is parsed as StartSearchIndex. After the window is shown,
        /// the row matching ClosestMatchId is selected and centred, and the count display uses
        /// ClosestMatchId as the current position.
        /// </summary>
        internal void OpenAuthHistoryRootBrowseList( HitList hitList, bool bMaximized )
        {
            ListBase list = CreateGenericList(hitList, "AuthHistoryBrowseListType", "ListTitleAuthHistoryRootBrowse");
			list.MultiSelect = false;
            list.AddColumn(GetMsg("ListHeadingRootResults"), false);
            list.AddColumn(GetMsg("ListHeadingRecords"), true);

            StringCollection firstRow = (StringCollection)hitList.Data[0];
            list.StartSearchIndex = ParseNumber(firstRow[1]);

            string newRow = "";
            foreach (StringCollection existData in hitList.Data)
            {
                try
                {
                    newRow = string.Format("{0}\t{1}",
                        existData[0],
                        existData[2]);
                }
                catch
                {
                    // do nothing, just skip
                }
                list.AddRow(newRow);
            }
            list.SetUsePlusSign(1);
            SetListSettings(list, hitList.Type, bMaximized);
            list.Show();
            int nVisibleIndex = list.GetVisualIndex(hitList.ClosestMatchId);
            list.SetCurrentRow(nVisibleIndex);
            list.CenterCurrentRow();
            m_ParentWnd.Cursor = Cursors.Default;
            SetCountDisplay(hitList.ClosestMatchId, hitList.Data.Count);
        }

        /// <summary>
        /// Reloads the browse window with a new page, keeping the column layout as the brief list
        /// reload does, and again needs the window to exist already. Position comes from the paging
        /// direction rather than ClosestMatchId.
        /// </summary>
        internal void ReopenAuthHistoryRootBrowseList(HitList hitList, bool bPageup)
        {
            m_ParentWnd.Cursor = Cursors.WaitCursor;
            ListBase list = GetList(hitList.Type);
            string sOldColumnWidths = list.ColumnWidths;
            string sColumnShowStates = list.GetColumnShowStates();
            string sColumnOrder = list.GetColumnOrder();

            list.RemoveAllRows(false);
            list.ResetSortOrder();
            list.TotalDataSetCount = (int)hitList.DataSetSize;

            StringCollection firstRow = (StringCollection)hitList.Data[0];
            list.StartSearchIndex = ParseNumber(firstRow[1]);
            list.SearchID = hitList.Id;

            string newRow = "";
            foreach (StringCollection existData in hitList.Data)
            {
                try
                {
                    newRow = string.Format("{0}\t{1}",
                        existData[0],
                        existData[2]);
                    // AddRow sits inside the try, so a row with fewer than three fields is left
                    // out of the reloaded list.
                    list.AddRow(newRow);
                }
                catch
                {
                    // do nothing, just skip
                }
            }
            list.ReInit();
            list.Refresh();
            // The previous sort is reapplied to the new rows; the selection is reset only when a
            // sort ran.
            if (m_sLastSortColumn.Length > 0)
            {
                list.Sort(m_sLastSortColumn, m_eLastSortType);
                list.ResetSelected();
            }
            int nXofX = 1;
            // Paging up selects and scrolls to the last row and shows its ordinal within the page;
            // for example, 20 rows show 20 of 20. Otherwise row 0 shows 1 of 20.
            if( bPageup )
            {
                list.SetCurrentRow(hitList.Data.Count - 1);
                nXofX = hitList.Data.Count;
                list.ScrollToBottom();
            }
            else
            {   
                list.SetCurrentRow(0);
                nXofX = 1;
            }
            list.ColumnWidths = sOldColumnWidths;
            list.SetColumnShowStates(sColumnShowStates);
            list.SetColumnOrder(sColumnOrder);
            m_ParentWnd.Cursor = Cursors.Default;
            SetCountDisplay(nXofX, hitList.Data.Count);
        }    
    }
}
