using System;
using System.Xml.Serialization;

namespace ConnexionUISchema
{
	/// <summary>
	/// How bibliographic constant data is applied to a record.
	/// </summary>
	[Serializable]
	[XmlType]
	public enum CDRule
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
