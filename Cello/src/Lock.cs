/*
 * Wraps one row of a lock table through stored procedures and offers static checks for whether an
 * item is locked. The four-argument constructor inserts a lock at once through New and keeps the
 * returned key. The ID-only constructor just stores a key, which is enough for Remove. Lock types
 * are stored as the upper-cased enum name, and GetLockTypeFromString maps such text back to a
 * member. DoesLockExistForItemWithMessage also shows an error dialog built from the value the
 * procedure returns.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Summary description for LOCK.
    /// </summary>
    public class Lock : DataObject
    {
        #region Enum
        /// <summary>
        /// None is the fallback that GetLockTypeFromString returns for unmatched text.
        /// </summary>
        public enum LockTypes
        {
            Contractor,
            Agency,
            AgencyInvoice,
            AgencyPayment,
            Client,
            Timesheet,
            Charter,            
            None
        }
        #endregion Enum

        #region Constants
        public const string QUERY_REMOVELOCK = "Would you like to remove this lock?";
        public const string ERROR_CANTDELETELOCK = "Unable to remove the selected lock.";
        public const string ERROR_ITEMLOCKED = "This items cannot be edited because it is locked by another user.";
        public const string ERROR_ITEMLOCKEDUSER = "This items cannot be edited because it is locked by {0}. \r\n So it will now open in read only mode.";
        #endregion Constants

        #region	Class interface
        #region constructors
        /// <summary>
        /// Each construction calls New, so a lock row is inserted as the object is built.
        /// </summary>
        public Lock(LockTypes lockType, int userID, int objectID, DateTime dateStamp)
        {
            this.New(lockType, userID, objectID, dateStamp);
        }
        /// <summary>
        /// No database call is made here; the object knows only its key, which is enough to remove
        /// a lock by ID.
        /// </summary>
        public Lock(int ID)
        {
            this.IDOfLock = ID;
        }
        #endregion constructors

        #region accessor functions(properties)
        private int IDOfLock;
        public int ID
        {
            get { return this.IDOfLock; }
        }
        #endregion accessor functions(properties)

        #region public delegates
        #endregion public delegates

        #region functions
        public int New(LockTypes lockType, int userID, int objectID, DateTime dateStamp)
        {
            DataObject sqlHelper = new DataObject();
            try
            {
                sqlHelper.AddParameter("@Type", GetLockTypeAsString(lockType));
                sqlHelper.AddParameter("@UserID", userID);
                sqlHelper.AddParameter("@ObjectID", objectID);
                sqlHelper.AddParameter("@DateStamp", dateStamp);
                sqlHelper.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
                // Open writes the @ID output into IDOfLock through the ref argument, so the field
                // holds the new key when the call returns; New returns that same value.
                sqlHelper.Open("Lock_Add", ref this.IDOfLock);
                return this.IDOfLock;
            }
            finally
            {
                sqlHelper.Dispose();
            }
        }

        public override bool Remove()
        {
            DataObject sqlHelper = new DataObject();
            try
            {
                sqlHelper.AddParameter("@ID", this.IDOfLock);
                // Deletes by key alone, so a Lock built from its ID needs nothing else loaded.
                return sqlHelper.Execute("Lock_RemoveByID");
            }
            finally
            {
                sqlHelper.Dispose();
            }
        }
        #endregion functions

        #region helper functions

        public static string GetLockTypeAsString(LockTypes lockType)
        {
            // For example, AgencyInvoice becomes "AGENCYINVOICE", which is the form sent in the
            // @Type parameter.
            return lockType.ToString().ToUpper();
        }
        public static LockTypes GetLockTypeFromString(string lockType)
        {
            // Both sides are upper-cased, so the match ignores case: "agencyinvoice" gives
            // AgencyInvoice. Text that matches no member listed here, including an empty string,
            // gives None.
            if (lockType.ToUpper() == LockTypes.Contractor.ToString().ToUpper())
                return LockTypes.Contractor;
            if (lockType.ToUpper() == LockTypes.Agency.ToString().ToUpper())
                return LockTypes.Agency;
            if (lockType.ToUpper() == LockTypes.AgencyInvoice.ToString().ToUpper())
                return LockTypes.AgencyInvoice;
            if (lockType.ToUpper() == LockTypes.AgencyPayment.ToString().ToUpper())
                return LockTypes.AgencyPayment;
            if (lockType.ToUpper() == LockTypes.Client.ToString().ToUpper())
                return LockTypes.Client;
            if (lockType.ToUpper() == LockTypes.Timesheet.ToString().ToUpper())
                return LockTypes.Timesheet;
            if (lockType.ToUpper() == LockTypes.Charter.ToString().ToUpper())
                return LockTypes.Charter;
            return  LockTypes.None;
        }
        public static bool DoesLockExistForItem(LockTypes lockType, int objectID)
        {
            DataObject sqlHelper = new DataObject();
            try
            {
                sqlHelper.AddParameter("@Type", GetLockTypeAsString(lockType));
                sqlHelper.AddParameter("@ObjectID", objectID);
                sqlHelper.AddParameter("@Result", false, System.Data.ParameterDirection.Output);
                bool result = false;
                // A failed Open is treated as no lock, so the caller gets false rather than an
                // error.
                if (sqlHelper.Open("Lock_DoesExistForItem", ref result))
                    return result;
                else
                    return false;
            }
            finally
            {
                sqlHelper.Dispose();
            }
        }

        public static bool DoesLockExistForItemWithMessage(LockTypes lockType, int objectID)
        {
            DataObject sqlHelper = new DataObject();
            try
            {
                sqlHelper.AddParameter("@Type", GetLockTypeAsString(lockType));
                sqlHelper.AddParameter("@ObjectID", objectID);
                sqlHelper.AddParameter("@Result", string.Empty, System.Data.ParameterDirection.Output);
                string result = string.Empty;
                sqlHelper.Open("Lock_DoesExistForItemWithUser", ref result);
                // A non-empty result counts as locked: it fills the {0} slot of the message, the
                // dialog is shown and true is returned. An empty or null result returns false
                // without a dialog.
                if (!String.IsNullOrEmpty(result))
                {
                    UI.ShowErrorDialog(String.Format(ERROR_ITEMLOCKEDUSER,result));
                    return true;
                }
                else
                {
                     return false;
                }

            }
            finally
            {
                sqlHelper.Dispose();
            }
        }
        #endregion helper functions
        #endregion Class interface
    }
}
