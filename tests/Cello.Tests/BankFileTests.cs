/*
 * Writes bank payment files for a batch of two payments, one paid to a UK sort code and one paid
 * in euros to an IBAN and BIC, and checks the text written and the export record kept. Batch
 * inserts agency, banks, accounts and payments with raw SQL, sets the global file format and has
 * the payment batch form write into a new temp folder. Folder gives exports called directly a
 * folder and a payer account of their own, so each test can find its own bankpaymentfile row by
 * that account. The global format setting is shared by all the tests: the constructor saves it and
 * Dispose puts it back, since Batch overwrites it. Other tests cover the payslip preview button
 * and opening the format and settings windows with no fee currency.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// Bank files of a payment batch of two payments, one in GBP to a UK sort code and one in EUR to an IBAN/BIC,
	/// written through the payment batch form in the formats the EQ test (DialogTests) doesn't cover; and a payment's
	/// payslip preview.
	/// </summary>
	public class BankFileTests : IDisposable
	{
		readonly int formatType;

		// Each test sets the settings' bank file format; the other tests get theirs back.
		public BankFileTests()
		{
			Database.SignIn();
			formatType = Setting.Global.GetFieldAsInt("FileFormatType");
		}

		public void Dispose()
		{
			// xUnit builds and disposes one instance per test, so every test, passing or failing,
			// leaves the format setting as it found it.
			Setting.Global.SetFieldValue("FileFormatType", formatType);
		}

		/// <summary>
		/// Batches the two payments in the format and export type given and returns the files written.
		/// </summary>
		static string[] Batch(BankFileFormat.FileFormatType format, BankPaymentExport.ExportTypes type, out int[] payments)
		{
			Database.SignIn();
			// Six hex characters of a new GUID keep each call's agency name, reference and output
			// folder apart from other tests and earlier runs.
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			// A euro currency row is added on every call; its id becomes the currency of the
			// second payee's account and payment.
			int euro = Insert("INSERT INTO currency (symbol, code, isocode, description) VALUES ('EUR', 'EUR', 'EUR', 'Euro') RETURNING id");
			// The yacht name is what the MT103 tests look for: without its space in field 20 and
			// padded in field 70.
			int agency = Insert("INSERT INTO agency (name, reference, yachtname, accountno, address, town, country) VALUES (@p0, @p1, 'Sea Star', 'ACC9', '1 Quay', 'Cowes', 'United Kingdom') RETURNING id", "Harbour " + tag, "HB" + tag);
			// The payer bank's sort code is joined to the payer account number in MT103 field 50A:
			// 40-11-22 and 99887766 give /40112299887766.
			int payerBank = Insert("INSERT INTO bank (name, sortcode, swift) VALUES ('Payer Bank', '40-11-22', 'PAYRGB2L') RETURNING id");
			int payer = Insert("INSERT INTO bankaccount (name, number, bankid, agencyid, currencyid) VALUES ('Harbour Ltd', '99887766', @p0, @p1, 1) RETURNING id", payerBank, agency);
			// The UK bank has only a sort code and the euro bank has only a SWIFT code and an
			// address, so each payee is routed by a different kind of bank detail.
			int ukBank = Insert("INSERT INTO bank (name, sortcode, country) VALUES ('UK Bank', '20-30-40', 'United Kingdom') RETURNING id");
			int euBank = Insert("INSERT INTO bank (name, swift, address, city, country) VALUES ('Euro Bank', 'EUROFRPP', '2 Rue', 'Paris', 'France') RETURNING id");
			// Each row holds surname, forenames, bank id, account number, IBAN, currency id and
			// amount, read by column index in the loop. The UK payee's IBAN is empty.
			object[,] payees = { { "Smith", "Jane", ukBank, "12345678", "", 1, 1250.50m }, { "Dubois", "Marc", euBank, "11223344", "FR7630006000011234567890189", euro, 980.00m } };
			payments = new int[2];
			for (int i = 0; i < 2; i++)
			{
				// The contractor's address and town are what the CSV beneficiary columns show.
				int contractor = Insert("INSERT INTO contractor (surname, forenames, address, town, country, agencyid) VALUES (@p0, @p1, '3 Lane', 'Town', 'France', @p2) RETURNING id", payees[i, 0], payees[i, 1], agency);
				// Each payee account is flagged as the default; one test later clears this flag to
				// make a line fail. The reference PAY0 or PAY1 is what the files print as the
				// payment reference.
				int account = Insert("INSERT INTO bankaccount (name, number, iban, bankid, contractorid, useasdefaultaccount, currencyid, reference) VALUES (@p0, @p1, @p2, @p3, @p4, true, @p5, @p6) RETURNING id",
					payees[i, 1] + " " + payees[i, 0], payees[i, 3], payees[i, 4], payees[i, 2], contractor, payees[i, 5], "PAY" + i);
				// The amount is bound once as @p3 and used for both net and gross.
				payments[i] = Insert("INSERT INTO contractorpayment (contractorid, agencyid, agencybankaccountid, net, gross, currencyid, status) VALUES (@p0, @p1, @p2, @p3, @p3, @p4, -1) RETURNING id",
					contractor, agency, payer, payees[i, 6], payees[i, 5]);
				// A single payment line points the whole amount at the payee's account.
				Insert("INSERT INTO contractorpaymentline (contractorpaymentid, bankaccountid, value) VALUES (@p0, @p1, @p2) RETURNING id", payments[i], account, payees[i, 6]);
			}
			// The form takes its format from this global setting rather than from a parameter, so
			// it must be set before CreateBankFile runs.
			Setting.Global.SetFieldValue("FileFormatType", (int)format);
			// The folder name includes the format, export type and tag, so the call always starts
			// with an empty folder and GetFiles returns only what this export wrote.
			string folder = Path.Combine(Path.GetTempPath(), "bankfiles", format + "-" + type + "-" + tag);
			Directory.CreateDirectory(folder);
			StringList errors = new StringList();
			using (PaymentBatchForm form = new PaymentBatchForm(payments))
			{
				form.ExportType = type;
				// A null batch result means the export failed. The same date is passed for both
				// date arguments.
				using (PaymentBatchList batch = form.CreateBankFile(folder, DateTime.Today, DateTime.Today, ref errors))
					Assert.NotNull(batch);
			}
			// Callers apply Single to the result, which also proves that exactly one file was
			// written.
			return Directory.GetFiles(folder);
		}

		[Fact]
		public void BarclaysBACSWritesFixedWidthLinesAndASecondFileWithASuffix()
		{
			int[] payments;
			// The folder is recovered from the one file Batch wrote, so that a second export can
			// go into the same folder.
			string folder = Path.GetDirectoryName(Batch(BankFileFormat.FileFormatType.Barclays, BankPaymentExport.ExportTypes.BACS, out payments).Single());
			string[] lines = File.ReadAllLines(Directory.GetFiles(folder).Single());
			// The fixed-width line holds the sort code without dashes and the account number, then
			// " 99" and an 18-space blank. Next comes the amount in pence, zero-padded to 11
			// digits (1250.50 gives 00000125050), another 18-space blank, and then the reference
			// and the account name, each padded to 18.
			Assert.Equal("20304012345678 99" + "".PadRight(18) + "00000125050" + "".PadRight(18) + "PAY0".PadRight(18) + "Jane Smith".PadRight(18), lines[0]);
			// The euro payee has no sort code, so the first six characters are spaces. Its 980.00
			// becomes 00000098000.
			Assert.StartsWith("      11223344 99" + "".PadRight(18) + "00000098000", lines[1]);

			StringList errors = new StringList();
			using (PaymentBatchForm form = new PaymentBatchForm(payments))
			{
				// This is a second export of the same payments on the same day, into the same
				// folder.
				Assert.NotNull(form.CreateBankFile(folder, DateTime.Today, DateTime.Today, ref errors));
				form.SetAsExported(ref errors);
			}
			// The second file of the day takes the long date with " 1" added to its name, instead
			// of overwriting the first.
			Assert.Contains(Directory.GetFiles(folder), f => f.EndsWith(DateTime.Today.ToLongDateString() + " 1.txt"));
			// SetAsExported above marks the batch's payments, so the second payment now reports an
			// exported bank payment.
			using (ContractorPayment payment = new ContractorPayment(payments[1]))
				Assert.True(payment.GetFieldAsBool("HasExportedBankPayment"));
		}

		[Fact]
		public void HSBCMT103WritesABlockPerPayeeWithAccountAndName()
		{
			int[] payments;
			string text = File.ReadAllText(Batch(BankFileFormat.FileFormatType.HSBC, BankPaymentExport.ExportTypes.CHAPS, out payments).Single());
			// Each MT103 block ends with a "-" line. Splitting on "-" plus CRLF and dropping empty
			// parts gives one block per payee.
			string[] blocks = text.Split(new[] { "-\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			Assert.Equal(2, blocks.Length);
			// Field 20 starts with the yacht name without its space, padded with spaces, and then
			// the current month's short name in upper case.
			Assert.Contains(":20:SeaStar      " + DateTime.Today.ToString("MMM").ToUpper(), blocks[0]);
			// Field 32A is the value date as yyMMdd, then the currency and the amount with a comma
			// as decimal separator (1250.50 gives 1250,50). Field 50A follows at once with the
			// payer's sort code and account.
			Assert.Contains(":32A:" + DateTime.Today.ToString("yyMMdd") + "GBP1250,50\r\n:50A:/40112299887766", blocks[0]);
			// For the sort-code payee, field 59 gives the account number and then the name on the
			// next line.
			Assert.Contains(":59:/12345678\r\nJane Smith\r\n", blocks[0]);
			// The euro payee's block names the bank's BIC in field 57A and puts the IBAN, not the
			// account number, in field 59.
			Assert.Contains(":57A:EUROFRPP\r\n:59:/FR7630006000011234567890189\r\nMarc Dubois\r\n", blocks[1]);
		}

		[Fact]
		public void HSBCMT103Field70KeepsTheYachtSalaryAndMonthBeforeTheReference()
		{
			int[] payments;
			string text = File.ReadAllText(Batch(BankFileFormat.FileFormatType.HSBC, BankPaymentExport.ExportTypes.CHAPS, out payments).Single());
			// Field 70 is a run of 34-character lines: the padded yacht name, then "Salary"
			// padded, then the upper-case month followed by the payment reference.
			Assert.Contains(":70:" + "Sea Star".PadRight(34) + "\r\n" + "Salary".PadRight(34) + "\r\n" + DateTime.Today.ToString("MMM").ToUpper() + " PAY0", text);
		}

		[Fact]
		public void HSBCBACSSecondFileOfTheDayDoesNotOverwriteTheFirst()
		{
			int[] payments;
			// In the BACS variant of the MT103 format, Batch writes the first file of the day.
			string folder = Path.GetDirectoryName(Batch(BankFileFormat.FileFormatType.HSBC, BankPaymentExport.ExportTypes.BACS, out payments).Single());
			StringList errors = new StringList();
			using (PaymentBatchForm form = new PaymentBatchForm(payments))
			{
				form.ExportType = BankPaymentExport.ExportTypes.BACS;
				Assert.NotNull(form.CreateBankFile(folder, DateTime.Today, DateTime.Today, ref errors));
			}
			// Two files in the folder show that the second export picked a different name.
			Assert.Equal(2, Directory.GetFiles(folder).Length);
		}

		[Fact]
		public void EburyCsvNamesEachBeneficiaryAndTheRemitter()
		{
			int[] payments;
			string[] lines = File.ReadAllLines(Batch(BankFileFormat.FileFormatType.Ebury, BankPaymentExport.ExportTypes.BACS, out payments).Single());
			// One header line plus one line for each payment.
			Assert.Equal(3, lines.Length);
			// Every value is quoted. The deal type, the beneficiary name and the contractor's
			// address start the row.
			Assert.StartsWith("\"SELL\",\"SPOT\",\"Jane Smith\",\"3 Lane\",\"Town\"", lines[1]);
			// The amount uses a point and two decimals (1250.50), with the currency on each side,
			// followed by the payee bank's name.
			Assert.Contains("\"GBP\",\"1250.50\",\"GBP\",\"UK Bank\"", lines[1]);
			Assert.Contains("\"Marc Dubois\"", lines[2]);
			// For the euro payee, the bank's address and city follow, then the country name turned
			// into the two-letter code FR, the account number, the IBAN and the BIC.
			Assert.Contains("\"EUR\",\"980.00\",\"EUR\",\"Euro Bank\",\"2 Rue\",\"Paris\",\"FR\",\"11223344\",\"FR7630006000011234567890189\",\"EUROFRPP\"", lines[2]);
			// The remitter part comes from the payer: its account name, the agency's address and
			// town, and the payer account number.
			Assert.Contains("\"Harbour Ltd\",\"1 Quay\",\"Cowes\",\"99887766\"", lines[2]);
		}

		[Fact]
		public void TheBankFileFormatWindowWithNoFeeCurrencyAddsNoCurrencyAndSettingsStillOpen()
		{
			// No fee currency, as on a fresh database.
			Insert("UPDATE setting SET feecurrencyid = NULL RETURNING id");
			// Insert runs any query that returns one number, so here it counts the currencies.
			int currencies = Insert("SELECT count(*)::int FROM currency");
			// Building and disposing the format window must not create a currency when no fee
			// currency is set.
			using (new BankFileDetailForm()) { }
			Assert.Equal(currencies, Insert("SELECT count(*)::int FROM currency"));
			// Settings opens: its exchange rates list every currency.
			Security.User.LogIn();
			CISMessageList messages = new CISMessageList();
			// The test passes if the settings form is built and disposed without throwing.
			using (new SettingsForm(ref messages)) { }
		}

		[Fact]
		public void PayslipButtonPreviewsThePaymentsLayoutForItsID()
		{
			Database.SignIn();
			// The agency's own payslip folder holds the layout of the contract's scheme.
			string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, Report.REPORT_UMBRELLARPAYSLIP), "layout");
			int agency = Insert("INSERT INTO agency (name, agencypayslipfolder) VALUES ('Payslip folder', @p0) RETURNING id", folder);
			int contract = Insert("INSERT INTO contract (agencyid, payschemeid) VALUES (@p0, @p1) RETURNING id", agency, (int)ContractorPaymentScheme.SchemeTypes.Umbrella);
			int invoice = Insert("INSERT INTO agencyinvoice (agencyid) VALUES (@p0) RETURNING id", agency);
			int payment = Insert("INSERT INTO contractorpayment (contractid, agencyinvoiceid, status, dateofpayment) VALUES (@p0, @p1, -1, current_date) RETURNING id", contract, invoice);
			string text = null;
			// The print question and the preview are modal, so PerformClick below does not return
			// until they close. The timer's ticks, run by their message loops, answer and close
			// them.
			using (ContractorPaymentDetailForm form = new ContractorPaymentDetailForm(payment))
			using (Timer timer = new Timer { Interval = 100 })
			{
				// The print question is answered Yes; the preview is read and closed.
				timer.Tick += (s, e) =>
				{
					// The open forms are copied with ToList first, because setting DialogResult
					// closes a modal form and changes Application.OpenForms during the loop.
					foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
					{
						// The preview's text is read before the preview is closed, since the form
						// is gone afterwards.
						if (open is ReportPreviewForm)
							text = open.Controls.OfType<RichTextBox>().Single().Text;
						// Yes both answers the print question and closes the preview.
						open.DialogResult = DialogResult.Yes;
					}
				};
				timer.Start();
				form.Show();
				// Field fetches the form's private button control by name. Its inner dialog button
				// is clicked.
				Field<StandardControls.ButtonControl>(form, "payslipButton").DialogButton.PerformClick();
			}
			// The layout gets only the payment's ID (its values come from the layout's own query).
			Assert.Equal("UmbrellaPayslip\nParameter 0\t" + payment + "\n", text);
		}

		/// <summary>
		/// A folder of its own for a bank file written by an export called straight, and a payer account of its own.
		/// </summary>
		static string Folder(string name, out int payer)
		{
			Database.SignIn();
			// A payer account with only a name. Each test reads the bankpaymentfile row by this
			// id, so it sees only its own record.
			payer = Insert("INSERT INTO bankaccount (name) VALUES (@p0) RETURNING id", name);
			string folder = Path.Combine(Path.GetTempPath(), "bankfiles", name + "-" + Guid.NewGuid().ToString("N").Substring(0, 6));
			Directory.CreateDirectory(folder);
			return folder;
		}

		[Fact]
		public void IFXRowsLineUpWithTheHeaderAndARowThatFailsIsNotSavedWithTheFile()
		{
			int payer;
			string folder = Folder("IFX", out payer);
			StringList errors = new StringList();
			BankPaymentExportValues[] values = {
				new BankPaymentExportValues { PayerAccountID = payer, ContractorPaymentID = 901, CurrencyID = 1, AccountCurrencyID = 1, BeneficiaryName = "Jane Smith", BeneficiaryCountry = "France", AccountSortCode = "20-30-40", Nett = 10.5m },
				// No sort code: its row cannot be built.
				new BankPaymentExportValues { PayerAccountID = payer, ContractorPaymentID = 902, CurrencyID = 1, AccountCurrencyID = 1, AccountSortCode = null } };
			// CreateFile returns false because the second row fails, but the file is still written
			// with the row that succeeded.
			Assert.False(new IFXPaymentExport().CreateFile(folder, values, DateTime.Today, new DateTime(2024, 3, 5), ref errors));
			string[] lines = File.ReadAllLines(Directory.GetFiles(folder).Single());
			// A header and one row: the failed row is left out of the file.
			Assert.Equal(2, lines.Length);
			string[] header = lines[0].Split(',');
			string[] row = lines[1].Split(',');
			// The row must have as many comma-separated cells as the header, or column lookup by
			// name would pick the wrong cells.
			Assert.Equal(header.Length, row.Length);
			// Cells are found by header name, so the checks don't depend on column order.
			Func<string, string> at = name => row[Array.IndexOf(header, name)];
			// ArriveBy takes the payment date argument, not today's date, written day first with
			// two-digit day and month.
			Assert.Equal("\"05/03/2024\"", at("ArriveBy"));
			Assert.Equal("\"BUY\"", at("TransactionCode"));
			Assert.Equal("\"SWIFT\"", at("OwningSide"));
			Assert.Equal("\"\"", at("Method"));
			// The beneficiary country name is written as its two-letter code.
			Assert.Equal("\"FR\"", at("CountryCode"));
			Assert.Equal("\"\"", at("InvoiceNumber"));
			// Only the written payment's id is saved with the file record; the failed row's id is
			// not.
			Assert.Equal("901", Convert.ToString(Scalar("Cello", "SELECT contractorpaymentids FROM bankpaymentfile WHERE bankaccountid = @p0", payer)));
		}

		[Fact]
		public void AnEQInternalLineThatFailsFailsTheExportAndIsNotSavedWithTheFile()
		{
			int payer;
			string folder = Folder("EQInternal", out payer);
			StringList errors = new StringList();
			BankPaymentExportValues[] values = {
				new BankPaymentExportValues { PayerAccountID = payer, ContractorPaymentID = 911, CurrencyID = 1, AccountNumber = "12345678", AccountSortCode = "20-30-40", Reference = "PAY0", Gross = 10m },
				// No account number: its line cannot be built.
				new BankPaymentExportValues { PayerAccountID = payer, ContractorPaymentID = 912, CurrencyID = 1, AccountNumber = null, AccountSortCode = "20-30-40", Reference = "PAY1", Gross = 20m } };
			// The second line has no account number, so the export returns false even though the
			// first line was built.
			Assert.False(new EQInternalBankPaymentExport().CreateFile(folder, values, DateTime.Today, DateTime.Today, ref errors));
			// The file record keeps only the id of the line that was written.
			Assert.Equal("911", Convert.ToString(Scalar("Cello", "SELECT contractorpaymentids FROM bankpaymentfile WHERE bankaccountid = @p0", payer)));
		}

		[Fact]
		public void HSBCFileCarriesThePaymentDateAsItsValueDate()
		{
			int payer;
			string folder = Folder("HSBC", out payer);
			StringList errors = new StringList();
			// A payment date three days ahead can't be confused with the creation date. Field 32A
			// must carry it.
			DateTime paymentDate = DateTime.Today.AddDays(3);
			BankPaymentExportValues[] values = { new BankPaymentExportValues { PayerAccountID = payer, ContractorPaymentID = 903, AgencyName = "Harbour", Nett = 10.5m } };
			Assert.True(new HSBCBankPaymentExport().CreateFile(folder, values, DateTime.Today, paymentDate, ref errors));
			// With no currency id set, GBP is written, and 10.5 keeps its single decimal with a
			// comma (10,5).
			Assert.Contains(":32A:" + paymentDate.ToString("yyMMdd") + "GBP10,5\r\n", File.ReadAllText(Directory.GetFiles(folder).Single()));
		}

		[Fact]
		public void MT103BlockThatFailsStopsTheExportAndSavesNothing()
		{
			int payer;
			string folder = Folder("MT103", out payer);
			StringList errors = new StringList();
			// No first address line: its block cannot be written.
			BankPaymentExportValues[] values = { new BankPaymentExportValues { PayerAccountID = payer, ContractorPaymentID = 904, CurrencyID = 1, AccountCurrencyID = 1, BeneficiaryAddress1 = null } };
			// MT103 stops at the failing block, so nothing is written and no file record is saved.
			Assert.False(new HSBCMT103BankPaymentExport().CreateFile(folder, values, DateTime.Today, DateTime.Today, ref errors));
			// Insert here runs a count query; no bankpaymentfile row may exist for this payer.
			Assert.Equal(0, Insert("SELECT count(*)::int FROM bankpaymentfile WHERE bankaccountid = @p0", payer));
		}

		[Fact]
		public void BarclaysBACSWritesAWholePoundNetInPenceAndTheSortCodeWithoutDashes()
		{
			int[] payments;
			string folder = Path.GetDirectoryName(Batch(BankFileFormat.FileFormatType.Barclays, BankPaymentExport.ExportTypes.BACS, out payments).Single());
			// A net of exactly 815 pounds, with no pence, must still give a full 11-digit figure,
			// 00000081500.
			Insert("UPDATE contractorpayment SET net = 815 WHERE id = @p0 RETURNING id", payments[0]);
			StringList errors = new StringList();
			// Only the first payment is exported, into the folder that already holds Batch's file.
			using (PaymentBatchForm form = new PaymentBatchForm(new[] { payments[0] }))
				Assert.NotNull(form.CreateBankFile(folder, DateTime.Today, DateTime.Today, ref errors));
			string line = "20304012345678 99" + "".PadRight(18) + "00000081500" + "".PadRight(18) + "PAY0".PadRight(18) + "Jane Smith".PadRight(18);
			// Batch's file has no suffix, so this export's file is the one ending " 1.txt".
			Assert.Equal(line, File.ReadAllLines(Directory.GetFiles(folder).Single(f => f.EndsWith(" 1.txt")))[0]);

			// The export values overload writes the same line.
			folder = Path.Combine(folder, "values");
			Directory.CreateDirectory(folder);
			BankPaymentExportValues value = new BankPaymentExportValues { AccountName = "Jane Smith", AccountNumber = "12345678", AccountSortCode = "20-30-40", Reference = "PAY0", Nett = 815m };
			// The same fields given straight as export values must produce the same line as the
			// batch form.
			Assert.True(new BACCBankPaymentExport().CreateFile(folder, new[] { value }, DateTime.Today, DateTime.Today, ref errors));
			Assert.Equal(line, File.ReadAllLines(Directory.GetFiles(folder).Single())[0]);
		}

		[Fact]
		public void BarclaysBACSPaymentWithoutADefaultAccountFailsTheExportAndKeepsTheLinesBeforeIt()
		{
			int[] payments;
			string folder = Path.GetDirectoryName(Batch(BankFileFormat.FileFormatType.Barclays, BankPaymentExport.ExportTypes.BACS, out payments).Single());
			// Clearing the euro payee's default-account flag leaves its payment with no account to
			// pay into.
			Insert("UPDATE bankaccount SET useasdefaultaccount = false WHERE contractorid = (SELECT contractorid FROM contractorpayment WHERE id = @p0) RETURNING id", payments[1]);
			StringList errors = new StringList();
			using (PaymentBatchForm form = new PaymentBatchForm(payments))
				Assert.Null(form.CreateBankFile(folder, DateTime.Today, DateTime.Today, ref errors));
			// The first error is the export's no-bank-account message.
			Assert.Equal(BACCBankPaymentExport.ERROR_NOBANKACC, errors[0]);
			string[] lines = File.ReadAllLines(Directory.GetFiles(folder).Single(f => f.EndsWith(" 1.txt")));
			// The UK payee's line, written before the failure, stays, and it is the only line in
			// the file.
			Assert.StartsWith("20304012345678 99", Assert.Single(lines));
		}

		[Fact]
		public void SEPATransferDescribesTheSalaryByThePaymentsMonthAndYear()
		{
			int payer;
			string folder = Folder("SEPA", out payer);
			StringList errors = new StringList();
			// Only the pay date drives the description; no date argument of CreateFile is used for
			// it.
			BankPaymentExportValues[] values = { new BankPaymentExportValues { PayerAccountID = payer, ContractorPaymentID = 905, CurrencyID = 1, AccountName = "Marc Dubois", Nett = 980m, PayDate = new DateTime(2024, 7, 15) } };
			Assert.True(new SEPAPaymentExport().CreateFile(folder, values, DateTime.Today, DateTime.Today, ref errors));
			// The month is written as three zero-padded digits, followed by the year: month 7
			// gives "007".
			Assert.Contains("<Ustrd>Salary 007 2024</Ustrd>", File.ReadAllText(Directory.GetFiles(folder).Single()));
		}

		[Theory]
		[InlineData(BankFileFormat.FileFormatType.Barclays)]
		[InlineData(BankFileFormat.FileFormatType.BarclaysBusinessMaster)]
		[InlineData(BankFileFormat.FileFormatType.CSV)]
		[InlineData(BankFileFormat.FileFormatType.Ebury)]
		[InlineData(BankFileFormat.FileFormatType.Centtrip)]
		[InlineData(BankFileFormat.FileFormatType.JalraRia)]
		public void APaymentWhoseLineFailsFailsTheExportAndTheOtherLinesAreStillWritten(BankFileFormat.FileFormatType format)
		{
			// Each format in the theory writes into a folder of its own, named after the format.
			string folder = Path.Combine(Path.GetTempPath(), "bankfiles", format + "-failed-" + Guid.NewGuid().ToString("N").Substring(0, 6));
			Directory.CreateDirectory(folder);
			// The first payment has every field set, so its line can be built.
			BankPaymentExportValues written = new BankPaymentExportValues { ContractorPaymentID = 1, AccountName = "Jane Smith", AccountNumber = "12345678", AccountSortCode = "20-30-40", Reference = "PAY0", BeneficiaryName = "Jane Smith", Nett = 10m };
			// The second payment is the same except that its account number is null, so its line
			// fails.
			BankPaymentExportValues noNumber = new BankPaymentExportValues { ContractorPaymentID = 2, AccountName = "Marc Dubois", AccountNumber = null, AccountSortCode = "20-30-40", Reference = "PAY1", BeneficiaryName = "Marc Dubois", Nett = 20m };
			StringList errors = new StringList();
			// The batch form shows the errors and leaves the payments unexported only when the export says it failed.
			Assert.False(BankPaymentExportFactory.GetClass(BankPaymentExport.ExportTypes.BACS, format).CreateFile(folder, new[] { written, noNumber }, DateTime.Today, DateTime.Today, ref errors));
			// Exactly one error is reported, for the failing payment only.
			Assert.Equal(1, errors.Count);
			string text = File.ReadAllText(Directory.GetFiles(folder).Single());
			// The good payment's account number is in the file, while the failed payee's name is
			// not.
			Assert.Contains("12345678", text);
			Assert.DoesNotContain("Dubois", text);
		}
	}
}
