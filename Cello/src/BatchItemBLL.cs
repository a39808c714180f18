/*
 * Reads, builds and writes batch item rows for the batch approval code. Items for the bound batch
 * load lazily and stay cached. New rows are added to a caller's table in memory and written later
 * through CommitDataTable, while PurgeBatchItems_ByBatchID deletes a batch's items directly in the
 * database. BatchItemExists checks a table for a duplicate item and reports it through the
 * caller's error list.
 */
using System;
using Cello.Schemas.ContractorTableAdapters;

namespace Cello
{
    public class BatchItemBLL
    {
        #region Declarations
        /// <summary>
        /// Batch whose items BatchItemDataTable_B loads; it stays 0 with the parameterless
        /// constructor, so that instance loads items for batch 0.
        /// </summary>
        private int _BatchID;
        private BatchItemTableAdapter _BatchItemTableAdapter;

        private Schemas.Contractor.BatchItemDataTable _BatchItemDataTable = null;
        #endregion

        #region Initialisation
        public BatchItemBLL(int BatchID)
        {
            _BatchID = BatchID;
        }

        public BatchItemBLL()
        {
        }

        /// <summary>
        /// Loads once and caches, so later changes in the database are not seen by the same
        /// instance.
        /// </summary>
        public Schemas.Contractor.BatchItemDataTable BatchItemDataTable_B
        {
            get
            {
                if (_BatchItemDataTable == null)
                {
                    _BatchItemDataTable = GetBatchItemsByBatchID(_BatchID);
                }
                return _BatchItemDataTable;
            }
        }
        protected BatchItemTableAdapter Adaptor
        {
            get
            {
                if (_BatchItemTableAdapter == null)
                {
                    _BatchItemTableAdapter = new BatchItemTableAdapter();
                }
                return _BatchItemTableAdapter;
            }
        }
        #endregion

        #region Functionality

        public static Schemas.Contractor.BatchItemDataTable CreateBatchItemDataTable()
        {
            return new Schemas.Contractor.BatchItemDataTable();
        }

        /// <summary>
        /// Returns the number of rows the adapter wrote for rows added, changed or deleted in the
        /// table.
        /// </summary>
        public int CommitDataTable(ref Schemas.Contractor.BatchItemDataTable BatchItems)
        {
            return Adaptor.Update(BatchItems);
        }

        public int CommitDataTable(ref Schemas.Contractor.BatchItemDataTable BatchItems, string ConnectionString)
        {
            try
            {
                // The new connection string stays on the cached adapter, so later calls on this
                // instance also use it.
                Adaptor.Connection.ConnectionString = ConnectionString;
                return Adaptor.Update(BatchItems);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Adds the row in memory only; it reaches the database at the next CommitDataTable.
        /// </summary>
        public static void CreateBatchItemRow(ref Schemas.Contractor.BatchItemDataTable BatchItems, int BatchID, int ContractID, int ContractorID, int ContractPayRateID, decimal Units, decimal Cost, DateTime Date)
        {
            Schemas.Contractor.BatchItemRow NewBatchItem = BatchItems.NewBatchItemRow();
            NewBatchItem.BatchID = BatchID;
            NewBatchItem.ContractID = ContractID;
            NewBatchItem.ContractorID = ContractorID;
            NewBatchItem.ContractPayRateID = ContractPayRateID;
            NewBatchItem.Units = Units;
            NewBatchItem.Cost = Cost;
            NewBatchItem.Date = Date;

            BatchItems.AddBatchItemRow(NewBatchItem);
        }

        public void PurgeBatchItems_ByBatchID(int? BatchID)
        {
            Adaptor.BatchItem_DeleteByBatchID(BatchID);
        }

        private Schemas.Contractor.BatchItemDataTable GetBatchItemsByBatchID(int BatchID)
        {
            return Adaptor.GetDataByBatchID(BatchID);
        }

        public Schemas.Contractor.BatchItemDataTable GetBatchItemsByAgencyID(int AgencyID)
        {
            return Adaptor.GetDataByAgencyID(AgencyID);
        }

        /// <summary>
        /// Stops at the first row with the same contract, pay rate and date; the date comparison is
        /// exact, so a different time of day counts as a different item. On a match it appends one
        /// message and clears dsValid, but it never sets dsValid true, so one flag can collect
        /// results over many calls.
        /// </summary>
        public bool BatchItemExists(Schemas.Contractor.BatchItemDataTable BatchItemDataTable, int ContractID, int ContractPayRateID, DateTime Date, ref StringList errorList, ref bool dsValid)
        {
            bool ItemExists = false;

            foreach (Schemas.Contractor.BatchItemRow currentBatchItem in BatchItemDataTable)
            {
                if (currentBatchItem.ContractID == ContractID &&
                        currentBatchItem.ContractPayRateID == ContractPayRateID && currentBatchItem.Date == Date)
                {
                    dsValid = false;
                    errorList.Add(string.Format("Item already exists on Batch No: {0}, Id:{1}", currentBatchItem.BatchID.ToString(), currentBatchItem.ID.ToString()));
                    ItemExists = true;
                    break;
                }
            }

            return ItemExists;
        }
        #endregion
    }
}
