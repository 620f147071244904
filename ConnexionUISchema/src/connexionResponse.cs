using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Envelope of every response from the host.
	/// </summary>
	[Serializable]
	[XmlType]
	[XmlRoot(IsNullable = false)]
	public class connexionResponse
	{
		/// <remarks/>
		[XmlElement("logonResponse", typeof(logonResponse))]
		[XmlElement("logoffResponse", typeof(logoffResponse))]
		[XmlElement("searchResponse", typeof(searchResponse))]
		[XmlElement("browseResponse", typeof(browseResponse))]
		[XmlElement("resetSessionTimerResponse", typeof(resetSessionTimerResponse))]
		[XmlElement("cancelEditSessionResponse", typeof(cancelEditSessionResponse))]
		[XmlElement("contactResponse", typeof(contactResponse))]
		[XmlElement("exportResponse", typeof(exportResponse))]
		[XmlElement("setExportStatResponse", typeof(setExportStatResponse))]
		[XmlElement("importResponse", typeof(importResponse))]
		[XmlElement("recordActionResponse", typeof(recordActionResponse))]
		[XmlElement("controlHeadingResponse", typeof(controlHeadingResponse))]
		[XmlElement("finalizeControlledHeadingResponse", typeof(finalizeControlledHeadingResponse))]
		[XmlElement("displayHoldingsResponse", typeof(displayHoldingsResponse))]
		[XmlElement("longTermLockResponse", typeof(longTermLockResponse))]
		[XmlElement("citedRecordResponse", typeof(citedRecordResponse))]
		[XmlElement("classifyResponse", typeof(classifyResponse))]
		[XmlElement("saveRecordResponse", typeof(saveRecordResponse))]
		[XmlElement("deleteRecordResponse", typeof(deleteRecordResponse))]
		[XmlElement("showByStatusResponse", typeof(showByStatusResponse))]
		[XmlElement("setDefaultCDResponse", typeof(setDefaultCDResponse))]
		[XmlElement("mergeRecordsResponse", typeof(mergeRecordsResponse))]
		[XmlElement("cancelMergeResponse", typeof(cancelMergeResponse))]
		[XmlElement("searchUserInfoResponse", typeof(searchUserInfoResponse))]
		[XmlElement("searchActiveLocksResponse", typeof(searchActiveLocksResponse))]
		[XmlElement("unlockRecordsResponse", typeof(unlockRecordsResponse))]
		[XmlElement("usageStatisticsResponse", typeof(usageStatisticsResponse))]
		[XmlElement("batchHoldingsResponse", typeof(batchHoldingsResponse))]
		[XmlElement("BadResponse", typeof(BadResponse))]
		public object Item;
	}
}
