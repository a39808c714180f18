/*
 * Builds typed timesheet item rows in an in-memory table and writes them in one call through a
 * table adapter. Callers create the table with the static methods and add rows to it. They then
 * call CommitDataTable on an instance, which creates the adapter on first use and releases it in
 * Dispose.
 */
using System;
using Cello.Schemas.ContractorTableAdapters;

namespace Cello
{
    /// <summary>
    /// Builds timesheet item rows in memory ahead of a batch commit, and commits them.
    /// </summary>
    public class TimesheetItemBLL : IDisposable
    {
        private TimesheetItemTableAdapter _TimesheetItemTableAdapter;

        private bool disposed;

        protected TimesheetItemTableAdapter Adaptor
        {
            get
            {
                // Created on first use only, so an instance that never commits holds no adapter.
                if (_TimesheetItemTableAdapter == null)
                {
                    _TimesheetItemTableAdapter = new TimesheetItemTableAdapter();
                }
                return _TimesheetItemTableAdapter;
            }
        }

        public void Dispose()
        {
            // The disposed flag makes a second Dispose call do nothing.
            if (!disposed && _TimesheetItemTableAdapter != null)
            {
                _TimesheetItemTableAdapter.Dispose();
            }
            disposed = true;
        }

        public static Schemas.Contractor.TimesheetItemDataTable CreateTimesheetItemTable()
        {
            return new Schemas.Contractor.TimesheetItemDataTable();
        }

        /// <summary>
        /// TimesheetID is the key the caller gave the timesheet row in the same batch.
        /// </summary>
        public static void CreateTimesheetItemRow(ref Schemas.Contractor.TimesheetItemDataTable TimesheetItems, int TimesheetID, int ContractPayRateID, decimal Cost, decimal Units)
        {
            Schemas.Contractor.TimesheetItemRow NewRow = TimesheetItems.NewTimesheetItemRow();
            NewRow.TimesheetID = TimesheetID;
            NewRow.ContractPayRateID = ContractPayRateID;
            NewRow.Cost = Cost;
            NewRow.Units = Units;

            // The row stays in the table in its added state until CommitDataTable inserts it
            // through the adapter.
            TimesheetItems.AddTimesheetItemRow(NewRow);
        }

        public int CommitDataTable(ref Schemas.Contractor.TimesheetItemDataTable TimesheetItems)
        {
            // Returns the number of rows the adapter wrote.
            return Adaptor.Update(TimesheetItems);
        }
    }
}
