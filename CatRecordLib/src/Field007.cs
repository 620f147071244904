using System.Text;
using System.Xml;
using UtilityLib;

namespace CatRecordLib
{
	/// <summary>
	/// Marc control field 007 allows users to enter visual materials and physical characteristics data.
	/// </summary>
	public class Field007 : VarField
	{
		#region Constant Definition
		/// <summary>
		/// Fill is the ASCII vertical bar because only ASCII keyboards are supported.
		/// </summary>
		private const char m_chFillChar = '|';		// NOTE: Connexion supports only ASCII keyboard, which requires that we use vertical bar instead of broken bar
		private const char m_chHyphenChar = '-';
		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="node"></param>
        public Field007(XmlNode node)
            : base(node)
		{
		}

		#region Constructors that take different database types

		///
		/// Constructor 
		///     @param	field = Pointer to DataLink object.
		///
        public Field007(ConnexionUISchema.variableFieldType field) : base(field, "007")
		{
		}

		///
		/// Constructor 
		///     @param	field = Pointer to DataLink object.
		///
        public Field007(ConnexionUISchema.variableFieldType1 field)
            : base(field, "007")
		{
		}

		///
		/// Constructor 
		///     @param	field = Pointer to DataLink object.
		///
        public Field007(ConnexionUISchema.variableFieldType2 field)
            : base(field, "007")
		{
		}

		///
		/// Constructor 
		///     @param	field = Pointer to DataLink object.
		///
        public Field007(ConnexionUISchema.variableFieldType3 field)
            : base(field, "007")
		{
		}

		///
		/// Constructor 
		///     @param	field = Pointer to DataLink object.
		///
        public Field007(ConnexionUISchema.variableFieldType4 field)
            : base(field, "007")
		{
		}

		///
		/// Constructor 
		///     @param	field = Pointer to DataLink object.
		///
        public Field007(ConnexionUISchema.variableFieldType5 field)
            : base(field, "007")
		{
		}
		#endregion

		///
		/// Constructor 
		///     @param	field = Pointer to DataLink object.
		///
		public Field007(string sTag, string sData, char ch1, char ch2, bool bDeweyLink)
            : base(sTag, sData, ch1, ch2, bDeweyLink)
		{
		}

		// method to make a list of subfield codes based on GMD (0th position) of 007 field
		private static string GetSubfieldCodes(char ch007Type)
		{
			string sRetVal = "";
			// The subfield list for a 007 type sets how many positions are exported and parsed; an
			// unknown type gives an empty list and so no data.
			switch(ch007Type)
			{
				case 'a':
					sRetVal = "abcdefgh";
					break;

				case 'd':
				case 'k':
					sRetVal = "abcdef";
					break;

				case 'g':
				case 'v':
					sRetVal = "abcdefghi";
					sRetVal = "abcdefghi";
					break;

				case 'c':
					sRetVal = "abcdefghijkl";
					break;

				case 'h':
				case 'r':
					sRetVal = "abcdefghij";
					break;

				case 's':
					sRetVal = "abcdefghijklmn";
					break;

				case 'o':
				case 'q':
				case 't':
				case 'z':
					sRetVal = "ab";
					break;

				case 'f':
					sRetVal = "abcdefg";
					break;

				case 'm':
					sRetVal = "abcdefghijklmnopqr";
					break;
			}

			return sRetVal;
		}

