using System;
using System.Collections.Specialized;
using ConnexionUISchema;
using UtilityLib;

namespace DataLib
{
	/// <summary>
	/// A record sent to or returned by a host transaction, with its lock, holdings and
	/// validation values.
	/// </summary>
	public class HostRecordData
	{
		// schema record object
		public object record;
		// master record the host returned (for example on a duplicate)
		public object masterRecord;
		public bool bMasterRecReturned;
		// parts of the master record to merge into the record
		public StringCollection scMasterRecordChunks;
		public long lRecordNumber;
		public string sDateReplaced;
		public bool bCheckDateReplaced;
		public string sCheckSum;
		public string sEditSessionID;
		public bool bModified;
		public int nHoldings;
		public bool bHeld;
		public bool bHasLocalHoldings;
		public bool bLocked;
		public bool bHasIRs;
		public string sInstSymbol;
		public Utility.RecordMediaType type;
		public validationLevel ValLevel;
		public validationLevel IRValLevel;
		// linking information the validation needs
		public StringCollection scLinkingInfo;
	}
}
