/*
 * Drives the agency windows and list controls end to end against the test database. Each test
 * seeds rows through Insert and queues answers for the modal dialogs its job will open with
 * Answer. It then opens the window or control, fires clicks, link clicks, mouse events or
 * non-public handlers through reflection, and checks the rows written or the dialog types seen.
 * Answer has to be called before the job starts, because a modal dialog blocks the test's thread
 * until a timer tick answers it. The single static timer is replaced by each Answer call and
 * stopped by Dispose after each test; tests that point the shared application folder at a
 * temporary report layout put the old value back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Cello.StandardControls;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// Agency jobs run from the control or window the program opens them from, with the dialogs
	/// they open answered as a user would: the start page's adds, direct billing, the mobile's SMS
	/// button, the allocation window's buttons, quick timesheets, the batch grid, new starters from
	/// PDF forms.
	/// </summary>
	public class AgencyJobTests : IDisposable
	{
		// The answering timer ends with its test, so that it closes no window of a later test.
		public void Dispose()
		{
			// Null when the test never called Answer; setting it to null afterwards makes a second
			// Dispose call do nothing.
			if (answering != null)
				answering.Dispose();
			answering = null;
		}

		/// <summary>
		/// Instance members of any visibility, so reflection reaches the protected On... event
		/// raisers of the WinForms controls and the non-public methods of the windows.
		/// </summary>
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// All queries, seeding and assertions alike, go through here and sign in first. The tests
		/// use the int it returns both as the id from a RETURNING clause and as the scalar of a
		/// SELECT count(*) or amount.
		/// </summary>
		static int Insert(string sql, params object[] values)
		{
			Database.SignIn();
			// The windows check the user's rights, which need the user logged in.
			Security.User.LogIn();
			return Database.Insert(sql, values);
		}

		/// <summary>
		/// The control must be a Button or a ButtonControl around one, because OnClick is looked up
		/// on Button and invoking it on another type throws. Exceptions from the click handler come
		/// back wrapped in TargetInvocationException, which the new-starter test relies on.
		/// </summary>
		static void Click(Control control)
		{
			// A ButtonControl keeps its WinForms button in the InnerButton field, and the click
			// goes to that inner button.
			if (control is ButtonControl)
				control = (Control)typeof(ButtonControl).GetField("InnerButton", ANY).GetValue(control);
			// As a click does, also on a tab the licence's feature keys leave hidden.
			typeof(Button).GetMethod("OnClick", ANY).Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// The timer of the latest Answer call. It is static so that the next Answer and Dispose
		/// can stop it.
		/// </summary>
		static Timer answering;

		/// <summary>Answers the modal windows the job opens, in turn, after they show; returns their types.</summary>
		static List<string> Answer(params Action<Form>[] answers)
		{
			// Returned at once and filled by later ticks, so a test reads it only after its job
			// has run and the dialogs have closed.
			List<string> seen = new List<string>();
			Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
			// A form is answered once, even if it is still open at later ticks while its answer is
			// handled.
			HashSet<Form> done = new HashSet<Form>();
			if (answering != null)
				answering.Dispose();
			// A WinForms timer ticks through the UI thread's message loop, which keeps running
			// inside a modal ShowDialog, so it fires while the job is blocked on a dialog. It
			// checks every 100 ms.
			Timer timer = answering = new Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				// Only modal forms are taken, so host windows opened with Show are never answered;
				// the open forms are copied to a list before the loop.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !done.Contains(f)).ToList())
				{
					done.Add(form);
					seen.Add(form.GetType().Name);
					// Once the queue is empty, any further dialog is closed. For example,
					// Answer(Press(Yes)) with two dialogs gives the first Yes, closes the second,
					// and leaves both type names in seen.
					Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : f => f.Close();
					// Posted to the form's message queue so the answer runs after this tick
					// returns and after the form's pending messages.
					form.BeginInvoke(new Action(() => answer(form)));
				}
			};
			timer.Start();
			return seen;
		}

		/// <summary>
		/// Setting DialogResult on a modal form ends its ShowDialog with that result.
		/// </summary>
		static Action<Form> Press(DialogResult result)
		{
			return form => form.DialogResult = result;
		}

		/// <summary>Types a path into the open-file dialog and opens it.</summary>
		static Action<Form> OpenFile(string path)
		{
			return form =>
			{
				// On the first pass the list is empty, so the dialog's own controls are added.
				// Each later pass appends the children of the control at index i, and the bound is
				// read again as the list grows, so the walk goes down through nested controls.
				List<Control> all = new List<Control>();
				for (int i = 0; i < (all.Count == 0 ? 1 : all.Count); i++)
					all.AddRange((all.Count == 0 ? form : all[i]).Controls.Cast<Control>());
				// The path goes into the ComboBox of exactly that type whose text is still empty.
				// The button is found by its text with the & mnemonic marker removed.
				all.First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
				Click(all.First(c => c is Button && c.Text.Replace("&", "") == "Open"));
			};
		}

		/// <summary>
		/// Four hex characters of a new Guid keep the name and reference apart between runs. For
		/// example, "Billing" with suffix 3fa1 gives the name "Billing 3fa1" and the reference
		/// "BI3fa1". The name needs at least two characters for Substring. The id comes back as a
		/// string, which callers int.Parse.
		/// </summary>
		static string NewAgency(string name, int vatRate = 0)
		{
			string suffix = Guid.NewGuid().ToString("N").Substring(0, 4);
			return Insert("INSERT INTO agency (name, reference, vatrateid) VALUES (@p0, @p1, @p2) RETURNING id", name + " " + suffix, name.Substring(0, 2).ToUpper() + suffix, vatRate).ToString();
		}

		[Fact]
		public void TheStartPageAddsAnAgencyAndAContractor()
		{
			Database.SignIn();
			Security.User.LogIn();
			string name = "Start " + Guid.NewGuid().ToString("N");
			// The first queued answer fills the agency dialog and the second fills the contractor
			// dialog, the order the links below are followed in. Focus moves from the name field
			// to OK before the click, as a user's tab would.
			Answer(form => { BaseControl field = Field<BaseControl>(form, "nameControl"); field.Focus(); field.Text = name; Field<Control>(form, "OKButton").Focus(); Click(Field<Control>(form, "OKButton")); },
				form => { Field<BaseControl>(form, "SurnameTextControl").Text = name; Field<BaseControl>(form, "ForenamesTextControl").Text = "Ann"; Click(Field<Control>(form, "AddButtonControl")); });

			using (MainForm main = new MainForm())
			{
				main.Show();
				Control start = Field<Control>(main, "summaryControl");
				// Index 0 is the top of the parent's z-order, so the start page lies over its
				// siblings.
				Assert.Equal(0, start.Parent.Controls.GetChildIndex(start));
				// Link texts are built from the global settings' singular terms, and Single
				// requires each link to exist exactly once. Invoking OnLinkClicked opens the add
				// dialog, which the queued answers handle.
				foreach (string add in new[] { Setting.Global.AgencyNameSingular, Setting.Global.ContractorNameSingular })
					typeof(LinkLabel).GetMethod("OnLinkClicked", ANY).Invoke(start.Controls[0].Controls.OfType<LinkLabel>().Single(l => l.Text == "Add " + add), new object[] { new LinkLabelLinkClickedEventArgs(null) });
			}

			// Both dialogs were given the same unique name, so a count of one in each table shows
			// each add saved once.
			Assert.Equal(1, Insert("SELECT count(*) FROM agency WHERE name = @p0", name));
			Assert.Equal(1, Insert("SELECT count(*) FROM contractor WHERE surname = @p0", name));
		}

		/// <summary>Fills the billing window the list opened: two lines (a third, without a cost, is refused), then makes it.</summary>
		static Action<Form> Bill(int batchCode, bool invoice)
		{
			// Three passes give units 1, 2 and 3 at costs 100, 100 and 0. Only the first two are
			// added, so the billing totals 1×100 + 2×100 = 300.
			return host =>
			{
				DirectBillingDetailControl control = host.Controls.OfType<DirectBillingDetailControl>().Single();
				Field<ComboControl>(control, "BatchCodeComboControl").SelectedValue = batchCode;
				for (int i = 0; i < 3; i++)
				{
					Field<BaseControl>(control, "LinesDescriptionTextControl").Text = "Crew fee *month*";
					Field<BaseControl>(control, "UnitsNumberControl").Text = (i + 1).ToString();
					Field<BaseControl>(control, "CostNumberControl").Text = i == 2 ? "0" : "100";
					// A line without a cost is refused: its add button stays disabled.
					Control add = Field<Control>(control, "AddLineIconControl");
					if (add.Enabled)
						Click(add);
				}
				// The same create button makes an invoice or a credit note, depending on the radio
				// button checked here.
				Field<RadioButton>(control, invoice ? "invoiceTypeRadioButton" : "creditNoteTypeRadioButton").Checked = true;
				Click(Field<Control>(control, "createInvoiceButton"));
			};
		}

		[Fact]
		public void DirectBillingListMakesAnInvoiceOfItsLinesAndACreditNotePayment()
		{
			int agencyID = int.Parse(NewAgency("Billing"));
			// The agency gets a default GBP bank account, and a batch code is made for the billing
			// windows to select.
			Insert("INSERT INTO bankaccount (name, number, agencyid, useasdefaultaccount, currencyid) VALUES ('Agency GBP', '11112222', @p0, true, (SELECT min(id) FROM currency WHERE code = 'GBP')) RETURNING id", agencyID);
			int code = Insert("INSERT INTO batchcode (description, code) VALUES ('Fees', 'FEE') RETURNING id");
			// The credit note's report layout must be found in the shared folder; the old folder
			// is kept for the finally block.
			string shared = SharedReports("DirectBillingCreditNote.rpt");
			string preview = null;
			int lines = 0;
			// The queue follows the job: an invoice billing, a credit-note billing, the credit
			// note's report preview (its text is kept), a message box answered Yes, then the
			// reopened first billing, whose line count is read before it closes.
			List<string> seen = Answer(Bill(code, true), Bill(code, false), form => { preview = form.Controls.OfType<RichTextBox>().Single().Text; form.Close(); }, Press(DialogResult.Yes),
				form => { lines = Field<Janus.Windows.GridEX.GridEX>(form.Controls[0], "linesListGrid").RowCount; form.Close(); });
			try
			{
				using (Form tab = new Form())
				{
					Agency agency = new Agency(agencyID);
					DirectBillingListControl list = new DirectBillingListControl();
					tab.Controls.Add(list);
					tab.Show();
					list.Initialize(ref agency);
					// Each click opens a billing window, answered by the two Bill actions in turn.
					Click(Field<Control>(list, "AddButton"));
					Click(Field<Control>(list, "AddButton"));
					// The billing made first opens again from its row, with its two lines.
					DataGridView rows = Field<GridControl>(list, "itemGridControl").Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<DataGridView>()).Single();
					Assert.Equal(2, rows.Rows.Count);
					// Column 0, row 0, point (1,1), with a left-button MouseEventArgs of two
					// clicks, stands for a user's double-click on the first row.
					typeof(DataGridView).GetMethod("OnCellMouseDoubleClick", ANY).Invoke(rows, new object[] { new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 2, 1, 1, 0)) });
				}
			}
			finally
			{
				// Restored even when the job throws, so later tests see the real shared folder.
				Setting.Global.SetFieldValue("SharedApplicationFolder", shared);
			}

			using (AgencyInvoiceList invoices = new AgencyInvoiceList(false, false, AgencyInvoice.StatusViewTypes.All, agencyID, -1))
			{
				Assert.Equal(1, invoices.Count);
				// 300 comes from the two accepted lines: 1×100 + 2×100.
				Assert.Equal(300m, invoices.GetFieldAsDecimal(0, "Cost"));
				Assert.Equal(DateTime.Today, invoices.GetFieldAsDateTime(0, "IssuedDate"));
			}
			// The credit note has the same two lines, so its payment is also 300.
			Assert.Equal(300, Insert("SELECT amount FROM agencypayment WHERE agencyid = @p0", agencyID));
			// The dialog types, in the order the timer met them.
			Assert.Equal(new[] { "FormControl", "FormControl", "ReportPreviewForm", "MessageBoxForm", "FormControl" }, seen);
			Assert.StartsWith("DirectBillingCreditNote", preview);
			Assert.Equal(2, lines);
		}

		[Fact]
		public void TheAllocationWindowsButtonsAreWhereAClickReachesThem()
		{
			Database.SignIn();
			using (AgencyPaymentAllocationForm form = new AgencyPaymentAllocationForm())
			{
				form.Show();
				foreach (string name in new[] { "addPaymentButton", "removePaymentButton", "allocateButton" })
				{
					Control button = Field<Control>(form, name);
					// GetChildAtPoint returns the topmost visible child at a point, so getting the
					// button itself at its centre shows no sibling covers it there.
					Assert.Same(button, button.Parent.GetChildAtPoint(new System.Drawing.Point(button.Left + button.Width / 2, button.Top + button.Height / 2)));
				}
			}
		}

		[Fact]
		public void ASigningRoleTypedOverAndBackIsSavedAsItWas()
		{
			int agencyID = int.Parse(NewAgency("Signing"));
			// One stored role, so the form shows exactly one role row, which Single checks.
			int role = Insert("INSERT INTO agencydigitalsignaturerole (agencyid, rolename, email, name) VALUES (@p0, 'Master', 'master@example.com', 'Ann') RETURNING id", agencyID);
			using (AgencyDetailForm form = new AgencyDetailForm(agencyID, false))
			{
				form.Show();
				DigitalSignatureRoleControl row = Field<List<DigitalSignatureRoleControl>>(form, "rolesList").Single();
				// Each field typed over and left, then typed back as it was and left.
				foreach (string[] field in new[] { new[] { "RoleTextBox", "Owner", "Master" }, new[] { "EmailTextBox", "owner@example.com", "master@example.com" }, new[] { "NameTextBox", "Bob", "Ann" } })
					foreach (string text in field.Skip(1))
					{
						TextBox box = Field<TextBox>(row, field[0]);
						box.Text = text;
						// Raising Leave directly stands in for focus leaving the box after each
						// typing.
						typeof(Control).GetMethod("OnLeave", ANY).Invoke(box, new object[] { EventArgs.Empty });
					}
				Click(Field<Control>(form, "OKButton"));
			}
			// The row must still hold its first values after being typed over and typed back.
			Assert.Equal(1, Insert("SELECT count(*)::int FROM agencydigitalsignaturerole WHERE id = @p0 AND rolename = 'Master' AND email = 'master@example.com' AND name = 'Ann'", role));
		}

		[Fact]
		public void TheAgencysMobileButtonTextsItsNumber()
		{
			int agencyID = int.Parse(NewAgency("Texted"));
			// The SMS settings point at a gateway on the local machine; its port comes from
			// SERVICES_PORT when set.
			Setting.Global.SetFieldValue("SMSProviderCode", SMSMessage.SMSPROVIDER_TEXTANYWHERE);
			Setting.Global.SetFieldValue("SMSUsername", "agency");
			Setting.Global.SetFieldValue("SMSPassword", "secret");
			Setting.Global.SetFieldValue("SMSGateway", "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("SERVICES_PORT") ?? "14340") + "/sms/");
			string text = "Crew change " + Guid.NewGuid().ToString("N");
			// Fills the message text with the unique text and confirms. The queue answers two
			// sends (text, Yes, OK each); the final OK answers the third number's first dialog.
			Action<Form> write = form => { Field<TextBox>(form, "SummaryTextBox").Text = text; Click(Field<Control>(form, "OKButton")); };
			// Two texts are sent; the third, left empty, is not.
			Answer(write, Press(DialogResult.Yes), Press(DialogResult.OK), write, Press(DialogResult.Yes), Press(DialogResult.OK), Press(DialogResult.OK));

			using (AgencyDetailForm form = new AgencyDetailForm(agencyID, false))
			{
				form.Show();
				TextControl mobile = Field<TextControl>(form, "aircraftMobileControl");
				// The mobile field must show its button for the clicks below to mean anything.
				Assert.True(mobile.ShowButton);
				foreach (string number in new[] { "07700900123", "07700900456", "07700900789" })
				{
					mobile.Text = number;
					// Each number is typed and its button clicked, and each click opens dialogs
					// that the queued answers handle.
					Click(Field<Control>(mobile, "OptionsButton"));
				}
			}

			// Reads every message the local gateway kept as a file in the sms folder under
			// SERVICES_DATA, or the default path when unset.
			string[] kept = Directory.GetFiles(Path.Combine(Environment.GetEnvironmentVariable("SERVICES_DATA") ?? "/tmp/cello-services", "sms")).Select(File.ReadAllText).ToArray();
			// Messages with this run's text are kept. Each is split on "DestinationEx>", and the
			// second part, for example "07700900123</", is trimmed of its trailing '<' and '/' to
			// give the number. The numbers are sorted so the file order does not matter.
			Assert.Equal(new[] { "07700900123", "07700900456" }, kept.Where(m => m.Contains(text)).Select(m => m.Split(new[] { "DestinationEx>" }, 0)[1].TrimEnd('<', '/')).OrderBy(n => n));
			// The third number appears in no kept message at all, from this run or any other.
			Assert.DoesNotContain(kept, m => m.Contains(">07700900789<"));
		}

		[Fact]
		public void QuickTimesheetsAreMadeForTheContractorsPickedFromTheAgencyWindow()
		{
			// A VAT rate code whose description is 20; the agency points at it, and the final
			// query checks the timesheets for vatrate 20.
			int vat = Insert("INSERT INTO code (type, description) VALUES ('VATRATE', '20') RETURNING id");
			int agencyID = int.Parse(NewAgency("Quick", vat));
			for (int i = 0; i < 3; i++)
			{
				// The reference joins the loop index and the agency id, so contractors differ
				// across loops and runs.
				int contractor = Insert("INSERT INTO contractor (forenames, surname, reference) VALUES ('Crew', @p0, @p0) RETURNING id", "Quick" + i + agencyID);
				// The third contract has ended, so its contractor is not offered.
				Insert("INSERT INTO contract (contractorid, agencyid, currencyid, startdate, enddate) VALUES (@p0, @p1, (SELECT min(id) FROM currency), @p2, @p3) RETURNING id", contractor, agencyID, DateTime.Today.AddDays(-30), DateTime.Today.AddDays(i == 2 ? -1 : 30));
			}
			int offered = 0;
			Answer(form =>
			{
				// The count is read before Add all, so it is the number of contractors offered.
				offered = Field<ListBox>(form, "ContractorListBox").Items.Count;
				Click(Field<Control>(form, "AddAllButton"));
				Click(Field<Control>(form, "OKButton"));
			});

			using (AgencyDetailForm form = new AgencyDetailForm(agencyID, false))
			{
				form.Show();
				Click(Field<Control>(form, "CreateQuickTimesheetButton"));
			}

			Assert.Equal(2, offered);
			// One timesheet per contractor offered, all with today's pay date.
			Assert.Equal(2, Insert("SELECT count(*) FROM timesheet WHERE agencyid = @p0 AND paydate = @p1 AND vatrate = 20", agencyID, DateTime.Today));
		}

		[Fact]
		public void ABatchPickedInTheAgencyWindowOpensItsItemsAndIsRejected()
		{
			int agencyID = int.Parse(NewAgency("Batch"));
			int batch = Insert("INSERT INTO batch (agencyid, status) VALUES (@p0, 0) RETURNING id", agencyID);
			// One item of 2 units at cost 150 in the batch.
			Insert("INSERT INTO batchitems (batchid, date, units, cost) VALUES (@p0, @p1, 2, 150) RETURNING id", batch, DateTime.Today);
			string title = null;
			// The batch window's title is kept before Reject is clicked; the confirmation that
			// follows is answered Yes.
			Answer(form => { title = form.Text; Click(Field<Control>(form, "Rejectbutton")); }, Press(DialogResult.Yes));

			using (AgencyDetailForm form = new AgencyDetailForm(agencyID, false))
			{
				form.Show();
				// The new batch must be found at row 0 of the batch grid. EditBatch is non-public,
				// so it is invoked through reflection with no arguments.
				Assert.Equal(0, UI.SelectGridRowIndexByID(Field<Janus.Windows.GridEX.GridEX>(form, "AgencyBatchListGrid"), batch));
				form.GetType().GetMethod("EditBatch", ANY).Invoke(form, null);
			}

			Assert.Equal("Batch ID: " + batch, title);
			// The rejected batch's row is gone from the table.
			Assert.Equal(0, Insert("SELECT count(*) FROM batch WHERE id = @p0", batch));
		}

		/// <summary>
		/// Takes name and value pairs, so the argument count must be even or namesAndValues[i + 1]
		/// is out of range. Each field is a text field 10 points high; i steps by 2, so pair 0 sits
		/// at y 780–790 and pair 1 at 760–770.
		/// </summary>
		static string NewStarterForm(params string[] namesAndValues)
		{
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
			using (FileStream file = File.Create(path))
			{
				var document = new iTextSharp.text.Document();
				var writer = iTextSharp.text.pdf.PdfWriter.GetInstance(document, file);
				document.Open();
				document.Add(new iTextSharp.text.Paragraph("New starter"));
				for (int i = 0; i < namesAndValues.Length; i += 2)
				{
					var field = new iTextSharp.text.pdf.TextField(writer, new iTextSharp.text.Rectangle(50, 780 - i * 10, 300, 790 - i * 10), namesAndValues[i]) { Text = namesAndValues[i + 1] };
					writer.AddAnnotation(field.GetTextField());
				}
				// Closing the document writes the PDF into the file before the stream is disposed.
				document.Close();
			}
			return path;
		}

		[Fact]
		public void NewStartersFromPdfFormsAreAcceptedAsContractors()
		{
			int agencyID = int.Parse(NewAgency("Starters"));
			string surname = "Lee" + agencyID;
			// Only Ann's form carries a date of birth, which the last assertion tells her by.
			string ann = NewStarterForm("First Name", "Ann", "Last Name", surname, "Date Of Birth", "1990-04-21", "Check Box4", "Yes");
			string bob = NewStarterForm("First Name", "Bob", "Last Name", surname, "Check Box4", "No");
			// GetTempFileName makes an empty file, so this browse hands over a file that is no
			// PDF.
			string notPdf = Path.GetTempFileName();
			// Each browse click opens the open-file dialog, answered with these three paths in
			// turn.
			Answer(OpenFile(ann), OpenFile(bob), OpenFile(notPdf));

			using (AgencyDetailForm form = new AgencyDetailForm(agencyID, false))
			{
				form.Show();
				Control browse = Field<Control>(form, "browseNewStarterButton");
				Click(browse);
				Click(browse);
				// A file that is no PDF is refused.
				Assert.IsType<IOException>(Assert.Throws<TargetInvocationException>(() => Click(browse)).InnerException);
				Janus.Windows.GridEX.GridEX grid = Field<Janus.Windows.GridEX.GridEX>(form, "NewStarterBatchListGrid");
				foreach (Janus.Windows.GridEX.GridEXRow row in grid.GetRows())
					row.IsChecked = true;
				Click(Field<Control>(form, "acceptNewStarterButton"));
			}

			Assert.Equal(2, Insert("SELECT count(*) FROM contractor WHERE surname = @p0", surname));
			// Both starters became contractors, and only one with the date of birth from its form.
			Assert.Equal(1, Insert("SELECT count(*) FROM contractor WHERE surname = @p0 AND dateofbirth = '1990-04-21'", surname));
		}

		[Fact]
		public void TwoTimesheetsPickedInTheListAreInvoicedTogether()
		{
			int agencyID = int.Parse(NewAgency("Picked"));
			int contractor = Insert("INSERT INTO contractor (forenames, surname, reference) VALUES ('Crew', @p0, @p0) RETURNING id", "Picked" + agencyID);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid) VALUES (@p0, @p1, (SELECT min(id) FROM currency)) RETURNING id", contractor, agencyID);
			int[] timesheets = new int[3];
			for (int i = 0; i < 3; i++)
			{
				timesheets[i] = Insert("INSERT INTO timesheet (contractorid, contractid, agencyid, reference, paydate, taxyear, status) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 3) RETURNING id", contractor, contract, agencyID, "Picked" + i, DateTime.Today, DateTime.Today.Year);
				// The timesheets cost 100, 200 and 300, one item each.
				Insert("INSERT INTO timesheetitem (timesheetid, name, units, payratevalue, cost, vat) VALUES (@p0, 'Day rate', 1, @p1, @p1, 0) RETURNING id", timesheets[i], 100 * (i + 1));
			}
			// A question answered Yes, then OK on the window that follows.
			Answer(Press(DialogResult.Yes), form => Click(Field<Control>(form, "OKButton")));

			using (Form host = new Form { Height = 800 })
			{
				TimesheetListControl list = new TimesheetListControl { Dock = DockStyle.Fill };
				host.Controls.Add(list);
				host.Show();
				list.Initialize();
				// The first and third picked (as Ctrl+click leaves them), then the third right-clicked for its menu's Invoice.
				GridControl grid = Field<GridControl>(list, "TimesheetGridControl");
				// The row menu is built but not shown; its Invoice is clicked below.
				grid.GridMainView.PopupMenuShowing += (s, e) => e.Menu.Items.Clear();
				// The grid's DataGridView is the first child of its inner control.
				DataGridView rows = (DataGridView)grid.InnerGridControl.Controls[0];
				// Row indexes of the first and third timesheets in the grid's current order.
				int first = grid.GridMainView.LocateByValue("ID", timesheets[0]), third = grid.GridMainView.LocateByValue("ID", timesheets[2]);
				// The third is scrolled into view by making it current: Mono draws no scroll for FirstDisplayedScrollingRowIndex.
				rows.CurrentCell = rows.Rows[third].Cells[0];
				rows.ClearSelection();
				// Only the first and third rows are selected; the second is not.
				rows.Rows[first].Selected = rows.Rows[third].Selected = true;
				// The right click lands two pixels inside the third row's displayed rectangle,
				// raising down, up and click in the order a mouse would.
				var row = rows.GetRowDisplayRectangle(third, false);
				MouseEventArgs right = new MouseEventArgs(MouseButtons.Right, 1, row.X + 2, row.Y + 2, 0);
				foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
					typeof(DataGridView).GetMethod(step, ANY, null, new[] { typeof(MouseEventArgs) }, null).Invoke(rows, new object[] { right });
				// The menu's Invoice handler is invoked directly, because the menu's items were
				// cleared.
				list.GetType().GetMethod("TimesheetGridControl_MenuClick1", ANY).Invoke(list, new object[] { grid, EventArgs.Empty });
			}

			// 100 + 300 = 400; the unselected second timesheet's 200 is left out.
			Assert.Equal(400, Insert("SELECT cost FROM agencyinvoice WHERE agencyid = @p0", agencyID));
		}

		[Fact]
		public void TheInvoicePickedInTheFinancialListIsTheOneRemoved()
		{
			int agencyID = int.Parse(NewAgency("Financial"));
			int first = Insert("INSERT INTO agencyinvoice (agencyid, reference, cost, issueddate) VALUES (@p0, 'FIN1', 100, @p1) RETURNING id", agencyID, DateTime.Today);
			int second = Insert("INSERT INTO agencyinvoice (agencyid, reference, cost, issueddate) VALUES (@p0, 'FIN2', 200, @p1) RETURNING id", agencyID, DateTime.Today);

			using (Form host = new Form())
			{
				AgencyInvoiceFinancialListControl list = new AgencyInvoiceFinancialListControl { Dock = DockStyle.Fill };
				host.Controls.Add(list);
				host.Show();
				list.Initialize(agencyID, AgencyInvoice.StatusViewTypes.Unprocessed);
				// The second picked in the grid the user sees is the row View, Print and Remove read.
				Field<GridControl>(list, "AgencyInvoiceGridControl").SelectRowByID(second);
				Assert.Equal(second, list.IDOfSelectedRow);
				list.Remove();
			}

			// Only the selected invoice is removed; the first stays.
			Assert.Equal(0, Insert("SELECT count(*) FROM agencyinvoice WHERE id = @p0", second));
			Assert.Equal(1, Insert("SELECT count(*) FROM agencyinvoice WHERE id = @p0", first));
		}

		[Fact]
		public void TheTimesheetPickedInTheListIsTheOneRemoved()
		{
			int agencyID = int.Parse(NewAgency("Removed"));
			int contractor = Insert("INSERT INTO contractor (forenames, surname, reference) VALUES ('Crew', @p0, @p0) RETURNING id", "Removed" + agencyID);
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid) VALUES (@p0, @p1, (SELECT min(id) FROM currency)) RETURNING id", contractor, agencyID);
			int[] timesheets = new int[2];
			for (int i = 0; i < 2; i++)
				timesheets[i] = Insert("INSERT INTO timesheet (contractorid, contractid, agencyid, reference, paydate, taxyear, status) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 3) RETURNING id", contractor, contract, agencyID, "Removed" + i, DateTime.Today, DateTime.Today.Year);
			// The removal's confirmation is answered Yes.
			Answer(Press(DialogResult.Yes));

			using (Form host = new Form { Height = 800 })
			{
				TimesheetListControl list = new TimesheetListControl { Dock = DockStyle.Fill };
				host.Controls.Add(list);
				host.Show();
				list.Initialize();
				// The first was the row last clicked, then the second alone is ticked.
				GridControl grid = Field<GridControl>(list, "TimesheetGridControl");
				DataGridView rows = (DataGridView)grid.InnerGridControl.Controls[0];
				// SelectedID is set to the first timesheet, then the selection is cleared and only
				// the second row is selected.
				grid.SelectedID = timesheets[0];
				rows.ClearSelection();
				rows.Rows[grid.GridMainView.LocateByValue("ID", timesheets[1])].Selected = true;
				list.Remove();
			}

			// Remove took the selected row, not the first that SelectedID was set to.
			Assert.Equal(0, Insert("SELECT count(*) FROM timesheet WHERE id = @p0", timesheets[1]));
			Assert.Equal(1, Insert("SELECT count(*) FROM timesheet WHERE id = @p0", timesheets[0]));
		}

		/// <summary>Points the shared application folder at a new one whose Reports folder holds the named layout; gives back the
		/// folder it replaced.</summary>
		static string SharedReports(string layout)
		{
			// A new folder named by a Guid under the temp path gets a Reports subfolder holding
			// the layout file, whose content is the text "layout". The setting points at the Guid
			// folder, the parent of Reports. Callers restore the returned value themselves.
			string shared = Setting.Global.GetFieldAsString("SharedApplicationFolder");
			string reports = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Reports");
			Directory.CreateDirectory(reports);
			File.WriteAllText(Path.Combine(reports, layout), "layout");
			Setting.Global.SetFieldValue("SharedApplicationFolder", Path.GetDirectoryName(reports));
			return shared;
		}

		[Fact]
		public void TheFinancialTabShowsItsInvoicesAndViewsTheOneClicked()
		{
			// The link names the invoice layout that SharedReports writes below.
			int link = Insert("INSERT INTO accountsdatabaselink (description, invoicelayout) VALUES ('Financial tab', 'FinancialInv.rpt') RETURNING id");
			int agencyID = Insert("INSERT INTO agency (name, reference, accountsdatabaselinkid) VALUES ('Financial tab', @p0, @p1) RETURNING id", Guid.NewGuid().ToString("N").Substring(0, 6), link);
			int[] invoices = new int[2];
			for (int i = 0; i < 2; i++)
				invoices[i] = Insert("INSERT INTO agencyinvoice (agencyid, reference, cost, issueddate, isposted, isfullyallocated) VALUES (@p0, @p1, 100, @p2, true, true) RETURNING id", agencyID, "TAB" + i + agencyID, DateTime.Today);
			string shared = SharedReports("FinancialInv.rpt");
			string preview = null;
			// The preview's text is kept and the preview closed.
			Answer(form => { preview = form.Controls.OfType<RichTextBox>().Single().Text; form.Close(); });
			try
			{
				using (AgencyDetailForm form = new AgencyDetailForm(agencyID, false))
				{
					form.Show();
					TabPage tab = Field<TabPage>(form, "financialTabPage");
					// The financial tab is made current so its list is laid out and shown.
					Field<TabControl>(form, "agencyTabControl").SelectedTab = tab;
					AgencyFinancialListControl list = Field<AgencyFinancialListControl>(form, "agencyFinancialListControl");
					// The list covers none of the tab's fields; its rows and View Invoice are where a click reaches them.
					Assert.DoesNotContain(tab.Controls.Cast<Control>(), c => c != list && c.Visible && c.Bounds.IntersectsWith(list.Bounds));
					Control invoiceList = Field<Control>(list, "agencyInvoiceFinancialListControl1"), view = Field<Control>(list, "viewInvoicebutton");
					foreach (Control control in new[] { invoiceList, view })
						Assert.Same(control, list.GetChildAtPoint(new System.Drawing.Point(control.Left + control.Width / 2, control.Top + control.Height / 2)));
					DataGridView rows = (DataGridView)Field<GridControl>(invoiceList, "AgencyInvoiceGridControl").InnerGridControl.Controls[0];
					Assert.Equal(2, rows.Rows.Count);
					// A left click two pixels inside the second row's rectangle, raised as down,
					// up and click.
					var second = rows.GetRowDisplayRectangle(1, false);
					MouseEventArgs left = new MouseEventArgs(MouseButtons.Left, 1, second.X + 2, second.Y + 2, 0);
					foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
						typeof(DataGridView).GetMethod(step, ANY, null, new[] { typeof(MouseEventArgs) }, null).Invoke(rows, new object[] { left });
					Click(view);
				}
			}
			finally
			{
				Setting.Global.SetFieldValue("SharedApplicationFolder", shared);
			}

			// The preview names the layout and gives the clicked second invoice's id as parameter
			// 0. With id 57, for example, it reads "FinancialInv\nParameter 0\t57\n".
			Assert.Equal("FinancialInv\nParameter 0\t" + invoices[1] + "\n", preview);
		}

		[Fact]
		public void AnInvoicePostedButNotEmailedIsNotPreviewedAsDone()
		{
			// The agency takes its invoices by email, but no address is kept for it, so the email fails.
			int link = Insert("INSERT INTO accountsdatabaselink (description, invoicelayout) VALUES ('Emailed', 'EmailedInv.rpt') RETURNING id");
			int agencyID = Insert("INSERT INTO agency (name, reference, accountsdatabaselinkid, invoicebyemail) VALUES ('Emailed', @p0, @p1, true) RETURNING id", Guid.NewGuid().ToString("N").Substring(0, 6), link);
			int invoice = Insert("INSERT INTO agencyinvoice (agencyid, reference, cost, issueddate) VALUES (@p0, @p1, 100, @p2) RETURNING id", agencyID, "MAIL" + agencyID, DateTime.Today);
			string shared = SharedReports("EmailedInv.rpt");
			// The report preview is closed, then the message box that follows is answered Yes.
			List<string> seen = Answer(form => form.Close(), Press(DialogResult.Yes));
			try
			{
				// PreviewInvoice returns false for this invoice.
				Assert.False(AgencyInvoice.PreviewInvoice(invoice, 0));
			}
			finally
			{
				Setting.Global.SetFieldValue("SharedApplicationFolder", shared);
			}
			Assert.Equal(new[] { "ReportPreviewForm", "MessageBoxForm" }, seen);
			// The invoice is still marked posted after the preview returned false.
			Assert.Equal(1, Insert("SELECT count(*) FROM agencyinvoice WHERE id = @p0 AND isposted", invoice));
		}
	}
}
