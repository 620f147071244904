using System;
using System.Net;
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

		public HTTPConnect(string sBaseURI, string sConnexionURI, connexionRequest request, databaseId nDatabaseId, bool bLogResponseStats, int nLogResponseStatsThreshold)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Sends the request and reads the response. responseType names the type expected on the
		/// way in and the type that came back on the way out.
		/// </summary>
		public bool GetResponse(ref Type responseType, out object responseObject)
		{
			throw new NotImplementedException();
		}

		public void Close()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Turns a record of a search response into the record type of its database.
		/// </summary>
		public static bool ConvertRecordToCDFType(databaseId nDatabaseId, ref object record)
		{
			throw new NotImplementedException();
		}
	}
}
