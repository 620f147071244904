using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Envelope of every request sent to the host.
	/// </summary>
	[Serializable]
	[XmlType]
	[XmlRoot(IsNullable = false)]
	public class connexionRequest
	{
		/// <remarks/>
		[XmlElement("logonRequest", typeof(logonRequest))]
		[XmlElement("logoffRequest", typeof(logoffRequest))]
		[XmlElement("searchRequest", typeof(searchRequest))]
		[XmlElement("browseRequest", typeof(browseRequest))]
		[XmlElement("resetSessionTimerRequest", typeof(resetSessionTimerRequest))]
		[XmlElement("cancelEditSessionRequest", typeof(cancelEditSessionRequest))]
		[XmlElement("contactRequest", typeof(contactRequest))]
		[XmlElement("exportRequest", typeof(exportRequest))]
		[XmlElement("setExportStatRequest", typeof(setExportStatRequest))]
		[XmlElement("importRequest", typeof(importRequest))]
		[XmlElement("getItemRequest", typeof(getItemRequest))]
		[XmlElement("searchNextRequest", typeof(searchNextRequest))]
		[XmlElement("validateRequest", typeof(validateRequest))]
		[XmlElement("updateHoldingsRequest", typeof(updateHoldingsRequest))]
		[XmlElement("deleteHoldingsRequest", typeof(deleteHoldingsRequest))]
		[XmlElement("lockRequest", typeof(lockRequest))]
		[XmlElement("releaseRequest", typeof(releaseRequest))]
		[XmlElement("replaceRequest", typeof(replaceRequest))]
		[XmlElement("controlAllHeadingsRequest", typeof(controlAllHeadingsRequest))]
		[XmlElement("controlHeadingRequest", typeof(controlHeadingRequest))]
		[XmlElement("finalizeControlledHeadingRequest", typeof(finalizeControlledHeadingRequest))]
		[XmlElement("displayHoldingsRequest", typeof(displayHoldingsRequest))]
		[XmlElement("reportErrorRequest", typeof(reportErrorRequest))]
		[XmlElement("addToAuthorityFileRequest", typeof(addToAuthorityFileRequest))]
		[XmlElement("submitForReviewRequest", typeof(submitForReviewRequest))]
		[XmlElement("recallSubmittedRequest", typeof(recallSubmittedRequest))]
		[XmlElement("longTermLockRequest", typeof(longTermLockRequest))]
		[XmlElement("citedRecordRequest", typeof(citedRecordRequest))]
		[XmlElement("classifyRequest", typeof(classifyRequest))]
		[XmlElement("saveRecordRequest", typeof(saveRecordRequest))]
		[XmlElement("deleteRecordRequest", typeof(deleteRecordRequest))]
		[XmlElement("showByStatusRequest", typeof(showByStatusRequest))]
		[XmlElement("setDefaultCDRequest", typeof(setDefaultCDRequest))]
		[XmlElement("linkBibsRequest", typeof(linkBibsRequest))]
		[XmlElement("mergeRecordsRequest", typeof(mergeRecordsRequest))]
		[XmlElement("cancelMergeRequest", typeof(cancelMergeRequest))]
		[XmlElement("searchUserInfoRequest", typeof(searchUserInfoRequest))]
		[XmlElement("searchActiveLocksRequest", typeof(searchActiveLocksRequest))]
		[XmlElement("unlockRecordsRequest", typeof(unlockRecordsRequest))]
		[XmlElement("usageStatisticsRequest", typeof(usageStatisticsRequest))]
		[XmlElement("batchHoldingsRequest", typeof(batchHoldingsRequest))]
		public object Item;

		/// <remarks/>
		[XmlAttribute]
		public RequestType RequestType;

		/// <remarks/>
		[XmlAttribute]
		public bool useGenericResponse;

		/// <remarks/>
		[XmlIgnore]
		public bool useGenericResponseSpecified;

		/// <remarks/>
		[XmlAttribute]
		public bool isBatch;

		/// <remarks/>
		[XmlIgnore]
		public bool isBatchSpecified;
	}
}
