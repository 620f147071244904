// Part of the host stand-in (see Host.cs): answers export data, reported exports and imports.
using System;
using System.Collections;
using System.IO;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// Import and export: the MARC 21 export data of a record, the exports the program reports
	/// (kept in the exports table), and the import of a MARC 21 file into the online save files.
	/// </summary>
	internal partial class Host
	{
		private const byte FIELD_TERMINATOR = 0x1E;
		private const byte SUBFIELD_DELIMITER = 0x1F;
		private const byte RECORD_TERMINATOR = 0x1D;

		private void CreateLocalTables()
		{
			// One row per exported record the program reported: who reported it, the record's
			// database, number, import value and exporting institution.
			m_Store.Execute("CREATE TABLE IF NOT EXISTS exports (id INTEGER PRIMARY KEY, authorization TEXT NOT NULL, "
				+ "inst_code TEXT, db INTEGER NOT NULL, record_id TEXT, import_value TEXT, export_inst_symbol TEXT, "
				+ "characteristics TEXT, reported INTEGER NOT NULL)");
		}

		/// <summary>
		/// The record in MARC 21 (ISO 2709, UTF-8); a record without a leader or fields is refused.
		/// </summary>
		private object Answer(exportRequest request, Session session)
		{
			exportResponse response = new exportResponse();
			XmlElement form = (request.record == null) ? null : RecordXml.Read(request.record);
			if (form == null || RecordXml.Leader(form) == null || RecordXml.Fields(form).Length == 0)
			{
				response.statusCode = statusCode.identifiedError;
				response.validationErrors = new string[] { "The record has no leader or no variable fields." };
				return response;
			}
			response.marcRecord = ToMarc(form);
			response.statusCode = statusCode.ok;
			return response;
		}

		/// <summary>
		/// Keeps the exported records reported.
		/// </summary>
		private object Answer(setExportStatRequest request, Session session)
		{
			setExportStatResponse response = new setExportStatResponse();
			if (request.exportStatListElement != null)
			{
				foreach (setExportStatRequestExportStatListElement element in request.exportStatListElement)
				{
					m_Store.Execute("INSERT INTO exports (authorization, inst_code, db, record_id, import_value, export_inst_symbol, "
						+ "characteristics, reported) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
						session.Authorization, session.InstitutionCode, (int)element.databaseId, element.recordId,
						element.ImportValue, element.exportInstSymbol, element.recordCharacteristics, DateTime.UtcNow.Ticks);
				}
			}
			response.statusCode = statusCode.ok;
			return response;
		}

		/// <summary>
		/// Saves each record of the MARC 21 file in the online save file of its kind (leader
		/// byte 6 'z': authority) under the next free number; the bibliographic ones take the
		/// My Status asked for. No constant data is applied: the stand-in keeps no default
		/// constant data.
		/// </summary>
		private object Answer(importRequest request, Session session)
		{
			importResponse response = new importResponse();
			ArrayList alErrors = new ArrayList();
			byte[] abFile = (request.fileData == null) ? new byte[0] : request.fileData;
			int nStart = 0;
			for (int i = 0; i < abFile.Length; i++)
			{
				if (abFile[i] != RECORD_TERMINATOR)
				{
					continue;
				}
				while (nStart < i && (abFile[nStart] == '\r' || abFile[nStart] == '\n'))
				{
					nStart++;
				}
				byte[] abRecord = new byte[i - nStart];
				Array.Copy(abFile, nStart, abRecord, 0, abRecord.Length);
				nStart = i + 1;
				try
				{
					bool bAuth = abRecord.Length > 6 && abRecord[6] == 'z';
					databaseId nDatabaseId = bAuth ? databaseId.CorcAuthDBSave : databaseId.corc3Save;
					string sMyStatus = bAuth ? null : request.myStatus;
					// the record must read as its database's record type
					object record = RecordSerializer(nDatabaseId).Deserialize(new StringReader(FromMarc(abRecord, RecordType(nDatabaseId).Name, sMyStatus)));
					// as a record saved from elsewhere (Host.Files.cs): in-process, imported
					StoreFileRecord(session, nDatabaseId, NextFileNumber(session, nDatabaseId), record, null, null, null, "in-process", sMyStatus, "imported");
					if (bAuth)
					{
						response.authCount++;
					}
					else
					{
						response.bibCount++;
					}
				}
				catch (Exception e)
				{
					alErrors.Add("Record " + (response.bibCount + response.authCount + alErrors.Count + 1) + " of "
						+ request.fileName + " could not be read: " + e.Message);
				}
			}
			response.statusCode = (alErrors.Count == 0) ? statusCode.ok : statusCode.identifiedError;
			response.ErrorsList = (string[])alErrors.ToArray(typeof(string));
			return response;
		}

		/// <summary>
		/// ISO 2709 of a record form: the leader ("a"), control fields ("cNNN") and variable
		/// fields ("vNNN", indicators i1 and i2, subfields "sX" holding their data in "d").
		/// </summary>
		private static byte[] ToMarc(XmlElement form)
		{
			MemoryStream directory = new MemoryStream();
			MemoryStream data = new MemoryStream();
			foreach (XmlNode node in form.ChildNodes)
			{
				XmlElement field = node as XmlElement;
				bool bControl = field != null && Regex.IsMatch(field.Name, "^c[0-9]{3}$");
				if (!bControl && Array.IndexOf(RecordXml.Fields(form), field) < 0)
				{
					continue;
				}
				MemoryStream fieldData = new MemoryStream();
				if (bControl)
				{
					Write(fieldData, field.InnerText);
				}
				else
				{
					Write(fieldData, Indicator(field.GetAttribute("i1")) + Indicator(field.GetAttribute("i2")));
					foreach (XmlElement subfield in RecordXml.Subfields(field))
					{
						fieldData.WriteByte(SUBFIELD_DELIMITER);
						Write(fieldData, RecordXml.Code(subfield) + RecordXml.Data(subfield));
					}
				}
				fieldData.WriteByte(FIELD_TERMINATOR);
				Write(directory, field.Name.Substring(1) + fieldData.Length.ToString("0000") + data.Length.ToString("00000"));
				fieldData.WriteTo(data);
			}
			directory.WriteByte(FIELD_TERMINATOR);
			int nBase = 24 + (int)directory.Length;
			int nLength = nBase + (int)data.Length + 1;
			string sLeader = RecordXml.FullLeader(RecordXml.Leader(form)).PadRight(24).Substring(0, 24);
			// record length, UTF-8 (position 9), base address of the data, entry map
			sLeader = nLength.ToString("00000") + sLeader.Substring(5, 4) + "a22" + nBase.ToString("00000") + sLeader.Substring(17, 3) + "4500";
			MemoryStream record = new MemoryStream();
			Write(record, sLeader);
			directory.WriteTo(record);
			data.WriteTo(record);
			record.WriteByte(RECORD_TERMINATOR);
			return record.ToArray();
		}

		/// <summary>
		/// The record form (root element 'sRoot') of an ISO 2709 record without its terminator,
		/// with 'sMyStatus' in its status data when given.
		/// </summary>
		private static string FromMarc(byte[] abRecord, string sRoot, string sMyStatus)
		{
			string sLeader = Encoding.ASCII.GetString(abRecord, 0, 24);
			int nBase = int.Parse(sLeader.Substring(12, 5));
			StringBuilder sb = new StringBuilder("<" + sRoot + ">");
			if (sMyStatus != null && sMyStatus != "")
			{
				sb.Append("<Admin><CORCInfo><StatusData><LocalData><CompMyStatus>" + SecurityElement.Escape(sMyStatus)
					+ "</CompMyStatus></LocalData></StatusData></CORCInfo></Admin>");
			}
			sb.Append("<a>" + SecurityElement.Escape(RecordXml.CompactLeader(sLeader)) + "</a>");
			for (int nEntry = 24; nEntry + 12 <= nBase - 1; nEntry += 12)
			{
				string sEntry = Encoding.ASCII.GetString(abRecord, nEntry, 12);
				string sTag = sEntry.Substring(0, 3);
				int nLength = int.Parse(sEntry.Substring(3, 4));
				int nStart = nBase + int.Parse(sEntry.Substring(7, 5));
				// the field without its terminator, in MARC-8 where leader/09 is not 'a' (UTF-8)
				byte[] abField = new byte[nLength - 1];
				Array.Copy(abRecord, nStart, abField, 0, abField.Length);
				string sField = (sLeader[9] == 'a') ? Encoding.UTF8.GetString(abField)
					: Encoding.UTF8.GetString(UtilityLib.Utility.YazConvert("utf8", "marc8", abField)).Normalize(NormalizationForm.FormC);
				if (string.CompareOrdinal(sTag, "010") < 0)
				{
					// a record's 001 is its number here (an authority record's after "oca"); one of another system is not kept
					if (sTag == "001" && !Regex.IsMatch(sField, (abRecord[6] == 'z') ? "^oca[0-9]+$" : "^[0-9]+$"))
					{
						continue;
					}
					sb.Append("<c" + sTag + ">" + SecurityElement.Escape(sField) + "</c" + sTag + ">");
					continue;
				}
				sb.Append("<v" + sTag + " i1=\"" + SecurityElement.Escape(sField.Substring(0, 1)) + "\" i2=\""
					+ SecurityElement.Escape(sField.Substring(1, 1)) + "\">");
				foreach (string sSub in sField.Substring(2).Split((char)SUBFIELD_DELIMITER))
				{
					if (sSub.Length > 0)
					{
						string sCode = sSub.Substring(0, 1).ToLowerInvariant();
						sb.Append("<s" + sCode + "><d>" + SecurityElement.Escape(sSub.Substring(1)) + "</d></s" + sCode + ">");
					}
				}
				sb.Append("</v" + sTag + ">");
			}
			sb.Append("</" + sRoot + ">");
			return sb.ToString();
		}

		private static void Write(Stream stream, string sText)
		{
			byte[] ab = Encoding.UTF8.GetBytes(sText);
			stream.Write(ab, 0, ab.Length);
		}

		private static string Indicator(string sIndicator)
		{
			return (sIndicator == null || sIndicator.Length == 0) ? " " : sIndicator.Substring(0, 1);
		}
	}
}
