// Part of the host stand-in (see Host.cs): answers Batch > Holdings by record number.
using System;
using System.Collections;
using System.Data;
using ConnexionUISchema;

namespace HostServer
{
	/// <summary>
	/// Batch transactions: holdings set or deleted on the records of a list of record numbers
	/// (Batch > Holdings by VELTARIX Number), in the holdings table of the record actions.
	/// </summary>
	internal partial class Host
	{
		/// <summary>
		/// The result for each number: NOHITS for no such record, A78 when the holdings to set
		/// are there already (unless they may be set again), A80 when the holdings to delete are
		/// not there, A54 when the institution keeps local data on the record that may not be
		/// deleted, ok when done.
		/// </summary>
		private object Answer(batchHoldingsRequest request, Session session)
		{
			batchHoldingsResponse response = new batchHoldingsResponse();
			ArrayList alResults = new ArrayList();
			foreach (string sNumber in (request.recordNumbers == null) ? new string[0] : request.recordNumbers)
			{
				batchHoldings result = new batchHoldings();
				result.recordNum = sNumber;
				alResults.Add(result);
				long lNumber;
				DataRow master = long.TryParse(sNumber.Trim(), out lNumber) ? Master(databaseId.oluc, lNumber) : null;
				if (master == null)
				{
					result.statusCode = statusCode.NOHITS;
					continue;
				}
				result.Title = RecordXml.Text(RecordXml.Parse((string)master["xml"]), "245", "ab");
				bool bHeld = IsHeld(session, databaseId.oluc, lNumber);
				if (!request.deleteHoldings)
				{
					if (bHeld && !request.setHoldingsIfHeld)
					{
						result.statusCode = statusCode.A78;
						continue;
					}
					if (!bHeld)
					{
						m_Store.Execute("INSERT INTO holdings (db, number, inst_code) VALUES (@p0, @p1, @p2)",
							(int)databaseId.oluc, lNumber, session.InstitutionCode);
					}
				}
				else if (!bHeld)
				{
					result.statusCode = statusCode.A80;
					continue;
				}
				else if ((HasLocalData(session, databaseId.oluc, lNumber, "LBD") && !request.deleteLBDs)
					|| (HasLocalData(session, databaseId.oluc, lNumber, "LDR") && !request.deleteLDRs))
				{
					result.statusCode = statusCode.A54;
					continue;
				}
				else
				{
					m_Store.Execute("DELETE FROM local_data WHERE db = @p0 AND number = @p1 AND inst_code = @p2",
						(int)databaseId.oluc, lNumber, session.InstitutionCode);
					m_Store.Execute("DELETE FROM holdings WHERE db = @p0 AND number = @p1 AND inst_code = @p2",
						(int)databaseId.oluc, lNumber, session.InstitutionCode);
				}
				result.statusCode = statusCode.ok;
			}
			response.statusCode = statusCode.ok;
			response.batchHoldingsList = (batchHoldings[])alResults.ToArray(typeof(batchHoldings));
			return response;
		}
	}
}
