using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Cello.Tests
{
	/// <summary>
	/// Screens opened from the places the program joins them to, clicked as a user would: the
	/// dialogs they open are answered when they are shown.
	/// </summary>
	public class ScreenTests
	{
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, ANY).GetValue(owner);
		}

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

		/// <summary>Runs the answer on the next shown form of type T, inside its modal loop.</summary>
		static void WhenShown<T>(Action<T> answer) where T : Form
		{
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
				if (form == null)
					return;
				timer.Dispose();
				answer(form);
			};
			timer.Start();
		}

		/// <summary>Signs in a user with every right, as the main window asks for them.</summary>
		static void LogIn()
		{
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

		static int Scalar(string sql, params object[] values)
		{
			Database.SignIn();
			using (SqlConnection connection = new SqlConnection(Helper.GetDatabaseConnectionString()))
			using (SqlCommand command = new SqlCommand(sql, connection))
			{
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@p" + i, values[i]);
				connection.Open();
				return Convert.ToInt32(command.ExecuteScalar());
			}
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
					list.Close();
				});
				object command = Field<object>(main, "toolbarGlobalPayRates");
				command.GetType().GetMethod("RaiseClick", ANY).Invoke(command, new object[] { new Janus.Windows.UI.CommandBars.CommandEventArgs(null) });
			}
			Assert.Equal(2, Scalar("SELECT count(*) FROM payrollpayrate WHERE name LIKE @p0", prefix + " %"));
		}

		[Fact]
		public void StartPageCountsANewAgency()
		{
			LogIn();
			Func<int> agencies = () =>
			{
				using (SummaryControl start = new SummaryControl())
				{
					string line = Field<Label>(start, "statsLabel").Text.Split('\n')[0];
					return int.Parse(line.Substring(line.IndexOf(':') + 1).Split('(')[0].Trim());
				}
			};
			int before = agencies();
			Scalar("INSERT INTO agency (name) VALUES ('Counted') RETURNING id");
			Assert.Equal(before + 1, agencies());
		}
	}
}
