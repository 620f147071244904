using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Which holdings to display: the default view, all, the user's state or the user's region.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum holdingsType
	{
		[XmlEnum("default")]
		_default,
		all,
		state,
		regional
	}
}
