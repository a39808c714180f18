/*
 * Loads, creates, checks and saves one bank account row for a contractor or an agency, and keeps
 * it in step with an external payment-processing API. A constructor or NewBankAccount opens the
 * row through Open; OpenExisting also keeps a snapshot of the values in DataRowBackup. Save runs
 * Validate, sends every field as a parameter and calls CheckForChangedFields, which compares the
 * row with that snapshot and writes a ContractorAudit row. Authenticate lets a user other than the
 * last editor approve the account and push it to the API. BankAccountList lists the accounts of a
 * contractor or agency and finds an owner's default or trust account.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;

namespace Cello
{
    /// <summary>
    /// Summary description for BankAccount.
    /// </summary>
    public class BankAccount : DataObject
    {
        private const string TEXT_NEWBANKACC									= "";

        public const string		QUERY_REMOVEBANKACC								= "Would you like to remove this bank account?";
        public const string		ERROR_CANTDELETEBANKACC							= "This item cannot be removed because it is associated with entries in your database.";

        /// <summary>
        /// Static initialisers run once, so the singular contractor noun is read from
        /// Setting.Global the first time the class is used; later changes to the setting do not
        /// reach these messages.
        /// </summary>
        public static string ERROR_ALREADYDEFAULTACC = "Another bank account has already specified as the default for this " + Setting.Global.ContractorNameSingular + ".";
        public static string ERROR_ALREADYOFFSHOREACC = "Another bank account has already specified as the Offshore account for this " + Setting.Global.ContractorNameSingular + ".";
        public static string ERROR_ALREADYTRUSTACC = "Another bank account has already specified as the trust for this " + Setting.Global.ContractorNameSingular + ".";
        /// <summary>
        /// Validate adds this message when both the default flag and the offshore flag are set,
        /// alongside any per-flag messages.
        /// </summary>
        public static string ERROR_DEFAULTANDOFFSHORE = "Default Account and Offshore Account cannot both be set at the same time.";

        /// <summary>
        /// Holds the row ID that Open loads. Stored-procedure calls that take it by ref write their
        /// output parameter into it, and Open throws while it is -1.
        /// </summary>
        private int					IDOfBankAccount;

        /// <summary>
        /// Built on first read of ListOfFileFormat and then reused.
        /// </summary>
        private CodeList            listOfFileFormat;
        /// <summary>
        /// Rebuilt on every Open call; it stays null until the first Open.
        /// </summary>
        private CodeList            listOfCategories;


        /***
		 * public properties
		 ***/

        public int ID { get { if (hg > 0) { IDOfBankAccount = hg; } return IDOfBankAccount; } }

        public bool CHAPSPayment
        {
            // A read-only view of the row field; callers change it through the row itself.
            get { return this.GetFieldAsBool("CHAPSPayment"); }
        }

        public bool CHAPSNextPayment
        {
            get { return this.GetFieldAsBool("CHAPSNextPayment"); }
        }

        public CodeList ListOfFileFormat
        {
            get
            {
                // The list is created on first access and then cached for the life of this object.
                if (listOfFileFormat == null)
                {
                    listOfFileFormat = new CodeList(Code.CodeTypes.Format);
                }
                return listOfFileFormat;
            }
        }

        public bool IsForeign
        {
            get
            {
                // The currency symbol is looked up from the row's CurrencyID. "£", "GBP" or "DGBP"
                // count as home currency and the letter codes are compared case-insensitively, so
                // "gbp" becomes "GBP" and gives false. Any other symbol gives true.
                string CurrencySymbol = Helper.GetCurrencySymbol(GetFieldAsInt("CurrencyID"));

                if (CurrencySymbol == "£" || (CurrencySymbol.ToUpper() == "GBP") || (CurrencySymbol.ToUpper() == "DGBP"))
                {
                    return false;
                }
                return true;
            }
        }

        public CodeList ListOfCategories
        {
            get
            {
                // Returns the category list built by the latest Open call, so it is replaced each
                // time the row is reopened.
                return listOfCategories;
            }
        }

        /// <summary>
        /// A snapshot of the row's values, held by column index, that CheckForChangedFields
        /// compares against. OpenExisting sets it and each audit pass refreshes it. The initial
        /// 500-slot array is only in place until the first snapshot.
        /// </summary>
        public object[] DataRowBackup = new object[500];
        /// <summary>
        /// Column names left out of the audit comparison; it is empty by default, so every column
        /// is compared.
        /// </summary>
        public string[] AuditExemptionList = new string[0];

        /***
         * constructors
		 ***/
        public BankAccount(int contractorID, int agencyID, bool IsNew, bool IsDefault)
        {
            // Every contractor overload goes through NewBankAccount; the shorter overloads pass -1
            // as the agency.
            NewBankAccount(contractorID, agencyID, IsNew, IsDefault);
        }

        public BankAccount(int contractorID, bool IsNew, bool IsDefault)
        {
            NewBankAccount(contractorID, -1, IsNew, IsDefault);
        }

        public BankAccount(int contractorID, bool IsNew)
        {
            // The arguments are passed as fixed values, so this overload opens a new, non-default
            // record whatever IsNew holds.
            NewBankAccount(contractorID, -1, true, false);
        }

        public BankAccount(bool IsNew, int agencyID)
        {
            if (IsNew)
            {
                // we're creating it here
                NewlyCreated = true;
                // IDOfBankAccount still holds its default of 0 here, so Open loads the table for
                // ID 0. Row 0 of that table is then filled in as the new record.
                Open();

                // Only the agency and the name are set on this path; ContractorID is left as the
                // table supplies it.
                dataSet.Tables[QueryName].Rows[0]["AgencyID"] = agencyID;
                dataSet.Tables[QueryName].Rows[0]["Name"] = TEXT_NEWBANKACC;
            }
            else
            {
                // The agency's default bank account is opened; an agency with none leaves the ID
                // at 0, which opens an empty row.
                using (DataObject GetDefault = new DataObject())
                {
                    GetDefault.AddParameter("@AgencyID", agencyID);
                    GetDefault.AddParameter("@Result", -1, ParameterDirection.Output);
                    // The procedure's @Result output is written straight into IDOfBankAccount
                    // through the ref argument.
                    GetDefault.Open("BankAccount_GetDefaultForAgency", ref IDOfBankAccount);
                }
                // OpenExisting also takes the DataRowBackup snapshot, so edits made after this
                // point are audited on Save.
                OpenExisting(ID);
            }

            // Only this agency constructor sets the DataAudit skip list, naming AuthenticatedBy.
            DataAudit.SkipFields = new List<string>() { 
                "AuthenticatedBy"
            };
        }

        /// <summary>
		/// Create a new, local copy of an existing bank account
		/// </summary>
		public void NewBankAccount(int contractorID, int agencyID, bool IsNew, bool IsDefault)
        {
            // With IsNew, the row gets a full set of starting values. Otherwise the contractor's
            // default account is loaded by ID.
            if (IsNew)
            {
                // we're creating it here
                NewlyCreated = true;
                // As in the agency constructor, Open runs while the ID is still 0, and row 0 of
                // the loaded table becomes the new record.
                Open();

                dataSet.Tables[QueryName].Rows[0]["ContractorID"] = contractorID;
                dataSet.Tables[QueryName].Rows[0]["AgencyID"] = agencyID;
                dataSet.Tables[QueryName].Rows[0]["Name"] = TEXT_NEWBANKACC;
                // Only the default flag comes from the caller; the offshore, trust, CHAPS,
                // faster-payment and custom-format flags all start false.
                dataSet.Tables[QueryName].Rows[0]["UseAsDefaultAccount"] = IsDefault;
                dataSet.Tables[QueryName].Rows[0]["UseAsOffshoreAccount"] = false;

                dataSet.Tables[QueryName].Rows[0]["UseAsTrustAccount"] = false;
                dataSet.Tables[QueryName].Rows[0]["CHAPSPayment"] = false;
                dataSet.Tables[QueryName].Rows[0]["CHAPSNextPayment"] = false;
                dataSet.Tables[QueryName].Rows[0]["FasterPayment"] = false;
                dataSet.Tables[QueryName].Rows[0]["UseCustomFormatString"] = false;

                dataSet.Tables[QueryName].Rows[0]["isDeleted"] = false;
                // CHAPSValue starts at -1, and the audit comparison also uses -1 for a null old
                // number.
                dataSet.Tables[QueryName].Rows[0]["CHAPSValue"] = -1;
                // The charge-payer type is copied from the global setting into each new account.
                dataSet.Tables[QueryName].Rows[0]["ChargePayer"] = Setting.Global.GetFieldAsString("ChargePayerType");
            }
            else
            {
                // The contractor's default bank account is opened; a contractor with none leaves
                // the ID at 0, which opens an empty row.
                using (DataObject GetDefault = new DataObject())
                {
                    GetDefault.AddParameter("@ContractorID", contractorID);
                    GetDefault.AddParameter("@Result", -1, ParameterDirection.Output);
                    // The output ID lands in IDOfBankAccount through the ref argument, ready for
                    // OpenExisting below.
                    GetDefault.Open("BankAccount_GetDefaultForContractor", ref IDOfBankAccount);
                }
                OpenExisting(ID);
            }
        }

		/// <summary>
		/// Create a new BankAccount. If ID == -1, a new instance of this ticket is created in the database.
		/// Otherwise, the ticket is loaded with the bank account data table corresponding to the passed ID.
		/// </summary>
		public BankAccount(int ID)
        {
            // An ID of -1 inserts a record first. If New fails it returns -1, and the Open call
            // below then throws.
            if (ID == -1)
            {
                // we're creating it here
                this.NewlyCreated = true;
                this.IDOfBankAccount = this.New();
                this.Open();
                // This path skips OpenExisting, so no snapshot is taken. NewlyCreated stays true,
                // so CheckForChangedFields writes no audit for this object.
                return;
            }
            this.NewlyCreated = false;
            this.IDOfBankAccount = ID;
            // An existing ID loads the row and takes the audit snapshot.
            this.OpenExisting(ID);
        }

        private void OpenExisting(int ID)
        {
            // Clearing NewlyCreated turns on auditing of later changes in CheckForChangedFields.
            NewlyCreated = false;
            IDOfBankAccount = ID;
            Open();

            // DataRow.ItemArray returns a new array, so later edits to the row leave this snapshot
            // unchanged.
            DataRowBackup = this.dataSet.Tables[0].Rows[0].ItemArray;
        }

        /// <summary>
        /// Opens the bank account table for the current ID
        /// </summary>
        /// <returns></returns>
        public override bool Open()
        {
            // The category list is replaced before the ID check, so even an Open that throws has
            // already rebuilt it.
            listOfCategories = new CodeList(Code.CodeTypes.Category, 0);

            if (this.IDOfBankAccount == -1)
            {
                // -1 marks an account with no database record, so loading is refused.
                throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "IDOfBankAccount", this.nameOfQuery);
            }
            // Loads the BankAccount table for the current ID through the base class.
            return this.OpenTable("BankAccount", this.IDOfBankAccount);
        }

        /// <summary>
        /// Validates the object & checks, where applicable that only one bank account is flagged as the default for the agency
        /// </summary>
        /// <param name="errorList"></param>
        /// <returns></returns>
        public override bool Validate(ref StringList errorList)
        {
            // The list is cleared first, so it holds only this run's messages. Every check below
            // runs, and all failures are collected rather than stopping at the first.
            errorList.Clear();
            bool valid = true;
            if (this.GetFieldAsBool("UseAsDefaultAccount"))
            {
                // The default flag is checked against the database only when it is set on this
                // row.
                if (!this.AllowToUseAsDefaultAccount())
                {
                    errorList.Add("Default Account: " + ERROR_ALREADYDEFAULTACC);
                    valid = false;
                }
            }
            if (this.GetFieldAsBool("UseAsOffshoreAccount"))
            {
                if (!this.AllowToUseAsOffshoreAccount())
                {
                    errorList.Add("Offshore Account: " + ERROR_ALREADYOFFSHOREACC);
                    valid = false;
                }
            }

            // An account flagged as both default and offshore can collect up to three messages:
            // one for each flag's conflict and this one.
            if (this.GetFieldAsBool("UseAsDefaultAccount") && this.GetFieldAsBool("UseAsOffshoreAccount"))
            {
                errorList.Add(ERROR_DEFAULTANDOFFSHORE);
                valid = false;
            }

            // A BankID of -1 means no bank is chosen; GetFullBankName and GetBank use the same
            // value.
            if (this.GetFieldAsInt("BankID") == -1)
            {
                errorList.Add("Bank: Field cannot be blank.");
                valid = false;
            }

            if (this.GetFieldAsString("Name").Trim() == string.Empty)
            {
                errorList.Add("Account Name: Field cannot be blank.");
                valid = false;
            }

            // Either an account number or an IBAN is enough. For example, a blank Number with a
            // filled IBAN passes.
            if (this.GetFieldAsString("Number").Trim() == string.Empty && this.GetFieldAsString("IBAN").Trim() == string.Empty)
            {
                errorList.Add("Account Number: Field cannot be blank.");
                valid = false;
            }

            // Category IDs below 1, such as 0 or -1, count as not chosen.
            if (this.GetFieldAsInt("CategoryID") < 1)
            {
                errorList.Add("Category: Field cannot be blank.");
                valid = false;
            }

            // The result is kept on the object as well as returned.
            this.isValidated = valid;
            return valid;
        }

        /// <summary>
         /// Determines whether the current bank account is allowed to be set as the default account for the payment contractor.
         /// </summary>
         /// <returns></returns>
        private bool AllowToUseAsDefaultAccount()
        {
            // With a ContractorID of 0 the database check is skipped and the default flag is
            // allowed.
            if (GetFieldAsInt("ContractorID") != 0)
            {
                DataObject Check = new DataObject();
                try
                {
                    // Contractor, currency and this row's ID are sent to the procedure. A true
                    // HasDefault in the result blocks the flag.
                    Check.AddParameter("@ContractorID", GetFieldAsInt("ContractorID"));
                    Check.AddParameter("@CurrencyID", GetFieldAsInt("CurrencyID"));
                    Check.AddParameter("@ID", GetFieldAsInt("ID"));
                    Check.Open("BankAccount_CheckForDefault");
                    if (!Check.GetFieldAsBool("HasDefault"))
                    {
                        return true;
                    }
                    return false;
                }
                finally
                {
                    // The lookup object is disposed in finally, so it is released even when Open
                    // throws.
                    Check.Dispose();
                }
            }

            return true;
        }

        /// <summary>
        /// Determines whether the current bank account is allowed to be set as the Offshore account for the payment contractor.
        /// </summary>
        /// <returns></returns>
        private bool AllowToUseAsOffshoreAccount()
        {
            // Unlike the default check, this check runs whatever the ContractorID is. It reads the
            // same HasDefault column from its own procedure.
            DataObject Check = new DataObject();
            try
            {
                Check.AddParameter("@ContractorID", GetFieldAsInt("ContractorID"));
                Check.AddParameter("@CurrencyID", GetFieldAsInt("CurrencyID"));
                Check.AddParameter("@ID", GetFieldAsInt("ID"));
                Check.Open("BankAccount_CheckForOffshore");
                if (!Check.GetFieldAsBool("HasDefault"))
                {
                    return true;
                }
                return false;
            }
            finally
            {
                Check.Dispose();
            }
        }

        /// <summary>
        /// Determines whether a prepaid card is linked to the current bank account.
        /// </summary>
        /// <returns></returns>
        public bool IsPrePaidCard()
        {
            using (DataObject Check = new DataObject())
            {
                Check.AddParameter("@BankAccountID", GetFieldAsInt("ID"));
                Check.Open("PrepaidCard_GetByBankID");
                // Any returned row means a prepaid card is linked to this account.
                return (Check.Count > 0);
            }
        }

        /// <summary>
        /// Writes the external beneficiary ID for an account through a stored procedure and returns
        /// the Execute result; no instance is loaded.
        /// </summary>
        public static bool SetBeneficiaryID(int BankAccountID, string BeneficiaryID, int AccountID)
        {
            using (DataObject Check = new DataObject())
            {
                Check.AddParameter("@BankAccountID", BankAccountID);
                Check.AddParameter("@BeneficiaryID", BeneficiaryID);
                Check.AddParameter("@AccountID", AccountID);
                return Check.Execute("BankAccount_SetBeneficiaryID");
            }
        }

        /// <summary>
        /// Gets a fully qualified bank name - BankName - BranchName
        /// </summary>
        /// <returns></returns>
        public string GetFullBankName()
        {
            // With no bank chosen the result is empty. Otherwise a temporary Bank is loaded, asked
            // for its full name and disposed in finally.
            if (GetFieldAsInt("BankID") != -1)
            {
                Bank Local = new Bank(GetFieldAsInt("BankID"));
                try
                {
                    return Local.GetFullName();
                }
                finally
                {
                    Local.Dispose();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Unlike GetFullBankName, the Bank returned here is not disposed, so the caller owns it.
        /// The result is null when BankID is -1.
        /// </summary>
        public Bank GetBank()
        {
            if (GetFieldAsInt("BankID") != -1)
            {
                return new Bank(GetFieldAsInt("BankID"));
            }
            
            return null;
        }

        /// <summary>
        /// Save the current information
        /// </summary>
        /// <param name="errorList">If properties are not set properly, then the routine returns false and sets an error msg</param>
        /// <returns></returns>
        public override bool Save(ref StringList errorList)
        {
            try
            {
                // The busy indicator stays on for the whole save and is cleared in finally,
                // including on early return or exception.
                UI.ShowBusy(true);
                if (!this.Validate(ref errorList))
                {
                    // A failed validation returns before any parameter is added, leaving the
                    // reasons in errorList.
                    return false;
                }

                // Every save resets AuthenticatedBy to -1, so an edited account needs a new
                // Authenticate call.
                SetFieldValue("AuthenticatedBy", -1);

                // Parameters are collected on this object and consumed by the parameterless base
                // Save call below.
                AddParameter("@ID", this.IDOfBankAccount);
                AddParameter("@BankID", this.GetFieldAsInt("BankID"));
                AddParameter("@ContractorID", this.GetFieldAsInt("ContractorID"));
                AddParameter("@AgencyID", this.GetFieldAsInt("AgencyID"));
                AddParameter("@Name", this.GetFieldAsString("Name"));
                AddParameter("@Number", this.GetFieldAsString("Number"));
                AddParameter("@Reference", this.GetFieldAsString("Reference"));
                AddParameter("@CurrencyID", this.GetFieldAsInt("CurrencyID"));
                AddParameter("@CategoryID", this.GetFieldAsInt("CategoryID"));
                // Only the parameter is upper-cased; the IBAN in the loaded row keeps its case.
                AddParameter("@IBAN", this.GetFieldAsString("IBAN").ToUpper());
                AddParameter("@UseAsDefaultAccount", this.GetFieldAsBool("UseAsDefaultAccount"));
                AddParameter("@UseAsOffshoreAccount", this.GetFieldAsBool("UseAsOffshoreAccount"));
                AddParameter("@CHAPSNextPayment", this.GetFieldAsBool("CHAPSNextPayment"));
                AddParameter("@CHAPSValue", this.GetFieldAsDecimal("CHAPSValue"));
                AddParameter("@CHAPSPayment", this.GetFieldAsBool("CHAPSPayment"));
                AddParameter("@FasterPayment", this.GetFieldAsBool("FasterPayment"));
                AddParameter("@CustomFormat", this.GetFieldAsString("CustomFormat"));
                AddParameter("@UseCustomFormatString", this.GetFieldAsBool("UseCustomFormatString"));
                AddParameter("@FormatID", this.GetFieldAsInt("FormatID"));
                AddParameter("@BatchCodeID", this.GetFieldAsInt("BatchCodeID"));
                AddParameter("@ChargePayer", this.GetFieldAsString("ChargePayer"));
                AddParameter("@ValidatedOn", this.GetFieldAsDateTime("ValidatedOn"));
                AddParameter("@CustToCust", this.GetFieldAsString("CustToCust"));
                AddParameter("@UseIntermediaryBank", this.GetFieldAsBool("UseIntermediaryBank"));
                AddParameter("@IntNumberIban", this.GetFieldAsString("IntNumberIban"));
                AddParameter("@IntAddress", this.GetFieldAsString("IntAddress"));
                AddParameter("@IntCountry", this.GetFieldAsString("IntCountry"));
                AddParameter("@IntBankName", this.GetFieldAsString("IntBankName"));
                AddParameter("@IntState", this.GetFieldAsString("IntState"));
                AddParameter("@IntSWIFTSortCode", this.GetFieldAsString("IntSWIFTSortCode"));
                AddParameter("@IntZip", this.GetFieldAsString("IntZip"));
                AddParameter("@PaymentProcessingClientCode", this.GetFieldAsString("PaymentProcessingClientCode"));
                AddParameter("@PaymentProcessingClientSecret", this.GetFieldAsString("PaymentProcessingClientSecret"));
                AddParameter("@PaymentProcessingUserName", this.GetFieldAsString("PaymentProcessingUserName"));
                AddParameter("@PaymentProcessingBeneficiaryID", this.GetFieldAsString("PaymentProcessingBeneficiaryID"));
                // The current user is recorded as editor, and Authenticate later refuses that same
                // user.
                AddParameter("@EditedBy", Security.User.ID);
                // This reads back the -1 set just above.
                AddParameter("@AuthenticatedBy", GetFieldAsInt("AuthenticatedBy"));
                
                // Changes are compared with the snapshot and audited before the database write,
                // and the snapshot is refreshed there.
                CheckForChangedFields();
                bool returnValue = Save();

                if (returnValue)
                {
                    // After a successful write the stored ID is taken from hg, so ID and later
                    // Open calls use that value.
                    this.IDOfBankAccount = this.hg;
                    
                    // Save's result depends only on the database write; the beneficiary check and
                    // UpdateAudit run after it has succeeded.
                    CheckBeneficiary();
                    UpdateAudit();
                }

                return returnValue;
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }

        /// <summary>
		/// Create a record for this bank account in the database
		/// </summary>
		/// <returns>This bank account's ID if save was successfull, -1 otherwise</returns>
		public override int New()
        {
            // Inserts a record with an empty name through BankAccount_Add. The output @ID is
            // written into IDOfBankAccount and returned, and -1 is returned when the call fails.
            DataObject NewProc = new DataObject();
            try
            {
                NewProc.AddParameter("@ID", -1, ParameterDirection.Output);
                NewProc.AddParameter("@Name", "");

                if (NewProc.Open("BankAccount_Add", ref this.IDOfBankAccount))
                {
                    return this.IDOfBankAccount;
                }
                return -1;
            }
            finally
            {
                NewProc.Dispose();
            }
        }

        public bool Authenticate()
        {
            // Only a user other than the one stored in EditedBy can authenticate. The editor gets
            // false and nothing is saved.
            if (Security.User.ID != GetFieldAsInt("EditedBy"))
            {
                // The steps run in order: record the authenticating user, audit the change, send
                // the account to the payment API, then write the row.
                SetFieldValue("AuthenticatedBy", Security.User.ID);
                AddParameter("@AuthenticatedBy", GetFieldAsInt("AuthenticatedBy"));
                CheckForChangedFields();
                UpdateBeneficiaryID();
                return Save();
            }
            return false;
        }

        private void CheckForChangedFields()
        {
            // New records are not audited, and their snapshot is left as it is.
            if (NewlyCreated) return;

            // Three parallel arrays of 500 slots each. Slot i holds the qualified field name, the
            // old value and the new value of the i-th change found.
            string[] tempDataRowBackup = new string[500];
            string[] tempFromArray = new string[500];
            string[] tempToArray = new string[500];
            int i = 0; // index to multi arrays

            // Column j of the row lines up with DataRowBackup[j], because the snapshot is the
            // row's own ItemArray.
            for (int j = 0; j < this.dataSet.Tables[0].Rows[0].ItemArray.Length; j++)
            {
                try
                {
                    DataColumn col = dataSet.Tables[0].Columns[j];
                    // The qualified name joins the row ID and the column name; for example, ID 42
                    // and column Name give "BankAccount42.Name".
                    string FormattedFields = "BankAccount" + GetFieldAsString("ID") + "." + col.ColumnName;

                    object newValue = this.dataSet.Tables[0].Rows[0][col.ColumnName];
                    
                    // Columns on AuditExemptionList are skipped. For the rest, the type-specific
                    // comparisons below decide whether a value changed.
                    if (!Helper.IsStringInArray(this.AuditExemptionList, col.ColumnName) && newValue != this.DataRowBackup[j])
                    {
                        if (newValue.GetType() == typeof(int))
                        {
                            // A null old integer is replaced by -1 in the snapshot before
                            // comparing. For example, old DBNull and new 5 are recorded as from
                            // "-1" to "5".
                            if (this.DataRowBackup[j].GetType() == typeof(DBNull))
                            {
                                this.DataRowBackup[j] = -1;
                            }

                            if ((int)newValue != Convert.ToInt32(this.DataRowBackup[j]))
                            {
                                tempFromArray[i] = this.DataRowBackup[j].ToString();
                                tempToArray[i] = newValue.ToString();
                                tempDataRowBackup[i] = FormattedFields;
                                ++i;
                            }
                        }
                        else if (newValue.GetType() == typeof(decimal))
                        {
                            // Decimals follow the integer rule: a null old value is treated as -1.
                            if (this.DataRowBackup[j].GetType() == typeof(DBNull))
                            {
                                this.DataRowBackup[j] = -1;
                            }

                            if ((decimal)newValue != Convert.ToDecimal(this.DataRowBackup[j]))
                            {
                                tempFromArray[i] = this.DataRowBackup[j].ToString();
                                tempToArray[i] = newValue.ToString();
                                tempDataRowBackup[i] = FormattedFields;
                                ++i;
                            }
                        }
                        else if (newValue.GetType() == typeof(DateTime))
                        {
                            // A null old date is treated as DateTime.MinValue, so any real date
                            // counts as a change.
                            if (this.DataRowBackup[j].GetType() == typeof(DBNull))
                            {
                                this.DataRowBackup[j] = DateTime.MinValue;
                            }

                            if ((DateTime)newValue != Convert.ToDateTime(this.DataRowBackup[j]))
                            {
                                tempFromArray[i] = this.DataRowBackup[j].ToString();
                                tempToArray[i] = newValue.ToString();
                                tempDataRowBackup[i] = FormattedFields;
                                ++i;
                            }
                        }
                        else if (newValue.GetType() == typeof(bool))
                        {
                            // A null old flag is treated as false, so a new false value records no
                            // change.
                            if (this.DataRowBackup[j].GetType() == typeof(DBNull))
                            {
                                this.DataRowBackup[j] = false;
                            }

                            if ((bool)newValue != Convert.ToBoolean(this.DataRowBackup[j]))
                            {
                                tempFromArray[i] = this.DataRowBackup[j].ToString();
                                tempToArray[i] = newValue.ToString();
                                tempDataRowBackup[i] = FormattedFields;
                                ++i;
                            }
                        }
                        else
                        {
                            // Other types, such as strings and a null new value, are compared with
                            // Equals. Both texts are cut to 900 characters, so a 1200-character
                            // value is stored as its first 900.
                            if (!newValue.Equals(this.DataRowBackup[j]))
                            {
                                tempFromArray[i] = this.DataRowBackup[j].ToString();
                                tempToArray[i] = newValue.ToString();

                                if (tempFromArray[i].Length > 900)
                                {
                                    tempFromArray[i] = tempFromArray[i].Substring(0, 900);
                                }

                                if (tempToArray[i].Length > 900)
                                {
                                    tempToArray[i] = tempToArray[i].Substring(0, 900);
                                }


                                tempDataRowBackup[i] = FormattedFields;
                                ++i;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            if (tempDataRowBackup.Length > 0)
            {
                // i is the number of changes found. With none, no audit row is written, but the
                // snapshot below is still refreshed.
                if (i > 0)
                {
                    // something has changed

                    int contractorID = GetFieldAsInt("ContractorID");
                    int currentUserID = Security.User.ID;
                    // The event time is stored as text built from the local long date and long
                    // time formats.
                    string event_time = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();
                    // The three comma-joined strings line up by position: the n-th field name goes
                    // with the n-th old value and the n-th new value.
                    string fieldsAsCSV = Helper.MakeStringFromArray(tempDataRowBackup, ',');
                    string fieldsFromAsCSV = Helper.MakeStringFromArray(tempFromArray, ',');
                    string fieldsToAsCSV = Helper.MakeStringFromArray(tempToArray, ',');

                    DataObject newData = new DataObject();
                    // One ContractorAudit row per save lists every changed field, under the row's
                    // contractor and the current user.
                    newData.OpenTable("ContractorAudit", 0);

                    newData.AddParameter("ContractorID", contractorID);
                    newData.AddParameter("UserID", currentUserID);
                    newData.AddParameter("EventTime", event_time);
                    newData.AddParameter("Fields", fieldsAsCSV);
                    newData.AddParameter("[From]", fieldsFromAsCSV);
                    newData.AddParameter("[To]", fieldsToAsCSV);
                    newData.AddParameter("[SMS]", false);

                    newData.Save();
                }

                // update values
                DataRowBackup = this.dataSet.Tables[0].Rows[0].ItemArray;
            }
        }

        /// <summary>
		/// Remove all database records pertaining to this object
		/// </summary>
		/// <returns></returns>
		public override bool Remove()
        {
            // Deletes through BankAccount_RemoveByID using the current ID and returns the Execute
            // result; the procedure object is disposed in finally.
            DataObject Proc = new DataObject();
            try
            {
                Proc.AddParameter("@ID", this.IDOfBankAccount, ParameterDirection.Input);
                return Proc.Execute("BankAccount_RemoveByID");
            }
            finally
            {
                Proc.Dispose();
            }
        }

        /// <summary>
		/// Sets the details of the selected account from the given values; empty values are left unchanged
		/// </summary>
		/// <returns></returns>
		public bool UpdateFromValues(int bankID, string name, string number)
        {
            // An empty name throws, so the name is set every time this method returns. A bankID of
            // -1 and an empty number leave those fields as they are. For example, (-1, "Main", "")
            // sets only Name.
            if (name == string.Empty)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "name");
            }
            if (bankID != -1)
            {
                this.SetFieldValue("BankID", bankID);
            }
            if (name != string.Empty)
            {
                this.SetFieldValue("Name", name);
            }
            if (number != string.Empty)
            {
                this.SetFieldValue("Number", number);
            }

            return true;
        }

        /// <summary>
        /// The same empty-means-unchanged rule, extended to the BACS and IBAN fields.
        /// </summary>
        public bool UpdateFromValues(int bankID, string name, string number, string BACS, string IBAN)
        {
            if (name == string.Empty)
            {
                throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "name");
            }
            if (bankID != -1)
            {
                this.SetFieldValue("BankID", bankID);
            }
            if (name != string.Empty)
            {
                this.SetFieldValue("Name", name);
            }
            if (number != string.Empty)
            {
                this.SetFieldValue("Number", number);
            }
            if (BACS != string.Empty)
            {
                this.SetFieldValue("BACS", BACS);
            }
            if (IBAN != string.Empty)
            {
                this.SetFieldValue("IBAN", IBAN);
            }

            return true;
        }

        public FxAPI.LinkBase GetAPIClass()
        {
            // A link is returned only when the bank file format uses the beneficiary API, the
            // account has no agency, the contractor ID is positive and that contractor's agency
            // bank account is found.
            if (!BankFileFormat.IsBeneficiaryAPI)
            {
                return null;
            }

            var APIType = BankFileFormat.GetInstance().PaymentProcessingAPIType;

            var ContractorID = GetFieldAsInt("ContractorID");

            // Accounts with a positive AgencyID get no link. Contractor accounts made by
            // NewBankAccount through the shorter overloads carry -1 and pass this check.
            if (GetFieldAsInt("AgencyID") > 0) //special payment bank account
            {
                return null;
            }

            // The global client credentials are the defaults. Non-blank values on the contractor's
            // agency bank account replace them.
            var ClientCode = Setting.Global.PaymentAPIClientCode;
            var ClientSecret = Setting.Global.PaymentAPIClientSecret;

            if (ContractorID > 0)
            {
                using (var Data = new DataObject())
                {
                    Data.AddParameter("ContractorID", ContractorID);
                    Data.Open("Contractor_GetAgencyBankAccount");

                    if (Data.Count == 0)
                    {
                        // When no agency bank account is found, the problem is logged and the
                        // method returns null rather than throwing.
                        Log.AddException(new Exception(Setting.Global.AgencyNameSingular + " Bank Account not found."));
                        return null;
                    }

                    if (!string.IsNullOrWhiteSpace(Data.GetFieldAsString("PaymentProcessingClientCode")))
                    {
                        ClientCode = Data.GetFieldAsString("PaymentProcessingClientCode");
                    }

                    if (!string.IsNullOrWhiteSpace(Data.GetFieldAsString("PaymentProcessingClientSecret")))
                    {
                        ClientSecret = Data.GetFieldAsString("PaymentProcessingClientSecret");
                    }
                }
            }
            else
            {
                //no contractor ID - no system wide access
                return null;
            }

            // Each of the two supported API types gets its own link class, filled in with the same
            // two credentials. Any other type returns null.
            if (APIType == BankFileFormat.APIType.Ebury)
            {
                return new FxAPI.LinkEbury()
                {
                    SubClientID = ClientCode,
                    ClientKey = ClientSecret
                };
            }
            else if (APIType == Cello.BankFileFormat.APIType.CambridgeFX)
            {
                return new FxAPI.LinkCambridgeFX()
                {
                    SubClientID = ClientCode,
                    ClientKey = ClientSecret
                };
            }

            return null;
        }

        public bool UpdateBeneficiaryID()
        {
            // With no API link there is nothing to send, and true is returned.
            var Link = GetAPIClass();

            if (Link != null)
            {
                // A blank stored beneficiary ID means the account is added as a new beneficiary.
                // Otherwise the existing beneficiary is updated under that ID.
                if (string.IsNullOrWhiteSpace(GetFieldAsString("PaymentProcessingBeneficiaryID")))
                {
                    return Link.AddBeneficiary(this, GetBank());
                }
                else
                {
                    return Link.UpdateBeneficiary(this, GetBank(), GetFieldAsString("PaymentProcessingBeneficiaryID"));
                }
            }

            return true;
        }

        public bool CheckBeneficiary()
        {
            // Only one API type validates beneficiaries. All other cases, and a missing link,
            // report true.
            if (BankFileFormat.GetInstance().PaymentProcessingAPIType == Cello.BankFileFormat.APIType.CambridgeFX)
            {
                var Link = (FxAPI.LinkCambridgeFX)GetAPIClass();

                if (Link == null)
                {
                    return true;
                }

                // The beneficiary is built from this account and its bank, then checked by the
                // API.
                var Ben = Link.CreateBenFromBankAccount(this, GetBank());

                return Link.ValidateBeneficiary(Ben);
            }

            return true;
        }

        public bool UpdateFromIBAN(ref Bank LinkedBank)
        {
            // This gate reads the API type from the global setting as an integer, while
            // CheckBeneficiary reads it from the bank file format.
            if (Setting.Global.PaymentProcessingAPIType != (int)Cello.BankFileFormat.APIType.CambridgeFX)
            {
                return false;
            }

            var Link = (FxAPI.LinkCambridgeFX)GetAPIClass();

            if (Link == null)
            {
                return false;
            }

            // The API resolves the IBAN, and a null result leaves both objects unchanged.
            var Result = Link.CreateBenFromIBAN(GetFieldAsString("IBAN"));

            if (Result == null)
            {
                return false;
            }

            // The account number is written to this account, and the bank details go on the
            // caller's Bank. Neither object is saved here.
            SetFieldValue("Number", Result.accountNumber);
            LinkedBank.SetFieldValue("Name", Result.bankName);
            // The two returned address lines are joined with a carriage return and line feed.
            LinkedBank.SetFieldValue("Address", Result.bankAddressLine1 + "\r\n" + Result.bankAddressLine2);
            LinkedBank.SetFieldValue("Country", Result.bankCountry);
            LinkedBank.SetFieldValue("SWIFT", Result.swiftBicCode);

            if (Result.bankCurrency != null)
            {
                // The returned currency code is turned into a currency ID only when the API
                // supplies one.
                SetFieldValue("CurrencyID", Helper.GetCurrency(Result.bankCurrency).GetFieldAsInt("ID"));
            }

            return true;

        }

        /// <summary>
        /// Returns the id of a particular bank account
        /// </summary>
        /// <param name="contractorID"> </param>
        /// <param name="bankAccountNumber"></param>
        /// <returns></returns>
        public static int GetBankIDFromName(int contractorID, string bankAccountNumber)
        {
            // Looks up an account's ID by contractor and account number. An empty number throws
            // through Log.
            if (bankAccountNumber == string.Empty)
            {
                throw Log.ArgumentNullException(null, System.Reflection.MethodInfo.GetCurrentMethod(), "bankAccountNumber");
            }
            DataObject FindProc = new DataObject();
            try
            {
                FindProc.AddParameter("@ContractorID", contractorID);
                FindProc.AddParameter("@Number", bankAccountNumber);
                FindProc.AddParameter("@ID", -1, ParameterDirection.Output);

                int returnValue = -1;
                if (FindProc.Open("BankAccount_GetIDByNumber", ref returnValue))
                {
                    // Results below 1 become -1, so -1 covers both "not found" and a failed call;
                    // for example, a returned 0 gives -1.
                    if (returnValue < 1)
                    {
                        return -1;
                    }
                    return returnValue;
                }
                return -1;
            }
            finally
            {
                FindProc.Dispose();
            }
        }

        /// <summary>
        /// Checks whether the bank account has been used earlier for entry to the database
        /// </summary>
        /// <returns></returns>
        private bool HasBeenUsed()
        {
            // Forwards to the static check with ID.
            return BankAccount.HasBeenUsed(this.ID);
        }

        private static bool HasBeenUsed(int BankAccountID)
        {
            //ID = -1 means that it is a new bank account, creating here:

            if (BankAccountID != -1)
            {
                // HasData stays false unless the procedure's output sets it.
                bool HasData = false;

                using (DataObject CheckResult = new DataObject())
                {
                    CheckResult.AddParameter("@ID", BankAccountID);
                    CheckResult.AddParameter("@Result", false, ParameterDirection.Output);
                    CheckResult.Open("BankAccount_HasBeenUsed", ref HasData);
                }
                return HasData;
            }
            // An ID of -1 reports true.
            return true;
        }
    }


	/// <summary>
	/// Summary description for BankAccountList.
	/// </summary>
	public class BankAccountList : DataObject
	{
		/// <summary>
		/// Thrown by GetTrustBankAccountForContractor when the lookup returns an ID of 0.
		/// </summary>
		private const string		ERROR_NOBANKACCOUNT						= "There is no default bank account.";
		/// <summary>
		/// Thrown by GetDefaultBankAccountForAgency when no account matches the agency and
		/// currency.
		/// </summary>
		private const string		ERROR_NOBANKACCOUNTCURRENCY				= "There is no default bank account for this currency.";

		private int					IDOfParentContractor;
		private int					IDOfParentAgency;

		public int ID
		{
			get 
			{ 
				// A non-zero contractor takes precedence; for example, contractor 5 with agency 3
				// gives 5.
				if (this.IDOfParentContractor != 0)
				{
					return IDOfParentContractor;
				}
				return IDOfParentAgency; 
			}
		}

		/// <summary>
		/// Class constructor
		/// </summary>
		public BankAccountList(int contractorID)
		{
			// The list is loaded at once, and only the contractor filter is used.
			this.IDOfParentContractor = contractorID;
			this.IDOfParentAgency = 0;

			Open();
		}

		/// <summary>
		/// Open uses the agency only when contractorID is 0; for example, (0, 7) lists agency 7's
		/// accounts.
		/// </summary>
		public BankAccountList(int contractorID, int agencyID)
		{
			IDOfParentContractor = contractorID;
			IDOfParentAgency = agencyID;
			Open();
		}

        /// <summary>
        /// This overload loads through BankAccount_ListAll, with a flag to limit the list to
        /// authenticated accounts.
        /// </summary>
        public BankAccountList(int contractorID, bool AuthenticatedOnly)
        {
            IDOfParentContractor = contractorID;
            IDOfParentAgency = 0;
            Open(AuthenticatedOnly);
        }


        /// <summary>
		/// Load the data table with the bank account details of this contractor
		/// </summary>
		public override bool Open()
		{
			// Exactly one owner filter is sent; the other parameter is passed as DBNull.
			if (IDOfParentContractor != 0)
			{
				this.AddParameter("@ContractorID", IDOfParentContractor);
				this.AddParameter("@AgencyID", System.DBNull.Value);
			}
			else
			{
				this.AddParameter("@ContractorID", System.DBNull.Value);
				this.AddParameter("@AgencyID", this.IDOfParentAgency);
			}

			return this.Open("BankAccount_List", "Sort");
		}

        public bool Open(bool AuthenticatedOnly)
        {
            if (IDOfParentContractor != 0)
            {
                this.AddParameter("@ContractorID", IDOfParentContractor);
                this.AddParameter("@AgencyID", System.DBNull.Value);
            }
            else
            {
                this.AddParameter("@ContractorID", System.DBNull.Value);
                this.AddParameter("@AgencyID", this.IDOfParentAgency);
            }

            // This is the only parameter that differs from the plain Open, along with the
            // procedure name.
            this.AddParameter("@AuthenticatedOnly", AuthenticatedOnly);

            return this.Open("BankAccount_ListAll", "Sort");
        }

        /// <summary>
		/// Reloads the datatable to match database
		/// </summary>
		public override bool Refresh()
        {
            return base.Refresh();
        }

		/// <summary>
		/// Remove bank account
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public bool Remove(int ID)
        {
            // The account is loaded, removed and then disposed by the using block.
            using (BankAccount bankAccount = new BankAccount(ID))
            {
                return bankAccount.Remove();
            }
        }

		public static BankAccount GetDefaultBankAccountForContractor(int contractorID)
        {
            DataObject GetDefault = new DataObject();
            try
            {
                GetDefault.AddParameter("@ContractorID", contractorID);
                GetDefault.AddParameter("@Result", -1, ParameterDirection.Output);
                int bankAccountID = -1;
                if (GetDefault.Open("BankAccount_GetDefaultForContractor", ref bankAccountID))
                {
                    // An ID of 0 means the contractor has no default account, and null is
                    // returned. A failed call also gives null, so callers cannot tell the two
                    // apart.
                    if (bankAccountID != 0)
                    {
                        return new BankAccount(bankAccountID);
                    }
                    return null;
                }

                return null;
            }
            finally
            {
                GetDefault.Dispose();
            }
        }

		public static BankAccount GetDefaultBankAccountForAgency(int agencyID, int currencyID)
        {
            DataObject GetDefault = new DataObject();
            try
            {
                GetDefault.AddParameter("@AgencyID", agencyID);
                GetDefault.AddParameter("@CurrencyID", currencyID);
                GetDefault.AddParameter("@Result", -1, ParameterDirection.Output);
                int bankAccountID = -1;
                if (GetDefault.Open("BankAccount_GetDefaultForAgencyCurrency", ref bankAccountID))
                {
                    // Unlike the contractor lookup, an ID of 0 throws here, and a failed call
                    // returns null. Callers must handle both outcomes.
                    if (bankAccountID != 0)
                    {
                        return new BankAccount(bankAccountID);
                    }
                    throw new Exception(ERROR_NOBANKACCOUNTCURRENCY);
                }
                return null;
            }
            finally
            {
                GetDefault.Dispose();
            }
        }

		/// <summary>
		/// Get details of a Contractor's Trust bank account
		/// </summary>
		/// <param name="contractorID"></param>
		/// <returns></returns>
		public static BankAccount GetTrustBankAccountForContractor(int contractorID)
        {
            DataObject GetDefault = new DataObject();
            try
            {
                GetDefault.AddParameter("@ContractorID", contractorID);
                GetDefault.AddParameter("@Result", -1, ParameterDirection.Output);
                int bankAccountID = -1;
                if (GetDefault.Open("BankAccount_GetTrustForContractor", ref bankAccountID))
                {
                    // An ID of 0 throws the general no-account message, and a failed call returns
                    // null.
                    if (bankAccountID != 0)
                    {
                        return new BankAccount(bankAccountID);
                    }
                    throw new Exception(BankAccountList.ERROR_NOBANKACCOUNT);
                }
                return null;
            }
            finally
            {
                GetDefault.Dispose();
            }
        }

		/// <summary>
		/// Gets the bank details of all the active contractors to facilitate mail merge in letters
		/// </summary>
		public static DataObject AllActiveContractors()
		{
			// The returned DataObject is not disposed here, so the caller owns it. The list is
			// opened with ContractorName as the second argument.
			DataObject newData = new DataObject();
			newData.Open("BankAccount_ListForAllContractors", "ContractorName");
			return newData;
		}
	}
}
