/*
 * Authority-record form of the 010 field: every constructor hands its input unchanged to Field010,
 * so all parsing lives there, and the only added behavior is Clone.
 */
using System;
using System.Xml;
using ConnexionUISchema;

namespace CatRecordLib
{
	/// <summary>
	/// Represents an authority 010 LCCN field.
	/// </summary>
	public class Field010Auth : Field010
	{
		public Field010Auth(XmlNode node) : base(node)
		{
		}
		public Field010Auth(variableFieldType field) : base(field)
		{
		}
		public Field010Auth(variableFieldType1 field) : base(field)
		{
		}
		public Field010Auth(variableFieldType2 field) : base(field)
		{
		}
		public Field010Auth(variableFieldType3 field) : base(field)
		{
		}
		public Field010Auth(variableFieldType4 field) : base(field)
		{
		}
		public Field010Auth(variableFieldType5 field) : base(field)
		{
		}
		public Field010Auth(string sTag, string sData,
			char ch1, char ch2, bool bDeweyLink) : base (sTag, sData,
			ch1, ch2, bDeweyLink)
		{
		}
		public override Object Clone()
		{
			// The clone is rebuilt from the current tag, data, indicators and Dewey flag rather
			// than from any source node, and is then handed to Copy.
			Field010Auth clone = new Field010Auth(m_sFieldTag, m_sFieldData,
				m_chIndicator1, m_chIndicator2, m_bDeweyLink);
			Copy(clone);
			return clone;
		}
	}
}
