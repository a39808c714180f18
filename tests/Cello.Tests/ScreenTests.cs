using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// Screens opened from the places the program joins them to, clicked as a user would: the
	/// dialogs they open are answered when they are shown.
	/// </summary>
	public class ScreenTests
	{
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>Clicks a button, or the inner button of the program's ButtonControl.</summary>
		static void Click(object owner, string button)
		{
			object control = Field<object>(owner, button);
			(control as Button ?? Field<Button>(control, "InnerButton")).PerformClick();
		}

		/// <summary>Types into one of the program's fields and leaves it, so its binding takes the value.</summary>
		static void Type(ContainerControl form, string field, object text)
		{
			Field<StandardControls.BaseControl>(form, field).Text = text.ToString();
			form.ValidateChildren();
		}

		/// <summary>Shows the form on one of its tabs, as a user who opened it and picked the tab.</summary>
		static void ShowTab(Form form, string tabs, string tab)
		{
			form.Show();
			Field<TabControl>(form, tabs).SelectedTab = Field<TabPage>(form, tab);
			Application.DoEvents();
		}

		/// <summary>Runs the answer on the next shown form of type T, inside its modal loop.</summary>
		static Exception failure;

		static void WhenShown<T>(Action<T> answer) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				timer.Dispose();
				try
				{
					answer(form);
					if (form.DialogResult == DialogResult.None)
						throw new InvalidOperationException(typeof(T).Name + " stayed open");
				}
				catch (Exception ex)
				{
					// Closed, so that the test fails on the fault instead of waiting on the dialog.
					failure = ex;
					form.Close();
				}
			};
			timer.Start();
		}

		/// <summary>Signs in a user with every right, as the main window asks for them.</summary>
		static void LogIn()
		{
			failure = null;
			Database.SignIn();
			User user = new User(-1);
			user.SetFieldValue("Name", "ScreenTests");
			user.SetFieldValue("Login", "screens" + Guid.NewGuid().ToString("N").Substring(0, 6));
			user.SetFieldValue("LoggedIn", true);
			foreach (string area in new[] { "Agencies", "AgencyInvoices", "AgencyPayments", "ContractorPayments", "Contractors", "Introducers", "System", "Timesheets" })
				user.SetFieldValue("PermissionValueFor" + area, (int)Security.AccessLevel.Master);
			StringList errors = new StringList();
			Assert.True(user.Save(ref errors), errors.Text);
			Security.Initialize(user);
		}

		[Fact]
		public void GlobalPayRatesCommandAddsTwoPayrollPayRates()
		{
			string prefix = "Rate " + Guid.NewGuid().ToString("N").Substring(0, 6);
			LogIn();
			using (MainForm main = new MainForm())
			{
				WhenShown<PayrollPayRateListForm>(list =>
				{
					for (int i = 1; i <= 2; i++)
					{
						int n = i;
						WhenShown<PayrollPayRateDetailForm>(detail =>
						{
							Type(detail, "NameText", prefix + " " + n);
							Click(detail, "OKButton");
						});
						Click(list, "addButton");
					}
					Click(list, "donelButton");
				});
				object command = Field<object>(main, "toolbarGlobalPayRates");
				command.GetType().GetMethod("RaiseClick", ANY).Invoke(command, new object[] { new Janus.Windows.UI.CommandBars.CommandEventArgs(null) });
			}
			Assert.Null(failure);
			Assert.Equal(2, Insert("SELECT count(*) FROM payrollpayrate WHERE name LIKE @p0", prefix + " %"));
		}

		[Fact]
		public void DocusignWithoutTheUsersLoginSendsNothing()
		{
			LogIn();
			int agency = Insert("INSERT INTO agency (name) VALUES ('Signing agency') RETURNING id");
			Insert("INSERT INTO agencydigitalsignaturerole (agencyid, rolename, email, name) VALUES (@p0, 'Master', 'master@example.com', 'Master'), (@p0, 'Owner', 'owner@example.com', 'Owner') RETURNING id", agency);
			int contractor = Insert("INSERT INTO contractor (surname, email, emailpayslip) VALUES ('Signer', 'signer@example.com', true) RETURNING id");
			byte[] document = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4 contract");
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, documentblob) VALUES (@p0, @p1, @p2) RETURNING id", contractor, agency, document);
			string sent = Path.Combine(Helper.GetTempDocumentsFolder(), "Contract " + contract + ".pdf");

			using (ContractDetailForm form = new ContractDetailForm(contract, contractor))
			{
				ShowTab(form, "contractTabControl", "wordTabPage");
				Click(form, "uploadDocumentButton");
				// The contract's document was made ready for the envelope; with no login nothing was sent.
				Assert.Equal(document, File.ReadAllBytes(sent));
				Assert.Equal("", Field<DataObject>(form, "contract").GetFieldAsString("DigitalSignatureEnvelopeID"));
				form.Close();
			}
		}

		[Fact]
		public void AKeyPressedOnAButtonReachesItsKeyDownHandlerOnce()
		{
			int presses = 0;
			using (StandardControls.ButtonControl button = new StandardControls.ButtonControl())
			{
				button.KeyDown += (s, e) => presses++;
				typeof(Control).GetMethod("OnKeyDown", ANY).Invoke(Field<Button>(button, "InnerButton"), new object[] { new KeyEventArgs(Keys.Enter) });
			}
			Assert.Equal(1, presses);
		}

		[Fact]
		public void AComboBoundToATableSelectsAndReportsItsRows()
		{
			DataTable banks = new DataTable("Bank");
			banks.Columns.Add("ID", typeof(int));
			banks.Columns.Add("Name");
			banks.Rows.Add(1, "First bank");
			banks.Rows.Add(2, "Second bank");
			using (Form form = new Form())
			{
				StandardControls.ComboControl combo = new StandardControls.ComboControl { DisplayMember = "Name", ValueMember = "ID" };
				form.Controls.Add(combo);
				combo.DataSource = banks;
				Assert.True(combo.SetValue(2));
				Assert.Equal("Second bank", combo.SelectedItem.Text);
				Assert.Equal(new[] { 1, 2 }, combo.ItemList.Select(i => i.Value));
			}
		}

		[Fact]
		public void AComboRaisesNoSelectionChangedWhileItsEventsAreSuppressed()
		{
			int raised = 0;
			using (StandardControls.ComboControl combo = new StandardControls.ComboControl())
			{
				combo.SelectionChanged += (s, e) => raised++;
				combo.ManualBind(new List<string> { "Weekly", "Monthly", "Yearly" });
				// A selection set as a form loads, before the combo is drawn, is still told of.
				combo.SetValue(1);
				Assert.Equal(1, raised);
				combo.SuppressEvents = true;
				combo.SetValue(2);
				combo.SuppressEvents = false;
				combo.SetValue(0);
			}
			Assert.Equal(2, raised);
		}
	}
}
