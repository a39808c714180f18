/*
 * Manages one row that links the program to an external accounts database, identified by an
 * integer ID. Construction either adopts an existing ID or inserts a placeholder row through New,
 * and in both cases then calls Open to load that row with AccountsDatabaseLink_GetByID. Save runs
 * Validate first and writes the editable fields back by ID. Remove refuses while any Contractor
 * row still refers to the link. The work with the external ledgers is abstract, so each concrete
 * link supplies it: contractors, agencies, invoices, payments and allocations. Import progress is
 * reported through OnImportingEvent, which is raised from ImportContractor and ImportAgency.
 */
using System;
using System.Collections;
using System.Data;
using System.Reflection;

namespace Cello
{
    /// <summary>
    /// This is the abstract base class that defines all the functions that need to be in the client side accounts database link.
    /// </summary>
    public abstract class AccountsDatabaseLink : DataObject
    {
        #region Message Constants

        public const string ERROR_DATABASEERROR = "No external accounts databases have been found.\rEnsure any relevant databases have been marked as active and retry.\rIf the problem persists,"
            + "  this error and the application log file to support.";
        public const string ERROR_DBLINKEXISTS = "Another accounts database with this name already exists.";
        /// <summary>
        /// Unlike the neighbouring constants, this is a static field built from Setting.Global when
        /// the type is initialized, so the plural contractor name is read once and a later change
        /// to that setting does not reach this text.
        /// </summary>
        public static string ERROR_RETRIEVEFAILED1 = "The list of " + Setting.Global.ContractorNamePlural + " could not be retrieved from the accounts database:";
        public const string ERROR_RETRIEVEFAILED2 = "Refer this error and the application log file to support.";

        private const string TEXT_NEWACCDBLINK = "New accounts database link...";
        public const string QUERY_REMOVEACCDBLINK = "Would you like to remove this accounts database link?";
        public const string ERROR_CANTDELETEACCDBLINK = "This item cannot be removed because it is associated with entries in your database.";

        public const string ERROR_COMBINEDELIVERYANDINVOICE = "The <Combine Delivery and Invoice> option in Access Acounts has not been set.";
        public const string ERROR_UPDATEFAILED1 = "The details for this item could not be synchronized with the accounts database:";
        public const string ERROR_UPDATEFAILED2 = "Refer this error and the application log file to support.";
        public const string ERROR_CREATEINVOICEFAILED1 = "An agency invoice could not be created in the accounts database:";
        public const string ERROR_CREATEINVOICEFAILED2 = "Refer this error and the application log file to support.";
        public const string ERROR_CREATEPAYMENTFAILED1 = "An agency payment could not be created in the accounts database:";
        public const string ERROR_CREATEPAYMENTFAILED2 = "Refer this error and the application log file to support.";
        public const string ERROR_UPDATEPAYMENTFAILED1 = "An agency payment could not be updated in the accounts database:";
        public const string ERROR_UPDATEPAYMENTFAILED2 = "Refer this error and the application log file to support.";
        public const string ERROR_SALESLEDGERNOMINALCODEINVALID = "The specified sales ledger nominal code for the external accounts database is invalid.";
        /// <summary>
        /// Holds a {0} placeholder for the VAT code, so it has to go through a format call with
        /// that code before it is shown.
        /// </summary>
        public const string ERROR_VATCODEINVALID = "The specified VAT code:'{0}' does not exist in the accounts database.";

        /// <summary>
        /// Like ERROR_RETRIEVEFAILED1, this is a static field fixed at type initialization, here
        /// using the singular contractor name.
        /// </summary>
        public static string ERROR_CREATEPAYMENTVALUEFAILED1 = "The " + Setting.Global.ContractorNameSingular + " payment details could not be posted to the purchase ledger of the accounts database:";
        public const string ERROR_CREATEPAYMENTVALUEFAILED2 = "Refer this error and the application log file to support.";
        public const string ERROR_CREATEALLOCATIONVALUESFAILED1 = "The allocation values for the contractor payment could not be inserted in the purchase ledger of the accounts database:";
        public const string ERROR_CREATEALLOCATIONVALUESFAILED1SALES = "The allocation values for the contractor payment could not be inserted in the sales ledger of the accounts database:";
        public const string ERROR_CREATETIMESHEETFAILED1 = "A timesheet transaction could not be created in the accounts database:";
        #endregion