		// Compile the string of Field's export data (processed)
		/// <summary>
		/// Returns the data for this field, broken down into variable subfields to be exported to Unicode or ALA
		/// characters.
		/// </summary>
		/// <returns>The "combined" string of compiled Unicode/ALA characters for the given field.</returns>
		public override string GetFieldDataForExport(bool bUnicode)
		{
			string sResult = "";

			#region determine which 007 format does it conform to and get appropriate subfield codes
			// The type starts as a space and is taken from subfield a; without it no subfields are
			// exported and only the terminator is returned.
			char ch007Type = ' ';

			string sText = null;
			Subfield sf = GetSubfield('a');
			if (sf != null) 
			{
				sText = sf.Data;

				if (sText != null && sText.Length > 0)
					ch007Type = sText[0];
			}

			string sSfCodes = GetSubfieldCodes(ch007Type);
			#endregion

			#region loop to put together subfields
			int i;
			for (i = 0; i < sSfCodes.Length; i++)
			{
				char chSfCode = sSfCodes[i];
				Subfield sfx = GetSubfield(chSfCode);

				sText = "";
				if (sfx != null) 
					sText = sfx.Data;

				//S unused positions must contain fill characters: 1) MRIMFLAG does not fill; 2) MRIO does not fill; 3) AlephX does not fill  Therefore, we need to add fill character manually
				if (ch007Type == 'c' && chSfCode == 'g')        	// 3 character width      
				{
					// Multi-character positions are padded with fill characters to their fixed
					// width, e.g. "ab" for c/g becomes "ab|". Longer text is not truncated.
					int len = 3 - sText.Length;
					for (int ctr = 0; ctr < len; ctr++)				// pad the text to 3 with '|' characters
						sText += m_chFillChar;
				}
				else if (ch007Type == 'f' && chSfCode == 'd')	// 2 character width
				{
					int len = 2 - sText.Length;
					for (int ctr = 0; ctr < len; ctr++)				// pad the text to 2 with '|' characters
						sText += m_chFillChar;
				}
				else if (ch007Type == 'f' && chSfCode == 'f')	// 3 character width
				{
					int len = 3 - sText.Length;
					for (int ctr = 0; ctr < len; ctr++)				// pad the text to 3 with '|' characters
						sText += m_chFillChar;
				}
				else if (ch007Type == 'h' && chSfCode == 'f')	// 4 character width
				{
					int len = 4 - sText.Length;
					for (int ctr = 0; ctr < len; ctr++)				// pad the text to 4 with '|' characters
						sText += m_chFillChar;
				}
				else if (ch007Type == 'm' && chSfCode == 'r')	// 6 character width
				{
					int len = 6 - sText.Length;
					for (int ctr = 0; ctr < len; ctr++)				// pad the text to 6 with '|' characters
						sText += m_chFillChar;
				}
				else if (ch007Type == 'r' && chSfCode == 'j')	// 2 character width
				{
					int len = 2 - sText.Length;
					for (int ctr = 0; ctr < len; ctr++)				// pad the text to 2 with '|' characters
						sText += m_chFillChar;
				}
                else if ((sText.Length) == 0)
                {
                    // An empty single-character position becomes one fill character so later
                    // positions stay aligned.
                    sText = new string(m_chFillChar, 1);
                }

				// The type is refreshed from subfield a as the loop exports it.
				if (chSfCode == 'a' && sText != null && sText.Length > 0)
					ch007Type = sText[0];

				sResult += sText;
			}

			sResult += "\u001E";

			//fix problem where we need 008 type data in third position of 3xxs, but the only data is in a subfield 3
			if (sResult.Length > 3)
				if (sResult[2] == '|')					
				{
					StringBuilder sb = new StringBuilder(sResult);
					sb[2] = ' ';
					sResult = sb.ToString();
				}
				#endregion

			return sResult;
		}

		// clone this db object
		public override object Clone()
		{
			Field007 f = new Field007(m_sFieldTag, m_sFieldData, m_chIndicator1, m_chIndicator2, m_bDeweyLink);
			Copy(f);
			return f;
		}

