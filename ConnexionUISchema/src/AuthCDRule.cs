using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// How authority constant data is applied to a record.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum AuthCDRule
	{
		[XmlEnum("doNotApplyValues")]
		_doNotApplyValues,
		[XmlEnum("addValuesWhenBlank")]
		_addValuesWhenBlank,
		[XmlEnum("replaceExistingValues")]
		_replaceExistingValues,
		variableFieldsOnly
	}
}
