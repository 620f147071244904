// Part of the host stand-in (see Host.cs): answers heading control, insert from cited record and classify.
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Xml;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// Heading control against the stored authority records, the field that cites a record, and
	/// the class numbers of like records (classify).
	/// </summary>
	internal partial class Host
	{
		/// <summary>
		/// A heading of the authority file: an authority record's 1XX, or one of its 4XX
		/// (SeeFrom) that leads to it.
		/// </summary>
		private class AuthorityHeading
		{
			internal string Number;
			internal string Tag;
			internal string Key;
			internal bool SeeFrom;
			internal XmlElement Field;
			internal XmlElement Authorized;
		}

		/// <summary>
		/// Bibliographic heading fields that can be controlled.
		/// </summary>
		private static readonly string m_sControllableTags = " 100 110 111 130 600 610 611 630 650 651 700 710 711 730 800 810 811 830 ";
		/// <summary>
		/// Subfields that are not part of a heading: relators, subdivisions, links.
		/// </summary>
		private const string m_sNotHeadingCodes = "e4vxyz0268";

		private static bool IsHeadingSubfield(XmlElement subfield)
		{
			return m_sNotHeadingCodes.IndexOf(RecordXml.Code(subfield)) < 0;
		}

		private static string HeadingKey(XmlElement field)
		{
			StringBuilder sb = new StringBuilder();
			foreach (XmlElement subfield in RecordXml.Subfields(field))
			{
				if (IsHeadingSubfield(subfield))
					sb.Append(RecordXml.Data(subfield)).Append(' ');
			}
			return RecordXml.Normalize(sb.ToString());
		}

		/// <summary>
		/// The authority tag a bibliographic heading is controlled by: 1 and its last two digits.
		/// </summary>
		private static string AuthorityTag(string sTag)
		{
			return "1" + sTag.Substring(1);
		}

		private ArrayList AuthorityHeadings()
		{
			ArrayList alHeadings = new ArrayList();
			foreach (DataRow row in m_Store.Query("SELECT xml FROM records WHERE db = @p0", (int)databaseId.CorcAuthDB).Rows)
			{
				XmlElement rec = RecordXml.Parse((string)row["xml"]);
				XmlElement authorized = (XmlElement)rec.SelectSingleNode("v100|v110|v111|v130|v150|v151|v155");
				if (authorized == null)
					continue;
				foreach (XmlElement field in RecordXml.Fields(rec))
				{
					string sTag = RecordXml.Tag(field);
					if (field == authorized || (sTag[0] == '4' && sTag.Substring(1) == RecordXml.Tag(authorized).Substring(1)))
					{
						AuthorityHeading heading = new AuthorityHeading();
						heading.Number = RecordXml.Control(rec, "001");
						heading.Tag = RecordXml.Tag(authorized);
						heading.Key = HeadingKey(field);
						heading.SeeFrom = field != authorized;
						heading.Field = field;
						heading.Authorized = authorized;
						alHeadings.Add(heading);
					}
				}
			}
			return alHeadings;
		}

		/// <summary>
		/// The authority heading whose 1XX or 4XX matches a bibliographic heading exactly.
		/// </summary>
		private static AuthorityHeading Match(ArrayList alHeadings, XmlElement field)
		{
			string sKey = HeadingKey(field);
			string sTag = AuthorityTag(RecordXml.Tag(field));
			AuthorityHeading found = null;
			foreach (AuthorityHeading heading in alHeadings)
			{
				if (heading.Tag == sTag && heading.Key == sKey && (found == null || found.SeeFrom))
					found = heading;
			}
			return found;
		}

		/// <summary>
		/// Controls a heading field to an authority record: the heading's subfields become the
		/// authorized form's, each with the authority link; subdivisions and relators stay.
		/// </summary>
		private static void ControlField(XmlElement field, AuthorityHeading heading)
		{
			ArrayList alRest = new ArrayList();
			foreach (XmlElement subfield in RecordXml.Subfields(field))
			{
				field.RemoveChild(subfield);
				if (!IsHeadingSubfield(subfield))
					alRest.Add(subfield);
			}
			foreach (XmlElement authorized in RecordXml.Subfields(heading.Authorized))
			{
				if (!IsHeadingSubfield(authorized))
					continue;
				XmlElement subfield = RecordXml.AddSubfield(field, RecordXml.Code(authorized), RecordXml.Data(authorized));
				XmlElement authority = field.OwnerDocument.CreateElement("Authority");
				XmlElement link = field.OwnerDocument.CreateElement("Link");
				link.SetAttribute("source", "authdb-1");
				link.SetAttribute("status", "controlled");
				link.InnerText = heading.Number;
				authority.AppendChild(link);
				subfield.InsertBefore(authority, subfield.FirstChild);
			}
			foreach (XmlElement subfield in alRest)
				field.AppendChild(subfield);
		}

		/// <summary>
		/// Controls every heading of a bibliographic record that matches an authority heading;
		/// the others are named in the messages.
		/// </summary>
		private object Answer(controlAllHeadingsRequest request, Session session)
		{
			XmlElement rec = SentRecord(request.recordData);
			if (rec == null || RecordXml.IsAuthority(rec))
			{
				return Refuse(statusCode.failure, "Headings are controlled in bibliographic records.");
			}
			ArrayList alHeadings = AuthorityHeadings();
			ArrayList alLeft = new ArrayList();
			foreach (XmlElement field in RecordXml.Fields(rec))
			{
				string sTag = RecordXml.Tag(field);
				if (m_sControllableTags.IndexOf(" " + sTag + " ") < 0 || field.SelectSingleNode("*/Authority") != null)
					continue;
				AuthorityHeading heading = Match(alHeadings, field);
				if (heading != null)
					ControlField(field, heading);
				else
					alLeft.Add(sTag + " " + RecordXml.Text(field, "abcdefghijklmnopqrstuvwxyz") + ": no authority record matches.");
			}
			hostRecordType state = request.recordData;
			state.record = RecordXml.ToObject(rec);
			recordActionResponse response = Done(state, null);
			if (alLeft.Count > 0)
			{
				response.statusMessage = true;
				response.ErrorsList = (string[])alLeft.ToArray(typeof(string));
			}
			return response;
		}

		/// <summary>
		/// The authority headings that start like the heading sent (exact matches first).
		/// </summary>
		private object Answer(controlHeadingRequest request, Session session)
		{
			controlHeadingResponse response = new controlHeadingResponse();
			AuthControlRecType heading = request.AuthControlRec;
			XmlElement field = RecordXml.FromEditorText(new XmlDocument(), heading.tag, heading.ind1, heading.ind2, heading.fieldText);
			string sKey = HeadingKey(field);
			string sTag = AuthorityTag(heading.tag);
			ArrayList alRows = new ArrayList();
			foreach (AuthorityHeading known in AuthorityHeadings())
			{
				if (known.Tag != sTag || sKey.Length == 0 || !known.Key.StartsWith(sKey))
					continue;
				AuthControlRowType row = new AuthControlRowType();
				row.authorityNumber = known.Number;
				row.tag = known.Tag;
				row.heading = RecordXml.EditorText(known.Authorized);
				row.exact = known.Key == sKey;
				row.seeFrom = known.SeeFrom ? RecordXml.EditorText(known.Field) : null;
				alRows.Insert(row.exact ? 0 : alRows.Count, row);
				response.exactMatch |= row.exact;
				// A personal name without dates that matches a heading with dates.
				response.unqualifiedName |= !row.exact && sTag == "100" && field.SelectSingleNode("sd") == null && known.Authorized.SelectSingleNode("sd") != null;
			}
			if (alRows.Count == 0)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "No authority record matches " + heading.tag + " " + RecordXml.Text(field, "abcdefghijklmnopqrstuvwxyz") + "." };
				return response;
			}
			response.statusCode = statusCode.ok;
			response.AuthControlRows = (AuthControlRowType[])alRows.ToArray(typeof(AuthControlRowType));
			return response;
		}

		/// <summary>
		/// The heading's field text controlled to the authority record chosen.
		/// </summary>
		private object Answer(finalizeControlledHeadingRequest request, Session session)
		{
			finalizeControlledHeadingResponse response = new finalizeControlledHeadingResponse();
			AuthControlRecType heading = request.AuthControlRec;
			XmlElement field = RecordXml.FromEditorText(new XmlDocument(), heading.tag, heading.ind1, heading.ind2, heading.fieldText);
			AuthorityHeading chosen = null;
			foreach (AuthorityHeading known in AuthorityHeadings())
			{
				if (!known.SeeFrom && known.Number == request.AuthControlFinalize.authorityNumber && known.Tag == AuthorityTag(heading.tag))
					chosen = known;
			}
			if (chosen == null)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "Authority record " + request.AuthControlFinalize.authorityNumber + " can't control a " + heading.tag + " heading." };
				return response;
			}
			ControlField(field, chosen);
			response.statusCode = statusCode.ok;
			response.AuthControlFinalize = new AuthControlFinalizeType();
			response.AuthControlFinalize.authorityNumber = chosen.Number;
			response.AuthControlFinalize.fieldText = RecordXml.EditorText(field);
			return response;
		}

		/// <summary>
		/// The field that cites the bibliographic record whose number is typed in it: a 670
		/// source citation (title, date and statement of responsibility) or a 76X-78X linking
		/// entry (main entry, title, publication, record number).
		/// </summary>
		private object Answer(citedRecordRequest request, Session session)
		{
			citedRecordResponse response = new citedRecordResponse();
			response.statusCode = statusCode.failure;
			long lNumber = RecordXml.Number(request.data);
			DataRow master = Master(databaseId.oluc, lNumber);
			string sTag = request.tag ?? "";
			bool bLinking = String.CompareOrdinal(sTag, "760") >= 0 && String.CompareOrdinal(sTag, "787") <= 0;
			if (sTag != "670" && !bLinking)
			{
				response.ErrorsList = new string[] { "Field " + sTag + " can't take data from a cited record." };
				return response;
			}
			if (master == null)
			{
				response.ErrorsList = new string[] { "There is no record " + request.data + " to cite." };
				return response;
			}
			XmlElement rec = RecordXml.Parse((string)master["xml"]);
			char[] acTrim = { ' ', '/', ':', ';', ',', '.', '=' };
			string sTitle = (RecordXml.Text(rec, "245", "ab") ?? "").TrimEnd(acTrim);
			string s008 = RecordXml.Control(rec, "008") ?? "";
			// The year is the 008's date 1, else the publication date in 260.
			string sYear = (s008.Length >= 11) ? s008.Substring(7, 4).Trim() : "";
			System.Text.RegularExpressions.Match date = System.Text.RegularExpressions.Regex.Match(RecordXml.Text(rec, "260", "c") ?? "", "[0-9]{4}");
			if (sYear.Length == 0 && date.Success)
				sYear = date.Value;
			string sDelimiter = RecordXml.Delimiter.ToString();
			if (bLinking)
			{
				string sMain = RecordXml.Text(rec, "100", "abcdq") ?? RecordXml.Text(rec, "110", "ab");
				string sPublication = RecordXml.Text(rec, "260", "abc");
				response.indicators = "0 ";
				response.fieldText = ((sMain != null) ? sDelimiter + "a " + sMain.TrimEnd(acTrim) + " " : "") + sDelimiter + "t " + sTitle
					+ ((sPublication != null) ? " " + sDelimiter + "d " + sPublication.TrimEnd(acTrim) : "") + " " + sDelimiter + "w " + lNumber;
			}
			else
			{
				string sStatement = (RecordXml.Text(rec, "245", "c") ?? "").TrimEnd(acTrim);
				response.indicators = "  ";
				response.fieldText = sDelimiter + "a " + sTitle + ((sYear.Length > 0) ? ", " + sYear : "") + ":"
					+ ((sStatement.Length > 0) ? " " + sDelimiter + "b t.p. (" + sStatement + ")" : "");
			}
			response.tag = sTag;
			response.statusCode = statusCode.ok;
			return response;
		}

		/// <summary>
		/// The LC (050) and Dewey (082) numbers of the stored records that share a subject or
		/// the main entry with the record sent, the most used first.
		/// </summary>
		private object Answer(classifyRequest request, Session session)
		{
			classifyResponse response = new classifyResponse();
			XmlElement rec = SentRecord(request.recordData);
			Hashtable htKeys = new Hashtable();
			foreach (XmlElement field in (rec == null) ? new XmlElement[0] : RecordXml.Fields(rec))
			{
				string sTag = RecordXml.Tag(field);
				if (sTag == "100" || sTag == "110" || sTag[0] == '6')
					htKeys[sTag[0] + HeadingKey(field)] = true;
			}
			Hashtable htCounts = new Hashtable();
			ArrayList alNumbers = new ArrayList();
			foreach (DataRow row in m_Store.Query("SELECT number, xml FROM records WHERE db = @p0", (int)databaseId.oluc).Rows)
			{
				XmlElement stored = RecordXml.Parse((string)row["xml"]);
				bool bLike = false;
				foreach (XmlElement field in RecordXml.Fields(stored))
				{
					string sTag = RecordXml.Tag(field);
					bLike |= (sTag == "100" || sTag == "110" || sTag[0] == '6') && htKeys.ContainsKey(sTag[0] + HeadingKey(field));
				}
				if (!bLike || Convert.ToInt64(row["number"]) == request.recordData.recordNumber)
					continue;
				foreach (string sScheme in new string[] { "050", "082" })
				{
					string sNumber = RecordXml.Text(stored, sScheme, "a");
					if (String.IsNullOrEmpty(sNumber))
						continue;
					string sKey = sScheme + " " + sNumber;
					if (!htCounts.ContainsKey(sKey))
					{
						classifyResponseClassNumber number = new classifyResponseClassNumber();
						number.scheme = (sScheme == "050") ? "LC" : "DDC";
						number.number = sNumber;
						alNumbers.Add(number);
						htCounts[sKey] = number;
					}
					((classifyResponseClassNumber)htCounts[sKey]).count++;
				}
			}
			if (alNumbers.Count == 0)
			{
				response.statusCode = statusCode.failure;
				response.ErrorsList = new string[] { "No record like this one has a class number." };
				return response;
			}
			// Most used first; a stable order among equal counts.
			classifyResponseClassNumber[] numbers = (classifyResponseClassNumber[])alNumbers.ToArray(typeof(classifyResponseClassNumber));
			int[] anOrder = new int[numbers.Length];
			for (int i = 0; i < anOrder.Length; i++)
				anOrder[i] = -numbers[i].count * 1000 + i;
			Array.Sort(anOrder, numbers);
			response.classNumbers = numbers;
			response.statusCode = statusCode.ok;
			return response;
		}
	}
}
