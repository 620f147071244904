using System;
using System.Drawing;
using System.Windows.Forms;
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
			throw new NotImplementedException();
		}

		/// <summary>
		/// Opens a list window for 'hitList'.
		/// </summary>
		public void OpenList(HitList hitList, HostSession hostSession, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Refills the open list of 'hitList' with a new page of hits.
		/// </summary>
		public void ReopenList(HitList hitList, bool bPageUp)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Opens the brief view of a WorldCat mini-record list.
		/// </summary>
		private void OpenOlucBriefList(HitList hitList, bool bMaximized, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Opens the truncated view of a WorldCat mini-record list.
		/// </summary>
		private void OpenOlucTruncatedList(HitList hitList, bool bMaximized, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Creates an empty list window for 'hitList', with the list type and title of the
		/// resource keys given.
		/// </summary>
		private ListBase CreateGenericList(HitList hitList, string sListTypeKey, string sTitleKey)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes the open lists that a new list of 'hitList' replaces.
		/// </summary>
		private void CloseOldLists(HitList hitList, string sNewID)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all online bibliographic lists.
		/// </summary>
		private void CloseAllOlucLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all online bibliographic save file lists.
		/// </summary>
		private void CloseAllSFLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all online bibliographic constant data lists.
		/// </summary>
		private void CloseAllCDLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all online authority lists.
		/// </summary>
		private void CloseAllAuthLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all authority history lists.
		/// </summary>
		private void CloseAllAuthHistoryLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all online authority save file lists.
		/// </summary>
		private void CloseAllAuthSaveLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all online authority constant data lists.
		/// </summary>
		private void CloseAllAuthCDLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all lists of the local bibliographic file.
		/// </summary>
		public void CloseAllLocalBibLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Closes all lists of the local bibliographic constant data file.
		/// </summary>
		public void CloseAllLocalBibCDLists()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Applies the saved size, position and columns of its list type to 'list'.
		/// </summary>
		private void SetListSettings(ListBase list, HitList.ListType eType, bool bMaximized)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Saves the size, position and columns of 'list' for its list type.
		/// </summary>
		private void SaveListSettings(HitList.ListType eType, TruncListType eTruncType, ListBase list, Size size, Point location)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Fetches the next or previous page of a paging list.
		/// </summary>
		private void OnPageEvent(ListBase list, HitList hitList, int nVisual, int nListTotal, bool bPageUp, int nListCount)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Applies the constant data record of row 'nIndex' of 'list' to the active record.
		/// </summary>
		private bool OnApplyCDEvent(CatListCD list, HitList hitList, int nIndex, Utility.ApplyConstantDataFields eFieldsToApply, bool bDisplayMessages)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Called when a list window closes.
		/// </summary>
		private void ListClosingHandler(object sender, EventArgs e)
		{
			throw new NotImplementedException();
		}
	}
}
