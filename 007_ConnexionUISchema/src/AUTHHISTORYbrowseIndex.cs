using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Browse indexes of the authority history database. The code names none; pn and rpn are the examples HostSession.BrowseAuthority gives for authority indexes (the enum needs a member to be serialisable).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum AUTHHISTORYbrowseIndex
	{
		pn,
		rpn
	}
}
