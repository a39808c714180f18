/*
 * Checks the program's data classes against rows written straight to the database. Each test signs
 * in first and makes its names unique with a GUID, so rows from other tests or earlier runs cannot
 * match its lookups or filters. Only the script test needs no database, and the login test reaches
 * the form's private controls and handler by reflection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Cello.Tests
{
	/// <summary>
	/// The program's data layer against the SQL Server stand-in and the schema of Cello/db.
	/// </summary>
	public class DatabaseTests
	{
		/// <summary>
		/// Uses its own connection for each call and returns the new row's id, which ExecuteScalar
		/// reads from the RETURNING result and which is then converted to int.
		/// </summary>
		static int Insert(string name)
		{
			using (SqlConnection connection = new SqlConnection(Helper.GetDatabaseConnectionString()))
			using (SqlCommand command = new SqlCommand("INSERT INTO bank (name, sortcode) VALUES (@name, '11-22-33') RETURNING id", connection))
			{
				command.Parameters.AddWithValue("@name", name);
				connection.Open();
				return Convert.ToInt32(command.ExecuteScalar());
			}
		}

		[Fact]
		public void AListReturnsTheInsertedRowsKeyedByID()
		{
			Database.SignIn();
			string name = "Bank " + Guid.NewGuid().ToString("N");
			int first = Insert(name + " A"), second = Insert(name + " B");

			using (BankList banks = new BankList())
			{
				Assert.True(banks.Open());
				// Rows.Find needs a primary key, so this check is what lets the two lookups below
				// go by inserted id.
				Assert.Equal("ID", banks.DataTable.PrimaryKey[0].ColumnName);
				Assert.Equal(name + " A", banks.DataTable.Rows.Find(first)["Name"]);
				Assert.Equal(name + " B", banks.DataTable.Rows.Find(second)["Name"]);
			}
		}

		[Fact]
		public void ARefreshReloadsTheRowsTheTableWasOpenedWith()
		{
			Database.SignIn();
			string name = "Bank " + Guid.NewGuid().ToString("N");
			Insert(name + " A");
			int second = Insert(name + " B");

			// Opened by its row id, as a bank is.
			using (Bank bank = new Bank(second))
			{
				Assert.True(bank.Refresh());
				Assert.Equal(1, bank.Count);
				Assert.Equal(name + " B", bank.GetFieldAsString("Name"));
			}
			// Opened by a filter.
			using (DataObject banks = new DataObject())
			{
				banks.AddParameter("@Name", name + " B");
				Assert.True(banks.OpenTable("Bank"));
				Assert.True(banks.Refresh());
				Assert.Equal(1, banks.Count);
				Assert.Equal(second, banks.GetFieldAsInt("ID"));
			}
		}

		[Fact]
		public void AnOutputParameterComesBack()
		{
			Database.SignIn();
			int count = -1, before;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@Result", -1, ParameterDirection.Output);
				Assert.True(data.Open("Agency_GetCount", ref count));
			}
			before = count;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				Assert.True(data.Open("Agency_Add", ref count));
			}
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@Result", -1, ParameterDirection.Output);
				Assert.True(data.Open("Agency_GetCount", ref count));
			}
			// Holds only if nothing else adds an agency between the two counts. Agency_Add wrote
			// its new id into count, and the second count call then overwrote it.
			Assert.Equal(before + 1, count);
		}

		[Fact]
		public void AFailingProcedureReachesTheLog()
		{
			Database.SignIn();
			string message = null;
			// Kept in a variable so the same delegate is removed in finally; the event is static
			// and would otherwise outlive the test.
			Log.OnNewMessageDelegate handler = text => message = text;
			Log.OnNewMessage += handler;
			try
			{
				using (DataObject data = new DataObject())
				{
					// Text for the ID makes the procedure fail. Open returns false instead of
					// throwing, and the error text reaches the log.
					data.AddParameter("@ID", "not a number");
					Assert.False(data.Open("Agency_GetByID"));
				}
			}
			finally { Log.OnNewMessage -= handler; }
			Assert.Contains("invalid input syntax", message);
		}

		[Fact]
		public void ANewCodeGivesBackTheKeyItIsStoredUnder()
		{
			Database.SignIn();
			string title = "Title " + Guid.NewGuid().ToString("N");
			int id = Code.GetOrAddCode(Code.CodeTypes.Title, title);
			Assert.True(id > 0);
			Assert.Equal(title, Code.GetDescription(id));
		}

		[Fact]
		public void AScriptWithNewlineEndingsIsSplitAtItsGoLines()
		{
			// Two GO-separated statements give two blocks, and the leading GO adds no empty one.
			// Each block ends in CRLF even though the input used bare newlines.
			StringList blocks = SQLServer.BrakeUpScript("GO\nUPDATE bank SET name = 'A'\nGO\nUPDATE bank SET name = 'B'\n");
			Assert.Equal(2, blocks.Count);
			Assert.Equal("UPDATE bank SET name = 'A'\r\n", blocks[0]);
			Assert.Equal("UPDATE bank SET name = 'B'\r\n", blocks[1]);
		}

		[Fact]
		public void TheLoginRefusesAWrongPassword()
		{
			Database.SignIn();
			using (UserLoginForm login = new UserLoginForm())
			{
				BindingFlags inner = BindingFlags.NonPublic | BindingFlags.Instance;
				((StandardControls.TextControl)typeof(UserLoginForm).GetField("userNameControl", inner).GetValue(login)).Text = "admin";
				((StandardControls.TextControl)typeof(UserLoginForm).GetField("passwordControl", inner).GetValue(login)).Text = "wrong";
				// The finally puts the shared static password back to "admin", which other tests
				// sign in with, whether or not the assertions pass.
				try
				{
					typeof(UserLoginForm).GetMethod("OkButton_Click", inner).Invoke(login, new object[] { null, EventArgs.Empty });
					Assert.Null(login.User);
					Assert.NotEqual(DialogResult.OK, login.DialogResult);
				}
				finally { AppConfig.Password = "admin"; }
			}
		}
	}
}
