using System;
using System.Windows.Forms;

namespace TemplateEditor
{
	/// <summary>
	/// One box of a record line in the editor: a tag, an indicator, the field text or a fixed
	/// field value.
	/// </summary>
	public class MarcTextBox : MarcTextBoxBase
	{
		protected bool m_bDeweyTypeLink = false;
		protected bool m_bControlledHeading = false;
		protected string m_sRawHeadingFieldText = "";
		protected int m_nLinkID = 0;

		/// <summary>
		/// The box's text as MARC field data.
		/// </summary>
		public string MarcText
		{
			get
			{
				// Line breaks of the wrapped display are not data; an empty indicator is blank.
				string sText = Text.Replace("\r", "").Replace("\n", "");
				if (MaxLength == 1 && sText.Length == 0)
					sText = " ";
				return sText;
			}
		}

		/// <summary>
		/// True when the field is a Dewey type link.
		/// </summary>
		public bool DeweyTypeLink
		{
			get{return m_bDeweyTypeLink;}
			set{m_bDeweyTypeLink = value;}
		}

		/// <summary>
		/// True when the field holds a controlled heading.
		/// </summary>
		public bool ControlledHeading
		{
			get{return m_bControlledHeading;}
			set{m_bControlledHeading = value;}
		}

		/// <summary>
		/// The field text of a controlled heading as it came from the record.
		/// </summary>
		public string RawHeadingFieldText
		{
			get{return m_sRawHeadingFieldText;}
			set{m_sRawHeadingFieldText = value;}
		}

		/// <summary>
		/// Linking number of the field, used to group fields of several records.
		/// </summary>
		public int LinkID
		{
			get{return m_nLinkID;}
			set{m_nLinkID = value;}
		}
	}
}
