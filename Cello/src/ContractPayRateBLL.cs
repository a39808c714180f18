/*
 * Reads and maintains contract pay rates, each a named amount for one contract and contractor with
 * a start date and an optional end date. Query methods fetch rate tables through a lazily created
 * table adapter. The lookup methods scan a table already in memory and treat a rate as current on
 * a date on or after its start and on or before its end, or on any date from its start if the end
 * is null. To change a rate, CreateCPR_FromExisting_MarkEndExisting ends the current row and adds
 * a replacement in the same table, and CommitDataTable then writes the table back. Lookups that
 * find nothing return 0 or null.
 */
using System;
using Cello.Schemas.ContractorTableAdapters;

namespace Cello
{
    public class ContractPayRateBLL : IDisposable
    {
        #region Declarations
        private ContractPayRateTableAdapter _ContractPayRateTableAdapter;

        private bool disposed;

        #endregion

        #region Initialisation
        ~ContractPayRateBLL()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            if (isDisposing)
            {
                // Free up managed resources

                if (_ContractPayRateTableAdapter != null)
                {
                    _ContractPayRateTableAdapter.Dispose();
                }
            }

            // set a flag indicating that the
            // instance of this object has been disposed
            disposed = true;
        }

        protected ContractPayRateTableAdapter Adaptor
        {
            get
            {
                if (_ContractPayRateTableAdapter == null)
                {
                    _ContractPayRateTableAdapter = new ContractPayRateTableAdapter();
                }
                return _ContractPayRateTableAdapter;
            }
        }
        #endregion

        #region Functionality

        public static Schemas.Contractor.ContractPayRateDataTable CreateContractPayRateTable()
        {
            return new Schemas.Contractor.ContractPayRateDataTable();
        }

        /// <summary>
        /// Get a dataset of all records
        /// </summary>
        /// <returns>Schemas.ContractorDataTable</returns>
        public Schemas.Contractor.ContractPayRateDataTable ListContractPayRates()
        {
            return Adaptor.GetAllContractPayRates();
        }

        /// <summary>
        /// Get a dataset of all records current at a given date
        /// </summary>
        /// <returns>Schemas.ContractorDataTable</returns>
        public Schemas.Contractor.ContractPayRateDataTable ListAllCurrentContractPayRates(DateTime Date)
        {
            // Returns the rates current on Date across all contracts; batch approval loads this
            // once and looks rates up by ID.
            return Adaptor.GetContractPayRate_ListAllCurrent(Date);
        }

        /// <summary>
        /// Get a dataset of all records for a Contract and Contractor
        /// </summary>
        /// <returns>Schemas.ContractorDataTable</returns>
        public Schemas.Contractor.ContractPayRateDataTable ListContractPayRates_ByContract(int ContractorID, int ContractID)
        {
            // The adapter takes the contract ID before the contractor ID, the reverse of this
            // method's parameter order.
            return Adaptor.GetContractPayRate_ListByContractID(ContractID, ContractorID);
        }

        /// <summary>
        /// Get a dataset of all current records for a Contract and Contractor
        /// </summary>
        /// <returns>Schemas.ContractorDataTable</returns>
        public Schemas.Contractor.ContractPayRateDataTable ListCurrentContractPayRates_ByContract(int ContractorID, int ContractID, DateTime Date)
        {
            return Adaptor.GetContractPayRate_ListCurrentByContractID(ContractID, ContractorID, Date);
        }

        /// <summary>
        /// Loop through the datatable looking for a PayRate Name Match
        /// </summary>
        /// <param name="ContractPayRateName"></param>
        /// <param name="ContractorID"></param>
        /// <param name="ContractID"></param>
        /// <param name="Date"></param>
        /// <returns></returns>
        public int GetContractPayRateByName(string ContractPayRateName, int ContractorID, int ContractID, DateTime Date)
        {
            // The query already limits rows to this contract, contractor and date, so only the
            // name is compared here; the first match wins and 0 means none.
            int ContractPayRateID = 0;

            using (Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable = ListCurrentContractPayRates_ByContract(ContractorID, ContractID, Date))
            {
                foreach (Schemas.Contractor.ContractPayRateRow currentPayRate in ContractPayRateDataTable)
                {
                    if (currentPayRate.Name == ContractPayRateName)
                    {
                        ContractPayRateID = currentPayRate.ID;
                        break;
                    }
                }

                return ContractPayRateID;
            }
        }

        /// <summary>
        /// Get the ID and amount of a named pay rate for a Contract and Contractor
        /// </summary>
        public void GetContractPayRateValue(out int ContractPayRateID, out decimal Amount, string ContractPayRateName, int ContractorID, int ContractID, DateTime Date)
        {
            // The fetched table is disposed when the using block ends, including on the early
            // return from inside the loop.
            using (Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable = ListCurrentContractPayRates_ByContract(ContractorID, ContractID, Date))
            {
                foreach (Schemas.Contractor.ContractPayRateRow currentPayRate in ContractPayRateDataTable)
                {
                    if (currentPayRate.Name == ContractPayRateName)
                    {
                        ContractPayRateID = currentPayRate.ID;
                        Amount = currentPayRate.Amount;
                        return;
                    }
                }

                // Both outs are also set on the not-found path, as C# requires before the method
                // returns.
                ContractPayRateID = 0;
                Amount = 0;
            }
        }

