using System;
using System.Collections.Specialized;

namespace Connex
{
	/// <summary>
	/// Final actions on records: export and save to a local file.
	/// </summary>
	internal class FinalActions
	{
		/// <summary>
		/// Sends export data to the export destination chosen in the options.
		/// </summary>
		internal class ExportHandler
		{
			/// <summary>
			/// Sets the export connection used and the connections file it comes from.
			/// </summary>
			public void SetExportParameters(string sConnectionName, string sExportConnections)
			{
				throw new NotImplementedException();
			}

			/// <summary>
			/// Exports the record data; true on success.
			/// </summary>
			public bool Export(byte[] exportData)
			{
				throw new NotImplementedException();
			}
		}

		private AppDesktop m_App;

		public FinalActions(AppDesktop app)
		{
			m_App = app;
		}

		/// <summary>
		/// The export handler of the program.
		/// </summary>
		public ExportHandler AppExportHandler { get; set; }

		/// <summary>
		/// Starts an export of records that went through the crosswalk.
		/// </summary>
		public void StartDCExport()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Ends an export of records that went through the crosswalk.
		/// </summary>
		public void EndDCExport()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Saves the active record to the local save file.
		/// </summary>
		public void SaveToLocalFile(bool bFlag1, bool bFlag2, bool bFlag3, bool bFlag4)
		{
			throw new NotImplementedException();
		}
	}
}
