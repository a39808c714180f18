/*
 * Builds rows through Insert, which signs in first through Scalar, then drives the payment batch
 * and timesheet forms and checks what they leave behind. The batch test reads back the single file
 * written to a fresh folder. The timesheet test reopens the saved timesheet and totals its items
 * in SQL.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
    /// <summary>
    /// Jobs run through the dialog forms against the database stand-in: batching contractor
    /// payments into an EQ bank file, and saving a timesheet with its items.
    /// </summary>
    public class DialogTests
    {

        [Fact]
        public void PaymentBatchWritesTwoPaymentsToAnEQBankFile()
        {
            // No SignIn call is needed here, because Insert reaches Scalar, which signs in on
            // first use.
            int bank = Insert("INSERT INTO bank (name, sortcode) VALUES (@p0, @p1) RETURNING id", "Test Bank", "12-34-56");
            int[] payments = new int[2];
            for (int i = 0; i < 2; i++)
            {
                int contractor = Insert("INSERT INTO contractor (surname, reference) VALUES (@p0, @p1) RETURNING id", "Crew" + i, "CREW0" + i);
                Insert("INSERT INTO bankaccount (name, number, bankid, contractorid, useasdefaultaccount, currencyid) VALUES (@p0, @p1, @p2, @p3, true, (SELECT min(id) FROM currency WHERE code = 'GBP')) RETURNING id", "CREW " + i, "1234567" + i, bank, contractor);
                // Nets of 100 and 200 for the two contractors; the trailer check below depends on
                // their sum, 300.
                payments[i] = Insert("INSERT INTO contractorpayment (contractorid, net, status) VALUES (@p0, @p1, -1) RETURNING id", contractor, 100m * (i + 1));
            }
            // A new folder per run, so the Single lookup below sees only this batch's file.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            StringList errors = new StringList();

            using (PaymentBatchForm form = new PaymentBatchForm(payments))
            using (PaymentBatchList batch = form.CreateBankFile(folder, DateTime.Today, DateTime.Today, ref errors))
                Assert.NotNull(batch);

            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "EQ Bank payments*").Single());
            Assert.StartsWith("1Cello Export", lines[0]);
            Assert.Contains(lines, l => l.StartsWith("2") && l.Contains("CREW 0") && l.Contains("12345670"));
            Assert.Contains(lines, l => l.StartsWith("2") && l.Contains("CREW 1") && l.Contains("12345671"));
            // The fourth line is the trailer after the header and the two payment lines. It holds
            // "9", the payment count padded to five digits, then the total 300.00 zero-padded to
            // fifteen characters, "000000000300.00".
            Assert.Equal("9" + "00002" + "300.00".PadLeft(15, '0'), lines[3]);
        }

        [Fact]
        public void TimesheetIsSavedWithItsItems()
        {
            int contractor = Insert("INSERT INTO contractor (surname, reference) VALUES (@p0, @p1) RETURNING id", "Hand", "HAND01");
            int payRate = Insert("INSERT INTO contractpayrate (contractorid, name, amount) VALUES (@p0, @p1, @p2) RETURNING id", contractor, "Day rate", 250m);
            StringList errors = new StringList();
            int timesheetID;

            using (TimesheetDetailForm form = new TimesheetDetailForm(-1, contractor))
            {
                // The total asserted at the end, 1200, is 5 × 250 = 1250 less the 50 of the
                // Uniform item. So the item added with true counts against the cost.
                Assert.True(form.AddItem(payRate, "Day rate", 5, 250m, false, ref errors), errors.Text);
                Assert.True(form.AddItem(payRate, "Uniform", 1, 50m, true, ref errors), errors.Text);
                Assert.True(form.Save(ref errors), errors.Text);
                timesheetID = form.TimesheetID;
            }

            // The expected reference is this new contractor's reference with "_1" appended.
            using (Timesheet timesheet = new Timesheet(timesheetID))
                Assert.Equal("HAND01_1", timesheet.GetFieldAsString("Reference"));
            Assert.Equal(2, Timesheet.GetCountOfItemsForTimesheet(timesheetID));
            // Insert serves as a scalar query here; it converts the SUM to an int.
            Assert.Equal(1200, Insert("SELECT SUM(cost) FROM timesheetitem WHERE timesheetid = @p0", timesheetID));
        }
    }
}
