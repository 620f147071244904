using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Indexes of the active lock search.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum alIndex
	{
		/// <summary>The authorization that holds the lock.</summary>
		Autho,
		/// <summary>The institution of the authorization that holds the lock.</summary>
		InstSym,
		/// <summary>Locks on no record the database holds.</summary>
		NonRecordLocks,
		/// <summary>The number of the record locked.</summary>
		OCLCNum
	}
}
