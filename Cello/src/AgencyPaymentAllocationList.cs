/*
 * Loads the allocation rows of one agency payment and deletes single allocations by ID. The
 * constructor stores the payment ID and opens the list at once, and Open and Refresh both bind
 * that ID as the @AgencyPaymentID parameter.
 */
using System;
using System.Data.SqlClient;
using System.Reflection;

namespace Cello
{
    public class AgencyPaymentAllocationList : DataObject
    {
        private int IDOfParentPayment;

        /// <summary>
        /// An ID of -1 is refused with a logged InvalidOperationException before anything is
        /// loaded.
        /// </summary>
        public AgencyPaymentAllocationList(int parentPaymentID)
        {
            // Check to see if parent record exists
            if (parentPaymentID == -1)
                throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "parentPaymentID", nameOfQuery);

            IDOfParentPayment = parentPaymentID;

            // Populate the list
            Open();
        }

        #region Overrides

        public override bool Open()
        {
            AddParameter("@AgencyPaymentID", IDOfParentPayment);
            return Open("AgencyPaymentAllocation_ListByPaymentID", "ID");
        }

        public override bool Refresh()
        {
            // Parameters are cleared first because Open adds @AgencyPaymentID without clearing, so
            // reusing the list would bind it twice.
            Parameters.Clear();
            AddParameter("@AgencyPaymentID", IDOfParentPayment);
            return base.Refresh();
        }

        #endregion

        public bool Remove(int ID, ref StringList errorList)
        {
            AgencyPaymentAllocation appa = null;

            try
            {
                // Loads the single allocation by its ID and removes it; the finally disposes it
                // even when the load or Remove throws.
                appa = new AgencyPaymentAllocation(ID);
                return appa.Remove();
            }
            finally
            {
                if (appa != null)
                    appa.Dispose();
            }
        }
    }
}
