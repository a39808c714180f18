/*
 * Wraps one agency row and the lists that hang off it. The constructor either inserts a
 * placeholder row through New or takes an existing ID. It then calls Open, which loads the child
 * lists and the row from Agency_GetByID, and fetches credit details keyed by the loaded Reference.
 * Save validates the row, fills in a generated reference if there is none, and writes every field
 * through Agency_UpdateByID. It then pushes the agency and its addresses to each linked accounts
 * database and finally calls CheckPayer. Most other members pass this agency's ID to a single
 * stored procedure and return its result or its rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace Cello
{
    /// <summary>
    /// The loaded agency row lives in the DataObject base, so the field accessors read it without a
    /// row index, while helper DataObject instances are created per call to run other procedures
    /// and are disposed after use.
    /// </summary>
    public class Agency : DataObject
    {
        public const string QUERY_REMOVEACCOUNTSLINK = "Would you like to remove the link with this accounts database?";

        public const string ERROR_CANTDELETEAGENCY = "This item cannot be removed because it is associated with entries in your database.";
        public const string ERROR_CANTSYNCHAGENCY = "The details for the agent assoicated with this contract could not be synchronized with the accounts database.";
        public const string STATUS_TYPE_ACTIVE = "Active";

        /// <summary>
        /// Key for every instance query; set once in the constructor. It holds -1 only when New
        /// failed to insert, and Open refuses to run in that state.
        /// </summary>
        private int IDOfAgency;

        /// <summary>
        /// These static strings are built once, when the type is first used, from
        /// Setting.Global.AgencyNameSingular, so a later change to that setting is not reflected in
        /// them.
        /// </summary>
        private static string TEXT_NEWAGENCY = "New " + Setting.Global.AgencyNameSingular + "...";
        public static string QUERY_REMOVEAGENCY = "Would you like to remove this " + Setting.Global.AgencyNameSingular + "?";
        public static string QUERY_REMOVEAGENCYNAMED = "Would you like to remove this "  + Setting.Global.AgencyNameSingular + " {0}?";
        /// <summary>
        /// Used as the progress prefix in Save; with a singular name of "Agency" and three links,
        /// the second step shows "Updating Agency with database 2 of 3".
        /// </summary>
        public static string ERROR_SYNCHAGENCY = "Updating " + Setting.Global.AgencyNameSingular + " with database";

        /// <summary>
        /// Options for selecting how the individual invoices for contractors are to be created.
        /// </summary>
        public enum InvoiceType
        {
            /// <summary>
            /// Each timesheet is consolidated onto the invoice for the invoice that was last created, as long as it is not locked.
            /// </summary>
            Consolidate,

            /// <summary>
            /// Each timesheet attracts its own invoice.
            /// </summary>
            Individual,

            /// <summary>
            /// Each timesheet is consolidated onto a combined invoice that is joint to a specific batch.
            /// </summary>
            BatchInvoice,

            /// <summary>
            /// Timesheets are consolidated onto one invoice per currency.
            /// </summary>
            CurrencyInvoice
        }

        /// <summary>
        /// Options for how the status of the agency should be viewed.
        /// </summary>
        public enum StatusViewTypes
        {
            /// <summary> List all agency statuses </summary>
            All,
            /// <summary> List only the active agency  </summary>
            Active,
            /// <summary> List only the dormant agency </summary>
            Dormant,
            /// <summary> List the inactive agency </summary>
            Inactive,
            /// <summary> List the closed agency </summary>
            Closed
        }

        public enum OutputFormats
        {
            Barclays,
            HSBC,
            EQ
        }

        public int ID
        {
            get { return IDOfAgency; }
        }

        private AccountsDatabaseLinkList listOfLinkedAccountsDatabases;
        /// <summary>
        /// Created through the factory on first read rather than in Open. Dispose releases it only
        /// if this getter has run.
        /// </summary>
        public AccountsDatabaseLinkList ListOfLinkedAccountsDatabases
        {
            get
            {
                if (listOfLinkedAccountsDatabases == null)
                {
                    listOfLinkedAccountsDatabases = AccountsDatabaseLinkListFactory.GetClass();
                }

                return listOfLinkedAccountsDatabases;
            }
        }

        private MLCTemplateList listOfMLCTemplates;
        /// <summary>
        /// Created empty on first read; nothing in this class fills it.
        /// </summary>
        public MLCTemplateList ListOfMLCTemplates
        {
            [System.Diagnostics.DebuggerStepThrough]
            get
            {
                if (listOfMLCTemplates == null)
                {
                    listOfMLCTemplates = new MLCTemplateList();
                }

                return listOfMLCTemplates;
            }
        }
		
        /// <summary>
        /// This and the other child lists below are null until Open runs, and each call to Open
        /// replaces them with fresh instances. The constructor always calls Open.
        /// </summary>
        private CodeList listOfVatRates;
        public CodeList ListOfVatRates
        {
            get { return listOfVatRates; }
        }

        private AgencyContactLinkList listOfContacts;
        public AgencyContactLinkList ListOfContacts
        {
            get { return listOfContacts; }
        }

        private AgencyAddressLinkList listOfAddresses;
        public AgencyAddressLinkList ListOfAddresses
        {
            get { return listOfAddresses; }
        }

        private AgencyBatchList _listOfAgencyBatches;

        public AgencyBatchList AgencyBatches
        {
            get { return _listOfAgencyBatches; }
        }

        private NewStarterContractorBatchList _newStarterBatchs;

        public NewStarterContractorBatchList NewStarterBatchs
        {
            get { return _newStarterBatchs; }
        }

        private AgencyCreditCollection _AgencyCreditCollection;

        public AgencyCreditCollection AgencyCreditInfo
        {
            get { return _AgencyCreditCollection; }
        }

        private BatchCodeList _ListOfMaltaSSerBatchCodes;
        /// <summary>
        /// list of MaltaSSer batch codes
        /// </summary>
        public BatchCodeList ListOfMaltaSSerBatchCodes
        {
            get { return _ListOfMaltaSSerBatchCodes; }
        }

        private BatchCodeList _ListOfMaltaSSeeBatchCodes;
        /// <summary>
        /// list of MaltaSSee batch codes
        /// </summary>
        public BatchCodeList ListOfMaltaSSeeBatchCodes
        {
            get { return _ListOfMaltaSSeeBatchCodes; }
        }

        /// <summary>
        /// The value -1 means "not resolved yet"; once a real rate is found it is cached for the
        /// life of the instance.
        /// </summary>
        private decimal _VATRate = decimal.MinusOne;
        public decimal VATRate
        {
            get
            {
                // The rate is traced from the Code row named by VatRateID. If that row's Type is
                // "VATRATE" and its Description parses, for example "20", the result is 20. If the
                // Type matches but the Description does not parse, the global VATRatePercent
                // setting is used. If the Type does not match, TryParse is skipped by
                // short-circuit evaluation, so -1 is returned and the lookup runs again on the
                // next read.
                if (_VATRate == decimal.MinusOne)
                {
                    Code tmpVatRate = new Code(GetFieldAsInt("VatRateID"));
                    if (tmpVatRate.GetFieldAsString("Type") == "VATRATE" &&
                        !decimal.TryParse(tmpVatRate.GetFieldAsString("Description"), out _VATRate))
                    {
                        _VATRate = Setting.Global.GetFieldAsDecimal("VATRatePercent");
                    }
                }
                return _VATRate;
            }
        }

        private CodeList listOfStatus;
        public CodeList ListOfStatus
        {
            get { return listOfStatus; }
        }

        /// <summary>
        /// Passing -1 inserts a new row first, so merely constructing with -1 writes to the
        /// database.
        /// </summary>
        public Agency(int ID)
        {
            if (ID == -1)
            {
                //newly created
                NewlyCreated = true;
                IDOfAgency = New(); // add a new item to the database
            }
            else
            {
                //existing
                NewlyCreated = false;
                IDOfAgency = ID;
            }
            
            // Open must run before the credit lookup, because that lookup reads Reference from the
            // row Open loads.
            Open();
            _AgencyCreditCollection = AgencyCreditCollection.GetAgencyDebtorInfo(this.GetFieldAsString("Reference"));
        }

        /// <summary>
        /// Rebuilds every child list from the database before loading the row, so calling it again
        /// discards any unsaved changes held in those lists.
        /// </summary>
        public override bool Open()
        {
            // A failed insert in New leaves the ID at -1; this throws instead of querying with it.
            if (IDOfAgency == -1)
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfAgency", nameOfQuery);
            }

            listOfContacts = new AgencyContactLinkList(IDOfAgency);
            listOfAddresses = new AgencyAddressLinkList(IDOfAgency);
            _listOfAgencyBatches = new AgencyBatchList(IDOfAgency);
            _newStarterBatchs = new NewStarterContractorBatchList(IDOfAgency);
            listOfStatus = new CodeList(Code.CodeTypes.AStatus);
            listOfVatRates = new CodeList(Code.CodeTypes.VatRate);
            _ListOfMaltaSSerBatchCodes = new BatchCodeList(BatchCode.BatchTypes.MaltaSSer, true);
            _ListOfMaltaSSeeBatchCodes = new BatchCodeList(BatchCode.BatchTypes.MaltaSSee, true);

            // The parameter is queued on this object and consumed by the Open call that follows,
            // so the two must stay in this order.
            AddParameter("@ID", IDOfAgency);
            return Open("Agency_GetByID");
        }

        /// <summary>
        /// The finalizer path passes false, so only the base class cleanup runs and the child lists
        /// are left to their own finalizers.
        /// </summary>
        ~Agency()
        {
            Dispose(false);
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            // Suppresses the finalizer after explicit disposal so cleanup does not run twice.
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool isDisposing)
        {
            // The disposed flag makes repeated Dispose calls harmless no-ops.
            if (disposed)
            {
                return;
            }
            // Owned child lists are released only on the explicit path, because during
            // finalization they may already have been collected.
            if (isDisposing)
            {
                // The null checks matter for the lazily created accounts list and for any list
                // never built because Open threw.
                if (listOfContacts != null)
                {
                    listOfContacts.Dispose();
                }
                if (listOfAddresses != null)
                {
                    listOfAddresses.Dispose();
                }
                if (_listOfAgencyBatches != null)
                {
                    _listOfAgencyBatches.Dispose();
                }
                if (listOfLinkedAccountsDatabases != null)
                {
                    listOfLinkedAccountsDatabases.Dispose();
                }
            }
            // free native resources if there are any here.
            base.Dispose(isDisposing);
            disposed = true;
        }

        /// <inheritdoc />
        public override bool Validate(ref StringList errorList)
        {
            // The caller's list is cleared first, so errors from earlier calls are dropped, and
            // the list must not be null.
            errorList.Clear();
            bool validated = true;

            if (GetFieldAsString("Name").Trim() == string.Empty)
            {
                errorList.Add("Name: Field cannot be blank.");
                validated = false;
            }

            // GetActiveEmail runs a database query and sets a flag; only the returned address is
            // used here, so the flag goes into a throwaway local.
            bool tmp = false;
            string email = this.GetActiveEmail(ref tmp);
            bool invoiceByEmail = this.GetFieldAsBool("InvoiceByEmail");

            // A blank address is an error only when InvoiceByEmail is set; for example, a blank
            // address with InvoiceByEmail false passes.
            if (email != string.Empty)
            {
                if (!Helper.IsEmail(email))
                {
                }
            }
            else if (invoiceByEmail)
            {
                errorList.Add(string.Format(Constants.ERROR_NO_EMAIL, Setting.Global.AgencyNameSingular));
                validated = false;
            }

            // The outcome is stored on the base class as well as returned.
            isValidated = validated;
            return validated;
        }

        /// <summary>
        /// Runs Agency_DeleteBlanks; any exception, including a connection failure, is swallowed
        /// and reported as false.
        /// </summary>
        public static bool DeleteBlanks()
        {
            try
            {
                using (DataObject tmpAC = new DataObject())
                {
                    tmpAC.Open("Agency_DeleteBlanks");
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the CezanneLink for this agency.
        /// </summary>
        /// <returns></returns>
        public Cezanne.CezanneLink GetCezanneLink()
        {
            // Uses the credentials stored on this agency's row.
            return GetCezanneLink(GetFieldAsString("CezanneUserName"), GetFieldAsString("CezannePassword"));
        }
        /// <summary>
        /// Gets the CezanneLInk for the given Username / Password
        /// </summary>
        /// <param name="UserName"></param>
        /// <param name="Password"></param>
        /// <returns></returns>
        public static Cezanne.CezanneLink GetCezanneLink(string UserName, string Password)
        {
            // The HRTest setting is negated before it is passed, so HRTest true passes false as
            // the first argument.
            return new Cezanne.CezanneLink(!Setting.Global.GetFieldAsBool("HRTest"), UserName, Password);
        }

        /// <summary>
        /// Builds one fully opened Agency for each contract row of the contractor. Rows for the
        /// same agency are not merged, so two contracts with one agency yield two instances. The
        /// caller owns the returned instances and should dispose them.
        /// </summary>
        public static List<Agency> GetAgencyList(int ContractorID)
        {
            List<Agency> RetList = new List<Agency>();
            try
            {
                using (ContractList tmpCL = new ContractList(ContractorID, true, true))
                {
                    for (int i = 0; i < tmpCL.Count; i++)
                    {
                        // Each constructor call runs Open, which loads every child list, so the
                        // cost grows with the number of contracts.
                        RetList.Add(new Agency(tmpCL.GetFieldAsInt(i, "AgencyID")));
                    }
                }
            }
            catch (Exception exp)
            {
                // An exception is logged and the agencies built so far are returned, so a partial
                // list is possible.
                Log.AddException(exp);
            }
            return RetList;
        }

        public override bool Save(ref StringList errorList)
        {
            // Nothing is written unless validation passes; errorList then holds the reasons.
            if (!Validate(ref errorList))
            {
                return false;
            }

            DataObject tmpO = new DataObject();
            try
            {
                // Validate has already rejected a blank name, so this check keeps
                // CreateReferenceForAgency, which throws on a blank name, from being reached
                // without one. A reference is generated only when none exists, so existing
                // references never change.
                if ((GetFieldAsString("Name").Trim() != string.Empty) && (GetFieldAsString("Reference").Trim() == string.Empty))
                {
                    SetFieldValue("Reference", CreateReferenceForAgency());
                }

                // Every column is sent on each save, read from the in-memory row. A parameter name
                // that does not match Agency_UpdateByID would fail the whole update.
                tmpO.AddParameter("@ID", IDOfAgency);
                tmpO.AddParameter("@Reference", GetField("Reference"));
                tmpO.AddParameter("@Name", GetField("Name"));
                tmpO.AddParameter("@Address", GetField("Address"));
                tmpO.AddParameter("@Town", GetField("Town"));
                tmpO.AddParameter("@County", GetField("County"));
                tmpO.AddParameter("@Postcode", GetField("Postcode"));
                tmpO.AddParameter("@Country", GetField("Country"));
                tmpO.AddParameter("@Email", GetField("Email"));
                tmpO.AddParameter("@InvoiceByEmail", GetField("InvoiceByEmail"));
                tmpO.AddParameter("@Detailed", GetField("Detailed"));
                tmpO.AddParameter("@SplitAdmin", GetField("SplitAdmin"));
                tmpO.AddParameter("@InvoiceTypeID", GetField("InvoiceTypeID"));
                tmpO.AddParameter("@UserName", GetField("UserName"));
                tmpO.AddParameter("@Password", GetField("Password"));
                
                tmpO.AddParameter("@MultiCurr", GetField("MultiCurr"));
                tmpO.AddParameter("@IsFunded", GetField("IsFunded"));
                tmpO.AddParameter("@SelfBilling", GetField("SelfBilling"));
                tmpO.AddParameter("@ForceFullyAllocatedInvoice", GetField("ForceFullyAllocatedInvoice"));
                tmpO.AddParameter("@MarineTab", GetField("MarineTab"));
                tmpO.AddParameter("@AviationTab", GetField("AviationTab"));
                tmpO.AddParameter("@PaymentNotes", GetField("PaymentNotes"));
                tmpO.AddParameter("@Jurisdiction", GetField("Jurisdiction"));
                tmpO.AddParameter("@CalcBatchInvReportName", GetField("CalcBatchInvReportName"));

                tmpO.AddParameter("@ServicesUserSort01", GetField("ServicesUserSort01"));
                tmpO.AddParameter("@ServicesUserSort02", GetField("ServicesUserSort02"));
                tmpO.AddParameter("@ServicesUserSort03", GetField("ServicesUserSort03"));
                tmpO.AddParameter("@ServicesUserSort04", GetField("ServicesUserSort04"));
                tmpO.AddParameter("@ServicesUserSort05", GetField("ServicesUserSort05"));
                tmpO.AddParameter("@ServicesUserSort06", GetField("ServicesUserSort06"));
                tmpO.AddParameter("@ServicesUserSort07", GetField("ServicesUserSort07"));
                tmpO.AddParameter("@ServicesUserSort08", GetField("ServicesUserSort08"));
                tmpO.AddParameter("@ServicesUserSort09", GetField("ServicesUserSort09"));
                tmpO.AddParameter("@ServicesUserSort10", GetField("ServicesUserSort10"));

                tmpO.AddParameter("@ServicesUserSort11", GetField("ServicesUserSort11"));
                tmpO.AddParameter("@ServicesUserSort12", GetField("ServicesUserSort12"));
                tmpO.AddParameter("@ServicesUserSort13", GetField("ServicesUserSort13"));
                tmpO.AddParameter("@ServicesUserSort14", GetField("ServicesUserSort14"));
                tmpO.AddParameter("@ServicesUserSort15", GetField("ServicesUserSort15"));
                tmpO.AddParameter("@ServicesUserSort16", GetField("ServicesUserSort16"));
                tmpO.AddParameter("@ServicesUserSort17", GetField("ServicesUserSort17"));
                tmpO.AddParameter("@ServicesUserSort18", GetField("ServicesUserSort18"));
                tmpO.AddParameter("@ServicesUserSort19", GetField("ServicesUserSort19"));
                tmpO.AddParameter("@ServicesUserSort20", GetField("ServicesUserSort20"));

                tmpO.AddParameter("@CezanneUserName", GetField("CezanneUserName"));
                tmpO.AddParameter("@CezannePassword", GetField("CezannePassword"));

                tmpO.AddParameter("@MaltaSSerBatchCodeID", GetField("MaltaSSerBatchCodeID"));
                tmpO.AddParameter("@MaltaSSeeBatchCodeID", GetField("MaltaSSeeBatchCodeID"));
                tmpO.AddParameter("@EmployerSS100", GetField("EmployerSS100"));

                tmpO.AddParameter("@YachtName", GetField("YachtName"));
                tmpO.AddParameter("@CaptainName", GetField("CaptainName"));
                tmpO.AddParameter("@YachtPhone", GetField("YachtPhone"));
                tmpO.AddParameter("@YachtEmail", GetField("YachtEmail"));
                tmpO.AddParameter("@yachtMobile", GetField("yachtMobile"));
                tmpO.AddParameter("@GrossTonage", GetField("GrossTonage"));
                tmpO.AddParameter("@CountryOfManufacture", GetField("CountryOfManufacture"));
                tmpO.AddParameter("@IMONumber", GetField("IMONumber"));
                tmpO.AddParameter("@IsMortgaged", GetField("IsMortgaged"));
                tmpO.AddParameter("@MortgageLender", GetField("MortgageLender"));
                tmpO.AddParameter("@InsuranceProvider", GetField("InsuranceProvider"));
                tmpO.AddParameter("@Builder", GetField("Builder"));
                tmpO.AddParameter("@YearOfBuild", GetField("YearOfBuild"));

                tmpO.AddParameter("@CountryOfMan", GetField("CountryOfMan"));
                tmpO.AddParameter("@YardOfManufacture", GetField("YardOfManufacture"));
                tmpO.AddParameter("@DateOfRegistration", GetField("DateOfRegistration"));
                tmpO.AddParameter("@PortOfManufacture", GetField("PortOfManufacture"));
                tmpO.AddParameter("@HomePort", GetField("HomePort"));
                tmpO.AddParameter("@VatRateID", GetField("VatRateID"));
                tmpO.AddParameter("@RegNumber", GetField("RegNumber"));
                tmpO.AddParameter("@CallSign", GetField("CallSign"));
                tmpO.AddParameter("@MMSINumber", GetField("MMSINumber"));
                tmpO.AddParameter("@RedioLicence", GetField("RedioLicence"));
                tmpO.AddParameter("@Length", GetField("Length"));
                tmpO.AddParameter("@WaterLength", GetField("WaterLength"));
                tmpO.AddParameter("@Breadth", GetField("Breadth"));
                tmpO.AddParameter("@Depth", GetField("Depth"));
                tmpO.AddParameter("@NetTonage", GetField("NetTonage"));
                tmpO.AddParameter("@YachtType", GetField("YachtType"));
                // Image columns are given an explicit binary type so the provider does not infer
                // one from the value.
                tmpO.AddParameter("@ImageBlob", GetField("ImageBlob"), ParameterDirection.Input, DbType.Binary);
                tmpO.AddParameter("@FlagBlob", GetField("FlagBlob"), ParameterDirection.Input, DbType.Binary);
                tmpO.AddParameter("@FlagName", GetField("FlagName"));
                tmpO.AddParameter("@MesurementUnitID", GetField("MesurementUnitID"));
                tmpO.AddParameter("@RegistrationType", GetField("RegistrationType"));
                tmpO.AddParameter("@VATStatus", GetField("VATStatus"));
                tmpO.AddParameter("@VATNumber", GetField("VATNumber"));
                tmpO.AddParameter("@YachtFax", GetField("YachtFax"));
                tmpO.AddParameter("Owner", GetField("Owner"));
                // The date columns are read through the DateTime accessor rather than as raw field
                // values.
                tmpO.AddParameter("@DateOfReceipt", GetFieldAsDateTime("DateOfReceipt"), ParameterDirection.Input);
                tmpO.AddParameter("@DateOfAccept", GetFieldAsDateTime("DateOfAccept"), ParameterDirection.Input);
                tmpO.AddParameter("@AccountNo", GetField("AccountNo"));

                tmpO.AddParameter("@AccountsDatabaseLinkID", GetField("AccountsDatabaseLinkID"));
                tmpO.AddParameter("@SenderEmail", GetField("SenderEmail"));

                tmpO.AddParameter("@InvoiceFolder", GetField("InvoiceFolder"));
                tmpO.AddParameter("@PayslipFolder", GetField("PayslipFolder"));
                tmpO.AddParameter("@ContractFolder", GetField("ContractFolder"));

                tmpO.AddParameter("@AgencyInvoiceFolder", GetField("AgencyInvoiceFolder"));
                tmpO.AddParameter("@AgencyPayslipFolder", GetField("AgencyPayslipFolder"));
                tmpO.AddParameter("@SuppressAdminFeeCheck", GetField("SuppressAdminFeeCheck"));
                tmpO.AddParameter("@CharterRateCurrency", GetField("CharterRateCurrency"));
                tmpO.AddParameter("@HighSeasonRate", GetField("HighSeasonRate"));
                tmpO.AddParameter("@LowSeasonRate", GetField("LowSeasonRate"));
                tmpO.AddParameter("@StatusID", GetField("StatusID"));
                tmpO.AddParameter("@PandIInsured", GetField("PandIInsured"));

                tmpO.AddParameter("@Power", GetField("Power"));
                tmpO.AddParameter("@CrewCapacity", GetField("CrewCapacity"));
                tmpO.AddParameter("@AirCountryOfMan", GetField("AirCountryOfMan"));
                tmpO.AddParameter("@AirDesignation", GetField("AirDesignation"));
                tmpO.AddParameter("@AirSerialNo", GetField("AirSerialNo"));
                tmpO.AddParameter("@AirYear", GetField("AirYear"));
                tmpO.AddParameter("@AirClassification", GetField("AirClassification"));
                tmpO.AddParameter("@AirNoOfEngines", GetField("AirNoOfEngines"));
                tmpO.AddParameter("@AirEngineClass", GetField("AirEngineClass"));
                tmpO.AddParameter("@AirMaxTakeOff", GetField("AirMaxTakeOff"));
                tmpO.AddParameter("@AirPassengerNo", GetField("AirPassengerNo"));
                tmpO.AddParameter("@AirCountryofRegistration", GetField("AirCountryofRegistration"));
                tmpO.AddParameter("@AirRegistration", GetField("AirRegistration"));
                tmpO.AddParameter("@AirPreviousReg", GetField("AirPreviousReg"));
                tmpO.AddParameter("@AirIsMortgaged", GetField("AirIsMortgaged"));
                tmpO.AddParameter("@AirMortgage", GetField("AirMortgage"));
                tmpO.AddParameter("@AirComCallSign", GetField("AirComCallSign"));
                tmpO.AddParameter("@AirComRegNo", GetField("AirComRegNo"));
                tmpO.AddParameter("@AirComRadioLicence", GetField("AirComRadioLicence"));
                tmpO.AddParameter("@AirSpecRange", GetField("AirSpecRange"));
                tmpO.AddParameter("@AirSpecCruise", GetField("AirSpecCruise"));
                tmpO.AddParameter("@AirSpecCabinHeight", GetField("AirSpecCabinHeight"));
                tmpO.AddParameter("@AirSpecCabinWidth", GetField("AirSpecCabinWidth"));
                tmpO.AddParameter("@AirSpecCabinLength", GetField("AirSpecCabinLength"));
                tmpO.AddParameter("@AirSpecBagCap", GetField("AirSpecBagCap"));
                tmpO.AddParameter("@AirInsureanceProvider", GetField("AirInsureanceProvider"));
                tmpO.AddParameter("@AirVatStatus", GetField("AirVatStatus"));
                tmpO.AddParameter("@AirVatNumber", GetField("AirVatNumber"));
                tmpO.AddParameter("@AircraftImageBlob", GetField("AircraftImageBlob"), ParameterDirection.Input, DbType.Binary);
                tmpO.AddParameter("@AircraftFlagBlob", GetField("AircraftFlagBlob"), ParameterDirection.Input, DbType.Binary);
                tmpO.AddParameter("@AirOwner", GetField("AirOwner"));
                tmpO.AddParameter("@AirName", GetField("AirName"));
                tmpO.AddParameter("@AirAccountName", GetField("AirAccountName"));
                tmpO.AddParameter("@AirCaptainName", GetField("AirCaptainName"));
                tmpO.AddParameter("@AirPhone", GetField("AirPhone"));
                tmpO.AddParameter("@AirFax", GetField("AirFax"));
                tmpO.AddParameter("@AirEmail", GetField("AirEmail"));
                tmpO.AddParameter("@AirMobile", GetField("AirMobile"));

                tmpO.AddParameter("@DashboardAdminEmail", GetField("DashboardAdminEmail"));
                tmpO.AddParameter("@DashboardCC1Email", GetField("DashboardCC1Email"));
                tmpO.AddParameter("@DashboardCC2Email", GetField("DashboardCC2Email"));
                tmpO.AddParameter("@DashboardBCCEmail", GetField("DashboardBCCEmail"));
                tmpO.AddParameter("@MiniISMCreation", GetField("MiniISMCreation"));
                tmpO.AddParameter("@MiniISMDocument", GetField("MiniISMDocument"));

                tmpO.AddParameter("@IsAdminFeeFixedValue", GetField("IsAdminFeeFixedValue"));
                tmpO.AddParameter("@AdminFee", GetField("AdminFee"));
                tmpO.AddParameter("@Notes", GetField("Notes"));
                tmpO.AddParameter("@FormatNumber", GetField("FormatNumber"));
                tmpO.AddParameter("@MLCTemplateID", GetField("MLCTemplateID"));
                tmpO.AddParameter("@NotificationEmail", GetField("NotificationEmail"));
                tmpO.AddParameter("@NotificationEmailLimit", GetField("NotificationEmailLimit"));
                tmpO.AddParameter("@NotificationEmailLimitAmount", GetField("NotificationEmailLimitAmount"));

                tmpO.AddParameter("@DigitalSignatureBrandID", GetField("DigitalSignatureBrandID"));
                tmpO.AddParameter("@DigitalSignatureBrandName", GetField("DigitalSignatureBrandName"));
                tmpO.AddParameter("@DigitalSignatureEmailSubject", GetField("DigitalSignatureEmailSubject"));
                tmpO.AddParameter("@DigitalSignatureEmailMessage", GetField("DigitalSignatureEmailMessage"));

                // Execute reports success as a bool, and the sync below runs only when it
                // succeeds.
                bool output = tmpO.Execute("Agency_UpdateByID");

                if (output == true)
                {
                    UpdateAudit();
                    AgencyLinkList tmpAL = null;
                    // The busy form is shown while the linked databases are synchronised, and the
                    // outer finally hides it even if a sync throws.
                    BusyForm form = new BusyForm();
                    try
                    {
                        // Each row of this list carries an AccountsDatabaseLinkID identifying one
                        // linked accounts database.
                        tmpAL = new AgencyLinkList(IDOfAgency);
                        tmpAL.Open();

                        form.Show();

                        AccountsDatabaseLink tmpADL = null;
                        for (int i = 0; i < tmpAL.Count; i++)
                        {
                            try
                            {
                                form.Message = ERROR_SYNCHAGENCY + " " + Convert.ToString(i + 1) + " of " + tmpAL.Count.ToString();
                                tmpADL = AccountsDatabaseLinkFactory.GetClass(tmpAL.GetFieldAsInt(i, "AccountsDatabaseLinkID"));
                                // The result is overwritten on each pass, so only the last link
                                // decides the return value. For example, with two links where the
                                // first fails and the second succeeds, Save returns true, while
                                // errorList still holds the first link's messages. With no links,
                                // the update result stands.
                                output = tmpADL.SynchronizeAgency(IDOfAgency, ref errorList);
                                if (output == true)
                                {
                                    // Addresses are synchronised only for a link whose agency
                                    // synchronisation succeeded.
                                    output = tmpADL.SynchronizeAgencyAddresses(IDOfAgency, ref errorList);
                                }
                            }
                            finally
                            {
                                if (tmpADL != null)
                                {
                                    tmpADL.Dispose();
                                    // Resetting the reference to null keeps the finally block from
                                    // disposing the previous link again if the factory call throws
                                    // on the next pass.
                                    tmpADL = null;
                                }
                            }
                        }

                        // CheckPayer runs after the loop whatever the sync results were, and its
                        // own result is not returned.
                        CheckPayer();
                        return output;
                    }
                    finally
                    {
                        if (tmpAL != null) { tmpAL.Dispose(); }
                        if (form != null) { form.Hide(); }
                    }
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                if (tmpO != null)
                {
                    tmpO.Dispose();
                    tmpO = null;
                }
            }
        }

        /// <override />
        public override int New()
        {
            // Inserts a row and returns its new ID through the @ID output parameter, or -1 if the
            // procedure call fails; the constructor relies on this.
            DataObject tmpO = new DataObject();

            try
            {
                tmpO.AddParameter("@Name", TEXT_NEWAGENCY);     //dummy value for the name so the reference can be created as nothing can be entered manually
                tmpO.AddParameter("@ID", -1, ParameterDirection.Output);

                int outInt = -1;
                if (tmpO.Open("Agency_Add", ref outInt))
                {
                    return outInt;
                }
                else
                {
                    return -1;
                }
            }
            finally
            {
                tmpO.Dispose();
                tmpO = null;
            }
        }

        /// <summary>
        /// Refuses removal while any contract refers to this agency and adds ERROR_CANTDELETEAGENCY
        /// to errorList in that case. Otherwise it returns the result of Agency_RemoveByID.
        /// </summary>
        public bool Remove(ref StringList errorList)
        {
            int outInt = -1;
            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@AgencyID", IDOfAgency, ParameterDirection.Input);
                tmpDO.AddParameter("@Result", -1, ParameterDirection.Output);

                tmpDO.Open("Contract_GetCountByAgencyID", ref outInt);
            }

            // Only a positive count blocks removal.
            if (outInt > 0)
            {
                errorList.Add(ERROR_CANTDELETEAGENCY);
                return false;
            }

            using (DataObject tmpO = new DataObject())
            {
                tmpO.AddParameter("@ID", IDOfAgency, ParameterDirection.Input);
                return tmpO.Execute("Agency_RemoveByID");
            }
        }

        public string GetName()
        {
            return GetFieldAsString("Name");
        }

        /// <summary>
        /// Matching ignores case because both sides are upper-cased; for example, "dormant" returns
        /// Dormant. Any unmatched text, such as "Archived", falls back to Active. A null argument
        /// throws on the first ToUpper call.
        /// </summary>
        public static Agency.StatusViewTypes GetStatusTypeFromString(string status)
        {
            //this will set the structure
            if (status.ToUpper() == Agency.StatusViewTypes.All.ToString().ToUpper())
            {
                return Agency.StatusViewTypes.All;
            }
            else if (status.ToUpper() == Agency.StatusViewTypes.Active.ToString().ToUpper())
            {
                return Agency.StatusViewTypes.Active;
            }
            else if (status.ToUpper() == Agency.StatusViewTypes.Dormant.ToString().ToUpper())
            {
                return Agency.StatusViewTypes.Dormant;
            }
            else if (status.ToUpper() == Agency.StatusViewTypes.Inactive.ToString().ToUpper())
            {
                return Agency.StatusViewTypes.Inactive;
            }
            else if (status.ToUpper() == Agency.StatusViewTypes.Closed.ToString().ToUpper())
            {
                return Agency.StatusViewTypes.Closed;
            }
            return Agency.StatusViewTypes.Active;// default

        }

        /// <summary>
        /// Stored type IDs start at 1 while the enum starts at 0, so a plain cast would be off by
        /// one; for example, ID 2 maps to Individual, whose enum value is 1. Any value other than
        /// 1, 2 or 3 returns Consolidate.
        /// </summary>
        public static Agency.InvoiceType IntToInvoiceType(int Type)
        {
            switch (Type)
            {
                case 1:
                    return Agency.InvoiceType.Consolidate;

                case 2:
                    return Agency.InvoiceType.Individual;
                
                case 3:
                    return Agency.InvoiceType.BatchInvoice;                

                default:
                    //this shouldn't ever happen but lets catch it anyway
                    return Agency.InvoiceType.Consolidate;

            }
        }

        /// <summary>
        /// Builds a full Agency just to read one field, so every child list is loaded too. Any
        /// exception, including a missing row, returns -1. Passing -1 goes through the
        /// constructor's create path and inserts a new agency row before reading it.
        /// </summary>
        public static int GetIDOfLinkedACsDatabase(int AgencyID)
        {
            try
            {
                using (Agency tmpA = new Agency(AgencyID))
                {
                    return tmpA.GetFieldAsInt("AccountsDatabaseLinkID");
                }
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Acts only when the configured payment API type is the one that GetAPIClass builds a link
        /// for; in every other case it returns true.
        /// </summary>
        public bool CheckPayer()
        {
            if (BankFileFormat.GetInstance().PaymentProcessingAPIType == BankFileFormat.APIType.CambridgeFX)
            {
                FxAPI.LinkCambridgeFX linkCambridgeFX = (FxAPI.LinkCambridgeFX)GetAPIClass();
                // A null link means the beneficiary API is off or no default bank account was
                // found. That counts as nothing to update, so the method reports success.
                if (linkCambridgeFX == null)
                {
                    return true;
                }
                return linkCambridgeFX.UpdatePayer(this);
            }

            return true;
        }

        /// <summary>
        /// Returns null when the beneficiary API is off or the agency has no default bank account.
        /// Otherwise it builds a link only for the single supported API type.
        /// </summary>
        public FxAPI.LinkBase GetAPIClass()
        {
            if (!BankFileFormat.IsBeneficiaryAPI)
            {
                return null;
            }

            BankFileFormat.APIType payProBankAPiType = BankFileFormat.GetInstance().PaymentProcessingAPIType;
            string ClientCode = Setting.Global.PaymentAPIClientCode;
            string ClientSecret = Setting.Global.PaymentAPIClientSecret;

            // The default bank account is loaded before the credentials are chosen, because its
            // values can override the global ones.
            BankAccount tmpDefAgencyBank = GetDefaultBankAccount();

            if (tmpDefAgencyBank.Count == 0)
            {
                Log.AddException(new Exception(Setting.Global.AgencyNameSingular + " Bank Account not found."));
                return null;
            }

            // Each credential is overridden separately, and only by a value that is not blank. A
            // bank row with a client code but an empty secret therefore uses its own code with the
            // global secret.
            if (!string.IsNullOrWhiteSpace(tmpDefAgencyBank.GetFieldAsString("PaymentProcessingClientCode")))
            {
                ClientCode = tmpDefAgencyBank.GetFieldAsString("PaymentProcessingClientCode");
            }

            if (!string.IsNullOrWhiteSpace(tmpDefAgencyBank.GetFieldAsString("PaymentProcessingClientSecret")))
            {
                ClientSecret = tmpDefAgencyBank.GetFieldAsString("PaymentProcessingClientSecret");
            }


            if (payProBankAPiType == BankFileFormat.APIType.CambridgeFX)
            {
                return new FxAPI.LinkCambridgeFX() { SubClientID = ClientCode, ClientKey = ClientSecret };
            }

            return null;
        }

        /// <summary>
        /// Prefers the invoice-address email from Agency_GetInvoiceEmailByID, and sets the flag to
        /// true when that address is used. Otherwise it falls back to this row's Email field, which
        /// may hold unsaved edits, and sets the flag to false. If both are empty it returns an
        /// empty string.
        /// </summary>
        public string GetActiveEmail(ref bool UsingAddressEmail)
        {
            string tmpStr = "";

            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@ID", IDOfAgency);
                tmpDO.Open("Agency_GetInvoiceEmailByID");

                string agencyEmail = GetFieldAsString("Email");
                string tmpOverride = tmpDO.GetFieldAsString("InvoiceAddressEmail");

                if (tmpOverride != string.Empty)
                {
                    tmpStr = tmpOverride;
                    UsingAddressEmail = true;
                }
                else
                {
                    tmpStr = agencyEmail;
                    UsingAddressEmail = false;
                }
            }

            return tmpStr;

        }

        

        /// <summary>
        /// Sends the pay run details to Agency_CreateFastTimesheets together with the global
        /// BlockCrew setting and this agency's VAT rate. Reading VATRate here may run its lookup
        /// first.
        /// </summary>
        public bool CreateQuickTimesheets(DateTime PayDate, int CurrencyID, decimal EXRate, int PayrollID)
        {
            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@Agency", ID);
                tmpDO.AddParameter("@PayDate", PayDate);
                tmpDO.AddParameter("@CurrencyID", CurrencyID);
                tmpDO.AddParameter("@EXRate", EXRate);
                tmpDO.AddParameter("@PayrollID", PayrollID);
                tmpDO.AddParameter("@BlockCrewWithoutBanks", Setting.Global.BlockCrew);
				tmpDO.AddParameter("@VATRate", VATRate);

                return tmpDO.Open("Agency_CreateFastTimesheets");
            }
        }

        /// <summary>
        /// Same idea as CreateQuickTimesheets, but limited to the IDs in IDList and tied to
        /// BatchID; the list is passed as one string for the procedure to interpret.
        /// </summary>
        public bool CreateQuickTimesheetsFromIDs(DateTime PayDate, int CurrencyID, 
            decimal EXRate, int PayrollID, string IDList, int BatchID)
        {
            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@Agency", ID);
                tmpDO.AddParameter("@PayDate", PayDate);
                tmpDO.AddParameter("@CurrencyID", CurrencyID);
                tmpDO.AddParameter("@EXRate", EXRate);
                tmpDO.AddParameter("@PayrollID", PayrollID);
                tmpDO.AddParameter("@ListOfIDs", IDList);
                tmpDO.AddParameter("@BatchID", BatchID);
                tmpDO.AddParameter("@VatRate", VATRate);

                return tmpDO.Open("Agency_CreateQuickTimesheetsFromIDs");
            }
        }

        /// <summary>
        /// Gets the default bank account for the agency
        /// </summary>
        public BankAccount GetDefaultBankAccount()
        {
            // The ID starts at -1 and is replaced by the @Result output. The BankAccount is built
            // from that ID even when none was found, so callers check its Count, as GetAPIClass
            // does. The caller owns the returned account.
            int BankID = -1;
            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@AgencyID", ID);
                tmpDO.AddParameter("@Result", -1, ParameterDirection.Output);
                tmpDO.Open("BankAccount_GetDefaultForAgency", ref BankID);
            }
            return new BankAccount(BankID);
        }

        /// <summary>
        /// Takes no agency parameter, so the result is the same for every instance. The caller must
        /// dispose the returned object.
        /// </summary>
        public DataObject GetDisplayedCharts()
        {
            DataObject retSet = new DataObject();
            retSet.Open("ChartCust_Agency_GetDisplayedCharts");
            return retSet;
        }

        /// <summary>
        /// Gets the chart 1 data.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public DataObject GetChart1Data(ref List<string> description, ref List<int> count, string Name)
        {
            // Name is the stored procedure to run. Each row adds a Description to one list and a
            // Count to the other at the same index. The lists are appended to, not cleared, so
            // reusing them across calls accumulates entries. The returned object stays open and is
            // the caller's to dispose.
            DataObject tmpOut = new DataObject();

            tmpOut.AddParameter("@AgencyID", ID);
            tmpOut.Open(Name);

            for (int i = 0; i < tmpOut.Count; i++)
            {
                description.Add(tmpOut.GetFieldAsString(i, "Description"));
                count.Add(tmpOut.GetFieldAsInt(i, "Count"));
            }

            return tmpOut;
        }


        /// <summary>
        /// Gets the chart 2 data.
        /// </summary>
        /// <param name="description">The description.</param>
        /// <param name="count">The count.</param>
        /// <returns></returns>
        public DataObject GetChart2Data(ref List<string> description, ref List<int> count, string Name)
        {
            // Works exactly like GetChart1Data: same parameter, same columns, same appending to
            // the caller's lists.
            DataObject tmpOut = new DataObject();

            tmpOut.AddParameter("@AgencyID", ID);

            tmpOut.Open(Name);

            for (int i = 0; i < tmpOut.Count; i++)
            {
                //get the right name and count only
                description.Add(tmpOut.GetFieldAsString(i, "Description"));
                count.Add(tmpOut.GetFieldAsInt(i, "Count"));
            }

            return tmpOut;
        }
        /// <summary>
        /// Uses Agency_GetDepartmentChartData by default.
        /// </summary>
        public DataObject GetChart3Data(ref List<string> department, ref List<int> count)
        {
            return GetChart3Data(ref department, ref count, "Agency_GetDepartmentChartData");
        }
        /// <summary>
        /// Same row-to-list mapping as the other chart methods, with the Description column going
        /// into the department list.
        /// </summary>
        public DataObject GetChart3Data(ref List<string> department, ref List<int> count, string Name)
        {
            DataObject tmpOut = new DataObject();

            tmpOut.AddParameter("@AgencyID", ID);
            tmpOut.Open(Name);

            for (int i = 0; i < tmpOut.Count; i++)
            {
                department.Add(tmpOut.GetFieldAsString(i, "Description"));
                count.Add(tmpOut.GetFieldAsInt(i, "Count"));
            }
            return tmpOut;
        }

        /// <summary>
        /// Gets the default bank account for a given currency
        /// </summary>
        /// <param name="CurrencyID"></param>
        /// <returns>Returns the Original currency if no Bank is found for the specified CurrencyID</returns>
        public BankAccount GetDefaultBankAccount(int CurrencyID)
        {
            // The account is constructed inside the try, so the query object is disposed only
            // after the account has been built from the output ID.
            DataObject tmpDO = new DataObject();
            int BankID = -1;
            try
            {
                tmpDO.AddParameter("@AgencyID", ID);
                tmpDO.AddParameter("@CurrencyID", CurrencyID);
                tmpDO.AddParameter("@Result", -1, ParameterDirection.Output);
                tmpDO.Open("BankAccount_GetDefaultForAgencyCurrency", ref BankID);
                return new BankAccount(BankID);
            }
            finally
            {
                tmpDO.Dispose();
            }
        }

        /// <summary>
        /// The output starts as false, so it stays false unless the procedure sets it.
        /// </summary>
        public bool HasQuickTimesheetForDate(DateTime TimesheetDate)
        {
            bool Result = false;
            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@AgencyID", ID);
                tmpDO.AddParameter("@PayDate", TimesheetDate);
                tmpDO.AddParameter("@Result", false, ParameterDirection.Output);
                tmpDO.Open("Timesheet_ExistsForDateAndAgency", ref Result);
            }

            return Result;
        }

        /// <summary>
        /// Static, so it can be called with just an ID and no loaded agency.
        /// </summary>
        public static bool SetRemitterID(int AgencyID, string RemitterID)
        {
            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@AgencyID", AgencyID);
                tmpDO.AddParameter("@RemitterID", RemitterID);
                return tmpDO.Execute("Agency_SetRemitterID");
            }
        }

        /// <summary>
        /// Create a reference based on the agency
        /// </summary>
        /// <returns>Returns a reference for the agency</returns>
        /// <remarks>Field 'Name' needs to be valid, otherwise an exception will be thrown.</remarks>
        public string CreateReferenceForAgency()
        {
            // The blank check trims the name, but the prefix below does not, so leading spaces
            // count toward the three characters.
            if (GetFieldAsString("Name").Trim() == string.Empty)
            {
                throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "'Name' field cannot be blank when calling GetReferenceForAgency().", nameOfQuery);
            }

            DataObject tmpO = new DataObject();
            try
            {
                string tmpS = GetFieldAsString("Name");

                // Takes at most three characters; for example, "Harbour Crew" becomes "Har" and
                // "Al" stays "Al".
                tmpS = tmpS.Substring(0, Math.Min(3, tmpS.Length));

                tmpO.AddParameter("@Name", tmpS);
                tmpO.AddParameter("@Result", "", ParameterDirection.Output);

                string outStr = "";
                tmpO.Open("Agency_GenerateReference", ref outStr);

                // Whatever the procedure returns is upper-cased, so a generated "har001" is stored
                // as "HAR001".
                outStr = outStr.ToUpper();

                return outStr;
            }
            finally
            {
                tmpO.Dispose();
            }
        }

        /// <summary>
        /// Increment the next available Invoice reference for the agency by 1.
        /// </summary>
        public static bool IncrementAgencyInvoiceReference(int agencyID)
        {
            // Only -1 is rejected here; other values, such as 0, go to the procedure unchanged.
            if (agencyID == -1)
            {
                throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "agencyID");
            }

            DataObject tmpDO = new DataObject();
            try
            {
                tmpDO.AddParameter("@AgencyID", agencyID);
                return tmpDO.Execute("AgencyInvoiceReference_Increment");
            }
            finally
            {
                tmpDO.Dispose();
            }
        }

        /// <summary>
        /// Guards against -1 the same way as the invoice reference increment, but runs
        /// Agency_PayemntReferenceIncrement.
        /// </summary>
        public static bool IncrementAgencyPaymentReference(int agencyID)
        {
            if (agencyID == -1)
            {
                throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "agencyID");
            }

            DataObject tmpDO = new DataObject();
            try
            {
                tmpDO.AddParameter("@AgencyID", agencyID);
                return tmpDO.Execute("Agency_PayemntReferenceIncrement");
            }
            finally
            {
                tmpDO.Dispose();
            }
        }

        /// <summary>
        /// Opens its own SqlConnection instead of using DataObject, and looks up by contract rather
        /// than by agency. If several rows come back, the last one's MultiCurr wins. With no rows
        /// the result is false, and a database NULL makes the bool cast throw.
        /// </summary>
        public static bool UsesMultiCurrency(int ContractID)
        {
            bool retvalue = false;
            using (SqlConnection tmpC = new SqlConnection(Helper.GetDatabaseConnectionString()))
            {
                tmpC.Open();
                using (SqlCommand tmpCom = new SqlCommand("IsAgencyContractMultiCurrency", tmpC))
                {
                    tmpCom.CommandType = CommandType.StoredProcedure;
                    tmpCom.Parameters.AddWithValue("@ContractID", ContractID);
                    using (SqlDataReader tmpReader = tmpCom.ExecuteReader())
                    {
                        while (tmpReader.Read())
                        {
                            retvalue = (bool)tmpReader["MultiCurr"];
                        }
                    }
                }
            }
            return retvalue;
        }

        /// <summary>
        /// Overwrite the agency values with any that are passed in; any that are blank will not overwrite the agency.
        /// </summary>
        /// <returns>Returns 'true' if the agency could be updated accordingly; else 'false'</returns>
        /// <remarks>'IDOfAccountsDb', 'Reference' and 'FullName' are all mandatory.</remarks>
        public bool UpdateFromValues(
            int IDOfAccountsDb,
            string reference, string fullName,
            string address,
            string firstname, string surname,
            string telephone, string fax,
            string email,
            string postcode, string country, string county, string town)
        {
            // Empty reference or name throws, so a caller cannot blank out these mandatory fields.
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "reference");
            }
            if (fullName == string.Empty)
            {
                throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fullName");
            }

            if (reference != string.Empty)
            {
                SetFieldValue("Reference", reference);
            }
            if (fullName != string.Empty)
            {
                SetFieldValue("Name", fullName);
            }
            // Empty values leave the current field untouched; for example, passing "" for town
            // keeps the loaded Town.
            if (address != string.Empty)
            {
                SetFieldValue("Address", address);
            }
            if (email != string.Empty)
            {
                SetFieldValue("Email", email);
            }
            if (postcode != string.Empty)
            {
                SetFieldValue("Postcode", postcode);
            }
            if (country != string.Empty)
            {
                SetFieldValue("Country", country);
            }
            if (county != string.Empty)
            {
                SetFieldValue("County", county);
            }
            if (town != string.Empty)
            {
                SetFieldValue("Town", town);
            }

            // Contact handling runs only when a surname is given. If no contact with that surname
            // exists for this agency, a new one is created from the name, telephone and fax and
            // linked to this agency. An existing contact is left unchanged, so telephone and fax
            // are then ignored.
            if (surname != string.Empty)
            {
                int ContactID = Contact.GetContactIDFromName(surname, IDOfAgency);
                Contact tmpC = null;
                StringList errorList = new StringList();
                try
                {
                    if (ContactID == -1)
                    {
                        tmpC = new Contact(-1);
                        tmpC.UpdateFromValues(surname, firstname, telephone, fax);
                        // Save's error list is local and never inspected, so a failed contact save
                        // does not affect the result.
                        tmpC.Save(ref errorList);
                        ContactID = tmpC.ID;

                        new AgencyContactLink(ContactID, IDOfAgency);
                    }
                }
                catch (Exception exp)
                {
                    Log.AddException(exp);
                }
                finally
                {
                    if (tmpC != null)
                    {
                        tmpC.Dispose();
                    }
                }
            }

            // Changes are made only in memory; the agency row is not written until Save is called.
            return true;
        }


        /// <summary>
        /// Gets the agency ID from the reference.
        /// </summary>
        /// <param name="reference">The reference.</param>
        /// <returns></returns>
        /// <remarks>Parameter 'Reference' must be valid, an exception will be thrown if it is not.
        /// <para>Returns -1 if no relevant Agency could be retrieved</para></remarks>
        public static int GetAgencyIDFromReference(string reference)
        {
            // An empty reference throws instead of querying.
            if (reference == string.Empty)
            {
                throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "reference");
            }

            DataObject tmpO = new DataObject();
            try
            {
                tmpO.AddParameter("@Reference", reference);
                tmpO.AddParameter("@ID", -1, ParameterDirection.Output);

                int outInt = -1;
                if (tmpO.Open("Agency_GetIDByReference", ref outInt))
                {
                    // Any ID below 1, including 0, is reported as -1 ("not found").
                    if (outInt < 1)
                    {
                        return -1;
                    }
                    else
                    {
                        return outInt;
                    }
                }
                else
                {
                    return -1;
                }
            }
            finally
            {
                tmpO.Dispose();
                tmpO = null;
            }
        }

        /// <summary>
        /// Get the CurrencyID for the agency
        /// </summary>
        /// <returns></returns>
        public int GetAgencyCurrencyID()
        {
            // Returns -1 when Agency_GetCurrencyByID reports failure.
            DataObject tmpO = new DataObject();
            try
            {
                tmpO.AddParameter("@ID", IDOfAgency);

                if (tmpO.Open("Agency_GetCurrencyByID"))
                {
                    return tmpO.GetFieldAsInt("CurrencyID");
                }
                return -1;
            }
            finally
            {
                tmpO.Dispose();
                tmpO = null;
            }
        }

        /// <summary>
        /// Runs Agency_GetQuickTimesheetIDs with the pay run filters and collects the ContractorID
        /// column of each row in result order.
        /// </summary>
        public List<int> GetQuickTimesheetIDs(DateTime PayDate, int CurrencyID, decimal EXRate, int PayrollID, int BatchID)
        {
            List<int> RetList = new List<int>();
            using (DataObject tmpDO = new DataObject())
            {
                tmpDO.AddParameter("@Agency", ID);
                tmpDO.AddParameter("@PayDate", PayDate);
                tmpDO.AddParameter("@CurrencyID", CurrencyID);
                tmpDO.AddParameter("@EXRate", EXRate);
                tmpDO.AddParameter("@PayrollID", PayrollID);
                tmpDO.AddParameter("@BatchID", BatchID);
                tmpDO.Open("Agency_GetQuickTimesheetIDs");
                for (int i = 0; i < tmpDO.Count; i++)
                {
                    RetList.Add(tmpDO.GetFieldAsInt(i, "ContractorID"));
                }

                return RetList;
            }
        }

        /// <summary>
        /// The caller must dispose the returned object.
        /// </summary>
        public DataObject GetDigitalSignatureDocuments()
        {
            DataObject tmpList = new DataObject();
            tmpList.AddParameter("AgencyID", ID);
            tmpList.Open("AgencyDigitalSignatureDocument_List");
            return tmpList;
        }




        /// <summary>
        /// The defaults (-1 and empty strings) are passed straight to the procedure, which decides
        /// what they mean. The caller must dispose the returned object.
        /// </summary>
        public static DataObject GetActiveContractorList(int AgencyID, int DepartmentID = -1, string Forenames = "", string Surname = "")
        {
            DataObject lstContractors = new DataObject();
            lstContractors.AddParameter("@AgencyID", AgencyID);
            lstContractors.AddParameter("@DepartmentID", DepartmentID);
            lstContractors.AddParameter("@Forenames", Forenames);
            lstContractors.AddParameter("@Surname", Surname);
            lstContractors.Open("Agency_GetActiveContractorList", "ContractorID");
            return lstContractors;
        }
    }
}
