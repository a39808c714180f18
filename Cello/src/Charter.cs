/*
 * Represents one charter record held in the database and reached through stored procedures. The
 * constructor either inserts a placeholder row through New or takes an existing ID, then loads
 * that row through Open. Save validates the record, generates a Reference when it is blank, and
 * writes every field back by ID. Database calls other than the load go through a short-lived
 * DataObject that is disposed in a finally block. Disposal runs through Dispose(bool), and the
 * disposed flag guards it.
 */
using System;
using System.Reflection;

namespace Cello
{
    /// <summary>
    /// Summary description for Charter.
    /// </summary>
    public class Charter : DataObject
    {
        #region Constants
        private const string TEXT_NEWCharter = "New charter...";
        public const string QUERY_REMOVECHARTER = "Would you like to remove this charter?";
        public const string ERROR_CANTDELETECharter = "This item cannot be removed because it is associated with entries in your database.";
        #endregion Constants

        #region But new accessor functions
        #endregion But new accessor functions
        /// <summary>
        /// Key of the row this object loads, saves and removes. It is set once in the constructor
        /// and is -1 only when New failed to insert a row.
        /// </summary>
        private int IDOfCharter;
        /// <summary>
        /// Required; Charter ID
        /// </summary>
        public int ID
        {
            get { return IDOfCharter; }
        }
        /// <summary>
        /// The finalizer path calls Dispose(false), and the disposed flag keeps it to a single
        /// pass.
        /// </summary>
        ~Charter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Hides the base Dispose. After cleanup it suppresses finalization so the finalizer does
        /// not call Dispose(false) a second time.
        /// </summary>
        public new void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool isDisposing)
        {
            // Returning early on a repeat call keeps the base cleanup from running twice.
            if (disposed)
                return;
            base.Dispose(isDisposing);
            disposed = true;
        }
        /// <summary>
        /// Constructor. An ID value will open a sited from
        /// the Database. Use an ID value of -1 to create
        /// a new site.
        /// </summary>
        /// <param name="ID">A valid Charter ID or -1</param>
        public Charter(int ID)
        {
            // An ID of -1 inserts a placeholder row first. For example, if New returns 57, this
            // object then loads row 57. If the insert fails, New returns -1 and the Open call
            // below throws.
            if (ID == -1)
            {
                this.NewlyCreated = true;
                this.IDOfCharter = this.New();
            }
            else
            {
                this.NewlyCreated = false;
                this.IDOfCharter = ID;
            }
            // open the Charter
            this.Open();
        }

