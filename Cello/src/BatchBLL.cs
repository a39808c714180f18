/*
 * Turns a batch of pay items into timesheets and timesheet items and records the batch as
 * approved. A BatchBLL is bound to one batch ID. On construction it prepares empty timesheet and
 * item tables and loads the live contractor table, while batch items and current pay rates load
 * lazily on first use. ApproveBatch reads the batch items in their loaded order and builds
 * timesheet and item rows in memory, with IDs counted on from the highest assigned timesheet ID.
 * It then writes timesheets, items and contractor seed changes, purges the batch items and sets
 * the status, all inside one transaction. Dispose releases the helpers, adapter and tables it
 * holds.
 */
using System;
using System.Linq;
using Cello.Schemas.ContractorTableAdapters;
using System.Transactions;

namespace Cello
{
    public class BatchBLL : IDisposable
    {
        #region Declarations
        /// <summary>
        /// Stored as its integer value, so WIP is 0, Approved is 1 and Rejected is 2; reordering
        /// the members changes the numbers written to the database.
        /// </summary>
        public enum Status { WIP, Approved, Rejected };

        /// <summary>
        /// The batch this instance works on; BatchItemBLL_B reads it only once, when it first
        /// creates its batch item helper.
        /// </summary>
        private int _BatchID;
        private BatchTableAdapter _BatchTableAdapter;

        private TimesheetBLL _TimesheetBLL;
        private TimesheetItemBLL _TimesheetItemBLL;
        private ContractorBLL _ContractorBLL;
        private ContractPayRateBLL _ContractPayRateBLL;
        private BatchItemBLL _BatchItemBLL;

        /// <summary>
        /// Working tables filled in memory by ApproveBatch and passed by ref to the helpers that
        /// commit them; Dispose disposes each one that is not null.
        /// </summary>
        private Schemas.Contractor.TimesheetDataTable _TimesheetDataTable = null;
        private Schemas.Contractor.TimesheetItemDataTable _TimesheetItemDataTable = null;
        private Schemas.Contractor.ContractorDataTable _ContractorDataTable = null;
        private Schemas.Contractor.ContractPayRateDataTable _ContractPayRateDataTable = null;
        private Schemas.Contractor.BatchItemDataTable _BatchItemDataTable = null;

        private bool disposed;

        #endregion

        #region Initialisation
        public BatchBLL(int BatchID)
        {
            _BatchID = BatchID;
            Initialise();
        }

        /// <summary>
        /// Leaves the batch ID at 0 until ID is set, so ID must be assigned before anything first
        /// touches BatchItemBLL_B.
        /// </summary>
        public BatchBLL()
        {
            Initialise();
        }

        public int ID
        {
            get { return _BatchID; }
            set { _BatchID = value; }
        }

        /// <summary>
        /// Eagerly creates the timesheet, item and contractor helpers and the two empty working
        /// tables, and loads the contractor table, so constructing a BatchBLL already runs a query.
        /// Each field is assigned only if still null, the same check the lazy properties below
        /// repeat as a fallback.
        /// </summary>
        private void Initialise()
        {
            if (_TimesheetBLL == null)
            {
                _TimesheetBLL = new TimesheetBLL();
            }
            if (_TimesheetItemBLL == null)
            {
                _TimesheetItemBLL = new TimesheetItemBLL();
            }
            if (_ContractorBLL == null)
            {
                _ContractorBLL = new ContractorBLL();
            }

            if (_TimesheetDataTable == null)
            {
                _TimesheetDataTable = TimesheetBLL.CreateTimesheetTable();
            }
            if (_TimesheetItemDataTable == null)
            {
                _TimesheetItemDataTable = TimesheetItemBLL.CreateTimesheetItemTable();
            }
            if (_ContractorDataTable == null)
            {
                _ContractorDataTable = ContractorBLL_B.GetContractors();
            }
        }

        protected BatchTableAdapter Adaptor
        {
            get
            {
                if (_BatchTableAdapter == null)
                {
                    _BatchTableAdapter = new BatchTableAdapter();
                }
                return _BatchTableAdapter;
            }
        }

        protected TimesheetBLL TimesheetBLL_B
        {
            get
            {
                if (_TimesheetBLL == null)
                {
                    _TimesheetBLL = new TimesheetBLL();
                }
                return _TimesheetBLL;
            }
        }

        protected TimesheetItemBLL TimesheetItemBLL_B
        {
            get
            {
                if (_TimesheetItemBLL == null)
                {
                    _TimesheetItemBLL = new TimesheetItemBLL();
                }
                return _TimesheetItemBLL;
            }
        }

        protected ContractorBLL ContractorBLL_B
        {
            get
            {
                if (_ContractorBLL == null)
                {
                    _ContractorBLL = new ContractorBLL();
                }
                return _ContractorBLL;
            }
        }

