/*
 * Reads and writes timesheets through a lazily created table adapter. A row can be written at once
 * through InsertTimesheet. Rows can also be built in a caller's table with CreateTimesheetRow or
 * CreateTimesheetRowWithKey and written together later by CommitDataTable; the keyed form lets
 * batch approval assign IDs itself. HasUnprocessedTimesheet checks a loaded table of unprocessed
 * timesheets for a contract and reports through the caller's error list.
 */
using System;
using Cello.Schemas.ContractorTableAdapters;

namespace Cello
{
    public class TimesheetBLL : IDisposable
    {
        #region Declarations
        private TimesheetTableAdapter _TimesheetTableAdapter;

        private bool disposed;
        #endregion

        #region Initialisation
        protected TimesheetTableAdapter Adaptor
        {
            get
            {
                if (_TimesheetTableAdapter == null)
                {
                    _TimesheetTableAdapter = new TimesheetTableAdapter();
                }
                return _TimesheetTableAdapter;
            }
        }

        ~TimesheetBLL()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag makes a second call do nothing; the adapter is disposed only if it was ever
        /// created.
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

                if (_TimesheetTableAdapter != null)
                {
                    _TimesheetTableAdapter.Dispose();
                }
            }

            // set a flag indicating that the
            // instance of this object has been disposed
            disposed = true;
        }
        #endregion

        #region Functionality
        public Schemas.Contractor.TimesheetDataTable GetTimesheets()
        {
            return Adaptor.GetData();
        }

        public Schemas.Contractor.TimesheetDataTable GetTimesheets_ByContract(int ContractID, int TaxYear)
        {
            return Adaptor.GetTimesheet_ByContract(ContractID, TaxYear);
        }

        /// <summary>
        /// Builds a one-row table and writes it straight away, returning the adapter's row count;
        /// ID is not set here.
        /// </summary>
        public int InsertTimesheet(string Reference, int ContractorID, int ContractID, int TaxYear, DateTime PayDate, int Status)
        {
            Schemas.Contractor.TimesheetDataTable TimesheetDataTable = new Schemas.Contractor.TimesheetDataTable();
            Schemas.Contractor.TimesheetRow NewRow = TimesheetDataTable.NewTimesheetRow();
            NewRow.Reference = Reference;
            NewRow.ContractorID = ContractorID;
            NewRow.ContractID = ContractID;
            NewRow.TaxYear = TaxYear;
            NewRow.PayDate = PayDate;
            NewRow.Status = Status;

            TimesheetDataTable.AddTimesheetRow(NewRow);
            return Adaptor.Update(TimesheetDataTable);
        }

        public static Schemas.Contractor.TimesheetDataTable CreateTimesheetTable()
        {
            return new Schemas.Contractor.TimesheetDataTable();
        }

        /// <summary>
        /// Sets ID explicitly so rows built elsewhere, such as timesheet items, can refer to it
        /// before the commit; the caller must pick IDs that are not already in use.
        /// </summary>
        public static void CreateTimesheetRowWithKey(ref Schemas.Contractor.TimesheetDataTable Timesheets, int ID, string Reference, int ContractorID, int ContractID, int TaxYear, DateTime PayDate, int Status, int BatchID)
        {
            Schemas.Contractor.TimesheetRow NewRow = Timesheets.NewTimesheetRow();
            NewRow.ID = ID;
            NewRow.Reference = Reference;
            NewRow.ContractorID = ContractorID;
            NewRow.ContractID = ContractID;
            NewRow.TaxYear = TaxYear;
            NewRow.PayDate = PayDate;
            NewRow.Status = Status;
            NewRow.BatchID = BatchID;

            Timesheets.AddTimesheetRow(NewRow);
        }

        /// <summary>
        /// Adds a new row to a Timesheet table
        /// </summary>
        /// <param name="Timesheets"></param>
        public static void CreateTimesheetRow(ref Schemas.Contractor.TimesheetDataTable Timesheets, string Reference, int ContractorID, int ContractID, int TaxYear, DateTime PayDate, int Status)
        {
            Schemas.Contractor.TimesheetRow NewRow = Timesheets.NewTimesheetRow();
            NewRow.Reference = Reference;
            NewRow.ContractorID = ContractorID;
            NewRow.ContractID = ContractID;
            NewRow.TaxYear = TaxYear;
            NewRow.PayDate = PayDate;
            NewRow.Status = Status;

            Timesheets.AddTimesheetRow(NewRow);
        }

        /// <summary>
        /// Get an unprocessed timsheet data table for a given agency ID
        /// </summary>
        /// <param name="AgencyId"></param>
        /// <returns></returns>
        public Schemas.Contractor.TimesheetDataTable GetUnprocessedTimesheets_ByAgencyID(int AgencyId)
        {
            return Adaptor.GetUnprocessed_ByAgencyID(AgencyId);
        }

        /// <summary>
        /// Loop through the datatable looking for a the existence of any Timesheets for a given contract
        /// </summary>
        /// <param name="Timesheets"></param>
        /// <param name="ContractID"></param>
        public static void HasUnprocessedTimesheet(ref Schemas.Contractor.TimesheetDataTable Timesheets, int ContractID, ref StringList errorList, ref bool RecordValid)
        {
            string ErrorMessage = "Contract Has Unprocessed Time";

            foreach (Schemas.Contractor.TimesheetRow currentTimesheet in Timesheets)
            {
                if (currentTimesheet.ContractID == ContractID)
                {
                    errorList.Add(ErrorMessage);
                    RecordValid = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Commit a given dataset of a Timesheet table
        /// </summary>
        public int CommitDataTable(ref Schemas.Contractor.TimesheetDataTable Timesheets)
        {
            // Returns the number of rows the adapter wrote for rows added, changed or deleted in
            // the table.
            return Adaptor.Update(Timesheets);
        }

        #endregion
    }
}