        #region Main Functions
        /// <summary>
        /// Required; Loads the Charter from the Database
        /// </summary>
        /// <returns>True on success, false on failure</returns>
        public override bool Open()
        {
            // Refuses to load with the -1 key that a failed insert leaves behind.
            if (this.IDOfCharter == -1)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "IDOfAgency", this.nameOfQuery);
            }
            this.AddParameter("@ID", this.IDOfCharter);
            return base.Open("Charter_GetByID");
        }

        /// <summary>
        /// Only the Surname field is checked. The list is cleared first so it holds just this
        /// call's errors, and isValidated records the outcome for later checks.
        /// </summary>
        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();
            bool result = true;
            // A surname made only of spaces counts as blank, because it is trimmed before the
            // comparison.
            if (this.GetFieldAsString("Surname").Trim() == string.Empty)
            {
                errorList.Add("Surname: Field cannot be blank.");
                
                result = false;
            }
            
            this.isValidated = result;
            return result;
        }
        public override bool Save(ref StringList errorList)
        {
            // On a validation failure this returns false before any database work, and the reasons
            // stay in errorList.
            if (!Validate(ref errorList))
                return false;
            // The update parameters go on a separate DataObject, apart from the @ID parameter this
            // object added when it loaded.
            DataObject sqlHelper = new DataObject();
            try
            {
                // A blank Reference is generated before the fields are read into parameters, so
                // the generated value is the one that gets saved.
                if (this.GetFieldAsString("Surname").Trim() != string.Empty && this.GetFieldAsString("Reference").Trim() == string.Empty)
                {
                    this.SetFieldValue("Reference", CreateReferenceForCharter());
                }
                sqlHelper.AddParameter("@ID", this.IDOfCharter);
                sqlHelper.AddParameter("@Reference", this.GetField("Reference"));
                sqlHelper.AddParameter("@Surname", this.GetField("Surname"));
                sqlHelper.AddParameter("@Forename", this.GetField("Forename"));
                sqlHelper.AddParameter("@Address", this.GetField("Address"));
                sqlHelper.AddParameter("@Town", this.GetField("Town"));
                sqlHelper.AddParameter("@County", this.GetField("County"));
                sqlHelper.AddParameter("@Postcode", this.GetField("Postcode"));
                sqlHelper.AddParameter("@Country", this.GetField("Country"));
                return sqlHelper.Execute("Charter_UpdateByID");
            }
            finally
            {
                if (sqlHelper != null)
                    sqlHelper.Dispose();
            }
        }

        /// <summary>
        /// Create a new Charter in the Database with deafult values
        /// </summary>
        /// <returns>ID of the new Charter in the Database, -1 on failure</returns>
        public override int New()
        {
            // Inserts a row whose surname is the placeholder text and reads the new key from the
            // @ID output parameter. The result stays -1 when Open reports failure.
            DataObject sqlHelper = new DataObject();
            try
            {
                sqlHelper.AddParameter("@Surname", TEXT_NEWCharter);
                sqlHelper.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
                int result = -1;
                if (sqlHelper.Open("Charter_Add", ref result))
                    return result;
                else
                    return -1;
            }
            finally
            {
                sqlHelper.Dispose();
            }
        }

        public bool Remove(ref StringList errorList)
        {
            DataObject sqlHelper = new DataObject();
            try
            {
                sqlHelper.AddParameter("@ID", this.IDOfCharter, System.Data.ParameterDirection.Input);

                return sqlHelper.Execute("Charter_RemoveByID");
            }
            finally
            {
                sqlHelper.Dispose();
            }
        }

        /// <summary>
        /// The surname alone serves as the display name.
        /// </summary>
        public string GetName()
        {
            return this.GetFieldAsString("Surname");
        }
        /// <summary>
        /// Builds a reference from the first three surname characters and one more than the count
        /// the procedure returns for that prefix. For example, "Smithson" sends "Smi"; a returned
        /// count of 4 becomes 5, giving "I_SMI005". A shorter surname is used whole, so "Li" with a
        /// count of 0 gives "I_LI001". If the output stays -1, an empty string is returned.
        /// </summary>
        public string CreateReferenceForCharter()
        {
            if (this.GetFieldAsString("Surname").Trim() == string.Empty)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "'Surname' field cannot be blank when calling GetReferenceForAgency().", this.nameOfQuery);
            }
            DataObject sqlHelper = new DataObject();
            try
            {
                string surname = this.GetFieldAsString("Surname");
                // Math.Min keeps Substring in range for one- or two-character surnames. The prefix
                // is sent to the procedure in its original case and is upper-cased only in the
                // result.
                surname = surname.Substring(0, Math.Min(3, surname.Length));
                sqlHelper.AddParameter("@Surname", surname);
                sqlHelper.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);
                int result = -1;
                sqlHelper.Open("Charter_GetCountByName", ref result);
                string strResult = "";
                if (result != -1)
                {
                    result++;
                    // The "000" format pads to at least three digits; counts of 1000 and above
                    // print in full.
                    strResult = "I_" + surname.ToUpper() + result.ToString("000");
                }
                else
                    strResult = "";
                return strResult;
            }
            finally
            {
                sqlHelper.Dispose();
            }
        }
        #endregion
    }
}
