/*
 * Signs in as admin and inserts a contractor row directly, then opens the contractor form and a
 * passport form on that form's own contractor object. It enters three passport fields and invokes
 * the form's private apply handler. Finally it reloads the contractor and reads its audit rows to
 * check what was saved.
 */
using System;
using System.Reflection;
using Cello.StandardControls;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// A contractor's passport, typed in the passport form that the contractor form opens, is kept by
	/// the contractor form's save (the contractor and its audit row go through the table save of the
	/// SQL Server stand-in).
	/// </summary>
	public class VerifyTests
	{
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// Sets the control's text and then calls UI.UpdateDataBoundControl on it, so the value
		/// reaches the data without a user leaving the field.
		/// </summary>
		static void Enter(object form, string field, string text)
		{
			BaseControl control = Field<BaseControl>(form, field);
			control.Text = text;
			UI.UpdateDataBoundControl(control);
		}

		[Fact]
		public void PassportIsKeptByTheContractorSave()
		{
			Database.SignIn();
			User admin = new User("admin");
			Security.Initialize(admin);
			admin.LogIn();
			int id = Convert.ToInt32(Scalar("Cello", "INSERT INTO contractor (forenames, surname, reference) VALUES ('Ann', 'Passport', @p0) RETURNING id", "PASS" + Guid.NewGuid().ToString("N").Substring(0, 4)));

			using (ContractorDetailForm form = new ContractorDetailForm(id, false, DateTime.Now))
			{
				form.Show();
				Contractor contractor = Field<Contractor>(form, "contractor");
				// The passport form gets the very object held in the contractor form's contractor
				// field, so what it takes is what the apply step later saves.
				using (PassportDetailForm passport = new PassportDetailForm(ref contractor))
				{
					passport.Show();
					Enter(passport, "NumberText", "P1234567");
					Enter(passport, "IssuingOfficeText", "HMPO");
					Enter(passport, "CountryText", "United Kingdom");
				}
				// The private click handler is called directly, with a null sender.
				form.GetType().GetMethod("applyButton_Click", ANY).Invoke(form, new object[] { null, EventArgs.Empty });
			}

			// A fresh Contractor is read from the database, so the checks see the saved row and
			// not the form's copy.
			using (Contractor contractor = new Contractor(id))
			{
				Assert.Equal("P1234567", contractor.GetFieldAsString("PassPortNumber"));
				Assert.Equal("HMPO", contractor.GetFieldAsString("PassPortIssuingOffice"));
				Assert.Equal("United Kingdom", contractor.GetFieldAsString("PassPortCountryOfIssue"));
			}
			Assert.Contains("PassPortNumber", (string)Scalar("Cello", "SELECT string_agg(fields, ',') FROM contractoraudit WHERE contractorid = @p0", id));
		}
	}
}
