/*
 * Drives the contractor windows as a user would. Controls are fetched by their field names, clicks
 * go through Control.OnClick by reflection, and modal dialogs are answered by timers or a
 * file-dialog helper. NewContractor, Pay and Book enter contractors, umbrella payments and
 * schedule bookings through the business objects. The tests check the contractor charts, the
 * restricted crew list and its CSV output, the MLC template pages, the CIS fields and gateway
 * verification, the tax office picker, the document list and the HR converter's fields. Most tests
 * sign in and log in the admin user first. The restricted-list test switches to a restricted user
 * and restores admin in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Cello.StandardControls;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// A contractor's reports and restricted list, and MLC templates, run through the windows that open them, on data
	/// entered as the program enters it.
	/// </summary>
	public class ContractorJobTests
	{
		/// <summary>
		/// Covers both public and non-public instance members, as needed for the protected OnClick
		/// and the forms' private handlers.
		/// </summary>
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		static void Click(Control button)
		{
			// A ButtonControl wraps a Button. The inner button is clicked, so the handlers
			// attached to it run.
			if (button is ButtonControl)
				button = button.Controls.OfType<Button>().First();
			// OnClick is protected, so it is invoked by reflection. Unlike PerformClick, it does
			// not require the button to be able to take focus.
			typeof(Control).GetMethod("OnClick", ANY).Invoke(button, new object[] { EventArgs.Empty });
		}

		static int NewContractor(string surname, int agency, int rank = -1)
		{
			using (Contractor contractor = new Contractor(-1))
			{
				contractor.SetFieldValue("Surname", surname);
				contractor.SetFieldValue("Forenames", "Crew");
				contractor.SetFieldValue("AgencyID", agency);
				contractor.SetFieldValue("RankID", rank);
				StringList errors = new StringList();
				Assert.True(contractor.Save(ref errors), errors.Text);
				return contractor.ID;
			}
		}

		/// <summary>An invoiced timesheet paid today by the umbrella rule, as PaymentTests pays it.</summary>
		static void Pay(int contractor, int contract, int agency)
		{
			// The umbrella calculation reads these global rates, so they are set before each
			// invoice is paid.
			Setting.Global.SetFieldValue("EmployerNI", 13.8m);
			Setting.Global.SetFieldValue("NIThreshold", 8632m);
			Setting.Global.SetFieldValue("MinimumWageAmount", 8.91m);
			Setting.Global.SetFieldValue("HolidayRatePercent", 12.07m);
			// InvoicedTimesheet returns the invoice id; its two out values are not needed here.
			int invoice = InvoicedTimesheet(agency, contractor, contract, "CJT", out _, out _);
			StringList errors = new StringList();
			Assert.True(AgencyPaymentAllocation.CreateContractorPayments(new AgencyInvoice(invoice), null, false, ref errors), errors.Text);
		}

		static void Book(int contractor, int contract, int item, DateTime start, DateTime end, bool saved)
		{
			using (Schedule booking = new Schedule(-1))
			{
				booking.SetFieldValue("ContractorID", contractor);
				booking.SetFieldValue("ContractID", contract);
				booking.SetFieldValue("ScheduleItemID", item);
				booking.SetFieldValue("StartDate", start);
				booking.SetFieldValue("EndDate", end);
				// Days are counted inclusively: a booking from the 1st to the 28th gives 27 + 1 =
				// 28.
				booking.SetFieldValue("NumberOfDays", (end - start).Days + 1);
				StringList errors = new StringList();
				// The expected result is asserted, so a booking meant to be refused fails the test
				// if it saves.
				Assert.Equal(saved, booking.Save(ref errors));
			}
		}

		[Fact]
		public void PaidContractorsChartsComeFromTheirBookingsAndPayments()
		{
			Database.SignIn();
			Security.User.LogIn();
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Payslips', 'PSL') RETURNING id");
			int contractor = NewContractor("Paid", agency);
			Assert.Equal("Payslips", new Contractor(contractor).AgencyName);
			int year = DateTime.Today.Year;
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, payschemeid, currencyid, startdate) VALUES (@p0, @p1, @p2, 1, @p3) RETURNING id",
				contractor, agency, (int)ContractorPaymentScheme.SchemeTypes.Umbrella, new DateTime(year, 1, 1));
			// The contractor is paid twice in the current month; the pay chart must sum both
			// payments into one point.
			Pay(contractor, contract, agency);
			Pay(contractor, contract, agency);
			int onBoard = Insert("INSERT INTO scheduleitem (name, doesaccrue, onboard, colour) VALUES ('On board', true, true, -16776961) RETURNING id");
			int leave = Insert("INSERT INTO scheduleitem (name, doestake, colour) VALUES ('Leave', true, -65536) RETURNING id");
			// This booking puts 28 days on board.
			Book(contractor, contract, onBoard, new DateTime(year, 1, 1), new DateTime(year, 1, 28), true);
			// This booking takes five days of leave.
			Book(contractor, contract, leave, new DateTime(year, 2, 1), new DateTime(year, 2, 5), true);
			// The end comes before the start, so the booking is refused and adds nothing to the
			// days chart.
			Book(contractor, contract, leave, new DateTime(year, 2, 10), new DateTime(year, 2, 8), false);

			// Settings' chart list: both contractor charts displayed.
			using (ChartCustomEditList charts = new ChartCustomEditList())
			{
				ListBox available = Field<ListBox>(charts, "ContractorAvailListBox");
				// Moves the first available contractor chart into the displayed list until two are
				// displayed or none is left.
				while (available.Items.Count > 0 && Field<ListBox>(charts, "ContractorDisplayListBox").Items.Count < 2)
				{
					available.SelectedIndex = 0;
					Click(Field<Control>(charts, "ContractorMakeDispButton"));
				}
				Click(Field<Control>(charts, "CloseButton"));
			}
			using (ContractorReportsControl reports = new ContractorReportsControl())
			{
				reports.Initialize(new Contractor(contractor));
				// Chart_1 and Chart_2 are the two charts just put on display, in the order they
				// were added.
				Chart days = Field<Chart>(reports, "Chart_1"), pay = Field<Chart>(reports, "Chart_2");
				// Days are grouped by schedule item. Leave has 5 and on board has 28; the refused
				// booking is not counted.
				Assert.Equal(new[] { "Leave=5", "On board=28" }, days.Series[0].Points.Select(p => p.AxisLabel + "=" + p.YValues[0]));
				// The two payments of this month make one point of 2000, labelled with the month
				// and year.
				Assert.Equal(new[] { DateTime.Today.ToString("MMM yyyy") + "=2000" }, pay.Series[0].Points.Select(p => p.AxisLabel + "=" + p.YValues[0]));
			}
		}

		[Fact]
		public void RestrictedListShowsItsDepartmentsCrewColouredAndOutputsThem()
		{
			Database.SignIn();
			int deck = Insert("INSERT INTO department (name) VALUES ('Deck') RETURNING id");
			int engine = Insert("INSERT INTO department (name) VALUES ('Engine') RETURNING id");
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Restricted', 'RES') RETURNING id");
			int bosun = Insert("INSERT INTO rank (name, departmentid) VALUES ('Bosun', @p0) RETURNING id", deck);
			int oiler = Insert("INSERT INTO rank (name, departmentid) VALUES ('Oiler', @p0) RETURNING id", engine);
			// Two deck crew and one engine crew member are created; the restricted user's
			// department is deck.
			int expiring = NewContractor("Expiring", agency, bosun), expired = NewContractor("Expired", agency, bosun);
			NewContractor("Elsewhere", agency, oiler);
			// The warning date has passed but the end date is still ahead, so this row should show
			// the warning colour.
			Insert("INSERT INTO qualification (contractorid, enddate, warningdate) VALUES (@p0, now() + interval '20 days', now() - interval '1 day') RETURNING id", expiring);
			// The end date has passed, so this row should show the expired colour.
			Insert("INSERT INTO qualification (contractorid, enddate, warningdate) VALUES (@p0, now() - interval '2 days', now() - interval '30 days') RETURNING id", expired);
			User user = new User(-1);
			user.SetFieldValue("Name", "Restricted");
			user.SetFieldValue("Login", "restricted" + Guid.NewGuid().ToString("N").Substring(0, 6));
			user.SetFieldValue("DepartmentID", deck);
			foreach (string area in new[] { "Agencies", "AgencyInvoices", "AgencyPayments", "Introducers", "ContractorPayments", "Contractors", "Timesheets" })
				user.SetFieldValue("PermissionValueFor" + area, -2);
			StringList errors = new StringList();
			Assert.True(user.Save(ref errors), errors.Text);
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
			try
			{
				// Security.Initialize switches the current user. The finally block puts admin back
				// even if an assertion fails, so later tests aren't run as the restricted user.
				Security.Initialize(user);
				user.LogIn();
				Assert.True(Security.IsRestricted);
				using (Form window = new Form())
				using (ContractorRestrictedListControl list = new ContractorRestrictedListControl())
				{
					window.Controls.Add(list);
					window.Show();
					list.Initialize();
					list.RefreshRowColours();
					// Maps each row's surname to its back colour. ToDictionary would throw if two
					// rows shared a surname.
					var rows = Field<Janus.Windows.GridEX.GridEX>(list, "contractorListGrid").GetDataRows().ToDictionary(r => (string)((DataRowView)r.DataRow)["Surname"], r => r.RowStyle.BackColor);
					// Only the two deck crew are listed; the engine crew member is hidden by
					// department.
					Assert.Equal(2, rows.Count);
					Assert.Equal(Constants.WarningColour, rows["Expiring"]);
					Assert.Equal(Constants.ExpiredColour, rows["Expired"]);

					// AnswerFileDialog fills in and saves the file dialog that output_Click opens.
					AnswerFileDialog(file, "Save");
					// The private click handler is called by reflection with a null sender and
					// null event arguments.
					list.GetType().GetMethod("output_Click", ANY).Invoke(list, new object[] { null, null });
				}
			}
			finally
			{
				Security.Initialize(new User("admin"));
				Security.User.LogIn();
			}
			Assert.Equal("\"Surname\",\"Forenames\",\"Reference\"", File.ReadAllLines(file)[0]);
			// The header line plus one line for each of the two listed crew.
			Assert.Equal(3, File.ReadAllLines(file).Length);
		}

		[Fact]
		public void MlcTemplateIsSavedWithTheTextOfItsFourteenPages()
		{
			Database.SignIn();
			Security.User.LogIn();
			int template;
			using (MLCTemplateDetailForm form = new MLCTemplateDetailForm(-1))
			{
				form.Show();
				// A GUID fragment gives the template a name no other run has used.
				Field<TextControl>(form, "NameTextControl").Text = "Panama " + Guid.NewGuid().ToString("N").Substring(0, 6);
				Field<TextControl>(form, "FlagTextControl").Text = "Panama";
				for (int n = 1; n <= 14; n++)
				{
					Control page = Field<Control>(form, "mlcTemplatePage" + n);
					((TabControl)page.Parent.Parent).SelectedTab = (TabPage)page.Parent;
					Field<TextControl>(page, "pageText").Text = "Company action " + n;
					foreach (Binding binding in Field<Control>(page, "pageText").DataBindings)
						binding.WriteValue();
				}
				Click(Field<Control>(form, "OkButton"));
				Assert.Equal(DialogResult.OK, form.DialogResult);
				// The template's ID is read after the save, so that its pages can be found.
				template = Field<MLCTemplate>(form, "Template").GetFieldAsInt("ID");
			}
			// Each saved page's company text must end with its own document number and its
			// regulation must not be empty. The count must reach 14, one for each page.
			Assert.Equal(14, Insert("SELECT count(*) FROM mlctemplatepage WHERE templateid = @p0 AND company = 'Company action ' || documentnumber AND regulation <> ''", template));
		}

		/// <summary>Runs the message loop until the condition holds or 20 seconds pass, as the window waits on the CIS gateway.</summary>
		static bool Await(Func<bool> condition)
		{
			// Sleeping between pumps keeps the loop from spinning. The condition is checked once
			// more on return, so a change at the deadline still counts.
			for (DateTime end = DateTime.Now.AddSeconds(20); !condition() && DateTime.Now < end; System.Threading.Thread.Sleep(20))
				Application.DoEvents();
			return condition();
		}

		[Fact]
		public void CisDetailsTypedOnTheFormAreSavedAndAVerifiedContractorSubmitsItsReturn()
		{
			Database.SignIn();
			Security.User.LogIn();
			int id = Insert("INSERT INTO contractor (surname, forenames, reference) VALUES ('Mason', 'Jo', @p0) RETURNING id", "CIS" + Guid.NewGuid().ToString("N").Substring(0, 5));
			CISMessageList messages = new CISMessageList();
			using (ContractorDetailForm form = new ContractorDetailForm(id, messages, false))
			{
				form.Show();
				((TabControl)Field<Control>(form, "fieldsTabControl")).SelectedTab = Field<TabPage>(form, "CISTabPage");
				Field<TextBox>(form, "UTRTextBox").Text = "1234567890";
				Field<TextBox>(form, "NiNumberTextBox").Text = "AB123456C";
				Field<TextBox>(form, "partnersPostCodeTextBox").Text = "SW1A 1AA";
				Field<CheckBox>(form, "CIS333CheckBox").Checked = true;
				// As the user leaves each field.
				form.ValidateChildren();
				Click(Field<Control>(form, "applyButton"));
				// PostgreSQL's text concatenation writes the boolean as "true", and these values
				// are read straight from the saved row.
				Assert.Equal("1234567890 SW1A 1AA true", Scalar("Cello", "SELECT cisutr || ' ' || cispartnerpostcode || ' ' || cis333checked FROM contractor WHERE id = @p0", id));

				Control report = Field<Control>(form, "reportButton");
				// The report button stays disabled until the contractor has been verified.
				Assert.False(report.Enabled);
				Click(Field<Control>(form, "validateButton"));
				// Verification goes through the gateway while messages are pumped, so the test
				// waits up to 20 seconds for the button.
				Assert.True(Await(() => report.Enabled));
				Click(report);
				// Submitting disables the button at once.
				Assert.False(report.Enabled);
				// Pending for the main window's exit prompt.
				Assert.Contains(messages.GetContractorsActive().Cast<CISMessage>(), m => m._Contractor.ID == id);
				// Off while the return is with the gateway; on again once its answer validates it.
				Assert.True(Await(() => report.Enabled));
			}
		}

		[Fact]
		public void CisStatusTypeAndTaxStatusPickedOnTheFormAreKeptAndAPartnershipWantsItsPartnersUtr()
		{
			Database.SignIn();
			Security.User.LogIn();
			int id = Insert("INSERT INTO contractor (surname, forenames, reference, cisutr) VALUES ('Partner', 'Jo', @p0, '1234567890') RETURNING id", "CIS" + Guid.NewGuid().ToString("N").Substring(0, 5));
			using (ContractorDetailForm form = new ContractorDetailForm(id, false, DateTime.Now))
			{
				form.Show();
				((TabControl)Field<Control>(form, "fieldsTabControl")).SelectedTab = Field<TabPage>(form, "CISTabPage");
				ComboBox statusType = Field<ComboBox>(form, "statusTypeComboBox");
				ComboBox taxStatus = Field<ComboBox>(form, "taxStatusComboBox");
				statusType.SelectedIndex = statusType.FindStringExact("Partnership");
				// Both choices are picked by their display text, so the test does not depend on
				// the item order.
				taxStatus.SelectedIndex = taxStatus.FindStringExact("Gross");
				form.ValidateChildren();
				Click(Field<Control>(form, "applyButton"));
			}
			using (ContractorDetailForm form = new ContractorDetailForm(id, false, DateTime.Now))
			{
				form.Show();
				// A second form reads the contractor again, so the check shows what was saved, not
				// what is still held in memory.
				Assert.Equal("Partnership", Field<ComboBox>(form, "statusTypeComboBox").Text);
				Assert.Equal("Gross", Field<ComboBox>(form, "taxStatusComboBox").Text);
				StringList errors = new StringList();
				Assert.False(Field<Contractor>(form, "contractor").IsCISTabValid(ref errors));
				// A partnership with no partner UTR fails with exactly that message. errors.Text
				// ends each line with CRLF.
				Assert.Equal(Contractor.ERROR_PARTNER_UTR + "\r\n", errors.Text);
			}
		}

		[Fact]
		public void TaxOfficePickedOnThePayeTabIsKeptByTheSave()
		{
			Database.SignIn();
			Security.User.LogIn();
			int office = Insert("INSERT INTO address (reference, details) VALUES (@p0, 'Tax office') RETURNING id", "TAX" + Guid.NewGuid().ToString("N").Substring(0, 5));
			int id = Insert("INSERT INTO contractor (surname, forenames, reference) VALUES ('Payer', 'Jo', @p0) RETURNING id", "TAX" + Guid.NewGuid().ToString("N").Substring(0, 5));
			using (ContractorDetailForm form = new ContractorDetailForm(id, false, DateTime.Now))
			{
				form.Show();
				// The address list opens modally from the tax office button, so this timer looks
				// for it while the click is blocked.
				Timer timer = new Timer { Interval = 200 };
				timer.Tick += (s, e) =>
				{
					AddressListForm list = Application.OpenForms.OfType<AddressListForm>().FirstOrDefault(f => f.Visible);
					if (list == null)
						return;
					// The timer disposes itself the first time it finds the list, so the office is
					// picked only once.
					timer.Dispose();
					// The office double-clicked in the list.
					Field<StandardControls.SimpleListControl>(list, "ItemsList").SelectedID = office;
					list.GetType().GetMethod("ItemsList_ItemSelected", ANY).Invoke(list, new object[] { null, EventArgs.Empty });
				};
				timer.Start();
				// This call returns once the list has closed, after the handler has taken the
				// office.
				Click(Field<Control>(form, "taxOfficeButton"));
				Click(Field<Control>(form, "applyButton"));
			}
			// The tax address id saved on the contractor must be the office picked in the list.
			Assert.Equal(office, Insert("SELECT taxaddressid FROM contractor WHERE id = @p0", id));
		}

		[Fact]
		public void ContractorsDocumentsAreListedByName()
		{
			Database.SignIn();
			int id = Insert("INSERT INTO contractor (surname, forenames, reference) VALUES ('Filer', 'Jo', @p0) RETURNING id", "DOC" + Guid.NewGuid().ToString("N").Substring(0, 5));
			Insert("INSERT INTO contractordocument (contractorid, documentid, documentname) VALUES (@p0, 41, 'Passport.pdf'), (@p0, 42, 'Visa.pdf') RETURNING id", id);
			using (ContractorDetailForm form = new ContractorDetailForm(id, false, DateTime.Now))
			{
				form.Show();
				ListBox documents = Field<ListBox>(form, "documentsListBox");
				// The list shows each document's name, in name order.
				Assert.Equal(new[] { "Passport.pdf", "Visa.pdf" }, documents.Items.Cast<object>().Select(documents.GetItemText));
				documents.SelectedIndex = 1;
				// The list's value is the document id, so selecting the second entry gives 42.
				Assert.Equal(42, documents.SelectedValue);
			}
		}

		[Fact]
		public void NewHireSentToTheHrServiceCarriesTheContractorsOwnNiNumber()
		{
			Database.SignIn();
			int id = Insert("INSERT INTO contractor (surname, forenames, reference, ninumber, dateofbirth, commencementdate) VALUES ('Hire', 'Jo', @p0, 'AB123456C', '1980-05-01', '2024-01-02') RETURNING id", "HR" + Guid.NewGuid().ToString("N").Substring(0, 5));
			int contract = Insert("INSERT INTO contract (contractorid, reference, contractstartdate) VALUES (@p0, 'HR contract', '2024-02-01') RETURNING id", id);
			using (Contractor contractor = new Contractor(id))
			using (Contract details = new Contract(contract))
				Assert.Equal("AB123456C", Data.FxAPI.Converters.PrismHR.GetNewHireEmployee(details, contractor, "000100", "", null, null).newHireEmployee[0].ssn);
		}

		[Fact]
		public void HrUpdateOfAContractorWhoHasNotLeftSendsNoPaidThroughDate()
		{
			Database.SignIn();
			int id = Insert("INSERT INTO contractor (surname, forenames, reference, dateofbirth) VALUES ('Stay', 'Jo', @p0, '1980-05-01') RETURNING id", "HR" + Guid.NewGuid().ToString("N").Substring(0, 5));
			using (Contractor contractor = new Contractor(id))
				Assert.Equal("", Data.FxAPI.Converters.PrismHR.GetUpdateEmployee(contractor, "000100", "", null).paidThruDate);
		}
	}
}
