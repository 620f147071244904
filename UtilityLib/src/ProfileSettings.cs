using System;
using System.IO;
using System.Text;
using System.Xml;

namespace UtilityLib
{
	/// <summary>
	/// Settings kept in an XML file, by section and key:
	/// &lt;Settings&gt;&lt;Section&gt;&lt;Key&gt;value&lt;/Key&gt;&lt;/Section&gt;&lt;/Settings&gt;.
	/// A missing (or unreadable) file starts empty; the file and its folder are created on the
	/// first write.
	/// </summary>
	public class ProfileSettings
	{
		private const string ROOT_ELEMENT = "Settings";

		private string m_sFileName;
		private XmlDocument m_XmlDoc;

		public ProfileSettings(string sFileName)
		{
			m_sFileName = sFileName;
			m_XmlDoc = new XmlDocument();
			if (File.Exists(m_sFileName))
			{
				try
				{
					m_XmlDoc.Load(m_sFileName);
				}
				catch (XmlException)
				{
					m_XmlDoc = new XmlDocument();
				}
			}
			if (m_XmlDoc.DocumentElement == null)
			{
				m_XmlDoc.AppendChild(m_XmlDoc.CreateElement(ROOT_ELEMENT));
			}
		}

		/// <summary>
		/// The settings file.
		/// </summary>
		public string FileName
		{
			get { return m_sFileName; }
		}

		/// <summary>
		/// Returns the value of the key, or null if it is missing.
		/// </summary>
		public string GetSetting(string sSection, string sKey)
		{
			XmlElement keyElement = FindKey(sSection, sKey, false);
			if (keyElement == null)
			{
				return null;
			}
			return keyElement.InnerText;
		}

		/// <summary>
		/// Reads an integer value; false (and nValue unchanged) if it is missing or not a number.
		/// </summary>
		public bool GetSetting(string sSection, string sKey, ref int nValue)
		{
			string sValue = GetSetting(sSection, sKey);
			int n;
			if (sValue == null || !int.TryParse(sValue.Trim(), System.Globalization.NumberStyles.Integer,
				System.Globalization.CultureInfo.InvariantCulture, out n))
			{
				return false;
			}
			nValue = n;
			return true;
		}

		/// <summary>
		/// Reads a boolean value; false (and bValue unchanged) if it is missing or not a boolean.
		/// </summary>
		public bool GetSetting(string sSection, string sKey, ref bool bValue)
		{
			string sValue = GetSetting(sSection, sKey);
			if (sValue == null)
			{
				return false;
			}
			sValue = sValue.Trim();
			bool b;
			if (bool.TryParse(sValue, out b))
			{
				bValue = b;
				return true;
			}
			// 1 and 0 are taken as well
			if (sValue == "1" || sValue == "0")
			{
				bValue = (sValue == "1");
				return true;
			}
			return false;
		}

		/// <summary>
		/// Stores the value and writes this one key to the file as it is now (another copy may
		/// have written it since this one read it).
		/// </summary>
		public void SaveSetting(string sSection, string sKey, string sValue)
		{
			StoreSettingNoWrite(sSection, sKey, sValue);
			ProfileSettings file = new ProfileSettings(m_sFileName);
			file.StoreSettingNoWrite(sSection, sKey, sValue);
			file.Serialize();
		}

		/// <summary>
		/// Stores the value without writing the file (see Serialize). A null value is stored
		/// as an empty one.
		/// </summary>
		public void StoreSettingNoWrite(string sSection, string sKey, string sValue)
		{
			XmlElement keyElement = FindKey(sSection, sKey, true);
			if (sValue == null)
			{
				sValue = "";
			}
			keyElement.InnerText = sValue;
			// Leading or trailing white space survives the next load only when marked.
			if (sValue != sValue.Trim())
			{
				keyElement.SetAttribute("xml:space", "preserve");
			}
			else
			{
				keyElement.RemoveAttribute("xml:space");
			}
		}

		/// <summary>
		/// Stores an integer value without writing the file.
		/// </summary>
		public void StoreSettingNoWrite(string sSection, string sKey, int nValue)
		{
			StoreSettingNoWrite(sSection, sKey, nValue.ToString(System.Globalization.CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Stores a boolean value without writing the file.
		/// </summary>
		public void StoreSettingNoWrite(string sSection, string sKey, bool bValue)
		{
			StoreSettingNoWrite(sSection, sKey, bValue ? "true" : "false");
		}

		/// <summary>
		/// True if the key exists in the section.
		/// </summary>
		public bool DoesElementExist(string sSection, string sKey)
		{
			return FindKey(sSection, sKey, false) != null;
		}

		/// <summary>
		/// Removes the key without writing the file.
		/// </summary>
		public void DeleteElementNoWrite(string sSection, string sKey)
		{
			XmlElement keyElement = FindKey(sSection, sKey, false);
			if (keyElement != null)
			{
				keyElement.ParentNode.RemoveChild(keyElement);
			}
		}

		/// <summary>
		/// Writes the settings to the file, creating its folder if needed.
		/// </summary>
		public void Serialize()
		{
			WriteXmlFile(m_XmlDoc, m_sFileName);
		}

		/// <summary>
		/// Writes an XML document to a file, indented, in UTF-8 without a byte order mark; the
		/// folder is created if it does not exist.
		/// </summary>
		public static void WriteXmlFile(XmlDocument doc, string sFileName)
		{
			string sDir = Path.GetDirectoryName(Path.GetFullPath(sFileName));
			if (sDir != null && sDir != "" && !Directory.Exists(sDir))
			{
				Directory.CreateDirectory(sDir);
			}
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.IndentChars = "\t";
			settings.Encoding = new UTF8Encoding(false);
			using (XmlWriter writer = XmlWriter.Create(sFileName, settings))
			{
				doc.Save(writer);
			}
		}

		/// <summary>
		/// Finds the key's element in the section; creates the section and key when bCreate is
		/// true. Names that are not valid XML names are encoded (XmlConvert.EncodeLocalName).
		/// </summary>
		private XmlElement FindKey(string sSection, string sKey, bool bCreate)
		{
			if (sSection == null || sSection == "" || sKey == null || sKey == "")
			{
				if (bCreate)
				{
					throw new ArgumentException("A setting needs a section and a key.");
				}
				return null;
			}
			XmlElement root = m_XmlDoc.DocumentElement;
			XmlElement section = FindChild(root, XmlConvert.EncodeLocalName(sSection));
			if (section == null)
			{
				if (!bCreate)
				{
					return null;
				}
				section = m_XmlDoc.CreateElement(XmlConvert.EncodeLocalName(sSection));
				root.AppendChild(section);
			}
			XmlElement key = FindChild(section, XmlConvert.EncodeLocalName(sKey));
			if (key == null && bCreate)
			{
				key = m_XmlDoc.CreateElement(XmlConvert.EncodeLocalName(sKey));
				section.AppendChild(key);
			}
			return key;
		}

		private static XmlElement FindChild(XmlElement parent, string sName)
		{
			foreach (XmlNode node in parent.ChildNodes)
			{
				if (node.NodeType == XmlNodeType.Element && node.Name == sName)
				{
					return (XmlElement)node;
				}
			}
			return null;
		}
	}
}
