namespace Cello
{
    using System.Collections.Generic;

    /// <summary>
    /// A collection of contractor payment lines.
    /// </summary>
    public class ContractorPaymentLineList : DataObject
    {
        /// <summary>
        /// Constructs a new contractor payment line list.
        /// </summary>
        public ContractorPaymentLineList() : base()
        {
            // The list is filled from the database as soon as it is constructed.
            Open();
        }

        /// <summary>
        /// Populate the list from the database.
        /// </summary>
        /// <returns>Whether the list was successfully opened.</returns>
        public override bool Open()
        {
            // No parameters are sent, so every line is listed, not only those of one payment.
            return Open("ContractorPaymentLine_List", "Line");
        }

        /// <summary>
        /// Repopulates the current list from the database.
        /// </summary>
        /// <returns>Whether the list was successfully refreshed.</returns>
        public override bool Refresh()
        {
            return base.Refresh();
        }

        /// <summary>
        /// Deletes a contractor payment line.
        /// </summary>
        /// <param name="ID">The contractor payment ID.</param>
        /// <returns>Whether the line was successfully deleted.</returns>
        public bool Remove(int ID)
        {
            // Goes through the static ContractorPaymentLine.Remove; this list is not refreshed
            // afterwards.
            return ContractorPaymentLine.Remove(ID);
        }

        public static bool ClearLines(int ContractorPaymentID)
        {
            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ContractorPaymentID", ContractorPaymentID);
                // Removes every line linked to the given payment in one call. DO is disposed even
                // if Execute throws.
                return DO.Execute("ContractorPaymentLine_RemoveLinked");
            }
            finally
            {
                DO.Dispose();
            }
        }
    }
}
