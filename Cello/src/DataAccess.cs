/*
 * Builds in-memory tables from SQL text run on a caller's connection, and creates new connections
 * from the application's connection string. GetDataTable reads the reader's schema first to create
 * one typed column per result column, then copies each row by position. The other static methods
 * print reader rows or schema details to the console, and each closes or disposes the connection
 * it uses.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;

namespace Cello
{
	class DataAccess
	{

		/// <summary>
		/// Disposes the passed connection on exit, so the caller cannot reuse it afterwards.
		/// </summary>
		private static void HasRows(SqlConnection connection)
		{
			using (connection)
			{
				SqlCommand command = new SqlCommand(
					"SELECT CategoryID, CategoryName FROM Categories;",
					connection);
				connection.Open();

				SqlDataReader reader = command.ExecuteReader();

				if (reader.HasRows)
				{
					while (reader.Read())
					{
						Console.WriteLine("{0}\t{1}", reader.GetInt32(0),
							reader.GetString(1));
					}
				}
				else
				{
					Console.WriteLine("No rows found.");
				}
				reader.Close();
			}
		}

		static void RetrieveMultipleResults(SqlConnection connection)
		{
			using (connection)
			{
				SqlCommand command = new SqlCommand(
					"SELECT CategoryID, CategoryName FROM dbo.Categories;" +
					"SELECT EmployeeID, LastName FROM dbo.Employees", connection);
				connection.Open();

				SqlDataReader reader = command.ExecuteReader();

				// HasRows is checked for each result set, so the loop stops at the first empty set
				// even if later sets have rows.
				while (reader.HasRows)
				{
					Console.WriteLine("\t{0}\t{1}", reader.GetName(0),
						reader.GetName(1));

					while (reader.Read())
					{
						Console.WriteLine("\t{0}\t{1}", reader.GetInt32(0),
							reader.GetString(1));
					}
					reader.NextResult();
				}
			}
		}

		static void GetSchemaInfo(SqlConnection connection)
		{
			using (connection)
			{
				SqlCommand command = new SqlCommand(
					"SELECT CategoryID, CategoryName FROM Categories;",
					connection);
				connection.Open();

				SqlDataReader reader = command.ExecuteReader();
				DataTable schemaTable = reader.GetSchemaTable();

				foreach (DataRow myField in schemaTable.Rows)
				{
					foreach (DataColumn myProperty in schemaTable.Columns)
					{
						Console.WriteLine(string.Format("{0} = {1}",
							myProperty.ColumnName, myField[myProperty]));
					}

				}
			}
		}

		static void GetSchemaInfoConn()
		{
			SqlConnection connection = new SqlConnection();
			SqlCommand command = new SqlCommand();
			DataTable schemaTable;

			connection.ConnectionString =
				"Data Source=server;User ID=login;Password=password;Initial Catalog=Northwind";
			connection.Open();

			command.Connection = connection;
			command.CommandText = "SELECT * FROM Employees";

			// KeyInfo makes the schema table include primary key information for each column.
			SqlDataReader reader = command.ExecuteReader(CommandBehavior.KeyInfo);

			schemaTable = reader.GetSchemaTable();

			foreach (DataRow myField in schemaTable.Rows)
			{
				foreach (DataColumn myProperty in schemaTable.Columns)
				{
					Console.WriteLine(myProperty.ColumnName + " = " + myField[myProperty].ToString());
				}
				Console.WriteLine();
				Console.ReadLine();
			}

			reader.Close();
			connection.Close();
		}

		/// <summary>
		/// Needs cn already open, because the connection is neither opened nor closed here. On any
		/// failure the message is shown in a dialog and the table built so far, possibly empty, is
		/// returned.
		/// </summary>
		internal static DataTable GetDataTable(SqlConnection cn, string CommandText)
		{
			DataTable data = new DataTable();
			try
			{
				SqlCommand cmd = new SqlCommand();
				cmd.Connection = cn;
				cmd.CommandText = CommandText;

				SqlDataReader dr = cmd.ExecuteReader(CommandBehavior.KeyInfo);
				System.Data.DataTable schemaTable = dr.GetSchemaTable();
				ArrayList OrderedColumns = new ArrayList();
				string ColumnName = string.Empty;
				string DataType = string.Empty;

				foreach (DataRow myField in schemaTable.Rows)
				{
					foreach (DataColumn myProperty in schemaTable.Columns)
					{
						// Only the type name and result column name of each schema row are used to
						// build the table column.
						if (myProperty.ColumnName == "DataType" || myProperty.ColumnName == "ColumnName")
						{
							if(myProperty.ColumnName == "DataType")
								DataType = myField[myProperty].ToString();
							else
								ColumnName = myField[myProperty].ToString();
						}


					}
					// Duplicate result names get a numeric suffix added to the base name, so three
					// columns named ID become ID, ID1 and ID2.
					string uniqueName = ColumnName;
					for (int n = 1; data.Columns.Contains(uniqueName); n++)
						uniqueName = ColumnName + n;
					OrderedColumns.Add(CreateColumn(ref data, uniqueName, DataType).ColumnName);
				}

				while (dr.Read())
				{
					DataRow myRow = data.NewRow();
					for (int i = 0; i < OrderedColumns.Count; i++)
					{
						// Values are copied by ordinal, which relies on the columns being created
						// in the same order as the schema rows.
						myRow[i] = dr[i];
					}
					data.Rows.Add(myRow);
				}

				dr.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}

			return data;
		}

		/// <summary>
		/// Resolves the type from its full name, such as System.Int32. If that or the add fails,
		/// the exception is swallowed and either null or the unadded column is returned.
		/// </summary>
		private static DataColumn CreateColumn(ref DataTable dt, string ColumnName, string DataType)
		{
			DataColumn col = null;
			try
			{
				col = new DataColumn(ColumnName, System.Type.GetType(DataType));
				dt.Columns.Add(col);

			}
			catch
			{

			}
			return col;
		}

		/// <summary>
		/// Returns a new, unopened connection that the caller owns and must open and dispose.
		/// </summary>
		internal static SqlConnection GetConnection()
		{
			return new SqlConnection(Helper.GetDatabaseConnectionString());
		}
	}
}
