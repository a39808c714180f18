/*
 * Drives the payroll wizard and the admin edit form of contractor payments against rows added for
 * each test. Modal dialogs are answered by timers that poll Application.OpenForms for the visible
 * dialog and fill or close it, because the click that opens one does not return until it closes.
 * The constructor snapshots the global settings row and Dispose writes it back after each test,
 * since xUnit makes a new instance for each test.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// A payment carried through its forms: the payroll wizard from a paid invoice to the saved payment, and the admin
	/// edit of a stored payment.
	/// </summary>
	public class PaymentFlowTests : IDisposable
	{
		/// <summary>
		/// A copy of the settings row's values; ItemArray returns a new array, so later edits to
		/// the row leave this copy as it was.
		/// </summary>
		readonly object[] settings;

		// The wizard's test sets VAT, NI and payroll settings, which the wizard saves; the tests after it get the
		// settings back, in the database too.
		public PaymentFlowTests()
		{
			Database.SignIn();
			settings = ((System.Data.DataSet)Setting.Global.DataSet).Tables[0].Rows[0].ItemArray;
		}

		/// <summary>
		/// Assigning the saved array sets every column back at once, and Update then stores the
		/// row. A failed test therefore leaves no changed VAT, NI or payroll settings for the tests
		/// after it.
		/// </summary>
		public void Dispose()
		{
			((System.Data.DataSet)Setting.Global.DataSet).Tables[0].Rows[0].ItemArray = settings;
			Setting.Global.Update();
		}

		static void Click(object button)
		{
			((StandardControls.ButtonControl)button).DialogButton.PerformClick();
		}

		[Fact]
		public void PayrollWizardSavesTheManualPayrollValuesOfAPaidInvoice()
		{
			Database.SignIn();
			// Kept so the finally can restore it as well, which puts the in-memory code back even
			// before Dispose runs.
			string payroll = Setting.Global.GetFieldAsString("PayrollAppCode");
			foreach (string[] value in new[] { new[] { "VATRatePercent", "20" }, new[] { "CorporationTaxPerent", "19" }, new[] { "AccessVATCode", "1" }, new[] { "AccessZeroVATCode", "2" }, new[] { "PayrollAppCode", "MANUAL" } })
				Setting.Global.SetFieldValue(value[0], value[1]);
			Setting.Global.SetFieldValue("EmployerNI", 13.8m);
			Setting.Global.SetFieldValue("NIThreshold", 8632m);
			Setting.Global.SetFieldValue("MinimumWageAmount", 8.91m);
			Setting.Global.SetFieldValue("HolidayRatePercent", 12.07m);
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Wizard', 'WIZ') RETURNING id");
			int contractor = Insert("INSERT INTO contractor (surname, forenames, agencyid, reference) VALUES ('Wise', 'Will', @p0, 'WISE01') RETURNING id", agency);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, payschemeid, currencyid) VALUES (@p0, @p1, @p2, 1) RETURNING id",
				contractor, agency, (int)ContractorPaymentScheme.SchemeTypes.Umbrella);
			int invoice = InvoicedTimesheet(agency, contractor, contract, "WIZ_1", out _, out _);
			// Insert needs a returned id, so the update ends in RETURNING id. The invoice is
			// marked fully allocated and given its contractor before the wizard opens it.
			Insert("UPDATE agencyinvoice SET isfullyallocated = true, contractorid = @p1 WHERE id = @p0 RETURNING id", invoice, contractor);

			// The payroll values dialog the wizard opens modally: gross, tax and NI typed in, the net worked out, OK.
			Timer values = new Timer { Interval = 200 };
			values.Tick += (s, e) =>
			{
				PayrollValuesDetailForm form = Application.OpenForms.OfType<PayrollValuesDetailForm>().FirstOrDefault(f => f.Visible);
				if (form == null) return;
				values.Stop();
				Field<Control>(form, "grossEditBox").Text = "1000";
				Field<Control>(form, "taxEditBox").Text = "150";
				Field<Control>(form, "employeeNIEditBox").Text = "60";
				// Blanked so the net checked later cannot be a leftover. The Enter handler is then
				// called directly, with the form as sender, as focusing the box would call it.
				Field<Control>(form, "netPayEditBox").Text = "";
				form.GetType().GetMethod("netPayEditBox_Enter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });
				Click(Field<object>(form, "OKButton"));
			};
			int paymentID;
			Timer messages = DismissMessages();
			try
			{
				using (ContractorPaymentForm wizard = new ContractorPaymentForm(invoice))
				{
					wizard.Show();
					Field<Control>(wizard, "allowableExpensesTextBox").Text = "25";
					// Started only now, just before Next opens the values dialog; the tick stops
					// the timer once it has found the form.
					values.Start();
					Click(Field<object>(wizard, "nextButton"));
					// After the first Next the button reads Finish, so one more click completes
					// the wizard.
					Assert.Equal("Finish", Field<Control>(wizard, "nextButton").Text);
					Click(Field<object>(wizard, "nextButton"));
					Assert.Equal(DialogResult.OK, wizard.DialogResult);
					// Read before the wizard is disposed; the stored payment is then reloaded by
					// this id.
					paymentID = Field<ContractorPayment>(wizard, "contractorPayment").ID;
				}
			}
			finally
			{
				// Both timers are disposed even when an assertion fails, so no poll keeps ticking
				// into the next test.
				values.Dispose();
				messages.Dispose();
				Setting.Global.SetFieldValue("PayrollAppCode", payroll);
			}
			using (ContractorPayment payment = new ContractorPayment(paymentID))
			{
				Assert.Equal(contractor, payment.GetFieldAsInt("ContractorID"));
				Assert.Equal(1000m, payment.GetFieldAsDecimal("Gross"));
				// Gross of 1000 less 150 tax and 60 NI, plus 25 allowable expenses, gives 815.
				Assert.Equal(1000m - 150m - 60m + 25m, payment.GetFieldAsDecimal("Net"));
			}
		}

		[Fact]
		public void AdminEditStoresTheNewValuesAndAuditsTheOldOnes()
		{
			Database.SignIn();
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Admin', 'ADM') RETURNING id");
			int contractor = Insert("INSERT INTO contractor (surname, forenames, agencyid) VALUES ('Fixer', 'Fay', @p0) RETURNING id", agency);
			int invoice = Insert("INSERT INTO agencyinvoice (agencyid, reference, cost) VALUES (@p0, 'ADM_1', 1200) RETURNING id", agency);
			// Stored directly with gross 1000 and net 790, so the form's old values are known.
			int payment = Insert("INSERT INTO contractorpayment (agencyinvoiceid, contractorid, gross, employeeni, employerni, net, totalsalary, nivalueinbase, niadmininbase, niinbase, grossinbase, status) VALUES (@p0, @p1, 1000, 60, 70, 790, '790', '60', 0, 60, 1000, -1) RETURNING id", invoice, contractor);

			using (DismissMessages())
			using (ContractorPaymentAdminEditForm form = new ContractorPaymentAdminEditForm(payment))
			{
				form.Show();
				Field<StandardControls.TextControl>(form, "GrossNewTextControl").Text = "1050";
				Field<StandardControls.TextControl>(form, "NetNewTextControl").Text = "840";
				// Save is private and returns bool, so it is invoked by reflection and its result
				// unboxed.
				Assert.True((bool)form.GetType().GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
			}

			using (ContractorPayment stored = new ContractorPayment(payment))
				Assert.Equal(new[] { 1050m, 840m }, new[] { stored.GetFieldAsDecimal("Gross"), stored.GetFieldAsDecimal("Net") });
			using (SqlConnection connection = new SqlConnection(Helper.GetDatabaseConnectionString()))
			using (SqlCommand command = new SqlCommand("SELECT grossold, grossnew, affectedcontractorpayments FROM contractorpaymentchangesaudit WHERE contractorpaymentid = @p0", connection))
			{
				command.Parameters.AddWithValue("@p0", payment);
				connection.Open();
				using (SqlDataReader reader = command.ExecuteReader())
				{
					Assert.True(reader.Read());
					// There is one audit row for this payment. It holds the old and new gross, and
					// the payment's id as text in the affected payments column.
					Assert.Equal(new object[] { 1000m, 1050m, payment.ToString() }, new object[] { reader.GetDecimal(0), reader.GetDecimal(1), reader.GetString(2) });
				}
			}
		}

		[Fact]
		public void AdminEditSavesAPaymentMadeByAllocation()
		{
			// This test does not sign in itself; the constructor's Database.SignIn has already run
			// for it.
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Allotted', 'ALT') RETURNING id");
			int contractor = Insert("INSERT INTO contractor (surname, forenames, agencyid) VALUES ('Allot', 'Al', @p0) RETURNING id", agency);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, payschemeid, currencyid) VALUES (@p0, @p1, @p2, 1) RETURNING id",
				contractor, agency, (int)ContractorPaymentScheme.SchemeTypes.Umbrella);
			int invoice = InvoicedTimesheet(agency, contractor, contract, "ALT_1", out int item, out _);
			StringList errors = new StringList();
			// As an allocation that pays the invoice makes its contractor payment.
			Assert.True(AgencyPaymentAllocation.CreateContractorPayments(new AgencyInvoice(invoice), null, false, ref errors), errors.Text);
			// The allocation stores the payment's id on the invoice item, and it is read back from
			// there to open the form.
			int payment = Insert("SELECT contractorpaymentid FROM agencyinvoiceitem WHERE id = @p0", item);

			using (DismissMessages())
			using (ContractorPaymentAdminEditForm form = new ContractorPaymentAdminEditForm(payment))
			{
				form.Show();
				Field<StandardControls.TextControl>(form, "NetNewTextControl").Text = "900";
				Assert.True((bool)form.GetType().GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
			}
			using (ContractorPayment stored = new ContractorPayment(payment))
				Assert.Equal(900m, stored.GetFieldAsDecimal("Net"));
		}
	}
}
