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
		logonRequest,
		logoffRequest,
		searchRequest,
		browseRequest,
		resetSessionTimerRequest,
		cancelEditSessionRequest,
		getItemRequest,
		searchNextRequest,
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
		usageStatisticsRequest
	}
}
