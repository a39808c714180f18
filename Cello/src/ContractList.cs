using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Represents a collection of Contract objects.
    /// </summary>
    public class ContractList : DataObject
    {
        /// <summary>
        /// Indicates the parent contractor's unique identifier.
        /// </summary>
        private int	IDOfParentContractor;

        /// <summary>
        /// Indicates whether expired contracts should be hidden.
        /// </summary>
        private bool hideExpiredContractrs;

        /// <summary>
        /// Indicates whether contracts of nonactive contractors should be hidden.
        /// </summary>
        private bool hideFromNonactiveContractors;


        /// <summary>
        /// Gets a value indicating the parent contractor's unique identifier.
        /// </summary>
        public int ID
        {
			get
			{
				return (IDOfParentContractor);
			}
		}

        /// <summary>
        /// Gets the collection.
        /// </summary>
        /// <returns></returns>
        public override Object DataSet
        {
            get
            {
                // Both reads are discarded; they only touch the global setting and look up the
                // query table before either branch runs.
                _ = Setting.Global;
                _ = this.dataSet.Tables[this.nameOfQuery];

                // A non-empty sort field returns the query table's DefaultView, which can be
                // sorted; otherwise the whole DataSet is returned unchanged.
                if (this.SortField != String.Empty)
                {
                    return (this.dataSet.Tables[this.nameOfQuery].DefaultView);
                }
                else
                {
                    return (this.dataSet);
                }
            }
        }

        /// <summary>
        /// Initialize the object.
        /// </summary>
        /// <param name="contractorID">Specify the contractor's unique identifier.</param>
        /// <param name="hideExpired">Indicates whether expired contracts should be hidden.</param>
        /// <param name="hideNonactive">Indicates whether contracts of nonactive contractors should be hidden.</param>
		public ContractList(int contractorID, bool hideExpired, bool hideNonactive)
		{
            this.hideExpiredContractrs = hideExpired;
            this.hideFromNonactiveContractors = hideNonactive;

			this.IDOfParentContractor = contractorID;

			// The list is loaded as soon as it is constructed, so the three fields must be set
			// before this call.
			this.Open();
		}


        /// <summary>
        /// Builds and executes a SQL statement against the primary database to return a list of contracts.
        /// </summary>
        /// <returns>True or false indicating success or failure of method.</returns>
        public override bool Open()
        {
			// Parameters are added before the named query runs, so Open uses them for that call.
			this.AddParameter("@ContractorID", this.IDOfParentContractor);
			this.AddParameter("@HideExpired", this.hideExpiredContractrs);
			this.AddParameter("@HideNonactive", this.hideFromNonactiveContractors);

            return (this.Open("Contract_ListByContractor"));
        }

        /// <summary>
        /// Refreshes the list based on the last query executed.
        /// </summary>
        /// <returns></returns>
        public override bool Refresh()
        {
            // Reruns the last query executed, so the parameters from Open apply again.
            return (base.Refresh());
        }

        /// <summary>
        /// Removes a single contract from the database.
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public bool Remove(int ID, ref StringList errorList)
        {
            // The Contract is disposed when the using block ends, even if Remove throws; errors
            // are reported through errorList.
            using (Contract obj = new Contract(ID))
                return (obj.Remove(ref errorList));
        }
    }
}
