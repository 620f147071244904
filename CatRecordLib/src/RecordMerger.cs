using System;
using System.Collections.Specialized;
using CatRecordLib;

namespace CatRecordLib
{
	/// <summary>
	/// Handles the merge of a master record for a given token specification
	/// </summary>
	internal class RecordMerger
	{
		private MarcRecord m_rec = null;

		private const string m_sIndicator1 = "I1";
		private const string m_sIndicator2 = "I2";

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="rec"></param>
		internal RecordMerger(CatRecord rec)
		{
			m_rec = (MarcRecord)rec;
		}
		
		/// <summary>
		/// Applies the master record chunks as defined by the tokens in each chunk
		/// to the record being cataloged
		/// </summary>
		/// <param name="csMasterRecordChunks"></param>
		internal void MergeMaster(StringCollection csMasterRecordChunks)
		{
			if (m_rec != null && csMasterRecordChunks != null && 
				csMasterRecordChunks.Count > 0)
			{
				for (int i = 0; i < csMasterRecordChunks.Count; i++)
				{
					// Chunks are split on '/', and element 0 is never read: element 1 picks the
					// field, 2 the subfield or indicator, 3 the value. A chunk with only two
					// elements still adds a missing field but sets nothing in it.
					string[] tokens = csMasterRecordChunks[i].Split('/');
					if (tokens != null && tokens.Length > 1)
					{
						VarField vf = GetVarField(tokens[1]);
						if (vf != null)
						{
							if (tokens.Length > 3)
							{
								AddSubfield(vf, tokens[2], tokens[3]);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the appropriate variable field as per the field token,
		/// OR creates a new one and adds it to the record if no matching field found
		/// </summary>
		/// <param name="sToken"></param>
		/// <returns></returns>
		private VarField GetVarField(string sToken)
		{
			VarField vf = null;

			if (m_rec != null && sToken != null && sToken.Length > 0)
			{
				// A token like "245.1" gives tag "245" and instance 1; element 0 is skipped.
				string sTag = GetTokenElement(sToken, 1);
				int nInstance = 0;
				try
				{
					// A missing or non-numeric instance leaves zero, which turns the whole token
					// into a no-op.
					nInstance = Convert.ToInt32(GetTokenElement(sToken, 2));
				}
				catch { }

				if (sTag != null && nInstance != 0)
				{
					Field[] fields = m_rec.GetFields(sTag);

					// Instance numbers are 1-based. Any instance past the last existing one
					// appends just one new field, so "245.3" on a record with one 245 adds a
					// second, not a third.
					if (fields != null && fields.Length >= nInstance)
					{
						vf = (VarField)fields[nInstance - 1];
					}
					else
					{
						// no matching field or matching instance number
						// so add the field with the given number to the record
						vf = new VarField(sTag, "");
						m_rec.AddField(vf);
					}
				}
			}

			return vf;
		}

		/// <summary>
		/// Returns the appropriate subfield as per the subfield token,
		/// OR creates a new one and adds it to the field if no matching subfield found
		/// </summary>
		/// <param name="vf"></param>
		/// <param name="sToken1"></param>
		/// <param name="sToken2"></param>
		/// <returns></returns>
		private Subfield AddSubfield(VarField vf, string sToken1, string sToken2)
		{
			Subfield sf = null;

			if (vf != null && sToken1 != null && sToken1.Length > 0)
			{
				// "I1" and "I2" in place of a subfield code set the field's indicators instead of
				// adding a subfield.
				string sSubfield = GetTokenElement(sToken1, 1);
				int nInstance = 0;
				try
				{
					nInstance = Convert.ToInt32(GetTokenElement(sToken1, 2));
				}
				catch { }

				if (sSubfield != null && nInstance != 0)
				{
					if (sSubfield == m_sIndicator1)
					{
						// indicator one
						if (sToken2 != null && sToken2.Length > 0)
						{
							// Only the first character of the value is used as the indicator.
							vf.Indicator1 = sToken2[0];
						}
					}
					else if (sSubfield == m_sIndicator2)
					{
						// indicator two
						if (sToken2 != null && sToken2.Length > 0)
						{
							vf.Indicator2 = sToken2[0];
						}
					}
					else if (sSubfield != null && sSubfield.Length > 0)
					{
						// Only the first character of the subfield element is taken as the code.
						Subfield[] subfields = vf.GetAllSubfields(sSubfield[0]);

						if (subfields != null && subfields.Length >= nInstance)
						{
							// An existing subfield at that instance is returned as it is, and its
							// data is not replaced with the value.
							sf = subfields[nInstance - 1];
						}
						else
						{
							// no matching subfield or matching instance number
							// so add the subfield with the given number to the field
							sf = new Subfield(sSubfield[0], sToken2);
							vf.AddSubfield(sf);
						}
					}
				}
			}

			return sf;
		}

		/// <summary>
		/// Returns an element of a token
		/// </summary>
		/// <param name="sToken"></param>
		/// <param name="nLevel"></param>
		/// <returns></returns>
		private string GetTokenElement(string sToken, int nLevel)
		{
			// When the level is out of range, the whole token comes back, so a token with no '.'
			// is returned unchanged.
			string sElement = sToken;  // default

			if (sToken != null && sToken.Length > 0)
			{
				string[] tokens = sToken.Split('.');

				if (tokens != null && nLevel < tokens.Length)
				{
					sElement = tokens[nLevel];
				}
			}
			
			return sElement;
		}
	}
}
