/*
 * Holds one contractor payment record tied to an agency invoice and takes it through creation,
 * loading, calculation, saving, batching, payslip output and marking as processed. Two
 * constructors insert a new row through New and then Open it; the third loads an existing row by
 * ID. Related records (invoice, agency, contractor, contract, timesheet) are loaded into private
 * fields the first time they are asked for, and several amounts are cached with -1 meaning not yet
 * loaded. The pay scheme chosen from the contract's PaySchemeID does the calculation, export and
 * printing, while stored procedures persist each change. Static helpers convert status values and
 * run batch, pay-date and admin-mode updates by payment ID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf;

using BrimeTro;

namespace Cello
{
    /// <summary>
    /// Payment record for one agency invoice. Field access (GetField, SetFieldValue), parameter
    /// building and stored procedure calls come from DataObject, so the row loaded by Open backs
    /// most getters, and Save sends those row fields back together with the in-memory values held
    /// below.
    /// </summary>
    public class ContractorPayment : DataObject
    {
        private int IDOfContractorPayment;
        /// <summary>
        /// Cached invoice item ID. The default 0 means it has not been looked up yet; the
        /// AgencyInvoiceItemID getter fills it in, and Save then uses the field to link the item
        /// back to this payment.
        /// </summary>
        private int IDOfAgencyInvoiceItem;
        /// <summary>
        /// Parent invoice ID. The constructors set it, Open replaces it with the row's
        /// AgencyInvoiceID, and Validate rejects -1.
        /// </summary>
        private int IDOfAgencyInvoice;

        private int periodOfPayment;
        private int taxYearOfPayment;
        /// <summary>
        /// These -1 defaults are in-memory values exposed through properties. Save does not read
        /// these fields; it sends the row's BankCharge and SharePurchaseCost fields instead.
        /// </summary>
        private decimal allowableExpenses = -1;
        private decimal bankCharge = -1;
        /// <summary>
        /// When true, a successful Save calls SetSharePurchased on the contractor.
        /// </summary>
        private bool deductSharePurchaseCost;
        private decimal sharePurchaseCost = -1;
        private DateTime dateOfPayment;

        /// <summary>
        /// Only stored and returned by their properties within this class.
        /// </summary>
        private bool runPayrollApplication = false;
        private string exportFileName = string.Empty;
        /// <summary>
        /// Set by Calculate as the inverse of the scheme's result. When true it stops the
        /// batch-on-creation step in Save and makes GetSummaryOfPayment return an empty string.
        /// </summary>
        private bool hasError;

        /// <summary>
        /// Static and empty until the first Open. Each Open on any instance rewrites them from the
        /// global naming settings, so every instance shares the most recent text.
        /// </summary>
        public static string ERROR_TIMESHEETMUSTBEFORSAMEPERIOD = "";
        public static string ERROR_INVOICEMUSTBEPAID = "";
        public static string ERROR_INVOICELOCKED = "";
        public static string ERROR_INVOICEPROCESSED = "";
        public static string ERROR_CONTRACTORNOTLINKTOAC = "";
        public static string ERROR_CANNOTDELETE = "";
        public static string QUERY_REMOVEPAYMENT = "";

        /// <summary>
        /// Used by GetSummaryOfPayment: {0} is the formatted net amount, {1} the period number and
        /// {2} the full tax year text.
        /// </summary>
        public const string MESSAGE_PAYMENTSUMMARY = "{0} paid for period {1} in the {2} tax year.";
        public const string TEXT_PROCESSED = "This payment has been processed.";
        public const string TEXT_NOTPROCESSED = "This payment has not been processed.";

        // Parent objects.
        private AgencyInvoice _AgencyInvoice;
        /// <summary>
        /// Loaded the first time the matching Get method is called, then reused. Some methods
        /// dispose one of them and set the field back to null so that the next call loads a fresh
        /// object.
        /// </summary>
        private Agency _Agency;
        private Contractor _Contractor;
        private Contract _Contract;
        private Timesheet _Timesheet;
        /// <summary>
        /// -1 until the Scheme getter reads PaySchemeID from the contract. After that the value is
        /// reused for the life of this instance.
        /// </summary>
        private int _PaySchemeID = -1;

        /// <summary>
        /// -1 means the value has not been loaded. If the loaded amount is itself -1, the getter
        /// queries again on every read.
        /// </summary>
        private decimal _Expenses = -1;
        private decimal _VAT = -1;
        private decimal _NoOfUnits = -1;

        /// <summary>
        /// Created by the load-by-ID constructor and by CreateListOfPayrollPaymentEntries. It stays
        /// null after either creation constructor until that method runs. Dispose disposes it and
        /// Remove calls its Remove.
        /// </summary>
        private PayrollPayRatePaymentEntryList payrollPayRatePaymentEntryList;
        /// <summary>
        /// Set only by LockAgencyInvoice, and only when no lock existed for the invoice. Dispose
        /// removes the lock and then disposes it.
        /// </summary>
        private Lock databaseLock;

        #region dispose

        /// <summary>
        /// Runs only if Dispose() was never called, because Dispose suppresses finalization. This
        /// path skips the lock and entry list clean-up and passes false to the base.
        /// </summary>
        ~ContractorPayment()
        {
            Dispose(false);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        public void Dispose()
        {
            // The lock exists only if this instance created it in LockAgencyInvoice. It is removed
            // before it is disposed.
            if (databaseLock != null)
            {
                databaseLock.Remove();
                databaseLock.Dispose();
            }

            if (payrollPayRatePaymentEntryList != null)
            {
                payrollPayRatePaymentEntryList.Dispose();
            }

            // Base disposal runs after the objects this payment owns have been cleaned up.
            Dispose(true);

            // Stops the finalizer from calling Dispose(false) later on an object that is already
            // cleaned up.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The inherited disposed flag lets base disposal happen at most once per object, whether
        /// it is reached from Dispose or from the finalizer.
        /// </summary>
        protected override void Dispose(bool isDisposing)
        {
            if (disposed)
            {
                return;
            }

            base.Dispose(isDisposing);

            //Mark as disposed. 
            disposed = true;
        }

        #endregion

        /// <summary>
        /// Contructor:  Only use when you are creating a new item!
        /// </summary>
        public ContractorPayment(AgencyInvoice AgencyInvoice, Agency Agency)
        {
            // Keeps the caller's invoice and agency objects as the cached parents, so
            // GetAgencyInvoice and GetAgency return these instances instead of loading new ones.
            this._AgencyInvoice = AgencyInvoice;
            this._Agency = Agency;
            // Must be set before New, which sends it as @AgencyInvoiceID when inserting the row.
            IDOfAgencyInvoice = AgencyInvoice.ID;
            // New inserts the row and returns its ID, or -1 on failure. Open then loads the row,
            // and it throws if the ID is -1.
            IDOfContractorPayment = New();
            Open();
        }

        /// <summary>
        /// Accepts only -1 as contractorPaymentID; any other value throws. So this overload always
        /// creates a new row for the given invoice ID, with no parent objects cached.
        /// </summary>
        public ContractorPayment(int contractorPaymentID, int agencyInvoiceID)
        {

            if (contractorPaymentID != -1)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "contractorPaymentID");
            }

            IDOfAgencyInvoice = agencyInvoiceID;

            IDOfContractorPayment = New();
            Open();
        }

        /// <summary>
        /// Loads an existing payment. The pay rate entry list is built for the same ID before Open
        /// reads the row.
        /// </summary>
        public ContractorPayment(int contractorPaymentID)
        {
            IDOfContractorPayment = contractorPaymentID;
            payrollPayRatePaymentEntryList = new PayrollPayRatePaymentEntryList(IDOfContractorPayment);
            Open();
        }

        /// <summary>
        /// Open the selected item.
        /// </summary>
        public override bool Open()
        {

            // The messages are rebuilt from the configured singular and plural names each time, so
            // they follow the current naming settings.
            ERROR_TIMESHEETMUSTBEFORSAMEPERIOD = "All " + Setting.Global.TimesheetNamePlural + " included in the selected " + Setting.Global.AgencyNameSingular + " invoice must be for the same pay period.";
            ERROR_INVOICEMUSTBEPAID = "The " + Setting.Global.AgencyNameSingular + " invoice has not yet been fully paid.";
            ERROR_INVOICELOCKED = "The " + Setting.Global.AgencyNameSingular + " invoice has been locked by another user.";
            ERROR_INVOICEPROCESSED = "The " + Setting.Global.AgencyNameSingular + " invoice has already been processed into a payment.";
            ERROR_CONTRACTORNOTLINKTOAC = "The " + Setting.Global.ContractorNameSingular + " is not linked to an accounts database.";
            ERROR_CANNOTDELETE = "This " + Setting.Global.ContractorNameSingular + " payment cannot be deleted because it has already been processed.";
            QUERY_REMOVEPAYMENT = "Are you sure you want to remove this " + Setting.Global.ContractorNameSingular + " payment?";


            // -1 here means New failed or no ID was given. The method throws instead of returning
            // false.
            if (IDOfContractorPayment == -1)
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfContractorPayment",
                    nameOfQuery);
            }
            else
            {

                // On success the row's AgencyInvoiceID replaces any invoice ID a constructor
                // supplied. When no row is found the method returns false and the fields stay
                // unloaded.
                AddParameter("@ID", IDOfContractorPayment);
                if (Open("ContractorPayment_GetByID"))
                {

                    IDOfAgencyInvoice = GetFieldAsInt("AgencyInvoiceID");

                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Create a new item.
        /// </summary>
        /// <returns>The ID of the item created.</returns>
        public override int New()
        {
            // Uses a separate query object, so the insert parameters are not added to this
            // payment's own parameter list.
            var dataQuery = new DataObject();
            try
            {
                // @ID is an output parameter; Open with the ref argument receives the new row's ID
                // through it.
                dataQuery.AddParameter("@ID", -1, ParameterDirection.Output);
                dataQuery.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice);
                // Records the current user as the creator of the row.
                dataQuery.AddParameter("@CreatedByUserID", Security.User.GetFieldAsInt("ID"));

                int contractorPaymentID = -1;
                if(dataQuery.Open("ContractorPayment_Add", ref contractorPaymentID))
                {
                    return contractorPaymentID;
                }
                else
                {
                    // A failed insert returns -1, which makes the Open that follows in the
                    // constructors throw.
                    return -1;
                }
            }
            finally
            {
                dataQuery.Dispose();
            }
        }

        /// <summary>
        /// Resolves the pay scheme from the contract's PaySchemeID. The ID is read once and cached,
        /// so a later change to the contract's scheme is not seen by this instance.
        /// </summary>
        public ContractorPaymentScheme.SchemeTypes Scheme
        {
            get
            {
                if (_PaySchemeID == -1)
                {
                    Contract contract = GetContract();
                    _PaySchemeID = contract.GetFieldAsInt("PaySchemeID");
                }

                return ContractorPaymentScheme.GetSchemeTypeFromSchemeID(_PaySchemeID);

            }
        }

        /// <summary>
        /// Delegates to the static overload with this payment's ID. ValueDate is written straight
        /// to the database and the loaded row is left as it is.
        /// </summary>
        public bool SetPayDate(DateTime PayDate)
        {
            return SetPayDate(PayDate, ID);
        }

        #region Properties
        /// <summary>
        /// Create a list of timesheet timesheet payroll rates.
        /// </summary>
        /// <returns>Boolean as to whether the process was a success.</returns>
        public bool CreateListOfPayrollPaymentEntries(ref StringList errorList)
        {
            // Starts a new entry list for this payment. The scheme's CreateExportPayRates reaches
            // it through this payment and ListOfPayrollPayRatePaymentEntries.
            payrollPayRatePaymentEntryList = new PayrollPayRatePaymentEntryList(IDOfContractorPayment);

            // The using block disposes the cached invoice when it ends, and _AgencyInvoice is
            // cleared before returning so that later calls load a fresh one.
            using (AgencyInvoice agencyInvoice = GetAgencyInvoice())
            {
                // Takes the count of the list just created, before the scheme call below.
                SetFieldValue("NoOfPayrollRates", ListOfPayrollPayRatePaymentEntries.Count);

                bool success = true;

                using (var contract = GetContract())
                {
                    // The scheme class comes from the contract's PaySchemeID here, not from the
                    // cached _PaySchemeID. Passing NoOfUnits may load the invoice's unit total on
                    // first read.
                    success = ContractorPaymentSchemeFactory.GetClass(ContractorPaymentScheme.GetSchemeTypeFromSchemeID(contract.GetFieldAsInt("PaySchemeID"))).CreateExportPayRates(this, NoOfUnits, ref errorList);
                    // The contract was disposed by the using block, so the cache is cleared and
                    // GetContract won't return the disposed object.
                    _Contract = null;
                }                
                _AgencyInvoice = null;
                return success;
            }
        }

        /// <summary>
        /// Reading uses the row's Status field. Setting changes the field and at once writes the
        /// new status to the database through UpdateContractorPaymentStatus, without waiting for
        /// Save.
        /// </summary>
        public ContractorPayment.StatusViewTypes PaymentStatus
        {
            get
            {
                return (ContractorPayment.StatusViewTypes)GetFieldAsInt("Status");
                }
            set
            {
                SetFieldValue("Status", (int)value);
                UpdateContractorPaymentStatus(IDOfContractorPayment, value);
            }
        }

        /// <summary>
        /// True only for status 1 (Processed). Retained, Unbatched and Calculated all count as not
        /// processed.
        /// </summary>
        public bool IsProcessed
        {
            get
            {
                return this.PaymentStatus == ContractorPayment.StatusViewTypes.Processed;
                }
        }

        #region Cost for invoice
        /// <summary>
        /// Get the cost for expense.
        /// </summary>
        public decimal Expenses
        {
            get
            {
                // Loads the expense cost once through ContractorPayment_GetExpenses and copies it
                // into the row's Expenses field. Save reads this property, which triggers the load
                // if it has not happened yet.
                if(this._Expenses == -1)
                {
                    var dataQuery = new DataObject();
                    dataQuery.AddParameter("@ContractorPaymentID", this.IDOfContractorPayment);
                    dataQuery.Open("ContractorPayment_GetExpenses");
                    this._Expenses = dataQuery.GetFieldAsDecimal("Cost");
                    this.SetFieldValue("Expenses", this._Expenses);
                }

                return this._Expenses;
            }
        }


        /// <summary>
        /// Get the amount of Vat due on the timesheets.
        /// </summary>
        public decimal VAT
        {
            get
            {
                // On first read the VAT comes from the invoice's GetVAT and is copied into the
                // row. The setter updates both, so a value set by hand is not recalculated on
                // later reads.
                if(this._VAT == -1)
                {
                    var datq = this.GetAgencyInvoice();
                    this._VAT = datq.GetVAT();
                    this.SetFieldValue("VAT", this._VAT);
                }

                return this._VAT;
            }
            set
            {
                SetFieldValue("VAT", value);
                this._VAT = value;
            }

        }

        /// <summary>
        /// Get the number of units on the timesheets.
        /// </summary>
        public decimal NoOfUnits
        {
            get
            {
                // On first read the unit total is summed from the invoice's timesheets and copied
                // into the row's NoOfUnits field.
                if (this._NoOfUnits == -1)
                {
                    var datq = this.GetAgencyInvoice();
                    this._NoOfUnits = datq.CalculateSumOfUnits();
                    this.SetFieldValue("NoOfUnits", this._NoOfUnits);
                }

                return this._NoOfUnits;
            }
        }

        #endregion

        /// <summary>
        /// Get the invoice cost of the timesheet.
        /// </summary>
        public decimal InvoiceCost
        {
            get
            {
                // Not cached: every read asks the invoice to calculate its cost, loading the
                // invoice again if the cache was cleared.
                return GetAgencyInvoice().CalculateCost();
            }
        }

        /// <summary>
        /// Has the payrecord been exported successfully to the payroll file.
        /// </summary>
        public bool HasBeenExportedToPaymentFile
        {
            get
            {
                // These flags are read from the loaded row. The Mark methods below change them
                // only in memory.
                return GetFieldAsBool("HasExportedBankPayment");
            }
        }

        /// <summary>
        /// Has the payslip been printed
        /// </summary>
        public bool HasPrintedPayslip
        {
            get
            {
                return GetFieldAsBool("HasPrintedPayslip");
            }
        }

        /// <summary>
        /// Has the SMS been sent
        /// </summary>
        public bool HasSentSMS
        {
            get
            {
                return GetFieldAsBool("HasSentSMS");
            }
        }

        /// <summary>
        /// Has the email been sent
        /// </summary>
        public bool HasSentEmail
        {
            get
            {
                return GetFieldAsBool("HasSentEmail");
            }
        }

        /// <summary>
        /// Get the ID of agency invoice.
        /// </summary>
        public int AgencyInvoiceID
        {
            get
            { return IDOfAgencyInvoice; }
        }

        /// <summary>
        /// The period of payment
        /// </summary>
        public int PeriodOfPayment
        {
            get { return periodOfPayment; }
            set { this.periodOfPayment = value; }
        }

        /// <summary>
        /// The tax year of payment.
        /// </summary>
        public int TaxYearOfPayment
        {
            get { return taxYearOfPayment; }
            set { this.taxYearOfPayment = value; }
        }

        /// <summary>
        /// Get or set the maximum expenses that a agency assumes a contractor can claim.
        /// </summary>
        public decimal AllowableExpenses
        {
            get { return allowableExpenses; }
            set { this.allowableExpenses = value; }
        }

        /// <summary>
        /// Return the cost of the bank charge.
        /// </summary>
        public decimal BankCharge
        {
            get { return bankCharge; }
            set { this.bankCharge = value; }
        }

        /// <summary>
        /// Has the share purchase cost line been linked to this payment.
        /// </summary>
        public bool DeductSharePurchaseCost
        {
            get { return deductSharePurchaseCost; }
            set { this.deductSharePurchaseCost = value; }
        }

        /// <summary>
        /// Convert to the share purchase cost.
        /// </summary>
        public decimal SharePurchaseCost
        {
            get { return sharePurchaseCost; }
            set { this.sharePurchaseCost = value; }
        }

        /// <summary>
        /// Get or set the date to be used for payment.
        /// </summary>
        public DateTime DateOfPayment
        {
            get { return dateOfPayment; }
            set { this.dateOfPayment = value; }
        }

        /// <summary>
        /// Get or set the ID of the currency.
        /// </summary>
        public int CurrencyID
        {
            // Unlike the plain properties, this reads and writes the row field, so Save sends its
            // current value.
            get { return GetFieldAsInt("CurrencyID"); }
            set { SetFieldValue("CurrencyID", value); }
        }

        /// <summary>
        /// Has the payroll application been run.
        /// </summary>
        public bool RunPayrollApplication
        {
            get { return runPayrollApplication; }
            set { runPayrollApplication = value; }
        }

        /// <summary>
        /// The filename for the export file.
        /// </summary>
        public string ExportFileName
        {
            get { return exportFileName; }
            set { exportFileName = value; }
        }

        /// <summary>
        /// Gets the ID of the agency invoice item
        /// </summary>
        public int AgencyInvoiceItemID
        {
            get
            {
                // 0 means not looked up yet. A temporary invoice, disposed afterwards, supplies
                // AgencyInvoiceItemID from its timesheet list; the cached invoice is not used.
                if (IDOfAgencyInvoiceItem == 0)
                {
                    using (AgencyInvoice tempAgencyInvoice = new AgencyInvoice(IDOfAgencyInvoice))
                    {
                        using (DataObject lineItemTimesheet = tempAgencyInvoice.ListOfTimesheets)
                        {
                            IDOfAgencyInvoiceItem = lineItemTimesheet.GetFieldAsInt("AgencyInvoiceItemID");
                        }
                    }
                }
                return IDOfAgencyInvoiceItem;
            }
        }

        /// <summary>
        /// Gets whether or not the '#have issues' flag is ticked
        /// </summary>
        public bool HasError
        {
            get { return hasError; }
            set { hasError = value; }
        }

        /// <summary>
        /// Gets the list of timesheet pay rates.
        /// </summary>
        public PayrollPayRatePaymentEntryList ListOfPayrollPayRatePaymentEntries
        {
            get
            {
                return payrollPayRatePaymentEntryList;
            }
        }

        /// <summary>
        /// Gets the ID of the contractor payment
        /// </summary>
        public int ID
        {
            get { return IDOfContractorPayment; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validate the validity of the data contents.
        /// </summary>
        /// <param name="errorList">A list of errors to be returned.</param>
        /// <returns>A boolean as to whether the form is valid.</returns>
        public override bool Validate(ref StringList errorList)
        {
            // Stops at the first failing check and adds a single message. A tax year of -1 reports
            // the same Period message as a period of -1.
            if (IDOfAgencyInvoice == -1)
            {
                errorList.Add(Setting.Global.AgencyNameSingular + " invoice: Field cannot be blank.");
                return false;
            }
            else if (this.periodOfPayment == -1)
            {
                errorList.Add("Period: Field cannot be blank.");
                return false;
            }
            else if (this.taxYearOfPayment == -1)
            {
                errorList.Add("Period: Field cannot be blank.");
                return false;
            }
            else if (GetFieldAsDecimal("Net").ToString() == string.Empty)
            {
                errorList.Add("Net pay: Field cannot be blank.");
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Validate the validity of the data contents.
        /// </summary>
        /// <param name="errorList">A list of errors to be returned.</param>
        /// <returns>A boolean as to whether the form is valid.</returns>
        public bool ValidateFromUserValues(ref StringList errorList)
        {
            // Clears the caller's list first, then stops at the first failing check. A Net of
            // exactly zero is rejected with the blank-field message.
            errorList.Clear();

            if (GetFieldAsDecimal("Gross").ToString() == string.Empty)
            {
                errorList.Add("Gross Salary: Field cannot be blank.");
                return false;
            }
            else if (GetFieldAsDecimal("Tax").ToString() == string.Empty)
            {
                errorList.Add("Tax: Field cannot be blank.");
                return false;
            }
            else if (GetFieldAsDecimal("EmployeeNI").ToString() == string.Empty)
            {
                errorList.Add("Employee NI: Field cannot be blank.");
                return false;
            }
            else if (GetFieldAsDecimal("EmployerNI").ToString() == string.Empty)
            {
                errorList.Add("Employer NI: Field cannot be blank.");
                return false;
            }
            else if (GetFieldAsDecimal("Net").ToString() == string.Empty || GetFieldAsDecimal("Net") == Decimal.Zero)
            {
                errorList.Add("Net pay: Field cannot be blank.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Tries to get the payscheme related to the payment
        /// </summary>
        /// <returns>The pay scheme that is associated with this payment</returns>
        public ContractorPaymentScheme GetPaymentSchemeForPayment()
        {
            // Maps the cached scheme type to its implementing class. Calculate, SavePayslip and
            // PrintPayslip all go through this method.
            return ContractorPaymentSchemeFactory.GetClass(this.Scheme);
        }

        /// <summary>
        /// Tries to get the payscheme related to the payment
        /// </summary>
        /// <returns>The pay scheme that is associated with this payment</returns>
        public ContractorPaymentScheme.SchemeTypes GetPaymentSchemeTypeForPayment()
        {
            return this.Scheme;
        }

        /// <summary>
        /// Calculate the net payment.
        /// </summary>
        /// <param name="gross">The gross.</param>
        /// <param name="tax">The tax.</param>
        /// <param name="employeeeNI">The employee NI.</param>
        /// <returns>The net salary.</returns>
        public decimal CalculateNet(decimal gross, decimal tax, decimal employeeeNI)
        {
            // Example: gross 1000, tax 200 and employee NI 80 give 720. If deductions exceed
            // gross, for example 1000 against 1100, the result is 0 rather than -100.
            gross -= (tax + employeeeNI);

            if (gross > 0)
            {
                return gross;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Validate the global settings.
        /// </summary>
        /// <param name="errorList">A list of errors to be returned.</param>
        /// <returns>A boolean as to whether the global settings are invalid.</returns>
        public bool ValidateGlobalSettings(ref StringList errorList)
        {
            // Unlike Validate, this checks all four settings and adds a message for each blank
            // one. It returns true when any setting is blank, so callers must treat true as
            // failure.
            bool globalSettingsInvalid = false;

            if (Setting.Global.GetFieldAsString("VATRatePercent").Trim() == string.Empty)
            {
                errorList.Add("VAT Rate: Field cannot be blank.");
                globalSettingsInvalid = true;
            }

            if (Setting.Global.GetFieldAsString("CorporationTaxPerent").Trim() == string.Empty)
            {
                errorList.Add("Corporation Tax: Field cannot be blank.");
                globalSettingsInvalid = true;
            }

            if (Setting.Global.GetFieldAsString("AccessVATCode").Trim() == string.Empty)
            {
                errorList.Add("VAT rate code: Field cannot be blank.");
                globalSettingsInvalid = true;
            }

            if (Setting.Global.GetFieldAsString("AccessZeroVATCode").Trim() == string.Empty)
            {
                errorList.Add("Zero rate VAT code: Field cannot be blank.");
                globalSettingsInvalid = true;
            }

            return globalSettingsInvalid;
        }

        /// <summary>
        /// Save the changes.
        /// </summary>
        public override bool Save(ref StringList errorList)
        {
            // A validation failure returns false before anything is written.
            if (Validate(ref errorList))
            {
                var dataQuery = new DataObject();
                try
                {
                    // Mixes in-memory fields (period, tax year, date of payment) with row fields
                    // and lazy properties. Reading InvoiceCost, VAT, Expenses and NoOfUnits here
                    // may load the invoice or query the database.
                    dataQuery.AddParameter("@ID", ID);
                    dataQuery.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice);
                    dataQuery.AddParameter("@Period", periodOfPayment);
                    dataQuery.AddParameter("@TaxYear", taxYearOfPayment);
                    dataQuery.AddParameter("@InvoiceCost", InvoiceCost);
                    dataQuery.AddParameter("@VAT", VAT);
                    dataQuery.AddParameter("@Gross", GetField("Gross"));
                    dataQuery.AddParameter("@Expenses", Expenses);
                    dataQuery.AddParameter("@TotalSalary", GetField("TotalSalary"));
                    dataQuery.AddParameter("@AdminFeePercent", GetField("AdminFeePercent"));
                    dataQuery.AddParameter("@AdminFee", GetField("AdminFee"));
                    dataQuery.AddParameter("@BankCharge", GetField("BankCharge"));
                    dataQuery.AddParameter("@SharePurchaseCost", GetField("SharePurchaseCost"));
                    dataQuery.AddParameter("@EmployeeNI", GetField("EmployeeNI"));
                    dataQuery.AddParameter("@EmployerNI", GetField("EmployerNI"));
                    dataQuery.AddParameter("@Tax", GetField("Tax"));
                    dataQuery.AddParameter("@CorporationTaxPercent", GetField("CorporationTaxPercent"));
                    dataQuery.AddParameter("@CorporationTax", GetField("CorporationTax"));
                    dataQuery.AddParameter("@TotalDividend", GetField("TotalDividend"));
                    dataQuery.AddParameter("@TaxCreditPercent", GetField("TaxCreditPercent"));
                    dataQuery.AddParameter("@TaxCredit", GetField("TaxCredit"));
                    dataQuery.AddParameter("@Net", GetField("Net"));
                    dataQuery.AddParameter("@TotalDeductionPercent", GetField("TotalDeductionPercent"));
                    dataQuery.AddParameter("@NoOfPayrollRates", GetField("NoOfPayrollRates"));
                    dataQuery.AddParameter("@NoOfUnits", NoOfUnits);
                    dataQuery.AddParameter("@Details", GetField("Details"));
                    dataQuery.AddParameter("@DateOfPayment", dateOfPayment);
                    dataQuery.AddParameter("@HasExportedBankPayment", GetField("HasExportedBankPayment"));
                    dataQuery.AddParameter("@HasPrintedPayslip", GetField("HasPrintedPayslip"));
                    dataQuery.AddParameter("@HasSentEmail", GetField("HasSentEmail"));
                    dataQuery.AddParameter("@CurrencyID", GetField("CurrencyID"));
                    dataQuery.AddParameter("@HasSentSMS", GetField("HasSentSMS"));
                    // Sends the status as the integer stored in the row, not the value from the
                    // enum name.
                    dataQuery.AddParameter("@Status", (int)this.PaymentStatus);
                    dataQuery.AddParameter("@AdminExemptDeductions", GetField("AdminExemptDeductions"));
                    dataQuery.AddParameter("@HolidayAccrued", GetField("HolidayAccrued"));
                    dataQuery.AddParameter("@HolidayTaken", GetField("HolidayTaken"));
                    dataQuery.AddParameter("@NIValueInBase", GetField("NIValueInBase"));
                    dataQuery.AddParameter("@NIAdminInBase", GetField("NIAdminInBase"));
                    dataQuery.AddParameter("@NIInBase", GetField("NIInBase"));
                    dataQuery.AddParameter("@GrossInBase", GetField("GrossInBase"));
                    dataQuery.AddParameter("@RateToBase", GetField("RateToBase"));
                    dataQuery.AddParameter("@ValueDate", GetField("ValueDate"));
                    dataQuery.AddParameter("@ContractorID", GetField("ContractorID"));
                    dataQuery.AddParameter("@ContractID", GetField("ContractID"));
                    dataQuery.AddParameter("@PaySchemeID", GetField("PaySchemeID"));
                    dataQuery.AddParameter("@AgencyBankAccountID", GetField("AgencyBankAccountID"));
                    dataQuery.AddParameter("@HasBeenSentToAPI", GetField("HasBeenSentToAPI"));
                    dataQuery.AddParameter("@TimesheetID", GetField("TimesheetID"));

                    // Everything below this point depends on the row being updated.
                    var updated = dataQuery.Execute("ContractorPayment_UpdateByID");

                    if (updated)
                    {
                        // Runs only when the row update succeeded.
                        UpdateAudit();

                        using (DataObject dataQuery3 = new DataObject())
                        {
                            try
                            {
                                // Reading AgencyInvoiceItemID looks up the item ID when it has
                                // not been set yet.
                                dataQuery3.AddParameter("@AgencyInvoiceItemID", AgencyInvoiceItemID);
                                dataQuery3.AddParameter("@Period", periodOfPayment);
                                dataQuery3.Execute("Timesheet_UpdatePeriodByAgencyInvoiceID");
                            }
                            catch (Exception ex)
                            {
                                UI.ShowMessageDialog(ex.Message.ToString());
                            }
                        }

                        // Uses the field that the AgencyInvoiceItemID read above has just filled.
                        // The item is always disposed, even if linking throws.
                        AgencyInvoiceItem aii = null;
                        try
                        {
                            aii = new AgencyInvoiceItem(IDOfAgencyInvoiceItem);
                            aii.SetContractorPayment(ID);
                        }
                        finally
                        {
                            if(aii != null)
                            {
                                aii.Dispose();
                            }
                        }

                        // The using block disposes the contractor object cached in _Contractor.
                        if (deductSharePurchaseCost)
                        {
                            using (var shareholder = this.GetContractor())
                            {
                                shareholder.SetSharePurchased();
                            }
                        }
                    }

                    // Batching on creation needs three things: the update succeeded, the last
                    // Calculate reported no error, and the BatchPaymentsOnCreation setting is on.
                    if (updated && !hasError &&
                        Setting.Global.GetFieldAsBool("BatchPaymentsOnCreation"))
                    {
                        BatchWithDefaults(new int[] { ID });
                    }

                    // Reports only whether the row update succeeded. Failures in the follow-up
                    // steps do not change this result.
                    return updated;
                }
                finally
                {
                    dataQuery.Dispose();
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Updates the record in the database to denote as to whether or not the bank
        /// payment has been exported.
        /// </summary>
        public bool UpdateTasksStatus(ref StringList errorList)
        {
            // Writes only the export, payslip, API and SMS flags from the row. Call it after
            // MarksAsExportedToPaymentFile, MarksPayslipPrinted or MarkSMSSent, because those
            // change only the in-memory field.
            var dataQuery = new DataObject();
            try
            {
                dataQuery.AddParameter("@ID", ID);
                dataQuery.AddParameter("@HasExportedBankPayment", GetField("HasExportedBankPayment"));
                dataQuery.AddParameter("@HasPrintedPayslip", GetField("HasPrintedPayslip"));
                dataQuery.AddParameter("@HasBeenSentToAPI", GetField("HasBeenSentToAPI"));
                dataQuery.AddParameter("@HasSentSMS", GetField("HasSentSMS"));
                return dataQuery.Execute("ContractorPayment_UpdateTaskStatus");
            }
            finally
            {
                dataQuery.Dispose();
            }
        }

        /// <summary>
        /// Removes the contractor payment record from the database
        /// </summary>
        /// <returns>A bool as to if the contractor payment record was removed successfully.</returns>
        public bool Remove(ref StringList errorList)
        {
            // Only a payment with status -1 (Unprocessed) can be removed. Any other status adds
            // the cannot-delete message and writes nothing.
            if (GetFieldAsInt("Status") != -1)
            {
                errorList.Add(ERROR_CANNOTDELETE);
                return false;
            }
            else
            {
                DataObject dataQuery = new DataObject();
                try
                {
                    dataQuery.AddParameter("@ID", IDOfContractorPayment, ParameterDirection.Input);
                    if (dataQuery.Execute("ContractorPayment_RemoveByID"))
                    {
                        // The entry list exists only if this payment was loaded by ID or
                        // CreateListOfPayrollPaymentEntries ran; otherwise there is nothing to
                        // remove.
                        if (payrollPayRatePaymentEntryList != null)
                        {
                            payrollPayRatePaymentEntryList.Remove();
                        }
                        // Clears the invoice's link by setting its contractor payment to -1. The
                        // result of that call becomes the method's result.
                        using (AgencyInvoice tempAgencyInvoice = new AgencyInvoice(IDOfAgencyInvoice))
                        {
                            return tempAgencyInvoice.SetContractorPayment(-1);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                finally
                {
                    dataQuery.Dispose();
                }
            }
        }

        /// <summary>
        /// Calculates the year to date figures to be saved to the contractor payment record
        /// </summary>
        public bool Batch()
        {
            // The calendar values must be updated prior to the payment record
            // being batched.  Here they are recalculated.

            UpdateCalendarValues();

            // Runs the batch procedure with status -1 after the calendar values are refreshed. The
            // procedure's result is ignored, and the method always returns true.
            using (DataObject payrollAccrualCalc = new DataObject())
            {
                payrollAccrualCalc.AddParameter("@ContractorPaymentID", ID);
                payrollAccrualCalc.AddParameter("@Status", -1);
                payrollAccrualCalc.Execute("ContractorPayment_Batch");
            }

            return true;
        }

        /// <summary>
        /// Updates the holiday accrued and taken values for the contractor payment.
        /// </summary>
        public void UpdateCalendarValues()
        {
            // Reads holiday accrued and taken for this payment from the calendar and writes them
            // through a stored procedure. The in-memory HolidayAccrued and HolidayTaken fields are
            // not updated, so a later Save sends whatever the row held before.
            using (DataObject paymentValues = Calendar.GetPaymentValues(this.ID))
            {
                using (DataObject dataQuery = new DataObject())
                {
                    dataQuery.AddParameter("@ID", this.ID);
                    dataQuery.AddParameter("@HolidayAccrued", paymentValues.GetFieldAsDecimal("HolidayAccrued"));
                    dataQuery.AddParameter("@HolidayTaken", paymentValues.GetFieldAsDecimal("HolidayTaken"));
                    dataQuery.Execute("ContractorPayment_UpdateCalendarValues");
                }
            }
        }

        public ContractorPaymentLine GetLines()
        {
            // Returns a new line object for this payment, with -1 as the second argument.
            return new ContractorPaymentLine(ID, -1);
        }

        /// <summary>
        /// Determines if the agency invoice is fully paid.
        /// </summary>
        /// <returns>A boolean representing such.</returns>
        public bool IsAgencyInvoiceFullyPaid()
        {
            // Reads IsFullyAllocated from the cached invoice, loading it first if needed.
            return GetAgencyInvoice().GetFieldAsBool("IsFullyAllocated");
        }


        /// <summary>
        /// Determines if the invoice is for a timesheet in the same 
        /// pay period.
        /// </summary>
        /// <returns>A boolean representing such.</returns>
        public bool AreTimesheetsForSamePeriod()
        {
            // Period -1 means no timesheet has been read yet. The first timesheet supplies period
            // and tax year, and later ones are compared on period only. Example: periods 5, 5, 6
            // stop at the third and return false. With no timesheets the method returns true and
            // sets both values to -1, which Validate then rejects.
            int period = -1;
            int taxYear = -1;
            bool timesheetsAreNotForSamePeriod = false;

            // Uses the cached invoice and disposes it in finally when the loop ends.
            AgencyInvoice agencyInvoice = GetAgencyInvoice();
            try
            {
                for (int i = 0; i < agencyInvoice.ListOfTimesheets.Count; i++)
                {
                    using (Timesheet timesheet = new Timesheet(agencyInvoice.ListOfTimesheets.GetFieldAsInt(i, "ID")))
                    {
                        if (period == -1)
                        {
                            period = timesheet.GetFieldAsInt("Period");
                            taxYear = timesheet.GetFieldAsInt("TaxYear");
                        }
                        else if (period != timesheet.GetFieldAsInt("Period"))
                        {
                            timesheetsAreNotForSamePeriod = true;
                            break;
                        }
                    }
                }
            }
            finally
            {
                if (agencyInvoice != null)
                {
                    agencyInvoice.Dispose();
                }
            }

            // Period and tax year are stored only when every timesheet has the same period.
            if (!timesheetsAreNotForSamePeriod)
            {
                periodOfPayment = period;
                taxYearOfPayment = taxYear;
            }

            return !timesheetsAreNotForSamePeriod;
        }

        /// <summary>
        /// Determines if the agency invoice has been locked by another 
        /// this user.
        /// </summary>
        /// <returns>A boolean representing such.</returns>
        public bool IsAgencyInvoiceLocked()
        {
            // Looks for an existing lock record of the invoice type for this invoice ID.
            return Lock.DoesLockExistForItem(Lock.LockTypes.AgencyInvoice, IDOfAgencyInvoice);
        }

        /// <summary>
        /// Locks the agency invoice in question.
        /// </summary>
        public void LockAgencyInvoice()
        {
            // If a lock already exists, nothing is created, databaseLock stays null and Dispose
            // has nothing to remove. Otherwise a lock is recorded for the current user at the
            // current time.
            if (IsAgencyInvoiceLocked())
            {
                return;
            }

            databaseLock = new Lock(
                Lock.LockTypes.AgencyInvoice,
                Security.User.GetFieldAsInt("ID"),
                IDOfAgencyInvoice,
                DateTime.Now);
        }

        /// <summary>
        /// Gets the parent agency invoice
        /// </summary>
        /// <returns>Gets the parent agency invoice obkect</returns>
        public AgencyInvoice GetAgencyInvoice()
        {
            // Loaded on first use from IDOfAgencyInvoice unless a constructor supplied the
            // invoice.
            if (this._AgencyInvoice == null)
            {
                this._AgencyInvoice = new AgencyInvoice(IDOfAgencyInvoice);
            }

            return this._AgencyInvoice;
        }

        public Agency GetAgency()
        {
            if (this._Agency == null)
            {
                // The agency is found through the invoice's AgencyID, so this may load the invoice
                // as well.
                var agencyID = this.GetAgencyInvoice().GetFieldAsInt("AgencyID");
                this._Agency = new Agency(agencyID);
            }
            return this._Agency;
        }

        /// <summary>
        /// Falls back to the reports folder when the agency's payslip folder is blank or
        /// whitespace, and returns an empty string if any lookup throws.
        /// </summary>
        public string GetPayslipFolder()
        {
            try
            {
                string payslipFolder = "";

                payslipFolder = GetAgency().GetFieldAsString("AgencyPayslipFolder");

                if (string.IsNullOrWhiteSpace(payslipFolder))
                {
                    return Helper.GetReportsFolder();
                }
                else
                {
                    return payslipFolder;
                }

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Gets the parent Contractor
        /// </summary>
        /// <returns>Gets the parent contractor obkect</returns>
        public Contractor GetContractor()
        {
            // ContractorID comes from the loaded row; the same instance is returned on every later
            // call.
            if (this._Contractor == null)
            {
                int id = this.GetFieldAsInt("ContractorID");
                this._Contractor = new Contractor(id);
            }

            return this._Contractor;
        }

        /// <summary>
        /// Gets the parent Contract
        /// </summary>
        /// <returns>Gets the parent contract obkect</returns>
        public Contract GetContract()
        {
            // ContractID comes from the loaded row. Scheme and CreateListOfPayrollPaymentEntries
            // both rely on this contract for PaySchemeID.
            if (this._Contract == null)
            {
                int id = this.GetFieldAsInt("ContractID");
                this._Contract = new Contract(id);
            }

            return this._Contract;
        }

        /// <summary>
        /// Gets the parent Timesheet
        /// </summary>
        /// <returns>Gets the parent timesheet obkect</returns>
        public Timesheet GetTimesheet()
        {
            // TimesheetID comes from the loaded row and is loaded once.
            if (this._Timesheet == null)
            {
                int id = this.GetFieldAsInt("TimesheetID");
                this._Timesheet = new Timesheet(id);
            }

            return this._Timesheet;
        }

        /// <summary>
        /// Gets the value of the admin fee from the parent timesheet
        /// </summary>
        /// <returns>The admin fee value </returns>
        public decimal GetTimesheetAdminFee()
        {
            // Reads AdminFee from the timesheet named by this payment's TimesheetID, not from the
            // invoice.
            return GetTimesheet().GetFieldAsDecimal("AdminFee");
        }

        /// <summary>
        /// Calculates the payment in question.
        /// </summary>
        /// <returns>A boolean as to whether the calculations were a success.</returns>
        public bool Calculate(ref StringList errorList)
        {
            // Get the payment engine
            ContractorPaymentScheme paymentScheme = this.GetPaymentSchemeForPayment();

            // Calculate the payment
            this.hasError = !paymentScheme.Calculate(this, ref errorList);

            return !this.hasError;
        }

        /// <summary>
        /// Gets the total cost of the payroll pay rate entries linked to the payment
        /// </summary>
        /// <returns>The gross cost of the payment</returns>
        public decimal GetGrossCost()
        {
            // Sums units times amount over the entry list, with expense lines taking the invoice's
            // expense cost as their amount. Example: (10 units at 25.00) plus an expense line of 1
            // unit with invoice expenses 40.00 gives 250 + 40 = 290. The entry list must already
            // exist.
            var ai = GetAgencyInvoice();
            var cost = decimal.Zero;

            for (int i = 0; i < ListOfPayrollPayRatePaymentEntries.Count; i++)
            {
                var u = ListOfPayrollPayRatePaymentEntries.GetFieldAsDecimal(i, "Units");
                var d = decimal.Zero;

                // an expense line takes its amount from the invoice's expense cost.
                if (!ListOfPayrollPayRatePaymentEntries.GetFieldAsBool(i, "IsExpense"))
                {
                    d = ListOfPayrollPayRatePaymentEntries.GetFieldAsDecimal(i, "Amount");
                }
                else
                {
                    d = ai.CalculateExpenseCost();
                }

                cost += d * u;
            }

            // Disposes the cached invoice and clears the cache so it is loaded again when needed.
            if (ai != null)
            {
                ai.Dispose();
                _AgencyInvoice = null;
            }

            return cost;
        }

        /// <summary>
        /// Get the summary of the payment.
        /// </summary>
        /// <returns>A string containning the summary of payment.</returns>
        public string GetSummaryOfPayment()
        {
            // Empty when the last Calculate failed. Otherwise the message is filled with the
            // formatted Net, the period number and the full tax year text from Helper.
            if (hasError)
            {
                return string.Empty;
            }

            return string.Format(
                 MESSAGE_PAYMENTSUMMARY,
                 Helper.GetDecimalAsFormattedCurrencyString(GetFieldAsDecimal("Net")),
                 periodOfPayment.ToString(),
                 Helper.GetFullTaxYear(taxYearOfPayment));

        }

        /// <summary>
        /// Gets the sum of Admin fee deduction lines
        /// </summary>
        public decimal GetValueForAdminFeeDeductions()
        {

            // Queries the database on every call; nothing is cached.
            var dataQuery = new DataObject();
            dataQuery.AddParameter("@ContractorPaymentID", this.IDOfContractorPayment);
            dataQuery.Open("ContractorPayment_GetAdminFeeDeductions");
            return dataQuery.GetFieldAsDecimal("Cost");
        }


        /// <summary>
        /// Gets the sum of Nationa insurance lines
        /// </summary>
        public decimal GetValueForNIItems()
        {
            // Like the admin fee sum, this is not cached, but it reads the Value column rather
            // than Cost.
            var dataQuery = new DataObject();
            dataQuery.AddParameter("@ContractorPaymentID", this.IDOfContractorPayment);
            dataQuery.Open("ContractorPayment_GetNIItems");
            return dataQuery.GetFieldAsDecimal("Value");

        }

        /// <summary>
        /// dateOverride defaults to DateTime's default value and is passed unchanged to
        /// Helper.SendMessage.
        /// </summary>
        public bool EmailPayslip(string filePath, ref StringList errorList, DateTime dateOverride = new DateTime())
        {
            //This function saves the payslip in a file. 
            //then it sends all the e-mail using the saved file as attachment.

            var paymentScheme = this.GetPaymentSchemeForPayment();

            // Looks up the contractor and, through the contract, the agency by payment ID instead
            // of using the cached parents.
            Contractor ctr = new Contractor(GetContractorIDFromContractorPayment(this.IDOfContractorPayment));

            ContractorPayment payment = new ContractorPayment(this.IDOfContractorPayment);

            int agencyID = GetAgencyIDFromContractID(GetContractIDFromContractorPayment(IDOfContractorPayment));

            bool emailPayslip = ctr.GetFieldAsBool("EmailPayslip");
            bool workEmailPayslip = ctr.GetFieldAsBool("WorkEmailPayslip");

            bool canUseCustom = Setting.Global.GetFieldAsBool("CustomSubject");

            string sSenderEmail = "";
            //Get the sender in the agency table there is no setting for the e-mail.
            if (agencyID != -1)
            {
                using (Agency agency = new Agency(agencyID))
                {
                    sSenderEmail = agency.GetFieldAsString("SenderEmail");
                }
            }

            //this can be changed to work e-mail
            string email = "";

            // Uses the personal email when EmailPayslip is set and the work email otherwise. A
            // blank address shows an error and returns false before any payslip is saved.
            if (emailPayslip)
            {

                email = ctr.GetFieldAsString("Email");
            }
            else
            {
                email = ctr.GetFieldAsString("WorkEmail");
            }
            if (email == string.Empty)
            {
                UI.ShowErrorDialog("Please input the e-mail in the contractor details");
                return false;
            }
            string cc = "";

            // Cc and Bcc are added only when the contractor's AddCc or AddBcc flag is set;
            // otherwise they stay blank.
            if (ctr.GetFieldAsBool("AddCc"))
            {
                cc = ctr.GetFieldAsString("CcEmail");
            }

            var bcc = "";
            if (ctr.GetFieldAsBool("AddBcc"))
            {
                bcc = ctr.GetFieldAsString("bccEmail");
            }
            else
            {
                bcc = "";
            }

            var des = ctr.GetFieldAsString("Reference");

            ArrayList attachments = new ArrayList();

            // Sends only when one of the two payslip flags is on. Otherwise the method returns
            // true without sending or touching the email status.
            if (emailPayslip || workEmailPayslip)
            {
                string subject = Setting.Global.GetFieldAsString("EmailSubject");
                // Any error already in the caller's list stops sending and leaves HasSentEmail
                // false.
                if (errorList.Count == 0)
                {
                    // A non-blank subject from Security takes priority over the global
                    // EmailSubject.
                    if (!string.IsNullOrWhiteSpace(Security.PayslipMailSubject))
                    {
                        subject = Security.PayslipMailSubject;
                    }

                    // The payslip is saved first and may then be password-protected. The path
                    // returned, protected or not, is what gets attached.
                    string fileName = SavePayslip(filePath, ref errorList);
                    attachments.Add(AddPayslipPassword(fileName, ctr.GetFieldAsString("PayslipPassword")));
                    // The custom subject, with its placeholders replaced, is used only when
                    // CustomSubject is on and the subject isn't blank. Otherwise the singular
                    // payslip name is the subject.
                    if (canUseCustom && subject.Trim() != "")
                    {
                        Helper.SendMessage(email, cc, bcc, ReplaceWords(subject), Setting.Global.PayslipMailMessage, sSenderEmail, true, attachments, dateOverride);
                    }
                    else
                    {
                        Helper.SendMessage(email, cc, bcc, Setting.Global.PayslipNameSingular, Setting.Global.PayslipMailMessage, sSenderEmail, true, attachments, dateOverride);
                    }

                    SetFieldValue("HasSentEmail", true);
                    attachments.Clear();
                }
                else
                {
                    SetFieldValue("HasSentEmail", false);
                }

                // Runs the email status procedure for this payment whether or not a message was
                // sent.
                UpdateEmailStatus();
            }
            
            return true;
        }

        private bool UpdateEmailStatus()
        {
            using (DataObject dataQuery = new DataObject())
            {
                dataQuery.AddParameter("@ID", this.ID);
                // Passes only the payment ID.
                return dataQuery.Execute("ContractorPayment_UpdateEmailStatus");
            }
        }

        /// <summary>
        /// With a non-blank password, writes a protected copy to a new name in the temp documents
        /// folder and returns that path. With no password, or if PDFsharp throws, it returns the
        /// original file name; the exception is logged.
        /// </summary>
        private string AddPayslipPassword(string fileName, string password)
        {
            // PayslipName adds a number when a file of that name already exists in the temp
            // folder, so the copy does not overwrite an existing file there.
            string tempFileName = Helper.GetTempDocumentsFolder() + "//" + PayslipName(Helper.GetTempDocumentsFolder());
            try
            {
                if (!string.IsNullOrWhiteSpace(password))
                {

                    using (PdfDocument document = PdfReader.Open(fileName))
                    {
                        document.SecuritySettings.UserPassword = password;
                        document.Save(tempFileName);
                        return tempFileName;
                    }


                }

            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }

            return fileName;

        }

        public string SavePayslip(string filePath, ref StringList errorList)
        {
            // A blank path falls back to the temp documents folder before the name is built.
            if (filePath.Trim() == string.Empty)
            {
                filePath = Helper.GetTempDocumentsFolder();
            }

            ContractorPaymentScheme paymentScheme = this.GetPaymentSchemeForPayment();

            // PayslipName returns a file name only; the full path is put together on the next line
            // and returned to the caller.
            string pname = PayslipName(filePath);

            pname = filePath + "\\" + pname;

            // The scheme writes the payslip as a PDF to that path. Errors are added to the
            // caller's list, and the path is returned regardless.
            paymentScheme.ExportToFile(this, pname, Report.ReportExportTypes.PDF, ref errorList);

            //optionally, save the payslip file to the database as well, attaching it to the contractor payment document
            if (Setting.Global.SavePayslipsToDB)
            {
                string cName = string.Empty;
                string cType = string.Empty;

                // The saved file is read back, stored as a document under this payment's ID, and
                // the new document ID is written to the payment row.
                System.IO.MemoryStream msCCFile = Helper.UploadDocument(pname, ref cName, ref cType);
                int newDocumentID = Qualification.AddDocument(this.IDOfContractorPayment, msCCFile);

                this.SetDocumentID(newDocumentID);
            }

            return pname;
        }

        /// <summary>
        /// Looks up the contractor again to use its Reference in the default name.
        /// </summary>
        private string PayslipName(string filePath)
        {
            Contractor ctr = new Contractor(GetContractorIDFromContractorPayment(this.IDOfContractorPayment));

            string payslipName = string.Empty;
            string des = ctr.GetFieldAsString("Reference");

            // This fallback only affects the existence checks below; callers build their own
            // paths.
            if (filePath.Trim() == string.Empty)
            {
                filePath = Helper.GetTempDocumentsFolder();
            }
            // With CustomName on, the template from settings goes through ReplaceWords. Otherwise
            // the name is the singular payslip name, the contractor reference and today's long
            // date. @NUMBER marks where a counter may go.
            if (Setting.Global.GetFieldAsBool("CustomName"))
            {
                payslipName = ReplaceWords(Setting.Global.GetFieldAsString("PayslipName")) + "@NUMBER.pdf";
            }
            else
            {
                payslipName = Setting.Global.PayslipNameSingular + des + " - @DATE" + "@NUMBER.pdf";
                payslipName = payslipName.Replace("@DATE", DateTime.Today.ToLongDateString());
            }

            // check if the file exists
            if (System.IO.File.Exists(filePath + "\\" + payslipName.Replace("@NUMBER", "")))
            {
                // Example: if 'X.pdf' exists, 'X 1.pdf', 'X 2.pdf' and so on are tried, and the
                // first free number is used. If 'X.pdf' is free, @NUMBER is simply removed.
                int i;
                for (i = 1; System.IO.File.Exists(filePath + "\\" + payslipName.Replace("@NUMBER", " " + i.ToString())); i++)
                {
                    // Do nothing
                }

                payslipName = payslipName.Replace("@NUMBER", " " + i.ToString());
            }
            else
            {
                payslipName = payslipName.Replace("@NUMBER", "");
            }

            return payslipName;


        }
        private string ReplaceWords(string custommessage)
        {
            Contractor ctr = new Contractor(GetContractorIDFromContractorPayment(this.IDOfContractorPayment));
            // Reloads the payment by ID, so the date comes from the stored row and not from this
            // instance's dateOfPayment field.
            ContractorPayment payment = new ContractorPayment(this.IDOfContractorPayment);

            string title = "";

            // Converts the date to text and parses it back. The *date* text is the day without
            // padding, the two-digit month and the year: day 3 of month 7 gives '3 07 ' followed
            // by the year.
            string date = payment.GetFieldAsDateTime("DateofPayment").ToString();
            DateTime paymentDate = System.Convert.ToDateTime(date);
            date = paymentDate.Day.ToString() + " " + paymentDate.ToString("MM") + " " + paymentDate.Year.ToString();

            string dayName = paymentDate.DayOfWeek.ToString();
            string day = paymentDate.Day.ToString();
            string month = paymentDate.ToString("MM");
            string monthname = paymentDate.ToString("MMMM");
            string year = paymentDate.Year.ToString();

            int titleID = ctr.GetFieldAsInt("TitleID");

            // A title ID of -1 leaves *title* replaced by an empty string.
            if (titleID != -1)
            {
                using (Code ttl = new Code(titleID))
                {
                    title = ttl.GetFieldAsString("Description");
                }
            }

            // Company and yacht values come from the cached agency, loading the invoice and agency
            // if needed.
            string company = GetAgency().GetFieldAsString("Name");
            string yacht = GetAgency().GetFieldAsString("YachtName");

            // Matching ignores case. Each placeholder includes both asterisks, so *day* doesn't
            // match inside *dayname* and *name* doesn't match inside *surname*.
            custommessage = Helper.ReplaceString(custommessage, "*date*", date, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*day*", day, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*dayname*", dayName, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*month*", month, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*monthname*", monthname, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*year*", year, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*name*", ctr.GetFieldAsString("Forenames"), StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*surname*", ctr.GetFieldAsString("Surname"), StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*title*", title, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*company*", company, StringComparison.CurrentCultureIgnoreCase);
            custommessage = Helper.ReplaceString(custommessage, "*yacht*", yacht, StringComparison.CurrentCultureIgnoreCase);

            return custommessage.FileName();
        }

        public bool PrintPayslip(string printerName, bool preview, ref StringList errorList)
        {
            // Printing and preview are handled by the pay scheme, which receives this payment.
            return this.GetPaymentSchemeForPayment().PrintPayslip(this, printerName, preview, ref errorList);
        }

        /// <summary>
        /// Sends a SMS of the payment in question to the relevant contractor.
        /// </summary>
        /// <returns>A boolean as to whether the SMS was sent successfully.</returns>
        public bool SendSMS(ref StringList errorList)
        {
            // An exception is logged, its message is added to the list, and false is returned.
            // Otherwise the factory's send result decides. SMS sending is not marked here; callers
            // use MarkSMSSent and then UpdateTasksStatus.
            bool sendFailed = false;
            try
            {
                if (!SMSMessageFactory.GetClass().SendPaymentMessage(this, ref errorList))
                {
                    sendFailed = true;
                }
                else
                {
                    sendFailed = false;                    
                }
            }
            catch(Exception ex)
            {
                Log.AddException(ex);
                sendFailed = true;
                errorList.Add(ex.Message);
                return false;
            }

            return !sendFailed;
        }

        /// <summary>
        /// Marks the payment as being exported to a bank payment file
        /// </summary>
        public void MarksAsExportedToPaymentFile()
        {
            // This and the two Mark methods below change only the loaded row. They reach the
            // database through UpdateTasksStatus or Save.
            SetFieldValue("HasExportedBankPayment", true);
        }

        /// <summary>
        /// Marks the invoice item as having already had its payslip
        /// been printed.
        /// </summary>
        public void MarksPayslipPrinted()
        {
            SetFieldValue("HasPrintedPayslip", true);
        }

        /// <summary>
        /// Marks the invoice item as having already had had an SMS sent
        /// out to the relevant contractor.
        /// </summary>
        public void MarkSMSSent()
        {
            SetFieldValue("HasSentSMS", true);
        }

        /// <summary>
        /// Always returns true; the procedure's result is not checked.
        /// </summary>
        public bool SetDocumentID(int DocumentID)
        {
            using (DataObject dataQuery = new DataObject())
            {
                dataQuery.AddParameter("@ID", this.IDOfContractorPayment);
                dataQuery.AddParameter("@DocumentID", DocumentID);
                dataQuery.Execute("ContractorPayment_SetDocumentID");
            }

            return true;


        }

        /// <summary>
        /// Marks the invoice item as having already had been paid.
        /// </summary>
        public bool MarkOffshoreAsProcessed(ref StringList errorList, bool Manual)
        {
            // Get the AC database for the supplier.
            int acDatabaseNo = -1;

            Contractor con = null;

            try
            {
                // Without an accounts link, the outcome depends on the factory. If any accounts
                // link is configured, the not-linked message is added and false is returned.
                // Otherwise the payment is simply marked processed locally.
                con = GetContractor();
                {
                    acDatabaseNo = con.GetFieldAsInt("AccountsDatabaseLinkID");

                    // Check whether the supplier is set up to use an accounts link first.
                    if (!con.IsLinkedWithACsDatabase())
                    {
                        if (AccountsDatabaseLinkFactory.HasAccountsLink)
                        {
                            errorList.Add(ERROR_CONTRACTORNOTLINKTOAC);
                            return false;
                        }

                        // Purely mark the payment as having been processed.
                        this.PaymentStatus = ContractorPayment.StatusViewTypes.Processed;

                        // The PaymentStatus setter has already written the status. SetStatus also
                        // records whether the change was manual.
                        using (DataObject dataQuery2 = new DataObject())
                        {
                            dataQuery2.AddParameter("@ID", this.IDOfContractorPayment);
                            dataQuery2.AddParameter("@Status", (int)ContractorPayment.StatusViewTypes.Processed);
                            dataQuery2.AddParameter("@Manual", Manual);
                            dataQuery2.Execute("ContractorPayment_SetStatus");

                        }
                        return true;
                    }

                    acDatabaseNo = con.GetFieldAsInt("AccountsDatabaseLinkID");
                }
            }
            finally
            {
                con.Dispose();
            }

            // Get the AC class with which to send the transactions.
            using (AccountsDatabaseLink onlineAC = AccountsDatabaseLinkFactory.GetClass(acDatabaseNo))
            {
                try
                {
                    // Builds one line item per payment line with a bank account, in that account's
                    // currency or, when the account has none (-1), in the payment's currency.
                    ArrayList transactionList = new ArrayList(5);


                    decimal chapsCost = 0;

                    decimal chapsRate = Setting.Global.GetFieldAsDecimal("CHAPSRate");

                    using (DataObject dataQuery = new DataObject())
                    {

                        dataQuery.AddParameter("@ContractorPaymentID", IDOfContractorPayment);
                        dataQuery.OpenTable("ContractorPaymentLine");
                        for (int i = 0; i < dataQuery.Count; i++)
                        {
                            if (dataQuery.GetFieldAsInt(i, "BankAccountID") > 0)
                            {
                                using (BankAccount tempBankAccount = new BankAccount(dataQuery.GetFieldAsInt(i, "BankAccountID")))
                                {
                                    //If the transaction currency is not assigned use contractor payment currency

                                    int transCurr = tempBankAccount.GetFieldAsInt("CurrencyID");

                                    if (transCurr == -1) {
                                        transCurr = GetFieldAsInt("CurrencyID");
                                    }
                                    var bankAccountPayment = new ContractorPaymentLineItem(dataQuery.GetFieldAsDecimal(i, "Value"), 1, transCurr);

                                    transactionList.Add(bankAccountPayment);
                                }
                            }

                            // Each CHAPS line adds one CHAPSRate to the charge. Example: a rate of
                            // 25 and two CHAPS lines give 50.
                            if (dataQuery.GetFieldAsBool(i, "CHAPSLine"))
                            {
                                chapsCost = chapsCost + chapsRate;
                            }
                        }
                    }

                    // Send the transactions to the AC database.
                    onlineAC.AddContractorPaymentValues(transactionList, chapsCost, this, ref errorList);

                    // The @ID output returns the invoice item linked to this payment, which is
                    // used to find its timesheets.
                    int result = -1;

                    // Sed the timesheet to the resource nominal ledger if its checked in settings.
                    using (var dataQuery = new DataObject())
                    {
                        dataQuery.AddParameter("@ID", -1, ParameterDirection.Output);
                        dataQuery.AddParameter("@ContractorPaymentID", this.IDOfContractorPayment);
                        dataQuery.Open("AgencyInvoiceItem_GetIDByContractorPayment", ref result);
                    }

                    // With ResourceNominalLedger on, each timesheet under that item is sent as its
                    // own transaction.
                    if (Setting.Global.ResourceNominalLedger)
                    {
                        AgencyInvoiceItem tempAgencyInvoiceItem = new AgencyInvoiceItem(result);
                        TimesheetItemList theTimesheets = new TimesheetItemList(
                            tempAgencyInvoiceItem.GetTimesheetID(result));
                        for (int i = 0; i < theTimesheets.Count; i++)
                        {
                            int timeSheetId = theTimesheets.GetFieldAsInt(i, "ID");
                            onlineAC.AddTimesheetTransaction(timeSheetId, ref errorList);
                        }
                    }

                    // Mark the payment as being processed locally.
                    this.PaymentStatus = ContractorPayment.StatusViewTypes.Processed;

                    // The status is set both through the PaymentStatus setter above and through
                    // SetStatus, which also records the Manual flag.
                    using (DataObject dataQuery2 = new DataObject())
                    {
                        dataQuery2.AddParameter("@ID", this.IDOfContractorPayment);
                        dataQuery2.AddParameter("@Status", (int)ContractorPayment.StatusViewTypes.Processed);
                        dataQuery2.AddParameter("@Manual", Manual);
                        dataQuery2.Execute("ContractorPayment_SetStatus");
                    }

                    return true;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    onlineAC.Dispose();
                }
            }
        }

        /// <summary>
        /// Marks the invoice item as having already had been paid.
        /// </summary>
        public bool MarkAsProcessed(ref StringList errorList, bool Manual)
        {
            // Get the AC database for the supplier.
            int acDatabaseNo = -1;
            // Unlike the offshore variant, an unlinked contractor always fails here, whatever the
            // factory's HasAccountsLink says.
            using (Contractor c = this.GetContractor())
            {
                acDatabaseNo = c.GetFieldAsInt("AccountsDatabaseLinkID");

                // Check whether the supplier is set up to use an accounts link first.
                if (!c.IsLinkedWithACsDatabase())
                {
                    errorList.Add(ERROR_CONTRACTORNOTLINKTOAC);
                    return false;
                }

                acDatabaseNo = c.GetFieldAsInt("AccountsDatabaseLinkID");
            }

            // Get the AC class with which to send the transactions.
            AccountsDatabaseLink onlineAC = null;
            try
            {
                onlineAC = AccountsDatabaseLinkFactory.GetClass(acDatabaseNo);

                // Send the transactions to the AC database.
                if (!onlineAC.AddContractorPaymentValues(this, ref errorList))
                {
                    // A failed transfer returns false before any status change.
                    return false;
                }

                int result = -1;

                // Sed the timesheet to the resource nominal ledger if its checked in settings.
                using (var dataQuery = new DataObject())
                {
                    dataQuery.AddParameter("@ID", -1, ParameterDirection.Output);
                    dataQuery.AddParameter("@ContractorPaymentID", this.IDOfContractorPayment);
                    dataQuery.Open("AgencyInvoiceItem_GetIDByContractorPayment", ref result);
                }

                // Only the single timesheet ID returned by GetTimesheetID is sent, unlike the
                // offshore path, which loops over a list.
                if (Setting.Global.ResourceNominalLedger)
                {
                    AgencyInvoiceItem tempAgencyInvoiceItem = new AgencyInvoiceItem(result);
                    int timeSheetId = tempAgencyInvoiceItem.GetTimesheetID(
                        result);
                    onlineAC.AddTimesheetTransaction(timeSheetId, ref errorList);

                }
            }
            finally
            {
                onlineAC.Dispose();
            }

            // Mark the payment as being processed locally.
            using (var dataQuery = new DataObject())
            {
                // Only the database status is set here. This instance's in-memory Status field
                // keeps its loaded value, so reload before reading PaymentStatus or calling Save.
                dataQuery.AddParameter("@ID", this.IDOfContractorPayment);
                dataQuery.AddParameter("@Status", (int)ContractorPayment.StatusViewTypes.Processed);
                dataQuery.AddParameter("@Manual", Manual);
                return dataQuery.Execute("ContractorPayment_SetStatus");
            }
        }

        #endregion

        /// <summary>
        /// Gets the contractor ID for a specific contractor payment
        /// </summary>
        /// <param name="contractorPaymentID">The contractor payment ID</param>
        /// <returns>The contractor ID of the associated contractor</returns>
        public static int GetContractorIDFromContractorPayment(int contractorPaymentID)
        {
            // Throws for -1, then loads a whole payment just to read ContractorID.
            if (contractorPaymentID == -1)
            {
                throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "contractorPaymentID");
            }

            ContractorPayment c = new ContractorPayment(contractorPaymentID);
            return c.GetFieldAsInt("ContractorID");
        }

        /// <summary>
        /// Gets the contract ID for a specific contractor payment
        /// </summary>
        /// <param name="contractorPaymentID">The contractor payment ID</param>
        /// <returns>The contract ID of the associated contract</returns>
        public static int GetContractIDFromContractorPayment(int contractorPaymentID)
        {
            if (contractorPaymentID == -1)
            {
                // Same pattern as the contractor lookup, reading ContractID from the loaded row.
                throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "contractorPaymentID");
            }

            var c = new ContractorPayment(contractorPaymentID);
            return c.GetFieldAsInt("ContractID");

        }

        /// <summary>
        /// Gets the agency ID for a specific contract ID
        /// </summary>
        /// <param name="contractID">The contract ID</param>
        /// <returns>The agency ID of the associated agency</returns>
        public static int GetAgencyIDFromContractID(int contractID)
        {
            if (contractID == -1)
            {
                throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "contractID");
            }

            // Loads the contract to read its AgencyID.
            var c = new Contract(contractID);
            return c.GetFieldAsInt("AgencyID");
        }

        /// <summary>
        /// Gets the batch reference for a contractor payment
        /// </summary>
        /// <param name="contractorPaymentID">The contractor payment ID</param>
        /// <returns>The batch reference the contractor payment is batched into</returns>
        public static int GetBatchRefFromContractorPayment(int contractorPaymentID)
        {
            if (contractorPaymentID == -1)
            {
                throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "contractorPaymentID");
            }

            var c = new ContractorPayment(contractorPaymentID);
            // Loads the payment by ID and reads BatchReference from the row.
            return c.GetFieldAsInt("BatchReference");
        }

        public static StatusViewTypes GetStatusTypeFromString(string status)
        {
            // Case-insensitive. 'ALL PAYMENTS' is matched with a space, while the enum name uses
            // an underscore. Anything not recognised, including Calculated, falls back to
            // Unprocessed.
            if (status.ToUpper() == "ALL PAYMENTS")
                return StatusViewTypes.All_Payments;

            else if (status.ToUpper() == StatusViewTypes.Processed.ToString().ToUpper())
                return StatusViewTypes.Processed;

            else if (status.ToUpper() == StatusViewTypes.Retained.ToString().ToUpper())
                return StatusViewTypes.Retained;

            else if (status.ToUpper() == StatusViewTypes.Unprocessed.ToString().ToUpper())
                return StatusViewTypes.Unprocessed;

            else if (status.ToUpper() == StatusViewTypes.Unbatched.ToString().ToUpper())
                return StatusViewTypes.Unbatched;

            // Default
            else return StatusViewTypes.Unprocessed;
        }

        public static int GetStatusOrdinalFromString(string status)
        {
            // Here All_Payments must be written with the underscore. Unprocessed, Calculated and
            // unknown strings all map to -1.
            if (status.ToUpper() == StatusViewTypes.All_Payments.ToString().ToUpper())
                return 0;

            else if (status.ToUpper() == StatusViewTypes.Processed.ToString().ToUpper())
                return 1;

            else if (status.ToUpper() == StatusViewTypes.Retained.ToString().ToUpper())
                return 2;

            else if (status.ToUpper() == StatusViewTypes.Unbatched.ToString().ToUpper())
                return 3;

            else if (status.ToUpper() == StatusViewTypes.Unprocessed.ToString().ToUpper())
                return -1;

            else return -1;
        }

        public static string GetStatusTypeStringFromOrdinal(int ordinal)
        {
            // Only -1 is told apart. Every other ordinal, for example 2, returns the text for
            // Processed.
            if (ordinal == -1)
                return StatusViewTypes.Unprocessed.ToString();

            else
                return StatusViewTypes.Processed.ToString();
        }

        /// <summary>
        /// Values are the integers stored in the Status column. Unprocessed is -1, which Remove
        /// requires before a delete.
        /// </summary>
        public enum StatusViewTypes
        {
            All_Payments = 0,
            Processed = 1,
            Unprocessed = -1,
            Retained = 2,
            Unbatched = 3,
            Calculated = 4
        };

        public static void BatchWithDefaults(int[] CPIDs)
        {
            foreach (var cpid in CPIDs)
            {
                var cp = new ContractorPayment(cpid);
                cp.UpdateCalendarValues();


                using (var dataQuery = new DataObject())
                {
                    int id = 0;
                    dataQuery.AddParameter("@ContractorPaymentID", cpid);
                    dataQuery.AddParameter("@ID", id, ParameterDirection.Output);
                    dataQuery.AddParameter("@AuthenticatedOnly", Setting.Global.GetFieldAsBool("UseTwoFactorBankAuthentication"));
                    dataQuery.Execute("ContractorPayment_BatchWithDefault");
                    dataQuery.Dispose();
                }
            }
        }

        /// <summary>
        /// Sets the "Pay Date" (aka the Bank "Value Date") of the specified ContractorPayment
        /// </summary>
        /// <param name="PayDate">Date of Pay (aka Bank value holder) </param>
        /// <returns>Returns a succes status</returns>
        public static bool SetPayDate(DateTime PayDate, int ContractorPaymentID)
        {
            // Writes the value date for any payment ID without loading it, and returns the
            // procedure's result.
            DataObject dataQuery = new DataObject();
            try
            {
                dataQuery.AddParameter("@ID", ContractorPaymentID);
                dataQuery.AddParameter("@ValueDate", PayDate);
                return dataQuery.Execute("ContractorPayment_SetValueDate");
            }
            finally
            {
                dataQuery.Dispose();
            }
        }

        /// <summary>
        /// Update the status of the contractor payment.
        /// </summary>
        public static void UpdateContractorPaymentStatus(int IDOfContractorPayment, ContractorPayment.StatusViewTypes NewStatus)
        {
            // Opens the row by table and ID, changes Status and saves it. The PaymentStatus setter
            // calls this.
            using (var dataQuery = new DataObject())
            {
                dataQuery.OpenTable("ContractorPayment", IDOfContractorPayment);
                dataQuery.SetFieldValue("Status", (int)NewStatus);
                dataQuery.AddParameter("Status", (int)NewStatus);
                dataQuery.Save();
            }


        }

        /// <summary>
        /// An exception is logged and an empty string is returned.
        /// </summary>
        public static string GetSalaryBatchCode(int ContractorPaymentID)
        {
            string result = string.Empty;
            DataObject dataQuery = new DataObject();
            try
            {
                dataQuery.AddParameter("@ContractorPaymentID", ContractorPaymentID);
                dataQuery.Open("ContractorPayment_GetSalaryBatchCode");

                result = dataQuery.GetFieldAsString("Code");
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
            }
            finally
            {
                dataQuery.Dispose();
            }

            return result;

        }



        /// <summary>
        /// Filters lines by payment and BankAccountID 0, and returns RetainedValue from the result
        /// when any line matches; otherwise 0.
        /// </summary>
        public static decimal GetRetainedPaymentLine(int ContractorPaymentID)
        {
            using (var dataQuery = new DataObject())
            {

                dataQuery.AddParameter("@ContractorPaymentID", ContractorPaymentID);
                dataQuery.AddParameter("BankAccountID", 0);
                dataQuery.OpenTable("ContractorPaymentLine");

                if (dataQuery.Count > 0)
                {
                    return dataQuery.GetFieldAsDecimal("RetainedValue");
                }
            }

            return 0;
        }

        #region Admin Mode ContractorPayment
        /// <summary>
        /// On success the caller receives the open query object and must dispose it. Null is
        /// returned when the procedure finds nothing.
        /// </summary>
        public static DataObject GetContractorPaymentAdminMode(int contractorID)
        {
            DataObject dataQuery = new DataObject();
            try
            {
                dataQuery.AddParameter("@ID", contractorID);

                if (dataQuery.Open("ContractorPayment_GetByIDAdmin"))
                {
                    return dataQuery;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the new values, reruns year-to-date batching for this payment with status 3, and,
        /// if the user agrees, for later payments with status -1. It then records the old and new
        /// values with the affected IDs. Any exception is logged and gives false.
        /// </summary>
        public bool UpdateContractorPaymentAdminMode(ref StringList errorList, DataObject oldPaymentData, bool deleteDocument)
        {
            DataObject dataQuery = new DataObject();

            try
            {
                // Add new data
                dataQuery = AddNewContractorPaymentValues(dataQuery);
                // Add documentID
                dataQuery = AddDocumentID(dataQuery, deleteDocument);

                // Update contractor payment
                if (!dataQuery.Execute("ContractorPayment_UpdateByIDAdmin"))
                {
                    return false;
                }

                List<int> paymentID = new List<int>();
                paymentID.Add(this.ID);
                // Run year to date calculations for current payment
                if (!RunYearToDateCalculations(paymentID, 3))
                {
                    return false;
                }
                // Get a list of the following payments, if exists 
                // Ask the user if they would like to run the YTD calculations for these payments
                // If they want them run, as the IDs to the payment ID list and run the calculations
                List<int> listOfPaymentIDs = GetListOfPaymentIDs();

                string paymentIDsString;

                if (listOfPaymentIDs.Count > 0)
                {
                    // Example: three later payments produce the question about 'the 3 payments
                    // after the selected payment'.
                    string paymentText = listOfPaymentIDs.Count > 1 ? " payments" : " payment";
                    
                    if (UI.ShowQueryDialog("Would you like to update the Year to Date values for the " + listOfPaymentIDs.Count + paymentText + " after the selected payment?") == DialogResult.Yes)
                    {
                        if (!RunYearToDateCalculations(listOfPaymentIDs, -1))
                        {
                            return false;
                        }
                        
                    }
                    else
                    {
                        // Declining empties the list, so only this payment is recorded as
                        // affected.
                        listOfPaymentIDs.RemoveRange(0, listOfPaymentIDs.Count);
                    }
                }

                // Example: this payment 12 with later payments 15 and 18 accepted gives
                // '12,15,18'.
                listOfPaymentIDs.Insert(0, paymentID[0]);
                paymentIDsString = string.Join(",", listOfPaymentIDs);

                if (!AddContractorPaymentAudit(oldPaymentData, deleteDocument, paymentIDsString))
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                Log.AddException("There was an exception when trying to save these changes.", ex, true);
                return false;
            }
            finally
            {
                dataQuery.Dispose();
            }

            return true;
        }

        private DataObject AddDocumentID(DataObject dataQuery, bool deleteDocument)
        {

            // When deleteDocument is true, DBNull is sent to clear the document link; otherwise
            // the row's current DocumentID is kept.
            object documentID = deleteDocument ? DBNull.Value : GetField("DocumentID");
            dataQuery.AddParameter("@DocumentID", documentID);

            return dataQuery;
        }

        private bool AddContractorPaymentAudit(DataObject oldPaymentData, bool deleteDocument, String paymentIDsString)
        {
            // Puts new values, the old values from the caller's snapshot, and the audit details
            // into one ContractorPaymentChangesAudit_Add call. Exceptions are logged and give
            // false.
            DataObject dataQuery = new DataObject();

            try
            {
                // Add new data
                dataQuery = AddNewContractorPaymentValues(dataQuery);

                // Add old data
                dataQuery = AddOldContractorPaymentValues(dataQuery, oldPaymentData);

                // Add audit data
                dataQuery = AddContractorPaymentAuditValues(dataQuery, deleteDocument, paymentIDsString);

                dataQuery.Execute("ContractorPaymentChangesAudit_Add");

            }
            catch (Exception ex)
            {
                Log.AddException("There was an exception when trying to save these changes to the Contractor Payment Audit table.", ex, true);
                return false;
            }
            finally
            {
                dataQuery.Dispose();
            }

            return true;
        }

        private List<int> GetListOfPaymentIDs()
        {
            DataObject dataQuery = new DataObject();
            List<int> listOfPaymentIDs = new List<int>();

            try
            {
                // Asks the database for the payment IDs that ContractorPayment_GetIDList returns
                // for this payment.
                dataQuery.AddParameter("@ID", ID);

                if (dataQuery.Open("ContractorPayment_GetIDList"))
                {
                    // Rows are read as dynamic, so each row must expose an ID that converts to int
                    // at run time.
                    foreach (dynamic row in dataQuery.Items)
                    {
                        listOfPaymentIDs.Add(row.ID);
                    }
                }

            }
            catch (Exception ex)
            {
                Log.AddException("There was an exception when trying to get the list of Contractor Payment IDs.", ex, true);
                return null;
            }
            finally
            {
                dataQuery.Dispose();
            }

            return listOfPaymentIDs;
        }

        private bool RunYearToDateCalculations(List<int> paymentIDsList, int status)
        {
            try
            {
                // Runs the batch procedure for each ID with the given status. The first exception
                // stops the loop, and IDs already run stay batched.
                foreach (int payment in paymentIDsList)
                {
                    using (DataObject dataQuery = new DataObject())
                    {
                        dataQuery.AddParameter("@ContractorPaymentID", payment);
                        dataQuery.AddParameter("@Status", status);
                        dataQuery.Execute("ContractorPayment_Batch");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.AddException("There was an exception when trying to run the Year to Date calculations.", ex, true);
                return false;
            }
            return true;
        }

        private DataObject AddNewContractorPaymentValues(DataObject dataQuery)
        {
            // Shared by the admin update and the audit, so both send the same @ID and New-suffixed
            // values from the current row.
            dataQuery.AddParameter("@ID", ID);
            dataQuery.AddParameter("@GrossNew", GetField("Gross"));
            dataQuery.AddParameter("@EmployeeNINew", GetField("EmployeeNI"));
            dataQuery.AddParameter("@EmployerNINew", GetField("EmployerNI"));
            dataQuery.AddParameter("@NetNew", GetField("Net"));
            dataQuery.AddParameter("@TotalSalaryNew", GetField("TotalSalary"));
            dataQuery.AddParameter("@NIValueInBaseNew", GetField("NIValueInBase"));
            dataQuery.AddParameter("@NIAdminInBaseNew", GetField("NIAdminInBase"));
            dataQuery.AddParameter("@NIInBaseNew", GetField("NIInBase"));
            dataQuery.AddParameter("@GrossInBaseNew", GetField("GrossInBase"));

            return dataQuery;
        }

        private DataObject AddOldContractorPaymentValues(DataObject dataQuery, DataObject oldPaymentData)
        {
            // Old values come from the snapshot the caller passes in, not from this payment's row.
            dataQuery.AddParameter("@GrossOld", oldPaymentData.GetField("Gross"));
            dataQuery.AddParameter("@EmployeeNIOld", oldPaymentData.GetField("EmployeeNI"));
            dataQuery.AddParameter("@EmployerNIOld", oldPaymentData.GetField("EmployerNI"));
            dataQuery.AddParameter("@NetOld", oldPaymentData.GetField("Net"));
            dataQuery.AddParameter("@TotalSalaryOld", oldPaymentData.GetField("TotalSalary"));
            dataQuery.AddParameter("@NIValueInBaseOld", oldPaymentData.GetField("NIValueInBase"));
            dataQuery.AddParameter("@NIAdminInBaseOld", oldPaymentData.GetField("NIAdminInBase"));
            dataQuery.AddParameter("@NIInBaseOld", oldPaymentData.GetField("NIInBase"));
            dataQuery.AddParameter("@GrossInBaseOld", oldPaymentData.GetField("GrossInBase"));

            return dataQuery;
        }

        private DataObject AddContractorPaymentAuditValues(DataObject dataQuery, bool deleteDocument, String paymentIDsString)
        {
            // The event time is sent as text from the local clock, using the current culture's
            // long date and long time formats.
            string dateTimeString = DateTime.Now.ToLongDateString() + " " + DateTime.Now.ToLongTimeString();

            dataQuery.AddParameter("@UserID", Security.User.GetFieldAsInt("ID"));
            dataQuery.AddParameter("@EventTime", dateTimeString);
            dataQuery.AddParameter("@QualificationDocDeleted", deleteDocument);
            dataQuery.AddParameter("@AffectedContractorPayments", paymentIDsString);

            return dataQuery;
        }
        #endregion

    }

    
}
