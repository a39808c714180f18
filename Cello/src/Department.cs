/*
 * Loads, validates, saves, creates and removes one department record through stored procedures.
 * The record's fields come from the base DataObject once Open has run. Save, New and Remove each
 * use their own DataObject and dispose it in a finally block, so they do not disturb the fields
 * loaded on this instance.
 */
using System.Data;

namespace Cello {
    internal class Department : DataObject {
        public int ID {
            get {
                return _ID;
            }
        }
        private int _ID;

        #region Local CRUD
        /// <summary>
        /// An ID of -1 means "create": New inserts a row and returns its ID, and Open then loads
        /// that row. If New fails it returns -1, so the Open call that follows throws.
        /// </summary>
        public Department(int DepartmentID) {
            NewlyCreated = DepartmentID == -1;
            if (NewlyCreated) {
                _ID = this.New();
            } else {
                _ID = DepartmentID;                
            }
            this.Open();
        }

        /// <summary>
        /// Refuses to query for the -1 placeholder ID, which is what a failed insert leaves behind.
        /// </summary>
        public override bool Open() {
            if (ID == -1) {
                throw Log.InvalidOperationException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfDepartment", nameOfQuery);
            }
            AddParameter("@ID", ID);
            return this.Open("Department_GetByID");
        }

        public override bool Validate(ref StringList errorList) {
            // The list is cleared first, so it holds only this call's errors.
            errorList.Clear();            


            if (string.IsNullOrWhiteSpace(GetFieldAsString("Name"))) { errorList.Add("Department: Field cannot be blank."); }
            
            isValidated = errorList.Count == 0;
            return isValidated;
        }

        /// <summary>
        /// Runs Validate first and returns false with the errors filled in, so invalid data is
        /// never written.
        /// </summary>
        public override bool Save(ref StringList errorList) {
            if (Validate(ref errorList) == false) { return false; }
            DataObject data = new DataObject();
            try {
                data.AddParameter("@ID", ID);
                data.AddParameter("@Name", GetField("Name"));
                data.AddParameter("@AgencyID", GetField("AgencyID"));
                data.AddParameter("@Colour", GetField("Colour"));
                return data.Execute("Department_UpdateByID");
            } finally { data.Dispose(); }
        }

        public override int New() {
            DataObject data = new DataObject();
            try {
                // The stored procedure returns the new key through this output parameter, which
                // Open copies into id.
                data.AddParameter("@ID", -1, ParameterDirection.Output);
                int id = -1;
                if (data.Open("Department_Add", ref id)) {
                    return id;
                }
            } catch (System.Exception ex) {
                Log.AddException(ex);
            } finally { data.Dispose(); }
            return -1;
        }
        public bool Remove(ref StringList errorList) {
            DataObject data = new DataObject();
            try {
                data.AddParameter("@ID", ID, ParameterDirection.Input);
                return data.Execute("Department_RemoveByID");
            } catch (System.Exception ex) {
                Log.AddException(ex);
            } finally { data.Dispose(); }
            return false;
        }
        #endregion
    }
}
