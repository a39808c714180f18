/*
 * Loads and saves one user row and acts on it in the store: login state, password change and
 * removal. A user is opened by ID or by login name, and Open, Refresh, Save and the login calls
 * all key on ID. A user found by login is therefore usable for them only when exactly one row
 * matched. Save writes every non-binary column as a parameter named after it, while the grid
 * layout properties read and write binary fields that Save leaves out. Static members count the
 * logged-in users and hold the licence limit.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;

namespace Cello
{
    /// <summary>
    /// A user of the application: login, rights, tab flags, defaults and saved grid layouts.
    /// </summary>
    public class User : DataObject
    {
        #region Constants

        private const string ERROR_NAMEBLANK = "Name: Field cannot be blank.";
        private const string ERROR_LOGINBLANK = "Login: Field cannot be blank.";

        /// <summary>
        /// Number of users the licence allows to be logged in at once.
        /// </summary>
        public static int _UserLimit = 0;

        #endregion

        #region Variables

        private int IDOfUser = -1;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves ID at -1 and loads no row, so Open on such an object throws.
        /// </summary>
        public User()
        {
        }

        /// <summary>
        /// Opens the user with this ID; -1 adds a new user first.
        /// </summary>
        public User(int ID)
        {
            if (ID == -1)
            {
                NewlyCreated = true;
                // If New fails it returns -1, and the Open below then throws.
                ID = New();
            }

            IDOfUser = ID;
            Open();
        }

        /// <summary>
        /// Opens the user with this login name.
        /// </summary>
        public User(string login)
        {
            AddParameter("@Login", login);
            // ID is set only when exactly one row matches; no match or several matches leave it at
            // -1, so a later Open or Refresh throws.
            if (Open("User_GetByLogin") && Count == 1)
                IDOfUser = GetFieldAsInt("ID");
        }

        #endregion

        #region Properties

        public int ID { get { return IDOfUser; } }
        public string Name { get { return GetFieldAsString("Name"); } }
        public bool IsAdmin { get { return GetFieldAsBool("IsAdmin"); } }
        public bool IsLoggedIn { get { return GetFieldAsBool("LoggedIn"); } }
        /// <summary>
        /// Compares this user's ID with the ID of Security.User.
        /// </summary>
        public bool IsCurrentUser { get { return ID == Security.User.ID; } }
        public bool WindowsUser { set { SetFieldValue("WindowsUser", value); } }

        /// <summary>
        /// Each layout property wraps a binary field as a MemoryStream; setting one changes only
        /// the loaded row, since Save skips binary columns.
        /// </summary>
        public MemoryStream AgencyInvoiceListData { get { return GetFieldAsMemoryStream("AgencyInvoiceList"); } set { SetFieldValue("AgencyInvoiceList", value); } }
        public MemoryStream NewAgencyInvoiceListData { get { return GetFieldAsMemoryStream("NewAgencyInvoiceList"); } set { SetFieldValue("NewAgencyInvoiceList", value); } }
        public MemoryStream AgencyPaymentListData { get { return GetFieldAsMemoryStream("AgencyPaymentList"); } set { SetFieldValue("AgencyPaymentList", value); } }
        public MemoryStream NewAgencyPaymentListData { get { return GetFieldAsMemoryStream("NewAgencyPaymentList"); } set { SetFieldValue("NewAgencyPaymentList", value); } }
        public MemoryStream ContractorListData { get { return GetFieldAsMemoryStream("ContractorList"); } set { SetFieldValue("ContractorList", value); } }
        /// <summary>
        /// Read-only, and reads the same field as ContractorListData.
        /// </summary>
        public MemoryStream ContractorRestrictedListData { get { return GetFieldAsMemoryStream("ContractorList"); } }
        public MemoryStream NewContractorListData { get { return GetFieldAsMemoryStream("NewContractorList"); } set { SetFieldValue("NewContractorList", value); } }
        public MemoryStream ContractorPaymentListData { get { return GetFieldAsMemoryStream("ContractorPaymentList"); } set { SetFieldValue("ContractorPaymentList", value); } }
        public MemoryStream NewContractorPaymentListData { get { return GetFieldAsMemoryStream("NewContractorPaymentList"); } set { SetFieldValue("NewContractorPaymentList", value); } }
        public MemoryStream TimesheetListData { get { return GetFieldAsMemoryStream("TimesheetList"); } set { SetFieldValue("TimesheetList", value); } }
        public MemoryStream NewTimesheetListData { get { return GetFieldAsMemoryStream("NewTimesheetList"); } set { SetFieldValue("NewTimesheetList", value); } }
        public MemoryStream CharterListData { get { return GetFieldAsMemoryStream("CharterList"); } set { SetFieldValue("CharterList", value); } }
        public MemoryStream FlightListData { get { return GetFieldAsMemoryStream("FlightList"); } set { SetFieldValue("FlightList", value); } }

        #endregion

        #region Methods

        /// <summary>
        /// Gives the bytes of a grid layout for a binary parameter; a missing layout is sent as
        /// null.
        /// </summary>
        public object ToArrayIfNotNull(MemoryStream stream)
        {
            if (stream == null)
                return DBNull.Value;
            return stream.ToArray();
        }

        /// <summary>
        /// A new user still has the rights the database gave it: every area at View.
        /// </summary>
        public bool ArePermissionsSetToDefaults()
        {
            // Every column whose name starts with PermissionValueFor must hold View, and with no
            // such column the result is true. For example, three such columns at View give true,
            // and one column at any other level gives false.
            foreach (DataColumn column in DataTable.Columns)
            {
                if (column.ColumnName.StartsWith("PermissionValueFor") && GetFieldAsInt(column.ColumnName) != (int)Security.AccessLevel.View)
                    return false;
            }
            return true;
        }

        public void LogIn()
        {
            SetLoggedIn("User_LogIn", true);
        }

        public void LogOutUser()
        {
            SetLoggedIn("User_LogOut", false);
        }

        private void SetLoggedIn(string queryName, bool loggedIn)
        {
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", ID);
                // The loaded field changes only after the procedure succeeds, so IsLoggedIn
                // matches what the store accepted.
                if (data.Execute(queryName))
                    SetFieldValue("LoggedIn", loggedIn);
            }
        }

        /// <summary>
        /// Number of users logged in now.
        /// </summary>
        public static int LoggedInCount()
        {
            int count = 0;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@Result", -1, ParameterDirection.Output);
                // count starts at 0 and comes back through the ref argument.
                data.Open("User_CountLoggedIn", ref count);
            }
            return count;
        }

        /// <summary>
        /// Changes the password of the login; the database checks the old one.
        /// </summary>
        public bool SQLUserChangePassword(string login, string password, string oldPassword)
        {
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@Login", login);
                data.AddParameter("@Password", password);
                data.AddParameter("@OldPassword", oldPassword);
                return data.Execute("User_ChangePassword");
            }
        }

        #endregion

        #region Persistence

        public override bool Open()
        {
            if (ID == -1)
                throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfUser", nameOfQuery);

            // Parameters are cleared first, so one added earlier, such as @Login from the login
            // constructor, is not sent again when Refresh reopens the user.
            ClearParameters();
            AddParameter("@ID", ID);
            return Open("User_GetByID");
        }

        public override bool Refresh()
        {
            // Empty runs before Open reads the row again by ID.
            Empty();
            return Open();
        }

        public override int New()
        {
            int newID = -1;
            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", -1, ParameterDirection.Output);
                data.Open("User_Add", ref newID);
            }
            // -1 when the add gives back no ID.
            return newID;
        }

        public override bool Validate(ref StringList errorList)
        {
            // The list is cleared first, so errors the caller collected before are dropped; a name
            // or login of only spaces counts as blank.
            errorList.Clear();

            if (GetFieldAsString("Name").Trim() == string.Empty)
                errorList.Add(ERROR_NAMEBLANK);
            if (GetFieldAsString("Login").Trim() == string.Empty)
                errorList.Add(ERROR_LOGINBLANK);

            // isValidated keeps the outcome of the latest check.
            isValidated = errorList.Count == 0;
            return isValidated;
        }

        /// <summary>
        /// Writes every field but the grid layouts, which their lists save themselves.
        /// </summary>
        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList))
                return false;

            using (DataObject data = new DataObject())
            {
                foreach (DataColumn column in DataTable.Columns)
                {
                    // Binary columns are skipped, and every other column becomes a parameter named
                    // @ plus the column name, so Name is sent as @Name and the procedure's
                    // parameters must match the columns.
                    if (column.DataType != typeof(byte[]))
                        data.AddParameter("@" + column.ColumnName, GetField(column.ColumnName));
                }
                if (!data.Execute("User_UpdateByID"))
                    return false;
            }

            // Set only after a successful update, so a failed save leaves a new user still marked
            // as new.
            NewlyCreated = false;
            return true;
        }

        public override bool Remove()
        {
            // AuditDelete runs before the removal, whatever ExecuteSP then returns.
            AuditDelete(GetType().Name, "User_RemoveByID", ID);
            return ExecuteSP("User_RemoveByID", "@ID", ID);
        }

        #endregion
    }
}
