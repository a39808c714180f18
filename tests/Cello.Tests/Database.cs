using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its settings and user in static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cello.Tests
{
	/// <summary>
	/// Signs the tests in to the database stand-in started by Cello/db/start.sh, as admin.
	/// Tests begin behind the licence: the settings are opened as Setting.StartUp opens them, and
	/// the licence is not asked for.
	/// </summary>
	static class Database
	{
		static bool signedIn;

		public static void SignIn()
		{
			if (signedIn)
				return;
			// The program's error dialogs go to the console, so that a test never waits on one.
			Log.SuppressMessages = true;
			// CELLO_PORT: the stand-in's port when it is not 14330 (as Cello/db/start.sh takes it).
			Setting.Application.SetFieldValue("ServerName", "127.0.0.1," + (System.Environment.GetEnvironmentVariable("CELLO_PORT") ?? "14330"));
			Setting.Application.SetFieldValue("DatabaseName", "Cello");
			AppConfig.UserName = "admin";
			AppConfig.Password = "admin";
			Setting global = new Setting();
			Assert.True(global.Open());
			typeof(Setting).GetField("global", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, global);
			Security.Initialize(new User("admin"));
			signedIn = true;
		}

		/// <summary>Runs SQL in the named database with the values as @p0, @p1...; gives back the first column of its first row.</summary>
		public static object Scalar(string database, string sql, params object[] values)
		{
			SignIn();
			using (SqlConnection connection = new SqlConnection(Setting.Application.GetDatabaseConnectionString(database)))
			using (SqlCommand command = new SqlCommand(sql, connection))
			{
				for (int i = 0; i < values.Length; i++)
					command.Parameters.AddWithValue("@p" + i, values[i]);
				connection.Open();
				return command.ExecuteScalar();
			}
		}

		/// <summary>Runs SQL in the program's database with the values as @p0, @p1...; gives back the first column of its first row.</summary>
		public static int Insert(string sql, params object[] values)
		{
			return Convert.ToInt32(Scalar("Cello", sql, values));
		}

		/// <summary>An invoice of one contractor's processed timesheet paid today (period 3 of 2024, 40 × 25 = 1200 and 200 VAT in
		/// currency 1), as the payment tests set it up; gives back the invoice's ID, with its item's and the timesheet's.</summary>
		public static int InvoicedTimesheet(int agency, int contractor, int contract, string reference, out int item, out int timesheet)
		{
			int invoice = Insert("INSERT INTO agencyinvoice (agencyid, reference, cost, vat) VALUES (@p0, @p1, 1200, 200) RETURNING id", agency, reference);
			item = Insert("INSERT INTO agencyinvoiceitem (agencyinvoiceid, contractorid) VALUES (@p0, @p1) RETURNING id", invoice, contractor);
			timesheet = Insert("INSERT INTO timesheet (agencyinvoiceitemid, contractid, contractorid, agencyid, period, taxyear, currencyid, paydate, status) VALUES (@p0, @p1, @p2, @p3, 3, 2024, 1, current_date, 2) RETURNING id",
				item, contract, contractor, agency);
			Insert("INSERT INTO timesheetitem (timesheetid, name, units, payratevalue, cost, vat, currencyid) VALUES (@p0, 'Basic', 40, 25, 1200, 200, 1) RETURNING id", timesheet);
			return invoice;
		}

		/// <summary>Runs the body with the ACCESS accounts link's settings in the settings row, as the settings window keeps
		/// them, and puts back the values they replaced.</summary>
		public static void WithAccessLedger(Action body)
		{
			System.Data.DataRow row = Setting.Global.DataTable.Rows[0];
			object[] settings = { "AccountsAppCode", "ACCESS", "AccessNominalCode", "4000", "AccessVATCode", 1, "AccessZeroVATCode", 0 };
			object[] kept = new object[settings.Length];
			try
			{
				for (int i = 0; i < settings.Length; i += 2)
				{
					kept[i] = row[(string)settings[i]];
					row[(string)settings[i]] = settings[i + 1];
				}
				body();
			}
			finally
			{
				for (int i = 0; i < settings.Length; i += 2)
					row[(string)settings[i]] = kept[i];
			}
		}

		/// <summary>A field of the object's type or of a type it derives from, private or not.</summary>
		public static T Field<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (field != null)
					return (T)field.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>The control and every control inside it, at any depth.</summary>
		public static Control[] Controls(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controls(c))).ToArray();
		}

		/// <summary>Answers the next file dialog with the file name, as a user who types it and presses the button.</summary>
		public static void AnswerFileDialog(string file, string button)
		{
			Timer timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName.Contains("CommonDialog"));
				if (dialog == null)
					return;
				timer.Dispose();
				foreach (ComboBox name in Controls(dialog).OfType<ComboBox>().Where(c => c.DropDownStyle == ComboBoxStyle.DropDown))
					name.Text = file;
				Controls(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
			};
			timer.Start();
		}

		/// <summary>Answers No (or OK) to any message box, so that a failing path ends the test instead of waiting; keeps
		/// each box's text in messages when one is given.</summary>
		public static Timer DismissMessages(List<string> messages = null)
		{
			Timer timer = new Timer { Interval = 300 };
			timer.Tick += (s, e) =>
			{
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
				{
					messages?.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) ?? box.Text).Trim());
					Button[] buttons = box.Controls.OfType<Button>().ToArray();
					(buttons.FirstOrDefault(b => b.Text.Contains("No")) ?? buttons.First()).PerformClick();
				}
			};
			timer.Start();
			return timer;
		}
	}
}
