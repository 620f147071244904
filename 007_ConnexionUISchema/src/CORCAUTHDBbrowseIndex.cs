using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Browse indexes of the authority database. The code names only pn and rpn (examples in HostSession.BrowseAuthority).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum CORCAUTHDBbrowseIndex
	{
		pn,
		rpn
	}
}