        /// <summary>
        /// No date check is made: the first row for the contract, contractor and name wins, so a
        /// table holding several dated rows for one name yields whichever comes first.
        /// </summary>
        public void GetContractPayRateValueFromTable(Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable, out int ContractPayRateID, out decimal Amount, string ContractPayRateName, int ContractorID, int ContractID)
        {
            foreach (Schemas.Contractor.ContractPayRateRow currentPayRate in ContractPayRateDataTable)
            {
                if (currentPayRate.ContractID == ContractID && currentPayRate.ContractorID == ContractorID && currentPayRate.Name == ContractPayRateName)
                {
                    ContractPayRateID = currentPayRate.ID;
                    Amount = currentPayRate.Amount;
                    return;
                }
            }

            ContractPayRateID = 0;
            Amount = 0;
        }
        /// <summary>
        /// Returns 0 when the ID is not in the table, which cannot be told apart from a rate whose
        /// amount is 0.
        /// </summary>
        public static decimal GetContractPayRateValueFromTable_ByID(Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable, int ContractPayRateID)
        {
            decimal Amount = 0;

            foreach (Schemas.Contractor.ContractPayRateRow currentPayRate in ContractPayRateDataTable)
            {
                if (currentPayRate.ID == ContractPayRateID)
                {
                    Amount = currentPayRate.Amount;
                    break;
                }
            }

            return Amount;
        }

        /// <summary>
        /// Unlike GetContractPayRateID, the loop does not stop at a match, so when several rows are
        /// current on DateSearch the last one in table order is returned. Both ends are inclusive:
        /// a rate running from 1 to 30 April matches a search on 30 April but not on 1 May.
        /// </summary>
        public Schemas.Contractor.ContractPayRateRow GetContractPayRateRow(Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable, int ContractorID, int ContractID, string Name, DateTime DateSearch)
        {
            Schemas.Contractor.ContractPayRateRow RequiredContractPayRateRow = null;

            foreach (Schemas.Contractor.ContractPayRateRow currentPayRate in ContractPayRateDataTable)
            {
                if (currentPayRate.ContractID == ContractID && currentPayRate.ContractorID == ContractorID && currentPayRate.Name == Name)
                {
                    //Start dates begore today
                    if (DateSearch >= currentPayRate.StartDate)
                    {
                        //No end date or ends after today
                        if (currentPayRate.IsEndDateNull() || DateSearch <= currentPayRate.EndDate)
                        {
                            RequiredContractPayRateRow = currentPayRate;
                        }
                    }
                }
            }

            return RequiredContractPayRateRow;
        }

        public void CreateCPR_FromExisting_MarkEndExisting(ref Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable, int ContractorID, int ContractID, string Name, DateTime DateSearch, DateTime StartEnd, decimal NewAmount)
        {
            Schemas.Contractor.ContractPayRateRow RequiredContractPayRateRow = null;
            // Looked up before MarkEndDate_CPR changes the row, so its name, pay rate and flags
            // can be copied onto the replacement.
            RequiredContractPayRateRow = GetContractPayRateRow(ContractPayRateDataTable, ContractorID, ContractID, Name, DateSearch);

            // Ends every row current on DateSearch for this name, not only the one found above.
            MarkEndDate_CPR(ref ContractPayRateDataTable, ContractorID, ContractID, Name, DateSearch, StartEnd);

            //Add New Row
            if (RequiredContractPayRateRow != null)
            {
                // The replacement starts at StartEnd, is active and gets DateTime.MinValue, which
                // becomes a null end date; its pay rate and flags come from the old row. Nothing
                // is added when no row was current on DateSearch, and in that case the end-dating
                // step found none either.
                AddContractPayRateToExistingDataTable(ref ContractPayRateDataTable, RequiredContractPayRateRow.Name, RequiredContractPayRateRow.ContractorID, RequiredContractPayRateRow.ContractID, RequiredContractPayRateRow.PayRateID, NewAmount, StartEnd, DateTime.MinValue, true, RequiredContractPayRateRow.IsVATable, RequiredContractPayRateRow.IsExpense, RequiredContractPayRateRow.IsExpenseBillable, RequiredContractPayRateRow.IsDeduction);
            }
        }

        /// <summary>
        /// Changes rows in memory only and returns how many it ended; the changes reach the
        /// database when the table is committed.
        /// </summary>
        public int MarkEndDate_CPR(ref Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable, int ContractorID, int ContractID, string Name, DateTime DateSearch, DateTime EndDate)
        {
            int RowsAffected = 0;

            foreach (Schemas.Contractor.ContractPayRateRow currentPayRate in ContractPayRateDataTable)
            {
                if (currentPayRate.ContractID == ContractID && currentPayRate.ContractorID == ContractorID && currentPayRate.Name == Name)
                {
                    //Start dates before today
                    if (DateSearch >= currentPayRate.StartDate)
                    {
                        //No end date or ends after today
                        if (currentPayRate.IsEndDateNull() || DateSearch <= currentPayRate.EndDate)
                        {
                            //Mark CPR as terminated with the given end date (by changing End Date, isActive=false)
                            currentPayRate.EndDate = EndDate;
                            currentPayRate.IsActive = false;
                            RowsAffected++;
                        }
                    }
                }
            }

            return RowsAffected;
        }