        #region Properties

        /// <summary>
        /// The value -1 means there is no row; Open throws while the field still holds -1, which
        /// happens when New fails during construction.
        /// </summary>
        int IDOfAccountsDatabaseLink; // Each row in this class has a unique database generated ID, this is the key to  getting extra meta data associated with that row, using this ID.
        public int ID
        {
            get { return IDOfAccountsDatabaseLink; }
        }
        
        /// <summary>
        /// This is the protected storage behind the read-only ListOflExternalAccountsDatabases
        /// property; the base RefreshListOfExternalAccountsDatabases leaves it untouched.
        /// </summary>
        protected StringList listOflExternalAccountsDatabases;
        public StringList ListOflExternalAccountsDatabases
        {
            get { return listOflExternalAccountsDatabases; }
        }

        #endregion

        #region Events
        /// <summary>
        /// Carries a free-text status string; within this class it is raised only from
        /// ImportContractor and ImportAgency.
        /// </summary>
        public delegate void OnImportingDelegate(string status);
        public event OnImportingDelegate OnImportingEvent;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// An ID of -1 means create: New inserts a placeholder row, its generated ID is adopted and
        /// NewlyCreated is set to true. Any other value is taken as an existing row and
        /// NewlyCreated is set to false. Open runs in both cases, so if New returns -1 the
        /// constructor throws from Open rather than returning a half-built link.
        /// </summary>
        public AccountsDatabaseLink(int ID)
        {
            if (ID != -1)
            {
                NewlyCreated = false;
                IDOfAccountsDatabaseLink = ID;

            }
            else
            {
                NewlyCreated = true;
                IDOfAccountsDatabaseLink = New();
            }

            Open();
        }

        #endregion

        #region Class Specific Methods

        #region Open, Validate and Save, New, Remove and Clone

        public override bool Open()
        {
            if (IDOfAccountsDatabaseLink == -1)
            {
                throw Log.InvalidOperationException(this.GetType(), MethodBase.GetCurrentMethod(), "IDOfAccountsDatabaseLink", nameOfQuery);
            }

            this.AddParameter("@ID", IDOfAccountsDatabaseLink);
            return base.Open("AccountsDatabaseLink_GetByID");
        }

        /// <summary>
        /// The list is cleared first, so it reflects only this call. Every rule is checked rather
        /// than stopping at the first failure. For example, a blank DatabaseName and a blank
        /// Description give two entries, and the duplicate-name check still runs with the empty
        /// name. The overall outcome is also kept in isValidated.
        /// </summary>
        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();
            bool returnValue = true;

            if (GetFieldAsString("DatabaseName") == System.String.Empty)
            {
                errorList.Add("Database Name: Field cannot be blank.");
                returnValue = false;
            }

            if (DoesNameAlreadyExist() == true)
            {
                errorList.Add("Name: Another accounts database with this name already exists.");
                returnValue = false;
            }

            if (GetFieldAsString("Description") == System.String.Empty)
            {
                errorList.Add("Description: Field cannot be blank.");
                returnValue = false;
            }

            isValidated = returnValue;
            return returnValue;
        }

