namespace Cello
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;

    /// <summary>
    /// Represents a single Dashboard user context, which handles all disk I/O for the corresponding DataRow.
    /// </summary>
    class DashboardUser : DataObject
    {
        /// <summary>
        /// Message: Removal confirmation.
        /// </summary>
        public const string QUERY_REMOVEADDRESS = "Would you like to remove this user?";

        /// <summary>
        /// Message: Removal restricted. 
        /// </summary>
        public const string ERROR_CANTDELETEADDRESS = "This item cannot be removed because it is associated with entries in your database.";

        /// <summary>
        /// Message: User already exists. 
        /// </summary>
        public const string ERROR_ALREADYEXISTS = "This user already exists please try another.";

        /// <summary>
        /// Message: Length to small
        /// </summary>
        public const string ERROR_USERNAMETOOSHORT = "The user name needs to be at least 6 characters on length.";

        private int _ID;
        private int _AgencyID;

        /// <summary>
        /// Gets the user ID.
        /// </summary>
        /// <value>The user ID.</value>
        public int ID
        {
            get { return _ID; }
        }

        public int AgencyID
        {
            get { return _AgencyID; }
        }

        /// <summary>
        /// Constructor from a ID if -1 is passed then a new user is created.
        /// </summary>
        /// <param name="IDIn">The ID.</param>
        /// <param name="AgencyIDIn">The agency ID.</param>
        public DashboardUser(int IDIn, int AgencyIDIn)
            : base()
        {
            if (AgencyIDIn == -1)
                UI.ShowErrorDialog("Agency ID: Field cannot be blank.");

            _ID = IDIn;
            _AgencyID = AgencyIDIn;

            if (ID == -1)
            {
                NewlyCreated = true;
                _ID = New();
            }
            else
            {
                NewlyCreated = false;
                _ID = ID;
            }

            Open();
        }

        /// <summary>
        /// Cleans up the base object when disposed.
        /// </summary>
        ~DashboardUser()
        {
            Dispose(false);
        }

        /// <summary>
        /// Releases the user object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the user object.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (disposed) return;
            base.Dispose(isDisposing);
            disposed = true;
        }

        /// <summary>
        /// Opens the TB context.
        /// </summary>
        /// <returns>True/False if the operation was successful.</returns>
        public override bool Open()
        {
            if (_ID == -1)
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "IDOfDashboardUser", nameOfQuery);

            AddParameter("@ID", _ID);
            return Open("DashboardUser_GetByID");
        }

        /// <summary>
        /// Validates the Dashboard user's entries.
        /// </summary>
        /// <param name="errorList">A Cello.StringList comprising the error messages.</param>
        /// <returns>Whether the Dashboard user fields have passed validation.</returns>
        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();
                        
            if (GetFieldAsString("UserName") == string.Empty)
            {
                errorList.Add("UserName: Field cannot be blank.");
            }

            if (GetFieldAsString("UserName").Length < 6)
            {
                errorList.Add(ERROR_USERNAMETOOSHORT);
            }

            string Password = GetFieldAsString("Password");
            if (Password != string.Empty && !Helper.IsStrongPassword(Password))
            {
                errorList.Add("The password must be at least 6 characters in length.");
            }
           
            if (this.DoesCombinationExist())
            {
                errorList.Add(ERROR_ALREADYEXISTS);
            }

            isValidated = errorList.Count == 0;
            return isValidated;
        }

        public bool DoesCombinationExist()
        {
            bool Result = false;

            DataObject dataObject = new DataObject();

            try
            {
                dataObject.AddParameter("@ID", this.ID);
                dataObject.AddParameter("@Reference", GetFieldAsString("Reference"));
                dataObject.AddParameter("@UserName", GetFieldAsString("UserName"));
                dataObject.AddParameter("@Password", GetFieldAsString("Password"));
                dataObject.AddParameter("@Result", false, ParameterDirection.Output);
                dataObject.Open("DashboardUser_CombinationExists", ref Result);
            }
            catch (Exception e)
            {
                Log.AddException(e);
            }
            finally
            {
                dataObject.Dispose();
            }

            return Result;
        }

        /// <summary>
        /// Save the Dashboard user.
        /// </summary>
        /// <returns>Whether the audit was successfully saved.</returns>
        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList)) 
                return false;

            DataObject DO = new DataObject();

            try
            {
                DO.AddParameter("@ID", _ID);
                DO.AddParameter("@AgencyID", GetFieldAsInt("AgencyID"));
                DO.AddParameter("@Reference", GetFieldAsString("Reference"));
                DO.AddParameter("@UserName", GetFieldAsString("UserName"));
                DO.AddParameter("@Password", GetFieldAsString("Password"));
                DO.AddParameter("@DaysBack", GetFieldAsString("DaysBack"));
                DO.AddParameter("@RangeLength", GetFieldAsString("RangeLength"));
                DO.AddParameter("@DepartmentID", GetFieldAsInt("DepartmentID"));
                DO.AddParameter("@RankID", GetFieldAsInt("RankID"));
                
                return DO.Execute("DashboardUser_UpdateByID");
            }
            finally
            {
                DO.Dispose();
            }
        }

        /// <summary>
        /// Create a New user in the database.
        /// </summary>
        /// <returns>The ID of the new user</returns>
        public override int New()
        {
            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", -1, ParameterDirection.Output);
                DO.AddParameter("@AgencyID", AgencyID);

                int IDIn = -1;
                if (DO.Open("DashboardUser_Add", ref IDIn))
                {
                    return IDIn;
                }

                return -1;
            }
            finally
            {
                DO.Dispose();
            }
        }

        /// <summary>
        /// Delete the user from the database.
        /// </summary>
        /// <returns>Whether the record was removed successfully.</returns>
        public bool Remove(ref StringList errorList)
        {
            return Remove(ref errorList, _ID);
        }

        /// <summary>
        /// Delete the user from the database.
        /// </summary>
        /// <returns>Whether the record was removed successfully.</returns>
        public static bool Remove(ref StringList errorList, int UserID)
        {
            DataObject DO = new DataObject();
            try
            {
                DO.AddParameter("@ID", UserID, ParameterDirection.Input);
                return DO.Execute("DashboardUser_RemoveByID");
            }
            finally
            {
                DO.Dispose();
            }
        }

        /// <summary>
        /// If the user is a new addition, this method will remove the user to retore it back to
        /// its original state as if the add as never took place.
        /// </summary>
        /// <param name="errorList">List of errors associated with the operation.</param>
        /// <returns>Returns true if operation is successful otherwise false.</returns>
        public bool CancelAdd(ref StringList errorList)
        {
            //If we are canceling from the add window then remove user from the database;
            //we dont want any stragglers.
            if (NewlyCreated)
            {
                return Remove(ref errorList);
            }

            return true;
        }

        public static DataObject DepartmentList()
        {
            DataObject dataObject = new DataObject();
            dataObject.Open("Department_List");

            return dataObject;
        }

        public static DataObject RankList(int DepartmentID)
        {
            return new RankList(-1, DepartmentID);
        }
    }
}
