using System;
using System.Xml;
using ConnexionUISchema;

namespace CatRecordLib
{
	/// <summary>
	/// Represents a bibliographic 010 LCCN field.
	/// </summary>
	public class Field010Bib : Field010
	{
		private const int MIN_SUBFIELD_LENGTH = 12;

		public Field010Bib(XmlNode node) : base(node)
		{
		}

		public Field010Bib(variableFieldType field) : base(field)
		{
		}

		public Field010Bib(variableFieldType1 field) : base(field)
		{
		}

		public Field010Bib(variableFieldType2 field) : base(field)
		{
		}

		/// <summary>
		/// Normalises every subfield to record format: hyphenated display text is converted, and
		/// bare 8 or 10 digit runs are padded to the fixed layout.
		/// </summary>
		public Field010Bib(string sTag, string sData,
			char ch1, char ch2, bool bDeweyLink, bool bNewImport) : base (sTag, sData,
			ch1, ch2, bDeweyLink)
		{
			// Need to check all subfields for display idea.
			foreach(Subfield sField in m_subfieldList)
			{
				if (sField != null)
				{
					string sDisplay = sField.Data;
					if (sDisplay != null)
					{
						if (IsDisplayFormat(sDisplay))
						{
							// Trimming happens only for display text, so the hyphen position used
							// by the converters ignores outer blanks.
							sDisplay = sDisplay.Trim();

							// check if data is contains double character 2001 LCCN.
							if (Is2001DisplayLCCNFormat(sDisplay))
							{
								// Convert to proper marc format.
								sDisplay = DisplayDataToMarc2001(sDisplay);
							}
							else
							{
								sDisplay = DisplayDataToMarc(sDisplay);
							}
						}
						else if (IsPre2001MarcFormat(sDisplay))
						{
							// Eight consecutive digits are taken as an older number without its
							// leading blanks.
							sDisplay = FormatPre2001MarcFormat(sDisplay);
						}
						else if (IsPost2001MarcFormat(sDisplay))
						{
							sDisplay = FormatPost2001MarcFormat(sDisplay);
						}

						sField.Data = sDisplay;
					}
				}
			}
		}

		internal override void FormatFieldData()
		{
			m_sFieldData = "";

			if (m_subfieldList != null)
			{
				for(int i=0; i < m_subfieldList.Count; i++)
				{
					Subfield sField = (Subfield)m_subfieldList[i];
					if (sField != null)
					{
						// Subfield a is written without a delimiter and code, so its data leads
						// the text.
						if (sField.Code != 'a')
							m_sFieldData += SUBFIELD_DELIMITER.ToString() + sField.Code + " ";
						if (sField.Data != null)
							m_sFieldData += sField.Data + " ";
					}
				}

				// Drops the single trailing blank appended after the last piece of data.
				if (m_sFieldData.Length > 0)
					m_sFieldData = m_sFieldData.Substring(0, m_sFieldData.Length-1);
			}
		}

		/// <summary>
		/// Example: "   85000123 " with a 12 character minimum becomes "85-123": blanks before the
		/// year are dropped, the year kept, zeros of the six digit serial stripped.
		/// </summary>
		protected string MarcDataToDisplay(string sMarcData)
		{
			// Only Marc data should contain spaces.
			if (!IsDisplayFormat(sMarcData))
			{
				string sDisplayData = "";
				int nIndex = 0;
				int nStart = 0;

				// Shorter data is returned untouched, which also keeps the fixed Substring calls
				// below in range.
				if (sMarcData.Length >= MIN_SUBFIELD_LENGTH)
				{
					// Find the first 3 blanks.
					for (nStart=0; nStart < 3; nStart++)
					{
						if (sMarcData[nStart] != ' ')
							sDisplayData += sMarcData[nStart];
					}

					// Get us the year.
					sDisplayData += sMarcData.Substring(nStart, 2);

					// Move on.
					sMarcData = sMarcData.Substring(nStart+2);
					sDisplayData += "-";
					
					// Skip leading zeroes.
					for (nIndex = 0; nIndex < 6 && sMarcData[nIndex] == '0'; nIndex++);
					// An all-zero serial contributes nothing after the hyphen.
					if (nIndex < 6)
					{
						sDisplayData += sMarcData.Substring(nIndex, 6-nIndex);
					}

					// Add the rest.
					if (sMarcData.Length > 6)
					{
						sMarcData = sMarcData.Substring(6);
						// The first character after the serial is skipped, so only text beyond the
						// trailing blank is appended.
						if (sMarcData.Length > 1)
							sDisplayData += sMarcData.Substring(1, sMarcData.Length-1);
					}
				}
				else
					sDisplayData = sMarcData;

				return sDisplayData;
			}
			else
				return sMarcData;
		}

