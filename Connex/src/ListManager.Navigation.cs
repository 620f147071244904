/*
 * Drives the list windows of the main form: it sorts the active list by a column chosen per list
 * type, steps record by record through it, pages through host result sets, reports selections and
 * reacts to events raised by list windows. Most public methods start from GetActiveList (some fall
 * back to GetTopMostList), map the list's integer ListType to DataLib.HitList.ListType, get the
 * matching HitList from m_HitLists and hand the row to ListGetItem. ListGetItem loads the record
 * from a Z3950 source, the host session or the local database. Shared state includes the selection
 * flags m_bOlucListSelection and m_bAuthListSelection, the pause flag m_bPauseMacroRecording
 * mirrored on the record manager, and the pair m_nRecordActivationType and
 * m_nRecordActivationIndex, which OnListEvent reads back on activation.
 */
using System;
using System.Runtime.Remoting;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using System.Runtime.Serialization.Formatters.Binary;

using MacroEventLib;
using OptionsLib;
using DataLib;
using KeymapsLib;
using UtilityLib;
using CatRecordLib;
using ListLib;
using Connex;
using ConnexionUISchema;
using TemplateEditor;
using static DataLib.HitList;

namespace Connex
{
	internal partial class ListManager
	{
        /// <summary>
        /// Reports whether the active list offers a title sort; each list type accepted here has a
        /// case in SortByTitle. Returns false when there is no parent window or no active list.
        /// </summary>
        public bool CanSortByTitle()
		{
			bool bCanSortByTitle = false;
            
			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();
				if(list != null)
				{
					if(list.ListType == (int)DataLib.HitList.ListType.LOCALBOOKSCD || list.ListType == (int)DataLib.HitList.ListType.GROUPCD ||
                       list.ListType == (int)DataLib.HitList.ListType.AUTHLISTEXPANDED ||
                       list.ListType == (int)DataLib.HitList.ListType.HOLDINGFULL ||
                       list.ListType == (int)DataLib.HitList.ListType.CLIENTLOG)
					{
						bCanSortByTitle = true;
					}
					else if(list.ListType == (int)DataLib.HitList.ListType.OLUCBRIEF)
					{
                        // For a brief list the answer depends on its truncation kind: subject,
                        // subject heading, name-or-title, name and title-book lists qualify, and
                        // every other kind, including TYPEUNKNOWN, does not.
                        if (list.TruncListType == (int)DataLib.OLUCBriefTruncListType.SUBJECT ||
                            list.TruncListType == (int)DataLib.OLUCBriefTruncListType.SUBJECTHEADING ||
                            list.TruncListType == (int)DataLib.OLUCBriefTruncListType.NAMEORTITLE ||
                            list.TruncListType == (int)DataLib.OLUCBriefTruncListType.NAME ||
                            list.TruncListType == (int)DataLib.OLUCBriefTruncListType.TITLEBOOK)
                        {
							bCanSortByTitle = true;
						}
                    }
				}
			}

			return bCanSortByTitle;
		}

		/// <summary>
		/// The sort column is named by its localized heading text from GetMsg, so list.Sort
		/// receives the display caption rather than a column index; list types without a case are
		/// left unsorted.
		/// </summary>
		public void SortByAuthor()
		{
			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();
				if(list != null)
				{
					switch(list.ListType)
					{
                        case (int)DataLib.HitList.ListType.LOCALBOOKSCD:
                        {
                            list.Sort(GetMsg("ListHeadingContributorSlashCreator"));
                        }
                        break;

						case (int)DataLib.HitList.ListType.OLUCBRIEF:
						{
                            // Only name and name-or-title brief lists get an author sort, each on
                            // its own heading; other truncation kinds fall through without
                            // sorting.
                            if (list.TruncListType == (int)DataLib.OLUCBriefTruncListType.NAME)
                            {
								list.Sort(GetMsg("ListHeadingName"));
                            }
                            else if (list.TruncListType == (int)DataLib.OLUCBriefTruncListType.NAMEORTITLE)
                            {
								list.Sort(GetMsg("ListHeadingNameOr245"));
							}
						}
						break;

                        case (int)DataLib.HitList.ListType.GROUPCD:
                        {
                            list.Sort(GetMsg("ListHeadingContributorSlashCreator"));
                        }
                        break;

						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Sorts the four CD list types tested below by their name column; any other type, or a
		/// missing parent window or list, leaves the list unchanged.
		/// </summary>
		public void SortByCDName()
		{
			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();

				if(list != null)
				{
                    if (list.ListType == (int)DataLib.HitList.ListType.SHORTFORMCD ||
                        list.ListType == (int)DataLib.HitList.ListType.REVIEWCD ||
                        list.ListType == (int)DataLib.HitList.ListType.CONTENTSCD ||
                        list.ListType == (int)DataLib.HitList.ListType.SUMMARYCD)
                    {
							list.Sort(GetMsg("ListHeadingName"));						
					}
				}
			}	
		}

		/// <summary>
		/// The date-like heading differs per list type: dates for brief holdings, modified for
		/// group lists, date for local books and brief lists, and date-time added for full records.
		/// </summary>
		public void SortByDate()
		{
			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();

				if(list != null)
				{
					switch(list.ListType)
					{
						case (int)DataLib.HitList.ListType.HOLDINGBRIEF:
						{
							list.Sort(GetMsg("ListHeadingDates"));
						}
						break;
						
                        case (int)DataLib.HitList.ListType.GROUPCD:
                        {
                            list.Sort(GetMsg("ListHeadingModified"));
                        }
                        break;

                        case (int)DataLib.HitList.ListType.LOCALBOOKSCD:
                        {
                            list.Sort(GetMsg("ListHeadingDate"));
                        }
                        break;

                        case (int)DataLib.HitList.ListType.FULLRECORD:
                        {
                            list.Sort(GetMsg("ListHeadingDateTimeAdded"));
                        }
                        break;

						case (int)DataLib.HitList.ListType.OLUCBRIEF:
						{
                            // Every brief list except one of TYPEUNKNOWN truncation kind is sorted
                            // by its date column.
                            if (list.TruncListType != (int)DataLib.OLUCBriefTruncListType.TYPEUNKNOWN)
                            {
								list.Sort(GetMsg("ListHeadingDate"));
							}
						}
						break;

						default:
							break;
					}
				}
			}
		}

		/// <summary>
		/// Sorts by the main-entry column, or by the description column for the word-index
		/// authority list and for brief lists of unknown truncation kind; ASF lists use their own
		/// main-entry heading.
		/// </summary>
		public void SortByMainEntry()
		{
			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();

				if(list != null)
				{
					switch(list.ListType)
					{
                        case (int)DataLib.HitList.ListType.FULLRECORD:
						{
							list.Sort(GetMsg("ListHeadingMainEntry"));						
						}
						break;

                        case (int)DataLib.HitList.ListType.AUTHLISTWORDSINDEX:
                        {
                            list.Sort(GetMsg("ListHeadingDescription"));
                        }
                        break;

                        case (int)DataLib.HitList.ListType.ASFLIST:
                        {
                            list.Sort(GetMsg("ASFListMainEntry"));
                        }
                        break;

						case (int)DataLib.HitList.ListType.OLUCLISTBROWSE:
                        {
							list.Sort(GetMsg("ListHeadingMainEntry"));
						}
						break;

						case (int)DataLib.HitList.ListType.OLUCBRIEF:
						{
                            if (list.TruncListType == (int)DataLib.OLUCBriefTruncListType.SUBJECT || 
                                list.TruncListType == (int)DataLib.OLUCBriefTruncListType.TITLEBOOK)
                            {
								list.Sort(GetMsg("ListHeadingMainEntry"));
							}
							else if (list.TruncListType == (int)DataLib.OLUCBriefTruncListType.TYPEUNKNOWN)
							{
								list.Sort(GetMsg("ListHeadingDescription"));
							}
						}
						break;

                        default:
                            break;
					}
				}
			}
		}

