using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// The T-SQL that the program's own code sends, through the SQL Server stand-in: the generic table
	/// save (an insert that asks for SCOPE_IDENTITY(), then an update), the database backup, and an invoice posted
	/// through the accounts link to the accounts database's stand-in (stubs/AccountsDatabase, database Accounts).
	/// </summary>
	public class StandInTests
	{
		[Fact]
		public void InvoicePostedThroughTheAccessLinkReachesTheSalesLedger()
		{
			int link = Insert("INSERT INTO accountsdatabaselink (description, databasename) VALUES (@p0, @p1) RETURNING id", "Accounts stand-in", "Accounts");
			string code = "Q" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
			int agency = Insert("INSERT INTO agency (name, reference, accountsdatabaselinkid, isadminfeefixedvalue, adminfee) VALUES (@p0, @p1, @p2, true, 40) RETURNING id", "Quay Yachting", code, link);
			int contractor = Insert("INSERT INTO contractor (surname, reference) VALUES (@p0, @p1) RETURNING id", "Halyard", code + "C");
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid) VALUES (@p0, @p1, (SELECT min(id) FROM currency)) RETURNING id", contractor, agency);
			int payRate = Insert("INSERT INTO contractpayrate (contractorid, contractid, name, amount) VALUES (@p0, @p1, @p2, @p3) RETURNING id", contractor, contract, "Day rate", 200m);
			StringList errors = new StringList();
			int timesheet;
			using (Timesheet sheet = new Timesheet(-1))
			{
				sheet.SetFieldValue("ContractorID", contractor);
				sheet.SetFieldValue("ContractID", contract);
				sheet.SetFieldValue("Reference", code + "C_1");
				sheet.SetFieldValue("PayDate", DateTime.Today);
				Assert.True(sheet.Save(ref errors), errors.Text);
				timesheet = sheet.ID;
			}
			using (TimesheetDetailForm form = new TimesheetDetailForm(timesheet))
			{
				Assert.True(form.AddItem(payRate, "Day rate", 5, 200m, false, ref errors), errors.Text);
				Assert.True(form.AddItem(payRate, "Overtime", 2, 50m, false, ref errors), errors.Text);
			}
			// VAT at 20 % on both items (the timesheet window sets none).
			Scalar("Cello", "UPDATE timesheetitem SET vat = cost / 5 WHERE timesheetid = @p0", timesheet);
			using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(new[] { timesheet }))
				Assert.True(form.CreateInvoices(new[] { timesheet }, "Consolidate", DateTime.Today, 30, false, ref errors), errors.Text);
			int invoice = Insert("SELECT id FROM agencyinvoice WHERE agencyid = @p0", agency);
			string reference = Convert.ToString(Scalar("Cello", "SELECT reference FROM agencyinvoice WHERE id = @p0", invoice));

			// The link's settings, in the settings row as the settings window keeps them, put back after.
			WithAccessLedger(() =>
			{
				// The agency becomes a customer of the accounts package, as saving it does.
				using (AccountsDatabaseLink accounts = AccountsDatabaseLinkFactory.GetClass(link))
					Assert.True(accounts.SynchronizeAgency(agency, ref errors), errors.Text);
				// As the invoice list's Post does it, after the user agrees.
				Assert.True(AgencyInvoice.PostInvoiceToAccess(invoice, ref errors), errors.Text);
				Assert.True(AgencyInvoice.ConfirmDocument(invoice, ref errors), errors.Text);
			});

			// 5 days at 200 and 2 at 50, their VAT (220) once, and the agency's admin fee of 40.
			Assert.Equal(1360m, Convert.ToDecimal(Scalar("Accounts", "SELECT st_gross FROM sl_transactions WHERE st_header_ref = @p0 AND st_copycust = @p1 AND st_trantype = 'INV'", reference, code)));
		}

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

			// As the Settings window's Backup Database button calls it; its closing message box is answered.
			using (Timer timer = new Timer { Interval = 100 })
			{
				timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
				timer.Start();
				Admin.BackupDatabase(file);
			}

			Assert.True(new FileInfo(file).Length > 0);
			File.Delete(file);
		}
	}
}
