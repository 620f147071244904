// Stand-in for the outside Z39.50 client library (Z3950SearchLib) the program uses for Tools >
// Z39.50: it connects to the target the options name (host, port, database), searches it and
// disconnects. The Z39.50 work is handed on to Debian's libyaz (package libyaz5, libyaz.so.5)
// through its ZOOM C API: a connection to host:port for the database, a PQF search by the Bib-1
// use attribute, and each hit's raw ISO 2709 octets (record syntax USMARC). The target is a
// Z39.50 server of its own; the one shipped is Debian's Zebra (idzebra-2.0) serving
// stubs/Z3950Server/Sample.mrc as the database "Sample" (see the README).
using System;
using System.Runtime.InteropServices;

namespace Z3950SearchLib
{
	/// <summary>
	/// A connection to a Z39.50 target.
	/// </summary>
	public class Z3950Connection
	{
		/// <summary>
		/// Bib-1 use attributes the targets are searched by.
		/// </summary>
		public enum UseAttribute
		{
			PersonalName = 1,
			Title = 4,
			ISBN = 7,
			ISSN = 8,
			LocalNumber = 12,
			Subject = 21,
			Author = 1003,
			Any = 1016
		}

		private const string YAZ = "libyaz.so.5";

		[DllImport(YAZ)]
		private static extern IntPtr ZOOM_connection_create(IntPtr pOptions);
		[DllImport(YAZ)]
		private static extern void ZOOM_connection_option_set(IntPtr pConnection, string sKey, string sValue);
		[DllImport(YAZ)]
		private static extern void ZOOM_connection_connect(IntPtr pConnection, string sHost, int nPort);
		[DllImport(YAZ)]
		private static extern int ZOOM_connection_error(IntPtr pConnection, out IntPtr pMessage, out IntPtr pAddInfo);
		[DllImport(YAZ)]
		private static extern IntPtr ZOOM_connection_search_pqf(IntPtr pConnection, string sQuery);
		[DllImport(YAZ)]
		private static extern UIntPtr ZOOM_resultset_size(IntPtr pResultSet);
		[DllImport(YAZ)]
		private static extern IntPtr ZOOM_resultset_record(IntPtr pResultSet, UIntPtr nPos);
		[DllImport(YAZ)]
		private static extern IntPtr ZOOM_record_get(IntPtr pRecord, string sType, out int nLength);
		[DllImport(YAZ)]
		private static extern void ZOOM_resultset_destroy(IntPtr pResultSet);
		[DllImport(YAZ)]
		private static extern void ZOOM_connection_destroy(IntPtr pConnection);

		private string m_sHost;
		private int m_nPort;
		private string m_sDatabase;
		/// <summary>
		/// The ZOOM connection while connected; IntPtr.Zero otherwise.
		/// </summary>
		private IntPtr m_pConnection = IntPtr.Zero;

		public Z3950Connection(string sHost, int nPort, string sDatabase)
		{
			m_sHost = sHost;
			m_nPort = nPort;
			m_sDatabase = sDatabase;
		}

		/// <summary>
		/// The target as host:port/database.
		/// </summary>
		public string Target
		{
			get { return m_sHost + ":" + m_nPort.ToString() + "/" + m_sDatabase; }
		}

		public bool Connected
		{
			get { return m_pConnection != IntPtr.Zero; }
		}

		/// <summary>
		/// Connects to the target; throws Z3950Exception when it can't be reached.
		/// </summary>
		public void Connect()
		{
			IntPtr pConnection = ZOOM_connection_create(IntPtr.Zero);
			ZOOM_connection_option_set(pConnection, "databaseName", m_sDatabase);
			ZOOM_connection_option_set(pConnection, "preferredRecordSyntax", "usmarc");
			ZOOM_connection_connect(pConnection, m_sHost, m_nPort);
			string sError = Error(pConnection);
			if (sError != null)
			{
				ZOOM_connection_destroy(pConnection);
				throw new Z3950Exception("The Z39.50 target " + Target + " could not be reached: " + sError);
			}
			m_pConnection = pConnection;
		}

		public void Disconnect()
		{
			ZOOM_connection_destroy(m_pConnection);
			m_pConnection = IntPtr.Zero;
		}

		/// <summary>
		/// Searches the target for the records whose fields of the use attribute hold every word
		/// of the term. Returns the hits as ISO 2709 records.
		/// </summary>
		public byte[][] Search(UseAttribute eUse, string sTerm)
		{
			if (!Connected)
			{
				throw new Z3950Exception("Not connected to a Z39.50 target.");
			}
			// The words of the term as a word list (structure 6), quoted as PQF quotes a term.
			string sQuery = "@attr 1=" + ((int)eUse).ToString() + " @attr 4=6 \"" + sTerm.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
			IntPtr pResultSet = ZOOM_connection_search_pqf(m_pConnection, sQuery);
			try
			{
				string sError = Error(m_pConnection);
				int nHits = (sError == null) ? (int)ZOOM_resultset_size(pResultSet) : 0;
				byte[][] aabRecords = new byte[nHits][];
				for (int i = 0; i < nHits; i++)
				{
					int nLength = 0;
					IntPtr pRecord = ZOOM_resultset_record(pResultSet, (UIntPtr)i);
					IntPtr pData = (pRecord == IntPtr.Zero) ? IntPtr.Zero : ZOOM_record_get(pRecord, "raw", out nLength);
					if (pData == IntPtr.Zero)
					{
						sError = Error(m_pConnection) ?? "record " + (i + 1).ToString() + " was not sent";
						break;
					}
					aabRecords[i] = new byte[nLength];
					Marshal.Copy(pData, aabRecords[i], 0, nLength);
				}
				if (sError != null)
				{
					throw new Z3950Exception("The search of the Z39.50 target " + Target + " failed: " + sError);
				}
				return aabRecords;
			}
			finally
			{
				ZOOM_resultset_destroy(pResultSet);
			}
		}

		/// <summary>
		/// The connection's last error (its message and additional information), null for none.
		/// </summary>
		private static string Error(IntPtr pConnection)
		{
			IntPtr pMessage, pAddInfo;
			if (ZOOM_connection_error(pConnection, out pMessage, out pAddInfo) == 0)
			{
				return null;
			}
			string sAddInfo = Marshal.PtrToStringAnsi(pAddInfo);
			return Marshal.PtrToStringAnsi(pMessage) + (String.IsNullOrEmpty(sAddInfo) ? "" : " (" + sAddInfo + ")");
		}
	}

	/// <summary>
	/// A Z39.50 target could not be reached or refused a request.
	/// </summary>
	public class Z3950Exception : Exception
	{
		public Z3950Exception(string sMessage) : base(sMessage)
		{
		}
	}
}
