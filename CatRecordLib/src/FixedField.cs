using System;
using System.Xml;
using System.Text;
using TemplateEditor;

namespace CatRecordLib
{
	/// <summary>
	/// Represents a fixed (control) field.
	/// </summary>
	public abstract class FixedField : Field
	{
		/// <summary>
		/// Tag of the leader.
		/// </summary>
		internal const string LEADER_TAG = "000";
		/// <summary>
		/// Stands in the editor text for the two indicators a control field does not have.
		/// </summary>
		internal const string FLD_TXT_SEPARATOR = "  ";

		public FixedField(string tag, string data) : base (tag, data)
		{
		}

		public FixedField(XmlNode node)
		{
			// XML control field elements are named "c" plus the tag, so the first character is
			// dropped.
			if (node != null && node.Name.Length > 0)
			{
				// Strip off the 'c' from the name
				m_sFieldTag = node.Name.Substring(1);
				// The field data is the inner text.
				m_sFieldData = node.InnerText;
			}
		}

		public FixedField(ConnexionUISchema.controlFieldType field)
		{
			if (field != null)
			{
				// Vertical bars in the schema value are turned into the fill character before
				// storing.
				m_sFieldData = CatRecordUtil.ReplaceVBarWithFillChar(field.Value);
			}
		}

		public FixedField(ConnexionUISchema.controlFieldType1 field)
		{
			if (field != null)
			{
				m_sFieldData = CatRecordUtil.ReplaceVBarWithFillChar(field.Value);
			}
		}

		public FixedField(ConnexionUISchema.controlFieldType2 field)
		{
			if (field != null)
			{
				m_sFieldData = CatRecordUtil.ReplaceVBarWithFillChar(field.Value);
			}
		}

		public FixedField(ConnexionUISchema.controlFieldType3 field)
		{
			if (field != null)
			{
				m_sFieldData = CatRecordUtil.ReplaceVBarWithFillChar(field.Value);
			}
		}

		public FixedField(ConnexionUISchema.controlFieldType4 field)
		{
			if (field != null)
			{
				m_sFieldData = CatRecordUtil.ReplaceVBarWithFillChar(field.Value);
			}
		}

		public FixedField(ConnexionUISchema.controlFieldType5 field)
		{
			if (field != null)
			{
				m_sFieldData = CatRecordUtil.ReplaceVBarWithFillChar(field.Value);
			}
		}

		public override string GetTextForEditor()
		{
			// Added takes precedence over modified when both flags are set.
			string sText = MARKER_UNCHANGED;
			if (m_bCreated)
			{
				sText = MARKER_ADDED;
			}
			else if (m_bModified)
			{
				sText = MARKER_MODIFIED;
			}
			sText = sText + m_sFieldTag + FLD_TXT_SEPARATOR + m_sFieldData;
			return sText;
		}

		/**
		 * Create a child node.
		 */
		public override XmlNode CreateXmlNode (XmlDataDocument docRoot)
		{
			XmlNode FieldNode = null;

			if (docRoot != null)
			{
				// The leader is written as element "a"; other control fields as "c" plus tag,
				// matching the XmlNode constructor.
				if (m_sFieldTag == LEADER_TAG)
				{
					FieldNode = docRoot.CreateNode(XmlNodeType.Element, "a", "");
				}
				else
				{
					FieldNode = docRoot.CreateNode(XmlNodeType.Element, "c" + m_sFieldTag, "");
				}

				// Field data is the inner text.
				FieldNode.InnerText = m_sFieldData;
			}

			return FieldNode;
		}

		public virtual bool FillDataFromEditor(RecordEditor editor)
		{
			return false;
		}

		/// <summary>
		/// Pads with blanks up to nLength but never shortens; null yields an empty string.
		/// </summary>
		protected static string FillSpace(string sOriginalData, int nLength)
		{
			string sNewString = sOriginalData;

			if (sOriginalData != null)
			{
				StringBuilder sbData = new StringBuilder(sNewString);

				// Fill the rest with spaces.
				for(int nIndex = sOriginalData.Length; nIndex < nLength; nIndex++)
					sbData.Append(" ");

				sNewString = sbData.ToString();
			}
			else
				sNewString = "";

			return sNewString;
		}

		/// <summary>
		/// Forces exactly nLength characters: longer input is truncated, shorter padded, null
		/// becomes all blanks.
		/// </summary>
		protected static string AddSpaces(string sOriginalData, int nLength)
		{
			string sNewString = sOriginalData;

			if (sOriginalData != null)
			{
				if (sOriginalData.Length > nLength)
				{
					sNewString = sOriginalData.Substring(0, nLength);
				}
				else
				{
					StringBuilder sbData = new StringBuilder(sNewString);

					// Fill the rest with spaces.
					for(int nIndex = sOriginalData.Length; nIndex < nLength; nIndex++)
						sbData.Append(" ");

					sNewString = sbData.ToString();
				}
			}
			else
			{
				sNewString = new String(' ', nLength);
			}

			return sNewString;
		}

		public virtual void MarkUnappliedData() 
		{
		}

		// Abstract methods.
		public abstract bool SetEditorText(RecordEditor editor);
	}
}
