using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// The schedule jobs run from their windows, as a user runs them: entry types, leave and flight entries, the
	/// flights summary, the agency calendar and the schedule overview.
	/// </summary>
	public class ScheduleJobTests
	{

		/// <summary>Clicks the button (or the standard button control's own button) named on the window.</summary>
		static void Click(object owner, string name)
		{
			object button = Field<object>(owner, name);
			if (button is StandardControls.ButtonControl)
				button = Field<Button>(button, "InnerButton");
			// As a mouse click: Button.PerformClick does nothing while the window is still disabled behind a closing dialog.
			typeof(Button).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
		}

		/// <summary>Runs each step on the next window the program opens (a dialog or a message box).</summary>
		static void Answer(params Action<Form>[] steps)
		{
			Answer(new HashSet<Form>(Application.OpenForms.Cast<Form>()), steps);
		}

		// A timer whose tick is running (a step waiting on its own dialog) does not tick again, so each step has its own.
		static void Answer(HashSet<Form> seen, Action<Form>[] steps)
		{
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !seen.Contains(f) && f.Visible);
				if (form == null)
					return;
				seen.Add(form);
				timer.Stop();
				if (steps.Length > 1)
					Answer(seen, steps.Skip(1).ToArray());
				// Run from the message loop, not from inside the timer's tick.
				form.BeginInvoke(steps[0], form);
			};
			timer.Start();
		}

		static void AddType(Action<Form> fill)
		{
			Answer(list => { Click(list, "addButton"); list.DialogResult = DialogResult.Cancel; }, form => { fill(form); Click(form, "SaveButton"); });
			using (ScheduleListForm list = new ScheduleListForm(-1, true))
				list.ShowDialog();
		}

		/// <summary>
		/// Runs the job as the user signed in (the forms check it on every right) with the mail server of the services'
		/// stand-in; the user's row is put back after.
		/// </summary>
		static void SignedIn(Action job)
		{
			Database.SignIn();
			User user = Security.User;
			user.Refresh();
			object[] before = { user.GetFieldAsString("SMTPServer"), user.GetFieldAsInt("SMTPPort"), user.GetFieldAsString("SMTPFromAddress"), user.GetFieldAsBool("LoggedIn"), user.ID };
			int smtp = 14325 - (int.Parse(Environment.GetEnvironmentVariable("SERVICES_PORT") ?? "14340") - 14340);
			Insert("UPDATE \"user\" SET smtpserver = '127.0.0.1', smtpport = @p0, smtpfromaddress = 'office@example.org', loggedin = true WHERE id = @p1 RETURNING id", smtp, user.ID);
			try
			{
				job();
			}
			finally
			{
				Insert("UPDATE \"user\" SET smtpserver = @p0, smtpport = @p1, smtpfromaddress = @p2, loggedin = @p3 WHERE id = @p4 RETURNING id", before);
			}
		}

		[Fact]
		public void AFlightEntrySavedInItsFormEMailsTheAgency()
		{
			Database.SignIn();
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			// The entry type, as the form's type button adds it: a flight, mailed on every save.
			AddType(form =>
			{
				Field<TextBox>(form, "NameTextBox").Text = "Flight " + tag;
				Field<CheckBox>(form, "FromCheckBox").Checked = true;
				Field<CheckBox>(form, "ToCheckBox").Checked = true;
				Field<CheckBox>(form, "IsFlightCheckBox").Checked = true;
				Field<CheckBox>(form, "OnUpdateCheckBox").Checked = true;
				Field<RadioButton>(form, "MandatoryRadioButton").Checked = true;
			});
			SignedIn(() =>
			{
				int agency = Insert("INSERT INTO agency (name, notificationemail) VALUES (@p0, 'crewing@example.org') RETURNING id", "Yacht " + tag);
				int contractor = Insert("INSERT INTO contractor (forenames, surname, agencyid) VALUES ('Ann', @p0, @p1) RETURNING id", "Crew " + tag, agency);
				string mail = System.IO.Path.Combine(Environment.GetEnvironmentVariable("SERVICES_DATA") ?? "/tmp/cello-services", "mail");
				int mails = System.IO.Directory.Exists(mail) ? System.IO.Directory.GetFiles(mail, "*.eml").Length : 0;

				// A new entry from the contractor's calendar: a flight from Nice to Palma.
				ContractorCalenderControl calendar = new ContractorCalenderControl();
				calendar.Initialize(contractor, agency, DateTime.Today.AddDays(10), true, false);
				Answer(form =>
				{
					StandardControls.ComboControl type = Field<StandardControls.ComboControl>(form, "DescriptionCombo");
					type.SelectedValue = type.ItemList.First(i => i.Text == "Flight " + tag).Value;
					Field<StandardControls.TextControl>(form, "FromText").Text = "Nice";
					Field<StandardControls.TextControl>(form, "ToText").Text = "Palma";
					Click(form, "SaveButton");
				});
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Field<ListBox>(calendar, "bookingsListBox"), new object[] { EventArgs.Empty });

				for (int i = 0; i < 20 && (!System.IO.Directory.Exists(mail) || System.IO.Directory.GetFiles(mail, "*.eml").Length == mails); i++)
					System.Threading.Thread.Sleep(100);
				string sent = System.IO.File.ReadAllText(System.IO.Directory.GetFiles(mail, "*.eml").OrderBy(f => f).Last());
				Assert.Contains("To: crewing@example.org", sent);
				Assert.Contains("Ann Crew " + tag + " - Flight " + tag, sent);
				Assert.Contains("From: Nice<br/>To: Palma", sent);
			});
		}

		[Fact]
		public void AnEntryOpenedFromTheCalendarAndSavedUnchangedKeepsItsEnd()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			int type = Insert("INSERT INTO scheduleitem (name, isagency, colour) VALUES (@p0, true, -16776961) RETURNING id", "Leave " + tag);
			int agency = Insert("INSERT INTO agency (name) VALUES (@p0) RETURNING id", "Yacht " + tag);
			int contractor = Insert("INSERT INTO contractor (forenames, surname, agencyid) VALUES ('Ann', @p0, @p1) RETURNING id", "Crew " + tag, agency);
			// Ending at the last minute of its last day, as the edit form stores an entry.
			DateTime end = DateTime.Today.AddDays(13).AddMinutes(-1);
			int entry = Schedule.CreateNew(DateTime.Today.AddDays(10), end, contractor);
			Insert("UPDATE schedule SET scheduleitemid = @p0, agencyid = @p1 WHERE id = @p2 RETURNING id", type, agency, entry);
			SignedIn(() =>
			{
				ContractorCalenderControl calendar = new ContractorCalenderControl();
				calendar.Initialize(contractor, agency, DateTime.Today.AddDays(10), true, false);
				ListBox bookings = Field<ListBox>(calendar, "bookingsListBox");
				bookings.SelectedIndex = 0;
				Answer(form => Click(form, "SaveButton"));
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bookings, new object[] { EventArgs.Empty });
			});
			Assert.Equal(1, Insert("SELECT count(*)::int FROM schedule WHERE id = @p0 AND enddate = @p1", entry, end));
		}

		[Fact]
		public void TheAgencyCalendarNamesDoubleBookedCrewAndViewCrewMovesABooking()
		{
			Database.SignIn();
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			int agency = Insert("INSERT INTO agency (name) VALUES (@p0) RETURNING id", "Yacht " + tag);
			int deck = Insert("INSERT INTO department (name, agencyid) VALUES ('Deck', @p0) RETURNING id", agency);
			// From today on, as the calendar names only the conflicts that have not ended.
			DateTime start = DateTime.Today;
			int entry = 0;
			foreach (string name in new[] { "Ann", "Bob" })
			{
				int contractor = Insert("INSERT INTO contractor (forenames, surname, agencyid, departmentid) VALUES (@p0, @p1, @p2, @p3) RETURNING id", name, "Crew " + tag, agency, deck);
				Insert("INSERT INTO schedule (contractorid, agencyid, startdate, enddate) VALUES (@p0, @p1, @p2, @p3) RETURNING id", contractor, agency, start.AddDays(2), start.AddDays(12));
				entry = Insert("INSERT INTO schedule (contractorid, agencyid, startdate, enddate) VALUES (@p0, @p1, @p2, @p3) RETURNING id", contractor, agency, start.AddDays(10), start.AddDays(14));
			}
			SignedIn(() =>
			{
				// Both of the department's crew are booked twice at once: the agency's calendar names them.
				AgencyCalendarControl calendar = new AgencyCalendarControl();
				calendar.Initialize(agency, false);
				string conflicts = Field<RichTextBox>(calendar, "ScheduleConflictTextBox").Text;
				Assert.Contains("Ann Crew " + tag + " - " + start.AddDays(10).ToString("dd/MM/yyyy"), conflicts);
				Assert.Contains("Bob Crew " + tag, conflicts);

				// View Crew: the department's crew on the timeline (the crew list read with its colours and ranks); a booking
				// moved a day on and saved.
				Answer(display =>
				{
					SchedulerOverviewControl overview = Field<SchedulerOverviewControl>(display, "OverviewControl");
					DevExpress.XtraScheduler.SchedulerDataStorage storage = Field<DevExpress.XtraScheduler.SchedulerDataStorage>(overview, "DataStorage");
					var bookings = (List<DevExpress.XtraScheduler.Appointment>)typeof(DevExpress.XtraScheduler.AppointmentDataStorage).GetProperty("Items", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(storage.Appointments);
					DevExpress.XtraScheduler.Appointment booking = bookings.First(b => Convert.ToInt32(b.Id) == entry);
					booking.Start = booking.Start.AddDays(1);
					booking.End = booking.End.AddDays(1);
					// As a drag on the timeline ends.
					typeof(DevExpress.XtraScheduler.SchedulerDataStorage).GetMethod("OnChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(storage, new object[] { booking });
					typeof(SchedulerOverviewControl).GetMethod("Save", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(overview, null);
					display.Close();
				});
				Click(calendar, "ViewButton");
				Assert.Equal(start.AddDays(11).Day, Insert("SELECT extract(day FROM startdate)::int FROM schedule WHERE id = @p0", entry));
			});
		}

		[Fact]
		public void TheFlightsSummaryEditsAFlightEntry()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			int type = Insert("INSERT INTO scheduleitem (name, \"from\", \"to\", isflight, isagency, colour) VALUES (@p0, true, true, true, true, -16776961) RETURNING id", "Flight " + tag);
			int agency = Insert("INSERT INTO agency (name) VALUES (@p0) RETURNING id", "Yacht " + tag);
			int contractor = Insert("INSERT INTO contractor (forenames, surname, agencyid) VALUES ('Ann', @p0, @p1) RETURNING id", "Crew " + tag, agency);
			// Entries as the contractor's calendar makes them, then their flights: Nice to Palma, and back (first in the list).
			int entry = -1;
			foreach (int day in new[] { 3, 30 })
			{
				int id = Schedule.CreateNew(DateTime.Today.AddDays(day), DateTime.Today.AddDays(day), contractor);
				Insert("UPDATE schedule SET scheduleitemid = @p0, agencyid = @p1, flightfrom = @p2, flightto = @p3 WHERE id = @p4 RETURNING id", type, agency, day == 3 ? "Nice" : "Palma", day == 3 ? "Palma" : "Nice", id);
				entry = entry < 0 ? id : entry;
			}
			SignedIn(() =>
			{
				using (Form host = new Form { Width = 1200, Height = 700 })
				{
					FlightSummaryControl summary = new FlightSummaryControl { Dock = DockStyle.Fill };
					host.Controls.Add(summary);
					host.Show();
					summary.Initialize();
					// The crew member's flight picked in the grid the user sees, then double-clicked: the entry opens in
					// summary mode, its destination changed and saved.
					StandardControls.GridControl flights = Field<StandardControls.GridControl>(summary, "FlightGridControl");
					flights.SelectRowByID(entry);
					Assert.Equal("Crew " + tag, flights.GridMainView.GetRowCellValue(flights.GridMainView.FocusedRowHandle, "Surname"));
					Answer(form =>
					{
						Field<StandardControls.TextControl>(form, "ToText").Text = "Ibiza";
						Click(form, "SaveButton");
					});
					typeof(FlightSummaryControl).GetMethod("FlightGridControl_RowDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(summary, new object[] { flights, EventArgs.Empty });
				}
			});
			Assert.Equal(1, Insert("SELECT count(*)::int FROM schedule WHERE id = @p0 AND flightto = 'Ibiza' AND flightfrom = 'Nice' AND contractid IS NULL", entry));
		}

		[Fact]
		public void DocumentsAttachedToAnEntryKeepOneQualificationStoredWithTheEntry()
		{
			string tag = Guid.NewGuid().ToString("N").Substring(0, 6);
			int type = Insert("INSERT INTO scheduleitem (name, isagency, colour) VALUES (@p0, true, -16776961) RETURNING id", "Course " + tag);
			int agency = Insert("INSERT INTO agency (name) VALUES (@p0) RETURNING id", "Yacht " + tag);
			int contractor = Insert("INSERT INTO contractor (forenames, surname, agencyid) VALUES ('Ann', @p0, @p1) RETURNING id", "Crew " + tag, agency);
			int entry = Schedule.CreateNew(DateTime.Today.AddDays(10), DateTime.Today.AddDays(13).AddMinutes(-1), contractor);
			Insert("UPDATE schedule SET scheduleitemid = @p0, agencyid = @p1 WHERE id = @p2 RETURNING id", type, agency, entry);
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "Certificate " + tag + ".pdf");
			System.IO.File.WriteAllText(file, "%PDF-1.4 certificate");
			SignedIn(() =>
			{
				using (AppointmentEditForm form = new AppointmentEditForm(entry, false))
				{
					form.Show();
					// The file picked twice in the open dialog, as a user who types its name and presses Open.
					for (int i = 0; i < 2; i++)
					{
						Answer(dialog =>
						{
							foreach (ComboBox name in Controls(dialog).OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
								name.Text = file;
							Controls(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
						});
						Click(form, "AddDoc1Button");
					}
					Click(form, "SaveButton");
				}
			});
			Assert.Equal(1, Insert("SELECT count(*)::int FROM qualification WHERE contractorid = @p0", contractor));
			Assert.Equal(1, Insert("SELECT count(*)::int FROM schedule s JOIN qualification q ON q.id = s.qualificationid WHERE s.id = @p0 AND q.documentname1 = @p1", entry, "Certificate " + tag + ".pdf"));
		}
	}
}
