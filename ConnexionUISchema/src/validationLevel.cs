using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// Validation level of a record check.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum validationLevel
	{
		[XmlEnum("none")]
		_none,
		[XmlEnum("full")]
		_full,
		NoSubstitutions
	}
}
