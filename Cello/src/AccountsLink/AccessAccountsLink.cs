/*
 * Keeps an external accounts database in step with local contractors, agencies, agency addresses
 * and cost centres, and posts invoices, payments and allocations into it. Every operation reads
 * the DatabaseName field of this link record and turns it into a connection string. It then works
 * through DataObject in one of two ways: it calls an insert/edit or delete stored procedure, or it
 * writes rows into temp tables (SOP_TRN_TEMP, SL_TRN_TEMP, PL_TRN_TEMP, NL_TRN_TEMP and the
 * allocation temp tables). Synchronize methods first run an existence query so they can send an
 * insert or an edit flag. Invoice and payment methods write lines at status 0, mark them ready
 * with a status update, and delete them by reference if that marking fails. Failures are usually
 * added as text to the caller's errorList, logged and returned as false, while a few helpers let
 * exceptions reach the caller.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Reflection;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;


namespace Cello.AccountsLink
{
    /// <summary>
    /// Provides functionality for synchronizing records with an External Accounts database using Access ADO.NET provider. 
    /// </summary>
    /// <remarks></remarks>
   internal class AccessAccountsLink : AccountsLink


    {
        #region Constants



        /// <summary>
        /// Prefixed to the imported record's name and passed to the base ContractorImport and
        /// AgencyImport overloads once per row, before the row is matched or saved.
        /// </summary>
        private const string MESSAGE_IMPORTING ="Importing contractor: ";

        #region Queries
        /// <summary>
        /// Adds a single line to the SL_Allocation_Temp table in the Access DB
        /// </summary>
        /// <remarks>
        /// The line shoould then be processed by executing the AA_TRN_MULTI_ALLOCATE_S stored procedure
        /// </remarks>
        /// <value>Use ExecuteSQL() on the DataObject to run the query</value>
        /// <param name="@param_id">The SL_AL_ID field - group of records to allocate</param>
        /// <param name="@min">The SL_AL_VALUE field - The value that should be allocated, which should be the minimum of the amounts in the SL_Transactions table</param>
        /// <param name="@param_description">The header reference of the agency payment</param>
        private const string QUERY_SL_ALLOCATE_ADDLINE = " DECLARE @min float " +
                                              " SET @min = (SELECT " +
                                              " MIN(ST_UNALLOCATED) " +
                                              " FROM SL_TRANSACTIONS " +
                                              " WHERE ST_DESCRIPTION = @param_description AND ST_UNALLOCATED > 0)" +
                                              " INSERT INTO SL_ALLOCATION_TEMP(SL_AL_ID, " +
                                              " SL_AL_LINE_NUMBER, " +
                                              " SL_AL_STATUS, " +
                                              " SL_AL_PRIMARY, " +
                                              " SL_AL_USER_ID, " +
                                              " SL_AL_CURRENCY_SYMBOL, " +
                                              " SL_AL_VALUE) " +
                                              " SELECT @param_ID AS AL_ID, ROW_NUMBER() OVER(ORDER BY ST_PRIMARY DESC) +1 AS 'Row Number' , 0 As Status, ST_PRIMARY, ST_ALLOC_USER1, ST_CURRENCYCODE, @min As Gross FROM SL_TRANSACTIONS WHERE ST_DESCRIPTION = @param_description AND ST_UNALLOCATED > 0";
        #endregion


        /// <summary>
        /// The login account that is available to synchronize data with the accounts database.
        /// </summary>
        private static readonly string ACCESS_DATABASELOGIN = "MSTR";
        /// <summary>
        /// Fixed at true and never reassigned, so AgencyInvoiceAddLine, AgencyInvoicePost,
        /// AgencyInvoiceClear, AgencyInvoiceExists and AgencyInvoiceTableGetMaxID all take their
        /// sales-order branch. These five must agree on the table: lines written to SOP_TRN_TEMP
        /// can only be marked, cleared, counted or numbered by queries on SOP_TRN_TEMP and
        /// ORD_HEADER.
        /// </summary>
        readonly bool CreateAgencyInvoiceAsSalesOrders = true;

        #endregion



        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessAccountsLink"/> class. Initializes the members of the AccountsLink class.
        /// </summary>
        /// <param name="ID">The Id of the record - the database connection referred to by this class.</param>
        /// <remarks>Call Dispose on this object to release its resources</remarks>
        public AccessAccountsLink(int ID)
            : base(ID)
        {
            // The base constructor loads the link record for ID first. The database-name list
            // starts empty and is filled only by RefreshListOfExternalAccountsDatabases.
            listOflExternalAccountsDatabases = new StringList();
        }

        #endregion




        #region Methods




        #region Administration methods



        /// <summary>
        /// Gets the list of available databases for synchronization with the accounts database.
        /// </summary>
        public override bool RefreshListOfExternalAccountsDatabases()
        {
            // The list is emptied first, so a failed refresh leaves it empty rather than stale.
            listOflExternalAccountsDatabases.Clear();

            // The SQLServer object is disposed when the block ends, on every return path,
            // including the one from the catch.
            using (SQLServer sqlServer = new SQLServer())
            {
                try
                {
                    // A failed Connect returns false with the list already cleared, and no error
                    // is raised.
                    if (sqlServer.Connect() == true)
                    {
                        // Only the first result table is read. Each row's DatabaseName column
                        // becomes one entry, in the order the procedure returns the rows.
                        DataSet data =  sqlServer.OpenQueryWithResults("EXEC AccountsDatabaseLink_ListAvailable");

                        foreach (DataRow row in data.Tables[0].Rows)
                            listOflExternalAccountsDatabases.Add(row["DatabaseName"].ToString());

                        return true;
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    // An exception part-way through the rows is logged and returns false, and the
                    // list keeps only the names added before it.
                    Log.AddException(ex);
                    return false;
                }
            }
        }



        #endregion




        #region Contractor methods



        /// <summary>
        /// Returns the chosen helper's result unchanged: true only when the accounts procedure
        /// hands back a record ID other than -1. Error text is added to errorList only when an
        /// exception or a missing database name stops the sync.
        /// </summary>
        public override bool ContractorSynchronize(int contractorID, ref StringList errorList)
        {
            bool succesfullySynchronized = false;

            // With the resource nominal ledger, contractors are kept as cost resources. Otherwise
            // they are purchase-ledger accounts.
            if (Setting.Global.ResourceNominalLedger)
                succesfullySynchronized = SynchronizeResource(contractorID, ref errorList);
            else
                succesfullySynchronized = SynchronizePLAccount(contractorID, ref errorList);
            
            return succesfullySynchronized;
        }

        /// <summary>
        /// Builds the parameter set for AA_PL_ACCOUNT_INSERT_EDIT_S from the contractor, its title
        /// and occupation codes and its default bank account, then calls the procedure once. The
        /// reference, account name, surname, forenames and multi-currency flag are always sent.
        /// Every other contractor field is added only when it is not empty, so a blank local value
        /// is not sent at all.
        /// </summary>
        private bool SynchronizePLAccount(int contractorID, ref StringList errorList)
        {
            // Loaded before the try, so a failure while loading the contractor reaches the caller.
            // Once the try is entered, the finally disposes the contractor on every path.
            Contractor contractor = new Contractor(contractorID);
            // code, bankAccount and bank start as null so the finally block can tell which of them
            // were actually created.
            Code code = null;
            BankAccount bankAccount = null;
            Bank bank = null;
            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                // The DatabaseName field belongs to this link record, not to the contractor, and
                // names the accounts database to open.
                databaseName = GetFieldAsString("DatabaseName");

                // The empty-name check has its own try so the exception it raises is reported with
                // the general text and returns false here. It never reaches the outer catch and
                // its Log.AddException call.
                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                // Setting.Application turns the database name into the connection string that
                // every DataObject below uses through CustomConnectionString.
                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                // The return-value slot starts at -1. The ID passed by reference to data.Open
                // below is what the -1 test reads afterwards.
                data.AddParameter("@ID", -1, ParameterDirection.ReturnValue);

                // Insert flag 1 creates the account and 0 edits the existing one, based on whether
                // the reference is already present.
                if (this.ContractorExistsInAccounts(contractorID))
                    data.AddParameter("@PS_Insert_Flag", 0);
                else
                    data.AddParameter("@PS_Insert_Flag", 1);

                // Every procedure call and temp-table row in this class carries this same fixed
                // login as its user ID.
                data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);

                // Reference
                string reference = contractor.GetFieldAsString("Reference");
                // The contractor reference is the account code, and ContractorExistsInAccounts and
                // ContractorRemove also use it to find this account again. A reference changed
                // locally therefore makes the next sync insert a new account rather than edit the
                // old one.
                data.AddParameter("@PS_Account_Code", reference);

                // Title
                string title = string.Empty;

                try
                {
                    // The title is looked up only when TitleID is positive. The Code record's
                    // Description becomes both the contact title and the prefix of the account
                    // name.
                    if (contractor.GetFieldAsInt("TitleID") > 0)
                    {
                        code = new Code(contractor.GetFieldAsInt("TitleID"));
                        title = code.GetFieldAsString("Description");
                    }

                    if (title != string.Empty)
                        data.AddParameter("@PS_Contact_Title", title);
                }
                finally
                {
                    if (code != null)
                        code.Dispose();
                }

                // Name
                string fullName = string.Empty;

                // For example, a title of "Dr" gives "Dr " followed by the Helper.GetFullName
                // result, and the 20-character cut below is applied to the whole string.
                if (title != string.Empty)
                    fullName = title + " ";

                fullName = fullName + Helper.GetFullName(contractor.GetFieldAsString("Surname"), contractor.GetFieldAsString("Forenames"), false);

                // The account name is cut to its first 20 characters. For example, a 25-character
                // title and name keeps only the first 20.
                if (fullName.Length > 20)
                    fullName = fullName.Substring(0, 20);

                data.AddParameter("@PS_Account_Name", fullName);

                // Surname
                string surname = contractor.GetFieldAsString("Surname");
                data.AddParameter("@PS_Contact_Surname", surname);


                // Forenames
                string forenames = contractor.GetFieldAsString("Forenames");
                data.AddParameter("@PS_Contact_Fname", forenames);


                // Sent on every sync, whether true or false, unlike the optional text fields
                // below.
                bool isMultiCurrencyContractor = contractor.GetFieldAsBool("MultiCurr");
                data.AddParameter("@PS_Multi_Curr_Flag", isMultiCurrencyContractor);
                


                // Job title
                string jobTitle = string.Empty;

                try
                {
                    // Same pattern as the title: the occupation's Code description becomes the
                    // contact job title. It is left out when OccupationID is not positive or the
                    // description is empty.
                    if (contractor.GetFieldAsInt("OccupationID") > 0)
                    {
                        code = new Code(contractor.GetFieldAsInt("OccupationID"));
                        jobTitle = code.GetFieldAsString("Description");
                    }

                    if (jobTitle != string.Empty)
                        data.AddParameter("@PS_Contact_Job", jobTitle);
                }
                finally
                {
                    if (code != null)
                        code.Dispose();
                }


                // Address
                string address = contractor.GetFieldAsString("Address");

                // Address, town, county, postcode, country, telephone, mobile, fax and email all
                // follow one rule: each parameter is added only when the contractor field is not
                // an empty string.
                if (address != string.Empty)
                    data.AddParameter("@PS_Address", address);


                // Town
                string town = contractor.GetFieldAsString("Town");

                if (town != string.Empty)
                    data.AddParameter("@PS_Town", town);


                // County
                string county = contractor.GetFieldAsString("County");

                if (county != string.Empty)
                    data.AddParameter("@PS_County", county);


                // Postcode
                string postcode = contractor.GetFieldAsString("Postcode");

                if (postcode != string.Empty)
                    data.AddParameter("@PS_Postcode", postcode);


                // Country
                string country = contractor.GetFieldAsString("Country");

                if (country != string.Empty)
                    data.AddParameter("@PS_Country", country);


                // Telephone
                string telephone = contractor.GetFieldAsString("Telephone");

                if (telephone != string.Empty)
                    data.AddParameter("@PS_Phone", telephone);


                // Mobile
                string mobile = contractor.GetFieldAsString("Mobile");

                if (mobile != string.Empty)
                    data.AddParameter("@PS_Mobile_Number", mobile);


                // Fax
                string fax = contractor.GetFieldAsString("Fax");

                if (fax != string.Empty)
                    data.AddParameter("@PS_Fax", fax);


                // Email
                string email = contractor.GetFieldAsString("Email");

                if (email != string.Empty)
                    data.AddParameter("@PS_Email_Address", email);


                // User1
                if (Setting.Global.GetFieldAsString("UserSort1").Trim() != string.Empty)
                {
                    // A user sort field is sent only when two things hold: the matching global
                    // UserSort label is non-blank after trimming, and the contractor's own value
                    // is non-empty. A blank global label turns that field off for every
                    // contractor.
                    string userSort1 = contractor.GetFieldAsString("UserSort1");

                    if (userSort1 != string.Empty)
                        data.AddParameter("@PS_User1", userSort1);
                }

                // User2
                if (Setting.Global.GetFieldAsString("UserSort2").Trim() != string.Empty)
                {
                    string userSort2 = contractor.GetFieldAsString("UserSort2");

                    if (userSort2 != string.Empty)
                        data.AddParameter("@PS_User2", userSort2);
                }

                // User3
                if (Setting.Global.GetFieldAsString("UserSort3").Trim() != string.Empty)
                {
                    string userSort3 = contractor.GetFieldAsString("UserSort3");

                    if (userSort3 != string.Empty)
                        data.AddParameter("@PS_User3", userSort3);
                }


                // Bank account
                bankAccount = BankAccountList.GetDefaultBankAccountForContractor(contractorID);

                // All six values stay empty when the contractor has no default bank account. The
                // bank name, sort code, BACS reference and IBAN also stay empty when the account's
                // BankID is not positive, because all four are read inside that branch.
                string bankName = string.Empty;
                string bankAccountName = string.Empty;
                string bankAccountNumber = string.Empty;
                string sortCode = string.Empty;
                string bacs = string.Empty;
                string IBAN = string.Empty;

                try
                {
                    if (bankAccount != null)
                    {
                        bankAccountName = bankAccount.GetFieldAsString("Name");
                        bankAccountNumber = bankAccount.GetFieldAsString("Number");
                        
                        try
                        {
                            if (bankAccount.GetFieldAsInt("BankID") > 0)
                            {
                                bank = new Bank(bankAccount.GetFieldAsInt("BankID"));

                                if (bank != null)
                                {
                                    bankName = bank.GetFieldAsString("Name");
                                    sortCode = bank.GetFieldAsString("SortCode");
                                    bacs = bank.GetFieldAsString("BACS");
                                    IBAN = bankAccount.GetFieldAsString("IBAN");

                                }
                            }
                        }
                        finally
                        {
                            if (bank != null)
                                bank.Dispose();
                        }
                    }
                }
                finally
                {
                    if (bankAccount != null)
                        bankAccount.Dispose();
                }

                // Bank fields are sent only when they have a value. If the contractor has no
                // default bank account or bank, these parameters are left out.
                if (sortCode != string.Empty)
                    data.AddParameter("@PS_Bank_Sort", sortCode);

                if (bankAccountNumber != string.Empty)
                    data.AddParameter("@PS_Bank_Account_No", bankAccountNumber);

                if (bankAccountName != string.Empty)
                    data.AddParameter("@PS_Bank_Account_Name", bankAccountName);

                if (bankName != string.Empty)
                    data.AddParameter("@PS_Bank_Name", bankName);

                if (bacs != string.Empty)
                    data.AddParameter("@PS_BACS_Reference", bacs);

                if (IBAN != string.Empty)
                    data.AddParameter("@PS_IBAN_Number", IBAN);



                // ID starts at -1, the value the check below treats as failure, and is passed by
                // reference so data.Open can hand back the procedure's result.
                int ID = -1;
                data.Open("AA_PL_ACCOUNT_INSERT_EDIT_S", ref ID);

                // The procedure's return value is the new or edited record ID. If it stays -1, the
                // sync is reported as failed.
                if (ID != -1)
                    return true;

                return false;
            }
            catch (Exception exception)
            {
                // Any exception from the lookups, the parameter building or the procedure call
                // ends here. Three lines of text go to errorList for the user, and the exception
                // goes to the log.
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                // The finally releases the DataObject, the contractor, and any code, bank account
                // or bank record still referenced.
                if (data != null)
                    data.Dispose();

                if (contractor != null)
                    contractor.Dispose();

                if (code != null)
                    code.Dispose();

                if (bankAccount != null)
                    bankAccount.Dispose();

                if (bank != null)
                    bank.Dispose();
            }
        }

        /// <summary>
        /// Pushes the contractor as a cost resource through AA_CST_RESOURCE_INSERT_EDIT_S instead
        /// of as a purchase-ledger account. It sends only the reference as resource code, the name
        /// and the address. With ResourceNominalLedger set, ContractorExistsInAccounts looks in
        /// PRC_PRICE_RECS, so the insert/edit flag refers to these same resource records.
        /// </summary>
        private bool SynchronizeResource(int contractorID, ref StringList errorList)
        {
            Contractor contractor = new Contractor(contractorID);
            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                // As in SynchronizePLAccount, an empty DatabaseName is reported through errorList
                // and returns false before any connection is made.
                databaseName = GetFieldAsString("DatabaseName");

                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                data.AddParameter("@ID", -1, ParameterDirection.ReturnValue);

                if (this.ContractorExistsInAccounts(contractorID))
                    data.AddParameter("@PS_Insert_Flag", 0);
                else
                    data.AddParameter("@PS_Insert_Flag", 1);

                data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);

                string reference = contractor.GetFieldAsString("Reference");
                // The contractor reference is the resource code, which the existence check matches
                // against PRCODE.
                data.AddParameter("@PS_Resource_Code", reference);

                // Name
                string fullName = string.Empty;

                // Unlike the purchase-ledger account name, no title is prefixed here; the name is
                // just Helper.GetFullName of surname and forenames.
                fullName = fullName + Helper.GetFullName(contractor.GetFieldAsString("Surname"), contractor.GetFieldAsString("Forenames"), false);

                // The same 20-character cut applies to the resource name.
                if (fullName.Length > 20)
                    fullName = fullName.Substring(0, 20);

                data.AddParameter("@PS_Resource_Name", fullName);

                // Address
                string address = contractor.GetFieldAsString("Address");
                // The address is sent as the resource detail even when it is empty, unlike the
                // optional fields of the purchase-ledger path.
                data.AddParameter("@PS_Resource_Detail", address);
                
                int ID = -1;
                // Success is judged as for accounts: the procedure must return an ID other than
                // -1.
                data.Open("AA_CST_RESOURCE_INSERT_EDIT_S", ref ID);

                if (ID != -1)
                    return true;

                return false;
            }
            catch (Exception exception)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();

                if (contractor != null)
                    contractor.Dispose();
            }
        }

        /// <summary>
        /// Deletes the purchase-ledger account whose code is the contractor reference, through
        /// AA_PL_ACCOUNT_DELETE_S. The existence check runs before the try, so an exception from it
        /// reaches the caller instead of errorList. That includes the exception raised for an empty
        /// reference.
        /// </summary>
        public override bool ContractorRemove(int contractorID, ref StringList errorList)
        {
            // A contractor missing from the accounts database has nothing to delete, so this
            // counts as success.
            if (this.ContractorExistsInAccounts(contractorID) == false) //If the contractor does not exist in the external accounts database
                return true;

            // Loaded only after the existence check has shown there is something to delete.
            Contractor contractor = new Contractor(contractorID);
            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                databaseName = GetFieldAsString("DatabaseName");

                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                // Only the user ID and the account code are sent, so the procedure finds the
                // account by the contractor reference alone.
                data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);

                string reference = contractor.GetFieldAsString("Reference");
                data.AddParameter("@PS_Account_Code", reference);


                // The return value of Execute is not checked; the method returns true unless an
                // exception is raised.
                data.Execute("AA_PL_ACCOUNT_DELETE_S");
                
                return true;
            }
            catch (Exception exception)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (contractor != null)
                    contractor.Dispose();

                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Counts the rows in the accounts database that carry the contractor's reference, and
        /// returns true when the count is above zero. ResourceNominalLedger picks the query:
        /// PRC_PRICE_RECS by PRCODE, or PL_Accounts by SUCODE. There is no catch, so every
        /// exception goes to the caller, including the one for an empty reference. A query that
        /// fails without throwing returns false, which callers read as not present.
        /// </summary>
        protected override bool ContractorExistsInAccounts(int contractorID)
        {
            Contractor contractor = null;
            DataObject data = new DataObject();

            try
            {
                contractor = new Contractor(contractorID);

                string contractorReference = contractor.GetFieldAsString("Reference");

                // A contractor with no reference cannot be matched, so this throws rather than
                // returning false.
                if (contractorReference.Trim() == string.Empty)
                    throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "contractorReference");

                string queryForPL = "SELECT Count(SU_PRIMARY) FROM PL_Accounts WHERE SUCODE = @param";
                string queryForPRC = "SELECT Count(PRCODE)FROM PRC_PRICE_RECS WHERE PRCODE = @param";
                string query = null;
                // The existence check must use the same table the sync writes to: cost resources
                // or purchase-ledger accounts.
                if (Setting.Global.ResourceNominalLedger)
                    query = queryForPRC;
                else
                    query = queryForPL;

                data.AddParameter("@param", contractorReference);


                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                
                data.CustomConnectionString = connectionString;
                // scalar starts at -1, so a value left unchanged by OpenSQLScalar still fails the
                // greater-than-zero test.
                object scalar = -1;

                // The count comes back through the ref scalar. A false return from OpenSQLScalar
                // is also treated as not found.
                if (data.OpenSQLScalar("queryToFindContractor", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;
                    
                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();

                if (contractor != null)
                    contractor.Dispose();
            }
        }

        /// <summary>
        /// Imports every purchase-ledger account from the accounts database as a local contractor.
        /// The comma join with PL_Accounts2 drops any account that has no matching PL_Accounts2
        /// row. Each row goes to the private ContractorImport overload, whose result is not
        /// checked, so this returns true once the query opens even if some rows fail to save.
        /// </summary>
        public override bool ContractorImport(bool updateIfAlreadyExists, ref StringList errorList)
        {
            DataObject data = new DataObject();

            try
            {
                string SQLCommand = "SELECT SUCODE, SUNAME, SU_CONTACT_TITLE, SUADDRESS,SU_ADDRESS_USER1, SU_ADDRESS_USER2, SUPOSTCODE, SU_COUNTRY, SUPHONE, SUFAX, SU_BANK_SORT, SU_BANK_AC_NO, SU_BANK_AC_NAME, SU_BANK_BACSREF, SU_BANK_BANKNAME, SU_EMAIL, SUUSER1, SUUSER2, SUUSER3, PL_Accounts2.SU_IBAN_NO FROM PL_Accounts, PL_Accounts2 WHERE PL_Accounts2.SU_PRIMARY_2 = SU_PRIMARY";

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                // If the query does not open, nothing is imported and false is returned with no
                // message.
                if (data.OpenSQLCommand("queryToListContractors", SQLCommand, "SUCODE") == true)
                {
                    for (int index = 0; index < data.Count; index++)
                    {
                        string reference = data.GetFieldAsString(index, "SUCODE");
                        string fullName = data.GetFieldAsString(index, "SUNAME");
                        string title = data.GetFieldAsString(index, "SU_CONTACT_TITLE");
                        string address = data.GetFieldAsString(index, "SUADDRESS");
                        // SU_ADDRESS_USER1 and SU_ADDRESS_USER2 are taken as the contractor's town
                        // and county.
                        string town = data.GetFieldAsString(index, "SU_ADDRESS_USER1");
                        string county = data.GetFieldAsString(index, "SU_ADDRESS_USER2");
                        string postcode = data.GetFieldAsString(index, "SUPOSTCODE");
                        string country = data.GetFieldAsString(index, "SU_COUNTRY");
                        string telephone = data.GetFieldAsString(index, "SUPHONE");
                        string fax = data.GetFieldAsString(index, "SUFAX");
                        string email = data.GetFieldAsString(index, "SU_EMAIL");
                        string userSort1 = data.GetFieldAsString(index, "SUUSER1");
                        string userSort2 = data.GetFieldAsString(index, "SUUSER2");
                        string userSort3 = data.GetFieldAsString(index, "SUUSER3");
                        string bankName = data.GetFieldAsString(index, "SU_BANK_BANKNAME");
                        string branchName = data.GetFieldAsString(index, "SU_BANK_SORT");
                        string bankSortCode = data.GetFieldAsString(index, "SU_BANK_SORT");
                        string bankBACSReference = data.GetFieldAsString(index, "SU_BANK_BACSREF");
                        string bankIBANReference = data.GetFieldAsString(index, "SU_IBAN_NO");
                        string bankAccountNumber = data.GetFieldAsString(index, "SU_BANK_AC_NO");
                        string bankAccountName = data.GetFieldAsString(index, "SU_BANK_AC_NAME");

                        // The sort code fills both the branch field and the sort code field. For
                        // the branch it is wrapped in parentheses.
                        this.ContractorImport(reference, fullName, title, address, town, county, postcode, country, telephone, fax, email, userSort1, userSort2, userSort3, bankName, "(" + branchName + ")", bankSortCode, bankBACSReference, bankIBANReference, bankAccountNumber, bankAccountName, updateIfAlreadyExists, ref errorList);

                    }

                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                // Failures of the query itself are reported with the general retrieve-failed text.
                // A failure while saving a single row reaches this catch only if it throws.
                errorList.Add(AccountsLink.ERROR_RETRIEVEFAILED1 + "\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Creates or updates one local contractor from one accounts row. The row is matched on
        /// reference through Contractor.GetContractorIDFromReference, where -1 means no local
        /// contractor has it. Returns false only when UpdateFromValues or Save fails. An existing
        /// contractor skipped because updateIfAlreadyExists is false counts as success.
        /// </summary>
        private bool ContractorImport(string reference, string fullName, string title, string address, string town, string county, string postcode, string country, string telephone, string fax, string email, string userSort1, string userSort2, string userSort3, string bankName, string branchName, string bankSortCode, string bankBACSReference, string bankIBANReference, string bankAccountNumber, string bankAccountName, bool updateIfAlreadyExists, ref StringList errorList)
        {
            // The progress text goes to the base class before the match, so rows that end up
            // skipped are announced too.
            base.ContractorImport(MESSAGE_IMPORTING + fullName);

            int foundContractorID = Contractor.GetContractorIDFromReference(reference);

            Contractor contractor = null;

            try
            {
                if (foundContractorID == -1)
                {
                    // ID -1 builds a contractor with no existing local record behind it.
                    contractor = new Contractor(-1);
                }
                else
                {
                    contractor = new Contractor(foundContractorID);
                }

                // Operator precedence makes this read: new contractor (ID -1), OR existing
                // contractor AND updateIfAlreadyExists. New contractors are always created;
                // existing ones are only overwritten when the caller asks for it.
                if ((foundContractorID == -1) | ((foundContractorID == -1) == false) & updateIfAlreadyExists)
                {
                    // The first value passed to UpdateFromValues is this link record's own ID, not
                    // the contractor's.
                    int ID = this.GetFieldAsInt("ID");                                                 
                    // A false result here returns before Save, so nothing is written for this row.
                    if (contractor.UpdateFromValues(ID, reference, fullName, title, address, town, county, postcode, country, telephone, fax, email, userSort1, userSort2, userSort3, bankName, branchName, bankSortCode, bankBACSReference, bankIBANReference, bankAccountName, bankAccountNumber) == false)
                        return false;

                    // Save receives the shared errorList, and its result becomes this row's
                    // result.
                    return contractor.Save(ref errorList);
                }

                return true;
            }
            finally
            {
                if (contractor != null)
                    contractor.Dispose();
            }
        }



        #endregion




        #region Cost Centre methods

        /// <summary>
        /// Creates or edits the cost centre named nameOfCostCentre for a contract. The agency
        /// reference becomes the project code and the client name goes into the first user
        /// character field. The analysis code is the global AccessNominalCode, extended for foreign
        /// currencies. The contract, client, agency and currency are read before the try, so a
        /// failure while loading them reaches the caller.
        /// </summary>
        public override bool CostCentreSynchronize(int contractID, string nameOfCostCentre, ref StringList errorList)
        {
            Contract contract = new Contract(contractID);
            int clientID = contract.GetFieldAsInt("ClientID");
            int agencyID = contract.GetFieldAsInt("AgencyID");
            
            int currencyID = contract.GetFieldAsInt("CurrencyID");

            Client client = new Client(clientID);
            Agency agency = new Agency(agencyID, false);
            Currency currency = new Currency(currencyID);
            bool currencyDefault = true;
            // Default tells whether the contract currency is the home currency; only a non-default
            // currency changes the analysis code below.
            currencyDefault = currency.GetFieldAsBool("Default");
            string currencySymbol = currency.GetFieldAsString("Symbol");
            string contractNominalCode = Setting.Global.GetFieldAsString("AccessNominalCode");

            // A foreign-currency contract gets the currency extension on its analysis code.
            if (!currencyDefault)
                contractNominalCode += Helper.GetCurrencyAnalysisExtention(currencyID);

            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                databaseName = GetFieldAsString("DatabaseName");

                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                data.AddParameter("@ID", -1, ParameterDirection.ReturnValue);

                // CostCentreExists matches on the cost-centre name alone, so two contracts that
                // pass the same name edit one cost centre.
                if (this.CostCentreExists(nameOfCostCentre))
                    data.AddParameter("@PS_Insert_Flag", 0);
                else
                    data.AddParameter("@PS_Insert_Flag", 1);

                data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);

                string agencyReference = agency.GetFieldAsString("Reference");
                string clientName = client.GetFieldAsString("Name");

                data.AddParameter("@PS_CostCentre_Code", nameOfCostCentre);
                data.AddParameter("@PS_Project_Code", agencyReference);
                data.AddParameter("@PS_User_Char1", clientName);
                data.AddParameter("@PS_Analysis_Code", contractNominalCode);
                // The status is passed as the character 'A' on every sync, for new and edited cost
                // centres alike.
                data.AddParameter("@PS_CostCentre_Status", 'A');

                int ID = -1;
                data.Open("AA_CST_CENTRE_INSERT_EDIT_S", ref ID);

                // As with the other insert/edit procedures, only a returned ID other than -1
                // counts as success.
                if (ID != -1)
                    return true;

                return false;
            }
            catch (Exception exception)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();

                if (contract != null)
                    contract.Dispose();
            }
        }

        /// <summary>
        /// Counts CST_COSTCENTRE rows with this code and returns true only when the count is above
        /// zero. There is no catch, so exceptions reach CostCentreSynchronize, whose catch reports
        /// them.
        /// </summary>
        private bool CostCentreExists(string ccCode)
        {
            DataObject data = new DataObject();

            try
            {
                string query = "SELECT Count(CC_CODE) FROM CST_COSTCENTRE WHERE CC_CODE = @param";
                data.AddParameter("@param", ccCode);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);


                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToFindCostCentre", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;

                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        #endregion




        #region Agency methods



        /// <summary>
        /// Creates or edits the agency's sales-ledger account through AA_SL_ACCOUNT_INSERT_EDIT_S.
        /// When ResourceNominalLedger is set, it also creates or edits a cost project for the
        /// agency through AA_CST_PROJECT_INSERT_EDIT_S. Unlike the contractor sync, every address
        /// and contact field is sent even when it is empty.
        /// </summary>
        public override bool AgencySynchronize(int agencyID, ref StringList errorList)
        {
            Agency agency = new Agency(agencyID, false);
            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                databaseName = GetFieldAsString("DatabaseName");

                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                data.AddParameter("@ID", -1, ParameterDirection.ReturnValue);

                // AgencyExists throws for an agency with no reference. The call is inside the try,
                // so that is reported through errorList and returns false.
                if (this.AgencyExists(agencyID) == true)
                    data.AddParameter("@PS_Insert_Flag", 0);
                else
                    data.AddParameter("@PS_Insert_Flag", 1);

                data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);

                string reference = agency.GetFieldAsString("Reference");
                // The agency reference is the account code. AgencyExists, the address methods and
                // the invoice lines all use it to find this account.
                data.AddParameter("@PS_Account", reference);

                string accountNumber = agency.GetFieldAsString("AccountNo");
                // The local AccountNo is stored in the account's first user field, not as the
                // account code.
                data.AddParameter("@PS_User1", accountNumber);


                // Name
                string agencyName = agency.GetFieldAsString("Name");
                data.AddParameter("@PS_Name", agencyName);


                // Address
                string address = agency.GetFieldAsString("Address");
                data.AddParameter("@PS_Address", address);


                // Town
                string town = agency.GetFieldAsString("Town");
                // Town and county go into the two user-definable address fields of the account.
                data.AddParameter("@PS_Address_User1", town);

                // County
                string county = agency.GetFieldAsString("County");
                data.AddParameter("@PS_Address_User2", county);


                // Postcode
                string postcode = agency.GetFieldAsString("Postcode");
                data.AddParameter("@PS_Postcode", postcode);

                // Country
                string country = agency.GetFieldAsString("Country");
                data.AddParameter("@PS_Country", country);

                // The e-mail subject is the same fixed text for every agency.
                string subject = "Invoice email";
                data.AddParameter("@PS_Inv_Email_Subject", subject);

                // Email
                string email = agency.GetFieldAsString("Email");
                data.AddParameter("@PS_Email", email);

                int flag;
                // InvoiceByEmail selects 4 as the invoice document destination, and any other case
                // gives 0. The value is sent as @PS_Inv_Doc_Dest below.
                if (agency.GetFieldAsBool("InvoiceByEmail"))
                    flag = 4;
                else
                    flag = 0;

                // MultiCurr is sent as 1 or 0 in @PS_Any_Currency.
                if (agency.GetFieldAsBool("MultiCurr"))
                    data.AddParameter("@PS_Any_Currency", 1);
                else
                    data.AddParameter("@PS_Any_Currency", 0);

                data.AddParameter("@PS_Inv_Doc_Dest", flag);

                int ID = -1;
                // The account call comes before the project call. The account's returned ID
                // decides the result, even though it is checked only after the project call.
                data.Open("AA_SL_ACCOUNT_INSERT_EDIT_S", ref ID);

                // Create a new project if using Resource nominal ledger
                if (Setting.Global.ResourceNominalLedger == true)
                {
                    // The project uses the agency reference as both its code and its customer
                    // account, which ties it to the sales-ledger account just written. Its own
                    // returned ID2 is not checked, so a project call that fails without throwing
                    // does not change the result.
                    DataObject dataResource = new DataObject();
                    dataResource.CustomConnectionString = connectionString;
                    dataResource.AddParameter("@ID", -1, ParameterDirection.ReturnValue);
                    dataResource.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                    dataResource.AddParameter("@PS_Project_Code", reference);
                    dataResource.AddParameter("@PS_Customer_Account", reference);
                    dataResource.AddParameter("@PS_Project_Name", agencyName);
                    dataResource.AddParameter("@PS_Charge_Rate_Type", 1);
                    dataResource.AddParameter("@PS_Source", 'A');
                    dataResource.AddParameter("@PS_Project_Status", 'A');

                    int ID2 = -1;
                    dataResource.Open("AA_CST_PROJECT_INSERT_EDIT_S", ref ID2);
                }


                if (ID != -1)
                    return true;

                return false;
            }
            catch (Exception exception)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);
                // This catch also logs the message and stack trace as a plain message, in addition
                // to the exception entry.
                Log.AddMessage(exception.Message + "\r\n" + exception.StackTrace);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();

                if (agency != null)
                    agency.Dispose();
            }
        }

        /// <summary>
        /// Counts SL_Accounts rows whose CUCODE is the agency reference and returns true only when
        /// the count is above zero. An agency with no reference throws, and since there is no
        /// catch, every exception reaches the caller.
        /// </summary>
        private bool AgencyExists(int agencyID)
        {
            Agency agency = null;
            DataObject data = new DataObject();

            try
            {
                agency = new Agency(agencyID, false);

                string agencyReference = agency.GetFieldAsString("Reference");

                if (agencyReference.Trim() == string.Empty)
                    throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "agencyReference");

                // Any sales-ledger account with this code makes the agency count as present,
                // whatever its other fields hold.
                string query = "SELECT Count(CU_PRIMARY) FROM SL_Accounts WHERE CUCODE = @param";
                data.AddParameter("@param", agencyReference);


                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);


                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToFindAgency", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;

                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();

                if (agency != null)
                    agency.Dispose();
            }
        }

        /// <summary>
        /// Imports every sales-ledger account as a local agency, in the same way ContractorImport
        /// handles purchase-ledger accounts. The comma join keeps only accounts that have an
        /// SL_ACCOUNTS2 row. Each row goes to the private AgencyImport overload, and the per-row
        /// results are not checked.
        /// </summary>
        public override bool AgencyImport(bool updateIfAlreadyExists, ref StringList errorList)
        {
            DataObject data = new DataObject();

            try
            {
                string SQLCommand = "SELECT CUCODE, CUNAME, CUADDRESS, CUPOSTCODE, CU_COUNTRY, CU_ADDRESS_USER1, CU_ADDRESS_USER2, CUPHONE, CUPHONE2, CUCONTACT, CUFAX, CU_EMAIL, CU_CONTACT_FIRSTNAME, CU_CONTACT_SURNAME FROM SL_ACCOUNTS, SL_ACCOUNTS2 WHERE SL_Accounts2.CU_PRIMARY_2 = CU_PRIMARY";

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                if (data.OpenSQLCommand("queryToListAgencies", SQLCommand, "CUCODE") == true)
                {
                    for (int index = 0; index < data.Count; index++)
                    {
                        string reference = data.GetFieldAsString(index, "CUCODE");
                        string fullName = data.GetFieldAsString(index, "CUNAME");
                        string address = data.GetFieldAsString(index, "CUADDRESS");
                        string telephone = data.GetFieldAsString(index, "CUPHONE");
                        string fax = data.GetFieldAsString(index, "CUFAX");
                        string email = data.GetFieldAsString(index, "CU_EMAIL");
                        string surname = data.GetFieldAsString(index, "CU_CONTACT_SURNAME");
                        string firstname = data.GetFieldAsString(index, "CU_CONTACT_FIRSTNAME");
                        string postcode = data.GetFieldAsString(index, "CUPOSTCODE");
                        string country = data.GetFieldAsString(index, "CU_COUNTRY");
                        string county = data.GetFieldAsString(index, "CU_ADDRESS_USER2");
                        string town = data.GetFieldAsString(index, "CU_ADDRESS_USER1");

                        // The arguments follow the private overload's own order, which differs
                        // from the order in which the columns were read.
                        this.AgencyImport(reference, fullName, address, firstname, surname, telephone, fax, email, postcode, country, county, town, updateIfAlreadyExists, ref errorList);
                    }

                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                errorList.Add(AccountsLink.ERROR_RETRIEVEFAILED1 + "\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Creates or updates one local agency from one accounts row, matched on reference by
        /// Agency.GetAgencyIDFromReference, where -1 means no match. An existing agency left alone
        /// because updateIfAlreadyExists is false counts as success.
        /// </summary>
        private bool AgencyImport(string reference, string fullName, string address, string firstname, string surname, string telephone, string fax, string email, string postcode, string country, string county, string town, bool updateIfAlreadyExists, ref StringList errorList)
        {
            base.AgencyImport(MESSAGE_IMPORTING + fullName);

            int foundAgencyID = Agency.GetAgencyIDFromReference(reference);

            Agency agency = null;

            try
            {
                if (foundAgencyID == -1)
                {
                    agency = new Agency(-1, true);
                }
                else
                {
                    agency = new Agency(foundAgencyID, false);
                }

                // Same precedence rule as in ContractorImport: a new agency is always saved, and
                // an existing one only when updateIfAlreadyExists is true.
                if ((foundAgencyID == -1) | ((foundAgencyID == -1) == false) & updateIfAlreadyExists)
                {
                    // As in ContractorImport, the first value passed to UpdateFromValues is this
                    // link record's ID.
                    int ID = this.GetFieldAsInt("ID");

                    if (agency.UpdateFromValues(ID, reference, fullName, address, firstname, surname, telephone, fax, email, postcode, country, county, town) == false)
                        return false;

                    return agency.Save(ref errorList);
                }

                return true;
            }
            finally
            {
                if (agency != null)
                    agency.Dispose();
            }
        }



        #endregion



        #region Agency address methods





        #region Address-specific methods

        /// <summary>
        /// Sends every address link of the agency to the accounts database through
        /// AA_EDIT_SL_ADDRESS_S, all under the agency's account code. The per-address returned IDs
        /// are not checked. Only an exception stops the loop and returns false, and addresses
        /// written before it stay written. An agency with no addresses returns true without calling
        /// the procedure.
        /// </summary>
        public override bool AgencyAddressSynchronize(int agencyID, ref StringList errorList)
        {
            // The list is created before the try but disposed in its finally, which also runs on
            // the early return for a missing database name.
            AgencyAddressLinkList addresses = new AgencyAddressLinkList(agencyID);

            string agencyReference = string.Empty;

            // Only the reference is needed, so the agency is released straight away. A failure
            // while loading it reaches the caller.
            using (Agency agency = new Agency(agencyID, false))
            {
                agencyReference = agency.GetFieldAsString("Reference");
            }


            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                databaseName = GetFieldAsString("DatabaseName");

                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                int agencyAddressID = -1;

                for (int index = 0; index < addresses.Count; index++)
                {
                    // One DataObject is reused for every address, so each pass clears the previous
                    // parameters.
                    data.Parameters.Clear();

                    // The address link's local ID drives both the existence check and the user
                    // text field written below.
                    agencyAddressID = addresses.GetFieldAsInt(index, "ID");

                    data.AddParameter("@ID", -1, ParameterDirection.ReturnValue);

                    // Address number 0 asks the procedure to create a new address. An existing
                    // address is edited under its current number.
                    if (this.AgencyAddressExists(agencyAddressID) == true)
                    {
                        int addressNumber = this.AgencyAddressGetNumber(agencyAddressID);

                        data.AddParameter("@PS_Address_Number", addressNumber);
                    }
                    else
                        data.AddParameter("@PS_Address_Number", 0);

                    data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);

                    string agencyRef = agencyReference;
                    // Every address of the agency is filed under the same account code, read once
                    // before the loop.
                    data.AddParameter("@PS_Account_Code", agencyRef);


                    // Address (Details)
                    string address = addresses.GetFieldAsString(index, "Details");
                    data.AddParameter("@PS_Address", address);

                    // Town
                    string town = addresses.GetFieldAsString(index, "Town");
                    // Town and county go into the first and second definable address fields.
                    data.AddParameter("@PS_Definable_Address_1", town);


                    // County
                    string county = addresses.GetFieldAsString(index, "County");
                    data.AddParameter("@PS_Definable_Address_2", county);


                    // Postcode
                    string postcode = addresses.GetFieldAsString(index, "Postcode");
                    data.AddParameter("@PS_Postcode", postcode);


                    // Country
                    string country = addresses.GetFieldAsString(index, "Country");
                    data.AddParameter("@PS_Country", country);


                    // Email
                    string email = addresses.GetFieldAsString(index, "Email");
                    data.AddParameter("@PS_Email_Address", email);

                    string id = addresses.GetFieldAsInt(index, "ID").ToString();
                    // The local address link ID is stored in the address's user text field.
                    // AgencyAddressExists and AgencyAddressGetNumber find the address again by
                    // that text.
                    data.AddParameter("@PS_User_Text_1", id);

                    // The type is compared case-insensitively with the Invoice enum name to choose
                    // the default invoice address.
                    if (addresses.GetFieldAsString(index, "Type").ToString().ToUpper() == AgencyAddressLink.AgencyAddressTypes.Invoice.ToString().ToUpper())
                        data.AddParameter("@PS_Def_Invoice_Address", 1);
                    else
                        data.AddParameter("@PS_Def_Invoice_Address", 0);

                    int ID = -1;
                    // Each pass makes its own procedure call, and the loop moves on to the next
                    // address whatever ID comes back.
                    data.Open("AA_EDIT_SL_ADDRESS_S", ref ID);
                }

                return true;
            }
            catch (Exception exception)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (addresses != null)
                    addresses.Dispose();

                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Deletes one agency address from the accounts database through AA_SL_ADDRESS_DELETE_S.
        /// The agency reference is found through the address link. The address number is found
        /// through the user text field that AgencyAddressSynchronize wrote. If no address carries
        /// this link ID, that lookup gives -1, and -1 is what is sent as the address number.
        /// </summary>
        public override bool AgencyAddressRemove(int agencyAddressLinkID, ref StringList errorList)
        {
            // -1 is the unsaved-record ID, so there is no link to look up.
            if (agencyAddressLinkID == -1)
                throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "agencyAddressLinkID");

            int agencyID = -1;

            // The link and the agency are read before the try, so failures while loading them
            // reach the caller rather than errorList.
            using (AgencyAddressLink agencyAddressLink = new AgencyAddressLink(agencyAddressLinkID))
            {
                agencyID = agencyAddressLink.GetFieldAsInt("AgencyID");
            }

            string agencyReference = string.Empty;

            using (Agency agency = new Agency(agencyID, false))
            {
                agencyReference = agency.GetFieldAsString("Reference");
            }

            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                databaseName = GetFieldAsString("DatabaseName");

                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                data.AddParameter("@PS_AccountCode", agencyReference);
                data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);


                // The number lookup throws for -1, but that case was already rejected at the top
                // of this method.
                int addressNumber = this.AgencyAddressGetNumber(agencyAddressLinkID);
                data.AddParameter("@PS_AddressNumber", addressNumber);


                // The return value of Execute is not checked; only an exception makes this method
                // return false.
                data.Execute("AA_SL_ADDRESS_DELETE_S");

                return true;
            }
            catch (Exception exception)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Counts SL_ADDRESSES rows whose AD_USERTEXT1 equals the link ID written as text, and
        /// returns true when the count is above zero. The ID is compared as a string because
        /// AgencyAddressSynchronize stores it in that text field. There is no catch.
        /// </summary>
        private bool AgencyAddressExists(int agencyAddressLinkID)
        {
            if (agencyAddressLinkID == -1)
                throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "agencyAddressID");

            DataObject data = new DataObject();

            try
            {
                string query = "SELECT Count(SL_AD_PRIMARY) FROM SL_ADDRESSES WHERE AD_USERTEXT1 = @param";
                data.AddParameter("@param", agencyAddressLinkID.ToString());

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToFindAgencyAddress", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;

                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Returns the AD_CODE of the address whose AD_USERTEXT1 holds this link ID. It returns -1
        /// when the query does not open or the code is not positive. There is no catch, so
        /// exceptions reach the caller.
        /// </summary>
        private int AgencyAddressGetNumber(int agencyAddressID)
        {
            if (agencyAddressID == -1)
                throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "agencyAddressID");

            DataObject data = new DataObject();

            try
            {
                string query = "SELECT AD_CODE FROM SL_ADDRESSES WHERE AD_USERTEXT1 = @param";
                data.AddParameter("@param", agencyAddressID.ToString());

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToGetAgencyAddressNum", query, ref scalar) == true)
                {
                    // Only a positive address code counts as found. Any other result returns -1.
                    if (Convert.ToInt32(scalar) > 0)
                        return Convert.ToInt32(scalar);

                    return -1;
                }

                return -1;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        #endregion




        #endregion



        #region Agency payment methods



        /// <summary>
        /// Writes one sales-ledger payment line for a single allocation, marks it for posting and
        /// allocates it against the invoice. The amount is the allocation's Amount. The payment
        /// supplies the reference, received date, agency and currency. The nominal code comes from
        /// the agency's default bank account for that currency.
        /// </summary>
        public override bool AgencyPaymentCreate(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {
            if (agencyPaymentAllocation == null)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyPaymentAllocation");

            decimal value;
            value = default(decimal);

            value = agencyPaymentAllocation.GetFieldAsDecimal("Amount");

            int agencyPaymentID = agencyPaymentAllocation.GetFieldAsInt("AgencyPaymentID");

            string agencyPaymentReference = string.Empty;
            DateTime agencyPaymentDate = DateTime.Today;
            int agencyID = -1;
            int currencyID = -1;

            using (AgencyPayment agencyPayment = new AgencyPayment(agencyPaymentID))
            {
                agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");
                // A missing ReceivedDate makes this cast throw, and nothing in this method catches
                // it.
                agencyPaymentDate = (DateTime)agencyPayment.GetFieldAsDateTime("ReceivedDate");
                agencyID = agencyPayment.GetFieldAsInt("AgencyID");
                currencyID = agencyPayment.GetFieldAsInt("CurrencyID");

            }

            string currencySymbol = string.Empty;
            string currencyCode = string.Empty;
            bool currencyDefault = true;
            decimal currencyRate = 0.0m;

            using (DataObject data = new DataObject())
            {
                data.AddParameter("ID", currencyID);
                data.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                data.Open("Currency_GetByIDWithRate");

                currencySymbol = data.GetFieldAsString("Symbol");
                currencyCode = data.GetFieldAsString("CurrencyCode");
                currencyDefault = data.GetFieldAsBool("Default");
                // Unlike the AgencyPayment overload, the day rate is kept even for the home
                // currency. AgencyPaymentAddLine divides by it only when currencyDefault is false,
                // so a home payment still posts its amount unconverted, but the rate is stored in
                // SL_CURRENCY_RATE as read.
                currencyRate = data.GetFieldAsDecimal("CurrencyDayRateValue");
            }  

            string agencyNominalCode = string.Empty;
            string agencyReference = string.Empty;

            using (Agency agency = new Agency(agencyID, false))
            {        
                agencyReference = agency.GetFieldAsString("Reference");       
                
                // The bank account used is the agency's default for the payment currency, so
                // payments in different currencies can take their nominal codes from different
                // bank accounts.
                using (BankAccount bankAccount = BankAccountList.GetDefaultBankAccountForAgency(agencyID, currencyID))
                {
                    int BatchCodeID = bankAccount.GetFieldAsInt("BatchCodeID");
                    if (BatchCodeID > 0)
                    {
                        using (BatchCode batchCode = new BatchCode(BatchCodeID))
                        {
                            if (!string.IsNullOrEmpty(batchCode.GetFieldAsString("AnalysisCode")))
                                agencyNominalCode = batchCode.GetFieldAsString("AnalysisCode");
                        }                        
                    }
                }
                                
            }


            // The nominal code comes only from the batch code on the agency's default bank account
            // for this currency. No batch code, or an empty analysis code, leaves it empty, and
            // the empty code fails validation here.
            if (IsSalesLedgerNominalCodeValid(agencyNominalCode) == false)
            {
                errorList.Add(AccountsLink.ERROR_SALESLEDGERNOMINALCODEINVALID);
                Log.AddMessage(agencyNominalCode + " The specified sales ledger nominal code for the external accounts database is invalid.");

                return false;
            }

            // The invoice reference is passed as the line's header detail, which becomes
            // SL_TRAN_DESCRIPTION. It is passed again as the description the allocation step
            // searches for.
            int agencyInvoiceID = agencyPaymentAllocation.GetFieldAsInt("AgencyInvoiceID");

            string invoiceReference = string.Empty;

            using (AgencyInvoice agencyInvoice = new AgencyInvoice(agencyInvoiceID))
            {
                invoiceReference = agencyInvoice.GetFieldAsString("Reference");
            }


            // The order matters: the payment line is written with status 0, then marked for
            // posting, then allocated against the invoice. A failure after the line is written
            // clears every temp row with this payment reference.
            if (this.AgencyPaymentAddLine(agencyPaymentAllocation.ID, agencyPaymentReference, agencyReference, agencyPaymentDate, invoiceReference, agencyNominalCode, value, agencyPaymentAllocation.ID.ToString(), currencyDefault, currencyCode, currencySymbol, currencyRate, ref errorList) == true)
            {
                // AgencyPaymentPost marks every SL_TRN_TEMP row that has this payment reference,
                // not only the line just written.
                if (this.AgencyPaymentPost(agencyPaymentReference, ref errorList) == true)
                {
                    // The invoice ID doubles as the SL_ALLOCATION_TEMP group ID. The invoice
                    // reference selects, by ST_DESCRIPTION, the SL_TRANSACTIONS rows to allocate.
                    if (this.AgencyPaymentAllocate(agencyInvoiceID, invoiceReference, currencySymbol, currencyDefault, ref errorList) == true)
                        return true;
                }

                this.AgencyPaymentClear(agencyPaymentReference);
                return false;
            }

            // When the line itself fails, nothing is cleared and false is returned.
            return false;
        }

        /// <summary>
        /// Re-links an existing payment to an invoice instead of writing a new line. Every
        /// SL_TRANSACTIONS row whose header reference is the payment reference gets the invoice
        /// reference as its description, and then the payment's temp rows are marked for posting.
        /// The Payment analysis code must be a valid sales-ledger code, or the method stops before
        /// touching the accounts database.
        /// </summary>
        public override bool AgencyPaymentUpdate(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {
            if (agencyPaymentAllocation == null)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyPaymentUpdate");

            string agencyNominalCode = string.Empty;

            using (ContractorPaymentAccountsAnalysisCode contractorPaymentAccountsAnalysisCode = new ContractorPaymentAccountsAnalysisCode(ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Payment))
            {
                agencyNominalCode = contractorPaymentAccountsAnalysisCode.GetFieldAsString("AnalysisCode");
            }

            if (this.IsSalesLedgerNominalCodeValid(agencyNominalCode) == false)
            {
                errorList.Add(AccountsLink.ERROR_SALESLEDGERNOMINALCODEINVALID);

                return false;
            }

            decimal value = agencyPaymentAllocation.GetFieldAsDecimal("Amount");

            int agencyPaymentID = agencyPaymentAllocation.GetFieldAsInt("AgencyPaymentID");

            string agencyPaymentReference = string.Empty;
            string currencySymbol = string.Empty;
            DateTime agencyPaymentDate = DateTime.Today;
            bool success = false;

            int agencyInvoiceID = agencyPaymentAllocation.GetFieldAsInt("AgencyInvoiceID");

            string invoiceReference = string.Empty;

            using (AgencyInvoice agencyInvoice = new AgencyInvoice(agencyInvoiceID))
            {
                invoiceReference = agencyInvoice.GetFieldAsString("Reference");

            }


            using (AgencyPayment agencyPayment = new AgencyPayment(agencyPaymentID))
            {
                currencySymbol = Helper.GetCurrencySymbol(agencyPayment.GetFieldAsInt("CurrencyID"));

                agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");
                // A missing ReceivedDate makes this cast throw, and the method has no catch around
                // it.
                agencyPaymentDate = (DateTime)agencyPayment.GetFieldAsDateTime("ReceivedDate");

                bool currencyDefault = true;

                using (DataObject data = new DataObject())
                {
                    data.AddParameter("ID", agencyPayment.GetFieldAsInt("CurrencyID"));
                    data.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                    data.Open("Currency_GetByIDWithRate");

                    currencyDefault = data.GetFieldAsBool("Default");
                }  



            }


            #region Update sql
            DataObject accessData = null;

            try
            {                
                accessData = new DataObject();

                // The transaction description is repointed to the invoice reference. The
                // allocation queries select transactions by ST_DESCRIPTION, so this links the
                // payment to that invoice.
                string accessQuery = "UPDATE SL_TRANSACTIONS SET ST_DESCRIPTION = @param_description WHERE (ST_HEADER_REF = @param_header)";
                accessData.AddParameter("@param_description", invoiceReference);
                accessData.AddParameter("@param_header", agencyPaymentReference);

                string accessDatabaseName = GetFieldAsString("DatabaseName");
                string accessConnectionString = Setting.Application.GetDatabaseConnectionString(accessDatabaseName);
                accessData.CustomConnectionString = accessConnectionString;
                // The result of ExecuteSQL decides whether posting follows. A false result returns
                // false without clearing anything.
                success = accessData.ExecuteSQL(accessQuery);
            }
            catch (Exception exception)
            {
                errorList.Add("An agency payment could not be updated in the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (accessData != null)
                    accessData.Dispose();
            }
            #endregion

            if (success)
            {
                // Posting marks the SL_TRN_TEMP rows that have the payment reference; if marking
                // fails, those rows are deleted by the same reference.
                if (this.AgencyPaymentPost(agencyPaymentReference, ref errorList) == true)
                {
                    return true;
                }

                this.AgencyPaymentClear(agencyPaymentReference);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Posts a whole agency payment, not tied to an invoice, as one sales-ledger line and marks
        /// it for posting, with no allocation afterwards. Removal goes through the same path with
        /// the amount negated. The payment's own ID is the temp transaction ID and, as text, the
        /// line detail, where the allocation overload uses the allocation ID.
        /// </summary>
        public override bool AgencyPaymentCreate(AgencyPayment agencyPayment, bool removed, ref StringList errorList)
        {
            if (agencyPayment == null)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyPayment");

            decimal value = agencyPayment.GetFieldAsDecimal("Amount");

            // A removed payment is posted as the same amount with its sign reversed, which cancels
            // the original.
            if (removed == true)
                value = -1 * value;
            
            int agencyPaymentID = agencyPayment.GetFieldAsInt("ID");
 
            string agencyPaymentReference = string.Empty;
            DateTime agencyPaymentDate = DateTime.Today;
            int agencyID = -1;

            // A missing ReceivedDate makes this cast throw before anything is written.
            agencyPaymentDate = (DateTime)agencyPayment.GetFieldAsDateTime("ReceivedDate");
            int currencyID = agencyPayment.GetFieldAsInt("CurrencyID");

            string currencySymbol = string.Empty;
            string currencyCode = string.Empty;
            bool currencyDefault = true;
            decimal currencyRate = 0.0m;

            using (DataObject data = new DataObject())
            {
                data.AddParameter("ID", currencyID);
                data.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                data.Open("Currency_GetByIDWithRate");

                currencySymbol = data.GetFieldAsString("Symbol");
                currencyCode = data.GetFieldAsString("CurrencyCode");
                currencyDefault = data.GetFieldAsBool("Default");
                // The home currency always uses a rate of 1, so AgencyPaymentAddLine posts the
                // amount unconverted.
                if (currencyDefault) currencyRate = 1.0m; else currencyRate = data.GetFieldAsDecimal("CurrencyDayRateValue");                
            }  

            agencyID = agencyPayment.GetFieldAsInt("AgencyID");

            string agencyNominalCode = string.Empty;
            string agencyReference = string.Empty;

            using (Agency agency = new Agency(agencyID, false))
            {
                agencyReference = agency.GetFieldAsString("Reference");        

                // As in the allocation overload, the nominal code comes from the batch code on the
                // agency's default bank account in the payment currency.
                using (BankAccount bankAccount = BankAccountList.GetDefaultBankAccountForAgency(agencyID, currencyID))
                {
                    int BatchCodeID = bankAccount.GetFieldAsInt("BatchCodeID");
                    if (BatchCodeID > 0)
                    {
                        using (BatchCode batchCode = new BatchCode(BatchCodeID))
                        {
                            if (!string.IsNullOrEmpty(batchCode.GetFieldAsString("AnalysisCode")))
                                agencyNominalCode = batchCode.GetFieldAsString("AnalysisCode");
                        }
                    }
                }
                                
            }


            agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");

            // AgencyPaymentAddLine rejects an empty header detail, so an unallocated payment uses
            // this fixed text.
            string headerDetail = "N/A";

            // An empty or unknown nominal code stops here with a message in errorList, and nothing
            // is written.
            if (IsSalesLedgerNominalCodeValid(agencyNominalCode) == false)
            {
                errorList.Add(AccountsLink.ERROR_SALESLEDGERNOMINALCODEINVALID);

                return false;
            }

            if (this.AgencyPaymentAddLine(agencyPayment.ID, agencyPaymentReference, agencyReference, agencyPaymentDate, headerDetail, agencyNominalCode, value, agencyPayment.ID.ToString(), currencyDefault, currencyCode, currencySymbol, currencyRate, ref errorList) == true)
            {
                if (this.AgencyPaymentPost(agencyPaymentReference, ref errorList) == true)
                {
                    return true;
                }

                this.AgencyPaymentClear(agencyPaymentReference);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Inserts one payment line into SL_TRN_TEMP at status 0. The caller's allocation or
        /// payment ID becomes SL_TRAN_ID, the line number is always 0, the type is PAY, and the
        /// line is flagged not to batch. The payment reference on the line is what
        /// AgencyPaymentPost and AgencyPaymentClear match on.
        /// </summary>
        private bool AgencyPaymentAddLine(int IDOfAgencyPaymentAllocation, string agencyPaymentReference, string agencyReference, DateTime date, string headerDetail, string nominalAccount, decimal value, string lineDetail, bool currencyDefault, string currencyCode, string currencySymbol, decimal currencyRate, ref StringList errorList)
        {
            // These checks run before the try, so a violation throws to the caller instead of
            // being reported in errorList. An exception from the insert itself is reported and
            // returns false.
            if (agencyPaymentReference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyPaymentReference");

            if (agencyReference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyReference");

            if (Helper.IsValidDate(date) == false)
                throw Log.ArgumentOutOfRangeException(null, MethodInfo.GetCurrentMethod(), "date");

            if (headerDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "headerDetail");

            if (nominalAccount == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "nominalAccount");

            if (Helper.IsValidDecimal(value) == false)
                throw Log.ArgumentOutOfRangeException(null, MethodInfo.GetCurrentMethod(), "value");

            if (lineDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "lineDetail");

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = " INSERT INTO SL_TRN_TEMP(SL_TRAN_ID, SL_DETAIL_LINE_NO, SL_STATUS_TEMP, " +
                               " SL_USER_ID, " +
                               " SL_TRANSACTION_TYPE, SL_CUSTOMER_CODE, " +
                               " SL_TRAN_REFERENCE, SL_TRAN_DATE, SL_TRAN_DESCRIPTION, SL_DETAIL_ANALYSIS_CODE, " +
                               " SL_DETAIL_HOME_VALUE, " +
                               " SL_DETAIL_DESCRIPTION, SL_DO_NOT_BATCH, SL_CURRENCY_TYPE, SL_CURRENCYCODE, SL_CURRENCYSYMBOL, SL_CURRENCY_RATE, SL_DETAIL_CURR_GROSS, SL_CURRENCY_RATE_CHNGED)" +
                               " VALUES(@param_agencyPaymentAllocationID, @param_lineNo, 0, @param_user, @param_type, @param_agency, @param_agencyPaymentRef, " +
                               " @param_date, @param_header, @param_nominal, @param_value, @param_detail, 1, @param_currencyType, @param_currencyCode, @param_currencySymbol, @param_currencyRate, @param_currencyGross, 1)";



                data.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                data.AddParameter("@param_agencyPaymentAllocationID", IDOfAgencyPaymentAllocation);
                data.AddParameter("@param_agencyPaymentRef", agencyPaymentReference);

                data.AddParameter("@param_type", "PAY");
                data.AddParameter("@param_lineNo", 0);
                data.AddParameter("@param_agency", agencyReference);
                data.AddParameter("@param_date", date);
                data.AddParameter("@param_header", headerDetail);
                data.AddParameter("@param_nominal", nominalAccount);
                // The home value is the foreign amount divided by the rate, rounded to 2 places,
                // while @param_currencyGross keeps the amount as entered. For example, 120 at a
                // rate of 1.2 posts 100 as home value and 120 as currency gross. A zero rate skips
                // the division and posts the amount unchanged.
                if (!currencyDefault && currencyRate != 0.0m)
                    data.AddParameter("@param_value", Helper.Round(value / currencyRate, 2));
                else
                    data.AddParameter("@param_value", value);
                // Callers pass an ID as text here. AgencyPaymentRemove depends on this value,
                // because it searches the detail descriptions for it.
                data.AddParameter("@param_detail", lineDetail);


                // "H" marks a home-currency line and "D" a foreign one. The same distinction is
                // used for the nominal journal lines below.
                if (currencyDefault)
                    data.AddParameter("@param_currencyType", "H");
                else
                    data.AddParameter("@param_currencyType", "D");

                data.AddParameter("@param_currencyCode", currencyCode);
                data.AddParameter("@param_currencySymbol", currencySymbol);
                data.AddParameter("@param_currencyRate", currencyRate);
                data.AddParameter("@param_currencyGross", value);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                // The result of ExecuteSQL is returned as it is, and a false result leaves
                // errorList unchanged.
                return data.ExecuteSQL(query);
            }
            catch (Exception exception)
            {
                errorList.Add("An agency payment could not be created in the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Marks as ready, by setting status 2, every SL_TRN_TEMP row with this transaction
        /// reference, whatever its current status. Invoices use AgencyInvoicePost instead, which
        /// targets SOP_TRN_TEMP while invoices are created as sales orders.
        /// </summary>
        public override bool AgencyPaymentPost(string reference, ref StringList errorList)
        {
            if (reference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "reference");

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "UPDATE sl_trn_temp SET sl_status_temp = 2 WHERE (sl_tran_reference = @param)";
                data.AddParameter("@param", reference);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                return data.ExecuteSQL(query);
            }
            catch (Exception exception)
            {
                errorList.Add("An agency payment could not be created in the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Deletes every SL_TRN_TEMP row that carries this reference. There is no catch, so a
        /// failure during the delete throws to the caller, which has already decided to return
        /// false.
        /// </summary>
        private bool AgencyPaymentClear(string agencyPaymentReference)
        {
            if (agencyPaymentReference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyPaymentReference");

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "DELETE FROM sl_trn_temp WHERE (sl_tran_reference = @param)";
                data.AddParameter("@param", agencyPaymentReference);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                return data.ExecuteSQL(query);
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Chooses the next free transaction ID for a ledger's temp table; for example, a current
        /// maximum of 41 gives 42. A maximum of 0 or less, or a query that does not open, leaves
        /// the ID at 1.
        /// </summary>
        private int GetTempTableID(LedgerList Ledger)
        {
            int tempTableID = 1;

            string query = "SELECT MAX(NL_TRAN_ID) FROM NL_TRN_TEMP";
            // Nominal is the default: any other LedgerList value queries NL_TRN_TEMP.
            if (Ledger == LedgerList.Purchase)
                query = "SELECT MAX(PL_TRAN_ID) FROM PL_TRN_TEMP";
            else if (Ledger == LedgerList.Sales)
                query = "SELECT MAX(SL_TRAN_ID) FROM SL_TRN_TEMP";


            DataObject data = new DataObject();

            try
            {

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToFindMaxID", query, ref scalar) == true)
                {

                    // An empty table gives NULL, so numbering starts at 1. Otherwise the new ID is
                    // one above the highest in the chosen ledger's temp table.
                    if (Convert.IsDBNull(scalar))
                    {
                        tempTableID = 1;
                    }
                    else
                    {
                        if (Convert.ToInt32(scalar) > 0)
                            tempTableID = Convert.ToInt32(scalar) + 1;
                    }

                }

            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }

            return tempTableID;
        }

        public override bool ContractorPaymentPost(int ContractorPaymentID, ref StringList errorList)
        {
            try
            {                
                bool success = false;
                using (ContractorPayment contractorPayment = new ContractorPayment(ContractorPaymentID))
                {
                    // The nominal transaction ID is one above the current maximum in NL_TRN_TEMP.
                    // All lines of this payment share it and are told apart by line number.
                    int tranId = GetTempTableID(LedgerList.Nominal);
                    int lineNo = 1;  
                    int intCurrency = contractorPayment.GetFieldAsInt("CurrencyID");

                    // The journal account for the net line is this link record's
                    // PayrollPaymentCode field.
                    string strAnalCode = GetFieldAsString("PayrollPaymentCode");
                    decimal dValue = contractorPayment.GetFieldAsDecimal("Net");

                    string strDetail = "";
                    string strSupp = "";

                    string strSymbol = string.Empty;
                    string strCode = string.Empty;
                    // The currency extension travels as the CurrencyISO argument.
                    // ContractorPaymentPostLine appends it to the journal account only on non-home
                    // lines.
                    string strCodeExt = Helper.GetCurrencyAnalysisExtention(intCurrency);
                    // Starts as H and becomes D only when the payment currency's Default flag is
                    // false.
                    string strISOxfield = "H";
                    decimal curDayRate;

                    using (Currency curr = new Currency(intCurrency))
                    {
                        strSymbol = curr.GetFieldAsString("Symbol").Trim();
                        strCode = curr.GetFieldAsString("Code").Trim();

                        if (!curr.GetFieldAsBool("Default"))
                            strISOxfield = "D";

                        curDayRate = curr.DayRate;
                    }
                                
                    // The placeholder reference and description are replaced by the contractor
                    // reference and the invoice reference before any line is written.
                    string strReference = "Tran Ref";
                    using (Contractor cont = contractorPayment.GetContractor())
                    {
                        strReference = cont.GetFieldAsString("Reference");        
                    }

                    int intAgencyID = 0;
                    string strDesc = "Salary payment";
                    using (AgencyInvoice agencyInvoice = contractorPayment.GetAgencyInvoice())
                    {
                        intAgencyID = agencyInvoice.GetFieldAsInt("AgencyID");
                        strDesc = agencyInvoice.GetFieldAsString("Reference");
                    }

                    string strAnal = "";
                    // The contra analysis code comes from the batch code on the agency's default
                    // bank account in the payment currency.
                    using (BatchCode batchCode = new BatchCode(contractorPayment.GetAgency().GetDefaultBankAccount(intCurrency).GetFieldAsInt("BatchCodeID")))
                        strAnal = batchCode.GetFieldAsString("AnalysisCode");
                    
                    
                    // strAnal is passed as the gross contra on every line, including the MaltaSS
                    // lines, so all lines of this transaction share one contra account.
                    success = this.ContractorPaymentPostLine(tranId, lineNo, strAnal, strReference, strDesc, strAnalCode, dValue, strDetail, strSupp, strSymbol, strCode, strCodeExt, strISOxfield, curDayRate, ref errorList);

                    // Extra employee and employer contribution lines are added only for this
                    // scheme type, and only when the amounts are non-zero. They are always posted
                    // as home currency.
                    if (ContractorPaymentScheme.GetSchemeTypeFromSchemeID(contractorPayment.GetFieldAsInt("PaySchemeID")) == ContractorPaymentScheme.SchemeTypes.MaltaSS)
                    {
                        if (contractorPayment.GetFieldAsDecimal("EmployeeNI") != 0 || contractorPayment.GetFieldAsDecimal("EmployerNI") != 0)
                        {
                            // Resetting strISOxfield to H also carries into the prepaid-card call
                            // below, which receives it as its currency type.
                            strISOxfield = "H";

                            using (Agency agency = new Agency(intAgencyID, false))
                            {

                                if (contractorPayment.GetFieldAsDecimal("EmployeeNI") != 0)
                                {
                                    dValue = contractorPayment.GetFieldAsDecimal("EmployeeNI");
                                    lineNo = lineNo + 1;
                                    // The employee amount posts to the analysis code of the
                                    // agency's MaltaSSeeBatchCodeID batch code, and the employer
                                    // amount to that of MaltaSSerBatchCodeID.
                                    using (BatchCode batchCode = new BatchCode(agency.GetFieldAsInt("MaltaSSeeBatchCodeID")))
                                        strAnalCode = batchCode.GetFieldAsString("AnalysisCode");

                                    success = this.ContractorPaymentPostLine(tranId, lineNo, strAnal, strReference, strDesc, strAnalCode, dValue, strDetail, strSupp, strSymbol, strCode, strCodeExt, strISOxfield, curDayRate, ref errorList);
                                }

                                if (contractorPayment.GetFieldAsDecimal("EmployerNI") != 0)
                                {
                                    dValue = contractorPayment.GetFieldAsDecimal("EmployerNI");
                                    lineNo = lineNo + 1;
                                    using (BatchCode batchCode = new BatchCode(agency.GetFieldAsInt("MaltaSSerBatchCodeID")))
                                        strAnalCode = batchCode.GetFieldAsString("AnalysisCode");
                                    
                                    success = this.ContractorPaymentPostLine(tranId, lineNo, strAnal, strReference, strDesc, strAnalCode, dValue, strDetail, strSupp, strSymbol, strCode, strCodeExt, strISOxfield, curDayRate, ref errorList);
                                }
                            }

                            

                        }

                    }

                    // The processing procedure runs only if the last line written succeeded.
                    // Prepaid-card lines follow under their own transaction ID.
                    if (success)
                    {
                        string databaseName = GetFieldAsString("DatabaseName");
                        string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                        DataObject Data = new DataObject();
                        // The processing procedure gets the shared transaction ID and process
                        // status 2. The header primary it returns in ID is not checked.
                        Data.AddParameter("@PS_TRN_TEMP_ID", tranId);
                        Data.AddParameter("@PS_USER_ID", ACCESS_DATABASELOGIN);
                        Data.AddParameter("@PS_Proccess_Status", 2);  
                        Data.CustomConnectionString = connectionString;
                        Data.AddParameter("@PS_Header_Primary", -1, System.Data.ParameterDirection.ReturnValue);
                        int ID = -1;
                        Data.Open("AA_PROCESS_NL_TRN_TEMP_S", ref ID);

                        // The result of the prepaid-card posting replaces the overall result. If a
                        // payment has no prepaid-card lines, this returns true.
                        success = this.ContractorPaymentPostPrePaidCardLines(ContractorPaymentID, ref errorList, strSymbol, strCode, strCodeExt, strISOxfield, curDayRate, strDesc, strReference);
                    }

                    return success;
                }

            }
            catch (Exception exp)
            {
                // Any exception is logged and returns false, and lines already written to
                // NL_TRN_TEMP are left as they are.
                Log.AddException(exp);
                return false;

            }


        }
       
        /// <summary>
        /// Writes one nominal journal line for each prepaid-card bank account among the payment's
        /// lines, under a fresh transaction ID, then runs the processing procedure for them. Card
        /// lines are numbered from 2, since lineNo starts at 1 and is raised before each line; two
        /// card lines get numbers 2 and 3. Returns true when there were no card lines, and
        /// otherwise the result of the last line written.
        /// </summary>
        private bool ContractorPaymentPostPrePaidCardLines(int ContractorPaymentID, ref StringList errorList, string CurrencySymbol, string CurrencyCode, string CurrencyISO, string CurrencyType, decimal CurrencyRate,string Description, string TranReference)
        {
            try
            {                
                bool success = false;

                using (ContractorPayment contractorPayment = new ContractorPayment(ContractorPaymentID))
                {
                    // The new ID is taken after the first transaction's lines were written, so it
                    // lies above them in NL_TRN_TEMP.
                    int tranId = GetTempTableID(LedgerList.Nominal);
                    int lineNo = 1;  
                    int intCurrency = contractorPayment.GetFieldAsInt("CurrencyID");
                    
                    string strAnalCode = "";
                    decimal dValue;
                    dValue = 0m;
                    
                    string strDetail = "";
                    string strSupp = "";
                    
                    // Every card line posts to this fixed journal account text. Non-home lines get
                    // the currency extension appended by ContractorPaymentPostLine.
                    string strJournal = "6170-";

                    ContractorPaymentLine objContractorPaymentLine = contractorPayment.GetLines();

                    for (int intCount = 0; intCount < objContractorPaymentLine.Count; intCount++)
                    {
                        int intBankAccountID = objContractorPaymentLine.GetFieldAsInt(intCount, "BankAccountID");
                        // The loop stops at the first line without a bank account, so lines after
                        // it are not examined.
                        if (intBankAccountID < 1)
                            break;

                        using (BankAccount bankAcc = new BankAccount(intBankAccountID))
                        {
                            // Lines whose bank account is not a prepaid card are skipped without
                            // stopping the loop.
                            if (bankAcc.IsPrePaidCard())
                            {
                                lineNo = lineNo + 1;

                                int intBatchCodeID = bankAcc.GetFieldAsInt("BatchCodeID");
                                if (intBatchCodeID > 0)
                                {
                                    BatchCode objBatchCode = new BatchCode(intBatchCodeID);

                                    strAnalCode = objBatchCode.GetFieldAsString("AnalysisCode");

                                    // A foreign payment gets the currency extension on its
                                    // analysis code, so it posts to the currency-specific account.
                                    if (Helper.GetDefaultCurrencyID() != intCurrency)
                                    {
                                        strAnalCode = strAnalCode + Helper.GetCurrencyAnalysisExtention(intCurrency);
                                    }
                                }

                                // The card line's own Value is posted, with the batch code's
                                // analysis code as the gross contra.
                                dValue = objContractorPaymentLine.GetFieldAsDecimal(intCount, "Value");
                                // Description and TranReference come from the caller, so card
                                // lines carry the same invoice reference and contractor reference
                                // as the main payment lines.
                                success = this.ContractorPaymentPostLine(tranId, lineNo, strAnalCode, TranReference, Description, strJournal, dValue, strDetail, strSupp, CurrencySymbol, CurrencyCode, CurrencyISO, CurrencyType, CurrencyRate, ref errorList);
                            }
                        }
                    }


                    // The processing procedure runs only when the last card line written
                    // succeeded.
                    if (success)
                    {
                        string strCONTRACTORDataBaseName = GetFieldAsString("DatabaseName");
                        string CONTRACTORConnectionString = Setting.Application.GetDatabaseConnectionString(strCONTRACTORDataBaseName);
                        DataObject Data = new DataObject();

                        Data.AddParameter("@PS_TRN_TEMP_ID", tranId);
                        Data.AddParameter("@PS_USER_ID", ACCESS_DATABASELOGIN);
                        Data.AddParameter("@PS_Proccess_Status", 2);
                        Data.CustomConnectionString = CONTRACTORConnectionString;
                        Data.AddParameter("@PS_Header_Primary", -1, System.Data.ParameterDirection.ReturnValue);

                        int ID = -1;
                        Data.Open("AA_PROCESS_NL_TRN_TEMP_S", ref ID);
                    }

                    // lineNo still at 1 means no card line was written, which counts as success.
                    return success || lineNo == 1;
                }
            }
            catch (Exception exp)
            {
                Log.AddException(exp);
                return false;

            }


        }

        /// <summary>
        /// Inserts one journal line into NL_TRN_TEMP that is already at status 2, so no separate
        /// marking step follows; the caller runs AA_PROCESS_NL_TRN_TEMP_S on the transaction ID
        /// instead. The line is dated today and posted as a debit against the journal account, with
        /// PaymentAnalysis as the gross contra. It is flagged both to post the contra and not to
        /// batch.
        /// </summary>
        private bool ContractorPaymentPostLine(int TranID, int LineNo, string PaymentAnalysis, string TranReference, string Description, string JournalAccount, decimal Value, string JournalReference, string DetailDescription, string CurrencySymbol, string CurrencyCode, string CurrencyISO, string CurrencyType, decimal CurrencyRate, ref StringList errorList)
        {
            // Every journal line is posted as a debit. The contra side comes from @NL_POST_CONTRA
            // with the gross contra account.
            string strCrDr = "DR";
            DataObject Data = null;

            try
            {
                Data = new DataObject();

                string query = " INSERT INTO [NL_TRN_TEMP](" +
                " NL_TRAN_ID " +
                " ,NL_DETAIL_LINE_NO " +
                " ,NL_STATUS_TEMP " +
                " ,NL_USER_ID " +
                " ,NL_MODULE " +
                " ,NL_TRANSACTION_TYPE " +
                " ,NL_GROSS_CONTRA " +
                " ,NL_TRAN_REFERENCE " +
                " ,NL_CURRENCYSYMBOL " +
                " ,NL_CURRENCYCODE " +
                " ,NL_CURRENCY_TYPE" +
                " ,NL_CURRENCY_RATE " +
                " ,NL_TRANSACTION_DATE " +
                " ,NL_DESCRIPTION " +
                " ,NL_CREDIT_DEBIT_TRANSACTION " +
                " ,NL_JOURNAL_ACCOUNT " +
                " ,NL_HOME_TRANSACTION_VALUE " +
                " ,NL_CURRENCY_GROSS " +
                " ,NL_DETAIL_DATE" +
                " ,NL_DETAIL_JNL_REFERENCE " +
                " ,NL_DETAIL_DESCRIPTION " +
                " ,NL_POST_CONTRA " +
                " ,NL_DO_NOT_BATCH " +
                " )" +
                " VALUES (" +

                " @NL_TRAN_ID " +
                " ,@NL_DETAIL_LINE_NO " +
                " ,@NL_STATUS_TEMP " +
                " ,@NL_USER_ID " +
                " ,@NL_MODULE " +
                " ,@NL_TRANSACTION_TYPE " +
                " ,@NL_GROSS_CONTRA " +
                " ,@NL_TRAN_REFERENCE " +
                " ,@NL_CURRENCYSYMBOL " +
                " ,@NL_CURRENCYCODE " +
                " ,@NL_CURRENCY_TYPE" +
                " ,@NL_CURRENCY_RATE " +
                " ,@NL_TRANSACTION_DATE " +
                " ,@NL_DESCRIPTION " +
                " ,@NL_CREDIT_DEBIT_TRANSACTION " +
                " ,@NL_JOURNAL_ACCOUNT " +
                " ,@NL_HOME_TRANSACTION_VALUE " +
                " ,@NL_CURRENCY_GROSS " +
                " ,@NL_DETAIL_DATE" +
                " ,@NL_DETAIL_JNL_REFERENCE " +
                " ,@NL_DETAIL_DESCRIPTION " +
                " ,@NL_POST_CONTRA " +
                " ,@NL_DO_NOT_BATCH " +
                " )";


                Data.AddParameter("@NL_TRAN_ID", TranID);
                Data.AddParameter("@NL_DETAIL_LINE_NO", LineNo);
                Data.AddParameter("@NL_STATUS_TEMP", 2);
                Data.AddParameter("@NL_USER_ID", ACCESS_DATABASELOGIN);
                Data.AddParameter("@NL_MODULE", "NL");
                Data.AddParameter("@NL_TRANSACTION_TYPE", "JNL");

                Data.AddParameter("@NL_TRAN_REFERENCE", TranReference);
                Data.AddParameter("@NL_CURRENCYSYMBOL", CurrencySymbol);
                Data.AddParameter("@NL_CURRENCYCODE", CurrencyCode);
                Data.AddParameter("@NL_CURRENCY_TYPE", CurrencyType);
                Data.AddParameter("@NL_CURRENCY_RATE", CurrencyRate);
                // Both the transaction date and the detail date are today's date, not the payment
                // date.
                Data.AddParameter("@NL_TRANSACTION_DATE", DateTime.Today);
                Data.AddParameter("@NL_DESCRIPTION", Description);
                Data.AddParameter("@NL_CREDIT_DEBIT_TRANSACTION", strCrDr);


                // Home lines carry the home value, with the currency gross set to 0. Foreign lines
                // carry the currency gross with home value 0, and get the currency extension
                // appended to the journal account.
                if (CurrencyType == "H")
                {
                    // Only the exact string "H" takes this branch; "D" and any other value are
                    // treated as foreign.
                    Data.AddParameter("@NL_HOME_TRANSACTION_VALUE", Value);
                    Data.AddParameter("@NL_CURRENCY_GROSS", 0);
                    Data.AddParameter("@NL_GROSS_CONTRA", PaymentAnalysis);

                    Data.AddParameter("@NL_JOURNAL_ACCOUNT", JournalAccount);
                }
                else
                {
                    Data.AddParameter("@NL_HOME_TRANSACTION_VALUE", 0);
                    Data.AddParameter("@NL_CURRENCY_GROSS", Value);
                    Data.AddParameter("@NL_GROSS_CONTRA", PaymentAnalysis);
                    Data.AddParameter("@NL_JOURNAL_ACCOUNT", JournalAccount + CurrencyISO);

                }
                Data.AddParameter("@NL_DETAIL_DATE", DateTime.Today);
                Data.AddParameter("@NL_DETAIL_JNL_REFERENCE", JournalReference);
                Data.AddParameter("@NL_DETAIL_DESCRIPTION", DetailDescription);
                Data.AddParameter("@NL_POST_CONTRA", 1);
                Data.AddParameter("@NL_DO_NOT_BATCH", 1);


                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                Data.CustomConnectionString = connectionString;
                // The result of ExecuteSQL is returned unchanged. Exceptions are reported with the
                // agency-payment text and logged.
                return Data.ExecuteSQL(query);

            }
            catch (Exception exception)
            {
                errorList.Add("An agency payment could not be created in the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (Data != null)
                    Data.Dispose();
            }

        }

        /// <summary>
        /// Deletes the posted sales-ledger transaction for one allocation through
        /// AA_SLTRN_DELETE_S. It finds the transaction's primary key from the payment reference and
        /// the allocation ID, and fails with a message when no key is found.
        /// </summary>
        public override bool AgencyPaymentRemove(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList)
        {
            if (agencyPaymentAllocation == null)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyPaymentAllocation");

            int agencyPaymentID = agencyPaymentAllocation.GetFieldAsInt("AgencyPaymentID");


            string agencyPaymentReference = string.Empty;

            using (AgencyPayment agencyPayment = new AgencyPayment(agencyPaymentID))
            {
                agencyPaymentReference = agencyPayment.GetFieldAsString("Reference");
            }

            // The key is found through the detail line whose description holds the allocation ID,
            // which is how AgencyPaymentAddLine stores it. No match returns an empty string and
            // the removal fails.
            string primary = this.AgencyPaymentGetKey(agencyPaymentAllocation.ID, agencyPaymentReference);

            if (primary == string.Empty)
            {
                errorList.Add(ERROR_UPDATEPAYMENTFAILED1);
                return false;
            }

            DataObject data = null;

            try
            {
                string connectionString = string.Empty;
                string databaseName = string.Empty;

                databaseName = GetFieldAsString("DatabaseName");

                try
                {
                    if (databaseName.Trim() == string.Empty)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "databaseName");
                }
                catch (ArgumentNullException exception)
                {
                    errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                    errorList.Add(exception.ToString() + "\r\n");
                    errorList.Add("Refer this error and the application log file to support.");

                    return false;
                }

                connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data = new DataObject();
                data.CustomConnectionString = connectionString;

                data.AddParameter("@PS_User_Id", ACCESS_DATABASELOGIN);
                // The key is passed as the string read from ST_PRIMARY.
                data.AddParameter("@PS_Primary", primary);


                // The return value of Execute is not checked; only an exception returns false.
                data.Execute("AA_SLTRN_DELETE_S");

                return true;
            }
            catch (Exception exception)
            {
                errorList.Add("The details for this item could not be synchronized with the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Finds the ST_PRIMARY of the sales-ledger transaction that holds this allocation's
        /// payment line. It looks for a PAY detail with this payment reference as header and the
        /// allocation ID, as text, as description, joined to SL_TRANSACTIONS through the header
        /// key. Returns an empty string when the query does not open or finds nothing. There is no
        /// catch.
        /// </summary>
        private string AgencyPaymentGetKey(int paymentAllocationID, string agencyPaymentReference)
        {
            DataObject data = null;

            try
            {

                data = new DataObject();

                string query = " SELECT ST_PRIMARY FROM SL_PL_NL_DETAIL, SL_TRANSACTIONS WHERE SL_PL_NL_DETAIL.DET_TYPE = 'PAY' AND SL_PL_NL_DETAIL.DET_DESCRIPTION = @param_agencyAllocationID AND SL_PL_NL_DETAIL.DET_HEADER_REF = @param_agencyPaymentRef AND SL_PL_NL_DETAIL.DET_HEADER_KEY = SL_TRANSACTIONS.ST_HEADER_KEY";
                // The allocation ID is matched as text, the form in which AgencyPaymentAddLine
                // stored it in the line detail.
                data.AddParameter("@param_agencyAllocationID", paymentAllocationID.ToString());
                data.AddParameter("@param_agencyPaymentRef", agencyPaymentReference);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                // scalar starts as an empty string, so a value left unchanged also becomes an
                // empty key.
                object scalar = string.Empty;

                if (data.OpenSQLScalar("queryToFindPaymentKey", query, ref scalar) == true)
                {
                    // A missing row can come back as null, which becomes an empty key and is
                    // treated by the caller as not found.
                    if (scalar != null)
                        return scalar.ToString();

                    return string.Empty;
                }

                return string.Empty;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }



        #endregion



        #region Agency invoice methods



        /// <summary>
        /// Builds a sales order or credit note in SOP_TRN_TEMP from timesheets, then marks its
        /// lines for processing. There is one line per non-expense or billable-expense item, plus
        /// an optional admin fee line, all under one new order ID. The first timesheet's contract
        /// fixes the currency, agency and contractor for the whole set. Codes are validated first,
        /// then lines are written in order, and the run stops at the first failure.
        /// </summary>
        public override bool AgencyInvoiceCreate(int[] IDsOfTimesheets, string agencyInvoiceReference, DateTime invoiceDate, decimal AdminFee, decimal VAT, AgencyInvoice.AgencyInvoiceTypes InvoiceType, ref StringList errorList)
        {
            Timesheet timesheet = null;
            Contract contract = null;

            #region Locals
            // decOriginalCognitoValue holds the contract currency's day rate, and
            // decOriginalAccessValue holds the unconverted pay rate of the line being written.
            string strCurrencyCode = "";
            decimal decOriginalCognitoValue = 0.0m;
            decimal decOriginalAccessValue = 0.0m;
            bool isDefaultCurrency = false;
            #endregion Locals

            // The first timesheet fixes the contract, and with it the currency and agency, for the
            // whole invoice. Every timesheet passed in is billed to that one agency.
            timesheet = new Timesheet(IDsOfTimesheets[0]);
            contract = new Contract(timesheet.GetFieldAsInt("ContractID"));
            int currencyId = contract.GetFieldAsInt("CurrencyID");

            using (DataObject currencyData = new DataObject())
            {
                currencyData.AddParameter("ID", currencyId);
                currencyData.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                // The rate row is read once for the whole invoice, so every line uses the same day
                // rate.
                currencyData.Open("Currency_GetByIDWithRate");

                strCurrencyCode = currencyData.GetFieldAsString("CurrencyCode");
                isDefaultCurrency = currencyData.GetFieldAsBool("Default");
                decOriginalCognitoValue = currencyData.GetFieldAsDecimal("CurrencyDayRateValue");
            }

            // For the home currency the rate is forced to 1, whatever the rate row returned.
            if (isDefaultCurrency)
                decOriginalCognitoValue = decimal.One;


            if (IDsOfTimesheets.Length < 1)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "IDsOfTimehseets");

            if (agencyInvoiceReference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyInvoiceReference");

            if (Helper.IsValidDate(invoiceDate) == false)
                throw Log.ArgumentOutOfRangeException(null, MethodInfo.GetCurrentMethod(), "date");


            // AccessNominalCode is the fallback analysis code for items without a batch code, and
            // the code of the admin fee line.
            string contractNominalCode = Setting.Global.GetFieldAsString("AccessNominalCode");

            if (!isDefaultCurrency)
                contractNominalCode += Helper.GetCurrencyAnalysisExtention(currencyId);

            // All nominal and VAT codes are checked before anything is written, so an invalid
            // setup fails without leaving temp rows.
            if (this.IsSalesLedgerNominalCodeValid(contractNominalCode) == false)
            {
                errorList.Add(AccountsLink.ERROR_SALESLEDGERNOMINALCODEINVALID);

                return false;
            }

            // Both VAT codes are validated because AgencyInvoiceAddLine picks one or the other for
            // each line, depending on whether that line's VAT is positive.
            string vatNominalCode = Setting.Global.GetFieldAsString("AccessVATCode");

            if (this.IsVATCodeValid(vatNominalCode) == false)
            {
                errorList.Add(string.Format(AccountsLink.ERROR_VATCODEINVALID, vatNominalCode));

                return false;
            }

            vatNominalCode = Setting.Global.GetFieldAsString("AccessZeroVATCode");

            if (this.IsVATCodeValid(vatNominalCode) == false)
            {
                errorList.Add(string.Format(AccountsLink.ERROR_VATCODEINVALID, vatNominalCode));

                return false;
            }



            try
            {
                timesheet = new Timesheet(IDsOfTimesheets[0]);
                contract = new Contract(timesheet.GetFieldAsInt("ContractID"));
                int contractorID = contract.GetFieldAsInt("ContractorID");
                currencyId = contract.GetFieldAsInt("CurrencyID");
                int agencyID = contract.GetFieldAsInt("AgencyID");

                // The agency must already have a sales-ledger account, and its reference becomes
                // the account on every SOP line.
                if (this.AgencyExists(agencyID) == false)
                {
                    errorList.Add(AgencyInvoice.ERROR_AGENCYMISSING);
                    return false;
                }


                // The invoice reference must not already exist in the accounts database. For sales
                // orders this is checked against ORD_HEADER descriptions.
                if (this.AgencyInvoiceExists(agencyInvoiceReference) == true)
                {
                    errorList.Add(AgencyInvoice.ERROR_INVOICEALREADYEXISTS);
                    return false;
                }


                Agency agency = null;

                string agencyReference = string.Empty;

                try
                {
                    agency = new Agency(agencyID, false);
                    agencyReference = agency.GetFieldAsString("Reference");
                }
                finally
                {
                    if (agency != null)
                        agency.Dispose();
                }


                string contractorReference;

                using (Contractor contractor = new Contractor(contractorID))
                {
                    // The contractor reference is sent as the customer reference on every line,
                    // and AgencyInvoiceAddLine throws if it is empty.
                    contractorReference = contractor.GetFieldAsString("Reference");
                }

                // The first timesheet is released here, and the loop reloads each timesheet, the
                // first one included.
                if (timesheet != null)
                    timesheet.Dispose();

                // The invoice reference is used both as the header detail, stored as
                // SOP_ORDER_DESCRIPTION, and as the key that AgencyInvoicePost and
                // AgencyInvoiceClear match on.
                string reference = agencyInvoiceReference;
                bool success = true;
                // The temp-table order ID is one above the current maximum. An empty table returns
                // 0, so the first ID is 1.
                int IdOfTempTable = this.AgencyInvoiceTableGetMaxID() + 1;
                string strTimesheetDate = string.Empty;
                string strTimesheetPeriod = string.Empty;
                int intLineNumber = 0;

                // The && success condition stops the loop from moving on to further timesheets
                // once a line has failed.
                for (int sheetCount = 0; sheetCount < IDsOfTimesheets.Length && success; sheetCount++)
                {

                    // Each timesheet and its item list are disposed at the end of their own pass,
                    // whether the pass ends normally, breaks or returns.
                    TimesheetItemList list = null;

                    try
                    {
                        timesheet = new Timesheet(IDsOfTimesheets[sheetCount]);
                        list = new TimesheetItemList(IDsOfTimesheets[sheetCount]);

                        for (int count = 0; count < list.Count; count++)
                        {
                            // Included lines are all non-expense items plus expenses flagged as
                            // billable. Non-billable expenses never reach the accounts.
                            if ((list.GetFieldAsBool(count, "IsExpense") == false) || (list.GetFieldAsBool(count, "IsExpenseBillable") == true))
                            {
                                string description = list.GetFieldAsString(count, "Name");
                                decimal units = list.GetFieldAsDecimal(count, "Units");

                                // Negative pay must be shown
                                bool deduction = list.GetFieldAsBool(count, "IsDeduction");

                                //Set the exchange values and codes
                                decimal payRateValue = list.GetFieldAsDecimal(count, "PayRateValue");
                                payRateValue = TimesheetItem.GetPayRateValue(deduction, payRateValue);
                                // The VAT argument is applied unchanged to every line; on foreign
                                // lines it is divided by the rate, like the pay rate.
                                decimal lineVAT = VAT;

                                if (!isDefaultCurrency && decOriginalCognitoValue != 0.0m)
                                {
                                    // Pay rates are held in the contract currency and converted to
                                    // home by dividing by the day rate. For example, 200 at a rate
                                    // of 1.25 becomes 160. A zero rate leaves the value
                                    // unconverted.
                                    payRateValue = payRateValue / decOriginalCognitoValue;
                                    lineVAT = VAT / decOriginalCognitoValue;
                                }

                                // Look up the pay rate's analysis code
                                string strAnalCode = contractNominalCode;
                                int intBatchCodeID = list.GetFieldAsInt(count, "BatchCodeID");

                                // Items without a positive batch code fall back to
                                // contractNominalCode.
                                if (intBatchCodeID > 0)
                                {
                                    using (BatchCode objBatchCode = new BatchCode(intBatchCodeID))
                                        strAnalCode = objBatchCode.GetFieldAsString("AnalysisCode");

                                    // The currency extension is added only to a batch-code
                                    // analysis code. The fallback contractNominalCode already
                                    // received it when it was built above.
                                    if (!isDefaultCurrency)
                                    {
                                        strAnalCode += Helper.GetCurrencyAnalysisExtention(currencyId);
                                    }
                                }

                                // One invalid analysis code stops the whole invoice. Lines already
                                // written to the temp table in this run are neither posted nor
                                // cleared on this path.
                                if (this.IsSalesLedgerNominalCodeValid(strAnalCode) == false)
                                {
                                    Contractor someContractor = new Contractor(list.GetFieldAsInt(count, "ContractorID"));
                                    // This failure is only logged: no message is added to
                                    // errorList, and the finally blocks still dispose the records.
                                    Log.AddException(new Exception($"Analysis code {strAnalCode} is not valid on payrate {list.GetFieldAsString(count, "Name")} for {someContractor.GetFieldAsString("Forenames")} {someContractor.GetFieldAsString("Surname")} "));

                                    return false;
                                }

                                // The untouched pay rate, in the contract currency, is kept and
                                // passed as the currency unit cost next to the converted rate.
                                decOriginalAccessValue = list.GetFieldAsDecimal(count, "PayRateValue");
                                decOriginalAccessValue = TimesheetItem.GetPayRateValue(deduction, decOriginalAccessValue);

                                // PayDate must have a value, or .Value throws. The date and period
                                // are written as the line's user keys, and those of the last item
                                // written are reused for the admin fee line.
                                strTimesheetDate = timesheet.GetFieldAsDateTime("PayDate").Value.ToShortDateString();
                                strTimesheetPeriod = timesheet.GetFieldAsInt("Period").ToString();

                                // The converted pay rate becomes SOP_UNITCOST and the original
                                // rate becomes SOP_CURRENCY_UNITCOST, with units as the quantity
                                // ordered.
                                success = this.AgencyInvoiceAddLine(IdOfTempTable, agencyInvoiceReference, contractorReference, InvoiceType, intLineNumber, agencyReference, invoiceDate, reference, strAnalCode, 0, units, payRateValue, lineVAT, description, strTimesheetDate, strTimesheetPeriod, strCurrencyCode, decOriginalCognitoValue, decOriginalAccessValue, isDefaultCurrency, ref errorList);


                                // After the first failed line, the remaining items of this
                                // timesheet are skipped, and success stays false, so nothing is
                                // posted.
                                if (success == false)
                                {
                                    break;

                                }
                                else
                                {
                                    intLineNumber = intLineNumber + 1;
                                }
                            }
                        }

                    }
                    finally
                    {
                        if (timesheet != null)
                            timesheet.Dispose();
                        

                        if (list != null)
                            list.Dispose();
                    }
                }



                // The admin fee becomes one extra line of one unit, priced at the fee converted to
                // home, with no VAT. The unconverted fee is passed as the currency unit cost. It
                // is added only when every earlier line succeeded.
                if (AdminFee > 0)
                {
                    if (success)
                    {
                        // Unit cost on admin fee line should equal admin fee amount
                        decimal units = decimal.One;
                        // VAT is the method parameter, so from here on it is 0; only the admin fee
                        // line follows.
                        VAT = 0; // We will not add VAT on the admin fee for now            

                        decimal decAdminFee2 = AdminFee;
                        // For example, a fee of 60 at a rate of 1.2 gives a unit cost of 50, and
                        // 60 is passed as the currency unit cost.
                        if (!isDefaultCurrency && decOriginalCognitoValue != 0.0m)
                            decAdminFee2 = AdminFee / decOriginalCognitoValue;

                        // The admin fee line uses contractNominalCode, already extended for a
                        // foreign currency, and takes the line number after the last item.
                        success = this.AgencyInvoiceAddLine(IdOfTempTable, agencyInvoiceReference, contractorReference, InvoiceType, intLineNumber, agencyReference, invoiceDate, reference, contractNominalCode, 0, units, decAdminFee2, VAT, "Admin Fee", strTimesheetDate, strTimesheetPeriod, strCurrencyCode, decOriginalCognitoValue, AdminFee, isDefaultCurrency, ref errorList);
                    }


                }

                // Lines sit in the temp table with status 0 until posting marks them for
                // processing. If marking fails, every line with this reference is deleted so none
                // are left half-posted.
                if (success)
                {
                    if (this.AgencyInvoicePost(agencyInvoiceReference, ref errorList) == true)
                        return true;

                    this.AgencyInvoiceClear(agencyInvoiceReference);
                    return false;
                }

                return false;


            }
            finally
            {
                if (timesheet != null)
                    timesheet.Dispose();

                if (contract != null)
                    contract.Dispose();
            }
        }

        /// <summary>
        /// Builds a sales order in SOP_TRN_TEMP from a direct-billing record rather than from
        /// timesheets, then marks it for processing. The invoice record gives the agency and issued
        /// date, and the direct-billing record gives the items, currency and rate. Each item
        /// becomes one line under the invoice's own ID as order ID, with its cost divided by the
        /// rate. Any exception returns false.
        /// </summary>
        public override bool AgencyInvoiceCreate(int AgencyInvoiceID, string agencyInvoiceReference, DateTime date, ref StringList errorList)
        {
            bool success = false;
            // Every line gets the same fixed period text.
            string timesheetPeriod = "1";
            try
            {
            int timesheetID = 0;
            int agencyID = 0;
            DateTime timesheetDate = DateTime.Today;

            using (DataObject parameters = new DataObject())
            {

                parameters.OpenTable("AgencyInvoice", AgencyInvoiceID);
                agencyID = parameters.GetFieldAsInt("AgencyID");
                // A missing IssuedDate makes this cast throw, and the outer catch turns that into
                // false.
                timesheetDate = (DateTime)parameters.GetFieldAsDateTime("IssuedDate");

            }
           

            string agencyReference = string.Empty;
            decimal adminFeePercentage = -1;

            using (Agency agency = new Agency(agencyID, false))
            {
                agencyReference = agency.GetFieldAsString("Reference");
                // The agency's VATRate is kept in adminFeePercentage and used as the VAT
                // percentage for taxable items.
                adminFeePercentage = agency.VATRate;
            }        
           
            int currencyID = 0;
            int bankAccountID = 0;
            decimal decOriginalCognitoValue = 0m;

            using (DataObject data = new DataObject())
            {
                data.AddParameter("@ID", AgencyInvoiceID);
                data.Open("DirectBilling_GetByAgencyInvoiceID");

                // The direct-billing record's ID is the key for its item list below.
                timesheetID = data.GetFieldAsInt("ID");
                currencyID = data.GetFieldAsInt("CurrencyID");
                bankAccountID = data.GetFieldAsInt("BankAccountID");
                // When the direct-billing record has no currency, the currency is taken from its
                // bank account.
                if (currencyID == -1 && bankAccountID != -1)
                {
                    // The bank account is released in the same statement, once its CurrencyID has
                    // been read.
                    using (BankAccount bankAccount = new BankAccount(bankAccountID)) currencyID = bankAccount.GetFieldAsInt("CurrencyID");
                }
                decOriginalCognitoValue = data.GetFieldAsDecimal("Rate");
            }

            string currencySymbol = string.Empty;
            string currencyCode = string.Empty;
            // This decides both whether the analysis code gets a currency extension and the
            // currency-entry flag sent with each line.
            bool blnMatchesHome = Helper.GetDefaultCurrencyID() == currencyID ? true : false;

            using (Currency currency = new Currency(currencyID))
            {
                currencyCode = currency.GetFieldAsString("Code").Trim();
                currencySymbol = currency.GetFieldAsString("Symbol").Trim();
            }

            DirectBillingItemList lstDB = new DirectBillingItemList(timesheetID);

            for (int count = 0; count < lstDB.Count; count++)
            {               

                decimal decUnits = lstDB.GetFieldAsDecimal(count, "Units");
                decimal decCost = lstDB.GetFieldAsDecimal(count, "Cost");
                // The original cost is kept before conversion and passed as the currency unit
                // cost.
                decimal curOriginalAccessValue = decCost;
                // The cost is divided by the rate that came from the direct-billing record. A zero
                // rate throws DivideByZeroException, and the bare catch at the end of the method
                // turns that into false.
                decCost = decCost/decOriginalCognitoValue;
                string strDescription = lstDB.GetFieldAsString(count, "Description");
                string intLineNumber = lstDB.GetFieldAsString(count, "ID");


                decimal curVAT = 0m;
                // VAT is a percentage of the converted line total. For example, a cost of 100
                // after conversion, 5 units and a VATRate of 20 give 100 × 5 / 100 × 20 = 100.
                if (lstDB.GetFieldAsBool(count, "VAT"))
                    curVAT = decCost * decUnits   / 100 * adminFeePercentage;                                 

                int intBatchCodeID = lstDB.GetFieldAsInt(count, "BatchCodeID");
                string strAnalCode = string.Empty;
                using (BatchCode batchCode = new BatchCode(intBatchCodeID))
                    strAnalCode = batchCode.GetFieldAsString("AnalysisCode");

                // A non-home currency adds the currency extension to the item's batch-code
                // analysis code.
                if (!blnMatchesHome)
                    strAnalCode += Helper.GetCurrencyAnalysisExtention(currencyID);


                // The item's ID, as text, fills the contractorReference argument and so becomes
                // the customer reference. The loop index is the line number. Lines are dated with
                // the invoice's IssuedDate, which also becomes the timesheet-date user key in its
                // long form.
                success = this.AgencyInvoiceAddLine(AgencyInvoiceID, agencyInvoiceReference, intLineNumber, AgencyInvoice.AgencyInvoiceTypes.Invoice, count, agencyReference, timesheetDate, agencyInvoiceReference, strAnalCode, 0, decUnits, decCost, curVAT, strDescription, timesheetDate.ToLongDateString(), timesheetPeriod, currencyCode, decOriginalCognitoValue, curOriginalAccessValue, blnMatchesHome, ref errorList);

                if (success == false)
                    break;
            }
           


            
            // With no direct-billing items success stays false, so nothing is posted and false is
            // returned.
            if (success)
            {
                if (this.AgencyInvoicePost(agencyInvoiceReference, ref errorList) == true)
                    return true;

                this.AgencyInvoiceClear(agencyInvoiceReference);
                return false;
            }

          

            return false;
            }
            catch
            {
                            // Failures land here with no log entry and no errorList message,
                            // including argument exceptions thrown by AgencyInvoiceAddLine.
                            return false;

            }
        }

        /// <summary>
        /// Runs AA_SOP_PROCESS_BATCH_S, with document type "I" and process 5, for the order header
        /// that carries this reference. It uses a SqlConnection opened directly rather than a
        /// DataObject. The two output parameters are registered but not read after the call, so
        /// success means only that no SqlException was raised. Any other exception type passes to
        /// the caller after the finally block.
        /// </summary>
        public override bool AgencyInvoicePrint(string agencyInvoiceReference, AgencyInvoice.AgencyInvoiceTypes InvoiceType, ref StringList errorList)
        {

            // The order header must already exist. Its primary key is looked up by description,
            // and by type 'O' for orders or 'C' for credit notes.
            int intHeaderPrimaryKey = AgencyInvoiceGetID(agencyInvoiceReference, InvoiceType);
            // These two values are only the starting values of the two output parameters.
            string strERROR_NUMBER = " ";
            int intDocPrimaryKey = 0;

            SqlCommand cmdPrint = null;
            SqlConnection conPRINTSQLServer = null;

            try
            {
                string strSQLServerConnection = string.Empty;
                string databaseName = GetFieldAsString("DatabaseName");
                string connectionSQLServerConnection = Setting.Application.GetDatabaseConnectionString(databaseName);
                // An empty connection string for the linked database falls back to the
                // application's own connection.
                if (connectionSQLServerConnection != string.Empty)
                {
                    strSQLServerConnection = connectionSQLServerConnection;
                }
                else
                {
                    strSQLServerConnection = Helper.GetDatabaseConnectionString();
                }


                // The connection is opened for this call only and closed right after
                // ExecuteNonQuery. The finally disposes it if an exception skips the close.
                conPRINTSQLServer = new SqlConnection(strSQLServerConnection);
                cmdPrint = new SqlCommand("AA_SOP_PROCESS_BATCH_S", conPRINTSQLServer);
                cmdPrint.CommandType = CommandType.StoredProcedure;
                cmdPrint.Parameters.Add(new SqlParameter("@PS_ID", intHeaderPrimaryKey));
                cmdPrint.Parameters.Add(new SqlParameter("@PS_Document_Type", "I"));
                cmdPrint.Parameters.Add(new SqlParameter("@PS_User_Id", ACCESS_DATABASELOGIN));
                cmdPrint.Parameters.Add(new SqlParameter("@PS_Process", 5));

                SqlParameter prmDocPrimaryKey = new SqlParameter("@PS_Document_Primary", intDocPrimaryKey);
                prmDocPrimaryKey.Direction = ParameterDirection.Output;
                cmdPrint.Parameters.Add(prmDocPrimaryKey);

                SqlParameter prmError = new SqlParameter("@PS_Error_Number", strERROR_NUMBER);
                prmError.Direction = ParameterDirection.Output;
                cmdPrint.Parameters.Add(prmError);

                cmdPrint.Connection.Open();
                cmdPrint.ExecuteNonQuery();
                cmdPrint.Connection.Close();

                return true;


            }
            catch (SqlException exception)
            {
                // The same message goes into errorList for every SqlException; only the logged
                // text varies.
                errorList.Add(ERROR_COMBINEDELIVERYANDINVOICE);

                string exceptionMessage = Helper.GetStandarError(exception.Message.ToString());
                // This conversion error is reported as the same combine/print failure shown above,
                // not as the raw SQL text.
                if (exception.Message.ToString() == "Error converting data type int to nvarchar.")
                    exceptionMessage = Helper.GetStandarError(ERROR_COMBINEDELIVERYANDINVOICE);

                Log.AddException(exceptionMessage, exception, true, true);
                return false;
            }
            finally
            {
                if (conPRINTSQLServer != null)
                    conPRINTSQLServer.Dispose();

                if (cmdPrint != null)
                {
                    cmdPrint.Parameters.Clear();
                    cmdPrint.Dispose();
                }
            }


        }
        
       /// <summary>
       /// Reverses an agency invoice in three steps. It rebuilds the same timesheet lines and admin
       /// fee as a credit note named after the invoice, prints that credit note, then allocates it
       /// against the invoice in the sales ledger. Each step runs only if the previous one
       /// succeeded, and the first failure is returned.
       /// </summary>
       public override bool AgencyInvoiceCreateCreditNote(int agencyInvoiceID, ref StringList errorList)
        {
            DataObject objData = new DataObject();
            int[] intTimesheetIDs;
            try
            {
                // The invoice's timesheet IDs are collected in the order the procedure returns
                // them. The first one decides the contract and currency inside
                // AgencyInvoiceCreate.
                objData.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
                objData.AddParameter("@IsProforma", false);
                objData.Open("AgencyInvoice_ListTimesheetsByID");
                intTimesheetIDs = new System.Int32[objData.Count];
                for (int intCount = 0; intCount < objData.Count; intCount++)
                    intTimesheetIDs[intCount] = objData.GetFieldAsInt(intCount, "ID");

            }
            finally
            {
                if (objData != null)
                    objData.Dispose();
            }

            

            string strInvoiceReference = string.Empty;

            string strCreditNote = string.Empty;
            decimal decAdminFee = 0.0m;
            int intCurrencyID = 0;
            decimal decHomeAmount = 0.0m;
            // All four invoice values are read before the credit note is built, and the record is
            // released straight after.
            using (AgencyInvoice invoice = new AgencyInvoice(agencyInvoiceID))
            {
                strInvoiceReference = invoice.GetFieldAsString("Reference");
                decAdminFee = invoice.GetFieldAsDecimal("AdminFee");
                intCurrencyID = invoice.GetFieldAsInt("CurrencyID");
                // Cost is taken as the home amount that the credit note is allocated with.
                decHomeAmount = invoice.GetFieldAsDecimal("Cost");
            }


            bool success = true;
            // A credit note uses the invoice reference with "-CR" appended, so it can be found
            // again by that reference when it is printed and allocated.
            strCreditNote = strInvoiceReference + "-CR";
            // The credit note rebuilds lines from the same timesheets and admin fee as the
            // invoice, with today's date and zero VAT.
            success = this.AgencyInvoiceCreate(intTimesheetIDs, strCreditNote, DateTime.Today, decAdminFee, 0, AgencyInvoice.AgencyInvoiceTypes.CreditNote, ref errorList);

            if (success)
                success = AgencyInvoicePrint(strCreditNote, AgencyInvoice.AgencyInvoiceTypes.CreditNote, ref errorList);

            if (success)
            {
                string strSymbol = Helper.GetCurrencySymbol(intCurrencyID);
                // The default-currency flag decides which allocation query AgencyPaymentAllocate
                // uses: the one on home unallocated amounts or the one on currency unallocated
                // amounts.
                bool blnDefaultCurrency = Helper.GetDefaultCurrencyID() == intCurrencyID;


                // The allocation line pairs the credit note's transaction primary key with the
                // invoice's home amount. The allocation run below then matches it against the
                // invoice's transactions.
                success = this.AgencyPaymentAddAllocationLine(agencyInvoiceID, GetAuditNumberFromReference(strCreditNote), decHomeAmount, "S", strSymbol, ref errorList);

                // The allocation group is the invoice ID. AgencyPaymentAllocate adds the invoice's
                // open transactions to that same group, next to the credit-note line, and runs the
                // allocation procedure.
                if (success)
                    success = this.AgencyPaymentAllocate(agencyInvoiceID, strInvoiceReference, strSymbol, blnDefaultCurrency, ref errorList);
            }

            return success;
        }
        
        
        
        
        /// <summary>
        /// Adds a line of data to the SOP_TRN_TEMP table, or the SL_TRN_TEMP table when invoices are not created as sales orders.
        /// </summary>
        /// <param name="IDOfInvoice">The id of the invoice the line is to be appended to.</param>
        /// <param name="reference">The reference of the invoice. Used to relate all lines of an agency's submittal.</param>
        /// <param name="contractorReference">The contractor's reference. All lines of an agency submittal must belong to the same contractor reference.</param>
        /// <param name="invoiceType">Invoice type.</param>
        /// <param name="lineNo">The line numnber of this line.</param>
        /// <param name="agencyReference">The agency's reference.</param>
        /// <param name="date">The date of the invoice.</param>
        /// <param name="headerDetail">The user reference to appear in SL_TRANSACTION</param>
        /// <param name="nominalAccount">The analysis code.</param>
        /// <param name="value">The home value of the line.</param>
        /// <param name="lineDetail">The details for the line.</param>
        /// <param name="dateOfTimesheet">The date the timehsheet was inputted.</param>
        /// <param name="periodOfTimesheet">The period of the timehsheet.</param>
        /// <param name="currencySymbol">The currency code of the line.</param>
        /// <param name="currencyRate">The convert rate from the home currency to other currencies.</param>
        /// <param name="currencyUnitCost">The unit cost in the other currency.</param>
        /// <param name="currencyDefault">if set to <c>true</c> [currency default].</param>
        /// <param name="errorList"></param>
        /// <remarks>
        /// This method throws an ArgumentNullException when the reference, contractorReference, agencyReference, nominalAccount, lineDetail are wholly empty.
        /// 
        /// It throws an ArgumentOutOfRangeException when the date is out of range.
        /// </remarks>
        /// <exception cref="System.ArgumentNullException">Throws an exception when this method is unable to create an agency invoice.</exception>
        /// <exception cref="System.ArgumentOutOfRangeException">Throws an exception when this method is unable to create an agency invoice.</exception>
        /// <returns></returns>
        protected override bool AgencyInvoiceAddLine(int IDOfInvoice, string reference, string contractorReference, AgencyInvoice.AgencyInvoiceTypes invoiceType, int lineNo, string agencyReference, DateTime date, string headerDetail, string nominalAccount, decimal value, decimal units, decimal rate, decimal VAT, string lineDetail, string dateOfTimesheet, string periodOfTimesheet, string currencySymbol, decimal currencyRate, decimal currencyUnitCost, bool currencyDefault, ref StringList errorList)
        {
            // All argument checks run before the try, so a violation throws to the caller instead
            // of being reported in errorList. Only failures of the insert itself are caught below.
            if (reference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "reference");

            if (contractorReference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "contractorReference");

            if (agencyReference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "agencyReference");

            if (Helper.IsValidDate(date) == false)
                throw Log.ArgumentOutOfRangeException(null, MethodInfo.GetCurrentMethod(), "date");

            if (headerDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "headerDetail");

            if (nominalAccount == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "nominalAccount");

            if (Helper.IsValidDecimal(value) == false)
                throw Log.ArgumentOutOfRangeException(null, MethodInfo.GetCurrentMethod(), "value");

            if (lineDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "lineDetail");


            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = string.Empty;

                // CreateAgencyInvoiceAsSalesOrders is always true here, so lines go to
                // SOP_TRN_TEMP. The SL_TRN_TEMP branch is only reached if that field changes.
                if (CreateAgencyInvoiceAsSalesOrders == true)
                {
                    // Every line is written with status 0, entry type 'T' and delivery address
                    // number 1. The timesheet date and period go into the two user keys.
                    query = " INSERT INTO SOP_TRN_TEMP(SOP_ORDER_ID, SOP_ORDER_LINE_NO, SOP_STATUS_TEMP, SOP_ACCOUNT, SOP_CUSTOMER_REF, " +
                " SOP_ENTRYTYPE, SOP_ORDER_TYPE, " +
                " SOP_USER_ID, SOP_ORDER_DATE, SOP_ORDER_DESCRIPTION, SOP_LINE_DETAIL, SOP_ANALYSIS, SOP_DELIVERY_ADDRESS_NO, SOP_QTY_ORDERED, " +
                " SOP_UNITCOST, " +
                " SOP_VATCODE, SOP_TAX_AMOUNT, " +
                " SOP_USER_KEY1, SOP_USER_KEY2, SOP_CURRENCYCODE, SOP_CURRENCY_RATE, SOP_CURRENCY_UNITCOST, SOP_CURRENCY_ENTRY)" +
                " VALUES(@param_invoiceID, @param_lineNo, 0, @param_agency, @param_customer, 'T', @param_type, @param_user, " +
                " @param_date, @param_header, @param_detail, @param_nominal, 1, @param_units, @param_unitCode, @param_vatCode, @param_vatAmount, @param_timesheetDate, @param_timesheetPeriod, @param_currencySymbol, @param_currencyRate, @param_currencyUnitcost, @param_currencyEntry)";


                    data.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                    data.AddParameter("@param_invoiceID", IDOfInvoice);
                    data.AddParameter("@param_invoiceRef", reference);

                    string strInvoiceType = string.Empty;
                    int intIsNotInvoice = 0;

                    // Any type other than CreditNote is written as an ORD line.
                    if (invoiceType != AgencyInvoice.AgencyInvoiceTypes.CreditNote)
                    {
                        strInvoiceType = "ORD";
                        intIsNotInvoice = 0;
                    }
                    else
                    {
                        strInvoiceType = "CRN";
                        intIsNotInvoice = 0;
                    }


                    data.AddParameter("@param_type", strInvoiceType);
                    data.AddParameter("@param_dontobatch", intIsNotInvoice);
                    data.AddParameter("@param_lineNo", lineNo);
                    data.AddParameter("@param_agency", agencyReference);
                    data.AddParameter("@param_customer", contractorReference);
                    data.AddParameter("@param_date", date);
                    data.AddParameter("@param_header", headerDetail);
                    data.AddParameter("@param_nominal", nominalAccount);
                    data.AddParameter("@param_units", units);
                    int intVATCode = -1;
                    // Only a positive VAT amount uses the standard VAT code. Zero or negative VAT
                    // uses the zero-rate code. Both codes are read as integers from the global
                    // settings.
                    if (VAT > 0)
                    {

                        intVATCode = Setting.Global.GetFieldAsInt("AccessVATCode");
                    }
                    else
                    {
                        intVATCode = Setting.Global.GetFieldAsInt("AccessZeroVATCode");

                    }
                    data.AddParameter("@param_vatCode", intVATCode);
                    data.AddParameter("@param_vatAmount", VAT);
                    // In the sales-order branch the price goes only as @param_unitCode (rate),
                    // with units as the quantity. The value argument is used only by the
                    // SL_TRN_TEMP branch.
                    data.AddParameter("@param_unitCode", rate);

                    data.AddParameter("@param_detail", lineDetail);
                    data.AddParameter("@param_timesheetDate", dateOfTimesheet);
                    data.AddParameter("@param_timesheetPeriod", periodOfTimesheet);
                    data.AddParameter("@param_currencySymbol", currencySymbol);
                    data.AddParameter("@param_currencyRate", currencyRate);
                    data.AddParameter("@param_currencyUnitcost", currencyUnitCost);
                    // Currency entry 0 means the line is in home currency, and 1 means the unit
                    // cost is in another currency.
                    if (currencyDefault)
                    {
                        data.AddParameter("@param_currencyEntry", 0);

                    }
                    else
                    {
                        data.AddParameter("@param_currencyEntry", 1);
                    }



                }
                else
                {


                    // The sales-ledger form writes the home value directly, with no currency or
                    // VAT columns.
                    query = " INSERT INTO SL_TRN_TEMP(SL_TRAN_ID, SL_DETAIL_LINE_NO, SL_STATUS_TEMP, " +
                               " SL_USER_ID, " +
                               " SL_TRANSACTION_TYPE, SL_CUSTOMER_CODE, " +
                               " SL_TRAN_REFERENCE, SL_TRAN_DATE, SL_TRAN_DESCRIPTION, SL_DETAIL_ANALYSIS_CODE, " +
                               " SL_DETAIL_HOME_VALUE, " +
                               " SL_DETAIL_DESCRIPTION, SL_DO_NOT_BATCH, SL_CURRENCY_RATE_CHNGED) " +
                               " VALUES(@param_invoiceID, @param_lineNo, 0, @param_user, @param_type, @param_agency, @param_invoiceRef, " +
                               " @param_date, @param_header, @param_nominal, @param_value, @param_detail, @param_donotbatch, 1)";


                    data.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                    data.AddParameter("@param_invoiceID", IDOfInvoice);
                    data.AddParameter("@param_invoiceRef", reference);

                    // Credit notes are typed CRN, and everything else INV.
                    string invoiceType2 = invoiceType == AgencyInvoice.AgencyInvoiceTypes.CreditNote ? "CRN" : "INV";


                    data.AddParameter("@param_type", invoiceType2);
                    data.AddParameter("@param_lineNo", lineNo);
                    data.AddParameter("@param_agency", agencyReference);
                    data.AddParameter("@param_date", date);
                    data.AddParameter("@param_header", headerDetail);
                    data.AddParameter("@param_nominal", nominalAccount);
                    data.AddParameter("@param_value", value);
                    data.AddParameter("@param_detail", lineDetail);
                }

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data.CustomConnectionString = connectionString;

                // A false result from ExecuteSQL is returned with no message in errorList.
                return data.ExecuteSQL(query);
            }
            catch (Exception exception)
            {
                errorList.Add("An agency invoice could not be created in the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Posts an invoice.
        /// </summary>
        /// <param name="reference">The header description reference.</param>
        /// <param name="errorList"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">Thrown when the reference is empty.</exception>
        private bool AgencyInvoicePost(string reference, ref StringList errorList)
        {
            if (reference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "reference");

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "UPDATE sl_trn_temp SET sl_status_temp = 2 WHERE (sl_tran_reference = @param)";
                // Sales-order lines are marked with status 1, and sales-ledger lines with status
                // 2. The update matches on the same field the lines were written with: the order
                // description or the transaction reference.
                if (CreateAgencyInvoiceAsSalesOrders == true)
                    query = "UPDATE SOP_TRN_TEMP SET SOP_STATUS_TEMP = 1 WHERE (SOP_ORDER_DESCRIPTION = @param)";

                // One statement marks every line written for the invoice, across all its
                // timesheets and the admin fee line.
                data.AddParameter("@param", reference);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                return data.ExecuteSQL(query);
            }
            catch (Exception exception)
            {
                errorList.Add("An agency invoice could not be created in the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Clears an invoice off the external accounts database.
        /// </summary>
        /// <param name="reference">The reference.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">Thrown when the reference is empty.</exception>
        private bool AgencyInvoiceClear(string reference)
        {
            if (reference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "reference");

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "DELETE FROM sl_trn_temp WHERE (sl_tran_reference = @param)";
                // The table chosen here must match the one AgencyInvoiceAddLine wrote to, or the
                // failed lines are not removed.
                if (CreateAgencyInvoiceAsSalesOrders == true)
                    query = "DELETE FROM SOP_TRN_TEMP WHERE (SOP_ORDER_DESCRIPTION = @param)";
                // There is no catch here, so a failed delete throws to the caller rather than
                // returning false.
                data.AddParameter("@param", reference);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                return data.ExecuteSQL(query);
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Deletes every allocation temp row in one group: from SL_ALLOCATION_TEMP when sales is
        /// true, and from PL_ALLOCATION_TEMP otherwise. There is no catch, so a failure throws out
        /// of the catch block that called it.
        /// </summary>
        private bool AgencyInvoiceClearAllocation(int paramID, bool sales)
        {
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "DELETE FROM pl_allocation_temp WHERE (pl_al_id = @paramId)";
                if (sales)
                    query = "DELETE FROM sl_allocation_temp WHERE (sl_al_id = @paramId)";

                data.AddParameter("@paramId", paramID);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                return data.ExecuteSQL(query);
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Determines whether a nominal code belongs to a sales ledger
        /// </summary>
        /// <param name="nominalCode">The nominal code string to check</param>
        /// <value>True if the analysis code belongs to a sales ledger, false otherwise</value>
        public override bool IsSalesLedgerNominalCodeValid(string nominalCode)
        {
            // Only the exact empty string is rejected without a query; a code made of spaces is
            // still looked up.
            if (nominalCode == string.Empty)
                return false;

            DataObject data = null;

            try
            {
                data = new DataObject();

                // A code counts as valid when at least one SL_ANALYSIS row has it.
                string query = "SELECT COUNT(SACODE) FROM SL_ANALYSIS WHERE SACODE = @param";
                data.AddParameter("@param", nominalCode);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToValdiateNominalCode", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;

                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Determines whether a VAT code is valid
        /// </summary>
        /// <param name="vatCode">The VAT code to check</param>
        /// <returns></returns>
        private bool IsVATCodeValid(string vatCode)
        {
            // There is no empty-string shortcut here, so an empty VAT code is looked up like any
            // other.
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "SELECT Count(VAT_CODE) FROM SYS_VATCONTROL WHERE VAT_CODE = @param";
                data.AddParameter("@param", vatCode);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToValdiateVATCode", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;

                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Counts existing documents with this reference. With invoices created as sales orders, it
        /// counts ORD_HEADER rows whose description matches, with no OH_TYPE filter, so an existing
        /// credit note with the same description also counts. Returns false when the query does not
        /// open. There is no catch.
        /// </summary>
        public override bool AgencyInvoiceExists(string reference)
        {
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "SELECT Count(ST_PRIMARY) FROM SL_TRANSACTIONS WHERE ST_HEADER_REF = @param";
                if (CreateAgencyInvoiceAsSalesOrders == true)
                    query = "SELECT Count(OH_PRIMARY) FROM ORD_HEADER WHERE OH_DESCRIPTION = @param";
                data.AddParameter("@param", reference);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToFindInvoice", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;

                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Reads the OH_PRIMARY of the order header with this description and type: 'C' for credit
        /// notes and 'O' for every other invoice type. Returns -1 only when the query does not
        /// open. There is no catch.
        /// </summary>
        private int AgencyInvoiceGetID(string reference, AgencyInvoice.AgencyInvoiceTypes invoiceType)
        {
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = string.Empty;
                if (invoiceType != AgencyInvoice.AgencyInvoiceTypes.CreditNote)
                    query = "SELECT ID = OH_PRIMARY from ORD_HEADER where OH_DESCRIPTION = @agencyInvoiceReference AND OH_TYPE = 'O'";
                else
                    query = "SELECT ID = OH_PRIMARY from ORD_HEADER where OH_DESCRIPTION = @agencyInvoiceReference AND OH_TYPE = 'C'";

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                data.AddParameter("agencyInvoiceReference", reference);

                object scalar = -1;

                if (data.OpenSQLScalar("queryToGetID", query, ref scalar) == true)
                    return Convert.ToInt32(scalar);

                return -1;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Used by the timesheet AgencyInvoiceCreate to pick the next order ID; for example, a
        /// maximum of 57 returns 57 and the caller uses 58. The table follows
        /// CreateAgencyInvoiceAsSalesOrders, so the ID is read from the table the lines go to.
        /// </summary>
        private int AgencyInvoiceTableGetMaxID()
        {
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "SELECT MAX(SL_TRAN_ID) AS Num FROM SL_TRN_TEMP";
                if (CreateAgencyInvoiceAsSalesOrders == true)
                    query = "SELECT MAX(SOP_ORDER_ID) AS Num FROM SOP_TRN_TEMP";

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                object scalar = -1;

                if (data.OpenSQLScalar("queryToGetLasrID", query, ref scalar) == true)
                {
                    // An empty table gives DBNull, and any non-positive maximum is also treated as
                    // 0. Callers add 1 to get the next ID.
                    if (scalar == DBNull.Value)
                        return 0;

                    if (Convert.ToInt32(scalar) > 0)
                        return Convert.ToInt32(scalar);

                    return 0;
                }

                return 0;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }


        /// <summary>
        /// Both ledgers are read through PL_AL_LINE_NUMBER. The value is one less than the next
        /// line number to use.
        /// </summary>
        private int AgencyInvoiceAllocationTempTableGetMaxID(string Ledger)
        {
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = string.Empty;
                // Ledger is compared case-insensitively: "s" and "S" read SL_ALLOCATION_TEMP, and
                // anything else reads PL_ALLOCATION_TEMP.
                if (Ledger.ToUpper() == "S")
                    query = "SELECT MAX(PL_AL_LINE_NUMBER) AS Num FROM SL_ALLOCATION_TEMP";
                else
                    query = "SELECT MAX(PL_AL_LINE_NUMBER) AS Num FROM PL_ALLOCATION_TEMP";

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                object scalar = -1;

                if (data.OpenSQLScalar("queryToGetLasrID", query, ref scalar) == true)
                {
                    if (scalar == DBNull.Value)
                        return 0;

                    if (Convert.ToInt32(scalar) > 0)
                        return Convert.ToInt32(scalar);

                    return 0;
                }

                return 0;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Returns the highest allocation group ID, read from the PL_AL_ID column of
        /// SL_ALLOCATION_TEMP for ledger "S" and of PL_ALLOCATION_TEMP otherwise. It returns 0 for
        /// an empty table, a non-positive maximum or a query that does not open. Callers add 1 to
        /// open a new group.
        /// </summary>
        private int AgencyInvoiceAllocationTempTableGetMaxGroupID(string Ledger)
        {
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = string.Empty;
                if (Ledger.ToUpper() == "S")
                    query = "SELECT MAX(PL_AL_ID) AS Num FROM SL_ALLOCATION_TEMP";
                else
                    query = "SELECT MAX(PL_AL_ID) AS Num FROM PL_ALLOCATION_TEMP";

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                object scalar = -1;

                if (data.OpenSQLScalar("queryToGetLasrID", query, ref scalar) == true)
                {
                    if (scalar == DBNull.Value)
                        return 0;

                    if (Convert.ToInt32(scalar) > 0)
                        return Convert.ToInt32(scalar);

                    return 0;
                }

                return 0;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        #endregion




        #region Contractor payment methods



        /// <summary>
        /// Writes the values of a contractor payment as purchase-ledger lines in PL_TRN_TEMP, one
        /// per configured analysis code, under one new header ID, and marks them ready as it goes.
        /// All analysis codes are first checked against PL_ANALYSIS, and any invalid one stops the
        /// method before anything is written. Each code's description names the payment field that
        /// supplies its value.
        /// </summary>
        public override bool ContractorPaymentAddValues(ContractorPayment contractorPayment, ref StringList errorList)
        {
            if (contractorPayment == null)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "contractorPayment");


            // The analysis code list is loaded twice: once for validation, disposed in this
            // finally, and again for writing.
            ContractorPaymentAccountsAnalysisCodeList contractorPaymentValues = null;
            string badNominalCodes = string.Empty;
            bool invalidNominalCodeFound = false;

            try
            {
                contractorPaymentValues = new ContractorPaymentAccountsAnalysisCodeList();

                //Verify nominal codes
                for (int index = 0; index < contractorPaymentValues.Count; index++)
                {
                    string analysisCode = contractorPaymentValues.GetFieldAsString(index, "AnalysisCode");

                    if (this.IsPurchaseLedgerNominalCodeValid(analysisCode) == false)
                    {
                        // Every invalid code is collected before failing, so the user sees all of
                        // them in one message.
                        badNominalCodes = badNominalCodes + string.Format("'{0}' is not a valid purchase ledger analysis code.", analysisCode) + "\r\n";
                        invalidNominalCodeFound = true;
                    }
                }
            }
            finally
            {
                if (contractorPaymentValues != null)
                    contractorPaymentValues.Dispose();
            }

            if (invalidNominalCodeFound)
            {
                errorList.Add(AccountsLink.ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n" + badNominalCodes);
                return false;
            }

            bool success = true;

            int lineNumber = 0;
            // All value lines for one payment share this header ID, taken as one above the current
            // maximum in PL_TRN_TEMP.
            int headerPrimary = this.ContractorPaymentTableGetMaxID() + 1;

            AgencyInvoice agencyInvoice = contractorPayment.GetAgencyInvoice();
            // The invoice reference is the transaction reference on every line, and the key that
            // ContractorPaymentPostValues marks by.
            string invoiceReference = agencyInvoice.GetFieldAsString("Reference");


            Contractor contractor = contractorPayment.GetContractor();
            string contractorReference = contractor.GetFieldAsString("Reference");

            // The contractor reference serves both as the supplier code and as the header detail.
            string reference = contractorReference;
            // DateOfPayment must have a value, or .Value throws.
            DateTime timesheetDate = Convert.ToDateTime(contractorPayment.GetFieldAsDateTime("DateOfPayment").Value);
            // The invoice reference also becomes each line's detail text.
            string timesheetType = invoiceReference;
            try
            {
                contractorPaymentValues = new ContractorPaymentAccountsAnalysisCodeList();

                for (int count = 0; count < contractorPaymentValues.Count; count++)
                {
                    string analysisCode = contractorPaymentValues.GetFieldAsString(count, "AnalysisCode");
                    string description = contractorPaymentValues.GetFieldAsString(count, "Description");
                    // -1 marks a description that matched none of the known value types. That case
                    // throws below, and no line is posted for an unknown type.
                    decimal value = -1;


                    // Every value posts as an invoice line except Payment, which posts as PAY.
                    ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Invoice;

                    // Descriptions are matched to the enum names exactly and case-sensitively; for
                    // example, a row described "Salary" posts the payment's Gross.
                    if (description == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.CorporationTax.ToString())
                        value = contractorPayment.GetFieldAsDecimal("CorporationTax");

                    if (description == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Dividend.ToString())
                        value = contractorPayment.GetFieldAsDecimal("TotalDividend");

                    if (description == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.PAYE.ToString())
                        value = contractorPayment.GetFieldAsDecimal("Tax");

                    if (description == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Salary.ToString())
                        value = contractorPayment.GetFieldAsDecimal("Gross");

                    if (description == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Payment.ToString())
                    {
                        valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Payment;
                        value = contractorPayment.GetFieldAsDecimal("Net");
                    }

                    if (description == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.BankCharge.ToString())
                        value = contractorPayment.GetFieldAsDecimal("BankCharge");

                    if (description == ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.ShareValue.ToString())
                    {
                        value = contractorPayment.GetFieldAsDecimal("SharePurchaseCost");
                        // A zero share purchase cost is skipped rather than posted as a zero line.
                        if (value == 0) //No need to pass through zero share value
                            continue;
                     }


                    if (value == -1)
                        throw Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "value");


                    // Negative pay must be shown
                    if (contractorPaymentValues.GetFieldAsBool(count, "IsNegative"))
                        value = value * -1;




                    // The line is written in the payment's currency, and
                    // ContractorPaymentAddValueLine works out the home value when that currency is
                    // not the default.
                    success = this.ContractorPaymentAddValueLine(headerPrimary, invoiceReference, valuePostType, lineNumber, contractorReference, timesheetDate, reference, analysisCode, value, timesheetType, contractorPayment.GetFieldAsInt("CurrencyID"), ref errorList);

                    if (success == false)
                    {
                        // After a failed line the loop ends and the method returns false.
                        break;
                    }


                    lineNumber = lineNumber + 1;

                    // Lines are marked for posting as each one is written. Only rows still at
                    // status 0 with this reference change, so lines already marked are left alone.
                    this.ContractorPaymentPostValues(invoiceReference, ref errorList);
                   
                   
                }
            }
            finally
            {
                if (agencyInvoice != null)
                    agencyInvoice.Dispose();

                if (contractor != null)
                    contractor.Dispose();

                if (contractorPaymentValues != null)
                    contractorPaymentValues.Dispose();
            }


            // With an empty analysis code list nothing is written and true is returned, since
            // success starts as true.
            return success;



        }

        /// <summary>
        /// Writes an offshore-style payment into the purchase ledger. For each configured analysis
        /// code it writes one PAY line per bank account with a positive amount, an optional CHAPS
        /// line, and an INV line for the gross. The payment lines and the invoice line each get an
        /// allocation line for the gross in one new allocation group, which is then re-keyed to
        /// transaction keys and allocated. Nothing is done when ResourceNominalLedger is set, and
        /// exceptions are rethrown rather than reported.
        /// </summary>
        public override bool ContractorPaymentAddValues(System.Collections.ArrayList BankAccountList, decimal CHAPSPayment, ContractorPayment contractorPayment, ref StringList errorList)
        {
            //If Offshore verion is installed, these will not be needed
            if (Setting.Global.ResourceNominalLedger) return true; 

            // success starts as false here, so an empty analysis code list returns false.
            bool success = false;
            ContractorPaymentAccountsAnalysisCodeList contractorPaymentValues = null;
            string badNominalCodes = string.Empty;
            bool invalidNominalCodeFound = false;

            try
            {
                contractorPaymentValues = new ContractorPaymentAccountsAnalysisCodeList();

                //Verify nominal codes
                for (int index = 0; index < contractorPaymentValues.Count; index++)
                {
                    string analysisCode = contractorPaymentValues.GetFieldAsString(index, "AnalysisCode");

                    if (this.IsPurchaseLedgerNominalCodeValid(analysisCode) == false)
                    {
                        badNominalCodes = badNominalCodes + string.Format("'{0}' is not a valid purchase ledger analysis code.", analysisCode) + "\r\n";
                        invalidNominalCodeFound = true;
                    }
                }
            }
            finally
            {
                if (contractorPaymentValues != null)
                    contractorPaymentValues.Dispose();
            }

            if (invalidNominalCodeFound)
            {
                errorList.Add(AccountsLink.ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n" + badNominalCodes);
                return false;
            }


            int lineNumber = 0;


            AgencyInvoice agencyInvoice = contractorPayment.GetAgencyInvoice();
            string invoiceReference = agencyInvoice.GetFieldAsString("Reference");


            Contractor contractor = contractorPayment.GetContractor();
            string contractorReference = contractor.GetFieldAsString("Reference");

            string reference = contractorReference;
            DateTime timesheetDate = Convert.ToDateTime(contractorPayment.GetFieldAsDateTime("DateOfPayment").Value);
            try
            {
                // The allocation group ID is one above the highest group in PL_ALLOCATION_TEMP. An
                // empty table gives 1.
                int auditNumber = AgencyInvoiceAllocationTempTableGetMaxGroupID("P") + 1;
                contractorPaymentValues = new ContractorPaymentAccountsAnalysisCodeList();

                // Every analysis code row repeats the whole set of bank, CHAPS and invoice lines.
                // Each pass uses new header IDs but the same allocation group.
                for (int count = 0; count < contractorPaymentValues.Count; count++)
                {
                    // Apply allocation from agency to Intragency Ledger
                    string analysisCode = contractorPaymentValues.GetFieldAsString(count, "AnalysisCode");
                    string description = contractorPaymentValues.GetFieldAsString(count, "Description");

                    string paySymbol = Helper.GetCurrencySymbolForAAC(contractorPayment.GetFieldAsInt("CurrencyID"));
                    // A home-currency payment sends an empty currency symbol, both in allocation
                    // lines and as the analysis code suffix.
                    if (paySymbol == Helper.GetDefaultCurrency()) paySymbol = string.Empty;


                    // The invoice line below is written in this currency, while the payment lines
                    // use each bank item's own currency.
                    int invoiceCurrency = contractorPayment.GetFieldAsInt("CurrencyID");

                    // The bank and CHAPS lines post as PAY; the type switches to Invoice before
                    // the gross line.
                    ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Payment;

                    // The payment lines and the invoice line below each get their own new header
                    // ID. The allocation lines refer to those IDs until UpdateAllocationLineIDs
                    // replaces them.
                    int headerPrimary = ContractorPaymentTableGetMaxID() + 1;
                    int bankLineNumber = 0;
                    success = true;

                    // Each element must be a ContractorPaymentLineItem, since the foreach cast
                    // throws for anything else.
                    foreach (ContractorPaymentLineItem item in BankAccountList)
                    {
                        // Only bank accounts with a positive amount produce a payment line. Each
                        // line's analysis code gets that account's currency suffix.
                        if (item.Value > 0)
                        {
                            bankLineNumber++;
                            lineNumber++;
                            // The list row's description is replaced by a numbered text, such as
                            // "Bank Account Payment 2" for the second paid account.
                            description = "Bank Account Payment " + bankLineNumber.ToString();

                            string bankAnalysisCode = analysisCode + Helper.GetCurrencySymbolForAAC(item.CurrencyID);

                            success = this.ContractorPaymentAddValueLine(headerPrimary, invoiceReference, valuePostType, lineNumber, contractorReference, timesheetDate, reference, bankAnalysisCode, item.Value, description, item.CurrencyID, ref errorList);

                            if (success == false)
                                break;
                        }
                    }

                    // The CHAPS amount is posted in the default currency under the plain analysis
                    // code, with no symbol appended.
                    if (CHAPSPayment > 0 && success)
                    {
                        lineNumber++;
                        description = "CHAPS Payment";

                        success = this.ContractorPaymentAddValueLine(headerPrimary, invoiceReference, valuePostType, lineNumber, contractorReference, timesheetDate, reference, analysisCode, CHAPSPayment, description, Helper.GetDefaultCurrencyID(), ref errorList);
                    }

                    decimal gross = contractorPayment.GetFieldAsDecimal("Gross");

                    // The allocation line puts headerPrimary in the PRIMARY column of the group.
                    // Each value line also stores its header ID as PL_ORDER_NUMBER, which lets
                    // UpdateAllocationLineIDs swap it for the transaction key later.
                    if (success)
                        success = this.AgencyPaymentAddAllocationLine(auditNumber, headerPrimary, gross, "P", paySymbol, ref errorList);




                    valuePostType = ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Invoice;
                    // The payment lines are already in PL_TRN_TEMP, so a fresh maximum plus one
                    // gives the invoice line a different header ID.
                    headerPrimary = ContractorPaymentTableGetMaxID() + 1;
                    lineNumber = 1;
                    description = "Offshore Invoice";

                    // The invoice line uses the Salary analysis code with the payment symbol
                    // appended, and that symbol is empty for the home currency.
                    using (ContractorPaymentAccountsAnalysisCode contractorPaymentAccountsAnalysisCode = new ContractorPaymentAccountsAnalysisCode(ContractorPaymentAccountsAnalysisCode.ContractorPaymentValueTypes.Salary))
                        analysisCode = contractorPaymentAccountsAnalysisCode.GetFieldAsString("AnalysisCode") + paySymbol;

                    if (success)
                        success = this.ContractorPaymentAddValueLine(headerPrimary, invoiceReference, valuePostType, lineNumber, contractorReference, timesheetDate, reference, analysisCode, gross, description, invoiceCurrency, ref errorList);

                    if (success)
                        success = this.AgencyPaymentAddAllocationLine(auditNumber, headerPrimary, gross, "P", paySymbol, ref errorList);

                    if (success == false)
                        break;

                    lineNumber = lineNumber + 1;

                    // This pass's lines are marked ready before the allocation lines are re-keyed
                    // and allocated.
                    this.ContractorPaymentPostValues(invoiceReference, ref errorList);


                    // The allocation lines hold order numbers until they are swapped for
                    // transaction keys. The allocation only runs after that swap succeeds.
                    if (this.UpdateAllocationLineIDs(auditNumber) == false || this.AgencyPaymentAllocate(auditNumber, contractorReference, ref errorList, "P", paySymbol) == false)
                        break;
                }
            }
            catch (Exception exp)
            {
                // Exceptions leave the method after the finally block disposes the records; they
                // are not turned into false.
                throw exp;

            }
            finally
            {
                if (agencyInvoice != null)
                    agencyInvoice.Dispose();

                if (contractor != null)
                    contractor.Dispose();

                if (contractorPaymentValues != null)
                    contractorPaymentValues.Dispose();
            }

            return success;
        }

        /// <summary>
        /// Inserts one line into PL_TRN_TEMP at status 0, flagged not to batch. The header ID is
        /// written both as PL_TRAN_ID and as PL_ORDER_NUMBER. The currency symbol, rate, currency
        /// value and entry mode depend on whether CurrencyID is the default currency.
        /// </summary>
        private bool ContractorPaymentAddValueLine(int IDOfInvoice, string reference, ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes valuePostType, int lineNo, string contractorReference, DateTime date, string headerDetail, string nominalAccount, decimal value, string lineDetail, int CurrencyID, ref StringList errorList)
        {
            // Argument checks run before the try, so violations throw to the caller rather than
            // being reported in errorList.
            if (reference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "reference");

            if (contractorReference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "contractorReference");


            if (Helper.IsValidDate(date) == false)
                throw Log.ArgumentOutOfRangeException(null, MethodInfo.GetCurrentMethod(), "date");

            if (headerDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "headerDetail");

            if (nominalAccount == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "nominalAccount");

            if (Helper.IsValidDecimal(value) == false)
                throw Log.ArgumentOutOfRangeException(null, MethodInfo.GetCurrentMethod(), "value");

            if (lineDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "lineDetail");


            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = " INSERT INTO PL_TRN_TEMP(PL_TRAN_ID, PL_DETAIL_LINE_NO, PL_STATUS_TEMP, PL_USER_ID, PL_TRANSACTION_TYPE, PL_SUPPLIER_CODE, PL_TRAN_REFERENCE, " +
                " PL_TRAN_DATE, PL_TRAN_DESCRIPTION, PL_DETAIL_ANALYSIS_CODE, " +
                " PL_DETAIL_HOME_VALUE, PL_CURRENCYSYMBOL, PL_CURRENCY_RATE, PL_DETAIL_CURR_GROSS, PL_CURRENCY_ENTRY_MODE, PL_DETAIL_DESCRIPTION, PL_ORDER_NUMBER, PL_DO_NOT_BATCH) VALUES(@param_invoiceID, @param_lineNo, 0, @param_user, @param_type, @param_agency, @param_invoiceRef, " +
                " @param_date, @param_header, @param_nominal, @param_value, @param_curr_symbol, @param_curr_rate, @param_curr_value, @param_currency_entry, @param_detail, @param_orderno, 1)";



                data.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                data.AddParameter("@param_invoiceID", IDOfInvoice);
                data.AddParameter("@param_invoiceRef", reference);

                string invoiceType = "INV";
                // Only the Payment post type writes PAY; every other type writes INV.
                if (valuePostType.ToString() == ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes.Payment.ToString())
                    invoiceType = "PAY";

                data.AddParameter("@param_type", invoiceType);
                data.AddParameter("@param_lineNo", lineNo);
                // The contractor reference is written as PL_SUPPLIER_CODE.
                data.AddParameter("@param_agency", contractorReference);
                data.AddParameter("@param_date", date);
                data.AddParameter("@param_header", headerDetail);
                data.AddParameter("@param_nominal", nominalAccount);
                data.AddParameter("@param_detail", lineDetail);
                data.AddParameter("@param_curr_symbol", Helper.GetCurrencySymbolForAAC(CurrencyID));

                // Home-currency lines use a rate of 1, so the home value and currency value are
                // the same.
                if (CurrencyID == Helper.GetDefaultCurrencyID())
                {
                    data.AddParameter("@param_value", value);
                    data.AddParameter("@param_curr_rate", 1);
                    data.AddParameter("@param_curr_value", value);
                    data.AddParameter("@param_currency_entry", "H");
                }
                else
                {
                    decimal CurrencyDayRate;
                    CurrencyDayRate = 0.0m;
                    // The day rate is fetched separately for each foreign line, with the same
                    // ExtendExchangeTimeout setting as the other currency lookups.
                    using (DataObject objData = new DataObject())
                    {
                        objData.AddParameter("@ID", CurrencyID);
                        objData.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
                        objData.Open("Currency_GetByIDWithRate");                        
                        CurrencyDayRate = objData.GetFieldAsDecimal("CurrencyDayRateValue");
                    }

                    data.AddParameter("@param_curr_rate", CurrencyDayRate);
                    data.AddParameter("@param_curr_value", value);
                    // Foreign lines store the entered amount as the currency value and the home
                    // value as amount / day rate, rounded to 2 places. For example, 150 at a rate
                    // of 1.5 gives 100.
                    data.AddParameter("@param_value", Helper.Round(value / CurrencyDayRate, 2));
                    data.AddParameter("@param_currency_entry", "C");
                }

                // The header ID is also the order number, which UpdateAllocationLineIDs uses to
                // find the posted transaction.
                data.AddParameter("@param_orderno", IDOfInvoice);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);

                data.CustomConnectionString = connectionString;

                return data.ExecuteSQL(query);
            }
            catch (Exception exception)
            {
                errorList.Add(AccountsLink.ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Marks the status-0 lines of one reference in PL_TRN_TEMP as ready, with status 2. Both
        /// callers ignore the result, so failures only add text to errorList and the log.
        /// </summary>
        private bool ContractorPaymentPostValues(string reference, ref StringList errorList)
        {
            if (reference == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "reference");

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "UPDATE pl_trn_temp SET pl_status_temp = 2 WHERE pl_status_temp = 0 AND (pl_tran_reference = @param)";

                data.AddParameter("@param", reference);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                return data.ExecuteSQL(query);
            }
            catch (Exception exception)
            {
                errorList.Add(AccountsLink.ERROR_CREATEPAYMENTVALUEFAILED1 + "\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }


        /// <summary>
        /// Returns the highest PL_TRAN_ID in PL_TRN_TEMP, or 0 when the table is empty, the maximum
        /// is not positive or the query does not open. The payment methods add 1 to get a new
        /// header ID; for example, 12 gives 13.
        /// </summary>
        private int ContractorPaymentTableGetMaxID()
        {
            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "SELECT MAX(PL_TRAN_ID) AS Num FROM PL_TRN_TEMP";

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;

                object scalar = -1;

                if (data.OpenSQLScalar("queryToGetLasrID", query, ref scalar) == true)
                {
                    if (scalar == DBNull.Value)
                        return 0;

                    if (Convert.ToInt32(scalar) > 0)
                        return Convert.ToInt32(scalar);

                    return 0;
                }

                return 0;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// <summary>
        /// Same rule as IsSalesLedgerNominalCodeValid, but checked against PL_ANALYSIS: an empty
        /// code is false without a query, and a code is valid when at least one PACODE matches it.
        /// </summary>
        private bool IsPurchaseLedgerNominalCodeValid(string nominalCode)
        {
            if (nominalCode == string.Empty)
                return false;

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "SELECT COUNT(PACODE) FROM PL_ANALYSIS WHERE PACODE = @param";
                data.AddParameter("@param", nominalCode);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToValdiateNominalCode", query, ref scalar) == true)
                {
                    if (Convert.ToInt32(scalar) > 0)
                        return true;

                    return false;
                }

                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }



        #region Agency payment methods

        /// <summary>
        /// Runs AA_TRN_MULTI_ALLOCATE_S on an allocation group already written by
        /// AgencyPaymentAddAllocationLine, without adding any lines itself. headerDetail is only
        /// checked to be non-empty. On an exception, the group's temp rows are deleted from the
        /// ledger's allocation table.
        /// </summary>
        private bool AgencyPaymentAllocate(int IDOfAllocation, string headerDetail, ref StringList errorList, string Ledger, string currencyCode)
        {
            if (headerDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "headerDetail");

            DataObject dataAllocateTemp = null;
            try
            {
                dataAllocateTemp = new DataObject();

                //Run the procedure to do the allocation
                dataAllocateTemp.AddParameter("@PS_AllocationTempID", IDOfAllocation);
                // The allocation is dated today.
                dataAllocateTemp.AddParameter("@PS_AllocDate", DateTime.Today);
                // Ledger "S" is the sales ledger, and any other value the purchase ledger. The
                // same letter decides which temp rows are cleared on failure.
                dataAllocateTemp.AddParameter("PS_Ledger", Ledger);
                dataAllocateTemp.AddParameter("PS_Correction", 0);
                dataAllocateTemp.AddParameter("@PS_AllocUser", ACCESS_DATABASELOGIN);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataAllocateTemp.CustomConnectionString = connectionString;

                return dataAllocateTemp.Execute("AA_TRN_MULTI_ALLOCATE_S");
            }
            catch (Exception exception)
            {
                // Ledger is compared case-insensitively here, so "s" also clears the sales
                // allocation rows.
                if (Ledger.ToUpper() == "S")
                {
                    errorList.Add("The allocation values for the contractor payment could not be inserted in the sales ledger of the accounts database:\r\n");
                    AgencyInvoiceClearAllocation(IDOfAllocation, true);
                }
                else
                {
                    errorList.Add("The allocation values for the contractor payment could not be inserted in the purchase ledger of the accounts database:\r\n");
                    AgencyInvoiceClearAllocation(IDOfAllocation, false);
                }

                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                return false;
            }
            finally
            {
                if (dataAllocateTemp != null)
                    dataAllocateTemp.Dispose();
            }
        }

        /// <summary>
        /// Adds an allocation line for every SL_TRANSACTIONS row whose description equals
        /// headerDetail and which still has an unallocated amount, then runs
        /// AA_TRN_MULTI_ALLOCATE_S on the group. Every line gets the smallest such unallocated
        /// amount; for example, open amounts of 100 and 40 give two lines of 40 each. Line numbers
        /// start at 2, because ROW_NUMBER starts at 1 and the query adds 1, with the highest
        /// ST_PRIMARY first.
        /// </summary>
        private bool AgencyPaymentAllocate(int IDOfAllocation, string headerDetail, string currencyCode, bool currencyDefault, ref StringList errorList)
        {
            if (headerDetail == string.Empty)
                throw Log.ArgumentNullException(null, MethodInfo.GetCurrentMethod(), "headerDetail");

            DataObject dataTemp = null;
            DataObject dataAUX = null;
            try
            {
                dataTemp = new DataObject();
                dataAUX = new DataObject();

                string strQuery;
                // This is the foreign-currency form of QUERY_SL_ALLOCATE_ADDLINE. It takes the
                // minimum from ST_CURR_UNAL instead of ST_UNALLOCATED, and every line gets the
                // supplied currency code rather than the transaction's own.
                strQuery = " DECLARE @min float " +
                " SET @min = (SELECT " +
                " MIN(ST_CURR_UNAL) " +
                " FROM SL_TRANSACTIONS " +
                " WHERE ST_DESCRIPTION = @param_description AND ST_CURR_UNAL > 0)" +
                " INSERT INTO SL_ALLOCATION_TEMP(SL_AL_ID, " +
                " SL_AL_LINE_NUMBER, " +
                " SL_AL_STATUS, " +
                " SL_AL_PRIMARY, " +
                " SL_AL_USER_ID, " +
                " SL_AL_CURRENCY_SYMBOL, " +
                " SL_AL_VALUE, " +
                " SL_AL_DISPUTE) " +
                " SELECT @param_ID AS AL_ID, ROW_NUMBER() OVER(ORDER BY ST_PRIMARY DESC) +1 AS 'Row Number' , 0 As Status, ST_PRIMARY, ST_ALLOC_USER1, @currency_code AS ST_CURRENCYCODE, @min As Gross, 0 AS Dispute " +
                " FROM SL_TRANSACTIONS " +
                " WHERE ST_DESCRIPTION = @param_description AND ST_CURR_UNAL > 0 ";
                // For the home currency the allocation lines are built from home unallocated
                // values. In that case @currency_code is never declared, so it is only added for
                // the foreign query.
                if (currencyDefault == true)
                {
                    strQuery = QUERY_SL_ALLOCATE_ADDLINE;
                }



                dataTemp.AddParameter("@param_id", IDOfAllocation);
                dataTemp.AddParameter("@param_description", headerDetail);
                if (currencyDefault == false)
                {
                    dataTemp.AddParameter("@currency_code", currencyCode);

                }

                dataAUX.AddParameter("@PS_AllocationTempID", IDOfAllocation);
                dataAUX.AddParameter("@PS_AllocDate", DateTime.Today);
                // The procedure is always run on the sales ledger here.
                dataAUX.AddParameter("PS_Ledger", 'S');
                dataAUX.AddParameter("PS_Correction", 0);
                dataAUX.AddParameter("@PS_AllocUser", ACCESS_DATABASELOGIN);

                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                dataTemp.CustomConnectionString = connectionString;
                dataAUX.CustomConnectionString = connectionString;

                // The allocation procedure works on whatever rows sit in SL_ALLOCATION_TEMP under
                // this ID, so it only runs after the insert has succeeded.
                if (dataTemp.ExecuteSQL(strQuery) == true)
                {
                    //Run the procedure to do the allocation
                    return dataAUX.Execute("AA_TRN_MULTI_ALLOCATE_S");
                }
                else
                {
                    return false;
                }
            }
            catch (Exception exception)
            {
                errorList.Add("The allocation values for the contractor payment could not be inserted in the sales ledger of the accounts database:\r\n");
                errorList.Add(exception.ToString() + "\r\n");
                errorList.Add("Refer this error and the application log file to support.");

                Log.AddException(exception);

                // On failure, the temporary allocation rows for this ID are removed so that a
                // later run with the same ID does not pick them up.
                AgencyInvoiceClearAllocation(IDOfAllocation, true);

                return false;
            }
            finally
            {

                if (dataTemp != null)
                    dataTemp.Dispose();
                if (dataAUX != null)
                    dataAUX.Dispose();
            }

        }

        /// <summary>
        /// Inserts one allocation line for a group into SL_ALLOCATION_TEMP or PL_ALLOCATION_TEMP,
        /// with status 0 and no dispute. AuditNumber goes into the PRIMARY column. For credit notes
        /// it is a transaction key; for offshore payments it is a header ID that
        /// UpdateAllocationLineIDs later swaps for a key. A false result from ExecuteSQL still
        /// returns true; only an exception returns false.
        /// </summary>
        private bool AgencyPaymentAddAllocationLine(int GroupID, int AuditNumber, decimal AllocationValue, string Ledger, string CurrencySymbol, ref StringList errorList)
        {

            try
            {
                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                int intLineNumber = AgencyInvoiceAllocationTempTableGetMaxID("P") + 1;
                string strTable = string.Empty;
                string strCheck2 = string.Empty;

                if (Ledger == "S")
                {
                    strTable = "SL_ALLOCATION_TEMP";
                    strCheck2 = "SL_AL_";

                } else
                {
                    strTable = "PL_ALLOCATION_TEMP";
                    strCheck2 = "PL_AL_";

                }

                // The table and column prefix come from the ledger letter. Only "S" selects the
                // sales ledger, and anything else writes to the purchase ledger.
                string strQuery = "INSERT INTO " + strTable + " (" + strCheck2 + "ID," + strCheck2 + "LINE_NUMBER," + strCheck2 + "STATUS," + strCheck2 + "PRIMARY," + strCheck2 + "USER_ID," + strCheck2 + "CURRENCY_SYMBOL," + strCheck2 + "VALUE,"  + strCheck2 + "DISPUTE)VALUES (@param_groupID, @param_lineNumber, 0, @param_auditNumber, @param_user, @param_currencySymbol, @param_value, 0)";

                using (DataObject data = new DataObject())
                {
                    data.CustomConnectionString = connectionString;

                    data.AddParameter("@param_groupID", GroupID);
                    data.AddParameter("@param_lineNumber", intLineNumber);
                    data.AddParameter("@param_auditNumber", AuditNumber);
                    data.AddParameter("@param_user", ACCESS_DATABASELOGIN);
                    data.AddParameter("@param_currencySymbol", CurrencySymbol);
                    data.AddParameter("@param_value", AllocationValue);

                    // Insert errors are caught and returned as false, with no entry added to the
                    // error list.
                    data.ExecuteSQL(strQuery);
                    data.AcceptChanges();
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Gets the audit number of a header transaction
        /// </summary>
        /// <param name="Reference">The reference of the header transaction</param>
        /// <returns>Returns the audit number of the transaction if found, -1 if the reference is empty or not found</returns>
        private int GetAuditNumberFromReference(string Reference)
        {
            // An empty reference returns -1 without running a query.
            if (Reference == string.Empty) return -1;

            DataObject data = null;

            try
            {
                data = new DataObject();

                string query = "SELECT TOP 1 [ST_PRIMARY], [ST_DESCRIPTION] FROM [SL_TRANSACTIONS] WHERE [ST_DESCRIPTION] = @param";
                data.AddParameter("@param", Reference);


                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                data.CustomConnectionString = connectionString;
                object scalar = -1;

                if (data.OpenSQLScalar("queryToGetPrimary", query, ref scalar) == true)
                {
                    int iResult = -1;

                    // A missing or non-numeric result is reported as -1, not as an exception.
                    if (Int32.TryParse(scalar.ToString(), out iResult))
                        return iResult;

                    return -1;
                }

                return -1;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }



        }

        /// <summary>
        /// Replaces the order numbers held in the purchase allocation lines of a group with the primary keys of the matching transactions.
        /// </summary>
        /// <param name="GroupID">The allocation group</param>
        /// <returns>Returns false if an exception occurs, true otherwise</returns>
        private bool UpdateAllocationLineIDs(int GroupID)
        {
            try
            {
                string databaseName = GetFieldAsString("DatabaseName");
                string connectionString = Setting.Application.GetDatabaseConnectionString(databaseName);
                string strQuery = string.Empty;

                // Each allocation line in the group that holds an order number gets the newest
                // PL_TRANSACTIONS primary key with that order number. Lines with no matching
                // transaction keep their value.
                strQuery ="UPDATE PL_ALLOCATION_TEMP SET PL_AL_PRIMARY = (" +
"	SELECT TOP 1 " +
"		PL_TRANSACTIONS.PT_PRIMARY " +
"	FROM PL_TRANSACTIONS " +
"	WHERE PT_ORDER_NUMBER = PL_ALLOCATION_TEMP.PL_AL_PRIMARY " +
"	ORDER BY PL_TRANSACTIONS.PT_PRIMARY DESC" +
") WHERE PL_AL_ID = @param_groupID AND EXISTS(SELECT " +
"		PL_TRANSACTIONS.PT_PRIMARY FROM PL_TRANSACTIONS WHERE PT_ORDER_NUMBER = PL_ALLOCATION_TEMP.PL_AL_PRIMARY " +
")";



                using (DataObject data = new DataObject())
                {
                    data.CustomConnectionString = connectionString;
                    data.AddParameter("@param_groupID", GroupID);

                    // The result of ExecuteSQL is not checked, so the method returns true unless
                    // an exception is raised, even when no line was updated.
                    data.ExecuteSQL(strQuery);
                   
                }

                return true;
            }
            catch (Exception)
            {
                return false;
            }



        }




        #endregion
        
        
        #endregion



        #endregion

        /// <summary>
        /// Selects the temp table GetTempTableID reads; this class only ever passes Nominal.
        /// </summary>
        enum LedgerList
        {
            Nominal,
            Sales,
            Purchase
        }


    }
}
