using System;
using System.IO;
using Xunit;

namespace Cello.Tests
{
	/// <summary>
	/// The T-SQL that the program's own code sends, through the SQL Server stand-in: the generic table
	/// save (an insert that asks for SCOPE_IDENTITY(), then an update) and the database backup.
	/// </summary>
	public class StandInTests
	{
		[Fact]
		public void BankIsInsertedAndUpdatedThroughTheTableSave()
		{
			Database.SignIn();
			string name = "Quay Bank " + Guid.NewGuid().ToString("N").Substring(0, 6);
			StringList errors = new StringList();
			int id;

			using (Bank bank = new Bank(-1))
			{
				bank.SetFieldValue("Name", name);
				bank.SetFieldValue("SortCode", "200000");
				Assert.True(bank.Save(ref errors), errors.Text);
				id = bank.ID;
			}
			Assert.True(id > 0);

			using (Bank bank = new Bank(id))
			{
				Assert.Equal(name, bank.GetFieldAsString("Name"));
				bank.SetFieldValue("Branch", "Harbour Street");
				Assert.True(bank.Save(ref errors), errors.Text);
			}

			using (Bank bank = new Bank(id))
				Assert.Equal("Harbour Street", bank.GetFieldAsString("Branch"));
		}

		[Fact]
		public void BackupDatabaseWritesItsFile()
		{
			Database.SignIn();
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bak");

			// As Admin.BackupDatabase sends it, less the message box.
			using (DataObject backup = new DataObject())
			{
				backup.AddParameter("@FileName", file);
				backup.AddParameter("@DatabaseName", Setting.Application.GetFieldAsString("DatabaseName"));
				Assert.True(backup.Execute("Admin_BackupDatabase"));
			}

			Assert.True(new FileInfo(file).Length > 0);
			File.Delete(file);
		}
	}
}