		/// <summary>
		/// Sorts by the title-like column: results for expanded authority and full holdings lists,
		/// title for group, client log, local books and brief lists of a known truncation kind.
		/// </summary>
		public void SortByTitle()
		{
			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();

				if(list != null)
				{
					switch(list.ListType)
					{
						case (int)DataLib.HitList.ListType.AUTHLISTEXPANDED:
						{
							list.Sort(GetMsg("ListHeadingResults"));
						}
						break;

                        case (int)DataLib.HitList.ListType.HOLDINGFULL:
                        {
                            list.Sort(GetMsg("ListHeadingResults"));
                        }
                        break;

                        // GROUPCD and CLIENTLOG share one case body; the break sits inside the
                        // braces, which C# accepts because the block still ends the section.
                        case (int)DataLib.HitList.ListType.GROUPCD:
						case (int)DataLib.HitList.ListType.CLIENTLOG:
						{
							list.Sort(GetMsg("ListHeadingTitle"));
							break;
						}

                        case (int)DataLib.HitList.ListType.LOCALBOOKSCD:
                        {
                            list.Sort(GetMsg("ListHeadingTitle"));
                        }
                        break;

						case (int)DataLib.HitList.ListType.OLUCBRIEF:
						{
                            if (list.TruncListType != (int)DataLib.OLUCBriefTruncListType.TYPEUNKNOWN)
                            {
								list.Sort(GetMsg("ListHeadingTitle"));
							}

							break;
						}

						default:
							break;
					}
				}
			}
		}	

		/// <summary>
		/// Moves the active list to its first record and loads it. With more than one row selected,
		/// SetFirstSelectedRow jumps to the first selected row so the step stays within the
		/// selection; otherwise row 0 is used. An empty list returns false without fetching.
		/// </summary>
		public bool GetFirstItem()
		{
			bool bGetRecord = false;

			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();
				if(list != null && list.RowCount > 0)
				{
					if(list.MultiSelect && list.GetSelectedCount() > 1)
					{
						list.SetFirstSelectedRow();
					}
					else
					{
						list.CurrentRow = 0;
					}

					// Holdings lists set m_bOlucListSelection and the expanded authority,
					// bibliographic brief and online authority work lists set
					// m_bAuthListSelection; GetNextItem and GetPrevItem set the same flags for the
					// same types.
					DataLib.HitList.ListType eType = (DataLib.HitList.ListType)list.ListType;
					switch(eType)
					{
						case DataLib.HitList.ListType.HOLDINGBRIEF:
						case DataLib.HitList.ListType.HOLDINGFULL:
							m_bOlucListSelection = true;
							break;
						case DataLib.HitList.ListType.AUTHLISTEXPANDED:
						case DataLib.HitList.ListType.BIBLIOGRAPHICBRIEF:
                        case DataLib.HitList.ListType.ONLINEAUTHWRKLST:
                            m_bAuthListSelection = true;
							break;
						default:
							break;
					}

					DataLib.HitList hitList = m_HitLists.Get(eType);
					// The row is translated to its search index, the position the data source
					// uses, and ListGetItem receives both. Unlike GetNextItem, no macro pause or
					// navigation event surrounds this fetch, and false is passed for
					// bDisplayMessages.
					int nSearchIndex = list.GetSearchIndex(list.CurrentRow);
					bGetRecord = ListGetItem(hitList, nSearchIndex, list.CurrentRow, list.RowCount, false);
				}
			}

			return bGetRecord;
		}

		/// <summary>
		/// Advances the active list, or the topmost list when none is active, by one record and
		/// loads it; returns whether the source delivered the record.
		/// </summary>
		public bool GetNextItem()
		{
			bool bGetRecord = false;

			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();
                if (list == null)
                    list = GetTopMostList();

                if (list != null)
                {
                    DataLib.HitList.ListType dataType = (DataLib.HitList.ListType)list.ListType;

                    bool bTryRecord = false;
                    // With a multi-row selection the step moves to the next selected row and stops
                    // when SetNextSelectedRow returns false; otherwise the current row advances
                    // only if it is not already last. Example: RowCount 10 and CurrentRow 9 leave
                    // bTryRecord false and nothing is fetched.
                    if (list.GetSelectedCount() > 1)
                    {
                        if (list.SetNextSelectedRow())
                            bTryRecord = true;
                    }
                    else if (list.RowCount > 0 && list.CurrentRow < list.RowCount - 1)
                    {
                        bTryRecord = true;
                        list.CurrentRow++;
                    }

                    if (bTryRecord)
                    {
                        DataLib.HitList hitListData = m_HitLists.Get(dataType);

                        switch (dataType)
                        {
                            case DataLib.HitList.ListType.HOLDINGBRIEF:
                            case DataLib.HitList.ListType.HOLDINGFULL:
                                m_bOlucListSelection = true;
                                break;
                            case DataLib.HitList.ListType.AUTHLISTEXPANDED:
                            case DataLib.HitList.ListType.BIBLIOGRAPHICBRIEF:
                            case DataLib.HitList.ListType.ONLINEAUTHWRKLST:
                                m_bAuthListSelection = true;
                                break;
                            default:
                                break;
                        }

                        // Macro recording is paused on this manager and on the record manager
                        // while the record loads and resumed before RecordListEvent logs
                        // GetNextItem. ListGetItem catches exceptions raised while fetching, so a
                        // failed fetch still reaches the lines that lift the pause.
                        m_bPauseMacroRecording = true;
                        m_ParentWnd.m_RecordManager.MacroRecordingPaused = true;
                        int nSearchIndex = list.GetSearchIndex(list.CurrentRow);
                        bGetRecord = ListGetItem(hitListData, nSearchIndex, list.CurrentRow, list.RowCount, false);
                        m_bPauseMacroRecording = false;
                        m_ParentWnd.m_RecordManager.MacroRecordingPaused = false;
                        {
                            RecordListEvent("GetNextItem", -1, false);
                        }
                    }

                }
            }

            return bGetRecord;
		}

        /// <summary>
        /// Backward counterpart of GetNextItem: SetPreviousSelectedRow within a multi-row
        /// selection, otherwise CurrentRow minus one while it is above 0; at row 0 nothing is
        /// fetched and false is returned.
        /// </summary>
        public bool GetPrevItem() 
		{
			bool bGetRecord = false;

			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();
                if (list == null)
                    list = GetTopMostList();

                if (list != null)
                {
                    bool bTryRecord = false;
                    if (list.GetSelectedCount() > 1)
                    {
                        if (list.SetPreviousSelectedRow())
                            bTryRecord = true;
                    }
                    else if (list.RowCount > 0 && list.CurrentRow > 0)
                    {
                        bTryRecord = true;
                        list.CurrentRow--;
                    }

                    if (bTryRecord)
                    {
                        DataLib.HitList.ListType listType = (DataLib.HitList.ListType)list.ListType;
                        DataLib.HitList hitList = m_HitLists.Get(listType);
                        switch (listType)
                        {
                            case DataLib.HitList.ListType.HOLDINGBRIEF:
                            case DataLib.HitList.ListType.HOLDINGFULL:
                                m_bOlucListSelection = true;
                                break;
                            case DataLib.HitList.ListType.AUTHLISTEXPANDED:
                            case DataLib.HitList.ListType.BIBLIOGRAPHICBRIEF:
                            case DataLib.HitList.ListType.ONLINEAUTHWRKLST:
                                m_bAuthListSelection = true;
                                break;
                            default:
                                break;
                        }

                        m_bPauseMacroRecording = true;
                        m_ParentWnd.m_RecordManager.MacroRecordingPaused = true;

                        int nSearchIndex = list.GetSearchIndex(list.CurrentRow);
                        bGetRecord = ListGetItem(hitList, nSearchIndex, list.CurrentRow, list.RowCount, false);

                        m_bPauseMacroRecording = false;
                        m_ParentWnd.m_RecordManager.MacroRecordingPaused = false;
                        {
                            RecordListEvent("GetPrevItem", -1, false);
                        }
                    }
                }
            }

			return bGetRecord;
		}

		/// <summary>
		/// Returns the selected search indexes and the hit list of the active list when it is one
		/// of the local types tested below (full record, contents, summary, local books or ASF
		/// list); any other type yields false with both outputs null.
		/// </summary>
		public bool GetLocalListSelectedIndexs( out int[] aSelected,  out HitList hitList )
		{
 			bool bListValid = false;
			aSelected = null;
			hitList = null;

			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();

				if(list != null)
				{
					if ( list.ListType == (int)DataLib.HitList.ListType.FULLRECORD 
						  || list.ListType == (int)DataLib.HitList.ListType.CONTENTSCD 
						  || list.ListType == (int)DataLib.HitList.ListType.SUMMARYCD 
						  || list.ListType == (int)DataLib.HitList.ListType.LOCALBOOKSCD 
						  || list.ListType == (int)DataLib.HitList.ListType.ASFLIST )
					{
						bListValid = true;

						aSelected = list.GetSelectedSearchIndexs();
						hitList = m_HitLists.Get((DataLib.HitList.ListType)list.ListType);
						if(aSelected != null && hitList != null)
						{
							
							bListValid = true;
						}
					}
				}
			}

			return bListValid;
		}

		/// <summary>
		/// Same as GetLocalListSelectedIndexs but for any list type; the result is true whenever an
		/// active list exists.
		/// </summary>
		public bool GetListSelectedIndexs( out int[] aSelected,  out HitList hitList )
		{
			bool bListValid = false;
			aSelected = null;
			hitList = null;

			if (m_ParentWnd != null)
			{
                ListBase list = GetActiveList();

				if (list != null)
				{
					bListValid = true;

					aSelected = list.GetSelectedSearchIndexs();
					hitList = m_HitLists.Get((DataLib.HitList.ListType)list.ListType);
					if (aSelected != null && hitList != null)
					{
						bListValid = true;
					}
				}
			}

			return bListValid;
		}

		/// <summary>
		/// Activates the parent window first, then reads the selected search indexes from the
		/// active list or, failing that, from the topmost list. Returns null without a parent
		/// window or any list.
		/// </summary>
		public int[] GetSelectedSearchIndexs()
		{
			int[] SelectedSearchIndex = null;

			if (m_ParentWnd != null)
			{
				m_ParentWnd.Activate();
                ListBase list = GetActiveList();

				if (list == null)
					list = GetTopMostList();

				if (list != null)
					SelectedSearchIndex = list.GetSelectedSearchIndexs();
			}

			return SelectedSearchIndex;
		}

		/// <summary>
		/// Tells whether a next record can be reached in the list of eType, falling back to the
		/// list of ePrevType when that is known; IsPrevActive applies the same fallback backward.
		/// </summary>
		public bool IsNextActive( DataLib.HitList.ListType eType, DataLib.HitList.ListType ePrevType )
		{
			bool bNextActive = false;
			bNextActive = IsGetNextActive(eType);
			if(!bNextActive && ePrevType != DataLib.HitList.ListType.TYPEUNKNOWN)
				bNextActive = IsGetNextActive(ePrevType);
			return bNextActive;
		}

		public bool IsPrevActive( DataLib.HitList.ListType eType, DataLib.HitList.ListType ePrevType )
		{
			bool bPrevActive = false;
			bPrevActive = IsGetPrevActive(eType);
			if(!bPrevActive && ePrevType != DataLib.HitList.ListType.TYPEUNKNOWN)
				bPrevActive = IsGetPrevActive(ePrevType);
			return bPrevActive;
		}

		/// <summary>
		/// Scans the MDI children of the parent window for list windows of type eType. A multi-row
		/// selection counts as active unless its last selected row is current; a single selection
		/// counts unless the current row is the last master row. Any matching window that passes
		/// sets the result; TYPEUNKNOWN or no parent window gives false.
		/// </summary>
		public bool IsGetNextActive( DataLib.HitList.ListType eType)
		{
			bool bNextActive = false;

			if(eType != DataLib.HitList.ListType.TYPEUNKNOWN && m_ParentWnd != null && !IsGroupListSelectionSingle(eType))
			{
				System.Windows.Forms.Form[] aWndChildren = m_ParentWnd.MdiChildren;
				if(aWndChildren != null)
				{
					string sChildClass = "";
					for (int i = 0; i < aWndChildren.Length; i++)
					{
						// The runtime class name is checked with IsKnownListType before the cast
						// to ListBase, so only windows of recognized list classes are inspected.
						sChildClass = aWndChildren[i].GetType().Name;
						if(IsKnownListType(sChildClass))
						{
							ListLib.ListBase listBase = (ListLib.ListBase)aWndChildren[i];
							if(listBase != null)
							{
								if (listBase.ListType == (int)eType)
								{
									if (listBase.GetSelectedCount() > 1)
									{
										if (!listBase.IsLastSelected())
										{
											bNextActive = true;
										}
									}
									else
									{
										if (!listBase.IsLastMasterRow(listBase.CurrentRow))
										{
											bNextActive = true;
										}
									}
								}
							}
						}
					}
				}
			}
			return bNextActive;
		}

		/// <summary>
		/// Backward counterpart of IsGetNextActive: a multi-row selection needs a current row other
		/// than the first selected one, a single selection needs CurrentRow above 0.
		/// </summary>
		public bool IsGetPrevActive( DataLib.HitList.ListType eType)
		{
			bool bPrevActive = false;

			if (eType != DataLib.HitList.ListType.TYPEUNKNOWN && m_ParentWnd != null && !IsGroupListSelectionSingle(eType))
			{
				System.Windows.Forms.Form[] aWndChildren = m_ParentWnd.MdiChildren;
				if (aWndChildren != null)
				{
					string sChildClass = "";
					for (int i = 0; i < aWndChildren.Length; i++)
					{
						sChildClass = aWndChildren[i].GetType().Name;
						if (IsKnownListType(sChildClass))
						{
							ListLib.ListBase listBase = (ListLib.ListBase)aWndChildren[i];
							if(listBase != null)
							{
								if (listBase.ListType == (int)eType)
								{
									if (listBase.GetSelectedCount() > 1)
									{
										if (!listBase.IsFirstSelected())
										{
											bPrevActive = true;
										}
									}
									else
									{
										if (listBase.CurrentRow > 0)
										{
											bPrevActive = true;
										}
									}			
								}
							}
						}
					}
				}
			}
			return bPrevActive;
		}

		private bool IsGroupListSelectionSingle( DataLib.HitList.ListType eType )
		{
			return false;
		}

		/// <summary>
		/// Closes groups of lists chosen by the runtime class name of obj; names not listed, or a
		/// null obj, close nothing.
		/// </summary>
		public void CloseOldWorldCatLists( object obj, ConnexionUISchema.databaseId nDatabaseId )
		{
			if(obj != null)
			{
				System.Type objType = obj.GetType();
				if(objType != null)
				{
					string sName = objType.Name;
					switch(sName)
					{
                        case "CDFRecType":
						{
							CloseAllOlucLists();
							break;
						}
                        case "CDFRecType1":
						{
							CloseAllSFLists();
							break;
						}

                        case "CDFRecType2":
						{
							CloseAllCDLists();
							break;
						}
                        case "CDFRecType3":
						{
							// For this record type the database id chooses between the authority
							// lists and the authority history lists; any other id closes nothing.
							if (nDatabaseId == databaseId.VIRTUOSOAUTH)
							{
								CloseAllAuthLists();
							}
							else if (nDatabaseId == databaseId.VIRTUOSOHISTORY)
							{
								CloseAllAuthHistoryLists();
							}
							break;
						}
                        case "CDFRecType4":
						{
							CloseAllAuthSaveLists();
							break;
						}
                        case "CDFRecType5":
						{
							CloseAllAuthCDLists();
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Steps backward through the list of eType, or of ePrevType when known, with macro
		/// recording paused, then records a single GetPrevItem event; the private GetNextRecord
		/// does the work with bPrevious true.
		/// </summary>
		public bool GetPreviousRecord( DataLib.HitList.ListType eType, DataLib.HitList.ListType ePrevType )
		{
			bool bGetPrevious = false;
			m_bPauseMacroRecording = true;
			m_ParentWnd.m_RecordManager.MacroRecordingPaused = true;
			bGetPrevious = GetNextRecord(true, eType, ePrevType);
			m_bPauseMacroRecording = false;
			m_ParentWnd.m_RecordManager.MacroRecordingPaused = false;
			{
                RecordListEvent("GetPrevItem", -1, false);
            }


            return bGetPrevious;

        }

		/// <summary>
		/// Forward counterpart of GetPreviousRecord, recording GetNextItem once the pause is
		/// lifted.
		/// </summary>
		public bool GetNextRecord( DataLib.HitList.ListType eType, DataLib.HitList.ListType ePrevType )
		{
			bool bGetNext = false;
			m_bPauseMacroRecording = true;
			m_ParentWnd.m_RecordManager.MacroRecordingPaused = true;
			bGetNext = GetNextRecord(false, eType, ePrevType);
			m_bPauseMacroRecording = false;
			m_ParentWnd.m_RecordManager.MacroRecordingPaused = false;
            {
                RecordListEvent("GetNextItem", -1, false);
            }

            return bGetNext;
		}

		/// <summary>
		/// Computes the target row for one step, loads it and makes it current. A known ePrevType
		/// replaces eType. In a multi-row selection the selection methods already move CurrentRow
		/// and nRow just copies it; in a single selection nRow is computed from CurrentRow and
		/// applied only after the fetch.
		/// </summary>
		private bool GetNextRecord(bool bPrevious, DataLib.HitList.ListType eType, DataLib.HitList.ListType ePrevType)
		{
			int nRow = 0;
			bool bNextRec = false;
			if (ePrevType != DataLib.HitList.ListType.TYPEUNKNOWN)
				eType = ePrevType;
			ListLib.ListBase list = GetList(eType);
			if (list != null)
			{
				if (bPrevious == true)
				{
					if (list.GetSelectedCount() > 1)
					{
						if (list.SetPreviousSelectedRow())
						{
							bNextRec = true;
							nRow = list.CurrentRow;
						}
					}
					else
					{
						if (list.CurrentRow > 0) 
						{
							bNextRec = true;
							nRow = list.CurrentRow;
							nRow--;
							// Word-index and history authority lists contain see-also rows, which
							// are skipped. Example: CurrentRow 7 with rows 6 and 5 being see-also
							// references moves nRow to 6, then 5, and it stops at 4.
							if(eType == DataLib.HitList.ListType.AUTHLISTWORDSINDEX || eType == DataLib.HitList.ListType.AUTHDBHISTORY)
							{
                                DataLib.HitList hitListData = m_HitLists.Get(eType);
								while(hitListData.IsSeeAlsoRef(nRow))
								{
									nRow-- ;
								}
							}
							// While this flag is set, an ACTIVATE event caused by the fetch makes
							// OnListEvent reselect the stored macro row; it is cleared at the end
							// of this method on every path.
							m_bSkipActivationSelection = true;
						}
					}
				}
				else
				{
					if (list.GetSelectedCount() > 1)
					{
						if (list.SetNextSelectedRow())
						{
							bNextRec = true;
							nRow = list.CurrentRow;
						}
					}
					else
					{
						if (list.CurrentRow < list.RowCount - 1)
						{
							bNextRec = true;
							nRow = list.CurrentRow;
							nRow++;
							if(eType == DataLib.HitList.ListType.AUTHLISTWORDSINDEX || eType == DataLib.HitList.ListType.AUTHDBHISTORY)
							{
                                DataLib.HitList hitListData = m_HitLists.Get(eType);
                                while (hitListData.IsSeeAlsoRef(nRow))
								{
									nRow++;
								}
							}
							m_bSkipActivationSelection = true;
						}
					}
				}
			}
			if(list != null && m_HostSession != null && bNextRec)
			{
				// The search index comes from the computed row; brief lists pass their full record
				// index as the visual index, other lists pass the row itself, and messages are
				// displayed.
				int nIndex = list.GetSearchIndex(nRow);
                DataLib.HitList hitListData = m_HitLists.Get(eType);
                if (eType == DataLib.HitList.ListType.OLUCBRIEF)
				{
					int nFullRecordIndex = list.GetFullRecordIndex(nRow);
					ListGetItem(hitListData, nIndex, nFullRecordIndex, list.RowCount, true);
				}
				//Most list types can't be scrolled manually with keyboard
				//except cataloging client full rec list
				//The care need to be taken not to destroy activation selection code as well
				else
				{
					ListGetItem(hitListData, nIndex, nRow, list.RowCount,true);
				}
                // The list moves to the new row only if the record manager did not cancel closing
                // windows; on a cancel the old row stays current while bNextRec is still returned
                // as true.
                if (!m_ParentWnd.m_RecordManager.CloseWindowsCanceled)
                {
                    list.CurrentRow = nRow;
                }
			}	
			m_bSkipActivationSelection = false;
			return bNextRec;
		}


		/// <summary>
		/// Loads one record from its source and reports whether the source returned a value above
		/// 0. nVisualIndex is 0-based and nIndex is the 1-based position passed to the host and
		/// local sources; visual 4 gives 5.
		/// </summary>
		private bool ListGetItem(HitList hitList, int nSearchIndex, int nVisualIndex, int nListTotal, bool bDisplayMessages)
		{

			bool bRetVal = false;
			if(hitList != null)
			{
				m_ParentWnd.Cursor = Cursors.WaitCursor;
				// The list type is stored before the fetch, so it is set even when the fetch
				// fails.
				m_eListTypeSelection = hitList.Type;
				try
				{
					long lData = 0;
					int nIndex = nVisualIndex + 1;
					// Three sources: Z3950 lists open through the parent window, online lists go
					// to the host session, and all others go to the local database UI.
					if(hitList.Type == DataLib.HitList.ListType.Z3950)
					{
						lData = m_ParentWnd.OpenZ3950Record((Z3950HitList)hitList, nSearchIndex);
					}
					else if(hitList.IsOnlineList())
					{
						// A see-also row is not fetched as a record: its reference text becomes a
						// new host query run against the database mapped from the list's database
						// type, with UNIFIED mapped to VIRTUOSOAUTH.
						if(hitList.IsSeeAlsoRef(nVisualIndex))
						{
							string sSeeAlsoRef = hitList.GetSeeAlsoRef(nVisualIndex);
							HostQuery hostQuery = new HostQuery();
							hostQuery.InitializeAFSeeAlso(sSeeAlsoRef);
							databaseId databaseCode = Db.GetHostDbType(hitList.DatabaseType);
							if (hitList.DatabaseType == Db.Type.UNIFIED)
							{
								databaseCode = databaseId.VIRTUOSOAUTH;
							}
							lData = m_HostSession.Search(databaseCode, hostQuery, bDisplayMessages);
						}
						else
						{
							//ILSDEVREQ - 52;  opac results list doesn't use full authority, 
							//skip nSearchIndex and use nVisualIndex instead
							if (hitList.Type == DataLib.HitList.ListType.OLUCBRIEF)
							{
								// Brief entries with FetchFromHost false replace the search index
								// with the 1-based visual position; for visual 4 the host receives
								// 5 as both the search index and the position.
								UtilityLib.OLUCBriefTruncListEntry entry = (UtilityLib.OLUCBriefTruncListEntry)hitList.Data[nVisualIndex];
								if (entry.FetchFromHost == false)
									nSearchIndex = nVisualIndex + 1;
							}

							lData = m_HostSession.GetItem(hitList, nSearchIndex, nIndex, nListTotal, bDisplayMessages);
						}
					}
					else
					{
						lData = m_ParentWnd.m_LocalDbUI.GetItem(hitList, nSearchIndex, nIndex, bDisplayMessages);
					}
					m_ParentWnd.Cursor = Cursors.Default;

					// The GetListItem event carries the 1-based row number.
					RecordListEvent("GetListItem", nVisualIndex +1, true);
					if(lData > 0)
						bRetVal = true;
					
				}
				catch(Exception e)
				{
                    // Any exception is logged with the 0-based row number, shown in a message box
                    // and leaves the result false; the finally block resets the cursor on this
                    // path too.
                    _macroLogger.LogError("Run Macro error on Record Number- " + nVisualIndex.ToString(), e);
                    MessageBox.Show(m_ParentWnd, e.Message, Client.app.AppName);
                }
                finally
				{
					m_ParentWnd.Cursor = Cursors.Default;
				}
			}
			return bRetVal;
		}


		/// <summary>
		/// Requests the next page of a paged host list when the boundary test below allows one;
		/// returns false when the list is not a paging type or no page follows.
		/// </summary>
		public bool ListPageDown(bool bMessages)
		{
			bool bNext = false;
            ListBase list = GetActiveList();
			if(list != null)
			{
				DataLib.HitList.ListType eType = (DataLib.HitList.ListType)list.ListType;
				if(IsPagingType(eType))
				{
					DataLib.HitList hitListData = m_HitLists.Get(eType);

                    if (list.ListType == (int)DataLib.HitList.ListType.OLUCBRIEF && hitListData.IsFromGroupList)
                    {
						// For a grouped brief list, StartSearchIndex counts across groups, so the
						// group offset is subtracted to get the position within this group before
						// comparing with its total. Example: start 301, offset 300, 100 rows,
						// total 150 gives 101 <= 150, so a next page exists.
						bNext = list.StartSearchIndex - ((OnlineWCMiniRecList)hitListData).OffsetWithinGroups + list.RowCount <= list.TotalDataSetCount;
                    }
                    else
                    {
						// A next page exists while the entries shown so far end before the
						// server's total. Example: start 1, 100 rows, total 250 gives 101 <= 250.
						bNext = list.StartSearchIndex + list.RowCount <= list.TotalDataSetCount;
					}

					if (bNext)
					{
						try
						{
							m_ParentWnd.Cursor = Cursors.WaitCursor;	
                            // BrowseNext gets false as its second argument here and true in
                            // ListPageUp, which selects the direction; the GetNext100Records event
                            // is recorded after the call.
                            bNext = m_HostSession.BrowseNext(hitListData,false,bMessages);
							{
                                RecordListEvent("GetNext100Records", -1, false);
                            }
                        }
						catch
						{
							MessageBox.Show(m_ParentWnd, GetMsg("GenericError") + " (l-6)", Client.app.AppName);
						}
						finally
						{
							m_ParentWnd.Cursor = Cursors.Default;	
						}
					}
				}
			}
			return bNext;
		}

		/// <summary>
		/// Requests the previous page when the list is a paging type and its first entry lies past
		/// the first page. Example: StartSearchIndex 101 with 100 rows gives 101 &gt; 100, so a
		/// page exists; StartSearchIndex 1 gives none.
		/// </summary>
		public bool ListPageUp(bool bMessages)
		{
			bool bPrevious = false;
            ListBase list = GetActiveList();
			if(list != null)
			{
				DataLib.HitList.ListType eType = (DataLib.HitList.ListType)list.ListType;
				if(IsPagingType(eType) && list.StartSearchIndex > list.RowCount)
				{
					DataLib.HitList hitListData = m_HitLists.Get(eType);
					try
					{
						m_ParentWnd.Cursor = Cursors.WaitCursor;
						bPrevious = m_HostSession.BrowseNext(hitListData, true, bMessages);
						{
                            RecordListEvent("GetPrevious100Records", -1, false);
                        }
					}
					catch
					{
						MessageBox.Show(m_ParentWnd, GetMsg("GenericError") + " (l-7)", Client.app.AppName);
					}
					finally
					{
						m_ParentWnd.Cursor = Cursors.Default;
					}
				}
			}
			return bPrevious;
		}

		/// <summary>
		/// Pages forward with messages on for paging types and also for full holdings, expanded
		/// authority and online authority work lists. No boundary check is made and BrowseNext's
		/// result is discarded; unlike ListPageDown nothing is recorded, and a missing host session
		/// skips the call.
		/// </summary>
		public void PageDown()
		{
            ListBase list = GetActiveList();

			if(list != null)
			{
				DataLib.HitList.ListType eType = (DataLib.HitList.ListType)list.ListType;
				DataLib.HitList hitListData = m_HitLists.Get(eType);
				if(IsPagingType(eType) || eType == DataLib.HitList.ListType.HOLDINGFULL ||
										  eType == DataLib.HitList.ListType.AUTHLISTEXPANDED ||
                                          eType == DataLib.HitList.ListType.ONLINEAUTHWRKLST)
				{
					if (m_HostSession != null)
					{
						try
						{
							m_ParentWnd.Cursor = Cursors.WaitCursor;				
                            m_HostSession.BrowseNext(hitListData, false, true);
						}
						catch
						{
							MessageBox.Show(m_ParentWnd, GetMsg("GenericError") + " (l-2)", Client.app.AppName);
						}
						finally
						{
							m_ParentWnd.Cursor = Cursors.Default;
						}
					}
				}
			}
        }

		/// <summary>
		/// Backward counterpart of PageDown, passing true to BrowseNext.
		/// </summary>
		public void PageUp()
		{
            ListBase list = GetActiveList();

			if(list != null)
			{
				DataLib.HitList.ListType eType = (DataLib.HitList.ListType)list.ListType;
				DataLib.HitList hitListData = m_HitLists.Get(eType);
				if(IsPagingType(eType) ||  eType == DataLib.HitList.ListType.HOLDINGFULL ||
										   eType == DataLib.HitList.ListType.AUTHLISTEXPANDED ||
                                           eType == DataLib.HitList.ListType.ONLINEAUTHWRKLST)
				{
					if (m_HostSession != null)
					{
						try
						{
							m_ParentWnd.Cursor = Cursors.WaitCursor;	
                            m_HostSession.BrowseNext(hitListData, true, true);
						}
						catch
						{
							MessageBox.Show(m_ParentWnd, GetMsg("GenericError") + " (l-2)", Client.app.AppName);
						}
						finally
						{
							m_ParentWnd.Cursor = Cursors.Default;
						}
					}
				}
			}
		}

		/// <summary>
		/// Reports whether a next page exists with the same boundary test as ListPageDown, without
		/// fetching anything.
		/// </summary>
		public bool CanGetNextListGroup()
		{
            ListBase list = GetActiveList();
			bool bCanGetMore = false;
			if(list != null && IsPagingType((DataLib.HitList.ListType)list.ListType))
			{
				DataLib.HitList hitListData = m_HitLists.Get((DataLib.HitList.ListType)list.ListType);

                if (list.ListType == (int)DataLib.HitList.ListType.OLUCBRIEF && hitListData.IsFromGroupList)
                {
					bCanGetMore = list.StartSearchIndex - ((OnlineWCMiniRecList)hitListData).OffsetWithinGroups + list.RowCount <= list.TotalDataSetCount;
                }
                else
                {
                    bCanGetMore = list.StartSearchIndex + list.RowCount <= list.TotalDataSetCount;
                }
            }
            return bCanGetMore;
		}

		/// <summary>
		/// Reports whether a previous page exists, without fetching anything; non-paging types give
		/// false.
		/// </summary>
		public bool CanGetPreviousListGroup()
		{
            ListBase list = GetActiveList();
			bool bCanGetMore = false;
			if(list != null && IsPagingType((DataLib.HitList.ListType)list.ListType))
			{
				DataLib.HitList hitListData = m_HitLists.Get((DataLib.HitList.ListType)list.ListType);

                if (list.ListType == (int)DataLib.HitList.ListType.OLUCBRIEF && hitListData.IsFromGroupList)
                {
					// Grouped brief lists subtract the group offset first. Example: start 401,
					// offset 300 and 100 rows give 401 - 300 + 1 = 102 > 100, so a previous page
					// exists; start 301 gives 2 and none does.
					bCanGetMore = list.StartSearchIndex - ((OnlineWCMiniRecList)hitListData).OffsetWithinGroups + 1 > list.RowCount;
                }
                else
                {
					bCanGetMore = list.StartSearchIndex > list.RowCount ;
				}
			}
			return bCanGetMore;
		}

		/// <summary>
		/// Handles events from list windows: activation and selection change update the x-of-y
		/// count display, record clicks load the row, page events and constant-data application are
		/// delegated, and expanded-authority requests run an expanded scan. sender is cast to
		/// ListBase, so events must come from list windows.
		/// </summary>
		public void OnListEvent( object sender, MacroEventLib.ListEventArgs e)
		{
			int nVisual = e.Item;
			int nListTotal = 0;

			DataLib.HitList.ListType eType = (DataLib.HitList.ListType)e.ListType;

			ListLib.ListBase list = (ListLib.ListBase)sender;
			// Paged lists show the server total from DataSetcount; other lists show their own row
			// count.
			if (IsPagingType(eType))
			{
				nListTotal = e.DataSetcount;
			}
			else
			{
				nListTotal = e.ListCount;
			}

			DataLib.HitList hitListData = m_HitLists.Get(eType);
			
			if(e.Type == MacroEventLib.ListEventArgs.ListEventType.ACTIVATE)
			{
				if(e.Activated)
				{
					FireWindowActivationEvent(true);
					// macro playback selects the next item in the list, 
					// this can cause Activate event and OnListCurRowChange event (which is processed last)
					// these prevent focus back to the top few rows if list is being refreshed,
					// hence Remember the selected macro index and track Activate/CurRowChange events
					// reselect the macro selection const index
					if (m_nRecordActivationType != -1 && m_nRecordActivationIndex != -1)
					{
						// roll back to select the item in the record macro.
						if(m_bSkipActivationSelection)
						{
							// Only while GetNextRecord has set m_bSkipActivationSelection is the
							// stored macro row selected again.
							SelectListItem(m_nRecordActivationType, m_nRecordActivationIndex);
						}

						// Both values are reset whether or not they were applied, so a stored
						// macro row is reselected at most once.
						m_nRecordActivationType = -1;
						m_nRecordActivationIndex = -1;
					} 
          
					nVisual = GetXofXRecordNumber(list, nVisual);

					SetCountDisplay(nVisual, nListTotal);
					
					FireWindowActivationEvent(true);
				}
				else
				{
					// Deactivation clears the count display to 0 of 0.
					SetCountDisplay(0, 0);	
					FireWindowActivationEvent(false);
				}
			}
			else if(e.Type == MacroEventLib.ListEventArgs.ListEventType.SELECTIONCHANGE)
			{
				nVisual = GetXofXRecordNumber(list, nVisual);

				SetCountDisplay(nVisual, nListTotal);
			}
			else if(e.Type == MacroEventLib.ListEventArgs.ListEventType.RECORDCLICK)
			{
				// A click clears m_bOlucListSelection and sets it again only for holdings and
				// brief lists, clearing the matching source-from-list flag; the authority types do
				// the same with the Auth flags.
				m_bOlucListSelection = false;

                if (eType == DataLib.HitList.ListType.HOLDINGFULL
                    || eType == DataLib.HitList.ListType.OLUCBRIEF
                    || eType == DataLib.HitList.ListType.HOLDINGBRIEF)
				{
					m_bOlucSrcFromList = false;
					m_bOlucListSelection = true;
				}

				if (eType == DataLib.HitList.ListType.AUTHLISTEXPANDED
					|| eType == DataLib.HitList.ListType.BIBLIOGRAPHICBRIEF
					|| eType == DataLib.HitList.ListType.AUTHLISTWORDSINDEX
                    || eType == DataLib.HitList.ListType.ONLINEAUTHWRKLST
                    || eType == DataLib.HitList.ListType.AUTHDBHISTORY)
				{
					m_bAuthSrcFromList = false;
					m_bAuthListSelection = true;
				}

				if (m_HostSession != null)
				{
					int nIndex = list.GetSearchIndex(list.CurrentRow);
					if(eType == DataLib.HitList.ListType.AUTHLISTEXPANDED)
					{
						// Each row of an expanded authority list is a string collection, copied to
						// an array so its third entry can be parsed as a count.
						string [] sRow = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Cast<string>((System.Collections.Specialized.StringCollection)hitListData.Data[list.CurrentRow]));
                        // full term count is greater than 1 show expanded scan
                        if (int.Parse(sRow[2]) > 1)
						{
                            OnAuthExpandedScan((AuthListRootBrowse)list, hitListData, list.CurrentRow, e.AuthExpandedBrowseTerm, true);
						}
						else
						{
							ListGetItem(hitListData, nIndex, list.CurrentRow, list.RowCount, true);
						}
					}
					else if(eType == DataLib.HitList.ListType.OLUCBRIEF)
					{
						// Brief lists pass their full record index as the visual index, as
						// GetNextRecord does.
						int nFullRecordIndex = list.GetFullRecordIndex(list.CurrentRow);
						ListGetItem(hitListData, nIndex, nFullRecordIndex, list.RowCount, true);
					}
                    //Most list types can't be scrolled manually with keyboard
                    //except cataloging client full rec list
                    //The care need to be taken not to destroy activation selection code as well
                    else
					{
						ListGetItem(hitListData, nIndex, list.CurrentRow, list.RowCount,true);
					}
				}
			}
			else if(e.Type == MacroEventLib.ListEventArgs.ListEventType.PAGEDOWN)
			{
				OnPageEvent(list, hitListData, nVisual, nListTotal, false, e.ListCount);
			}
			else if(e.Type == MacroEventLib.ListEventArgs.ListEventType.PAGEUP)
			{
                OnPageEvent(list, hitListData, nVisual, nListTotal, true, e.ListCount);
			}
			else if(e.Type == MacroEventLib.ListEventArgs.ListEventType.APPLYCD)
			{
				// The list is cast to CatListCD, so this event is only handled for those lists;
				// the fields to apply come from the event.
				OnApplyCDEvent((ListLib.CatListCD)list, hitListData, nVisual, (UtilityLib.Utility.ApplyConstantDataFields)e.CDFieldsToApply, true);
			}
			else if(e.Type == MacroEventLib.ListEventArgs.ListEventType.AUTHEXPANDEDIRREF)
			{
				if(OnAuthExpandedScan((AuthListRootBrowse)list, hitListData, list.CurrentRow, e.AuthExpandedBrowseTerm, true) == false)
				{
					MessageBox.Show(m_ParentWnd, "Expanded scan failed", Client.app.AppName);
				}

			}
		}

		/// <summary>
		/// Converts a 0-based visual row to the number shown in the count display. The default is
		/// visual plus one; word-index and history authority lists show the row's search index; the
		/// paged CD, browse and client log lists add the page start. Example: StartSearchIndex 101
		/// and visual 4 give 105.
		/// </summary>
		private int GetXofXRecordNumber(ListLib.ListBase list, int nVisual)
		{
			int nRet = nVisual + 1;
			if(list != null)
			{
				DataLib.HitList.ListType eType = (DataLib.HitList.ListType)list.ListType;
				if (eType == DataLib.HitList.ListType.LOCALBOOKSCD || eType == DataLib.HitList.ListType.CONTENTSCD || eType == DataLib.HitList.ListType.SUMMARYCD || eType == DataLib.HitList.ListType.ASFLIST || eType == DataLib.HitList.ListType.FULLRECORD)
				{
					nRet = nVisual + 1;
				}
				else if(eType == DataLib.HitList.ListType.AUTHLISTWORDSINDEX || eType == DataLib.HitList.ListType.AUTHDBHISTORY)
				{
					nRet = list.GetSearchIndex(nVisual);
				}
				else if(eType == DataLib.HitList.ListType.GROUPCD || eType == DataLib.HitList.ListType.REVIEWCD || 
						eType == DataLib.HitList.ListType.ASFLIST || eType == DataLib.HitList.ListType.SHORTFORMCD ||
						eType == DataLib.HitList.ListType.OLUCLISTBROWSE || eType == DataLib.HitList.ListType.CLIENTLOG)
				{
					nRet = list.StartSearchIndex + nVisual;
				}
				else
				{
					nRet = nVisual + 1;
				}
			}
			return nRet;
		}

		/// <summary>
		/// Runs an expanded authority browse for row nIdx through the host session under a wait
		/// cursor and returns the session's result.
		/// </summary>
		private bool OnAuthExpandedScan(AuthListRootBrowse list, DataLib.HitList hitList, int nIdx, string sExpandedTerm, bool bDisplayMessages)
		{
            m_ParentWnd.Cursor = Cursors.WaitCursor;

            bool ret = m_HostSession.BrowseAuthorityExpanded(hitList, nIdx, sExpandedTerm, bDisplayMessages);

            m_ParentWnd.Cursor = Cursors.Default;

            return ret;
        }

		/// <summary>
		/// Applies constant data from row nListIdx of the current list. The list type and nOption
		/// both pass through Enum.Parse of their numeric text, so any integer is accepted as an
		/// enum value. Returns false when there are no hit lists, no current list or no hit list of
		/// its type.
		/// </summary>
		public bool ApplyOnlineCDFromList(int nListIdx, int nOption, bool bDisplayMessages)
		{
			bool bRet = false;
			UtilityLib.Utility.ApplyConstantDataFields eOption = UtilityLib.Utility.ApplyConstantDataFields.APPLYUNIFIED;

			if(m_HitLists != null && m_currentList != null)
			{
				DataLib.HitList.ListType eListType = (DataLib.HitList.ListType) System.Enum.Parse(typeof(DataLib.HitList.ListType), m_currentList.ListType.ToString(), true);

				HitList hitList = m_HitLists.Get(eListType);
				if(hitList != null)
				{
					eOption = (UtilityLib.Utility.ApplyConstantDataFields) System.Enum.Parse(typeof(UtilityLib.Utility.ApplyConstantDataFields), nOption.ToString(), true);

					bRet = OnApplyCDEvent((ListLib.CatListCD)m_currentList, hitList, nListIdx, eOption, bDisplayMessages);

				}
			}
			return bRet;
		}

		/// <summary>
		/// Raises m_WindowActivationEvent from this manager with bActivate and a second argument
		/// fixed to true.
		/// </summary>
		private void FireWindowActivationEvent(bool bActivate)
		{
			MacroEventLib.ActivationEventArgs e = new ActivationEventArgs(bActivate, true);
			m_WindowActivationEvent.Invoke(this, e);
		}
	}
}