		/// <summary>
		/// Same as MarcDataToDisplay but with a two character prefix and four digit year, e.g. "
		/// 2001012345" gives "2001-12345".
		/// </summary>
		protected string MarcDataToDisplay2001(string sMarcData)
		{
			// Only Marc data should contain spaces.
			if (!IsDisplayFormat(sMarcData))
			{
				string sDisplayData = "";
				int nIndex = 0;
				int nStart = 0;

				if (sMarcData.Length >= MIN_SUBFIELD_LENGTH)
				{
					// Find the first 2 blanks.
					for (nStart=0; nStart < 2; nStart++)
					{
						if (sMarcData[nStart] != ' ')
							sDisplayData += sMarcData[nStart];
					}

					// Get us the year.
					sDisplayData += sMarcData.Substring(nStart, 4);

					// Move on.
					sMarcData = sMarcData.Substring(nStart + 4);
					sDisplayData += "-";
					
					// Skip leading zeroes.
					for (nIndex = 0; nIndex < 6 && sMarcData[nIndex] == '0'; nIndex++);
					if (nIndex < 6)
					{
						sDisplayData += sMarcData.Substring(nIndex, 6-nIndex);
					}

					// Add the rest.
					if (sMarcData.Length > 6)
					{
						sMarcData = sMarcData.Substring(6);
						if (sMarcData.Length > 1)
							sDisplayData += sMarcData.Substring(1, sMarcData.Length-1);
					}
				}
				else
					sDisplayData = sMarcData;

				return sDisplayData;
			}
			else
				return sMarcData;
		}

		/// <summary>
		/// Example: "85-123" becomes "   85000123 " with three blanks, year, serial zero-filled to
		/// six and a trailing blank. Input outside the accepted shape is returned unchanged.
		/// </summary>
		protected string DisplayDataToMarc(string sDisplayData)
		{
			string sMarcData = sDisplayData;

			// Need to convert to marc.
			if (sDisplayData != null && IsDisplayFormat(sDisplayData))
			{
				int nIndex = sDisplayData.IndexOf('-');
				int nRightSide = sDisplayData.Length - nIndex - 1;

				// Following the ltp convention here. The max left data can only be 5 characters.
				if (nIndex != 0 && nIndex <= 5 && nRightSide >= 1 && nRightSide <= 6)
				{
					// Fill out to the 5 char left length.
					if (nIndex == 1)
					{
						sDisplayData = "0" + sDisplayData;
						++nIndex;
					}

					// first add the left side by converting 'xx-' to '   xx'
					sMarcData = sDisplayData.Substring(0, nIndex - 2);

					// Put in the rest of the blanks.
					for (int i = 0 ; i < (5 - nIndex) ; ++i)
						sMarcData += " ";

					// Added the last year digits.
					sMarcData += sDisplayData.Substring(nIndex-2, 2);

					// now fill up to 6 with 0.
					if (1 <= (sDisplayData.Length - nIndex - 1))
					{
						for (int i = 0 ; i < (6 - (sDisplayData.Length-nIndex-1)) ; ++i)
							sMarcData += "0";

						// Tack on the data.
						sMarcData += sDisplayData.Substring((nIndex + 1));

						// Add a blank to the end.
						sMarcData += " ";
					}
				}
			}

			return sMarcData;
		}

		/// <summary>
		/// Example: "2001-12345" becomes "  2001012345"; no trailing blank is added in this layout.
		/// </summary>
		protected string DisplayDataToMarc2001(string sDisplayData)
		{
			string sMarcData = sDisplayData;

			// Need to convert to marc.
			if (sDisplayData != null && IsDisplayFormat(sDisplayData))
			{
				int nIndex = sDisplayData.IndexOf('-');
				int nRightSide = sDisplayData.Length - nIndex - 1;

                // Following the ltp convention here. The max left data can only be 6 characters.
                if (nIndex >= 4 && nIndex <= 6 && nRightSide >= 1 && nRightSide <= 6)
                {
                    // first add the left side by converting 'xxxx-' to '  xxxx'
                    sMarcData = sDisplayData.Substring(0, nIndex - 4);

                    // Put in the rest of the blanks.
                    for (int i = 0; i < (6 - nIndex); ++i)
                        sMarcData += " ";

                    // Added the last year digits.
                    sMarcData += sDisplayData.Substring(nIndex - 4, 4);

                    // now fill up to 6 with 0.
                    if (1 <= (sDisplayData.Length - nIndex - 1))
                    {
                        for (int i = 0; i < (6 - (sDisplayData.Length - nIndex - 1)); ++i)
                            sMarcData += "0";

                        // Tack on the data.
                        sMarcData += sDisplayData.Substring((nIndex + 1));
                    }
                }
			}

			return sMarcData;
		}

		/// <summary>
		/// True when more than two digits sit just before the hyphen, i.e. a four digit year. With
		/// no hyphen nFind is -1 and the result is false.
		/// </summary>
		private bool Is2001DisplayLCCNFormat(string sData)
		{
			int nFind = sData.IndexOf("-");
			int nCount = 0;
			
			nCount = nFind - 1;
			while (nCount >= 0)
			{
				if (!Char.IsDigit(sData[nCount]))
					break;
				--nCount;
			}

			return (((nFind - 1) - nCount) > 2);
		}

