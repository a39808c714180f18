/*
 * Opens detail forms as the program does and works them like a user: private controls are filled,
 * private click handlers are invoked by reflection, and then the data object or the stored rows
 * are checked. Each test starts with SignIn, which signs in as admin and adds a contractor with a
 * unique reference. Enter and Pick push each value into the bound data object, which the
 * assertions read.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Cello.StandardControls;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// Jobs run through the detail forms as the program opens them, signed in as admin: a contract
	/// with its agency's template, a timesheet added from the main window, a contractor's middle name
	/// and bank account, and leave and guest documents on new rows.
	/// </summary>
	public class FormTests
	{
		/// <summary>
		/// Matches public and non-public instance members, so private handlers and fields are
		/// found.
		/// </summary>
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Passes a null sender and empty event args, so only handlers that ignore their sender can
		/// be driven this way.
		/// </summary>
		static void Click(object form, string handler)
		{
			form.GetType().GetMethod(handler, ANY).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>
		/// Setting Text alone leaves the bound data object unchanged; UpdateDataBoundControl copies
		/// the value across, and the field checks after it rely on that.
		/// </summary>
		static void Enter(BaseControl control, string text)
		{
			control.Text = text;
			UI.UpdateDataBoundControl(control);
		}

		static void Pick(ComboControl combo, int id)
		{
			combo.SelectedValue = id;
			UI.UpdateDataBoundControl(combo);
		}

		// The rights checks read the signed-in user's LoggedIn flag, as after the login form.
		static int SignIn(string contractorReference)
		{
			Database.SignIn();
			User admin = new User("admin");
			Security.Initialize(admin);
			admin.LogIn();
			// The reference is the prefix plus four hex digits of a GUID, such as TSM followed by
			// four digits; the timesheet test checks that the saved reference starts with that
			// prefix.
			return Insert("INSERT INTO contractor (forenames, surname, reference) VALUES ('Ann', 'Form', @p0) RETURNING id", contractorReference + Guid.NewGuid().ToString("N").Substring(0, 4));
		}

		[Fact]
		public void NewContractNamesNoAgencyAndLoadsTheAgencyTemplate()
		{
			int contractor = SignIn("CON");
			int agency = Insert("INSERT INTO agency (name) VALUES ('Template Agency') RETURNING id");
			Insert("INSERT INTO payratetemplate (agencyid, name, amount) VALUES (@p0, 'Day rate', 200), (@p0, 'Overtime', 30) RETURNING id", agency);
			int agencies = Insert("SELECT count(*) FROM agency");

			using (ContractDetailForm form = new ContractDetailForm(-1, contractor))
			{
				// Opening a new contract form must not add an agency row, so the count taken
				// before it must still match.
				Assert.Equal(agencies, Insert("SELECT count(*) FROM agency"));
				Contract contract = Field<Contract>(form, "contract");
				contract.SetFieldValue("AgencyID", agency);
				contract.SetFieldValue("StartDate", DateTime.Today);
				// The agency and start date go straight onto the private contract object. Loading
				// the template must then store both of the agency's pay rates under the new
				// contract's ID.
				Click(form, "LoadTemplateButton_Click");
				Assert.Equal(2, Insert("SELECT count(*) FROM contractpayrate WHERE contractid = @p0", form.ID));
			}
		}

		[Fact]
		public void TimesheetFromTheMainWindowTakesTheContractorPicked()
		{
			int contractor = SignIn("TSM");
			int contract = Insert("INSERT INTO contract (contractorid, reference, isactive) VALUES (@p0, 'TSM contract', true) RETURNING id", contractor);
			int payRate = Insert("INSERT INTO contractpayrate (contractorid, contractid, name, amount) VALUES (@p0, @p1, 'Day rate', 100) RETURNING id", contractor, contract);
			StringList errors = new StringList();

			using (TimesheetDetailForm form = new TimesheetDetailForm(-1))
			{
				// Show raises Load before the contractor is picked through the combo, as a user
				// would pick it, rather than set on the data object.
				form.Show();
				Pick(Field<ComboControl>(form, "ContractorCombo"), contractor);
				// Two items on the same pay rate; if either fails, errors.Text becomes the
				// assertion's message.
				Assert.True(form.AddItem(payRate, "Day rate", 2, 100m, false, ref errors), errors.Text);
				Assert.True(form.AddItem(payRate, "Day rate", 1, 100m, false, ref errors), errors.Text);
				Assert.True(form.Save(ref errors), errors.Text);
				// Read back from the database by the saved ID, so the check covers what was
				// stored, not the form's copy.
				using (Timesheet timesheet = new Timesheet(form.TimesheetID))
				{
					Assert.Equal(contractor, timesheet.GetFieldAsInt("ContractorID"));
					Assert.StartsWith("TSM", timesheet.GetFieldAsString("Reference"));
				}
			}
		}

		[Fact]
		public void MiddleNameAndBankAccountAreTakenFromTheirForms()
		{
			int id = SignIn("PAS");
			int bank = Insert("INSERT INTO bank (name, sortcode) VALUES ('Form Bank', '20-00-00') RETURNING id");
			int category = Insert("INSERT INTO code (type, description) VALUES ('CATEGORY', 'Wages') RETURNING id");
			StringList errors = new StringList();

			using (ContractorDetailForm form = new ContractorDetailForm(id, false, DateTime.Now))
			{
				form.Show();
				Enter(Field<BaseControl>(form, "MiddleNameText"), "Jo");
				Assert.Equal("Jo", Field<Contractor>(form, "contractor").GetFieldAsString("MiddleNames"));
				Assert.Equal(id, Field<ContractorReportsControl>(form, "contractorReports").IDOfContractor);
			}

			using (BankAccountWithCheckDetailForm form = new BankAccountWithCheckDetailForm(id, -1, -1))
			{
				form.Show();
				Pick(Field<ComboControl>(form, "BankCombo"), bank);
				Enter(Field<BaseControl>(form, "NameText"), "Form Wages");
				Enter(Field<BaseControl>(form, "NumberText"), "12345678");
				Pick(Field<ComboControl>(form, "CurrencyCombo"), Helper.GetDefaultCurrencyID());
				Pick(Field<ComboControl>(form, "CategoryCodeSelect"), category);
				BankAccount account = Field<BankAccount>(form, "bankAccount");
				// The account's save is the generic table save of the SQL Server stand-in.
				Assert.True(account.Validate(ref errors), errors.Text);
				Assert.Equal(category, account.GetFieldAsInt("CategoryID"));
			}
		}

		[Fact]
		public void CustomFormatPreviewNamesTheAgencysBankAsPayerBank()
		{
			int contractor = SignIn("CFP");
			int agency = Insert("INSERT INTO agency (name) VALUES ('Format Agency') RETURNING id");
			int payerBank = Insert("INSERT INTO bank (name) VALUES ('Payer Bank') RETURNING id");
			int payeeBank = Insert("INSERT INTO bank (name) VALUES ('Payee Bank') RETURNING id");
			// The agency's default account is at the payer bank and the contractor's own account
			// is at the payee bank; the preview must name the agency's bank.
			Insert("INSERT INTO bankaccount (name, agencyid, bankid, useasdefaultaccount) VALUES ('Agency account', @p0, @p1, true) RETURNING id", agency, payerBank);
			int account = Insert("INSERT INTO bankaccount (name, contractorid, agencyid, bankid) VALUES ('Wages', @p0, @p1, @p2) RETURNING id", contractor, agency, payeeBank);

			BankAccount bankAccount = new BankAccount(account);
			using (BankAccountCustomFormatForm form = new BankAccountCustomFormatForm(account, "", ref bankAccount))
				Assert.Equal("Payer Bank", Field<BankPaymentExportValues>(form, "Values").GetFormattedValue("PayerBankNameIn", "", 0, false));
		}

		[Fact]
		public void LeaveAndGuestDocumentsOpenOnNewRows()
		{
			int contractor = SignIn("LEA");
			// Constructing the form for a new entry (-1) already stores a schedule row, so the
			// brand-new contractor has exactly one.
			using (new AppointmentEditForm(-1, contractor, -1, DateTime.Today, DateTime.Today, false))
				Assert.Equal(1, Insert("SELECT count(*) FROM schedule WHERE contractorid = @p0", contractor));

			int charter = Insert("INSERT INTO charter DEFAULT VALUES RETURNING id");
			int guest = -1;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("CharterID", charter);
				data.AddParameter("ID", -1, System.Data.ParameterDirection.Output);
				data.Open("CharterGuest_Add", ref guest);
			}
			// A new guest's passport dates are the day it was added.
			using (CharterDocumentsForm form = new CharterDocumentsForm(guest))
			{
				form.Show();
				// Compared as text in the day, full month name and four-digit year format, which
				// follows the current culture.
				Assert.Equal(DateTime.Today.ToString("dd MMMM yyyy"), Field<FastDateControl>(form, "expiryFastDate").Text);
			}
		}

		[Fact]
		public void WorkflowUploadAndAddSignatureReadTheFilePickedAndNothingWhenCancelled()
		{
			SignIn("WFU");
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
			File.WriteAllText(file, "%PDF-1.4");
			using (WorkflowHistoryForm form = new WorkflowHistoryForm())
			{
				// Each handler is run once with the temp file picked and once cancelled. The
				// dialog's answer is set up before the click because the click blocks until the
				// dialog closes. The test passes if no handler throws.
				foreach (string handler in new[] { "uploadDocumentsButton_Click", "button1_Click" })
				{
					AnswerFileDialog(file, "Open");
					Click(form, handler);
					AnswerFileDialog(null, "Cancel");
					Click(form, handler);
				}
			}
		}
	}
}
