/*
 * Builds timesheets with pay-rate items through the data classes and the timesheet form, then
 * invoices them through the agency invoice form. It then checks the invoice list, the agency's
 * reference seed and each timesheet's status. Neither test calls Database.SignIn.
 */
using System;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
    /// <summary>
    /// Creating an agency invoice from selected timesheets, as the timesheet list's Invoice action does.
    /// </summary>
    public class InvoiceTests
    {

        [Fact]
        public void TwoTimesheetsOfOneAgencyMakeOneInvoiceOfTheirItems()
        {
            int agency = Insert("INSERT INTO agency (name, reference) VALUES (@p0, @p1) RETURNING id", "Invoice Agency", "INVAG");
            int contractor = Insert("INSERT INTO contractor (surname, reference) VALUES (@p0, @p1) RETURNING id", "Biller", "BILL01");
            // The contract takes the lowest currency id present, so no currency id is hard-coded.
            int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid) VALUES (@p0, @p1, (SELECT min(id) FROM currency)) RETURNING id", contractor, agency);
            int payRate = Insert("INSERT INTO contractpayrate (contractorid, contractid, name, amount) VALUES (@p0, @p1, @p2, @p3) RETURNING id", contractor, contract, "Day rate", 250m);
            StringList errors = new StringList();
            int[] timesheets = new int[2];

            // Each timesheet is saved first and then reopened in the detail form to add its item:
            // 2 days at 250 on the first and 3 on the second. That gives 500 plus 750, the 1250
            // checked below.
            for (int i = 0; i < 2; i++)
            {
                using (Timesheet timesheet = new Timesheet(-1))
                {
                    timesheet.SetFieldValue("ContractorID", contractor);
                    timesheet.SetFieldValue("ContractID", contract);
                    timesheet.SetFieldValue("Reference", "BILL01_" + i);
                    timesheet.SetFieldValue("PayDate", DateTime.Today);
                    // Save fills in the new row's ID, which is read just after for the form and
                    // the invoice run.
                    Assert.True(timesheet.Save(ref errors), errors.Text);
                    timesheets[i] = timesheet.ID;
                }
                using (TimesheetDetailForm form = new TimesheetDetailForm(timesheets[i]))
                    Assert.True(form.AddItem(payRate, "Day rate", 2 + i, 250m, false, ref errors), errors.Text);
            }

            // Consolidate mode puts both timesheets of the one agency on a single invoice, which
            // the count of 1 below checks.
            using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(timesheets))
                Assert.True(form.CreateInvoices(timesheets, "Consolidate", DateTime.Today, 30, false, ref errors), errors.Text);

            // Filtered by the new agency's id, so invoices left under the same fixed agency name
            // by earlier runs are not counted.
            using (AgencyInvoiceList invoices = new AgencyInvoiceList(false, false, AgencyInvoice.StatusViewTypes.All, agency, -1))
            {
                Assert.Equal(1, invoices.Count);
                Assert.Equal(1250m, invoices.GetFieldAsDecimal(0, "Cost"));
                // The agency's reference is joined to its seed, so this new agency's first invoice
                // is INVAG_1 and leaves AgencyInvoiceRefSeed at 1.
                Assert.Equal("INVAG_1", invoices.GetFieldAsString(0, "InvoiceReference"));
            }
            using (Agency invoiced = new Agency(agency))
                Assert.Equal(1, invoiced.GetFieldAsInt("AgencyInvoiceRefSeed"));
            // Invoicing must have marked each selected timesheet Processed.
            foreach (int id in timesheets)
                using (Timesheet timesheet = new Timesheet(id))
                    Assert.Equal((int)Timesheet.StatusViewTypes.Processed, timesheet.GetFieldAsInt("Status"));
        }

        [Fact]
        public void TimesheetsOfOneContractorForTwoAgenciesAreNotInvoicedTogether()
        {
            int contractor = Insert("INSERT INTO contractor (surname, reference) VALUES (@p0, @p1) RETURNING id", "Twofold", "TWO01");
            StringList errors = new StringList();
            int[] agencies = new int[2], timesheets = new int[2];

            // Each agency gets its own contract and pay rate for the same contractor, with one day
            // at 250 on each timesheet.
            for (int i = 0; i < 2; i++)
            {
                agencies[i] = Insert("INSERT INTO agency (name, reference) VALUES (@p0, @p1) RETURNING id", "Twofold Agency " + i, "TWOAG" + i);
                int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid) VALUES (@p0, @p1, (SELECT min(id) FROM currency)) RETURNING id", contractor, agencies[i]);
                int payRate = Insert("INSERT INTO contractpayrate (contractorid, contractid, name, amount) VALUES (@p0, @p1, @p2, @p3) RETURNING id", contractor, contract, "Day rate", 250m);
                using (Timesheet timesheet = new Timesheet(-1))
                {
                    timesheet.SetFieldValue("ContractorID", contractor);
                    timesheet.SetFieldValue("ContractID", contract);
                    timesheet.SetFieldValue("Reference", "TWO01_" + i);
                    timesheet.SetFieldValue("PayDate", DateTime.Today);
                    Assert.True(timesheet.Save(ref errors), errors.Text);
                    timesheets[i] = timesheet.ID;
                }
                using (TimesheetDetailForm form = new TimesheetDetailForm(timesheets[i]))
                    Assert.True(form.AddItem(payRate, "Day rate", 1, 250m, false, ref errors), errors.Text);
            }

            // One invoice a contractor: the second agency's timesheet must not go on the first agency's invoice.
            using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(timesheets))
                Assert.False(form.CreateInvoices(timesheets, "Individual", DateTime.Today, 30, false, ref errors));
            // A refused invoice run leaves no invoice behind for either agency, not even the
            // first.
            foreach (int agency in agencies)
                using (AgencyInvoiceList invoices = new AgencyInvoiceList(false, false, AgencyInvoice.StatusViewTypes.All, agency, -1))
                    Assert.Equal(0, invoices.Count);
        }
    }
}
