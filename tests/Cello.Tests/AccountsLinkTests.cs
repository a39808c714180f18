using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cello.StandardControls;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// The ACCESS accounts link, set as Settings › Linked Data sets it, with the accounts database's stand-in
	/// (stubs/AccountsDatabase, database Accounts): a payment allocated in the agency payment allocation window, and the
	/// contractor payment that allocation makes, processed from its window.
	/// </summary>
	public class AccountsLinkTests
	{
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		static void Click(Control button)
		{
			if (button is ButtonControl)
				button = button.Controls.OfType<Button>().First();
			typeof(Control).GetMethod("OnClick", ANY).Invoke(button, new object[] { EventArgs.Empty });
		}

		/// <summary>Clicks the grid's row holding the ID, as a user's single click on it.</summary>
		static void ClickRow(GridControl grid, int id)
		{
			DataGridView view = grid.Controls.OfType<DataGridView>().Concat(grid.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<DataGridView>())).First();
			int row = Enumerable.Range(0, view.Rows.Count).First(r => Convert.ToInt32(grid.GridMainView.GetRowCellValue(r, "ID")) == id);
			typeof(DataGridView).GetMethod("OnCellMouseClick", ANY).Invoke(view, new object[] {
				new DataGridViewCellMouseEventArgs(0, row, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
		}

		/// <summary>
		/// Answers the allocation windows as they open, typing each amount in turn and pressing OK, and closes the
		/// program's message boxes, keeping their text.
		/// </summary>
		static Timer Answer(Queue<decimal> amounts, List<string> messages)
		{
			Timer timer = new Timer { Interval = 200 };
			HashSet<Form> seen = new HashSet<Form>();
			Form answered = null;
			int answeredAfter = 0;
			timer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToArray())
				{
					if (seen.Add(box))
					{
						FieldInfo text = box.GetType().GetField("msgbox_text", ANY);
						messages.Add(text != null ? Convert.ToString(text.GetValue(box)) : box.Text);
						box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Yes" || b.Text.Replace("&", "") == "OK").PerformClick();
					}
					return;
				}
				AgencyPaymentAllocationDetailForm detail = Application.OpenForms.OfType<AgencyPaymentAllocationDetailForm>().FirstOrDefault();
				if (detail == null || amounts.Count == 0 || (detail == answered && messages.Count == answeredAfter))
					return;
				answered = detail;
				answeredAfter = messages.Count;
				NumberControl amount = Field<NumberControl>(detail, "AllocationAmountNumber");
				amount.Value = amounts.Dequeue();
				UI.UpdateDataBoundControl(amount);
				// Posted, so that the tick ends and the timer answers the message boxes the click opens.
				detail.BeginInvoke((Action)(() => Click(Field<Control>(detail, "OKButton"))));
			};
			timer.Start();
			return timer;
		}

		/// <summary>Signed in as after the login form, whose LoggedIn flag the rights checks read.</summary>
		static void SignIn()
		{
			Database.SignIn();
			User admin = new User("admin");
			Security.Initialize(admin);
			admin.LogIn();
		}

		/// <summary>The purchase ledger analysis codes: the salary as an invoice, the net paid as a payment.</summary>
		static void AnalysisCodes()
		{
			Scalar("Cello", "INSERT INTO contractorpaymentaccountsanalysiscode (paymentvalueid, analysiscode, description, isnegative) " +
				"SELECT id, CASE description WHEN 'Salary' THEN '5000' ELSE '2100' END, description, description = 'Payment' FROM code WHERE type = 'PaymentValue' AND description IN ('Salary', 'Payment') " +
				"AND NOT EXISTS (SELECT 1 FROM contractorpaymentaccountsanalysiscode)");
		}

		[Fact]
		public void AllocatedPaymentAndProcessedContractorPaymentReachTheLedgers()
		{
			SignIn();
			Setting.Global.SetFieldValue("EmployerNI", 13.8m);
			Setting.Global.SetFieldValue("NIThreshold", 8632m);
			Setting.Global.SetFieldValue("MinimumWageAmount", 8.91m);
			Setting.Global.SetFieldValue("HolidayRatePercent", 12.07m);
			int link = Insert("INSERT INTO accountsdatabaselink (description, databasename) VALUES (@p0, @p1) RETURNING id", "Accounts stand-in", "Accounts");
			string code = "A" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
			int currency = Insert("SELECT min(id) FROM currency");
			int agency = Insert("INSERT INTO agency (name, reference, accountsdatabaselinkid, isadminfeefixedvalue, adminfee, forcefullyallocatedinvoice) VALUES (@p0, @p1, @p2, true, 40, false) RETURNING id", "Quay Yachting", code, link);
			int batch = Insert("INSERT INTO batchcode (description, code, analysiscode) VALUES ('Receipts', 'REC', '1200') RETURNING id");
			Insert("INSERT INTO bankaccount (agencyid, currencyid, useasdefaultaccount, number, sort, batchcodeid) VALUES (@p0, @p1, true, '11112222', '200000', @p2) RETURNING id", agency, currency, batch);
			int contractor = Insert("INSERT INTO contractor (surname, forenames, reference, agencyid, accountsdatabaselinkid) VALUES ('Halyard', 'Jack', @p0, @p1, @p2) RETURNING id", code + "C", agency, link);
			Insert("INSERT INTO bankaccount (contractorid, useasdefaultaccount, number, sort) VALUES (@p0, true, '12345678', '112233') RETURNING id", contractor);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid, payschemeid) VALUES (@p0, @p1, @p2, @p3) RETURNING id",
				contractor, agency, currency, (int)ContractorPaymentScheme.SchemeTypes.Umbrella);
			int payRate = Insert("INSERT INTO contractpayrate (contractorid, contractid, name, amount) VALUES (@p0, @p1, @p2, @p3) RETURNING id", contractor, contract, "Day rate", 200m);
			StringList errors = new StringList();
			// Two timesheets of 5 and 3 days, each invoiced on its own.
			foreach (int days in new[] { 5, 3 })
			{
				int timesheet;
				using (Timesheet sheet = new Timesheet(-1))
				{
					sheet.SetFieldValue("ContractorID", contractor);
					sheet.SetFieldValue("ContractID", contract);
					sheet.SetFieldValue("Reference", code + "C_" + days);
					sheet.SetFieldValue("PayDate", DateTime.Today);
					Assert.True(sheet.Save(ref errors), errors.Text);
					timesheet = sheet.ID;
				}
				using (TimesheetDetailForm form = new TimesheetDetailForm(timesheet))
					Assert.True(form.AddItem(payRate, "Day rate", days, 200m, false, ref errors), errors.Text);
				using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(new[] { timesheet }))
					Assert.True(form.CreateInvoices(new[] { timesheet }, "Consolidate", DateTime.Today, 30, false, ref errors), errors.Text);
			}
			int first = Insert("SELECT min(id) FROM agencyinvoice WHERE agencyid = @p0", agency);
			int second = Insert("SELECT max(id) FROM agencyinvoice WHERE agencyid = @p0", agency);
			AnalysisCodes();
			// The day's exchange rates, which the allocation window asks for first: every currency's, as Currency_UpdateDayRateByID
			// sets them (BankFileTests adds a currency with none).
			Scalar("Cello", "UPDATE currency SET currencydayratevalue = coalesce(currencydayratevalue, 1), ratedate = @p0 WHERE NOT coalesce(\"default\", false)", DateTime.Now);
			int payment = Insert("INSERT INTO agencypayment (agencyid, amount, receiveddate, currencyid, reference, isfullyallocated) VALUES (@p0, 1500, @p1, @p2, @p3, false) RETURNING id",
				agency, DateTime.Today, currency, code + "P");

			List<string> messages = new List<string>();
			Queue<decimal> amounts = null;
			WithAccessLedger(() =>
			{
				using (AccountsDatabaseLink accounts = AccountsDatabaseLinkFactory.GetClass(link))
					Assert.True(accounts.SynchronizeAgency(agency, ref errors), errors.Text);
				foreach (int invoice in new[] { first, second })
				{
					Assert.True(AgencyInvoice.PostInvoiceToAccess(invoice, ref errors), errors.Text);
					Assert.True(AgencyInvoice.ConfirmDocument(invoice, ref errors), errors.Text);
				}

				// The first invoice (1000) takes its whole cost; the second (600) is offered 600 first, more than is
				// left of the payment (500), which the window refuses, then 500.
				amounts = new Queue<decimal>(new[] { 1000m, 600m, 500m });
				using (AgencyPaymentAllocationForm form = new AgencyPaymentAllocationForm())
				using (Timer timer = Answer(amounts, messages))
				{
					form.Show();
					GridControl payments = Field<GridControl>(form, "agencyPaymentListGrid");
					GridControl invoices = Field<GridControl>(form, "agencyInvociesListGrid");
					// The second invoice is opened again if Mono closed its window on the refusal.
					foreach (int invoice in new[] { first, second, second })
						if (amounts.Count > 0)
						{
							ClickRow(payments, payment);
							ClickRow(invoices, invoice);
							Click(Field<Control>(form, "allocateButton"));
						}
				}

				// The contractor payment the first allocation made, processed from its window.
				int contractorPayment = Insert("SELECT id FROM contractorpayment WHERE timesheetid = (SELECT min(id) FROM timesheet WHERE contractorid = @p0)", contractor);
				using (ContractorPaymentDetailForm form = new ContractorPaymentDetailForm(contractorPayment))
				using (Timer timer = Answer(amounts, messages))
				{
					form.Show();
					Control process = Field<Control>(form, "markAsProcessedButton");
					Assert.True(process.Enabled);
					Click(process);
				}
			});
			Assert.Contains(messages, m => m.Contains(AgencyPaymentAllocation.ERROR_PAYMENTEXCEEDSREMAININGAMT));
			Assert.Empty(amounts);

			// In the stand-in: the payment posted once per allocation under its reference, each allocated in full
			// against its invoice, the invoice's admin fee (and the rest of the second) left unallocated.
			Assert.Contains("The task has completed.", messages);
			string firstReference = Convert.ToString(Scalar("Cello", "SELECT reference FROM agencyinvoice WHERE id = @p0", first));
			// The processed contractor payment in the purchase ledger: its salary invoiced, its net paid.
			Assert.Equal("INV 1000, PAY -1000", Convert.ToString(Scalar("Accounts", "SELECT string_agg(pt_trantype || ' ' || trim_scale(pt_gross), ', ' ORDER BY pt_trantype) FROM pl_transactions WHERE pt_copysupp = @p0 AND pt_header_ref = @p1", code + "C", firstReference)));

			foreach (object[] expected in new[] { new object[] { first, 1000m, 40m }, new object[] { second, 500m, 140m } })
			{
				string reference = Convert.ToString(Scalar("Cello", "SELECT reference FROM agencyinvoice WHERE id = @p0", expected[0]));
				Assert.Equal(expected[1], Convert.ToDecimal(Scalar("Accounts", "SELECT sum(al_value) FROM sl_allocation_history JOIN sl_transactions ON st_primary = al_tran_primary WHERE al_ledger = 'S' AND st_copycust = @p0 AND st_description = @p1 AND st_trantype = 'PAY' AND st_header_ref = @p2 AND st_unallocated = 0", code, reference, code + "P")));
				Assert.Equal(expected[2], Convert.ToDecimal(Scalar("Accounts", "SELECT st_unallocated FROM sl_transactions JOIN sl_allocation_history ON st_primary = al_tran_primary WHERE al_ledger = 'S' AND st_copycust = @p0 AND st_header_ref = @p1 AND st_trantype = 'INV'", code, reference)));
			}
		}

		[Fact]
		public void ProcessedOffshorePaymentIsAllocatedAgainstItsInvoiceInThePurchaseLedger()
		{
			SignIn();
			int link = Insert("INSERT INTO accountsdatabaselink (description, databasename) VALUES (@p0, @p1) RETURNING id", "Accounts stand-in", "Accounts");
			string code = "O" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
			int currency = Insert("SELECT id FROM currency WHERE \"default\"");
			AnalysisCodes();
			int agency = Insert("INSERT INTO agency (name, reference, accountsdatabaselinkid) VALUES ('Offshore Yachting', @p0, @p1) RETURNING id", code, link);
			int contractor = Insert("INSERT INTO contractor (surname, forenames, reference, agencyid, accountsdatabaselinkid) VALUES ('Keel', 'Ian', @p0, @p1, @p2) RETURNING id", code + "C", agency, link);
			int account = Insert("INSERT INTO bankaccount (contractorid, currencyid, useasdefaultaccount, number, sort) VALUES (@p0, @p1, true, '12345678', '112233') RETURNING id", contractor, currency);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid, payschemeid) VALUES (@p0, @p1, @p2, @p3) RETURNING id",
				contractor, agency, currency, (int)ContractorPaymentScheme.SchemeTypes.OffShore);
			int invoice = Insert("INSERT INTO agencyinvoice (agencyid, reference, cost, vat, accountsdatabaselinkid) VALUES (@p0, @p1, 800, 0, @p2) RETURNING id", agency, code + "_1", link);
			int payment = Insert("INSERT INTO contractorpayment (agencyinvoiceid, agencyid, contractorid, contractid, currencyid, gross, net, status, dateofpayment) VALUES (@p0, @p1, @p2, @p3, @p4, 800, 800, -1, @p5) RETURNING id",
				invoice, agency, contractor, contract, currency, DateTime.Today);
			Insert("INSERT INTO contractorpaymentline (contractorpaymentid, bankaccountid, value, chapsline) VALUES (@p0, @p1, 800, false) RETURNING id", payment, account);

			System.Data.DataRow row = Setting.Global.DataTable.Rows[0];
			object kept = row["AccountsAppCode"];
			try
			{
				row["AccountsAppCode"] = "ACCESS";
				// As the payment window's Process does it, after the user agrees (the window itself does not open on a
				// payment with bank lines here: ContractorPaymentLine_Get gives no APIRate).
				using (ContractorPayment contractorPayment = new ContractorPayment(payment))
				{
					StringList errors = new StringList();
					Assert.True(contractorPayment.MarkOffshoreAsProcessed(ref errors, true), errors.Text);
				}
			}
			finally
			{
				row["AccountsAppCode"] = kept;
			}
			// Per analysis code, the bank line paid and the offshore invoice for the gross, allocated against each other.
			Assert.Equal("INV 800 0, PAY 800 0", Convert.ToString(Scalar("Accounts", "SELECT string_agg(DISTINCT pt_trantype || ' ' || trim_scale(pt_gross) || ' ' || trim_scale(pt_unallocated), ', ') " +
				"FROM pl_transactions WHERE pt_copysupp = @p0 AND pt_header_ref = @p1", code + "C", code + "_1")));
			Assert.Equal(0L, Scalar("Accounts", "SELECT count(*) FROM pl_transactions WHERE pt_copysupp = @p0 AND NOT EXISTS (SELECT 1 FROM sl_allocation_history WHERE al_ledger = 'P' AND al_tran_primary = pt_primary)", code + "C"));
		}

		[Fact]
		public void ForeignCurrencyInvoiceLinesEachCarryTheVatAtTheDayRate()
		{
			SignIn();
			int link = Insert("INSERT INTO accountsdatabaselink (description, databasename) VALUES (@p0, @p1) RETURNING id", "Accounts stand-in", "Accounts");
			string code = "F" + Guid.NewGuid().ToString("N").Substring(0, 7).ToUpper();
			int dollar = Insert("INSERT INTO currency (symbol, code, currencycode, isocode, description, currencydayratevalue) VALUES ('$', 'USD', 'USD', 'USD', 'Dollar', 2) RETURNING id");
			int agency = Insert("INSERT INTO agency (name, reference, accountsdatabaselinkid) VALUES ('Dollar Yachting', @p0, @p1) RETURNING id", code, link);
			int contractor = Insert("INSERT INTO contractor (surname, forenames, reference, agencyid, accountsdatabaselinkid) VALUES ('Boom', 'Bo', @p0, @p1, @p2) RETURNING id", code + "C", agency, link);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid, payschemeid) VALUES (@p0, @p1, @p2, @p3) RETURNING id",
				contractor, agency, dollar, (int)ContractorPaymentScheme.SchemeTypes.Umbrella);
			int payRate = Insert("INSERT INTO contractpayrate (contractorid, contractid, name, amount) VALUES (@p0, @p1, 'Day rate', 200) RETURNING id", contractor, contract);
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
			// Two days and three days, with VAT on the invoice.
			using (TimesheetDetailForm form = new TimesheetDetailForm(timesheet))
				foreach (int days in new[] { 2, 3 })
					Assert.True(form.AddItem(payRate, "Day rate", days, 200m, false, ref errors), errors.Text);
			Insert("UPDATE timesheetitem SET vat = 20 WHERE timesheetid = @p0 RETURNING id", timesheet);
			using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(new[] { timesheet }))
				Assert.True(form.CreateInvoices(new[] { timesheet }, "Consolidate", DateTime.Today, 30, false, ref errors), errors.Text);
			int invoice = Insert("SELECT max(id) FROM agencyinvoice WHERE agencyid = @p0", agency);

			WithAccessLedger(() =>
			{
				using (AccountsDatabaseLink accounts = AccountsDatabaseLinkFactory.GetClass(link))
					Assert.True(accounts.SynchronizeAgency(agency, ref errors), errors.Text);
				Assert.True(AgencyInvoice.PostInvoiceToAccess(invoice, ref errors), errors.Text);
			});
			// The invoice's VAT of 40 dollars is 20 pounds at the rate of 2, on each line alike.
			string reference = Convert.ToString(Scalar("Cello", "SELECT reference FROM agencyinvoice WHERE id = @p0", invoice));
			Assert.Equal("20 20", Convert.ToString(Scalar("Accounts", "SELECT string_agg(trim_scale(od_vat)::text, ' ' ORDER BY od_line_no) FROM ord_detail JOIN ord_header ON oh_primary = od_order_number WHERE oh_description = @p0", reference)));
		}

		[Fact]
		public void NewLinkIsAddedFromItsFormOnTheShippedReportsFolder()
		{
			SignIn();
			System.Data.DataRow row = Setting.Global.DataTable.Rows[0];
			object kept = row["AccountsAppCode"];
			row["AccountsAppCode"] = "ACCESS";
			string description = "Link " + Guid.NewGuid().ToString("N").Substring(0, 6);
			List<string> messages = new List<string>();
			try
			{
				// As Settings › Linked Data's New opens it: its invoice layouts are listed from the shared folder's Reports.
				using (AccountsDatabaseLinkDetailForm form = new AccountsDatabaseLinkDetailForm(-1))
				using (Timer timer = Answer(new Queue<decimal>(), messages))
				{
					form.Show();
					TextBox text = Field<TextBox>(form, "descriptionTextBox");
					text.Text = description;
					UI.UpdateDataBoundControl(text);
					Field<ComboBox>(form, "accountsDatabasesComboBox").Text = "Accounts";
					UI.UpdateDataBoundControl(Field<ComboBox>(form, "accountsDatabasesComboBox"));
					Click(Field<Control>(form, "OKButton"));
					Assert.Equal(DialogResult.OK, form.DialogResult);
				}
			}
			finally
			{
				row["AccountsAppCode"] = kept;
			}
			Assert.Empty(messages);
			Assert.Equal("Accounts", Convert.ToString(Scalar("Cello", "SELECT databasename FROM accountsdatabaselink WHERE description = @p0", description)));
		}
	}
}
