/*
 * Names the request that a connexionRequest carries, through its RequestType attribute. Without
 * XmlEnum, each member name is written as is, and each matches the element name of one request
 * type in the envelope.
 */
using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Kind of request carried by a connexionRequest.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum RequestType
	{
		/// <summary>
		/// Values follow declaration order from 0, so inserting a member renumbers every member
		/// after it.
		/// </summary>
		logonRequest,
		logoffRequest,
		searchRequest,
		browseRequest,
		resetSessionTimerRequest,
		cancelEditSessionRequest,
		contactRequest,
		exportRequest,
		setExportStatRequest,
		importRequest,
		getItemRequest,
		searchNextRequest,
		validateRequest,
		updateHoldingsRequest,
		deleteHoldingsRequest,
		lockRequest,
		releaseRequest,
		replaceRequest,
		controlAllHeadingsRequest,
		controlHeadingRequest,
		finalizeControlledHeadingRequest,
		displayHoldingsRequest,
		reportErrorRequest,
		addToAuthorityFileRequest,
		submitForReviewRequest,
		recallSubmittedRequest,
		longTermLockRequest,
		citedRecordRequest,
		classifyRequest,
		saveRecordRequest,
		deleteRecordRequest,
		showByStatusRequest,
		setDefaultCDRequest,
		linkBibsRequest,
		mergeRecordsRequest,
		cancelMergeRequest,
		searchUserInfoRequest,
		searchActiveLocksRequest,
		unlockRecordsRequest,
		usageStatisticsRequest,
		batchHoldingsRequest
	}
}
