/*
 * Builds a timesheet batch with raw SQL, approves it through Batch.Approve and checks the database
 * afterwards. It checks one timesheet per contract with its items' units summed, the batch items
 * removed and the batch marked as approved. Approve shows a modal counts dialog, so a timer closes
 * every modal form while Approve waits, and the call can return. The second test puts two
 * contracts of one contractor into a batch to check that each timesheet takes the next numbered
 * reference and that the contractor's seed counts up.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Cello.Tests.Database;

namespace Cello.Tests
{
	/// <summary>
	/// A timesheet batch approved as the batch window and the agency window approve it: its items
	/// become a timesheet with its items, in one transaction.
	/// </summary>
	public class BatchApprovalTests
	{
		[Fact]
		public void AnApprovedBatchMakesATimesheetOfItsItems()
		{
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Batch approval', 'BA') RETURNING id");
			// The contractor's reference is the prefix of its timesheet references: it is "BA"
			// plus the agency id, and the first timesheet adds "_1".
			int contractor = Insert("INSERT INTO contractor (forenames, surname, reference) VALUES ('Crew', 'Approved', @p0) RETURNING id", "BA" + agency);
			// The lowest currency id picks an existing currency, so the contract is valid without
			// a fixed id.
			int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid, startdate, enddate) VALUES (@p0, @p1, (SELECT min(id) FROM currency), @p2, @p3) RETURNING id", contractor, agency, DateTime.Today.AddDays(-30), DateTime.Today.AddDays(30));
			int rate = Insert("INSERT INTO contractpayrate (name, amount, contractid, contractorid, startdate, isactive) VALUES ('Day rate', 150, @p0, @p1, @p2, true) RETURNING id", contract, contractor, DateTime.Today.AddDays(-30));
			int batch = Insert("INSERT INTO batch (agencyid, status) VALUES (@p0, 0) RETURNING id", agency);
			// Two items on the same date and rate, with 1 and 2 units, should merge into one
			// timesheet totalling 3 units.
			for (int units = 1; units <= 2; units++)
				Insert("INSERT INTO batchitems (batchid, contractorid, contractid, contractpayrateid, date, units, cost) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 150) RETURNING id", batch, contractor, contract, rate, DateTime.Today, units);

			// The counts dialog that follows the approval is closed as it shows.
			using (Timer close = new Timer { Interval = 100 })
			{
				// The modal forms are copied with ToList before they are closed, because each
				// close changes Application.OpenForms.
				close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
				close.Start();
				Batch.Approve(batch);
			}

			// Insert is used as a scalar query here. The one timesheet has the first reference,
			// "_1".
			Assert.Equal(1, Insert("SELECT count(*) FROM timesheet WHERE batchid = @p0 AND contractid = @p1 AND reference = @p2", batch, contract, "BA" + agency + "_1"));
			Assert.Equal(3, Insert("SELECT sum(units) FROM timesheetitem i JOIN timesheet t ON t.id = i.timesheetid WHERE t.batchid = @p0 AND i.contractpayrateid = @p1", batch, rate));
			// Approval moves the items out of batchitems, so none are left.
			Assert.Equal(0, Insert("SELECT count(*) FROM batchitems WHERE batchid = @p0", batch));
			Assert.Equal((int)BatchBLL.Status.Approved, Insert("SELECT status FROM batch WHERE id = @p0", batch));
		}

		[Fact]
		public void TwoTimesheetsOfOneContractorInABatchTakeTheirOwnReferences()
		{
			int agency = Insert("INSERT INTO agency (name, reference) VALUES ('Batch twice', 'BT') RETURNING id");
			int contractor = Insert("INSERT INTO contractor (forenames, surname, reference) VALUES ('Crew', 'Twice', @p0) RETURNING id", "BT" + agency);
			int batch = Insert("INSERT INTO batch (agencyid, status) VALUES (@p0, 0) RETURNING id", agency);
			for (int i = 0; i < 2; i++)
			{
				// Each pass adds a separate contract and rate, so approval makes one timesheet per
				// contract.
				int contract = Insert("INSERT INTO contract (contractorid, agencyid, currencyid, startdate, enddate) VALUES (@p0, @p1, (SELECT min(id) FROM currency), @p2, @p3) RETURNING id", contractor, agency, DateTime.Today.AddDays(-30), DateTime.Today.AddDays(30));
				int rate = Insert("INSERT INTO contractpayrate (name, amount, contractid, contractorid, startdate, isactive) VALUES ('Day rate', 150, @p0, @p1, @p2, true) RETURNING id", contract, contractor, DateTime.Today.AddDays(-30));
				Insert("INSERT INTO batchitems (batchid, contractorid, contractid, contractpayrateid, date, units, cost) VALUES (@p0, @p1, @p2, @p3, @p4, 1, 150) RETURNING id", batch, contractor, contract, rate, DateTime.Today);
			}

			using (Timer close = new Timer { Interval = 100 })
			{
				close.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.Close());
				close.Start();
				Batch.Approve(batch);
			}

			// string_agg ordered by reference joins the two references as "_1,_2", so each one is
			// distinct and numbered in turn.
			Assert.Equal("BT" + agency + "_1,BT" + agency + "_2", Convert.ToString(Scalar("Cello", "SELECT string_agg(reference, ',' ORDER BY reference) FROM timesheet WHERE batchid = @p0", batch)));
			// The seed ends at 2 after two timesheets, so the next timesheet would take "_3".
			Assert.Equal(2, Insert("SELECT timesheetrefseed FROM contractor WHERE id = @p0", contractor));
		}
	}
}