        protected ContractPayRateBLL ContractPayRateBLL_B
        {
            get
            {
                if (_ContractPayRateBLL == null)
                {
                    _ContractPayRateBLL = new ContractPayRateBLL();
                }
                return _ContractPayRateBLL;
            }
        }

        /// <summary>
        /// The helper is created with the value of ID at first access; changing ID afterwards does
        /// not rebind it, so the same instance keeps reading the first batch.
        /// </summary>
        protected BatchItemBLL BatchItemBLL_B
        {
            get
            {
                if (_BatchItemBLL == null)
                {
                    _BatchItemBLL = new BatchItemBLL(ID);
                }
                return _BatchItemBLL;
            }
        }

        public Schemas.Contractor.TimesheetDataTable TimesheetDataTable_B
        {
            get
            {
                if (_TimesheetDataTable == null)
                {
                    _TimesheetDataTable = TimesheetBLL.CreateTimesheetTable();
                }
                return _TimesheetDataTable;
            }
        }

        public Schemas.Contractor.TimesheetItemDataTable TimesheetItemDataTable_B
        {
            get
            {
                if (_TimesheetItemDataTable == null)
                {
                    _TimesheetItemDataTable = TimesheetItemBLL.CreateTimesheetItemTable();
                }
                return _TimesheetItemDataTable;
            }
        }

        protected Schemas.Contractor.ContractorDataTable ContractorDataTable_B
        {
            get
            {
                if (_ContractorDataTable == null)
                {
                    _ContractorDataTable = ContractorBLL_B.GetContractors();
                }
                return _ContractorDataTable;
            }
        }

        /// <summary>
        /// Loads the rates current at the moment of first access and caches them; later calls reuse
        /// that snapshot even if the clock passes a rate's end date.
        /// </summary>
        protected Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable_B
        {
            get
            {
                if (_ContractPayRateDataTable == null)
                {
                    _ContractPayRateDataTable = ContractPayRateBLL_B.ListAllCurrentContractPayRates(DateTime.Now);
                }
                return _ContractPayRateDataTable;
            }
        }

        /// <summary>
        /// Reuses the helper's own cached table rather than loading a second copy.
        /// </summary>
        protected Schemas.Contractor.BatchItemDataTable BatchItemDataTable_B
        {
            get
            {
                if (_BatchItemDataTable == null)
                {
                    _BatchItemDataTable = BatchItemBLL_B.BatchItemDataTable_B;
                }
                return _BatchItemDataTable;
            }
        }

        /// <summary>
        /// Runs only when Dispose was not called; it passes false so managed members, which may
        /// already have been finalized, are left alone.
        /// </summary>
        ~BatchBLL()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls do nothing. With isDisposing true it disposes
        /// each helper, adapter and table that was actually created; the finalizer path only sets
        /// the flag.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                // Free up managed resources

                if (_TimesheetBLL != null)
                {
                    _TimesheetBLL.Dispose();
                }
                if (_TimesheetItemBLL != null)
                {
                    _TimesheetItemBLL.Dispose();
                }
                if (_ContractorBLL != null)
                {
                    _ContractorBLL.Dispose();
                }
                if (_ContractPayRateBLL != null)
                {
                    _ContractPayRateBLL.Dispose();
                }

                if (_BatchTableAdapter != null)
                {
                    _BatchTableAdapter.Dispose();
                }
                if (_TimesheetDataTable != null)
                {
                    _TimesheetDataTable.Dispose();
                }
                if (_TimesheetItemDataTable != null)
                {
                    _TimesheetItemDataTable.Dispose();
                }
                if (_ContractorDataTable != null)
                {
                    _ContractorDataTable.Dispose();
                }
                if (_ContractPayRateDataTable != null)
                {
                    _ContractPayRateDataTable.Dispose();
                }
                if (_BatchItemDataTable != null)
                {
                    _BatchItemDataTable.Dispose();
                }
            }

