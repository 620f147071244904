// Part of the host stand-in (see Host.cs): the SQLite file that holds its state.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace HostServer
{
	/// <summary>
	/// The host stand-in's SQLite file. Every helper takes the SQL and its values; the values are
	/// bound in order as @p0, @p1, ...
	/// </summary>
	internal class Store
	{
		private SqliteConnection m_Connection;

		internal Store(string sPath)
		{
			m_Connection = new SqliteConnection("Data Source=" + sPath);
			m_Connection.Open();
		}

		private SqliteCommand Command(string sSql, object[] aoValues)
		{
			SqliteCommand command = m_Connection.CreateCommand();
			command.CommandText = sSql;
			for (int i = 0; i < aoValues.Length; i++)
			{
				command.Parameters.AddWithValue("@p" + i, aoValues[i] ?? DBNull.Value);
			}
			return command;
		}

		/// <summary>
		/// Runs a statement; returns the number of rows it changed.
		/// </summary>
		internal int Execute(string sSql, params object[] aoValues)
		{
			using (SqliteCommand command = Command(sSql, aoValues))
			{
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Runs an INSERT; returns the new row's id.
		/// </summary>
		internal long Insert(string sSql, params object[] aoValues)
		{
			Execute(sSql, aoValues);
			return Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
		}

		/// <summary>
		/// The first column of the first row, or null when there is none.
		/// </summary>
		internal object Scalar(string sSql, params object[] aoValues)
		{
			using (SqliteCommand command = Command(sSql, aoValues))
			{
				object value = command.ExecuteScalar();
				return (value == DBNull.Value) ? null : value;
			}
		}

		internal DataTable Query(string sSql, params object[] aoValues)
		{
			using (SqliteCommand command = Command(sSql, aoValues))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				// the provider marks each column of a composite key unique: its constraints are not
				// enforced on rows that are only read
				DataSet set = new DataSet();
				set.EnforceConstraints = false;
				DataTable table = set.Tables.Add();
				table.Load(reader);
				return table;
			}
		}

		/// <summary>
		/// The first row of a query, or null.
		/// </summary>
		internal DataRow Row(string sSql, params object[] aoValues)
		{
			DataTable table = Query(sSql, aoValues);
			return (table.Rows.Count == 0) ? null : table.Rows[0];
		}
	}
}
