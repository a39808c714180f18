/*
 * Represents one schedule entry row as a DataObject. The constructor either inserts a fresh row
 * through the add procedure or takes an existing key, then loads that row so the field getters and
 * setters work on it. Save validates the dates and, for ordinary contractor entries, recomputes
 * the holiday and shore leave figures from the linked schedule item and the contractor's contract.
 * It then writes every column through one update procedure, reloads the row and may email the
 * contractor's agency. The key and the NewlyCreated flag are set once in the constructor and read
 * by Open, Save, Remove and the notification code. Static helpers create rows, return open result
 * sets the caller must dispose, and push a scheduler appointment through the same constructor and
 * Save path.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Internal.Implementations;

namespace Cello
{
    /// <summary>
    /// Summary description for Schedule.
    /// </summary>
    internal class Schedule : DataObject
    {
        private const string TEXT_NEWSchedule = "New Schedule...";

        public const string QUERY_REMOVESchedule = "Would you like to remove this Schedule?";

        #region Private Members
        /// <summary>
        /// Key of the row this object reads and writes, assigned only in the constructor. If the
        /// create procedure fails it stays -1, and Open then throws instead of querying.
        /// </summary>
        private int IDOfSchedule;
        #endregion
        #region Accessors

        public int ID
        {
            get { return IDOfSchedule; }
        }

        #endregion
        #region Constructors
        /// <summary>
        /// Use constructor to create a new Schedule
        /// </summary>
        /// <param name="ID">ID of the Schedule</param>
        public Schedule(int ID)
        {
            // Are we attempting to create a new Schedule?
            if (ID == -1)
            {
                // NewlyCreated is read by SendNotificationEmail. There it picks the "added"
                // wording and the schedule item's create flag, against "changed" and the update
                // flag for rows opened by key.
                NewlyCreated = true;
                // New runs the add procedure with today's dates and contractor -1 and returns the
                // generated key. The row therefore exists in the database before Save is ever
                // called.
                IDOfSchedule = New();
            }
            else
            {
                NewlyCreated = false;
                IDOfSchedule = ID;
            }
            // Runs in both branches, so a new object is loaded from the row just inserted. The
            // boolean result of Open is not checked here.
            Open();        // Populate DataObject
        }
        #endregion

        #region Destructor
        /// <summary>
        /// Summary description for Schedule.
        /// </summary>
        ~Schedule()
        {
            // Passes false to mark a call from the finalizer rather than from an explicit Dispose.
            Dispose(false);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Release the resources held by the Schedule
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The cleanup has already run, so the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool isDisposing)
        {
            // The disposed flag lets repeated calls return at once, so the base cleanup runs at
            // most once through this override.
            if (disposed) return;
            base.Dispose(isDisposing);
            disposed = true;
        }
        #endregion

        #region Open
        /// <summary>
        /// Open DataObject
        /// </summary>
        /// <returns>True for success, False for failure</returns>
        /// <exception cref="InvalidOperationException">Thrown when ID is -1</exception>
        public override bool Open()
        {
            // A key of -1 means no row was created, so there is nothing to load.
            if (IDOfSchedule == -1) throw Log.InvalidOperationException(
                this.GetType(), MethodInfo.GetCurrentMethod(), "IDOfSchedule", nameOfQuery);
            // The parameter must be added before calling the overload that runs the named
            // procedure.
            AddParameter("@ID", IDOfSchedule);
            return Open("Schedule_GetByID");
        }
        #endregion
        #region Validate
        /// <summary>
        /// Validate data within DataObject
        /// </summary>
        /// <param name="errorList">Error messages produced on failed validation</param>
        /// <returns>True for success, False for failure</returns>
        public override bool Validate(ref StringList errorList)
        {
            // Cleared first so the list holds only this run's message. Each failed check returns
            // at once, so at most one error is added.
            errorList.Clear();
            SqlDateTime field = GetFieldAsDateTime("StartDate");
            if (field.IsNull)
            {
                errorList.Add("StartDate: Field cannot be blank.");
                return false;
            }
            field = GetFieldAsDateTime("EndDate");
            if (field.IsNull)
            {
                errorList.Add("EndDate: Field cannot be blank.");
                return false;
            }
            // Both values are known to be non-null here. Equal dates pass, so an entry that starts
            // and ends on the same day is valid.
            if (GetFieldAsDateTime("StartDate") > GetFieldAsDateTime("EndDate"))
            {
                errorList.Add("The end date must be after the start date: ");
                return false;
            }
            // Set only on success; a failed run leaves the flag as it was.
            isValidated = true;
            return true;
        }
        #endregion

        #region Save
        /// <summary>
        /// Save the data within the DataObject
        /// </summary>
        /// <param name="errorList">Error messages produced on failed validation</param>
        /// <returns>True for success, False for failure</returns>
        /// <exception cref="Exception">Thrown when a problem occurs in the Update query</exception>
        public override bool Save(ref StringList errorList)
        {
            // A failed validation stops Save before any database work and leaves the reason in
            // errorList.
            if (!Validate(ref errorList)) return false;
            // Leave figures are recalculated only for non-adjustment entries with a contractor.
            // Otherwise whatever values the fields already hold are written unchanged.
            if (!GetFieldAsBool("IsAdjustment") && GetFieldAsInt("ContractorID") != 0)
            {
                if (!GetFieldAsDateTime("StartDate").IsNull)
                {
                    // Rates start at zero. An item that takes leave sets -1, so each day of the
                    // entry uses one day of balance unless a contract rate replaces it below.
                    decimal holidayAccrual = 0;
                    decimal shoreLeaveAccrual = 0;

                    bool doesAccrue = false;
                    bool doesAccrueShore = false;
                    bool isAdjustment = false;
                    bool isShoreAdjustment = false;

                    // The linked schedule item decides whether the entry earns, uses or manually
                    // adjusts each kind of leave. Its flags are copied out so the temporary object
                    // can be disposed at the end of this block.
                    using (var scheduleItem = new DataObject())
                    {
                        scheduleItem.AddParameter("ID", GetFieldAsInt("ScheduleItemID"));
                        scheduleItem.Open("ScheduleItem_GetByID");
                        doesAccrue = scheduleItem.GetFieldAsBool("DoesAccrue");
                        doesAccrueShore = scheduleItem.GetFieldAsBool("DoesAccrueShore");
                        isAdjustment = scheduleItem.GetFieldAsBool("LeaveAdjustment");
                        isShoreAdjustment = scheduleItem.GetFieldAsBool("ShoreAdjustment");

                        if (scheduleItem.GetFieldAsBool("DoesTake"))
                        {
                            holidayAccrual = -1;
                        }

                        if (scheduleItem.GetFieldAsBool("DoesTakeShore"))
                        {
                            shoreLeaveAccrual = -1;
                        }
                    }

                    // The contract is only looked up when one of the rates has to come from it.
                    if (doesAccrue || doesAccrueShore)
                    {
                        // Uses the contract active on the entry's start date, so that one
                        // contract's rate applies to the whole entry.
                        using (var contract = Contractor.GetActiveContractForDate(GetFieldAsInt("ContractorID"), GetFieldAsDateTime("StartDate").Value))
                        {
                            // With no contract, the rates keep their defaults of 0 or -1.
                            bool hasContract = contract != null;

                            if (hasContract && doesAccrue)
                                holidayAccrual = contract.GetFieldAsDecimal("HolidayAccrual");

                            if (hasContract && doesAccrueShore)
                                shoreLeaveAccrual = contract.GetFieldAsDecimal("ShoreLeaveAccrual");
                        }
                    }

                    int numberOfDays = GetFieldAsInt("NumberOfDays");
                    // Example: an accruing item with a contract rate of 0.25 over 14 days gives
                    // 3.5, and a taking item with no accrual gives -1 × 14 = -14. For a leave
                    // adjustment item the figure already in the field is kept instead.
                    decimal holidayAdjustment = isAdjustment ? GetFieldAsDecimal("HolidayAdjustment") : holidayAccrual * numberOfDays;
                    decimal shoreAdjustment = isShoreAdjustment ? GetFieldAsDecimal("ShoreLeaveAdjustment") : shoreLeaveAccrual * numberOfDays;

                    // The rates are stored next to the totals, and both go to the database in the
                    // update below.
                    SetFieldValue("HolidayAdjustment", holidayAdjustment);
                    SetFieldValue("HolidayAccrualRate", holidayAccrual);
                    SetFieldValue("ShoreLeaveAdjustment", shoreAdjustment);
                    SetFieldValue("ShoreLeaveAccrualRate", shoreLeaveAccrual);
                }
            }

            // Disposed in the finally block whether the update succeeds, returns false or throws.
            DataObject save = new DataObject();
            try
            {
                // Add parameters
                save.AddParameter("@ID", IDOfSchedule);
                // Each save sends the whole row, and the parameter names must match those of the
                // update procedure.
                save.AddParameter("@ScheduleItemID", GetFieldAsInt("ScheduleItemID"));
                save.AddParameter("@ContractorID", GetFieldAsInt("ContractorID"));
                save.AddParameter("@AgencyID", GetFieldAsInt("AgencyID"));
                save.AddParameter("@ContractID", GetFieldAsInt("ContractID"));
                save.AddParameter("@StartDate", GetFieldAsDateTime("StartDate"));
                save.AddParameter("@EndDate", GetFieldAsDateTime("EndDate"));
                save.AddParameter("@NumberOfDays", GetFieldAsInt("NumberOfDays"));
                save.AddParameter("@Details", GetFieldAsString("Details"));
                save.AddParameter("@IsAdjustment", GetFieldAsBool("IsAdjustment"));
                save.AddParameter("@IsOpeningBalance", GetFieldAsBool("IsOpeningBalance"));
                save.AddParameter("@HolidayAccrualRate", GetFieldAsDecimal("HolidayAccrualRate"));
                save.AddParameter("@HolidayAdjustment", GetFieldAsDecimal("HolidayAdjustment"));
                save.AddParameter("@ShoreLeaveAccrualRate", GetFieldAsDecimal("ShoreLeaveAccrualRate"));
                save.AddParameter("@ShoreLeaveAdjustment", GetFieldAsDecimal("ShoreLeaveAdjustment"));
                save.AddParameter("@FlightAccrualRate", GetFieldAsDecimal("FlightAccrualRate"));
                save.AddParameter("@FlightAdjustment", GetFieldAsDecimal("FlightAdjustment"));
                save.AddParameter("@FlightFrom", GetFieldAsString("FlightFrom"));
                save.AddParameter("@FlightTo", GetFieldAsString("FlightTo"));
                save.AddParameter("@OperatorDetails", GetFieldAsString("OperatorDetails"));
                save.AddParameter("@BookingLocator", GetFieldAsString("BookingLocator"));
                save.AddParameter("@CrewMemberNotes", GetFieldAsString("CrewMemberNotes"));
                save.AddParameter("@Location", GetFieldAsString("Location"));

                save.AddParameter("@Type", GetFieldAsString("Type"));
                save.AddParameter("@QualificationID", GetFieldAsInt("QualificationID"));

                // User Fields (10 each)
                save.AddParameter("@UserField01", GetFieldAsString("UserField01"));
                save.AddParameter("@UserField02", GetFieldAsString("UserField02"));
                save.AddParameter("@UserField03", GetFieldAsString("UserField03"));
                save.AddParameter("@UserField04", GetFieldAsString("UserField04"));
                save.AddParameter("@UserField05", GetFieldAsString("UserField05"));
                save.AddParameter("@UserField06", GetFieldAsString("UserField06"));
                save.AddParameter("@UserField07", GetFieldAsString("UserField07"));
                save.AddParameter("@UserField08", GetFieldAsString("UserField08"));
                save.AddParameter("@UserField09", GetFieldAsString("UserField09"));
                save.AddParameter("@UserField10", GetFieldAsString("UserField10"));

                save.AddParameter("@UserDate01", GetFieldAsDateTime("UserDate01"));
                save.AddParameter("@UserDate02", GetFieldAsDateTime("UserDate02"));
                save.AddParameter("@UserDate03", GetFieldAsDateTime("UserDate03"));
                save.AddParameter("@UserDate04", GetFieldAsDateTime("UserDate04"));
                save.AddParameter("@UserDate05", GetFieldAsDateTime("UserDate05"));
                save.AddParameter("@UserDate06", GetFieldAsDateTime("UserDate06"));
                save.AddParameter("@UserDate07", GetFieldAsDateTime("UserDate07"));
                save.AddParameter("@UserDate08", GetFieldAsDateTime("UserDate08"));
                save.AddParameter("@UserDate09", GetFieldAsDateTime("UserDate09"));
                save.AddParameter("@UserDate10", GetFieldAsDateTime("UserDate10"));

                save.AddParameter("@UserValue01", GetFieldAsString("UserValue01"));
                save.AddParameter("@UserValue02", GetFieldAsString("UserValue02"));
                save.AddParameter("@UserValue03", GetFieldAsString("UserValue03"));
                save.AddParameter("@UserValue04", GetFieldAsString("UserValue04"));
                save.AddParameter("@UserValue05", GetFieldAsString("UserValue05"));
                save.AddParameter("@UserValue06", GetFieldAsString("UserValue06"));
                save.AddParameter("@UserValue07", GetFieldAsString("UserValue07"));
                save.AddParameter("@UserValue08", GetFieldAsString("UserValue08"));
                save.AddParameter("@UserValue09", GetFieldAsString("UserValue09"));
                save.AddParameter("@UserValue10", GetFieldAsString("UserValue10"));

                save.AddParameter("@UserFlag01", GetFieldAsBool("UserFlag01"));
                save.AddParameter("@UserFlag02", GetFieldAsBool("UserFlag02"));
                save.AddParameter("@UserFlag03", GetFieldAsBool("UserFlag03"));
                save.AddParameter("@UserFlag04", GetFieldAsBool("UserFlag04"));
                save.AddParameter("@UserFlag05", GetFieldAsBool("UserFlag05"));
                save.AddParameter("@UserFlag06", GetFieldAsBool("UserFlag06"));
                save.AddParameter("@UserFlag07", GetFieldAsBool("UserFlag07"));
                save.AddParameter("@UserFlag08", GetFieldAsBool("UserFlag08"));
                save.AddParameter("@UserFlag09", GetFieldAsBool("UserFlag09"));
                save.AddParameter("@UserFlag10", GetFieldAsBool("UserFlag10"));

                // Run stored procedure
                if (save.Execute("Schedule_UpdateByID"))
                {
                    // The notification is sent only after the update succeeds, so a failed save
                    // never e-mails the agency. An exception thrown while sending is caught inside
                    // SendNotificationEmail and does not turn the save into a failure. The entry is
                    // read back first, so the mail names the type just saved.
                    Refresh();
                    SendNotificationEmail();

                    return (true);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from building the parameters or from the update are logged and turned
                // into a false result instead of being rethrown.
                Log.AddException(ex);
            }
            finally
            {
                save.Dispose();
            }

            // Reached when Execute returns false or an exception has been logged.
            return (false);
        }
        #endregion

        #region New
        /// <summary>
        /// Create an empty Schedule
        /// </summary>
        /// <returns>Schedule</returns>
        public override int New()
        {
            // Both dates are today, so the new row already meets the start-before-end rule in
            // Validate.
            return CreateNew(DateTime.Today, DateTime.Today, -1);
        }
        #endregion

        #region Remove
        /// <summary>
        /// Remove (delete) Schedule
        /// </summary>
        /// <param name="errorList">Error messages produced on failed validation</param>
        /// <returns>True for success, False for failure</returns>
        public bool Remove(ref StringList errorList)
        {
            // Remove neither validates nor writes to errorList. Its result is the Execute result,
            // and the command object is disposed even if Execute throws.
            DataObject remove = new DataObject();
            try
            {
                remove.AddParameter("@ID", IDOfSchedule, ParameterDirection.Input);
                return remove.Execute("Schedule_RemoveByID");
            }
            finally
            {
                remove.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Builds an HTML notice from the single loaded row and sends it to the agency's
        /// notification address. The agency's look-ahead limit and the schedule item's email flags
        /// can stop it. Any exception ends the attempt with one log message, so a caller such as
        /// Save never sees a failure from here.
        /// </summary>
        public void SendNotificationEmail()
        {
            try
            {
                // Only a load with exactly one row is reported; zero or several rows send nothing.
                if (Items.Count != 1)
                    return;

                // The row is accessed dynamically, so names such as StartDate and ItemDescription
                // are resolved at run time. A missing member throws, and the catch below logs it.
                dynamic schedule = Items[0];
                int contractorID = GetFieldAsInt("ContractorID");

                // Entries without a positive contractor key, such as 0 or -1, send nothing.
                if (contractorID < 1)
                    return;

                Contractor contractor = new Contractor(contractorID);
                Agency agency = contractor.GetAgency();
                // Example: with a limit amount of 30 and the limit flag on, only entries starting
                // no later than 30 days from now are mailed. Past entries still qualify.
                DateTime endDate = DateTime.Now.AddDays(agency.GetFieldAsInt("NotificationEmailLimitAmount"));

                if (agency.GetFieldAsBool("NotificationEmailLimit") && schedule.StartDate > endDate)
                    return;

                // Loaded to read the email flags used in the check below.
                ScheduleItem scheduleItem = new ScheduleItem(GetFieldAsInt("ScheduleItemID"));

                string subject = "Northwind Crewing Scheduler Notification - {0} {1} - {2}";
                string forenames = contractor.GetFieldAsString("Forenames");
                string surname = contractor.GetFieldAsString("Surname");

                // The placeholders are filled with forenames, surname and the item description, in
                // that order.
                string emailSubject = string.Format(subject, forenames, surname, schedule.ItemDescription);

                string action = NewlyCreated ? "added" : "changed";
                // The body uses HTML line breaks. Name, description and dates are always present,
                // and the optional lines after them appear only when their values have content.
                string emailMessage = "The following details have been " + action + ".<br/>Name: " + contractor.GetFieldAsString("Forenames") + " " + contractor.GetFieldAsString("Surname") + "<br/>";

                emailMessage += string.Format("Description: {0}<br/>", schedule.ItemDescription);
                // Dates are written in day/month/year order.
                emailMessage += string.Format("Start Date: {0}<br/>", schedule.StartDate.ToString("dd/MM/yyyy"));
                emailMessage += string.Format("End Date: {0}<br/>", schedule.EndDate.ToString("dd/MM/yyyy"));

                if (!string.IsNullOrWhiteSpace(schedule.FlightFrom))
                {
                    emailMessage += string.Format("From: {0}<br/>", schedule.FlightFrom);
                }

                if (!string.IsNullOrWhiteSpace(schedule.FlightTo))
                {
                    emailMessage += string.Format("To: {0}<br/>", schedule.FlightTo);
                }

                // NumberOfDays and the two adjustment values are skipped only when null, so a zero
                // value is still printed.
                if (schedule.NumberOfDays != null)
                {
                    emailMessage += string.Format("Days: {0}<br/>", schedule.NumberOfDays);
                }

                if (!string.IsNullOrWhiteSpace(schedule.Location))
                {
                    emailMessage += string.Format("Location: {0}<br/>", schedule.Location);
                }

                if (!string.IsNullOrWhiteSpace(schedule.OperatorDetails))
                {
                    emailMessage += string.Format("Operator Details: {0}<br/>", schedule.OperatorDetails);
                }

                if (!string.IsNullOrWhiteSpace(schedule.BookingLocator))
                {
                    emailMessage += string.Format("Booking Locator: {0}<br/>", schedule.BookingLocator);
                }

                if (!string.IsNullOrWhiteSpace(schedule.CrewMemberNotes))
                {
                    emailMessage += string.Format("Crew Member Notes: {0}<br/>", schedule.CrewMemberNotes);
                }

                if (schedule.ScheduleItemLeaveAdjustment != null)
                {
                    emailMessage += string.Format("Leave Adjustment: {0}<br/>", schedule.ScheduleItemLeaveAdjustment);
                }

                if (schedule.ScheduleItemShoreAdjustment != null)
                {
                    emailMessage += string.Format("Shore Adjustment: {0}<br/>", schedule.ScheduleItemShoreAdjustment);
                }

                emailMessage += "<br/> Powered by Northwind Crewing<br/>";

                // Which flag applies depends on how the constructor obtained the key, not on
                // whether this save changed anything.
                if (((NewlyCreated && scheduleItem.EmailOnCreate) || (!NewlyCreated && scheduleItem.EmailOnUpdate)) && contractor != null)
                {
                    // A mandatory item sends without asking. Otherwise a Yes/No box blocks until
                    // the user answers, and any answer other than Yes cancels the mail.
                    if (!scheduleItem.EmailMandatory && MessageBox.Show("Would you like to send a notification email?", 
                        "Notification Email", MessageBoxButtons.YesNo) != DialogResult.Yes)
                        return;

                    Agency contractorAgency = contractor.GetAgency();
                    // The agency is fetched again for the recipient address. Only recipient,
                    // subject and body carry values.
                    Helper.SendMessage(contractorAgency.GetFieldAsString("NotificationEmail"), "", emailSubject, emailMessage, "", false);
                }
            }
            catch
            {
                // Every failure in this method ends here with the same message, whatever its
                // actual cause.
                Log.AddMessage(string.Format("Unable to send email notification, please check {0} has an active contract.", Setting.Global.ContractorNameSingular));
            }
        }

        #region Static Members
        /// <summary>
        /// Create a new Schedule
        /// </summary>
        /// <param name="StartDate">The start date</param>
        /// <param name="EndDate">The end date</param>
        /// <param name="ContractorID">The Contractor</param>
        /// <returns>The ID of the newly created Schedule</returns>
        public static int CreateNew(DateTime StartDate, DateTime EndDate, int ContractorID)
        {
            // The generated key comes back through the output parameter. A result of -1 means the
            // add did not succeed, and the constructor stores that value as the key.
            DataObject create = new DataObject();
            try
            {
                create.AddParameter("@ID", -1, ParameterDirection.Output);
                create.AddParameter("@StartDate", StartDate);
                create.AddParameter("@EndDate", EndDate);
                create.AddParameter("@ContractorID", ContractorID);
                int ID = -1;
                // ID is passed by reference so that Open can set it on success.
                if (create.Open("Schedule_Add", ref ID))
                {
                    return ID;
                }
                return -1;
            }
            finally
            {
                create.Dispose();
            }
        }

        public static DataObject GetBalance(int ContractorID, DateTime BalanceDate)
        {
            // The returned object is open and owned by the caller, who must dispose it. The result
            // of Open is not checked, so a failed query still returns the object.
            DataObject balance = new DataObject();

            balance.AddParameter("@ContractorID", ContractorID);
            balance.AddParameter("@Date", BalanceDate);
            balance.Open("Schedule_GetLeaveBalance");

            return balance;
        }

        /// <summary>
        /// Maps a scheduler appointment onto a Schedule row: Id selects the row and ResourceId
        /// becomes the contractor. Start, end and description overwrite the loaded fields, and an
        /// Id of -1 creates a new row first.
        /// </summary>
        public static bool SaveAppointment(AppointmentItem Item)
        {
            try
            {
                DateTime start = Item.Start;
                DateTime end = Item.End;
                string description = Item.Description;

                using (var schedule = new Schedule((int)Item.Id))
                {
                    schedule.SetFieldValue("ContractorID", (int)Item.ResourceId);
                    schedule.SetFieldValue("StartDate", (SqlDateTime)start);
                    schedule.SetFieldValue("EndDate", (SqlDateTime)end);
                    schedule.SetFieldValue("Details", description);

                    StringList validationErrors = new StringList();
                    // Validation messages are discarded and the caller gets only the boolean. Save
                    // also recalculates leave and may prompt for and send the notification email.
                    return schedule.Save(ref validationErrors);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the casts, the constructor or Save are logged and reported as
                // false.
                Log.AddException(ex);
            }

            return false;
        }

        /// <summary>
        /// Same ownership as GetBalance: the caller disposes the returned object. The parameter
        /// names here have no @ prefix, unlike most calls in this class.
        /// </summary>
        public static DataObject GetResources(int ID, bool IsContractor)
        {
            DataObject resourceList = new DataObject();

            resourceList.AddParameter("ID", ID);
            resourceList.AddParameter("IsContractor", IsContractor);
            resourceList.Open("Schedule_GetResources");

            return resourceList;
        }
        #endregion
    }
}