            // set a flag indicating that the
            // instance of this object has been disposed
            disposed = true;
        }

        #endregion

        #region Functionality

        /// <summary>
        /// Inserts a batch for the agency and returns the ID the insert writes back through the ref
        /// argument. If that comes back null the method returns 0, so despite the nullable return
        /// type the result is never null and callers test for 0.
        /// </summary>
        public int? CreateBatch(int AgencyID)
        {
            int BatchID = 0;
            int? NewBatchID = 0;

            Adaptor.Batch_Insert(AgencyID, ref NewBatchID);

            if (NewBatchID.HasValue)
            {
                BatchID = NewBatchID.Value;
            }

            return BatchID;
        }

        /// <summary>
        /// Each run of consecutive batch items with the same contract becomes one timesheet.
        /// Example: items with ContractIDs 5, 5, 7 and a highest assigned timesheet ID of 100 give
        /// timesheet 101 with two items and timesheet 102 with one. Grouping only follows
        /// adjacency, so an item for contract 5 appearing after contract 7 opens a third timesheet,
        /// and the order in which the items load decides the count.
        /// </summary>
        public void ApproveBatch(out int TimesheetUpdates, out int TimesheetItemUpdates, out int ContractorUpdates)
        {
            // Starts at 0 so the first item opens a timesheet unless its ContractID is itself 0,
            // in which case its item is keyed to the unincremented max ID.
            int curContractID = 0;
            int TimesheetID = -1;
            int TimesheetMaxID = 0;
            string TimesheetRef = string.Empty;

            TimesheetUpdates = 0;
            TimesheetItemUpdates = 0;
            ContractorUpdates = 0;

            // Read once, so every timesheet in the batch gets the same tax year.
            int CurrentTaxYear = Setting.Global.GetFieldAsInt("CurrentTaxYear");

            // IDs are handed out in memory from this value, so item rows can carry their
            // timesheet's ID before anything is written; timesheet rows are then inserted with
            // these explicit keys.
            TimesheetMaxID = Helper.GetMaxAssignedTimesheetID();

            foreach (Schemas.Contractor.BatchItemRow currentBatchItem in BatchItemBLL_B.BatchItemDataTable_B)
            {
                if (currentBatchItem.ContractID != curContractID)
                {
                    // Next ID for this group; every item added until the contract changes uses the
                    // same counter value.
                    TimesheetMaxID++;

                    // The reference takes the contractor's seed as incremented in memory, so two
                    // timesheets for the same contractor in one batch get their own numbers; a
                    // contractor not in the loaded table takes it from the database.
                    ContractorBLL_B.UpdateContractorTimesheetRefSeed(ref _ContractorDataTable, currentBatchItem.ContractorID);
                    Schemas.Contractor.ContractorRow contractor = _ContractorDataTable.FirstOrDefault(c => c.ID == currentBatchItem.ContractorID);
                    // The reference joins the contractor's Reference column, an underscore and the
                    // raised seed; e.g. a seed raised from 4 to 5 gives the Reference followed by
                    // _5.
                    TimesheetRef = contractor != null ? contractor["Reference"] + "_" + contractor.TimesheetRefSeed : Timesheet.GenerateReference(currentBatchItem.ContractorID);

                    // The group's first item supplies the contractor, contract and date, which
                    // becomes the timesheet's pay date, and the batch ID is recorded on the row.
                    TimesheetBLL.CreateTimesheetRowWithKey(ref _TimesheetDataTable, TimesheetMaxID, TimesheetRef, currentBatchItem.ContractorID, currentBatchItem.ContractID, CurrentTaxYear, currentBatchItem.Date, TimesheetID, currentBatchItem.BatchID);
                    ContractPayRateBLL.GetContractPayRateValueFromTable_ByID(ContractPayRateDataTable_B, currentBatchItem.ContractPayRateID);
                    // Item rows take cost and units straight from the batch item and are keyed to
                    // the current group's timesheet ID.
                    TimesheetItemBLL.CreateTimesheetItemRow(ref _TimesheetItemDataTable, TimesheetMaxID, currentBatchItem.ContractPayRateID, currentBatchItem.Cost, currentBatchItem.Units);
                }
                else
                {
                    ContractPayRateBLL.GetContractPayRateValueFromTable_ByID(ContractPayRateDataTable_B, currentBatchItem.ContractPayRateID);
                    // Later items of the same contract join the timesheet opened by the group's
                    // first item.
                    TimesheetItemBLL.CreateTimesheetItemRow(ref _TimesheetItemDataTable, TimesheetMaxID, currentBatchItem.ContractPayRateID, currentBatchItem.Cost, currentBatchItem.Units);
                }

                // Remembered after every item so the next iteration can tell whether the contract
                // has changed.
                curContractID = currentBatchItem.ContractID;
            }

            // All writes share one transaction: timesheets first, then the items that carry their
            // IDs, then the raised contractor seeds, then the batch items are purged and the
            // status set. If any step throws, Complete is never reached and disposing the scope
            // rolls the work back, so a failed approval leaves the batch and its items in place.
            using (TransactionScope scope = new TransactionScope())
            {
                TimesheetUpdates = TimesheetBLL_B.CommitDataTable(ref _TimesheetDataTable);
                TimesheetItemUpdates = TimesheetItemBLL_B.CommitDataTable(ref _TimesheetItemDataTable);
                ContractorUpdates = ContractorBLL_B.CommitDataTable(ref _ContractorDataTable);

                BatchItemBLL_B.PurgeBatchItems_ByBatchID(ID);
                UpdateBatchStatus(ID, BatchBLL.Status.Approved);

                scope.Complete();
            }
        }

        /// <summary>
        /// The ID parameter hides the ID property, so the batch updated is the one passed in, not
        /// necessarily the one this instance is bound to.
        /// </summary>
        public void UpdateBatchStatus(int? ID, Status BatchStatus)
        {
            Adaptor.Batch_Update(ID, (int)BatchStatus);
        }
        #endregion
    }
}
