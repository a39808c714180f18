/*
 * Looks up contracts. It loads the live contracts for an agency through a lazily created table
 * adapter, and searches an already loaded contract table by agency, contractor or reference. Each
 * search walks the table in order, takes the first match and returns 0 when nothing matches, so 0
 * is the not-found value callers must test. Dispose releases the adapter once, and the finalizer
 * runs the same cleanup without touching managed members.
 */
using System;
using Cello.Schemas.ContractorTableAdapters;

namespace Cello
{
    public class ContractBLL : IDisposable
    {
        #region Declarations
        private ContractTableAdapter _ContractTableAdapter;

        private bool disposed;
        #endregion

        #region Initialisation
        ~ContractBLL()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag makes a second call do nothing; because the adapter is created lazily, it is
        /// disposed only if it was ever used.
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

                if (_ContractTableAdapter != null)
                {
                    _ContractTableAdapter.Dispose();
                }
            }

            // set a flag indicating that the
            // instance of this object has been disposed
            disposed = true;
        }
        protected ContractTableAdapter Adaptor
        {
            get
            {
                if (_ContractTableAdapter == null)
                {
                    _ContractTableAdapter = new ContractTableAdapter();
                }
                return _ContractTableAdapter;
            }
        }
        #endregion

        #region Functionality

        /// <summary>
        /// Queries the database on every call; nothing is cached here.
        /// </summary>
        public Schemas.Contractor.ContractDataTable GetLiveContractsByAgencyID(int AgencyID)
        {
            return Adaptor.GetLiveContractsByAgencyID(AgencyID, true);
        }

        /// <summary>
        /// Loop through the datatable looking for an Agency ID, Contractor ID Match
        /// </summary>
        /// <param name="ContractDataTable"></param>
        /// <param name="AgencyID"></param>
        /// <param name="ContractorID"></param>
        /// <returns></returns>
        public int FindContractID_ByAgencyIDContractorID(Schemas.Contractor.ContractDataTable ContractDataTable, int AgencyID, int ContractorID)
        {
            // Stays 0 when no row matches both the agency and the contractor, so 0 doubles as the
            // not-found result.
            int ContractID = 0;

            foreach (Schemas.Contractor.ContractRow currentContract in ContractDataTable)
            {
                if (currentContract.AgencyID == AgencyID && currentContract.ContractorID == ContractorID)
                {
                    ContractID = currentContract.ID;
                    break;
                }
            }

            return ContractID;
        }

        /// <summary>
        /// Loop through the datatable looking for an Agency ID, Contract Reference Match
        /// </summary>
        /// <param name="ContractDataTable"></param>
        /// <param name="AgencyID"></param>
        /// <param name="ContractRef"></param>
        /// <returns></returns>
        public int FindContractID_ByAgencyIDContractRef(Schemas.Contractor.ContractDataTable ContractDataTable, int AgencyID, string ContractRef)
        {
            int ContractID = 0;

            foreach (Schemas.Contractor.ContractRow currentContract in ContractDataTable)
            {
                // String == is ordinal and case-sensitive, so a reference differing only in letter
                // case does not match.
                if (currentContract.AgencyID == AgencyID && currentContract.Reference == ContractRef)
                {
                    ContractID = currentContract.ID;
                    break;
                }
            }

            return ContractID;
        }

        /// <summary>
        /// Same match as FindContractID_ByAgencyIDContractRef, but returns the contract's
        /// ContractorID, or 0 when nothing matches.
        /// </summary>
        public int FindContractorID_ByAgencyIDContractRef(Schemas.Contractor.ContractDataTable ContractDataTable, int AgencyID, string ContractRef)
        {
            int ContractorID = 0;

            foreach (Schemas.Contractor.ContractRow currentContract in ContractDataTable)
            {
                if (currentContract.AgencyID == AgencyID && currentContract.Reference == ContractRef)
                {
                    ContractorID = currentContract.ContractorID;
                    break;
                }
            }

            return ContractorID;
        }

        /// <summary>
        /// Loop through the datatable looking for a Contract Reference Match
        /// </summary>
        /// <param name="ContractDataTable"></param>
        /// <param name="ContractRef"></param>
        /// <returns></returns>
        public int GetContractID_ByReference(Schemas.Contractor.ContractDataTable ContractDataTable, string ContractRef)
        {
            // Matches on reference alone, so if contracts for different agencies share a
            // reference, the first row in table order wins.
            int ContractID = 0;

            foreach (Schemas.Contractor.ContractRow currentContract in ContractDataTable)
            {
                if (currentContract.Reference == ContractRef)
                {
                    ContractID = currentContract.ID;
                    break;
                }
            }

            return ContractID;
        }
        #endregion
    }
}
