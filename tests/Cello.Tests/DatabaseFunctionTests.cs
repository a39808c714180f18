/*
 * Seeds agencies, contractors, contracts and payments with SQL through the Database helpers, then
 * drives the program's own forms, lists and records and checks what they show or leave in the
 * database. AgencyWithTimesheets makes an agency with timesheets that each carry one day-rate
 * item. Invoice turns one of those timesheets into an invoice through the invoice form. Listed
 * reads back the invoice IDs that a status filter shows for one agency. Every helper reaches
 * Database.Scalar, which signs in on first use, so no test needs set-up of its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
    /// <summary>
    /// The database functions behind the invoice and payment lists: filters, Batch Default and
    /// crediting an invoice, through the program's own classes.
    /// </summary>
    public class DatabaseFunctionTests
    {

        /// <summary>An agency (first) and unprocessed timesheets of a day rate for it.</summary>
        static int[] AgencyWithTimesheets(string reference, int count)
        {
            // The agency's name and reference are both the given reference, and the contractor's
            // reference adds "C". The contract takes the lowest currency ID.
            int agency = Insert("INSERT INTO agency (name, reference) VALUES (@p0, @p0) RETURNING id", reference);
            int contractor = Insert("INSERT INTO contractor (surname, reference) VALUES (@p0, @p0) RETURNING id", reference + "C");
            int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid) VALUES (@p0, @p1, (SELECT min(id) FROM currency)) RETURNING id", contractor, agency);
            // Each timesheet's item below uses this pay rate of 100, so every invoice made from
            // one of these timesheets comes to 100.
            int payRate = Insert("INSERT INTO contractpayrate (contractorid, contractid, name, amount) VALUES (@p0, @p1, 'Day rate', 100) RETURNING id", contractor, contract);
            StringList errors = new StringList();
            // Slot 0 holds the agency and slots 1 to count hold the timesheets; with count 2 the
            // result is {agency, t1, t2}.
            int[] result = new int[count + 1];
            result[0] = agency;
            for (int i = 1; i <= count; i++)
            {
                // -1 opens a new timesheet, and its ID is read only after Save has succeeded.
                using (Timesheet timesheet = new Timesheet(-1))
                {
                    timesheet.SetFieldValue("ContractorID", contractor);
                    timesheet.SetFieldValue("ContractID", contract);
                    timesheet.SetFieldValue("Reference", reference + "_" + i);
                    timesheet.SetFieldValue("PayDate", DateTime.Today);
                    // One errors list serves every save and item in the loop, and its text becomes
                    // the assertion message when a step fails.
                    Assert.True(timesheet.Save(ref errors), errors.Text);
                    result[i] = timesheet.ID;
                }
                // The item is added through the detail form opened on the saved timesheet: one
                // unit of the day rate at 100.
                using (TimesheetDetailForm form = new TimesheetDetailForm(result[i]))
                    Assert.True(form.AddItem(payRate, "Day rate", 1, 100m, false, ref errors), errors.Text);
            }
            return result;
        }

        /// <summary>
        /// Invoices the single timesheet as an "Individual" invoice dated today, passing 30 as the
        /// next argument. It then takes the agency's highest invoice ID as the new invoice, which
        /// holds only while nothing else adds an invoice for that agency in between.
        /// </summary>
        static int Invoice(int agency, int timesheet)
        {
            StringList errors = new StringList();
            using (AgencyInvoiceDetailForm form = new AgencyInvoiceDetailForm(new[] { timesheet }))
                Assert.True(form.CreateInvoices(new[] { timesheet }, "Individual", DateTime.Today, 30, false, ref errors), errors.Text);
            return Insert("SELECT max(id) FROM agencyinvoice WHERE agencyid = @p0", agency);
        }

        /// <summary>
        /// Uses the same false, false and -1 arguments as most lists here and gives the row IDs in
        /// list order. The posted-only test passes true as the second flag instead.
        /// </summary>
        static List<int> Listed(AgencyInvoice.StatusViewTypes status, int agency)
        {
            using (AgencyInvoiceList list = new AgencyInvoiceList(false, false, status, agency, -1))
                return Enumerable.Range(0, list.Count).Select(i => list.GetFieldAsInt(i, "ID")).ToList();
        }

        [Fact]
        public void EachInvoiceFilterShowsOnlyItsInvoices()
        {
            int[] made = AgencyWithTimesheets("FILT" + Guid.NewGuid().ToString("N").Substring(0, 4), 2);
            // The two timesheets give two invoices for one agency. The first is made posted and
            // fully allocated, and the second is made unposted.
            int allocated = Invoice(made[0], made[1]), unposted = Invoice(made[0], made[2]);
            AgencyInvoice.SetAsPosted(true, allocated);
            AgencyInvoice.SetAsFullyAllocated(true, allocated);
            AgencyInvoice.SetAsPosted(false, unposted);

            // List equality is order-sensitive, so All must list the allocated invoice before the
            // unposted one. Each narrower filter is expected to show one invoice or none.
            Assert.Equal(new List<int> { allocated, unposted }, Listed(AgencyInvoice.StatusViewTypes.All, made[0]));
            Assert.Equal(new List<int> { allocated }, Listed(AgencyInvoice.StatusViewTypes.Allocated, made[0]));
            Assert.Equal(new List<int> { unposted }, Listed(AgencyInvoice.StatusViewTypes.Unprocessed, made[0]));
            Assert.Empty(Listed(AgencyInvoice.StatusViewTypes.Invoiced, made[0]));
            Assert.Empty(Listed(AgencyInvoice.StatusViewTypes.CreditNote, made[0]));
            Assert.Empty(Listed(AgencyInvoice.StatusViewTypes.Proforma, made[0]));
        }

        [Fact]
        public void PostedOnlyListLeavesOutUnpostedInvoices()
        {
            int[] made = AgencyWithTimesheets("POST" + Guid.NewGuid().ToString("N").Substring(0, 4), 2);
            // The status filter is All here, so the second flag alone must account for the
            // unposted invoice being dropped.
            int posted = Invoice(made[0], made[1]), unposted = Invoice(made[0], made[2]);
            AgencyInvoice.SetAsPosted(true, posted);
            AgencyInvoice.SetAsPosted(false, unposted);

            using (AgencyInvoiceList list = new AgencyInvoiceList(false, true, AgencyInvoice.StatusViewTypes.All, made[0], -1))
                Assert.Equal(new List<int> { posted }, Enumerable.Range(0, list.Count).Select(i => list.GetFieldAsInt(i, "ID")).ToList());
        }

        [Fact]
        public void ContractsOfAnInactiveContractorAreHiddenWhenAsked()
        {
            // The status is the lowest code of type STATUS described as Inactive, and the single
            // contract has no agency.
            int contractor = Insert("INSERT INTO contractor (surname, reference, statusid) VALUES ('Resting', 'REST01', (SELECT min(id) FROM code WHERE type = 'STATUS' AND description = 'Inactive')) RETURNING id");
            Insert("INSERT INTO contract (contractorid, currencyid) VALUES (@p0, (SELECT min(id) FROM currency)) RETURNING id", contractor);

            // With the third argument true the inactive contractor's contract is hidden (0 rows);
            // with it false the same contract is listed (1 row).
            using (ContractList list = new ContractList(contractor, true, true))
                Assert.Equal(0, list.Count);
            using (ContractList list = new ContractList(contractor, true, false))
                Assert.Equal(1, list.Count);
        }

        [Fact]
        public void CreditedInvoiceTimesheetsCanBeInvoicedAgain()
        {
            int[] made = AgencyWithTimesheets("CRED" + Guid.NewGuid().ToString("N").Substring(0, 4), 1);
            int invoice = Invoice(made[0], made[1]);
            StringList errors = new StringList();

            // Removing the invoice through the list is expected to send its timesheet back to
            // Unprocessed and delete its items.
            using (AgencyInvoiceList list = new AgencyInvoiceList(false, false, AgencyInvoice.StatusViewTypes.All, made[0], -1))
                Assert.True(list.Remove(invoice, ref errors), errors.Text);

            using (Timesheet timesheet = new Timesheet(made[1]))
                Assert.Equal((int)Timesheet.StatusViewTypes.Unprocessed, timesheet.GetFieldAsInt("Status"));
            // Insert serves any query whose first column converts to an int, so it also runs
            // counts.
            Assert.Equal(0, Insert("SELECT count(*) FROM agencyinvoiceitem WHERE agencyinvoiceid = @p0", invoice));
            // Invoicing the same timesheet again must give a new ID, and the agency's list then
            // holds only that new invoice.
            int again = Invoice(made[0], made[1]);
            Assert.NotEqual(invoice, again);
            Assert.Equal(new List<int> { again }, Listed(AgencyInvoice.StatusViewTypes.All, made[0]));
        }

        [Fact]
        public void BatchDefaultPutsTheChosenPaymentsIntoOneBatch()
        {
            int contractor = Insert("INSERT INTO contractor (surname, reference) VALUES ('Batched', 'BATCH01') RETURNING id");
            int[] payments = new int[2];
            for (int i = 0; i < 2; i++)
                payments[i] = Insert("INSERT INTO contractorpayment (contractorid, net, status) VALUES (@p0, @p1, -1) RETURNING id", contractor, 100m + i);

            ContractorPayment.BatchWithDefaults(payments);

            // The batch is found as the lowest batch ID holding the first payment. Both payments
            // must appear in that batch, and neither may remain in the Unbatched list.
            int batch = Insert("SELECT min(paymentbatchid) FROM paymentbatchitem WHERE contractorpaymentid = @p0", payments[0]);
            using (PaymentBatchList list = new PaymentBatchList(batch))
            {
                DataObject rows = list.ListOfContractorPayments;
                List<int> ids = Enumerable.Range(0, rows.Count).Select(i => rows.GetFieldAsInt(i, "ID")).ToList();
                Assert.Contains(payments[0], ids);
                Assert.Contains(payments[1], ids);
            }
            using (ContractorPaymentsList unbatched = new ContractorPaymentsList(ContractorPayment.StatusViewTypes.Unbatched))
                Assert.DoesNotContain(Enumerable.Range(0, unbatched.Count).Select(i => unbatched.GetFieldAsInt(i, "ID")), id => payments.Contains(id));
        }

        [Fact]
        public void AuditSearchWithoutAClassFindsTheChangesOfEveryClass()
        {
            // The random suffix makes the change text match only this row, so the search without a
            // class finds exactly one entry.
            string change = "Reference: AUD" + Guid.NewGuid().ToString("N").Substring(0, 6);
            // The row belongs to class Agency, so narrowing the search to Bank must find nothing.
            Insert("INSERT INTO auditlog (class, itemid, changelist, datestamp) VALUES ('Agency', 1, @p0, now()) RETURNING id", change);
            using (AuditListForm form = new AuditListForm())
            {
                form.Show();
                // Searched for as typed in the window's From box, first with no class chosen, then with Bank, which has no such change.
                Field<StandardControls.TextControl>(form, "FromText").Text = change;
                form.Search();
                Assert.Equal(1, Field<AuditList>(form, "Data").Count);
                Field<StandardControls.ComboControl>(form, "ClassCombo").SetText("Bank");
                form.Search();
                Assert.Equal(0, Field<AuditList>(form, "Data").Count);
            }
        }

        [Fact]
        public void InvoicePaidInTwoAllocationsIsFullyAllocatedAndPaysItsContractorOnce()
        {
            int[] made = AgencyWithTimesheets("ALLO" + Guid.NewGuid().ToString("N").Substring(0, 4), 1);
            int invoice = Invoice(made[0], made[1]);
            // The payment is for 150, which exceeds the invoice's 100, so any refusal of the third
            // allocation comes from the invoice rather than the payment.
            int payment = Insert("INSERT INTO agencypayment (agencyid, amount, receiveddate, currencyid, reference) VALUES (@p0, 150, @p1, (SELECT min(id) FROM currency), 'ALLO') RETURNING id", made[0], DateTime.Today);

            // The invoice (100) is paid 60 and 40, as the allocation window saves each amount; 30 more is refused, as the invoice owes nothing.
            foreach (decimal amount in new[] { 60m, 40m, 30m })
                using (AgencyPaymentAllocation allocation = new AgencyPaymentAllocation(payment, invoice))
                {
                    StringList errors = new StringList();
                    allocation.SetFieldValue("Amount", amount);
                    // Save is expected to return true for 60 and 40 and false for 30.
                    Assert.Equal(amount != 30m, allocation.Save(ref errors));
                }

            using (AgencyInvoice paid = new AgencyInvoice(invoice))
                Assert.True(paid.GetFieldAsBool("IsFullyAllocated"));
            // 150 less the 60 and 40 allocated leaves 50; the refused 30 does not count.
            using (AgencyPayment paying = new AgencyPayment(payment))
                Assert.Equal(50m, paying.CalculateRemainingAmount());
            // Two allocations must still yield exactly one contractor payment for the timesheet.
            Assert.Equal(1, Insert("SELECT count(*) FROM contractorpayment WHERE timesheetid = @p0", made[1]));
        }
    }
}
