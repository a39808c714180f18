namespace Cello
{
    using System;
    using System.Data;
    using System.Reflection;

    /// <summary>
    /// Represents a single calendar entry context, which handles all disk I/O for the corresponding DataRow.
    /// </summary>
    class Calendar : DataObject
    {
        /// <summary>
        /// Template for new calendar entries.
        /// </summary>
        private const string TEXT_NEWCalendar = "New Calendar...";

        /// <summary>
        /// Message: Removal confirmation.
        /// </summary>
        public const string QUERY_REMOVECalendar = "Would you like to remove this Calendar?";

        /// <summary>
        /// Message: Removal restricted. 
        /// </summary>
        public const string ERROR_CANTDELETECalendar = "This item cannot be removed because it is associated with entries in your database.";

        /// <summary>
        /// The calendar entry ID
        /// </summary>
        private int IDOfCalendar;

        /// <summary>
        /// Gets the calendar entry ID.
        /// </summary>
        /// <value>The calendar entry ID.</value>
        public int ID
        {
            get { return IDOfCalendar; }
        }

        /// <summary>
        /// Constructor from a ID if -1 is passed then a new calendar entry is created.
        /// </summary>
        /// <param name="ID">The ID.</param>
        public Calendar(int ID) : base()
        {
            // -1 asks for a new row. Its ID comes from New(), which itself returns -1 when the add
            // fails, and Open then throws.
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfCalendar = New();
            }
            else
            {
                NewlyCreated = false;
                IDOfCalendar = ID;
            }
            Open();
        }

        /// <summary>
        /// Opens the TB context.
        /// </summary>
        /// <returns>True/False if the operation was successful.</returns>
        public override bool Open()
        {
            // Stops a query with no usable ID, such as after a failed New().
            if (IDOfCalendar == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "IDOfCalendar", nameOfQuery);

            AddParameter("@ID", IDOfCalendar);
            return Open("Calendar_GetByID");
        }

        /// <summary>
        /// Validates the TB Context's entries.
        /// </summary>
        /// <param name="errorList">A Cello.StringList comprising the error messages.</param>
        /// <returns>Whether the TB Context fields have passed validation.</returns>
        public override bool Validate(ref StringList errorList)
        {
            // The list is emptied so it holds only this run's messages. Every check runs, so all
            // failures are reported together.
            errorList.Clear();
            bool valid = true;
            
            // ContractID must be 1 or more; zero or negative counts as blank.
            if (GetFieldAsInt("ContractID") < 1)
            {
                valid = false;
                errorList.Add("ContractID Field cannot be blank.");
            }

            // An unset date, or any date before 1 January 1999, is treated as blank.
            if (GetFieldAsDateTime("StartDateTime") < DateTime.Parse("1 jan 1999"))
            {
                valid = false;
                errorList.Add("Start Date Field cannot be blank.");
            }

            if (GetFieldAsDateTime("EndDateTime") < DateTime.Parse("1 jan 1999"))
            {
                valid = false;
                errorList.Add("End Date Field cannot be blank.");
            }

            // Only zero fails; negative units pass.
            if (GetFieldAsDecimal("Units") == 0)
            {
                valid = false;
                errorList.Add("Units Field cannot be blank.");
            }

            isValidated = valid;
            return valid;
        }

        /// <summary>
        /// Save the TB Context.
        /// </summary>
        /// <returns>Whether the audit was successfully saved.</returns>
        public override bool Save(ref StringList errorList)
        {
            // Nothing is written when validation fails, and errorList then holds the reasons.
            if (!Validate(ref errorList)) return false;

            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", IDOfCalendar);
                DO.AddParameter("@ContractID", GetField("ContractID"));
                DO.AddParameter("@StartDateTime", GetField("StartDateTime"));
                DO.AddParameter("@EndDateTime", GetField("EndDateTime"));
                DO.AddParameter("LeaveID", GetField("LeaveID"));
                DO.AddParameter("Description", GetField("Description"));
                DO.AddParameter("@Units", GetField("Units"));

                UpdateAudit();

                return DO.Execute("Calendar_UpdateByID");
            }
            finally
            {
                // Disposed in finally so the helper object is released even if Execute throws.
                DO.Dispose();
            }
        }

        /// <summary>
        /// Create a New calendar entry in the database.
        /// </summary>
        /// <returns>The ID of the new calendar entry</returns>
        public override int New()
        {


            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", -1, ParameterDirection.Output);
                // Starts at -1 and is returned only when Calendar_Add opens successfully.
                // Otherwise -1 is returned to mark failure.
                int bankIDIn = -1;
                if (DO.Open("Calendar_Add", ref bankIDIn))
                {
                    return bankIDIn;
                }

                return -1;
            }
            finally
            {
                DO.Dispose();
            }
        }

        /// <summary>
        /// Delete the calendar entry from the database.
        /// </summary>
        /// <returns>Whether the record was removed successfully.</returns>
        public override bool Remove()
        {

            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", IDOfCalendar, ParameterDirection.Input);
                return DO.Execute("Calendar_RemoveByID");
            }
            finally
            {
                DO.Dispose();
            }
        }

        public static DataObject GetTotals(int ContratID)
        {
            // Returned still open; the caller owns it and has to dispose it.
            DataObject dataObject = new DataObject();
            dataObject.AddParameter("@ContractID", ContratID);
            dataObject.Open("Calendar_GetTotals");

            return dataObject;
        }

        public static DataObject GetPaymentValues(int ContractorPaymentID)
        {
            // Same ownership rule as GetTotals.
            DataObject dataObject = new DataObject();
            dataObject.AddParameter("@ContractorPaymentID", ContractorPaymentID);
            dataObject.Open("Calendar_GetPaymentValues");

            return dataObject;
        }
    }
}