		// method to strip out all subfield codes and format it
		internal static string Decompose(string s007FixedField)
		{
			string s007 = null;
			// Throws if the input is null; empty input returns null.
			int nLen = s007FixedField.Length;

			if (nLen > 0)
			{
				string sSfCodes = GetSubfieldCodes(s007FixedField[0]);    //get subfield codes for this 007 type
				char chType = s007FixedField[0];

				string sData = null;
				char chSfCode;
				int n = 0;
                int m = 0;

				// m walks the fixed data while i walks subfield codes; multi-character positions
				// move m by their width.
				for (int i = 0; i < sSfCodes.Length && m < s007FixedField.Length; i++)
				{
					sData = null;
					chSfCode = sSfCodes[i];

					if (chSfCode == 'a' || 
                        ((s007FixedField[m] != m_chFillChar) && 
                          (s007FixedField[m] != '\u220E') && 
                          (s007FixedField[m] != m_chHyphenChar) && 
                          (s007FixedField[m] != ' ')
                          )
                       )           
					{
						// A blank type position becomes the '∎' marker so subfield a is always
						// written.
						if (chSfCode == 'a' && s007FixedField[m] == ' ')
						{
							sData += "∎";
							m += 1;
						}
						else if (chSfCode == 'd' && chType == 'f')	// 2 width
						{
							for (n = 0; n < 2 && s007FixedField[m] != '\u001E'; m++, n++)
							{
                                if (s007FixedField[m] != m_chHyphenChar || s007FixedField[m] != m_chFillChar || s007FixedField[m] != '\u220E')
								    sData += s007FixedField[m].ToString();
							}
						}
						else if (chSfCode == 'f' && chType == 'f')	// 3 width
						{
							for (n = 0; n < 3 && s007FixedField[m] != '\u001E'; m++, n++)
							{
                                if (s007FixedField[m] != m_chHyphenChar || s007FixedField[m] != m_chFillChar || s007FixedField[m] != '\u220E')
								    sData += s007FixedField[m].ToString();
							}
						}
						else if (chSfCode == 'g' && chType == 'c')	// 3 width
						{
							for (n = 0; n < 3 && s007FixedField[m] != '\u001E'; m++, n++)
							{
                                if (s007FixedField[m] != m_chHyphenChar || s007FixedField[m] != m_chFillChar || s007FixedField[m] != '\u220E')
								    sData += s007FixedField[m].ToString();
							}
						}
						else if (chSfCode == 'f' && chType == 'h')	// 4 width
						{
							bool bFill = true;
							// Looks ahead without moving m; the 4 positions count as filled only
							// if all are hyphens, and then nothing is output for them.
							for (n = 0; n < 4 && s007FixedField[m + n] != '\u001E'; n++)
							{
								if (s007FixedField[m + n] != m_chHyphenChar)
								{
									bFill = false;
									break;
								}
							}

							for (n = 0; n < 4 && s007FixedField[m] != '\u001E'; m++, n++)
							{
								if (bFill == false)
                                    sData += s007FixedField[m].ToString();
							}
						}
						else if (chSfCode == 'r' && chType == 'm')	// 6 width
						{
							bool bFill = true;
							for (n = 0; n < 6 && s007FixedField[m + n] != '\u001E'; n++)
							{
								if (s007FixedField[m + n] != m_chHyphenChar)
								{
									bFill = false;
									break;
								}
							}

							for (n = 0; n < 6 && s007FixedField[m] != '\u001E'; m++, n++)
							{
								if (bFill == false)
                                    sData += s007FixedField[m].ToString();
							}
						}
						else if (chSfCode == 'j' && chType == 'r')	// 2 width
						{
							for (n = 0; n < 2 && s007FixedField[m] != '\u001E'; m++, n++)
							{
                                if (s007FixedField[m] != m_chHyphenChar || s007FixedField[m] != m_chFillChar || s007FixedField[m] != '\u220E')
								    sData += s007FixedField[m].ToString();
							}
						}
						else
						{
							// Single positions are copied one character at a time.
							sData = s007FixedField[m].ToString();
							m++;
						}

						if (sData != null)
							s007 += VarField.SUBFIELD_DELIMITER + chSfCode.ToString() + " " + sData;
					}
					else
					{
						// user didn't enter anything
						if (chSfCode == 'f' && chType == 'h')
							m += 4;
						else if (chSfCode == 'd' && chType == 'f')
							m += 2;
						else if (chSfCode == 'f' && chType == 'f')
							m += 3;
						else if (chSfCode == 'g' && chType == 'c')
							m += 3;
						else
							m++;
					}
				} //end for
			} //end if

			return s007;
		}
	}
}
