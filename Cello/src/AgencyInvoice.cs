/*
 * Manages agency invoices over their whole life: building them from selected timesheets, loading
 * existing ones by ID, giving them references, posting them to a linked accounts database,
 * showing, printing and emailing their reports, crediting or removing them, and setting their
 * status flags. To create an invoice, GetInvoiceListFromTimesheetList groups timesheet IDs into
 * unsaved AgencyInvoice objects, and Create then checks each group, inserts the header through
 * New, adds one item per timesheet and recalculates totals. The ID constructor calls Open, which
 * loads the header row and the timesheet IDs, and then Initialize, which keeps a timesheet list
 * for the unit and expense sums. PreviewInvoice drives the interactive path from viewing a report
 * through posting, confirming and emailing. Most static helpers reload the invoice by ID on every
 * call rather than sharing an instance.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Reflection;
using System.Transactions;

namespace Cello
{

	/// <summary>
	/// Wraps one agency invoice row; header fields are read through the inherited DataObject field
	/// getters once Open has loaded the row.
	/// </summary>
	public class AgencyInvoice : DataObject
	{
		public const string QUERY_REMOVEINVOICE = "Are you sure you want to remove this Invoice?";
		/// <summary>
		/// Static fields rather than constants because they embed the configured agency, contractor
		/// and timesheet names read from Setting.Global when the type is first initialised.
		/// </summary>
		public static string QUERY_PAYINVOICES = "Are you sure you want to payments to " + Setting.Global.ContractorNameSingular + " from the selected invoice(s)?";

		/// <summary>
		/// Error texts that are added to a caller's StringList when a check fails, rather than
		/// being thrown.
		/// </summary>
		public static string ERROR_CANNOTCREATEINVOICE = "An " + Setting.Global.AgencyNameSingular + " invoice could not be created because of the following error(s):";
	    private static string ERROR_NOTIMESHEETSSELECTED = "No " + Setting.Global.TimesheetNamePlural + " have been selected for this " + Setting.Global.AgencyNameSingular + " invoice.";
		private static string ERROR_SAMECONTRACTORONLY = Setting.Global.AgencyNameSingular + " invoices can only be created for a single " + Setting.Global.ContractorNameSingular + ".";
        private static string ERROR_SAMECURRENCYONLY = Setting.Global.AgencyNameSingular + " invoices can only be created for a single currency.";
		private static string ERROR_SAMEAGENCYONLY = Setting.Global.AgencyNameSingular + " invoices can only be created for a single " + Setting.Global.AgencyNameSingular + ".";
		public static string ERROR_INVOICEALREADYEXISTS = "An " + Setting.Global.AgencyNameSingular + " invoice with this reference already exists in the linked accounts database.";
		public static string ERROR_INVOICEDOESNTEXIST = "An " + Setting.Global.AgencyNameSingular + " invoice with this reference does not exist in the linked accounts database.";
		public static string ERROR_REFERENCECEINVALID = "A valid reference for this " + Setting.Global.AgencyNameSingular + " invoice must be specified.";
		public static string ERROR_DATEINVALID = "A valid date for this " + Setting.Global.AgencyNameSingular + " invoice must be specified.";
		public static string ERROR_AGENCYMISSING = "The " + Setting.Global.AgencyNameSingular + " related to this invoice does not exist in the linked accounts database.";
        
		public enum AgencyInvoiceSection
		{
			Header,
			Detail
		}

		/// <summary>
		/// Passed to the accounts database link when creating or printing a document; only Invoice
		/// is passed in this class.
		/// </summary>
		public enum AgencyInvoiceTypes
		{
			Invoice,
			CreditNote
		}
		
		/// <summary>
		/// Parsed from text by GetStatusTypeFromString; the enum's own integer values differ from
		/// the numbers GetStatusOrdinalFromString returns, for example Invoiced is 2 here but 1
		/// there.
		/// </summary>
		public enum StatusViewTypes
		{
			All,
			Unprocessed,
			Invoiced,
			Allocated,
			CreditNote,
			DirectBillingCreditNote,
			Proforma
		}

        /// <summary>
        /// Timesheet list for this invoice, filled by Initialize and disposed with the object;
        /// CalculateSumOfUnits and CalculateExpenseCost read it.
        /// </summary>
        private DataObject listOfTimesheets;
        public DataObject ListOfTimesheets
        {
            get { return listOfTimesheets; }
        }

        /// <summary>
        /// Set by the ID constructor, by the reference constructors from New's output (-1 when the
        /// insert fails), and by Create after a successful insert; it stays 0 for an invoice built
        /// from timesheets until Create runs.
        /// </summary>
        private int IDOfAgencyInvoice;
		public int ID
		{
			get { return IDOfAgencyInvoice; }
		}

		private int agencyID;
		public int AgencyID
		{
			get { return agencyID; }
			set { agencyID = value; }
		}

		/// <summary>
		/// Either a copy of the caller's array or the list Open loads; null for invoices made by
		/// the reference constructors.
		/// </summary>
		private int[] IDsOfTimesheets;
		public int[] IDOfTimesheets
		{
			get { return IDsOfTimesheets; }
		}

		/// <summary>
		/// Parallel to IDsOfTimesheets: Create stores at index i the invoice item ID made for
		/// timesheet i. Only the timesheet-array constructor allocates it.
		/// </summary>
		private int[] IDsOfAgencyInvoiceItem;

		/// <summary>
		/// Read from the loaded header row, so it needs Open to have run.
		/// </summary>
		public int AccountsDatabaseLinkID
		{
			get { return GetFieldAsInt("AccountsDatabaseLinkID"); }
		}

		/// <summary>
		/// Cached pay scheme ID; -1 means the field has not been read yet.
		/// </summary>
		private int _PaySchemeID = -1;
		public ContractorPaymentScheme.SchemeTypes PaymentScheme
		{
			get 
			{
				ContractorPaymentScheme.SchemeTypes scheme = ContractorPaymentScheme.SchemeTypes.None;

				// The first get reads PaySchemeID from the row and maps it to a scheme type,
				// returning None when the field is 0; after that, the cached ID is mapped on every
				// call.
				if (_PaySchemeID == -1)
				{
					_PaySchemeID = GetFieldAsInt("PaySchemeID");
					if (_PaySchemeID != 0)
						scheme = ContractorPaymentScheme.GetSchemeTypeFromSchemeID(_PaySchemeID);
				}
				else
					scheme = ContractorPaymentScheme.GetSchemeTypeFromSchemeID(_PaySchemeID);


				return scheme;
			}

			// Stores the enum's integer value, so a later get maps that integer back through
			// GetSchemeTypeFromSchemeID.
			set 
			{
                ContractorPaymentScheme.SchemeTypes scheme = value;
				_PaySchemeID = (int)scheme;
			}
		}

		/// <summary>
		/// -1 marks a value not yet computed; CalculateCost and GetVAT fill these caches on first
		/// use.
		/// </summary>
		private decimal _Cost = -1m;
		private decimal _Vat = -1m;

		/// <summary>
		/// Loads an existing invoice: the ID is set first because Open and Initialize both query by
		/// it.
		/// </summary>
		public AgencyInvoice(int ID)
		{
			IDOfAgencyInvoice = ID;
			Open();
            Initialize();
		}

		/// <summary>
		/// Prepares an unsaved invoice for the given timesheets; the array is copied so the
		/// caller's later changes don't reach it, and the item ID array is sized to match.
		/// Initialize runs with the ID still 0.
		/// </summary>
		public AgencyInvoice(int[] timehseetIDs)
		{
			IDsOfTimesheets = new int[timehseetIDs.Length];
			timehseetIDs.CopyTo(IDsOfTimesheets, 0);
			IDsOfAgencyInvoiceItem = new int[timehseetIDs.Length];
            Initialize();
		}

		/// <summary>
		/// Inserts a new header row at once under a generated reference; the seed is not advanced
		/// here because New increments it after a successful insert. No row or timesheet list is
		/// loaded into this object.
		/// </summary>
		public AgencyInvoice(int agencyID, DateTime invoiceDate, int invoiceTypeID, int DebtorDays)
		{
			string agencyInvoiceReference = GenerateReference(agencyID, false);
			IDOfAgencyInvoice = New(agencyID, agencyInvoiceReference, invoiceDate, invoiceTypeID, DebtorDays);
		}

		/// <summary>
		/// Inserts a new header row with a caller-supplied reference, invoice address and currency;
		/// as with the other inserting constructor, nothing is loaded afterwards.
		/// </summary>
		public AgencyInvoice(int agencyID, DateTime invoiceDate, int invoiceTypeID, string agencyInvoiceReference, string InvoiceAddress, int CurrencyID,int DebtorDays)
		{
			IDOfAgencyInvoice = New(agencyID, agencyInvoiceReference, invoiceDate, invoiceTypeID, false, InvoiceAddress, CurrencyID, DebtorDays);
		}

		/// <summary>
		/// The finalizer runs only the unmanaged part of cleanup, so the timesheet list is not
		/// touched from the finalizer thread.
		/// </summary>
		~AgencyInvoice()
		{
			Dispose(false);
		}

		/// <summary>
		/// Hides the base Dispose so that this class's Dispose(true) path runs when called on an
		/// AgencyInvoice reference.
		/// </summary>
		public new void Dispose()
		{
			
			Dispose(true);
            GC.SuppressFinalize(true);
		}

		/// <summary>
		/// The disposed flag makes repeated calls no-ops; the timesheet list is disposed only on
		/// the explicit path, then the base releases its own data.
		/// </summary>
		protected override void Dispose(bool isDisposing)
		{
			if (disposed) return;

			if (isDisposing)
			{
				if (listOfTimesheets != null) 
					listOfTimesheets.Dispose();
			}
			
			base.Dispose(isDisposing);
			disposed = true;
		}

		/// <summary>
		/// Loads the header row through AgencyInvoice_GetByID and rebuilds IDsOfTimesheets from the
		/// non-proforma timesheet list; an ID of -1 throws before any query.
		/// </summary>
		private void Open()
		{
			if (IDOfAgencyInvoice == -1)
				throw Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfAgencyInvoice", nameOfQuery);

			AddParameter("@ID", IDOfAgencyInvoice);
			Open("AgencyInvoice_GetByID");
            
            DataObject idsOfTimesheets = new DataObject();

            try
            {
                idsOfTimesheets.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice);
                idsOfTimesheets.AddParameter("@IsProforma", false);
                idsOfTimesheets.Open("AgencyInvoice_ListTimesheetsByID");
                // Sized from the row count, so an invoice with no linked timesheets gets an empty
                // array.
                IDsOfTimesheets = new int[idsOfTimesheets.Count];

                for (int i = 0; i < idsOfTimesheets.Count; i++)
                {
                    IDsOfTimesheets[i] = idsOfTimesheets.GetFieldAsInt(i, "ID");
                }
            }
            finally
            {
                // The temporary list is disposed even if a field read throws, leaving only the
                // header data held by this object.
                if (idsOfTimesheets != null) idsOfTimesheets.Dispose();
            }
		}

        /// <summary>
        /// Keeps its own open list of the invoice's non-proforma timesheets for the life of the
        /// object, separate from the ID array Open builds.
        /// </summary>
        private void Initialize()
        {
            listOfTimesheets = new DataObject();
            ListOfTimesheets.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice);
            ListOfTimesheets.AddParameter("@IsProforma", false);
            ListOfTimesheets.Open("AgencyInvoice_ListTimesheetsByID"); 
        }


        /// <summary>
        /// Builds the reference this invoice would get: the invoice type comes from the loaded row
        /// (or 2 when no row is loaded), direct billing returns the direct billing record's
        /// reference, and otherwise the agency reference plus the next seed is returned. The agency
        /// seed is not advanced, so the result is a preview. Example: agency reference "ABC" with
        /// seed 41 gives "ABC_42".
        /// </summary>
        public string GenerateReference()
        {
            int invoiceType = 0;

            if (IsSetToRow)
            {
                try
                {
                    // A failed read is logged and treated as type 0, so the normal
                    // agency-reference path is taken.
                    invoiceType = GetFieldAsInt("InvoiceTypeID");
                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    invoiceType = 0;
                }
            }
            else
            {
                invoiceType = 2;
            }
            

            string _invoiceType = GetInvoiceTypeName(invoiceType);

            // Type 7 takes its reference from the direct billing record linked to this invoice ID
            // instead of the agency seed.
            if (7 == invoiceType)
            {
                string directBillingReference = string.Empty;
                using (DataObject directBilling = new DataObject())
                {
                    directBilling.AddParameter("@ID", this.ID);
                    directBilling.Open("DirectBilling_GetByAgencyInvoiceID");
                    directBillingReference = directBilling.GetFieldAsString("Reference");
                }

                return directBillingReference;
            }

            // Only the first timesheet decides the agency, which holds because Create rejects
            // timesheets from different agencies; the array must hold at least one ID here.
            int timesheetID = IDsOfTimesheets[0];

            using (Timesheet timesheet = new Timesheet(timesheetID))
            using (Contract contract = new Contract(timesheet.GetFieldAsInt("ContractID")))
            {
                // Also overwrites the agencyID field as a side effect.
                agencyID = contract.GetFieldAsInt("AgencyID");
            }

            if (agencyID == -1)
                throw Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "agencyID");
            
            string reference = string.Empty;
            using (Agency agency = new Agency(agencyID)) {
                reference = agency.GetFieldAsString("Reference");
                int seed = agency.GetFieldAsInt("AgencyInvoiceRefSeed");
                return reference.ToString() + "_" + (seed + 1).ToString();
            }
        }

		/// <summary>
		/// The single-argument form reserves the reference by advancing the agency's seed.
		/// </summary>
		public static string GenerateReference(int agencyID)
		{
			return GenerateReference(agencyID, true);
		}

        /// <summary>
        /// Reads reference and seed before any increment, so the returned number is seed+1 as read.
        /// Example: reference "XYZ" with seed 9 returns "XYZ_10", and when Increment is true the
        /// stored seed is advanced through Agency.IncrementAgencyInvoiceReference.
        /// </summary>
        public static string GenerateReference(int agencyID, bool Increment)
        {
			if (agencyID == -1)
				throw Log.ArgumentOutOfRangeException(typeof(AgencyInvoice), MethodBase.GetCurrentMethod(), "agencyID");
            

            string reference = string.Empty;
            int seed = -1;
            using (Agency agency = new Agency(agencyID))
            {
                reference = agency.GetFieldAsString("Reference");
                seed = agency.GetFieldAsInt("AgencyInvoiceRefSeed");
            }

            if (Increment)
                Agency.IncrementAgencyInvoiceReference(agencyID);

			return reference.ToString() + "_" + (seed + 1).ToString();
		}

		/// <summary>
		/// Groups timesheets into unsaved invoices by a string key: contractor ID by default,
		/// "agency-currency" for currency invoicing, or "agency-currency-batch" for batch
		/// invoicing. Example: under CurrencyInvoice, timesheets of agency 5 in currencies 1 and 2
		/// give keys "5-1" and "5-2" and so two invoices. Each invoice's AgencyID is taken from the
		/// first row seen for its key.
		/// </summary>
		public static List<AgencyInvoice> GetInvoiceListFromTimesheetList(int[] TimesheetIDs, Agency.InvoiceType InvoiceSplit)
		{
			Dictionary<string, List<int>> invoiceList = new Dictionary<string, List<int>>();
            Dictionary<string, int> agencyID = new Dictionary<string, int>();

			using (DataObject timesheetDO = new DataObject())
			{
				// All IDs go to the procedure as one comma-separated string parameter.
				string list = Helper.MakeStringFromArray(TimesheetIDs, ",");
				timesheetDO.AddParameter("@TimesheetIDList", list);
				timesheetDO.Open("Timesheet_SplitForInvoice");

				for (int i = 0; i < timesheetDO.Count; i++)
				{
                    string key = timesheetDO.GetFieldAsInt(i, "ContractorID").ToString();

                    if (InvoiceSplit == Agency.InvoiceType.CurrencyInvoice) // Split by currency
                    {
                        key = String.Format("{0}-{1}", timesheetDO.GetFieldAsInt(i, "AgencyID").ToString(), timesheetDO.GetFieldAsInt(i, "CurrencyID").ToString());
                    }
                    else if (InvoiceSplit == Agency.InvoiceType.BatchInvoice) // Split by batch
                    {
                        key = String.Format("{0}-{1}-{2}",  timesheetDO.GetFieldAsInt(i, "AgencyID").ToString(), timesheetDO.GetFieldAsInt(i, "CurrencyID").ToString(), timesheetDO.GetFieldAsInt(i, "BatchID").ToString());
                    }

					if (!invoiceList.ContainsKey(key))
                    {
						invoiceList.Add(key, new List<int>());
                        agencyID.Add(key, timesheetDO.GetFieldAsInt(i, "AgencyID"));
                    }

					invoiceList[key].Add(timesheetDO.GetFieldAsInt(i, "ID"));
				}
			}

			List<AgencyInvoice> returnList = new List<AgencyInvoice>();

            foreach (KeyValuePair<string, List<int>> element in invoiceList)
            {
                // Each group becomes an unsaved invoice; Create must still be called to write it.
                AgencyInvoice invoice = new AgencyInvoice(element.Value.ToArray());
                invoice.AgencyID = agencyID[element.Key];
                returnList.Add(invoice);
            }

			return returnList;
		}

		/// <summary>
		/// Entry point for showing an invoice: checks the view permission, then type 8 opens direct
		/// billing, type 9 opens a proforma, and anything else shows the report and offers posting.
		/// Errors collected along the way are shown in one dialog and make the result false, as
		/// does any exception, which is logged.
		/// </summary>
		public static bool PreviewInvoice(int InvoiceID, int TypeID)
		{
            if (!Security.CanViewAgencyInvoices)
            {
                UI.ShowErrorDialog("Your user account has not been granted permission to perform this action.");
                return false;
            }

			if (InvoiceID == -1)
				return false;

			StringList errorList = new StringList();

			try
			{
				if (InvoiceID != -1)
				{                    
                    if (TypeID == 8)  // Direct Bill
                    {
                        DirectBilling.ViewDirectBilling(InvoiceID);
                    }
                    else if (TypeID == 9)// Proforma
                    {
                        Proforma.ViewProforma(InvoiceID);
                    }
                    else
                    {
                        // ViewInvoice returns true after the dialog closes, so the posting
                        // question follows every report view.
                        if (ViewInvoice(InvoiceID, ref errorList))
                        {
                            // Vision and Chevron invoices are not sent to the accounts database;
                            // they are only flagged as posted and allocated once the user agrees.
                            if (CanBePosted(InvoiceID))
                            {
                                AskToPostInvoiceToAccess(InvoiceID, ref errorList);
                            }
                            else
                            {
                                MarkInvoiceAsProcessed(InvoiceID);
                            }
                        }
                    }
				}

                if (errorList.Count > 0)
                {
                    UI.ShowErrorDialog(errorList.Text);
                    return false;
                }
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return false;
            }

			return true;
		}

        /// <summary>
        /// Offers to post the invoice when its reference is not yet in the accounts database; after
        /// a successful post the document is confirmed and emailed. Whatever the user answers, a
        /// zero-cost invoice is then marked fully allocated, its contractor payments are created
        /// and it is marked posted.
        /// </summary>
        private static void AskToPostInvoiceToAccess(int InvoiceID, ref StringList errorList)
        {

            AgencyInvoice agencyInvoice = new AgencyInvoice(InvoiceID);

            int AgencyID = agencyInvoice.GetFieldAsInt("AgencyID");

            string invoiceReference = agencyInvoice.GetFieldAsString("Reference");

            string invoiceType = agencyInvoice.GetFieldAsString("InvoiceType");


            if (AccountsDatabaseLinkFactory.GetClass(GetAccountsDatabaseLinkID(InvoiceID)).DoesAgencyInvoiceExist(invoiceReference) == false)
            {
                if (MessageBox.Show("Would you like to post this invoice?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (PostInvoiceToAccess(InvoiceID, ref errorList) == true)
                    {
                        ConfirmDocument(InvoiceID, ref errorList);
                        EmailInvoice(InvoiceID, AgencyID, ref errorList);
                    }
                    else
                    {
                        MessageBox.Show("This invoice has already been posted.", "", MessageBoxButtons.OK);
                    }
                }
            }

 
            // Runs after the posting question in every case, so zero-cost invoices are settled
            // here rather than in PostInvoiceToAccess, which returns early for them.
            if (AgencyInvoice.GetCost(InvoiceID) == 0.00M)
            {
                SetAsFullyAllocated(true, InvoiceID);
                using (AgencyInvoice ai = new AgencyInvoice(InvoiceID))
                using (Agency agency = new Agency(ai.GetFieldAsInt("AgencyID")))
                {
                    bool forceFullyAllocatedInvoice = agency.GetFieldAsBool("ForceFullyAllocatedInvoice");
                    // The agency's ForceFullyAllocatedInvoice setting is passed through to payment
                    // creation.
                    AgencyPaymentAllocation.CreateContractorPayments(ai, null, forceFullyAllocatedInvoice, ref errorList);
                    SetAsPosted(true, InvoiceID);
                }
            }
        }

        /// <summary>
        /// Sets the posted and fully allocated flags directly in the invoice table, with no
        /// accounts database call.
        /// </summary>
        private static void MarkInvoiceAsProcessed(int InvoiceID)
        {
            if (MessageBox.Show("Would you like to post this invoice?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                AgencyInvoice.SetAsPosted(true, InvoiceID);
                AgencyInvoice.SetAsFullyAllocated(true, InvoiceID);
            }
        }

        /// <summary>
        /// Opens the report file found in the invoice's folder under the layout name chosen by
        /// GetInvoiceLayout, shown modally; it always returns true and adds nothing to errorList.
        /// </summary>
        public static bool ViewInvoice(int agencyInvoiceID, ref StringList errorList)
		{
            using (ReportPreviewForm reportForm = new ReportPreviewForm())
			{
                reportForm.FileName = Helper.GetInvoicePath(agencyInvoiceID) + "\\" + GetInvoiceLayout(agencyInvoiceID);
				reportForm.ID = agencyInvoiceID;
				reportForm.ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Loads the invoice once and disposes it before printing, so a constructor exception
		/// propagates before any busy form is shown. Printing goes to the default printer; the
		/// result is false only for an ID of -1 and true for any other ID.
		/// </summary>
		public static bool PrintInvoice(int agencyInvoiceID, ref StringList errorList, bool previewFirst) 
		{
			//init return value
			bool outcome = false;
            AgencyInvoice agencyInvoice = null;
			string invoiceType = AgencyInvoice.GetInvoiceTypeName(agencyInvoiceID);
            
			try 
			{
                agencyInvoice = new AgencyInvoice(agencyInvoiceID);
			}
			finally
			{
				// release previously aquired resources
                if (agencyInvoice != null) 
                    agencyInvoice.Dispose();
			}
			

			//create instance of the busy form
			BusyForm busyForm = new BusyForm();
			// The busy state is reset in the finally block so it clears even when loading or
			// printing throws.
			UI.ShowBusy(true);

			// Creat report instance depending on the type if invoice
			Report invoiceReport = GetReportInstance(agencyInvoiceID);
			string invoiceLayout = GetInvoiceLayout(agencyInvoiceID);
			
			try 
			{
				busyForm.Show();
				busyForm.Message = "Please wait...";


				if (agencyInvoiceID != -1)
				{
					if (invoiceReport.Load(errorList, invoiceLayout))
					{
						invoiceReport.PrinterName = Helper.GeNameOfDefaultPrinter();
						invoiceReport.Print(ref errorList);
						outcome = true;
					}
					else
						outcome = true;
				}
				else
					outcome = false;

				return outcome;
            }
            finally
            {
                UI.ShowBusy(false);
                busyForm.Hide();
                busyForm.Dispose();
            }

		}

		/// <summary>
		/// Picks the report class from the type name: "Direct" gets the direct billing report and
		/// every other type gets the standard invoice report, both with the fixed layout name
		/// "Cello".
		/// </summary>
		protected static Report GetReportInstance(int agencyInvoiceID) 
		{
			// Correctly create the right report according to the type (direct or normal)
			string invoiceType = GetInvoiceTypeName(agencyInvoiceID);
			Report report = null;

			string reportLayout = "Cello";

			if (invoiceType == "Direct")
				report = new Direct(agencyInvoiceID, reportLayout);
			else 
				report = new Invoice(agencyInvoiceID, reportLayout);

		    return report;
		}

		/// <summary>
		/// Asks the invoice's accounts database link to print the document under its stored
		/// reference as an ordinary invoice.
		/// </summary>
		public static bool ConfirmDocument(int agencyInvoiceID, ref StringList errorList)
		{
			AgencyInvoice invoice = null;
			try 
			{
				invoice = new AgencyInvoice(agencyInvoiceID);
				int agencyID = invoice.GetFieldAsInt("AgencyID");
			} 
			catch (Exception ex)
			{
                Log.AddException(ex);
			}	
			finally
			{
				if (invoice != null) invoice.Dispose();
			}
			
			string reference = invoice.GetFieldAsString("Reference");

			AccountsDatabaseLink accountsLink = null;

			try
			{
				// The link implementation is chosen by the invoice's own AccountsDatabaseLinkID.
				accountsLink = AccountsDatabaseLinkFactory.GetClass(GetAccountsDatabaseLinkID(agencyInvoiceID));
                
				return accountsLink.PrintAgencyInvoice(reference, AgencyInvoice.AgencyInvoiceTypes.Invoice, ref errorList);
			}
			finally
			{
				accountsLink.Dispose();
			}
		}

		/// <summary>
		/// Writes the invoice into the linked accounts database and marks it posted when that
		/// succeeds. Vision and Chevron types throw; direct invoices are posted by invoice ID
		/// through the agency's link; all others send their timesheet IDs with admin fee and VAT
		/// totals computed in the database.
		/// </summary>
		public static bool PostInvoiceToAccess(int agencyInvoiceID, ref StringList errorList)
		{
			int agencyID = -1;
			AgencyInvoice agencyInvoice = null;
			string agencyInvoiceReference = string.Empty;
			DateTime issueDate = DateTime.Today;

            string invoiceType = GetInvoiceTypeName(agencyInvoiceID);

            if (invoiceType == "Vision" || invoiceType == "Chevron")
            {
                throw new Exception("Vision posting is not implemented.");
            }
            else if (invoiceType == "Direct")
            {
                using (DataObject invoice = new DataObject())
                {
                    invoice.OpenTable("AgencyInvoice", agencyInvoiceID);
                    agencyID = invoice.GetFieldAsInt("AgencyID");
                    agencyInvoiceReference = invoice.GetFieldAsString("Reference");
                    // The cast requires IssuedDate to be present on the row.
                    issueDate = (DateTime)invoice.GetFieldAsDateTime("IssuedDate");
                }
                AccountsDatabaseLink accountsDatabaseLink = null;

                try
                {
                    int accountsDatabaseLinkId = 0;

                    using (Agency agency = new Agency(agencyID))
                    {
                        // This branch uses the agency's link ID, while the other branch uses the
                        // invoice's own.
                        accountsDatabaseLinkId = agency.GetFieldAsInt("AccountsDatabaseLinkID");
                    }

                    accountsDatabaseLink = AccountsDatabaseLinkFactory.GetClass(accountsDatabaseLinkId);
                    bool result = accountsDatabaseLink.CreateAgencyInvoice(agencyInvoiceID, agencyInvoiceReference, issueDate, ref errorList); 
                    if (result == true)
                    {
                        AgencyInvoice.SetAsPosted(true, agencyInvoiceID); 
                    }

                    return result;
                }
                finally
                {
                    accountsDatabaseLink.Dispose(); 
                    if (agencyInvoice != null) agencyInvoice.Dispose();
                }
            }
            else
            {
                agencyInvoice = new AgencyInvoice(agencyInvoiceID);
                agencyID = agencyInvoice.GetFieldAsInt("AgencyID");
                agencyInvoiceReference = agencyInvoice.GetFieldAsString("Reference");
                issueDate = (DateTime)agencyInvoice.GetFieldAsDateTime("IssuedDate");
               

                // Cost is calculated for invoice totals.
                if (agencyInvoice.GetFieldAsDecimal("Cost") == 0.00M)
                {
                    // Zero-cost invoices report success without contacting the accounts database
                    // or setting the posted flag.
                    return true;
                }

                //Get timesheets associated with the agency invoice
                //It is passed to the CreateAgencyInvoice method of appropriate DAO objects
                int[] timesheetIds = null;
                // Same non-proforma timesheet query that Open uses, run fresh for the IDs the
                // accounts link receives.
                using (DataObject invoiceTimesheetsData = new DataObject())
                {
                    invoiceTimesheetsData.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
                    invoiceTimesheetsData.AddParameter("@IsProforma", false);
                    invoiceTimesheetsData.Open("AgencyInvoice_ListTimesheetsByID");

                    timesheetIds = new int[invoiceTimesheetsData.Count];

                    for (int i = 0; i < invoiceTimesheetsData.Count; i++)
                    {
                        timesheetIds[i] = invoiceTimesheetsData.GetFieldAsInt(i, "ID");
                    }
                }

                decimal adminTotal = 0.00M;
                decimal vatTotal = 0.00M;

                SqlConnection cn = null;
                SqlCommand cmd = null;
                SqlDataAdapter da = null;
                DataSet ds = new DataSet();
                DataSet ds2 = new DataSet();

                try
                {
                    string connectionString = Helper.GetDatabaseConnectionString();

                    // Both totals come from scalar SQL functions, read from row 0, column 0 of
                    // each result; a NULL result makes Convert.ToDecimal throw, which is logged
                    // and rethrown.
                    string selectTimesheet = "SELECT dbo.GetAgencyInvoiceAdminFee(@AgencyInvoiceID) AS Value ";
                    
                    cn = new SqlConnection(connectionString);
                    da = new SqlDataAdapter(selectTimesheet, cn);
                    da.SelectCommand.Parameters.AddWithValue("@AgencyInvoiceID", agencyInvoiceID);
                    da.Fill(ds);

                    adminTotal = Convert.ToDecimal(ds.Tables[0].Rows[0][0]);


                    selectTimesheet = "SELECT dbo.GetAgencyInvoiceVAT(@AgencyInvoiceID) AS Value ";

                    cn = new SqlConnection(connectionString);
                    da = new SqlDataAdapter(selectTimesheet, cn);
                    da.SelectCommand.Parameters.AddWithValue("@AgencyInvoiceID", agencyInvoiceID);
                    da.Fill(ds2);

                    vatTotal = Convert.ToDecimal(ds2.Tables[0].Rows[0][0]);

                }
                catch (Exception ex)
                {
                    Log.AddException(ex);
                    throw ex;
                }
                finally
                {
                    // Release resources
                    if (cn != null) cn.Dispose();
                    if (da != null) da.Dispose();
                    if (ds != null) ds.Dispose();
                    if (cmd != null)
                    {
                        cmd.Parameters.Clear();
                        cmd.Dispose();
                    }
                }

                AccountsDatabaseLink accountsDatabaseLink = null;
                try
                {
                    accountsDatabaseLink = AccountsDatabaseLinkFactory.GetClass(GetAccountsDatabaseLinkID(agencyInvoiceID));

                    // The link receives the timesheet IDs, the reference, the issue date and the
                    // two totals, always as an Invoice type.
                    bool result = accountsDatabaseLink.CreateAgencyInvoice(timesheetIds, agencyInvoiceReference, issueDate, adminTotal, vatTotal, AgencyInvoice.AgencyInvoiceTypes.Invoice, ref errorList); 
                    
                    if (result == true)
                    {
                        // Unlike the direct branch, the flag is set through the instance's stored
                        // procedure call.
                        agencyInvoice.SetAsPosted(true);
                    }

                    return result;
                }
                finally
                {
                    accountsDatabaseLink.Dispose();
                    if (agencyInvoice != null) agencyInvoice.Dispose();
                }
            }
		}

		/// <summary>
		/// Runs one lookup per timesheet and keeps, in input order, those whose agency and currency
		/// match and whose layout matches or is empty. Example: asking for layout "A" keeps a
		/// timesheet with layout "" and drops one with layout "B".
		/// </summary>
		public static int[] FilterTimeSheetListByAgency(int[] TimesheetSearchList, int AgencyID, int CurrencyID, string InvoiceLayout)
		{
			ArrayList returnList = new ArrayList();

			for (int i = 0; i < TimesheetSearchList.Length; i++)
			{
				using (DataObject timesheetSearch = new DataObject())
				{
					timesheetSearch.AddParameter("@TimesheetID", TimesheetSearchList[i]);
					timesheetSearch.Open("Timesheet_GetAgencyFromTimesheetID");

					int returnAgencyID = timesheetSearch.GetFieldAsInt("AgencyID");
					int returnCurrencyID = timesheetSearch.GetFieldAsInt("CurrencyID");
					string returnInvoiceLayout = timesheetSearch.GetFieldAsString("InvoiceLayout");

					if (returnAgencyID == AgencyID)
					{
						if (returnCurrencyID == CurrencyID)
						{
							if (returnInvoiceLayout == InvoiceLayout || string.IsNullOrEmpty(returnInvoiceLayout))
							{
								returnList.Add(TimesheetSearchList[i]);
							}
						}
					}
				}
			}

			// The ArrayList holds boxed ints, so ToArray with the Int32 type is needed to get an
			// int[].
			return (int[])returnList.ToArray(typeof(Int32));
		}

        /// <summary>
        /// Same filter as by agency, but matching the batch instead of the currency.
        /// </summary>
        public static int[] FilterTimeSheetListByBatch(int[] TimesheetSearchList, int AgencyID, int BatchID, string InvoiceLayout)
        {
            ArrayList returnList = new ArrayList();

            for (int i = 0; i < TimesheetSearchList.Length; i++)
            {
                using (DataObject timesheetSearch = new DataObject())
                {
                    timesheetSearch.AddParameter("@TimesheetID", TimesheetSearchList[i]);
                    timesheetSearch.Open("Timesheet_GetAgencyFromTimesheetID");

                    int returnAgencyID = timesheetSearch.GetFieldAsInt("AgencyID");
                    int returnBatchID = timesheetSearch.GetFieldAsInt("BatchID");
                    string returnInvoiceLayout = timesheetSearch.GetFieldAsString("InvoiceLayout");

                    if ((returnAgencyID == AgencyID) && (returnBatchID == BatchID) && ((returnInvoiceLayout == InvoiceLayout) || string.IsNullOrEmpty(returnInvoiceLayout)))
                    {
                        returnList.Add(TimesheetSearchList[i]);
                    }
                }
            }

            return (int[])returnList.ToArray(typeof(Int32));
        }

		/// <summary>
		/// Loads the whole invoice, including its timesheet lists, just to read one header field;
		/// Credit treats a result of 0 as having no link.
		/// </summary>
		public static int GetAccountsDatabaseLinkID(int AgencyInvoiceID)
		{
            int linkID = 0;

            using (AgencyInvoice invoice = new AgencyInvoice(AgencyInvoiceID))
			{
                linkID = invoice.AccountsDatabaseLinkID;
			}

            return linkID;
		}

		/// <summary>
		/// Reads the stored Cost field of a freshly loaded invoice.
		/// </summary>
		public static decimal GetCost(int AgencyInvoiceID)
		{
			decimal cost = 0.00M;

			using (AgencyInvoice invoice = new AgencyInvoice(AgencyInvoiceID))
			{
                cost = invoice.GetFieldAsDecimal("Cost");
			}

            return cost;
		}

		#region Methods

		/// <summary>
		/// Validates and writes an invoice for this object's timesheets. Checks stop at the first
		/// failure with a message in errorList: a non-blank reference, a valid date, at least one
		/// timesheet, then for each timesheet the same currency and agency as the first, an
		/// Unprocessed status and at least one item. On success the header is inserted as type 2
		/// and each timesheet gets its own invoice item and link, then the totals are rebuilt.
		/// </summary>
		public bool Create(string agencyInvoiceReference, DateTime invoiceDate, int DebtorDays, bool detailed, bool splitAdmin, ref StringList errorList)
		{
			if (agencyInvoiceReference.Trim() == string.Empty)
			{
				errorList.Add(ERROR_REFERENCECEINVALID);
				return false;
			}

			if (!Helper.IsValidDate(invoiceDate))
			{
				errorList.Add(ERROR_DATEINVALID);
				return false;
			}

			if (IDsOfTimesheets.Length < 1)
			{
				errorList.Add(ERROR_NOTIMESHEETSSELECTED);
				return false;
			}

			int contractorID = -1;
			int contractAgencyID = -1;
            int currencyID = -1;

			for (int i=0; i < IDsOfTimesheets.Length; i++)
			{
				using (Timesheet timesheet = new Timesheet(IDsOfTimesheets[i]))
				{
					Contract contract = new Contract(timesheet.GetFieldAsInt("ContractID"));

					if (i == 0)
					{
                        int schemeId = contract.GetFieldAsInt("PaySchemeID");
						// The pay scheme comes from the first timesheet's contract only.
						PaymentScheme = (ContractorPaymentScheme.SchemeTypes)schemeId;
					}

					// -1 means nothing seen yet; the first timesheet sets the currency and agency
					// that every later one must match.
					if (currencyID == -1)
					{
                        currencyID = contract.GetFieldAsInt("CurrencyID");
					}
                    else if (currencyID != contract.GetFieldAsInt("CurrencyID"))
					{
						// Messages are prefixed with the offending timesheet's reference, such as
						// "TS01:" followed by the error text.
						errorList.Add(timesheet.GetFieldAsString("Reference") + ":" + ERROR_SAMECURRENCYONLY);
						return false;
					}

					if (contractAgencyID == -1)
					{
						contractAgencyID = contract.GetFieldAsInt("AgencyID");
					}
                    else if (contractAgencyID != contract.GetFieldAsInt("AgencyID"))
					{
						errorList.Add(timesheet.GetFieldAsString("Reference") + ":" + ERROR_SAMEAGENCYONLY);
						return false;
					}

					// A timesheet already attached to an invoice is no longer Unprocessed and
					// stops the whole creation.
					if (Timesheet.GetStatusTypeFromOrdinal(timesheet.GetFieldAsInt("Status")) != Timesheet.StatusViewTypes.Unprocessed)
					{
						errorList.Add(timesheet.GetFieldAsString("Reference") + ":" + Timesheet.ERROR_ALREADYINVOICED);
						return false;
					}

					if (Timesheet.GetCountOfItemsForTimesheet(timesheet.GetFieldAsInt("ID")) < 1)
					{
						errorList.Add(timesheet.GetFieldAsString("Reference") + ":" + Timesheet.ERROR_TIMESHEETEMPTY);
						return false;
					}
				}
			}

			// Has Contractor Details
			Timesheet ts = null;
			Contract sc = null;

			// The agencyID field is reset and then refilled from the first timesheet's contract,
			// which the checks above make equal to contractAgencyID.
			agencyID = -1;
			
			try 
			{
				ts = new Timesheet(IDsOfTimesheets[0]);
				sc = new Contract(ts.GetFieldAsInt("ContractID"));
				agencyID = sc.GetFieldAsInt("AgencyID");
			}
			finally
			{
				if (ts != null) ts.Dispose();
				if (sc != null) sc.Dispose();
			}


			if (contractAgencyID == -1)
			{
				throw Log.ArgumentNullException(null, MethodBase.GetCurrentMethod(), "agencyID");
			}

            // Type 2 is fixed here, the same value GenerateReference() assumes when no row is
            // loaded; New also advances the agency's reference seed.
            int newAgencyInvoiceID = New(contractAgencyID, agencyInvoiceReference, invoiceDate, 2, detailed, DebtorDays);

            // Items and totals are written only when the insert returned an ID.
            if (newAgencyInvoiceID != -1)
			{
                IDOfAgencyInvoice = newAgencyInvoiceID;

				for (int i=0; i < IDsOfTimesheets.Length; i++)
				{
					ts = null;

					try
					{
						ts = new Timesheet(IDsOfTimesheets[i]);
						contractorID = ts.GetFieldAsInt("ContractorID");
						// One item per timesheet, so two timesheets for the same contractor get
						// two items.
						IDsOfAgencyInvoiceItem[i] = NewInvoiceItem(IDOfAgencyInvoice, contractorID);
						// Links the timesheet to its new item and marks it invoiced, which is what
						// stops it passing the Unprocessed check again.
						ts.SetInvoiceStatus(IDsOfAgencyInvoiceItem[i], true);
                        ts.SetFieldValue("AgencyInvoiceItemID", IDsOfAgencyInvoiceItem[i]);
					}
					finally
					{
						if (ts != null) ts.Dispose();
					}
				}

                // Totals are computed on the server only after every item exists, with splitAdmin
                // passed through.
                UpdateTotals(newAgencyInvoiceID, splitAdmin);
			}

			return true;
		}

        /// <summary>
        /// Recomputes the stored totals for one invoice, then rebuilds the invoice cache.
        /// </summary>
        public static void UpdateTotals(int agencyInvoiceID, bool splitAdmin = false)
        {
            using (DataObject dao = new DataObject())
            {
                dao.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
                dao.AddParameter("@SplitAdmin", splitAdmin);
                dao.Open("AgencyInvoice_UpdateTotals");
            }

            BuildCache();
            
        }

        /// <summary>
        /// Runs the cache-building procedure with no parameters.
        /// </summary>
        public static void BuildCache()
        {
            using (DataObject dao = new DataObject())
            {
                dao.Execute("AgencyInvoice_BuildCache");
            }
        }

		/// <summary>
		/// If the reference is not in the accounts database, the invoice is removed locally instead
		/// of credited. Otherwise a credit note is created there and this invoice's type is changed
		/// to "CreditNote"; the header row must already be loaded.
		/// </summary>
		public bool CreditNote(int agencyInvoiceID, ref StringList errorList)
		{
			//init return value
			bool outcome = false;
			
			AccountsDatabaseLink accountsLink = null;

			try
			{
				// Make credit note
				accountsLink = AccountsDatabaseLinkFactory.GetClass(AccountsDatabaseLinkID);

				string agencyInvoiceReference = GetFieldAsString("Reference");

				if (!accountsLink.DoesAgencyInvoiceExist(agencyInvoiceReference)) 
                {
                    return Remove();
                }

				if (accountsLink.CreateCreditNote(agencyInvoiceID, ref errorList))
				{
                    SetInvoiceType(agencyInvoiceID, "CreditNote");
					outcome = true;
				}
			}
			finally
			{
				accountsLink.Dispose();
			}

			return outcome;
		}

		/// <summary>
		/// Like CreditNote but a link ID of 0 also leads to local removal, and a successful credit
		/// note marks the invoice through AgencyInvoice_MarkAsCreditNoted instead of changing its
		/// type.
		/// </summary>
		public bool Credit(int agencyInvoiceID, ref StringList errorList) 
		{
			bool outcome = false;
            AccountsDatabaseLink accountsLink = null;
            
			try
            {
				int accountsLinkId = AccountsDatabaseLinkID;
				if (accountsLinkId == 0) return Remove();

				accountsLink = AccountsDatabaseLinkFactory.GetClass(accountsLinkId);

				string agencyInvoiceReference = GetFieldAsString("Reference");

				if (!accountsLink.DoesAgencyInvoiceExist(agencyInvoiceReference)) return Remove();

				if (accountsLink.CreateCreditNote(agencyInvoiceID, ref errorList))
				{
					outcome = MarkAsCreditNoted(); 
				}
			}
			finally
			{
                if (accountsLink != null)
				    accountsLink.Dispose();
			}

			return outcome;
		}

		/// <summary>
		/// Inserts one item linking a contractor to the invoice and returns its new ID from the
		/// output parameter, or -1 when the procedure fails; -1 inputs throw before any query.
		/// </summary>
		private int NewInvoiceItem(int agencyInvoiceID, int contractorID)
		{
			if (agencyInvoiceID == -1)
				throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "agencyInvoiceID");
			if (contractorID == -1)
				throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "contractorID");
			
			int outcome = -1;

            using (DataObject agencyInvoiceItem = new DataObject())
			{
                agencyInvoiceItem.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
                agencyInvoiceItem.AddParameter("@ContractorID", contractorID);
                agencyInvoiceItem.AddParameter("@ID", -1, ParameterDirection.Output);

				if (!agencyInvoiceItem.Open("AgencyInvoiceItem_Add", ref outcome)) outcome = -1;
			}

			return outcome;
		}

		/// <summary>
		/// Shorter overloads fill the defaults: not detailed, empty invoice address and currency 0.
		/// </summary>
		private int New(int agencyID, string agencyInvoiceReference, DateTime invoiceDate, int invoiceTypeID, int DebtorDays) 
		{
			return New(agencyID, agencyInvoiceReference, invoiceDate, invoiceTypeID, false, DebtorDays);
		}

		private int New(int agencyID, string agencyInvoiceReference, DateTime invoiceDate, int invoiceTypeID, bool detailed, int DebtorDays) 
		{
			return New(agencyID, agencyInvoiceReference, invoiceDate, invoiceTypeID, detailed, string.Empty, 0, DebtorDays);
		}
        /// <summary>
        /// Inserts the header row and returns its new ID, or -1 on failure; -1 IDs and blank
        /// references throw first.
        /// </summary>
        private int New(int agencyID, string agencyInvoiceReference, DateTime invoiceDate, int invoiceTypeID, bool detailed, string InvoiceAddress, int CurrencyID, int DebtorDays)
		{
			if (agencyID == -1)
				throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "agencyID");
			if (agencyInvoiceReference.Trim() == string.Empty)
				throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "agencyInvoiceReference");
			if (invoiceTypeID == -1)
				throw Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "invoiceTypeID");

			int outcome = -1;

            using (DataObject agencyInvoice = new DataObject())
			{
				agencyInvoice.AddParameter("@Reference", agencyInvoiceReference);
				agencyInvoice.AddParameter("@AgencyID", agencyID);
				agencyInvoice.AddParameter("@InvoiceTypeID", invoiceTypeID);
                agencyInvoice.AddParameter("@IssuedDate", invoiceDate);
				agencyInvoice.AddParameter("@Detailed", detailed);
                agencyInvoice.AddParameter("@InvoiceAddress", InvoiceAddress);
                agencyInvoice.AddParameter("@CurrencyID", CurrencyID);
                agencyInvoice.AddParameter("@DebtorDays", DebtorDays);
				agencyInvoice.AddParameter("@ID", -1, ParameterDirection.Output);

				// The seed advances only after a successful insert. Example: with seed 41 and
				// reference "ABC_42" inserted, the seed becomes 42 so the next generated reference
				// is "ABC_43".
				if (agencyInvoice.Open("AgencyInvoice_Add", ref outcome))
				{
					Agency.IncrementAgencyInvoiceReference(agencyID);
				}
			    else 
                {
			        outcome = -1;
			    }
			}

			return outcome;
		}

		/// <summary>
		/// Unlinks the timesheets, deletes the invoice row and then advances the agency's seed,
		/// stopping with false at the first step that fails; if unlinking fails nothing is deleted.
		/// </summary>
		private bool Remove()
		{
			bool outcome;

			using (DataObject rTimesheet = new DataObject())
			{
				rTimesheet.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice, ParameterDirection.Input);
                outcome = rTimesheet.Execute("Timesheet_RemoveInvoiceLink");
			}

			if (!outcome) return false;

			using (DataObject rAgencyInvoice = new DataObject())
			{
				rAgencyInvoice.AddParameter("@ID", IDOfAgencyInvoice, ParameterDirection.Input);
                outcome = rAgencyInvoice.Execute("AgencyInvoice_RemoveByID");
			}

			if (!outcome) return false;

            // AgencyID is still readable from the row loaded before the delete.
            outcome = Agency.IncrementAgencyInvoiceReference(GetFieldAsInt("AgencyID"));

			return outcome;
		}

		/// <summary>
		/// Flags the invoice as credit-noted; exceptions are logged and rethrown to the caller.
		/// </summary>
		private bool MarkAsCreditNoted() 
		{
			using (DataObject dao = new DataObject())
			{
				dao.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice, ParameterDirection.Input);

				try
				{
					return dao.Execute("AgencyInvoice_MarkAsCreditNoted");
				}
				catch (Exception ex)
				{
                    Log.AddException(ex);
					throw ex;
				}
			}
		}

		/// <summary>
		/// Compares case-insensitively by upper-casing both sides; any unrecognised text returns
		/// Unprocessed. Example: "invoiced" returns Invoiced.
		/// </summary>
		public static StatusViewTypes GetStatusTypeFromString(string status) 
		{
			if (status.ToUpper() == StatusViewTypes.All.ToString().ToUpper())
				return StatusViewTypes.All;
			else if (status.ToUpper() == StatusViewTypes.Unprocessed.ToString().ToUpper())
				return StatusViewTypes.Unprocessed;
			else if (status.ToUpper() == StatusViewTypes.Allocated.ToString().ToUpper())
				return StatusViewTypes.Allocated;
			else if (status.ToUpper() == StatusViewTypes.Invoiced.ToString().ToUpper())
				return StatusViewTypes.Invoiced;
            else if (status.ToUpper() == StatusViewTypes.CreditNote.ToString().ToUpper())
                return StatusViewTypes.CreditNote;
            else if (status.ToUpper() == StatusViewTypes.DirectBillingCreditNote.ToString().ToUpper())
                return StatusViewTypes.DirectBillingCreditNote;
            else if (status.ToUpper() == StatusViewTypes.Proforma.ToString().ToUpper())
                return StatusViewTypes.Proforma;
            else
				return StatusViewTypes.Unprocessed;
		}

        /// <summary>
        /// Maps names to the numbers used for status filtering: All 0, Invoiced 1, Allocated 2,
        /// CreditNote 3, DirectBillingCreditNote 4, Proforma 5; Unprocessed and any unknown text
        /// both give -1.
        /// </summary>
        public static int GetStatusOrdinalFromString(string status)
        {
            if (status.ToUpper() == AgencyInvoice.StatusViewTypes.All.ToString().ToUpper())
                return 0;
            else if (status.ToUpper() == AgencyInvoice.StatusViewTypes.Invoiced.ToString().ToUpper())
                return 1;
            else if (status.ToUpper() == AgencyInvoice.StatusViewTypes.Allocated.ToString().ToUpper())
                return 2;
            else if (status.ToUpper() == AgencyInvoice.StatusViewTypes.CreditNote.ToString().ToUpper())
                return 3;
            else if (status.ToUpper() == AgencyInvoice.StatusViewTypes.DirectBillingCreditNote.ToString().ToUpper())
                return 4;
            else if (status.ToUpper() == AgencyInvoice.StatusViewTypes.Proforma.ToString().ToUpper())
                return 5;
            else if (status.ToUpper() == AgencyInvoice.StatusViewTypes.Unprocessed.ToString().ToUpper())
                return -1;
            else
                return -1;
        }

        /// <summary>
        /// Adds up TotalUnits across the list Initialize loaded; an empty list gives 0.
        /// </summary>
        public decimal CalculateSumOfUnits()
        {
            decimal outcome = 0.00M;

            for (int i = 0; i < ListOfTimesheets.Count; i++)
            {
                outcome += ListOfTimesheets.GetFieldAsDecimal(i, "TotalUnits");
            }

            return outcome;
        }

        /// <summary>
        /// Adds up the cost of items that are expenses and not billable. Example: a billable
        /// expense of 50, a non-billable expense of 20 and a non-expense item of 100 give 20.
        /// </summary>
        public decimal CalculateExpenseCost()
        {
            decimal outcome = 0.00M;

            for (int i = 0; i < ListOfTimesheets.Count; i++)
            {
                using (TimesheetItemList timesheetItem = new TimesheetItemList(ListOfTimesheets.GetFieldAsInt(i, "ID")))
                {
                    for (int j = 0; j < timesheetItem.Count; j++)
                    {
                        if (timesheetItem.GetFieldAsBool(j, "IsExpense") && (!timesheetItem.GetFieldAsBool(j, "IsExpenseBillable")))
                        {
                            outcome += timesheetItem.GetFieldAsDecimal(j, "Cost");
                        }
                    }
                }
            }

            return outcome;
        }

        /// <summary>
        /// Returns the cached cost if present, else the row's Cost field, and only if that is -1
        /// asks AgencyInvoice_GetCostByID; a failed call caches 0.
        /// </summary>
        public decimal CalculateCost()
		{
			if (_Cost != -1m) return _Cost;

			// First Attempt ot get from object
			_Cost = GetFieldAsDecimal("Cost");
			if (_Cost != -1m) 
				return _Cost;
            
			// Finally resort to DB call
			using (DataObject agencyInvoice = new DataObject())
			{
				agencyInvoice.AddParameter("@ID", IDOfAgencyInvoice);
				agencyInvoice.AddParameter("@Cost", -1, ParameterDirection.Output, DbType.Decimal);
				decimal cost = -1m;

				if (agencyInvoice.Open("AgencyInvoice_GetCostByID", ref cost)) _Cost = cost;
				else _Cost = 0.00M;

				return _Cost;
			}
		}

		/// <summary>
		/// Queries the VAT through an output parameter every time it is called; a failed call
		/// returns 0.
		/// </summary>
		public decimal CalculateVAT() 
		{
			using (DataObject agencyInvoice = new DataObject())
			{
				agencyInvoice.AddParameter("@ID", IDOfAgencyInvoice);
				agencyInvoice.AddParameter("@VAT", -1, ParameterDirection.Output, DbType.Decimal);
				decimal outcome = -1m;
				decimal vat = -1m;

				if (agencyInvoice.Open("AgencyInvoice_GetVATByID", ref vat)) outcome = vat;
				else outcome = 0.00M;
            
				return outcome;
			}
		}

		/// <summary>
		/// Caches the VAT after the first call; a result of -1 is not treated as cached, so it
		/// would be queried again.
		/// </summary>
		public decimal GetVAT() 
		{
			if (_Vat == -1m)
				_Vat = CalculateVAT();

			return _Vat;
		}
        		
		/// <summary>
		/// Unpaid amount is the row's Cost minus the sum of payment allocations. Example: cost 1000
		/// with 600 allocated gives 400. If the allocation procedure fails, 0 is returned.
		/// </summary>
		public decimal CalculateUnpaidAmount()
		{
			decimal totalCost = GetFieldAsDecimal("Cost");

			using (DataObject dao = new DataObject())
			{
				dao.AddParameter("@AgencyInvoiceID", IDOfAgencyInvoice);
				dao.AddParameter("@Amount", -1, ParameterDirection.Output, DbType.Decimal);
				decimal allocationTotal = -1m;

				if (dao.Open("AgencyPaymentAllocation_GetAmountByInvoiceID", ref allocationTotal)) {
					return totalCost - allocationTotal;
				}
				else  return 0.00M;
			}
		}

		/// <summary>
		/// Only an unpaid amount of exactly zero counts; an overpaid invoice gives a negative
		/// amount and returns false.
		/// </summary>
		public bool IsFullyPaid()
		{
			if (CalculateUnpaidAmount() == 0.00M) return true;
			else return false;
		}

		/// <summary>
		/// The instance flag setters each call a stored procedure keyed by this object's ID.
		/// </summary>
		public bool SetAsFullyAllocated(bool isFullyAllocated)
		{
			using (DataObject dao = new DataObject())
			{
				dao.AddParameter("@ID", IDOfAgencyInvoice);
				dao.AddParameter("@IsFullyAllocated", isFullyAllocated);
				return dao.Execute("AgencyInvoice_SetFullyAllocatedFlag");
			}
		}

		public bool SetAsPaymentsExported(bool isPaymentsCreated)
		{
			using (DataObject dao = new DataObject())
			{
				dao.AddParameter("@ID", IDOfAgencyInvoice);
				dao.AddParameter("@IsPaymentsCreated", isPaymentsCreated);
				return dao.Execute("AgencyInvoice_SetPaymentsCreatedFlag");
			}
		}

		public bool SetAsPosted(bool isPosted)
		{
			using (DataObject dao = new DataObject())
			{
				dao.AddParameter("@ID", IDOfAgencyInvoice);
				dao.AddParameter("@IsPosted", isPosted);
                return dao.Execute("AgencyInvoice_SetPostedFlag");
            }
		}

		// Overload to case when not opening an object
		public static bool SetAsPosted(bool isPosted, int AgencyInvoiceID)
		{
			try
			{
				using (DataObject dao = new DataObject())
				{
                    dao.OpenTable("AgencyInvoice", AgencyInvoiceID);
                    dao.SetFieldValue("IsPosted", isPosted);
                    dao.AddParameter("IsPosted", isPosted);
                    dao.Save();
				}

                return true;
			}
			catch (Exception ex)
			{
                Log.AddException(ex);
				return false;
			}
		}

        // Overload to case when not opening an object
        public static bool SetAsFullyAllocated(bool IsFullyAllocated, int AgencyInvoiceID)
        {
            try
            {
                using (DataObject dao = new DataObject())
                {
                    dao.OpenTable("AgencyInvoice", AgencyInvoiceID);
                    dao.SetFieldValue("IsFullyAllocated", IsFullyAllocated);
                    dao.AddParameter("IsFullyAllocated", IsFullyAllocated);
                    dao.Save();
                }

                return true;
            }
            catch (Exception ex)
            {
                Log.AddException(ex);
                return false;
            }
        }

		public bool SetContractorPayment(int contractorPaymentID)
		{
			using (DataObject dao = new DataObject())
			{
				dao.AddParameter("@ID", IDOfAgencyInvoice);
				dao.AddParameter("@ContractorPaymentID", contractorPaymentID);
				return dao.Execute("AgencyInvoice_SetContractorPayment");
			}
		}

		/// <summary>
		/// Returns the invoice type's name, looked up by invoice ID; callers compare it to
		/// "Vision", "Chevron", "Direct" and "DirectBillingCreditNote".
		/// </summary>
		public static string GetInvoiceTypeName(int agencyInvoiceID) 
		{
			string returnValue = string.Empty;
			using (DataObject typeObj = new DataObject())
			{
				typeObj.AddParameter("@agencyInvoiceID", agencyInvoiceID);
				typeObj.Open("InvoiceType_GetNameByID");
				returnValue = typeObj.GetFieldAsString("NameValue");
			}

			return returnValue;
		}

        private static bool SetInvoiceType(int agencyInvoiceID, string name)
        {
            using (DataObject rowObject = new DataObject())
            {
                rowObject.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
                rowObject.AddParameter("@Name", name);
                return rowObject.Execute("AgencyInvoice_SetType");
            }
        }

		public int AddMatchingPayment() 
		{
			return AddMatchingPayment(IDOfAgencyInvoice);
		}

		/// <summary>
		/// Returns the ID column of the row the procedure gives back.
		/// </summary>
		public static int AddMatchingPayment(int agencyInvoiceID) 
		{
			using (DataObject dao = new DataObject())
			{
				dao.AddParameter("@ID", agencyInvoiceID);
				dao.Open("AgencyInvoice_AddMatchingPayment");
				return dao.GetFieldAsInt("ID");
			}
		}

		/// <summary>
		/// Chooses the report file: Vision uses the agency's CalcBatchInvReportName, the three
		/// other named types use fixed files, and anything else asks the database. Example: a
		/// Vision agency naming "Batch.rpt" gets "CalculatedBatch\Batch.rpt" when that reports
		/// subfolder exists.
		/// </summary>
		private static string GetInvoiceLayout(int agencyInvoiceID) 
		{
			string InvoiceLayout = "";
			string invoiceName = GetInvoiceTypeName(agencyInvoiceID);

            if (invoiceName == "Vision")
            {
                // This default is always replaced by the agency's report name read below.
                InvoiceLayout = "VisionInv.rpt";
                int agencyID = 0;

                using (AgencyInvoice ai = new AgencyInvoice(agencyInvoiceID))
                {
                    agencyID = ai.GetFieldAsInt("AgencyID");
                }

                using (Agency agency = new Agency(agencyID))
                {
                    InvoiceLayout = agency.GetFieldAsString("CalcBatchInvReportName");
                }

                if (System.IO.Directory.Exists(Helper.GetReportsFolder() + "\\CalculatedBatch"))
                {
                    InvoiceLayout = @"CalculatedBatch\" + InvoiceLayout;
                }
            }
            else if (invoiceName == "DirectBillingCreditNote")
            {
                InvoiceLayout = "DirectBillingCreditNote.rpt";
            }
            else if (invoiceName == "Chevron")
            {
                InvoiceLayout = "ChevronInv.rpt";
            }
            else if (invoiceName == "Direct")
            {
                InvoiceLayout = "DirectBillingInv.rpt";
            }
            else
            {
                using (DataObject layout = new DataObject())
                {
                    layout.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
                    layout.Open("AgencyInvoice_GetInvoiceLayout");

                    InvoiceLayout = layout.GetFieldAsString("InvoiceLayout");
                }
            }

			return InvoiceLayout;
		}

        /// <summary>
        /// False only for Vision and Chevron types, which matches the types PostInvoiceToAccess
        /// refuses.
        /// </summary>
        public static bool CanBePosted(int agencyInvoiceID)
        {
            bool canBePosted = false;
            string invoiceName = AgencyInvoice.GetInvoiceTypeName(agencyInvoiceID);

            if (invoiceName != "Vision" && invoiceName != "Chevron")
            {
                canBePosted = true;
            }

            return canBePosted;
        }

		/// <summary>
		/// Only agencies with InvoiceByEmail set are emailed: the report is exported to a PDF named
		/// "Invoice" plus the reference, such as "InvoiceABC_42.pdf", and sent to the agency's
		/// address with that file attached. Returns true only when the report loads and the message
		/// call is reached.
		/// </summary>
		public static bool EmailInvoice(int agencyInvoiceID, int agencyID, ref StringList errorList)
        {
            
			Agency agency = new Agency(agencyID);
            AgencyInvoice invoice = new AgencyInvoice(agencyInvoiceID);

			bool emailSent = false; 

			if (agency.GetFieldAsBool("InvoiceByEmail"))
			{
				string email = agency.GetFieldAsString("Email");
				string invoiceLayout = GetInvoiceLayout(agencyInvoiceID);
                string fileName = agency.GetFieldAsString("InvoiceFolder") + @"\" + "Invoice" + invoice.GetFieldAsString("Reference") + ".pdf";
                
                string senderEmail = agency.GetFieldAsString("SenderEmail");

				// A blank InvoiceFolder sends the PDF to the temporary documents folder instead.
				if (agency.GetFieldAsString("InvoiceFolder").Trim() == string.Empty)
				{
					fileName = Helper.GetTempDocumentsFolder() + @"\" + "Invoice" + invoice.GetFieldAsString("Reference") + ".pdf";
				}

				ArrayList attachments = new ArrayList();

                Report report = GetReportInstance(agencyInvoiceID);

                if (report.Load(errorList, invoiceLayout))
				{
					report.Export(fileName, Report.ReportExportTypes.PDF, ref errorList);
					attachments.Add(fileName);
					Helper.SendMessage(email, "", "", "Invoice", Setting.Global.MailMessageNote, senderEmail, true, attachments, DateTime.MinValue);
					emailSent = true;
				}
			}

			return emailSent;
		}

		#endregion
        
	}
}
