/*
 * Wraps one direct billing record, marked as either an invoice or a credit note for an agency, and
 * keeps it in the database through stored procedures. A constructor either inserts a row with New
 * and keeps the key it returns, or takes an existing key. Either way it then calls Open to load
 * that row into this object through the DataObject base. Save writes the loaded field values back,
 * Remove deletes by key, and the lines are reached through ItemCount, which queries on every read,
 * or ItemList, which loads once and is kept. ViewDirectBilling shows a report preview for a given
 * key without creating an instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace Cello
{
    class DirectBilling : DataObject
    {
        public const string QUERY_REMOVE = "Would you like to remove this Direct Billing?";


        #region Members
        /// <summary>
        /// Database key of this record; -1 means there is no row, and Open throws rather than load
        /// with it.
        /// </summary>
        int IDOfDirectBilling;

        int IDOfAgency;
        int IDOfAgencyInvoice;
        int IDOfAgencyPayment;
        int IDOfCurrency;
        int IDOfBankAccount;
        int IDOfAccountsLink;
        /// <summary>
        /// Held as one flag, so IsInvoice and IsCreditNote are always opposites and a record is
        /// exactly one of the two.
        /// </summary>
        bool IsAnInvoice;

        DirectBillingItemList ListOfItems;
        #endregion
        public int ID { get { return IDOfDirectBilling; } }
        public int AgencyID { get { return IDOfAgency; } }
        public int AgencyInvoiceID{ get { return IDOfAgencyInvoice; } }
        public int AgencyPaymentID { get { return IDOfAgencyPayment; } }
        public int CurrencyID { get { return IDOfCurrency; } }
        public int BankAccountID { get { return IDOfBankAccount; } }
        public int AccountsLinkID { get { return IDOfAccountsLink; } }
        public bool IsInvoice { get { return IsAnInvoice; } } 
        public bool IsCreditNote { get { return !IsAnInvoice; } }  
        /// <summary>
        /// Runs DirectBilling_GetItems on a new DataObject at every read and returns its row count,
        /// so each read costs a query; the DataObject is disposed even if Open throws.
        /// </summary>
        public int ItemCount {
            get
            {
                DataObject dObj = new DataObject();
                try
                {
                    dObj.AddParameter("@ID", IDOfDirectBilling);
                    dObj.Open("DirectBilling_GetItems");
                    return dObj.Count;
                }
                finally
                {
                    dObj.Dispose();
                }
            } 
        }
        /// <summary>
        /// Builds the list on the first read only and returns that same instance on every later
        /// read for the life of this object, unlike ItemCount, which queries each time.
        /// </summary>
        public DirectBillingItemList ItemList
        {
            get
            {
                if (ListOfItems == null)
                {
                    ListOfItems = new DirectBillingItemList(this.ID);
                }
                return ListOfItems;
            }
        }
        /// <summary>
        /// Read only by New as insert values; with DirectBilling(-1) these defaults (Rate -1, empty
        /// strings) are what gets inserted.
        /// </summary>
        decimal Rate = -1;
        string  Reference = string.Empty;
        string  Description = string.Empty;
        string Address = string.Empty;


        /// <summary>
        /// The fields are set before New because New sends them as the insert parameters. If the
        /// insert fails, New returns -1 and Open then throws, so a failed insert surfaces as an
        /// exception from the constructor.
        /// </summary>
        public DirectBilling(int AgencyIDIn, int AgencyInvoiceIDIn, int AgencyPaymentIDIn, int AccountsLinkIDIn, int CurrencyIDIn, int BankAccountIDIn, decimal RateIn, string ReferenceIn, string DescriptionIn, string AddressIn, bool IsInvoiceIn)
        {
            IDOfAgency = AgencyIDIn;
            IDOfAgencyInvoice = AgencyInvoiceIDIn;
            IDOfAgencyPayment = AgencyPaymentIDIn;
            IDOfAccountsLink = AccountsLinkIDIn;
            IDOfCurrency = CurrencyIDIn;
            IDOfBankAccount = BankAccountIDIn;
            Rate = RateIn;
            Reference = ReferenceIn;
            Description = DescriptionIn;
            Address = AddressIn;
            IsAnInvoice = IsInvoiceIn;

            NewlyCreated = true;
            IDOfDirectBilling = New();
            {
                Open();
            }
        }
        /// <summary>
        /// An ID of -1 inserts a new row from the field defaults (IDs 0, Rate -1, empty strings,
        /// IsInvoice false) and loads it; any other value is taken as an existing key and loaded as
        /// given.
        /// </summary>
        public DirectBilling(int ID)
        {
            if(ID == -1)
            {
                NewlyCreated			= true;
                IDOfDirectBilling			= New();
            }
            else
            {
                this.NewlyCreated	= false;
                IDOfDirectBilling		= ID;
            }
			Open();
		}
		~DirectBilling()
		{
			Dispose(false);
		}
		/// <summary>
		/// Hides the base Dispose so that the finalizer is suppressed once Dispose(true) has run.
		/// </summary>
		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		protected override void Dispose(bool isDisposing)
		{
			// The disposed flag makes a second Dispose, or the finalizer after an explicit
			// Dispose, do nothing.
			if(disposed)
				return;
			
			base.Dispose(isDisposing);
			disposed = true;
		}
		public override bool Open()
		{
            if (IDOfDirectBilling == -1)
			{
				throw Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), nameof(IDOfDirectBilling), nameOfQuery);
            }

            AddParameter("@ID", IDOfDirectBilling);
            return Open("DirectBilling_GetByID");
        }
        /// <summary>
        /// No checks are made: the list is cleared and the result is always true, so Save never
        /// stops here. errorList must not be null, because Clear is called on it.
        /// </summary>
        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();
			
			bool isValid = true;

			this.isValidated = isValid;
			return isValid;
        }
        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList))
                return false;
            
            DataObject dObj = new DataObject();
            try
            { 
                // Apart from @ID, the values come from the row loaded by Open through GetFieldAs
                // calls, not from the private fields set by the constructor, so edits must go to
                // the loaded fields to be saved.
                dObj.AddParameter("@ID", IDOfDirectBilling);
                dObj.AddParameter("@AgencyID", GetFieldAsInt("AgencyID"));
                dObj.AddParameter("@AgencyInvoiceID", GetFieldAsInt("AgencyInvoiceID"));
                dObj.AddParameter("@AgencyPaymentID", GetFieldAsInt("AgencyPaymentID"));
                dObj.AddParameter("@AccountsLinkID", GetFieldAsInt("AccountsLinkID"));
                dObj.AddParameter("@CurrencyID", GetFieldAsInt("CurrencyID"));
                dObj.AddParameter("@BankAccountID", GetFieldAsInt("BankAccountID"));
                dObj.AddParameter("@Rate", GetFieldAsDecimal("Rate"));
                dObj.AddParameter("@Reference", GetFieldAsString("Reference"));
                dObj.AddParameter("@Description", GetFieldAsString("Description"));
                dObj.AddParameter("@Address", GetFieldAsString("Address"));
                dObj.AddParameter("@IsInvoice", GetFieldAsBool("IsInvoice"));

                // The audit update is made on this object before the stored procedure runs, so it
                // has already happened even if Execute then fails.
                UpdateAudit();

                return dObj.Execute("DirectBilling_UpdateByID");
                
            }
            finally
            {
                dObj.Dispose();
            }
        }
        public override int New()
        {
            DataObject dObj = new DataObject();
            try
            { 
                // @ID is an output parameter: Open with ref returnValue brings back the new key,
                // and -1 is returned when Open reports failure.
                dObj.AddParameter("@ID", -1, ParameterDirection.Output);
                dObj.AddParameter("@AgencyID", IDOfAgency);
                dObj.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice);
                dObj.AddParameter("@AgencyPaymentID", IDOfAgencyPayment);
                dObj.AddParameter("@AccountsLinkID", IDOfAccountsLink);
                dObj.AddParameter("@CurrencyID", IDOfCurrency);
                dObj.AddParameter("@BankAccountID", IDOfBankAccount);
                dObj.AddParameter("@Rate", Rate);
                dObj.AddParameter("@Reference", Reference);
                dObj.AddParameter("@Description", Description);
                dObj.AddParameter("@Address", this.Address);
                dObj.AddParameter("@IsInvoice", this.IsInvoice);
                
                int returnValue = -1;
                if (dObj.Open("DirectBilling_Add",ref returnValue))
                {
                    return returnValue;
                }
                return -1;                
            }
            finally
            {
                dObj.Dispose();
            }
        }
        /// <summary>
        /// Deletes by key alone through a separate DataObject, so the fields loaded into this
        /// object are left as they were.
        /// </summary>
        public bool Remove(ref StringList errorList)
        {
            DataObject dObj = new DataObject();
            try
            { 
                dObj.AddParameter("@ID", IDOfDirectBilling, ParameterDirection.Input);
                
                return dObj.Execute("DirectBilling_RemoveByID");
            }
            finally
            {
                dObj.Dispose();
            }
        }
        /// <summary>
        /// Static, so no record is loaded here: the key goes to the preview form with the
        /// DirectBillingCreditNote report from the reports folder, the same file for every record.
        /// Busy is shown before the modal dialog and cleared after it closes, and the result is
        /// always true.
        /// </summary>
        public static bool ViewDirectBilling(int DirectBillingID)
        {
            string ReportPath = Helper.GetReportsFolder() + "\\DirectBillingCreditNote.rpt";

            UI.ShowBusy(true);

            using(ReportPreviewForm Preview = new ReportPreviewForm())
            {
                Preview.FileName = ReportPath;
                Preview.ID = DirectBillingID;
                Preview.ShowDialog();
            }

            UI.ShowBusy(false);
            return true;

        }

    }
}
