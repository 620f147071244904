// Part of the host stand-in (see Host.cs): the record checks behind validate, holdings and replace.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Xml;

namespace HostServer
{
	/// <summary>
	/// The MARC checks the host runs before it takes a record (Validate, Update Holdings,
	/// Replace, Add to Authority File): leader and 008 values and lengths, required and
	/// non-repeatable fields, indicators and empty fields. Each error is one message.
	/// </summary>
	internal static class RecordRules
	{
		/// <summary>
		/// The indicator values a field takes, "tag" -> { first, second }; a blank is ' '.
		/// </summary>
		private static readonly Hashtable m_htIndicators = new Hashtable();
		private static readonly string[] m_saNonRepeatable = { "010", "040", "245", "250", "254", "256" };

		static RecordRules()
		{
			// "tag:first/second", each the values the indicator takes.
			string[] saRules = {
				"020: / ", "040: / ", "100:013/ ", "110:012/ ", "111:012/ ", "130:0123456789/ ",
				"150: / ", "151: / ", "245:01/0123456789", "246:0123/ 012345678", "250: / ", "260: 23/ ",
				"300: / ", "400:013/ ", "450: / ", "500: / ", "600:013/01234567", "610:012/01234567",
				"650: 012/01234567", "651: /01234567", "670: / ", "700:013/ 2", "710:012/ 2" };
			foreach (string sRule in saRules)
			{
				m_htIndicators[sRule.Substring(0, 3)] = sRule.Substring(4).Split('/');
			}
		}

		internal static StringCollection Check(XmlElement rec)
		{
			StringCollection scErrors = new StringCollection();
			bool bAuthority = RecordXml.IsAuthority(rec);
			CheckLeader(rec, bAuthority, scErrors);
			Check008(rec, bAuthority, scErrors);

			Hashtable htCounts = new Hashtable();
			int nHeadings = 0;
			foreach (XmlElement field in RecordXml.Fields(rec))
			{
				string sTag = RecordXml.Tag(field);
				htCounts[sTag] = (htCounts[sTag] == null) ? 1 : (int)htCounts[sTag] + 1;
				if (sTag[0] == '1')
				{
					nHeadings++;
				}
				if (sTag == "598")
				{
					scErrors.Add("Tag " + sTag + " is not a defined field.");
				}
				CheckIndicator(sTag, field.GetAttribute("i1"), 0, scErrors);
				CheckIndicator(sTag, field.GetAttribute("i2"), 1, scErrors);
				if (RecordXml.Text(field, "abcdefghijklmnopqrstuvwxyz0123456789").Trim().Length == 0)
				{
					scErrors.Add(sTag + ": the field has no data.");
				}
			}
			foreach (string sTag in m_saNonRepeatable)
			{
				if (htCounts[sTag] != null && (int)htCounts[sTag] > 1)
				{
					scErrors.Add(sTag + " is not repeatable.");
				}
			}
			if (bAuthority)
			{
				if (nHeadings == 0)
				{
					scErrors.Add("1XX (heading) is required.");
				}
				bool bName = nHeadings > 0 && rec.SelectSingleNode("v150|v151|v155") == null;
				if (bName && htCounts["670"] == null)
				{
					scErrors.Add("670 (source data found) is required for a name heading.");
				}
			}
			else if (htCounts["245"] == null)
			{
				scErrors.Add("245 (title statement) is required.");
			}
			if (nHeadings > 1)
			{
				scErrors.Add("Only one 1XX field is allowed.");
			}
			return scErrors;
		}

		/// <summary>
		/// The leader, as the program keeps it (leader/05-08, a blank, leader/17-18 and a blank).
		/// </summary>
		private static void CheckLeader(XmlElement rec, bool bAuthority, StringCollection scErrors)
		{
			string sLeader = RecordXml.FullLeader(RecordXml.Leader(rec) ?? "");
			if (sLeader.Length != 24)
			{
				scErrors.Add("Leader: the length is " + sLeader.Length + ", not 24.");
				return;
			}
			CheckCode("Leader/05 (record status)", sLeader[5], bAuthority ? "acdnosx" : "acdnp", scErrors);
			CheckCode("Leader/06 (type of record)", sLeader[6], bAuthority ? "z" : "acdefgijkmoprt", scErrors);
			if (!bAuthority)
			{
				CheckCode("Leader/07 (bibliographic level)", sLeader[7], "abcdims", scErrors);
				CheckCode("Leader/17 (encoding level)", sLeader[17], " 12345678IKLMuz|", scErrors);
				CheckCode("Leader/18 (descriptive cataloging form)", sLeader[18], " aciu|", scErrors);
			}
		}

		private static void Check008(XmlElement rec, bool bAuthority, StringCollection scErrors)
		{
			string s008 = RecordXml.Control(rec, "008");
			if (s008 == null)
			{
				scErrors.Add("008 (fixed-length data elements) is required.");
				return;
			}
			if (s008.Length != 40)
			{
				scErrors.Add("008: the length is " + s008.Length + ", not 40.");
				return;
			}
			if (bAuthority)
			{
				CheckCode("008/10 (descriptive cataloging rules)", s008[10], "abcdnsz|", scErrors);
				return;
			}
			CheckCode("008/06 (type of date)", s008[6], "bcdeikmnpqrstu|", scErrors);
			foreach (char ch in s008.Substring(7, 4))
			{
				if (!Char.IsDigit(ch) && ch != 'u' && ch != ' ' && ch != '|')
				{
					scErrors.Add("008/07-10 (date 1) '" + s008.Substring(7, 4) + "' is not a year.");
					break;
				}
			}
			string sLang = s008.Substring(35, 3);
			if (sLang != "   " && sLang != "|||" && !(Char.IsLower(sLang[0]) && Char.IsLower(sLang[1]) && Char.IsLower(sLang[2])))
			{
				scErrors.Add("008/35-37 (language) '" + sLang + "' is not a language code.");
			}
		}

		private static void CheckCode(string sName, char ch, string sValid, StringCollection scErrors)
		{
			if (sValid.IndexOf(ch) < 0)
			{
				scErrors.Add(sName + " '" + ch + "' is not valid.");
			}
		}

		private static void CheckIndicator(string sTag, string sValue, int nIndicator, StringCollection scErrors)
		{
			char ch = String.IsNullOrEmpty(sValue) ? ' ' : sValue[0];
			string[] saValid = (string[])m_htIndicators[sTag];
			if ((saValid != null && saValid[nIndicator].IndexOf(ch) < 0)
				|| !(ch == ' ' || ch == '|' || Char.IsDigit(ch)))
			{
				scErrors.Add(sTag + ": " + ((nIndicator == 0) ? "first" : "second") + " indicator '" + ch + "' is not valid.");
			}
		}
	}
}
