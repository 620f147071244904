using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Browse indexes of the authority database: pn and rpn (HostSession.BrowseAuthority), and the
	/// other heading indexes of the authority browse (corporate and geographic names, subjects, titles).
	/// </summary>
	[Serializable]
	[XmlType]
	public enum CORCAUTHDBbrowseIndex
	{
		pn,
		rpn,
		cn,
		gn,
		su,
		ti
	}
}