        public bool DoesNameAlreadyExist()
        {
            DataObject dataObjectOut = new DataObject();
            try
            {
                dataObjectOut.AddParameter("@ID", GetFieldAsInt("ID"));
                dataObjectOut.AddParameter("@Name", GetFieldAsString("DatabaseName"));
                dataObjectOut.AddParameter("@Result", false, ParameterDirection.Output);
                bool result = false;
                if (dataObjectOut.Open("AccountsDatabaseLink_DoesNameAlreadyExit", ref result))
                {
                    return result;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                dataObjectOut.Dispose();
                dataObjectOut = null;
            }
        }

        /// <summary>
        /// A static call that runs AccountsDatabaseLink_DeleteBlanks on a throwaway DataObject. The
        /// result only tells whether an exception was thrown: any exception is swallowed and gives
        /// false, and otherwise true is returned whatever Open reported.
        /// </summary>
        public static bool DeleteBlanks()
        {

            try
            {
                using (DataObject dataObjectIn = new DataObject())
                {
                    dataObjectIn.Open("AccountsDatabaseLink_DeleteBlanks");
                    return true;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The base version does nothing and returns false; a subclass may override it to fill the
        /// external database list.
        /// </summary>
        public virtual bool RefreshListOfExternalAccountsDatabases()
        {
            return false;
        }

        /// <summary>
        /// Validation runs first, so data that fails it never reaches the database, and errorList
        /// carries the reasons. A true result means both that validation passed and that
        /// AccountsDatabaseLink_UpdateByID executed. The row is addressed by the stored ID, not by
        /// the loaded ID field, and the values are passed as GetField returns them rather than
        /// converted to strings.
        /// </summary>
        public override bool Save(ref StringList errorList)
        {
            if (Validate(ref errorList) == false)
                return false;

            DataObject dataObjectData = new DataObject();
            try
            {
                dataObjectData.AddParameter("@ID", IDOfAccountsDatabaseLink);
                dataObjectData.AddParameter("@CompanyNIRef", GetField("CompanyNIRef"));
                dataObjectData.AddParameter("@CompanyPAYERef", GetField("CompanyPAYERef"));
                dataObjectData.AddParameter("@CompanyNo", GetField("CompanyNo"));

                dataObjectData.AddParameter("@DatabaseName", GetField("DatabaseName"));
                dataObjectData.AddParameter("@PayrollDatabaseName", GetField("PayrollDatabaseName"));
                dataObjectData.AddParameter("@Description", GetField("Description"));
                dataObjectData.AddParameter("InvoiceLayout", GetField("InvoiceLayout"));
                dataObjectData.AddParameter("PayrollPaymentCode", GetField("PayrollPaymentCode"));
                dataObjectData.AddParameter("AdminFeeCode", GetField("AdminFeeCode"));
                dataObjectData.AddParameter("AdminCostsCode", GetField("AdminCostsCode"));

                return dataObjectData.Execute("AccountsDatabaseLink_UpdateByID");
            }
            finally
            {
                dataObjectData.Dispose();
                dataObjectData = null;
            }
        }

        public override int New()
        {
            DataObject dataObjectData = new DataObject();
            try
            {
                dataObjectData.AddParameter("@Description", TEXT_NEWACCDBLINK);
                dataObjectData.AddParameter("@ID", -1, ParameterDirection.Output);
                int result = -1;
                if (dataObjectData.Open("AccountsDatabaseLink_Add", ref result))
                {
                    // New item created therefore return its ID.
                    return result;
                }
                else
                {
                    return -1;
                }
            }
            finally
            {
                dataObjectData.Dispose();
                dataObjectData = null;
            }
        }

        /// <summary>
        /// Deletion is refused, with false returned, while any Contractor row has this link's ID as
        /// its AccountsDatabaseLinkID. For example, one contractor still using the link gives a
        /// Count of 1 and nothing is deleted. Only when the count is 0 does
        /// AccountsDatabaseLink_RemoveByID run, and its result is returned.
        /// </summary>
        public override bool Remove()
        {
            DataObject dataObjectData = new DataObject();
            dataObjectData.AddParameter("@AccountsDatabaseLinkID", IDOfAccountsDatabaseLink);
            dataObjectData.OpenTable("Contractor", false);
            if (dataObjectData.Count != 0)
            {
                // Returning false means that the row cannot be deleted as it is referenced by some other object.
                return false;
            }
            DataObject dataObjectData2 = new DataObject();
            try
            {
                dataObjectData2.AddParameter("@ID", IDOfAccountsDatabaseLink, ParameterDirection.Input);
                return dataObjectData2.Execute("AccountsDatabaseLink_RemoveByID");
            }
            finally
            {
                dataObjectData2.Dispose();
                dataObjectData2 = null;
            }
        }

        /// <summary>
        /// Raises OnImportingEvent with the status text when there is at least one subscriber, then
        /// returns true. The null check avoids invoking an event that has no handlers. An
        /// overriding class can add its own import work around this reporting.
        /// </summary>
        protected virtual bool ImportContractor(string status)
        {
            if (OnImportingEvent != null) // maually raised to allow us to pass some meaningful information
            {
                OnImportingEvent(status);
            }
            return true;
        }

        /// <summary>
        /// Works the same way as ImportContractor: it passes the status to any OnImportingEvent
        /// subscribers and returns true.
        /// </summary>
        protected virtual bool ImportAgency(string status)
        {
            if (OnImportingEvent != null) // maually raised to allow us to pass some meaningful information
            {
                OnImportingEvent(status);
            }
            return true;
        }
        #endregion

        #region Contractors

        /// <summary>
        /// Every member from here to the end of the class is abstract, so each concrete link must
        /// implement all of them. Where a member takes errorList by ref, that list is the channel
        /// for failure text alongside the bool result.
        /// </summary>
        public abstract bool SynchronizeContractor(int contractorID, ref StringList errorList);

        public abstract bool SynchronizeCostCentre(int contractID, string nameOfCostCentre, ref StringList errorList);

        public abstract bool RemoveContractor(int contractorID, ref StringList errorList);

        protected abstract bool DoesContractorExist(int contractorID);

        public abstract bool ImportContractors(bool updateIfAlreadyExists, ref StringList errorList);
        #endregion

        #region Agencies

        public abstract bool SynchronizeAgency(int agencyID, ref StringList errorList);

        public abstract bool RemoveAgency(int agencyID, ref StringList errorList);

        protected abstract bool DoesAgencyExist(int agencyID);

        public abstract bool ImportAgencies(bool updateIfAlreadyExists, ref StringList errorList);
        #endregion

        #region Agency Addresses

        public abstract bool SynchronizeAgencyAddresses(int agencyID, ref StringList errorList);

        public abstract bool RemoveAgencyAddress(int agencyAddressLinkID, ref StringList errorList);

        #endregion

        #region Calculated Contractors

        public abstract bool SynchronizeCalculatedContractor(string Name, string AgencyName, string ResourceCode,
            DateTime PayDate, DateTime WeekEndDate, ref StringList errorList);

        public abstract bool CheckForExistingCalculatedContractor(string ResourceCode, ref StringList errorList);

        #endregion

        protected abstract bool DoesAgencyAddressExist(int agencyID);

        protected abstract int GetAgencyAddressNumber(int agencyAddressID);

        #region Agency Invoices
        /// <summary>
        /// CreateAgencyInvoice has two overloads. This one builds an invoice from an array of
        /// timesheet IDs with an admin fee, VAT and an invoice type; the other works from an
        /// existing agency invoice ID and a reference.
        /// </summary>
        public abstract bool CreateAgencyInvoice(int[] IDsOfTimehseets, string agencyInvoiceReference,
                                                 DateTime date, decimal AdminFee, decimal VAT,
                                                 AgencyInvoice.AgencyInvoiceTypes InvoiceType, ref StringList errorList);


        public abstract bool CreateAgencyInvoice(int AgencyInvoiceID, string agencyInvoiceReference,
                                                 DateTime date, ref StringList errorList);

        public abstract bool PrintAgencyInvoice(string agencyInvoiceReference, AgencyInvoice.AgencyInvoiceTypes InvoiceType,
                                                ref StringList errorList);

        public abstract bool ConfirmAgencyInvoice(string agencyInvoiceReference, ref StringList errorList);

        protected abstract bool AddAgencyInvoiceLine(int invoiceID, string reference, string contractorReference,
                                                 AgencyInvoice.AgencyInvoiceTypes invoiceType, int lineNo, string agencyReference, DateTime dateOfinvoice,
                                                 string headerDetail, string nominalAccount, decimal value, decimal units, decimal rate, decimal VAT,
                                                 string lineDetail, string dateOfTimesheet, string periodOfTimesheet,string currencySymbol,
                                                 decimal currencyRate, decimal currencyUnitcost, bool currencyDefault, ref StringList errorList);

        public abstract bool CreateCreditNote(int agencyInvoiceID, ref StringList errorList);

        protected abstract bool PostAgencyInvoice(string reference, ref StringList errorList);

        protected abstract bool ClearAgencyInvoice(string reference);

        public abstract bool IsSalesLedgerNominalCodeValid(string nominalCode);

        public abstract bool IsVATCodeValid(string vatCode);

        protected abstract int GetMaxIDFromAgencyInvoiceTable();

        protected abstract int GetMaxIDFromAllocationTempTable(string Ledger);

        protected abstract int GetMaxGroupIDFromAllocationTempTable(string Ledger);

        public abstract bool DoesAgencyInvoiceExist(string reference);
        #endregion

        #region Agency Payments

        /// <summary>
        /// CreateAgencyPayment is overloaded: this form takes a single AgencyPaymentAllocation,
        /// while the form below takes a whole AgencyPayment plus a removed flag.
        /// </summary>
        public abstract bool CreateAgencyPayment(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList);

        public abstract bool UpdateAgencyPayment(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList);

        public abstract bool RemoveAgencyPayment(AgencyPaymentAllocation agencyPaymentAllocation, ref StringList errorList);

        public abstract bool CreateAgencyPayment(AgencyPayment agencyPayment, bool removed, ref StringList errorList);

        protected abstract bool AddAgencyPaymentLine(int IDOfAgencyPaymentAllocation, string reference, string agencyReference,
                                                     DateTime date, string headerDetail, string nominalAccount
            , decimal value, string lineDetail, bool currencyDefault, string currencyCode, string currencySymbol
            , decimal currencyRate, ref StringList errorList);

        public abstract bool AddTimesheetTransaction(int timesheetItemID, ref StringList errorList);

        public abstract bool PostAgencyPayment(string reference, ref StringList errorList);

        protected abstract bool ClearAgencyPayment(string reference);

        #endregion

        #region Contractor Payments

        public abstract bool PostContractorPayment(int ContractorPaymentID, ref StringList errorList);

        protected abstract bool PostContractorPaymentLine(int TranID, int LineNo, string PaymentAnalysis, string TranReference,
            string Description, string JournalAccount, decimal Value, string JournalReference, string DetailDescription, 
            string CurrencySymbol, string CurrencyCode, string CurrencyISO, string CurrencyType, decimal CurrencyRate, ref StringList errorList);

        protected abstract bool DoesAgencyPaymentExist(int paymentAllocationID, string agencyPaymentReference);
        public abstract bool AddContractorPaymentValues(ContractorPayment contractorPayment, ref StringList errorList);

        /// <summary>
        /// This overload of AddContractorPaymentValues also takes a list of bank accounts and a
        /// CHAPS payment amount, on top of the ContractorPayment.
        /// </summary>
        public abstract bool AddContractorPaymentValues(ArrayList BankAccountList, decimal CHAPSPayment, ContractorPayment contractorPayment, ref StringList errorList);


        protected abstract bool AddContractorPaymentValueLine(int IDOfInvoice, string reference,
                                                              ContractorPaymentAccountsAnalysisCodeList.ContractorPaymentValuePostTypes invoiceType, int lineNo, string agencyReference, DateTime date, string headerDetail,
                                                              string nominalAccount, decimal value, string lineDetail, int CurrencyID, ref StringList errorList);


        protected abstract bool PostContractorPaymentValues(string reference, ref StringList errorList);

        protected abstract bool ClearContractorPaymentValues(string reference);

        protected abstract int GetMaxIDFromContractorPaymentTable();

        public abstract bool IsPurchaseLedgerNominalCodeValid(string nominalCode);

        /// <summary>
        /// The two AllocatePayment overloads order their parameters differently. This one puts
        /// errorList before Ledger and currencyCode, while the next takes a currency default flag
        /// and puts errorList last, so positional calls must match the intended overload.
        /// </summary>
        protected abstract bool AllocatePayment(int IDOfAllocation, string headerDetail, ref StringList errorList, string Ledger, string currencyCode);

        protected abstract bool AllocatePayment(int IDOfAllocation, string headerDetail, string currencyCode,
            bool currencyDefault, ref StringList errorList);

        protected abstract bool AddAllocationLine(int GroupID, int AuditNumber, decimal AllocationValue, string Ledger, string CurrencySymbol, ref StringList errorList);


        #endregion

        #endregion
    }
}
