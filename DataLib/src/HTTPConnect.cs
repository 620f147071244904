using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ConnexionUISchema;

namespace DataLib
{
	/// <summary>
	/// Sends one XML request to the host over HTTP and reads its response.
	/// </summary>
	public class HTTPConnect
	{
		/// <summary>
		/// The last HTTP error the host returned.
		/// </summary>
		public class ErrorWebResponse
		{
			public string sMessage;
			public HttpStatusCode statusCode;
		}

		private string m_sURI;
		private connexionRequest m_Request;
		private databaseId m_nDatabaseId;
		private bool m_bLogResponseStats;
		private int m_nLogResponseStatsThreshold;
		private HttpWebResponse m_Response = null;

		public HTTPConnect(string sBaseURI, string sConnexionURI, connexionRequest request, databaseId nDatabaseId, bool bLogResponseStats, int nLogResponseStatsThreshold)
		{
			m_sURI = sBaseURI.TrimEnd('/') + "/" + sConnexionURI.TrimStart('/');
			m_Request = request;
			m_nDatabaseId = nDatabaseId;
			m_bLogResponseStats = bLogResponseStats;
			m_nLogResponseStatsThreshold = nLogResponseStatsThreshold;
		}

		/// <summary>
		/// Sends the request and reads the response. responseType names the type expected on the
		/// way in and the type that came back on the way out. On false, HostUI.ErrorWebResponse
		/// holds the host's HTTP error (null when no host answered) and responseObject the error
		/// text.
		/// </summary>
		public bool GetResponse(ref Type responseType, out object responseObject)
		{
			responseObject = null;
			HostUI.ErrorWebResponse = null;
			DateTime dtStart = DateTime.Now;
			try
			{
				HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(m_sURI);
				webRequest.Method = "POST";
				webRequest.ContentType = "text/xml; charset=utf-8";
				HostUI.ApplyConnectionSettings(webRequest);
				if (HostUI.m_reqSerializer == null)
				{
					HostUI.m_reqSerializer = new XmlSerializer(typeof(connexionRequest));
					HostUI.m_respSerializer = new XmlSerializer(typeof(connexionResponse));
				}
				using (Stream stream = webRequest.GetRequestStream())
				{
					HostUI.m_reqSerializer.Serialize(stream, m_Request);
				}
				m_Response = (HttpWebResponse)webRequest.GetResponse();
				connexionResponse response = (connexionResponse)HostUI.m_respSerializer.Deserialize(m_Response.GetResponseStream());
				LogResponseTime(dtStart);
				if (response.Item == null)
				{
					return false;
				}
				responseObject = response.Item;
				responseType = response.Item.GetType();
				return true;
			}
			catch (WebException x)
			{
				HttpWebResponse errorResponse = x.Response as HttpWebResponse;
				if (errorResponse != null)
				{
					ErrorWebResponse error = new ErrorWebResponse();
					error.statusCode = errorResponse.StatusCode;
					using (StreamReader reader = new StreamReader(errorResponse.GetResponseStream()))
					{
						error.sMessage = reader.ReadToEnd();
					}
					if (error.sMessage == "")
					{
						error.sMessage = errorResponse.StatusDescription;
					}
					HostUI.ErrorWebResponse = error;
					errorResponse.Close();
				}
				responseObject = x.Message;
			}
			catch (InvalidOperationException x)
			{
				// The answer was not a connexionResponse.
				responseObject = x.Message;
			}
			return false;
		}

		public void Close()
		{
			if (m_Response != null)
			{
				m_Response.Close();
				m_Response = null;
			}
		}

		/// <summary>
		/// Logs the time a response took when it reached the threshold (milliseconds).
		/// </summary>
		private void LogResponseTime(DateTime dtStart)
		{
			int nMilliseconds = (int)DateTime.Now.Subtract(dtStart).TotalMilliseconds;
			if (m_bLogResponseStats && nMilliseconds >= m_nLogResponseStatsThreshold)
			{
				HostUI.AppendToLog("OnlineResponseStats.log", m_Request.RequestType + "\t" + m_nDatabaseId + "\t" + nMilliseconds + " ms");
			}
		}

		/// <summary>
		/// Turns a record of a search response into the record type of its database.
		/// </summary>
		public static bool ConvertRecordToCDFType(databaseId nDatabaseId, ref object record)
		{
			Type recordType = null;
			switch (nDatabaseId)
			{
				case databaseId.oluc:
					recordType = typeof(CDFRecType);
					break;
				case databaseId.corc3Save:
				case databaseId.BibReview:
					recordType = typeof(CDFRecType1);
					break;
				case databaseId.corc3constantData:
					recordType = typeof(CDFRecType2);
					break;
				case databaseId.CorcAuthDB:
				case databaseId.AuthHistory:
					recordType = typeof(CDFRecType3);
					break;
				case databaseId.CorcAuthDBSave:
				case databaseId.AuthReview:
					recordType = typeof(CDFRecType4);
					break;
				case databaseId.corcauthconstantData:
					recordType = typeof(CDFRecType5);
					break;
			}
			if (record == null || recordType == null)
			{
				return false;
			}
			if (record.GetType() == recordType)
			{
				return true;
			}
			// The record types share their element names, so the record's XML is read again as
			// the database's type under that type's root name.
			XmlDocument doc = new XmlDocument();
			using (StringWriter writer = new StringWriter())
			{
				new XmlSerializer(record.GetType()).Serialize(writer, record);
				doc.LoadXml(writer.ToString());
			}
			XmlElement root = doc.CreateElement(recordType.Name);
			while (doc.DocumentElement.HasChildNodes)
			{
				root.AppendChild(doc.DocumentElement.FirstChild);
			}
			foreach (XmlAttribute attribute in doc.DocumentElement.Attributes)
			{
				if (attribute.Prefix == "" && attribute.Name != "xmlns")
				{
					root.SetAttribute(attribute.Name, attribute.Value);
				}
			}
			try
			{
				record = new XmlSerializer(recordType).Deserialize(new XmlNodeReader(root));
			}
			catch (InvalidOperationException)
			{
				return false;
			}
			return true;
		}
	}
}
