// Part of the host stand-in (see Host.cs): reads and writes records in the program's record XML.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace HostServer
{
	/// <summary>
	/// A record in the XML form the program sends and reads (the CDFRecType classes serialised):
	/// "a" the leader, "cNNN" the control fields, "vNNN" the variable fields with their i1/i2
	/// attributes and "sX" subfields, whose "d" holds the data and "Authority/Link" a heading's
	/// authority link.
	/// </summary>
	internal static class RecordXml
	{
		internal const char Delimiter = '\u01C2';

		/// <summary>
		/// The record as XML, without the host's per-user admin data and the editor's change flags.
		/// </summary>
		internal static XmlElement Read(object record)
		{
			XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
			namespaces.Add("", "");
			StringWriter writer = new StringWriter();
			new XmlSerializer(record.GetType()).Serialize(writer, record, namespaces);
			return Parse(writer.ToString());
		}

		internal static XmlElement Parse(string sXml)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(sXml);
			XmlElement rec = doc.DocumentElement;
			foreach (XmlNode admin in rec.SelectNodes("Admin"))
			{
				rec.RemoveChild(admin);
			}
			foreach (XmlElement field in Fields(rec))
			{
				field.RemoveAttribute("ed");
				field.RemoveAttribute("ex");
			}
			return rec;
		}

		/// <summary>
		/// The record as an object of the type named by its root element (CDFRecType ...).
		/// </summary>
		internal static object ToObject(XmlElement rec)
		{
			Type type = typeof(ConnexionUISchema.CDFRecType).Assembly.GetType("ConnexionUISchema." + rec.Name);
			return new XmlSerializer(type).Deserialize(new XmlNodeReader(rec));
		}

		/// <summary>
		/// The same record under another root element (another record type).
		/// </summary>
		internal static XmlElement Rename(XmlElement rec, string sName)
		{
			XmlElement renamed = rec.OwnerDocument.CreateElement(sName);
			while (rec.HasChildNodes)
			{
				renamed.AppendChild(rec.FirstChild);
			}
			return renamed;
		}

		internal static bool IsAuthority(XmlElement rec)
		{
			return rec.Name == "CDFRecType3" || rec.Name == "CDFRecType4" || rec.Name == "CDFRecType5";
		}

		internal static string Leader(XmlElement rec)
		{
			XmlNode leader = rec.SelectSingleNode("a");
			return (leader == null) ? null : leader.InnerText;
		}

		/// <summary>
		/// The 24-character MARC leader of the program's leader (leader/05-08, a blank,
		/// leader/17-18 and a blank); any other text is returned as it is.
		/// </summary>
		internal static string FullLeader(string sLeader)
		{
			return (sLeader.Length == 8) ? "00000" + sLeader.Substring(0, 4) + " 2200000" + sLeader.Substring(5, 2) + " 4500" : sLeader;
		}

		/// <summary>
		/// The program's leader of a 24-character MARC leader.
		/// </summary>
		internal static string CompactLeader(string sLeader)
		{
			return sLeader.Substring(5, 4) + " " + sLeader.Substring(17, 2) + " ";
		}

		internal static string Control(XmlElement rec, string sTag)
		{
			XmlNode field = rec.SelectSingleNode("c" + sTag);
			return (field == null) ? null : field.InnerText;
		}

		/// <summary>
		/// Sets a control field, adding it after the leader and the control fields before it.
		/// </summary>
		internal static void SetControl(XmlElement rec, string sTag, string sValue)
		{
			XmlNode field = rec.SelectSingleNode("c" + sTag);
			if (field == null)
			{
				field = rec.OwnerDocument.CreateElement("c" + sTag);
				XmlNode after = rec.SelectSingleNode("a");
				foreach (XmlNode node in rec.ChildNodes)
				{
					if (node.Name.StartsWith("c") && String.CompareOrdinal(node.Name, field.Name) < 0)
					{
						after = node;
					}
				}
				rec.InsertAfter(field, after);
			}
			field.InnerText = sValue;
		}

		/// <summary>
		/// The variable fields, in record order.
		/// </summary>
		internal static XmlElement[] Fields(XmlElement rec)
		{
			ArrayList alFields = new ArrayList();
			foreach (XmlNode node in rec.ChildNodes)
			{
				if (node is XmlElement && node.Name.Length == 4 && node.Name[0] == 'v')
				{
					alFields.Add(node);
				}
			}
			return (XmlElement[])alFields.ToArray(typeof(XmlElement));
		}

		internal static string Tag(XmlElement field)
		{
			return field.Name.Substring(1);
		}

		/// <summary>
		/// The subfield elements of a field, in order.
		/// </summary>
		internal static XmlElement[] Subfields(XmlElement field)
		{
			ArrayList alSubfields = new ArrayList();
			foreach (XmlNode node in field.ChildNodes)
			{
				if (node is XmlElement && node.Name.Length == 2 && node.Name[0] == 's')
				{
					alSubfields.Add(node);
				}
			}
			return (XmlElement[])alSubfields.ToArray(typeof(XmlElement));
		}

		internal static char Code(XmlElement subfield)
		{
			return subfield.Name[1];
		}

		internal static string Data(XmlElement subfield)
		{
			XmlNode data = subfield.SelectSingleNode("d");
			return (data == null) ? "" : data.InnerText;
		}

		/// <summary>
		/// The data of the first field with the tag, of the subfields whose codes are given,
		/// joined by blanks; null when there is no such field.
		/// </summary>
		internal static string Text(XmlElement rec, string sTag, string sCodes)
		{
			XmlElement field = (XmlElement)rec.SelectSingleNode("v" + sTag);
			return (field == null) ? null : Text(field, sCodes);
		}

		internal static string Text(XmlElement field, string sCodes)
		{
			StringBuilder sb = new StringBuilder();
			foreach (XmlElement subfield in Subfields(field))
			{
				if (sCodes.IndexOf(Code(subfield)) >= 0)
				{
					sb.Append((sb.Length > 0) ? " " : "").Append(Data(subfield));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Adds a subfield at the end of a field.
		/// </summary>
		internal static XmlElement AddSubfield(XmlElement field, char chCode, string sData)
		{
			XmlElement subfield = field.OwnerDocument.CreateElement("s" + chCode);
			XmlElement data = field.OwnerDocument.CreateElement("d");
			data.InnerText = sData;
			subfield.AppendChild(data);
			field.AppendChild(subfield);
			return subfield;
		}

		/// <summary>
		/// Text for comparing headings and titles: lower case letters and digits, single blanks.
		/// </summary>
		internal static string Normalize(string sText)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in (sText ?? "").Normalize(NormalizationForm.FormD).ToLowerInvariant())
			{
				if (Char.IsLetterOrDigit(ch))
				{
					sb.Append(ch);
				}
				else if ((Char.IsWhiteSpace(ch) || Char.IsPunctuation(ch)) && sb.Length > 0 && sb[sb.Length - 1] != ' ')
				{
					sb.Append(' ');
				}
			}
			return sb.ToString().Trim();
		}

		/// <summary>
		/// The number of a control number: its digits, -1 when it has none.
		/// </summary>
		internal static long Number(string sControlNumber)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in sControlNumber ?? "")
			{
				if (Char.IsDigit(ch))
				{
					sb.Append(ch);
				}
			}
			long lNumber;
			return (sb.Length > 0 && sb.Length < 19 && long.TryParse(sb.ToString(), out lNumber)) ? lNumber : -1;
		}

		/// <summary>
		/// A date and time as the 005 field holds it.
		/// </summary>
		internal static string Replaced(DateTime dt)
		{
			return dt.ToString("yyyyMMddHHmmss") + ".0";
		}

		/// <summary>
		/// A field as the editor shows it: subfield a first without its code, the others after
		/// the delimiter and code, an authority link between tabs before its data.
		/// </summary>
		internal static string EditorText(XmlElement field)
		{
			StringBuilder sb = new StringBuilder();
			foreach (XmlElement subfield in Subfields(field))
			{
				if (sb.Length > 0)
				{
					sb.Append(' ');
				}
				if (sb.Length > 0 || Code(subfield) != 'a')
				{
					sb.Append(Delimiter).Append(Code(subfield)).Append(' ');
				}
				XmlNode link = subfield.SelectSingleNode("Authority/Link");
				if (link != null)
				{
					sb.Append('\t').Append(link.InnerText).Append('\t');
				}
				sb.Append(Data(subfield));
			}
			return sb.ToString();
		}

		/// <summary>
		/// A field from editor text (the reverse of EditorText, links left out).
		/// </summary>
		internal static XmlElement FromEditorText(XmlDocument doc, string sTag, string sInd1, string sInd2, string sText)
		{
			XmlElement field = doc.CreateElement("v" + sTag);
			field.SetAttribute("i1", String.IsNullOrEmpty(sInd1) ? " " : sInd1);
			field.SetAttribute("i2", String.IsNullOrEmpty(sInd2) ? " " : sInd2);
			string sFull = (sText ?? "").TrimStart();
			if (sFull.Length > 0 && sFull[0] != Delimiter)
			{
				sFull = Delimiter + "a " + sFull;
			}
			foreach (string sPart in sFull.Split(Delimiter))
			{
				if (sPart.Length > 1)
				{
					string sData = sPart.Substring(1).Trim();
					// A link between tabs is the editor's; the data follows it.
					int nTab = sData.LastIndexOf('\t');
					AddSubfield(field, sPart[0], (nTab >= 0) ? sData.Substring(nTab + 1) : sData);
				}
			}
			return field;
		}
	}
}
