// Stand-in for the remote crosswalk web service that converts records between the program's
// record form and other record standards (RemotingMgr calls it). The service can't be had: this
// stand-in does the conversions the output formats file offers, in the program itself, from the
// record form the program sends (the XML of its schema record object) to MARCXML and to simple
// Dublin Core.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;

namespace Remoting
{
	/// <summary>
	/// Converts a schema record object of the program to another record standard.
	/// </summary>
	internal static class CrosswalkService
	{
		private const string MARCXML_NAMESPACE = "http://www.loc.gov/MARC21/slim";
		private const string OAI_DC_NAMESPACE = "http://www.openarchives.org/OAI/2.0/oai_dc/";
		private const string DC_NAMESPACE = "http://purl.org/dc/elements/1.1/";

		/// <summary>
		/// Dublin Core element of each MARC field that gives one, and the subfields taken.
		/// </summary>
		private static readonly string[,] m_asDublinCore = new string[,]
		{
			{ "245", "title", "abnp" }, { "100", "creator", "abcdq" }, { "110", "creator", "abcdn" },
			{ "111", "creator", "acdn" }, { "700", "contributor", "abcdq" }, { "710", "contributor", "abcdn" },
			{ "711", "contributor", "acdn" }, { "260", "publisher", "b" }, { "264", "publisher", "b" },
			{ "260", "date", "c" }, { "264", "date", "c" }, { "600", "subject", "abcdvxyz" },
			{ "610", "subject", "abvxyz" }, { "650", "subject", "avxyz" }, { "651", "subject", "avxyz" },
			{ "500", "description", "a" }, { "520", "description", "a" }, { "020", "identifier", "a" },
			{ "022", "identifier", "a" }, { "856", "identifier", "u" }, { "041", "language", "a" }
		};

		/// <summary>
		/// Converts 'record' from 'sSourceFormat' to 'sTargetFormat' (the service's names of the
		/// output formats file); null, with the reason in sError, for a conversion it doesn't
		/// offer.
		/// </summary>
		internal static byte[] Convert(object record, string sSourceFormat, string sTargetFormat, out string sError)
		{
			sError = null;
			if (record == null || sSourceFormat != "CDF" || (sTargetFormat != "MARCXML" && sTargetFormat != "DC"))
			{
				sError = "The crosswalk from " + sSourceFormat + " to " + sTargetFormat + " is not offered.";
				return null;
			}

			XmlDocument source = new XmlDocument();
			using (StringWriter writer = new StringWriter())
			{
				new XmlSerializer(record.GetType()).Serialize(writer, record);
				source.LoadXml(writer.ToString());
			}

			XmlDocument target = new XmlDocument();
			target.AppendChild(target.CreateXmlDeclaration("1.0", "UTF-8", null));
			if (sTargetFormat == "MARCXML")
			{
				ToMarcXml(source.DocumentElement, target);
			}
			else
			{
				ToDublinCore(source.DocumentElement, target);
			}

			using (MemoryStream stream = new MemoryStream())
			{
				XmlWriterSettings settings = new XmlWriterSettings();
				settings.Encoding = new UTF8Encoding(false);
				settings.Indent = true;
				using (XmlWriter xw = XmlWriter.Create(stream, settings))
				{
					target.Save(xw);
				}
				return stream.ToArray();
			}
		}

		/// <summary>
		/// The leader ("a"), control fields ("cNNN") and variable fields ("vNNN" with subfields
		/// "sX" and indicators i1, i2) of the record form as a MARCXML record.
		/// </summary>
		private static void ToMarcXml(XmlElement source, XmlDocument target)
		{
			XmlElement marcRecord = target.CreateElement("record", MARCXML_NAMESPACE);
			target.AppendChild(marcRecord);
			foreach (XmlNode node in source.ChildNodes)
			{
				XmlElement field = node as XmlElement;
				if (field == null)
				{
					continue;
				}
				if (field.LocalName == "a")
				{
					// The program keeps leader/05-08 and 17-18; MARCXML gets the whole leader, as
					// the MARC 21 export writes it (UTF-8).
					string sLeader = field.InnerText;
					AddElement(marcRecord, "leader", (sLeader.Length == 8) ? "00000" + sLeader.Substring(0, 4) + "a22     " + sLeader.Substring(5, 2) + " 4500" : sLeader);
				}
				else if (Regex.IsMatch(field.LocalName, "^c[0-9]{3}$"))
				{
					AddElement(marcRecord, "controlfield", field.InnerText).SetAttribute("tag", field.LocalName.Substring(1));
				}
				else if (Regex.IsMatch(field.LocalName, "^v[0-9]{3}$"))
				{
					XmlElement datafield = AddElement(marcRecord, "datafield", null);
					datafield.SetAttribute("tag", field.LocalName.Substring(1));
					datafield.SetAttribute("ind1", Indicator(field.GetAttribute("i1")));
					datafield.SetAttribute("ind2", Indicator(field.GetAttribute("i2")));
					foreach (XmlNode sub in field.ChildNodes)
					{
						if (sub is XmlElement && Regex.IsMatch(sub.LocalName, "^s[0-9a-z]$"))
						{
							AddElement(datafield, "subfield", SubfieldData((XmlElement)sub)).SetAttribute("code", sub.LocalName.Substring(1));
						}
					}
				}
			}
		}

		/// <summary>
		/// The fields of the record form that give Dublin Core elements, as a simple Dublin Core
		/// record.
		/// </summary>
		private static void ToDublinCore(XmlElement source, XmlDocument target)
		{
			XmlElement dc = target.CreateElement("oai_dc", "dc", OAI_DC_NAMESPACE);
			dc.SetAttribute("xmlns:dc", DC_NAMESPACE);
			target.AppendChild(dc);
			for (int i = 0; i < m_asDublinCore.GetLength(0); i++)
			{
				foreach (XmlNode node in source.GetElementsByTagName("v" + m_asDublinCore[i, 0]))
				{
					StringBuilder sb = new StringBuilder();
					foreach (XmlNode sub in node.ChildNodes)
					{
						if (sub is XmlElement && sub.LocalName.Length == 2 && sub.LocalName[0] == 's'
							&& m_asDublinCore[i, 2].IndexOf(sub.LocalName[1]) >= 0)
						{
							sb.Append(sb.Length > 0 ? " " : "").Append(SubfieldData((XmlElement)sub).Trim());
						}
					}
					string sText = sb.ToString().Trim(' ', '/', ':', ';', ',', '.');
					if (sText != "")
					{
						XmlElement element = target.CreateElement("dc", m_asDublinCore[i, 1], DC_NAMESPACE);
						element.InnerText = sText;
						dc.AppendChild(element);
					}
				}
			}
		}

		private static XmlElement AddElement(XmlElement parent, string sName, string sText)
		{
			XmlElement element = parent.OwnerDocument.CreateElement(sName, MARCXML_NAMESPACE);
			if (sText != null)
			{
				element.InnerText = sText;
			}
			parent.AppendChild(element);
			return element;
		}

		/// <summary>
		/// The text of a subfield: its data element "d" when it has one.
		/// </summary>
		private static string SubfieldData(XmlElement sub)
		{
			XmlNode data = sub.SelectSingleNode("*[local-name()='d']");
			return (data != null) ? data.InnerText : sub.InnerText;
		}

		private static string Indicator(string sIndicator)
		{
			return (sIndicator == null || sIndicator.Length == 0) ? " " : sIndicator.Substring(0, 1);
		}
	}
}