		/// <summary>
		/// Returns the length of the first run of digits only, or 0 for null, empty or digit-free
		/// text.
		/// </summary>
		private static int GetConsecutiveDigits(string sData)
		{
			int nDigitLength = 0;

			if (sData != null && sData.Length > 0)
			{
				int nLength = sData.Length;
				int nStart = 0;

				// Skip past the non-digits.
				while (nStart < nLength &&
					!Char.IsDigit(sData[nStart]))
					++nStart;

				if (nStart < nLength)
				{
					int nEnd = nStart;

					// Skip past the digits.
					while (nEnd < nLength &&
						Char.IsDigit(sData[nEnd]))
						++nEnd;

					nDigitLength = nEnd - nStart;
				}
			}

			return nDigitLength;
		}

		private static bool IsPre2001MarcFormat(string sData)
		{
			return (GetConsecutiveDigits(sData) == 8);
		}

		private static bool IsPost2001MarcFormat(string sData)
		{
			return (GetConsecutiveDigits(sData) == 10);
		}

		/// <summary>
		/// Pads a bare number with three blanks; longer data gets the character at position 11
		/// replaced with a blank, otherwise a blank is appended after a final digit.
		/// </summary>
		private static string FormatPre2001MarcFormat(string sData)
		{
			string sFormattedData = sData;

			if (sData != null && sData.Length > 0)
			{
				// if the first character is a number, add 3 blanks at beginning.
				if (Char.IsDigit(sData[0]))
					sFormattedData = "   " + sData;
	
				// Add separtor to LCCN.
				if (sFormattedData.Length > (MIN_SUBFIELD_LENGTH - 1))
				{
					sFormattedData = sFormattedData.Substring(0, (MIN_SUBFIELD_LENGTH - 1))+ " " +
						sFormattedData.Substring(MIN_SUBFIELD_LENGTH);
				}
				else if (Char.IsDigit(sFormattedData[sFormattedData.Length-1]))
				{
					sFormattedData += " "; 
				}
			}

			return sFormattedData;
		}

		/// <summary>
		/// Pads to two leading blanks whether the data starts with a digit or a single blank.
		/// </summary>
		private static string FormatPost2001MarcFormat(string sData)
		{
			// This is 10 characters, so a blank should be added for no blank formatted
			// records.
			string sFormattedData = sData;

			if (sData != null && sData.Length > 0)
			{
				// if the first character is a number.
				if (Char.IsDigit(sData[0]))
					sFormattedData = "  " + sData;
				else if (sData[0] == ' ' && Char.IsDigit(sData[1]))
					sFormattedData = " " + sData; 
			}

			return sFormattedData;
		}

		public override XmlNode CreateXmlNode(XmlDataDocument docRoot)
		{
			XmlNode FieldNode = null;

			if (docRoot != null)
			{
				FieldNode = docRoot.CreateNode(XmlNodeType.Element, "v" + m_sFieldTag, "");

				// need to make sure that the blank indicator fields aren't empty.
				FormatFieldData();
				XmlAttribute attribute1 = docRoot.CreateAttribute(I1_TAG);
				attribute1.Value = m_chIndicator1.ToString();
				FieldNode.Attributes.Append(attribute1);
				XmlAttribute attribute2 = docRoot.CreateAttribute(I2_TAG);
				attribute2.Value = m_chIndicator2.ToString();
				FieldNode.Attributes.Append(attribute2);

				foreach (Subfield subfield in m_subfieldList)
				{
					if (subfield != null)
					{
						XmlNode subfieldNode = docRoot.CreateNode(XmlNodeType.Element, "s" + subfield.Code.ToString(), "");
						XmlNode displayNode = docRoot.CreateNode(XmlNodeType.Element, "d", "");

						// check if data is contains double character 2001 LCCN.
						if (Is2001DisplayLCCNFormat(subfield.Data))
						{
							displayNode.InnerText = DisplayDataToMarc2001(subfield.Data);
						}
						else
						{
							displayNode.InnerText = DisplayDataToMarc(subfield.Data);
						}
						subfieldNode.AppendChild(displayNode);
						FieldNode.AppendChild(subfieldNode);
					}
				}
			}

			return FieldNode;
		}

		/// <summary>
		/// A hyphen anywhere marks display format; record format never has one.
		/// </summary>
		private bool IsDisplayFormat(string sData)
		{
			bool bIsDisplayFormat = false;

			if (sData != null)
			{
				// Hyphens are only included in the display format.
				bIsDisplayFormat = (sData.IndexOf('-') > -1);
			}

			return bIsDisplayFormat;
		}

		public override Object Clone()
		{
			// Passes false for bNewImport, though the constructor does not read it; conversion
			// still runs on the parsed subfields.
			Field010Bib clone = new Field010Bib(m_sFieldTag, m_sFieldData,
				m_chIndicator1, m_chIndicator2, m_bDeweyLink, false);
			Copy(clone);
			return clone;
		}
	}
}
