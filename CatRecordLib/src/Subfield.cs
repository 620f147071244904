using System;

namespace CatRecordLib
{
	public class Subfield
	{
		/// <summary>
		/// data
		/// </summary>
		protected char m_chCode;
		protected string m_sData;
		protected string m_sLinkData;
		protected bool m_bDeweyLink;
		public const char SUBFIELD_6 = '6';

		/// <summary>
		/// linking subfield $6
		/// </summary>
		private string m_sLinkingTag;
		private string m_sLinkingNumber;
		private string m_sLinkingCharSet;
		private string m_sDeweyHostData = null;


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="code">Code</param>
		/// <param name="data">Data</param>
		public Subfield(char code, string data)
		{
			m_chCode = code;
			m_sData = data;

			// if a subfield 6, set the properties
			if (m_chCode == SUBFIELD_6 && m_sData != null && m_sData.Length >= 6)
			{
				m_sLinkingTag = m_sData.Substring(0, 3);
				m_sLinkingNumber = m_sData.Substring(4, 2);
				// Characters 7–8 are read only when the data is longer than 8 characters, so
				// exactly 9 or more are needed. This keeps Substring(7, 2) in range.
				if (m_sData.Length > 8)
				{
					m_sLinkingCharSet = m_sData.Substring(7, 2);
				}
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="code">Code</param>
		/// <param name="data">Data</param>
		/// <param name="link">Link Data</param>
		/// <param name="bDeweyLink">Dewey Subfield Link</param>
		public Subfield(char code, string data, string link, bool bDeweyLink) : this(code, data)
		{
			m_sLinkData = link;
			m_bDeweyLink = bDeweyLink;		}
		
		/// <summary>
		/// Copy..
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// The linking parts are copied after construction because a clone may carry values set
			// through the properties rather than parsed from $6 data.
			Subfield sfClone = new Subfield(m_chCode, m_sData, m_sLinkData, m_bDeweyLink);
			sfClone.LinkingTag = this.LinkingTag;
			sfClone.LinkingNumber = this.LinkingNumber;
			sfClone.LinkingCharSet = this.LinkingCharSet;
			sfClone.DeweyHostData = this.DeweyHostData;
			return sfClone;
		}

		/// <summary>
		/// Trim subfield data
		/// </summary>
		public void Trim()
		{
			if (m_sData != null)
			{
				m_sData = m_sData.Trim();
			}
		}

		/// <summary>
		/// Returns the subfield code.
		/// </summary>
		public char Code 
		{
			get { return m_chCode; }
		}
	
		/// <summary>
		/// Returns and sets the data.
		/// </summary>
		public string Data
		{
			get { return m_sData; }
			// Setting Data does not parse the linking parts again, so LinkingTag and LinkingNumber
			// keep the values parsed at construction.
			set { m_sData = value;}
		}

		/// <summary>
		/// Returns and sets the Dewey host data
		/// </summary>
public string DeweyHostData
{
	get { return m_sDeweyHostData; }
	set { m_sDeweyHostData = value;  }
}

		/// <summary>
		/// Link Data (IE 245a in a 880)
		/// </summary>
		public string Link
		{
			get { return m_sLinkData; }
			set { m_sLinkData = value; }
		}

		/// <summary>
		/// Returns and sets the Dewey Link
		/// </summary>
		public bool DeweyLink
		{
			get { return m_bDeweyLink; }
			set { m_bDeweyLink = value; }
		}

		/// <summary>
		/// Returns and sets the linking subfield $6 tag part
		/// </summary>
		public string LinkingTag
		{
			get { return m_sLinkingTag; }
			set { m_sLinkingTag = value; }
		}
		
		/// <summary>
		/// Returns and sets the linking subfield $6 field #
		/// </summary>
		public string LinkingNumber
		{
			get { return m_sLinkingNumber; }
			set { m_sLinkingNumber = value; }
		}

		/// <summary>
		/// Returns and sets the linking subfield $6 char set
		/// </summary>
		public string LinkingCharSet
		{
			get { return m_sLinkingCharSet; }
			set { m_sLinkingCharSet = value; }
		}
	}
}
