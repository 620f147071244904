using System;
using System.Collections.Specialized;

using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Part of HostUI: the transactions of the hit lists the host keeps, get item and the
	/// next page of a search.
	/// </summary>
	public partial class HostUI
	{
		/// <summary>
		/// Fetches the item at the 1-based offset nOffset of the host's hit list sHitListID: a
		/// record, or for a group list the list of the group's hits.
		/// </summary>
		internal static statusCode GetItem(
			string sSessionID,
			databaseId nDatabaseId,
			string sHitListID,
			int nOffset,
			bool bShowSeeRef,
			bool bShowSeeAlsoRef,
			out int nHits,
			out HitList hitList,
			out object record,
			out int nHoldings,
			out bool bHeld,
			out bool bLocalHoldings,
			out string sDateReplaced,
			out string sCheckSum,
			out bool bMasterRecordLocked,
			out DateTime dtMasterLockExpireDate,
			out string sEditSessionID,
			out StringCollection scErrList)
		{
			nHits = 0;
			hitList = null;
			record = null;
			nHoldings = 0;
			bHeld = false;
			bLocalHoldings = false;
			sDateReplaced = null;
			sCheckSum = null;
			bMasterRecordLocked = false;
			dtMasterLockExpireDate = DateTime.MinValue;
			sEditSessionID = null;
			scErrList = new StringCollection();

			getItemRequest getItemReq = new getItemRequest();
			getItemReq.databaseId = nDatabaseId;
			getItemReq.hitListID = sHitListID;
			getItemReq.offset = nOffset.ToString();

			searchResponse response = null;
			statusCode statCode = SendListRequest(sSessionID, nDatabaseId, RequestType.getItemRequest, getItemReq, out response, scErrList);
			if (response != null)
			{
				componentPostings[] compPostings = null;
				statCode = ProcessSearchResponse(response, sSessionID, nDatabaseId, bShowSeeRef, bShowSeeAlsoRef, ref nHits, ref hitList, ref record,
					ref nHoldings, ref bHeld, ref bLocalHoldings, ref sDateReplaced, ref sCheckSum, ref sEditSessionID, ref scErrList, ref compPostings);
				// As for a search: the lock of the master record is given for a save file record.
				if (response.findData != null && nHits == 1 && (nDatabaseId == databaseId.corc3Save || nDatabaseId == databaseId.CorcAuthDBSave))
				{
					if (response.findData.isMasterRecordLockedSpecified)
					{
						bMasterRecordLocked = response.findData.isMasterRecordLocked;
					}
					if (response.findData.masterRecordLockExpireDateSpecified)
					{
						dtMasterLockExpireDate = response.findData.masterRecordLockExpireDate;
					}
				}
			}
			return statCode;
		}

		/// <summary>
		/// Fetches the brief entries of the host's hit list sHitListID from the 1-based offset
		/// nOffset, at most nCount of them; nHits is the number of hits the list holds.
		/// </summary>
		internal static statusCode SearchNext(
			string sSessionID,
			databaseId nDatabaseId,
			string sHitListID,
			int nOffset,
			int nCount,
			out int nHits,
			out object[] oaItems,
			out StringCollection scErrList)
		{
			nHits = 0;
			oaItems = null;
			scErrList = new StringCollection();

			searchNextRequest searchNextReq = new searchNextRequest();
			searchNextReq.databaseId = nDatabaseId;
			searchNextReq.hitListID = sHitListID;
			searchNextReq.offset = nOffset.ToString();
			searchNextReq.numRecords = nCount.ToString();

			searchResponse response = null;
			statusCode statCode = SendListRequest(sSessionID, nDatabaseId, RequestType.searchNextRequest, searchNextReq, out response, scErrList);
			if (response != null)
			{
				statCode = response.statusCode;
				GetErrorList(ref scErrList, response.ErrorsList, false);
				if (response.findData != null)
				{
					nHits = Convert.ToInt32(response.findData.postingsCount);
					if (response.findData.recordData != null)
					{
						oaItems = response.findData.recordData.Items;
					}
				}
			}
			return statCode;
		}

		/// <summary>
		/// Sends a request about a hit list and reads the search response the host answers it
		/// with; response stays null when none came.
		/// </summary>
		private static statusCode SendListRequest(string sSessionID, databaseId nDatabaseId, RequestType eType, object requestItem,
			out searchResponse response, StringCollection scErrList)
		{
			response = null;
			statusCode statCode = statusCode.UNKNOWNRESPONSESTATUS;
			if (sSessionID == null || sSessionID == "")
			{
				return statCode;
			}

			object responseObject;
			Type responseType = typeof(searchResponse);
			if (PostRequest(m_sBaseURI, sSessionID, eType, requestItem, nDatabaseId, ref responseType, out responseObject))
			{
				if (responseType == typeof(searchResponse))
				{
					response = (searchResponse)responseObject;
				}
				else if (responseType == typeof(BadResponse))
				{
					statCode = statusCode.SYSTEMERROR;
					scErrList.Add(((BadResponse)responseObject).diagnosticMessage);
				}
			}
			else if (responseObject != null && responseObject.ToString().Contains("503"))
			{
				// As for a search: only a 503 counts as the host being unavailable.
				statCode = statusCode.SYSTEMUNAVAILABLE;
			}
			return statCode;
		}
	}
}
