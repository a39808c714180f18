/*
 * Loads live contractors and maintains each contractor's timesheet reference seed in a contractor
 * table held in memory. UpdateContractorTimesheetRefSeed raises the seed on the caller's table,
 * and CommitDataTable later writes such changes through the lazily created adapter, which Dispose
 * releases once.
 */
using System;
using Cello.Schemas.ContractorTableAdapters;

namespace Cello
{
    public class ContractorBLL : IDisposable
    {
        #region Declarations
        private ContractorTableAdapter _ContractorTableAdapter;

        private bool disposed;
        #endregion

        #region Initialisation
        ~ContractorBLL()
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

                if (_ContractorTableAdapter != null)
                {
                    _ContractorTableAdapter.Dispose();
                }
            }

            // set a flag indicating that the
            // instance of this object has been disposed
            disposed = true;
        }
        protected ContractorTableAdapter Adaptor
        {
            get
            {
                if (_ContractorTableAdapter == null)
                {
                    _ContractorTableAdapter = new ContractorTableAdapter();
                }
                return _ContractorTableAdapter;
            }
        }
        #endregion

        #region Functionality
        public Schemas.Contractor.ContractorDataTable GetContractors()
        {
            return Adaptor.GetLiveContractors();
        }

        /// <summary>
        /// Increments the seed on the first row with this ID, e.g. 4 becomes 5. A null seed becomes
        /// 1, which the null test is needed for because reading a null typed column throws. The
        /// method does nothing when the contractor is not in the table, so the caller cannot assume
        /// the seed moved.
        /// </summary>
        public void UpdateContractorTimesheetRefSeed(ref Schemas.Contractor.ContractorDataTable ContractorDataTable, int ContractorID)
        {
            foreach (Schemas.Contractor.ContractorRow currentContractor in ContractorDataTable)
            {
                if (currentContractor.ID == ContractorID)
                {
                    if (!currentContractor.IsTimesheetRefSeedNull())
                    {
                        currentContractor.TimesheetRefSeed += 1;
                    }
                    else
                    {
                        currentContractor.TimesheetRefSeed = 1;
                    }

                    break;
                }
            }
        }

        #endregion

        #region Static Functions

        public static Schemas.Contractor.ContractorDataTable CreateContractorTable()
        {
            return new Schemas.Contractor.ContractorDataTable();
        }

        /// <summary>
        /// Getting the Contractor ID When passed a Contractor Reference i.e. CON-00001
        /// </summary>
        /// <param name="ContractorDataTable"></param>
        /// <param name="ContractorRef"></param>
        /// <returns></returns>
        public int GetContractorID_ByReference(Schemas.Contractor.ContractorDataTable ContractorDataTable, string ContractorRef)
        {
            // Returns 0 when no reference matches; the comparison is exact and case-sensitive.
            int ContractorID = 0;

            foreach (Schemas.Contractor.ContractorRow currentContractor in ContractorDataTable)
            {
                if (currentContractor.Reference == ContractorRef)
                {
                    ContractorID = currentContractor.ID;
                    break;
                }
            }

            return ContractorID;
        }

        /// <summary>
        /// Returns the number of rows written; in batch approval these carry the raised seeds.
        /// </summary>
        public int CommitDataTable(ref Schemas.Contractor.ContractorDataTable Contractor)
        {
            return Adaptor.Update(Contractor);
        }
        #endregion
    }
}
