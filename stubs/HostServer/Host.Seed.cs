// Part of the host stand-in (see Host.cs): loads its records and users from HostSeed.xml.
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// The records table and the starting data (HostSeed.xml beside the program), loaded into a
	/// new data folder.
	/// </summary>
	internal partial class Host
	{
		private void CreateRecordTables()
		{
			// One row per record: db is (int)databaseId (an alias's name is not a reliable key),
			// number the digits of its 001, xml the record as the program reads it (CDFRecType for
			// oluc, CDFRecType3 for CorcAuthDB), replaced its 005.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS records (db INTEGER NOT NULL, number INTEGER NOT NULL, "
				+ "xml TEXT NOT NULL, replaced TEXT, PRIMARY KEY (db, number))");
		}

		/// <summary>
		/// The record type the program reads for a database's records.
		/// </summary>
		internal static Type RecordType(databaseId nDatabaseId)
		{
			switch (nDatabaseId)
			{
				case databaseId.oluc:
					return typeof(CDFRecType);
				case databaseId.CorcAuthDB:
				case databaseId.AuthHistory:
					return typeof(CDFRecType3);
				case databaseId.corc3Save:
					return typeof(CDFRecType1);
				case databaseId.CorcAuthDBSave:
					return typeof(CDFRecType4);
				case databaseId.corc3constantData:
					return typeof(CDFRecType2);
				case databaseId.corcauthconstantData:
					return typeof(CDFRecType5);
			}
			return null;
		}

		private void LoadSeed(string sPath)
		{
			if (Convert.ToInt64(m_Store.Scalar("SELECT COUNT(*) FROM users")) > 0)
			{
				return;
			}
			XmlDocument seed = new XmlDocument();
			seed.Load(sPath);
			foreach (XmlElement user in seed.DocumentElement.SelectNodes("user"))
			{
				m_Store.Execute("INSERT INTO users (authorization, password, level, local_holdings_level, inst_code, inst_number, "
					+ "holding_library, nuc_symbol, classification, greeting, message_of_the_day, timeout_minutes) "
					+ "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11)",
					user.GetAttribute("authorization"), user.GetAttribute("password"), user.GetAttribute("level"),
					user.GetAttribute("localHoldingsLevel"), user.GetAttribute("institutionCode"),
					int.Parse(user.GetAttribute("institutionNumber")), user.GetAttribute("holdingLibrary"),
					user.GetAttribute("nucSymbol"), user.GetAttribute("classification"), user.GetAttribute("greeting"),
					user.GetAttribute("messageOfTheDay"), int.Parse(user.GetAttribute("timeoutMinutes")));
			}
			foreach (XmlElement records in seed.DocumentElement.SelectNodes("records"))
			{
				databaseId nDatabaseId = (databaseId)Enum.Parse(typeof(databaseId), records.GetAttribute("databaseId"));
				XmlSerializer serializer = new XmlSerializer(RecordType(nDatabaseId));
				foreach (XmlElement record in records.SelectNodes("*"))
				{
					// Each record must read as its database's record type, as the program reads it.
					serializer.Deserialize(new XmlNodeReader(record));
					StringBuilder sbNumber = new StringBuilder();
					foreach (char c in record.SelectSingleNode("c001").InnerText)
					{
						if (char.IsDigit(c))
						{
							sbNumber.Append(c);
						}
					}
					XmlNode replaced = record.SelectSingleNode("c005");
					m_Store.Execute("INSERT INTO records (db, number, xml, replaced) VALUES (@p0, @p1, @p2, @p3)",
						(int)nDatabaseId, long.Parse(sbNumber.ToString()), record.OuterXml,
						(replaced == null) ? null : replaced.InnerText);
				}
			}
			LoadRecordActionSeed(seed.DocumentElement);
		}
	}
}