        /// <summary>
        /// DateTime.MinValue as EndDate stands for an open-ended rate and is stored as null; any
        /// other value is stored as given. The row is added in memory only.
        /// </summary>
        public void AddContractPayRateToExistingDataTable(ref Schemas.Contractor.ContractPayRateDataTable ContractPayRates, string Name, int ContractorID, int ContractID, int PayRateID, decimal Amount, DateTime StartDate, DateTime EndDate, bool IsActive, bool IsVATable, bool IsExpense, bool IsExpenseBillable, bool IsDeduction)
        {
            Schemas.Contractor.ContractPayRateRow NewRow = ContractPayRates.NewContractPayRateRow();
            NewRow.Name = Name;
            NewRow.ContractorID = ContractorID;
            NewRow.ContractID = ContractID;
            NewRow.PayRateID = PayRateID;
            NewRow.Amount = Amount;
            NewRow.StartDate = StartDate;
            if (EndDate == DateTime.MinValue)
                NewRow.SetEndDateNull();
            else
                NewRow.EndDate = EndDate;
            NewRow.IsActive = IsActive;
            NewRow.IsVATable = IsVATable;
            NewRow.IsExpense = IsExpense;
            NewRow.IsExpenseBillable = IsExpenseBillable;
            NewRow.IsDeduction = IsDeduction;

            ContractPayRates.AddContractPayRateRow(NewRow);
        }

        /// <summary>
        /// Writes one new row at once through its own table. EndDate is always stored, with no
        /// MinValue-to-null step, and the result is true only when exactly one row was written.
        /// </summary>
        public bool InsertContractPayRate(string Name, int ContractorID, int ContractID, int PayRateID, decimal Amount, DateTime StartDate, DateTime EndDate, bool IsActive, bool IsVATable, bool IsExpense, bool IsExpenseBillable, bool IsDeduction)
        {
            Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable = new Schemas.Contractor.ContractPayRateDataTable();
            Schemas.Contractor.ContractPayRateRow NewRow = ContractPayRateDataTable.NewContractPayRateRow();
            NewRow.Name = Name;
            NewRow.ContractorID = ContractorID;
            NewRow.ContractID = ContractID;
            NewRow.PayRateID = PayRateID;
            NewRow.Amount = Amount;
            NewRow.StartDate = StartDate;
            NewRow.EndDate = EndDate;
            NewRow.IsActive = IsActive;
            NewRow.IsVATable = IsVATable;
            NewRow.IsExpense = IsExpense;
            NewRow.IsExpenseBillable = IsExpenseBillable;
            NewRow.IsDeduction = IsDeduction;

            ContractPayRateDataTable.AddContractPayRateRow(NewRow);
            return (Adaptor.Update(ContractPayRateDataTable) == 1);
        }

        /// <summary>
        /// Reports the written row count through an out parameter, unlike the other helpers'
        /// CommitDataTable methods, which return it.
        /// </summary>
        public void CommitDataTable(out int RowCount, ref Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable)
        {
            RowCount = Adaptor.Update(ContractPayRateDataTable);
        }

        /// <summary>
        /// Get the Contract Pay Rate ID for a given Contractor, Contract, CPR name and a date within the date range
        /// </summary>
        /// <param name="ContractPayRateDataTable">Table containing Contract Pay Rates</param>
        /// <param name="ContractorID">Numeric ID of the Contractor the Contract relates to</param>
        /// <param name="ContractID">Numeric ID of the Contract</param>
        /// <param name="Name">CPR Name</param>
        /// <param name="DateSearch">Required Search Date</param>
        /// <returns></returns>
        public int GetContractPayRateID(Schemas.Contractor.ContractPayRateDataTable ContractPayRateDataTable, int ContractorID, int ContractID, string Name, DateTime DateSearch)
        {
            // Same date rule as GetContractPayRateRow, but it stops at the first current match and
            // returns its ID, or 0 when there is none.
            int ContractPayRateID = 0;

            foreach (Schemas.Contractor.ContractPayRateRow currentPayRate in ContractPayRateDataTable)
            {
                if (currentPayRate.ContractID == ContractID && currentPayRate.ContractorID == ContractorID && currentPayRate.Name == Name)
                {
                    //Start dates begore today
                    if (DateSearch >= currentPayRate.StartDate)
                    {
                        //No end date or ends after today
                        if (currentPayRate.IsEndDateNull() || DateSearch <= currentPayRate.EndDate)
                        {
                            ContractPayRateID = currentPayRate.ID;
                            break;
                        }
                    }
                }
            }

            return ContractPayRateID;
        }
        #endregion
    }
}
