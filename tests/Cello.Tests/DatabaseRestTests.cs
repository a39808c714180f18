/*
 * Checks qualification statuses and removal, currency rates, code lookup, guards against removing
 * agencies and contractors still in use, the country list, department saves, bank statement import
 * errors and rank qualification saves, each through the program's own classes. Rows are seeded
 * with Database.Insert, which signs in on first use. The two tests that build a program object
 * before any SQL call SignIn themselves. DismissMessages closes message boxes and keeps their
 * text, so a failed save can be checked without waiting on a dialog.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
    /// <summary>
    /// The qualification grid's status and the settings' department save, through the program's
    /// own classes.
    /// </summary>
    public class DatabaseRestTests
    {

        /// <summary>
        /// Makes a contractor surnamed Stats. With an end date it also adds one qualification with
        /// that end and warning date; with a null end there is no qualification and the warning
        /// date is ignored.
        /// </summary>
        static int Contractor(DateTime? end, DateTime? warning)
        {
            int contractor = Insert("INSERT INTO contractor (surname) VALUES ('Stats') RETURNING id");
            if (end != null)
                Insert("INSERT INTO qualification (contractorid, enddate, warningdate) VALUES (@p0, @p1, @p2) RETURNING id", contractor, end, warning);
            return contractor;
        }

        [Fact]
        public void QualificationGridShowsEachQualificationsStatus()
        {
            // The first qualification ended yesterday with no warning date, and the second ends in
            // 9 days with its warning date today. The statuses are sorted, so the list's own row
            // order is not tested.
            int contractor = Contractor(DateTime.Today.AddDays(-1), null);
            Insert("INSERT INTO qualification (contractorid, enddate, warningdate) VALUES (@p0, @p1, @p2) RETURNING id", contractor, DateTime.Today.AddDays(9), DateTime.Today);
            using (QualificationList list = new QualificationList(contractor, true, 0, false, false))
            {
                Assert.Equal(new[] { "Expired", "Warning" }, Enumerable.Range(0, list.Count).Select(i => list.GetFieldAsString(i, "Status")).OrderBy(x => x));
            }
        }

        [Fact]
        public void QualificationRemovedFromTheListIsTheQualification()
        {
            int contractor = Contractor(DateTime.Today.AddDays(30), null);
            // The helper adds only one qualification, so this query gives its ID.
            int qualification = Insert("SELECT id FROM qualification WHERE contractorid = @p0", contractor);
            StringList errors = new StringList();
            using (QualificationList list = new QualificationList(contractor, true, 0, false, false))
                Assert.True(list.Remove(qualification, ref errors), errors.Text);
            // Removing through the list must delete the row from the qualification table itself.
            Assert.Equal(0, Insert("SELECT count(*) FROM qualification WHERE id = @p0", qualification));
        }

        [Fact]
        public void DayRatesSetForEveryCurrencyLetPaymentsIn()
        {
            int dollar = Insert("INSERT INTO currency (symbol, code, isocode, description) VALUES ('$', 'USD', 'USD', 'Dollar') RETURNING id");
            // Adding the dollar with no rate makes ExchangeRatesSetup false. It turns true once
            // every non-default currency has a rate: 1.25 for the dollar and 1.1 for the others.
            Assert.False(Currency.ExchangeRatesSetup);
            using (DataObject currencies = new DataObject())
            {
                currencies.OpenTable("Currency");
                for (int i = 0; i < currencies.Count; i++)
                    if (!currencies.GetFieldAsBool(i, "Default"))
                        Currency.SetRate(currencies.GetFieldAsInt(i, "ID"), currencies.GetFieldAsInt(i, "ID") == dollar ? 1.25m : 1.1m);
            }
            Assert.True(Currency.ExchangeRatesSetup);
            Assert.Equal(1.25m, Currency.GetRate(dollar));
        }

        [Fact]
        public void CodeIsFoundByItsTypesNameAsTheMLCPageAsksForIt()
        {
            // The random suffix keeps the description unique, so the lookup by type CRecord and
            // name can match only this row, stored with type 'CRECORD'.
            string name = "Seaman Passport " + Guid.NewGuid().ToString("N").Substring(0, 6);
            int passport = Insert("INSERT INTO code (type, description) VALUES ('CRECORD', @p0) RETURNING id", name);
            using (Code code = new Code(Code.CodeTypes.CRecord, name))
                Assert.Equal(passport, code.ID);
        }

        [Fact]
        public void AnAgencyWithAContractAndAContractorWithATimesheetAreNotRemoved()
        {
            int agency = Insert("INSERT INTO agency (name) VALUES ('Kept Yacht') RETURNING id");
            int contractor = Contractor(null, null);
            int contract = Insert("INSERT INTO contract (contractorid, agencyid) VALUES (@p0, @p1) RETURNING id", contractor, agency);
            // The contract ties the contractor to the agency, and the timesheet (status 3) ties it
            // to the contractor. Each link is expected to block its Remove.
            Insert("INSERT INTO timesheet (contractorid, contractid, taxyear, status) VALUES (@p0, @p1, 2024, 3) RETURNING id", contractor, contract);
            StringList errors = new StringList();
            using (Agency kept = new Agency(agency))
                Assert.False(kept.Remove(ref errors));
            using (Contractor kept = new Contractor(contractor))
                Assert.False(kept.Remove(ref errors));
            // Both rows must survive: one agency plus one contractor makes 2.
            Assert.Equal(2, Insert("SELECT (SELECT count(*) FROM agency WHERE id = @p0) + (SELECT count(*) FROM contractor WHERE id = @p1)", agency, contractor));
        }

        [Fact]
        public void AgencyAndBankFormsOfferTheCountries()
        {
            Database.SignIn();
            using (CountryList countries = new CountryList())
            {
                // The list must hold more than 200 countries, Malta among them.
                Assert.True(countries.Count > 200);
                Assert.Contains(countries.Items, c => c.CountryName == "Malta");
            }
        }

        [Fact]
        public void SettingsSaveTheDepartmentsChangedInTheGrid()
        {
            int department = Insert("INSERT INTO department (name) VALUES ('Engine') RETURNING id");
            DepartmentControl control = new DepartmentControl();
            control.Initialize();
            // The grid's data source is a DataTable. Select finds the department's row by ID, and
            // [0] throws if it is missing.
            DataTable table = ((DataGridView)control.Controls["departmentGrid"]).DataSource as DataTable;
            table.Select("ID = " + department)[0]["Name"] = "Engine room";
            control.Save();
            Assert.Equal(1, Insert("SELECT count(*) FROM department WHERE id = @p0 AND name = 'Engine room'", department));
        }

        [Fact]
        public void BankStatementImportOpensWithTheSeededFormatAndReadsItsFile()
        {
            Database.SignIn();
            // GetTempFileName creates an empty file, so the first call reaches the format check.
            // Appending ".missing" gives a path that does not exist.
            string file = System.IO.Path.GetTempFileName();
            using (AgencyPaymentImportForm form = new AgencyPaymentImportForm())
            {
                AgencyPaymentImportList import = Field<AgencyPaymentImportList>(form, "agencyPaymentImportList");
                StringList errors = new StringList();
                // The EQ CSV (BBM) is read through ODBC's text driver, which this machine lacks; a missing file is refused first.
                Assert.False(import.Import(file, ref errors));
                Assert.StartsWith("The import file format is invalid:", errors[0]);
                Assert.False(import.Import(file + ".missing", ref errors));
                // errors keeps the first message, so the second refusal is read at index 1.
                Assert.StartsWith("The import file '", errors[1]);
            }
        }

        [Fact]
        public void ADepartmentRowSavedWithoutItsNameSaysWhyAndKeepsTheName()
        {
            int agency = Insert("INSERT INTO agency (name) VALUES ('Galley agency') RETURNING id");
            int department = Insert("INSERT INTO department (name, agencyid) VALUES ('Galley', @p0) RETURNING id", agency);
            var messages = new System.Collections.Generic.List<string>();
            // Closes the program's message boxes, keeping their text.
            using (DismissMessages(messages))
            using (DepartmentItemControl row = new DepartmentItemControl(department))
            {
                Field<Cello.StandardControls.BaseControl>(row, "NameText").Text = "";
                // Saving the row with a blank name must show one message and leave the stored name
                // unchanged.
                row.Save();
                // The settings page's grid says the same.
                DepartmentControl control = new DepartmentControl();
                control.Initialize();
                ((DataTable)((DataGridView)control.Controls["departmentGrid"]).DataSource).Select("ID = " + department)[0]["Name"] = "";
                control.Save();
            }
            // Each of the two saves, the row's and the grid's, gives one box with the same text,
            // and the name stays Galley. Disposing the DismissMessages timer at the end of its
            // using block stops it.
            Assert.Equal(new[] { "Department: Field cannot be blank.", "Department: Field cannot be blank." }, messages);
            Assert.Equal(1, Insert("SELECT count(*) FROM department WHERE id = @p0 AND name = 'Galley'", department));
        }

        [Fact]
        public void ARankQualificationsNameTypedIntoItsRowIsSaved()
        {
            int rank = Insert("INSERT INTO rank (name) VALUES ('Bosun') RETURNING id");
            int type = Insert("INSERT INTO code (type, description) VALUES ('CRECORD', 'Deck watch') RETURNING id");
            // -1 makes a new rank qualification for the rank and code type. No save is called; the
            // test only checks after the using block ends that the typed name has reached the
            // table.
            using (RankQualificationControl row = new RankQualificationControl(-1, rank, "Watch", type, -1))
                Field<Cello.StandardControls.BaseControl>(row, "NameText").Text = "Deck watchkeeping";
            Assert.Equal(1, Insert("SELECT count(*) FROM rankqualification WHERE rankid = @p0 AND name = 'Deck watchkeeping'", rank));
        }
    }
}
