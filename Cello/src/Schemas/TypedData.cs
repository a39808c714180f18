using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Cello.Schemas
{
	/// <summary>
	/// A table of a typed data set: its columns are given by the subclass, its rows are TRow.
	/// </summary>
	public class TypedTable<TRow> : DataTable, IEnumerable<TRow> where TRow : DataRow
	{
		protected TypedTable(string tableName, params object[] columns) : base(tableName)
		{
			// columns: name, type, name, type...
			for (int i = 0; i < columns.Length; i += 2)
				Columns.Add((string)columns[i], (Type)columns[i + 1]);
		}

		protected override Type GetRowType()
		{
			return typeof(TRow);
		}

		protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
		{
			return (TRow)Activator.CreateInstance(typeof(TRow), builder);
		}

		public IEnumerator<TRow> GetEnumerator()
		{
			foreach (DataRow row in Rows)
				yield return (TRow)row;
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// Base of the table adapters: fills typed tables from stored procedures and writes their
	/// changed rows back through the table's _Insert, _Update and _Delete procedures.
	/// </summary>
	public class TableAdapterBase : System.ComponentModel.Component
	{
		private SqlConnection connection;

		public bool ClearBeforeFill { get; set; } = true;

		public SqlConnection Connection
		{
			get
			{
				if (connection == null)
					connection = new SqlConnection(Helper.GetDatabaseConnectionString());
				return connection;
			}
			set { connection = value; }
		}

		private SqlCommand Command(string procedure, object[] parameters)
		{
			SqlCommand command = new SqlCommand(procedure, Connection);
			command.CommandType = CommandType.StoredProcedure;
			// parameters: name, value, name, value...
			for (int i = 0; i < parameters.Length; i += 2)
				command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
			return command;
		}

		protected T Fill<T>(T table, string procedure, params object[] parameters) where T : DataTable
		{
			if (ClearBeforeFill)
				table.Clear();
			using (SqlDataAdapter adapter = new SqlDataAdapter(Command(procedure, parameters)))
				adapter.Fill(table);
			return table;
		}

		protected int Execute(string procedure, params object[] parameters)
		{
			using (SqlCommand command = Command(procedure, parameters))
			{
				Connection.Open();
				try { return command.ExecuteNonQuery(); }
				finally { Connection.Close(); }
			}
		}

		/// <summary>
		/// Sends each added, changed or deleted row to TABLE_Insert/_Update/_Delete with a parameter
		/// per column, and gives the number of rows written.
		/// </summary>
		protected int Update(DataTable table)
		{
			int count = 0;
			foreach (DataRow row in table.Select(null, null, DataViewRowState.Added | DataViewRowState.ModifiedCurrent | DataViewRowState.Deleted))
			{
				List<object> parameters = new List<object>();
				if (row.RowState == DataRowState.Deleted)
				{
					parameters.Add("@ID");
					parameters.Add(row["ID", DataRowVersion.Original]);
				}
				else
				{
					foreach (DataColumn column in table.Columns)
					{
						parameters.Add("@" + column.ColumnName);
						parameters.Add(row[column]);
					}
				}
				string action = row.RowState == DataRowState.Added ? "_Insert" : row.RowState == DataRowState.Deleted ? "_Delete" : "_Update";
				Execute(table.TableName + action, parameters.ToArray());
				count++;
			}
			table.AcceptChanges();
			return count;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && connection != null)
				connection.Dispose();
			base.Dispose(disposing);
		}
	}
}
