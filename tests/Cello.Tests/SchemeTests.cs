/*
 * Checks the contractor payment schemes' figures. Most tests build a ContractorPayment without its
 * constructor, fill one row of figures by reflection and run a scheme from
 * ContractorPaymentSchemeFactory on it, or call one of ContractorPaymentScheme's static helpers.
 * One test instead writes rows through Database.Insert and asks a stored payment for its payroll
 * entries twice. The static constructor sets up what all the tests share.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// The payment schemes' calculations on a payment and global settings held in memory.
	/// </summary>
	public class SchemeTests
	{
		/// <summary>
		/// Runs once, before the first test of the class is built, so the sign-in and these four
		/// Setting.Global values are in place for every test here; they are only set on the object,
		/// and nothing here saves them.
		/// </summary>
		static SchemeTests()
		{
			Database.SignIn();
			Setting.Global.SetFieldValue("EmployerNI", 13.8m);
			Setting.Global.SetFieldValue("NIThreshold", 8632m);
			Setting.Global.SetFieldValue("MinimumWageAmount", 8.91m);
			Setting.Global.SetFieldValue("HolidayRatePercent", 12.07m);
		}

		/// <summary>
		/// Adds a table with one row from fields given as alternating name and value. Each column's
		/// type is the runtime type of its value, so 0m makes a decimal column and 0 an int one. A
		/// null value throws at GetType, and an odd count of fields throws at fields[i + 1].
		/// </summary>
		private static void Fill(DataObject data, string table, params object[] fields)
		{
			data.AddTable(table);
			for (int i = 0; i < fields.Length; i += 2)
				data.AddColumn((string)fields[i], fields[i + 1].GetType());
			DataRow row = data.NewRow();
			for (int i = 0; i < fields.Length; i += 2)
				row[(string)fields[i]] = fields[i + 1];
			data.AddNewRow(row);
		}

		/// <summary>
		/// A payment as it stands after CalculateGross: the stored figures, no database behind it.
		/// </summary>
		private static ContractorPayment Payment(decimal invoiceCost, decimal gross, decimal employeeNI, decimal tax, decimal expenses)
		{
			// GetUninitializedObject runs no constructor, so no stored payment is loaded and the
			// three DataObject fields below get their values by hand.
			ContractorPayment payment = (ContractorPayment)FormatterServices.GetUninitializedObject(typeof(ContractorPayment));
			BindingFlags inner = BindingFlags.NonPublic | BindingFlags.Instance;
			typeof(DataObject).GetField("dataSet", inner).SetValue(payment, new DataSet());
			typeof(DataObject).GetField("listOfParameters", inner).SetValue(payment, new ParameterList());
			typeof(DataObject).GetField("sortedByField", inner).SetValue(payment, string.Empty);
			// The expenses go both into the private _Expenses field and, below, through
			// AllowableExpenses, so both hold the figure the test passes.
			typeof(ContractorPayment).GetField("_Expenses", inner).SetValue(payment, expenses);
			// Status is the int 0, so its column is an int one that GetFieldAsInt reads back. The
			// result columns start at 0m, so a test can tell that a scheme wrote them.
			Fill(payment, "ContractorPayment", "InvoiceCost", invoiceCost, "Gross", gross, "EmployeeNI", employeeNI, "Tax", tax,
				"VAT", 0m, "TotalSalary", 0m, "TotalDividend", 0m, "TaxCreditPercent", 0m, "TaxCredit", 0m, "Net", 0m, "TotalDeductionPercent", 0m, "Status", 0);
			payment.AllowableExpenses = expenses;
			payment.BankCharge = 0m;
			return payment;
		}

		[Fact]
		public void UmbrellaPaysGrossLessTaxAndNIPlusExpenses()
		{
			// With gross 800, NI 60, tax 90 and expenses 50, the expected figures are 800 − 60 −
			// 90 = 650 salary and 650 + 50 = 700 net. The 300 that the 1000 invoice loses is 30 %.
			ContractorPayment payment = Payment(1000m, 800m, 60m, 90m, 50m);
			StringList errors = new StringList();

			Assert.True(ContractorPaymentSchemeFactory.GetClass(ContractorPaymentScheme.SchemeTypes.Umbrella).Calculate(payment, ref errors));
			Assert.Equal(650m, payment.GetFieldAsDecimal("TotalSalary"));
			Assert.Equal(700m, payment.GetFieldAsDecimal("Net"));
			Assert.Equal(30m, payment.GetFieldAsDecimal("TotalDeductionPercent"));
		}

		[Fact]
		public void CISRefusesAPaymentWithoutGrossAndListsEveryFault()
		{
			// With every figure 0, the scheme returns false with two entries in errors and leaves
			// Net at the 0 that Fill put there.
			ContractorPayment payment = Payment(0m, 0m, 0m, 0m, 0m);
			StringList errors = new StringList();

			Assert.False(ContractorPaymentSchemeFactory.GetClass(ContractorPaymentScheme.SchemeTypes.CIS).Calculate(payment, ref errors));
			Assert.Equal(2, errors.Count);
			Assert.Equal(0m, payment.GetFieldAsDecimal("Net"));
		}

		[Fact]
		public void OffshoreSchemesPayTheWholeGrossAndMarkThePaymentCalculated()
		{
			// Here NI 60 and tax 90 are not taken off: salary is the whole 900 gross, and net adds
			// the 40 expenses to make 940.
			ContractorPayment payment = Payment(1000m, 900m, 60m, 90m, 40m);
			StringList errors = new StringList();

			Assert.True(ContractorPaymentSchemeFactory.GetClass(ContractorPaymentScheme.SchemeTypes.OffshoreNI).Calculate(payment, ref errors));
			Assert.Equal(900m, payment.GetFieldAsDecimal("TotalSalary"));
			Assert.Equal(940m, payment.GetFieldAsDecimal("Net"));
			Assert.Equal((int)ContractorPayment.StatusViewTypes.Calculated, payment.GetFieldAsInt("Status"));
		}

		[Fact]
		public void AdminFeeIsAShareOfTheNetInvoiceButNeverBelowTheMinimum()
		{
			// 5 % of 1000 is 50; 5 % of 100 is 5, under the minimum, so 20; with false the 35 is
			// taken as the fee itself.
			Assert.Equal(50m, ContractorPaymentScheme.AdminFeeValue(1000m, 5m, true, 20m));
			Assert.Equal(20m, ContractorPaymentScheme.AdminFeeValue(100m, 5m, true, 20m));
			Assert.Equal(35m, ContractorPaymentScheme.AdminFeeValue(1000m, 35m, false, 20m));
		}

		[Fact]
		public void NIThresholdIsSplitOverThePayPeriodsOfTheYear()
		{
			// 8632 / 12 = 719.333…, expected as 719.33; -1 periods gives back the yearly figure
			// unchanged.
			Assert.Equal(719.33m, ContractorPaymentScheme.NIThresholdForPeriod(8632m, 12));
			Assert.Equal(8632m, ContractorPaymentScheme.NIThresholdForPeriod(8632m, -1));
		}

		/// <summary>
		/// The social security scheme's pay rates of a stored payment, as the payroll wizard asks for them: with no
		/// offshore account in the payment's currency it refuses and leaves no rates or line behind, so that once the
		/// account is added the next try gives the one Basic and Holiday pair and a line to that account.
		/// </summary>
		[Fact]
		public void SSSchemeWithoutAnOffshoreAccountLeavesNothingForTheNextTry()
		{
			// The contract takes the SSScheme pay scheme and currency 1, which the payment and the
			// later bank account also use.
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Offshore SS', 'OSS') RETURNING id");
			int contractor = Insert("INSERT INTO contractor (surname, forenames, agencyid) VALUES ('Shore', 'Sid', @p0) RETURNING id", agency);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, payschemeid, currencyid) VALUES (@p0, @p1, @p2, 1) RETURNING id",
				contractor, agency, (int)ContractorPaymentScheme.SchemeTypes.SSScheme);
			int invoice = InvoicedTimesheet(agency, contractor, contract, "OSS_1", out _, out _);
			int payment = Insert("INSERT INTO contractorpayment (agencyinvoiceid, contractorid, contractid, currencyid, invoicecost, vat, status) VALUES (@p0, @p1, @p2, 1, 1200, 200, 0) RETURNING id",
				invoice, contractor, contract);
			string rates = "SELECT count(*) FROM payrollpayratepaymententry WHERE contractorpaymentid = @p0";
			string lines = "SELECT string_agg(bankaccountid::text, ',') FROM contractorpaymentline WHERE contractorpaymentid = @p0";
			StringList errors = new StringList();

			// The scheme's error box is answered OK.
			using (DismissMessages())
			using (ContractorPayment stored = new ContractorPayment(payment))
				Assert.False(stored.CreateListOfPayrollPaymentEntries(ref errors));
			// Insert returns the query's single value, here the count of pay-rate entries, which
			// the refusal leaves at none.
			Assert.Equal(0, Insert(rates, payment));
			// string_agg over no lines is NULL, which System.Convert.ToString turns into an empty
			// string.
			Assert.Equal("", System.Convert.ToString(Scalar("Cello", lines, payment)));

			int account = Insert("INSERT INTO bankaccount (contractorid, useasoffshoreaccount, currencyid, number, sort) VALUES (@p0, true, 1, '87654321', '332211') RETURNING id", contractor);
			// A new ContractorPayment is loaded from the row, so the second try starts from what
			// the first one left stored.
			using (ContractorPayment stored = new ContractorPayment(payment))
				Assert.True(stored.CreateListOfPayrollPaymentEntries(ref errors), errors.Text);
			Assert.Equal(2, Insert(rates, payment));
			Assert.Equal(account.ToString(), System.Convert.ToString(Scalar("Cello", lines, payment)));
		}

		[Fact]
		public void AWholeOddNumberOfWeeksLeftInTheTaxYearIsNotRoundedUp()
		{
			// 15 Apr 2023 to 6 Apr 2024 is 357 days, 51 weeks; 365 days from 7 Apr 2023 round up to 53.
			Assert.Equal(51, PayFrequency.GetNumberOfPeriodsInTaxYear(new System.DateTime(2023, 4, 15), PayFrequency.PayFrequnecyTypes.Weekly));
			Assert.Equal(53, PayFrequency.GetNumberOfPeriodsInTaxYear(new System.DateTime(2023, 4, 7), PayFrequency.PayFrequnecyTypes.Weekly));
		}
	}
}
