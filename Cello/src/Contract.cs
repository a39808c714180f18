/*
 * Wraps one contract row for a contractor. It loads the row through Contract_GetByID, checks the
 * edited fields in Validate, writes them back through Contract_UpdateByID, and then pushes agency
 * and cost-centre details to an accounts database link. An instance comes from either constructor.
 * The two-argument one inserts a row with Contract_Add and then loads it; the ID constructor loads
 * an existing row and keeps its currency so Validate can tell when that currency has been changed.
 * Field values live in the inherited DataObject row. Each other database action uses its own
 * short-lived DataObject with named parameters and a stored procedure. Save does no checks of its
 * own, so callers run Validate first and dispose the object afterwards to release the lookup lists
 * that Open creates.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.IO;

namespace Cello
{
	/// <summary>
	/// Holds the contract row in the base DataObject, alongside the lookup lists (pay frequencies,
	/// payment schemes, currencies, contract types, payroll codes) that Open builds each time it
	/// runs. Any call that reads a field or uses a list needs a successful Open, which both
	/// constructors perform.
	/// </summary>
	public class Contract : DataObject
	{
		#region Constructors & Destructors
		/// <summary>
		/// Creates a brand-new contract for the given contractor: New inserts the row and returns
		/// its ID, and Open then loads that row so the fields can be edited before the first Save.
		/// </summary>
		public Contract(int contractorID, bool createAsExemptFromVAT)
		{
			// Setting NewlyCreated makes IsSameCurrency return true, so a new contract skips the
			// timesheet check that guards currency changes. This matters because this path never
			// sets the CurrencyID snapshot, which stays at its default of 0.
			NewlyCreated = true;
			// New returns -1 when Contract_Add fails, and the Open on the next line then throws
			// instead of loading an empty record.
			IDOfContract = New(contractorID, createAsExemptFromVAT);
			Open();
		}

		/// <summary>
		/// Loads an existing contract by its database ID and records which currency it had when
		/// loaded.
		/// </summary>
		public Contract(int ID)
		{
			NewlyCreated = false;
			IDOfContract = ID;
			// Open has to run before the currency is read, because the field comes from the loaded
			// row. The snapshot taken just after it is the baseline that IsSameCurrency later
			// compares the live field against.
			Open();

            //--- store a local copy of the currnecy id
            CurrencyID = GetFieldAsInt("CurrencyID");
        }

		/// <summary>
		/// The finalizer passes false, so only the base class cleanup runs. The lookup lists are
		/// left for their own finalizers, as they may already have been collected.
		/// </summary>
		~Contract()
		{
			Dispose(false);
		}
		#endregion Constructors & Destructors
		#region Static Constants
		public const string QUERY_REMOVECONTRACT = "Would you like to remove this bank contract?";
		public const string ERROR_CANTDELETECONTRACT = "This item cannot be removed because it is associated with entries in your database.";
		
		/// <summary>
		/// Private fragment that Validate prefixes with a field label, giving for example "End
		/// Date: Cannot be before the specified start date." It is used for both date pairs.
		/// </summary>
		private const string ERROR_ENDAFTERSTART = "Cannot be before the specified start date.";
        public const string QUERY_REMOVEPAYFREQUENCY = "Are you sure you want to remove this value?";
        /// <summary>
        /// Added by Validate when Contract_DoesReferenceExist reports that another contract already
        /// holds the entered reference.
        /// </summary>
        public const string ERROR_DUPLICATEREFERENCE = "This value has already been used for another contract.";
        /// <summary>
        /// An instance field rather than a constant, so the agency term in the text is read from
        /// Setting.Global each time a Contract is constructed. Validate shows it when a
        /// multi-currency payment scheme is paired with an agency whose MultiCurr flag is false.
        /// </summary>
        public string ERROR_NOT_MULTI_CURRENCY = "The contract can only be set to a multi currency structure when the " +
			Setting.Global.AgencyNameSingular + " is already set to allow multi currency.";

        /// <summary>
        /// Added by Validate when the currency has changed since loading and
        /// Timesheet_DoesTimesheetForContractExist reports at least one timesheet for this
        /// contract.
        /// </summary>
        public const string ERROR_ALREADYHASTIMESHEET = "Contract already has a timesheet assigned.";
        #endregion Static Constants
        #region Members
        /// <summary>
        /// Database key of the contract. It holds -1 when Contract_Add failed, and Open refuses
        /// that value.
        /// </summary>
        private int IDOfContract;

        /// <summary>
        /// Currency ID as loaded by the ID constructor; IsSameCurrency compares it with the live
        /// field. It is never set for newly created contracts, which IsSameCurrency treats as
        /// unchanged anyway.
        /// </summary>
        private int CurrencyID;

		#region PayFrequency

		/// <summary>
		/// Created by Open and released by Dispose, so it is null until the first Open.
		/// </summary>
		private PayFrequencyList listOfPayFrequencies = null;

		public PayFrequencyList ListOfPayFrequencies
		{
			get { return listOfPayFrequencies; }
		}
		#endregion PayFrequency

		#region ContractorPaymentScheme

		/// <summary>
		/// Payment scheme lookup created by Open and released by Dispose. Validate and Save read
		/// the chosen scheme's ID from the row, not from this list.
		/// </summary>
		private ContractorPaymentSchemeList listOfPaymentSchemes = null;

		public ContractorPaymentSchemeList ListOfPaymentSchemes
		{
			get { return listOfPaymentSchemes; }
		}
		#endregion ContractorPaymentScheme

		#region Currency

		/// <summary>
		/// Currency lookup built by Open and disposed in Dispose(true).
		/// </summary>
		private CurrencyList listOfCurrencies = null;

		public CurrencyList ListOfCurrencies
		{
			get { return listOfCurrencies; }
		}
		#endregion Currency

		#region ContractType

		/// <summary>
		/// Contract type codes, built by Open through a CodeList filtered to
		/// Code.CodeTypes.ContractType.
		/// </summary>
		private CodeList listOfTypes = null;

		public CodeList ListOfTypes
		{
			get { return listOfTypes; }
		}
		#endregion ContractType

		#region Payroll

		/// <summary>
		/// Payroll codes, built by Open through a CodeList filtered to Code.CodeTypes.Payroll.
		/// </summary>
		private CodeList listOfPayroll = null;

		public CodeList ListOfPayroll
		{
			get { return listOfPayroll; }
		}
		#endregion Payroll

		#region Client

		/// <summary>
		/// Created on the first read of DefaultClientID and kept afterwards, so later reads reuse
		/// the same loaded client list.
		/// </summary>
		private ClientList _ClientList = null;

		/// <summary>
		/// Returns the only client's ID when exactly one client exists, and -1 otherwise. For
		/// example, one client with ID 12 gives 12, while zero clients or three clients both give
		/// -1.
		/// </summary>
		public int DefaultClientID
		{
			get
			{
				if (_ClientList == null)
				{
					_ClientList = new ClientList();
				}
				// The ID is taken from the list's current row, which is the single row when Count
				// is 1.
				if (_ClientList.Count == 1)
				{
					return _ClientList.GetFieldAsInt("ID");
				}
				return -1;
			}
		}

		/// <summary>
		/// True only when DefaultClientID found exactly one client. Each read goes through the
		/// DefaultClientID property, which reuses the cached list.
		/// </summary>
		public bool HasDefaultClient
		{
			get { return DefaultClientID != -1; }
		}
		#endregion Client

		/// <summary>
		/// Read-only access to the key; it is fixed at construction and is -1 only if Contract_Add
		/// failed.
		/// </summary>
		public int ID
		{
			get { return IDOfContract; }
		}

        /// <summary>
        /// Rebuilds the lookup lists and then loads the contract row with Contract_GetByID. The
        /// result is the base Open's success flag.
        /// </summary>
        public override bool Open()
        {
            // Guards against loading after a failed insert. The exception comes from the Log
            // helper, which receives the class, the method and the offending member name.
            if (IDOfContract == -1)
            {
                throw Log.InvalidOperationException(this.GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "IDOfContract", nameOfQuery);
            }

            // The five lookup lists are replaced with fresh instances on every call, so calling
            // Open again reloads the lists as well as the row.
            listOfPayFrequencies = new PayFrequencyList();
            listOfPaymentSchemes = new ContractorPaymentSchemeList();
            listOfCurrencies = new CurrencyList();
            listOfTypes = new CodeList(Code.CodeTypes.ContractType);
            listOfPayroll = new CodeList(Code.CodeTypes.Payroll);

            // The @ID parameter is queued on this object and consumed by the base Open call that
            // follows, which runs the stored procedure with it.
            AddParameter("@ID", IDOfContract);

            return Open("Contract_GetByID");
        }
        #endregion Members

        /// <summary>
        /// True for new contracts, and otherwise true only while the CurrencyID field still equals
        /// the value captured at load. For example, a contract loaded with currency 3 and edited to
        /// 5 returns false, and Validate then blocks saving if the contract already has a
        /// timesheet.
        /// </summary>
        public bool IsSameCurrency 
        { 
            // Originally there was a is NewlyCreated == true which is implicit in this code.
            // To preven a bug with running two Timehseet for this contract using OET with MTC we need to
            // only enable the blocking when there is an actual change in the 
            get { return (NewlyCreated || this.CurrencyID == this.GetFieldAsInt("CurrencyID")); }
        }

		#region Cleanup
		#region Dispose
		/// <summary>
		/// Public disposal: releases the lists and the base resources, then suppresses the
		/// finalizer, since nothing is left for it to do.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Standard dispose pattern. The owned lists are touched only when isDisposing is true; the
		/// base class is always given the chance to clean up; the flag makes repeated calls do
		/// nothing.
		/// </summary>
		protected override void Dispose(bool isDisposing)
		{
			// The disposed flag comes from the base class and is set after the first full pass, so
			// a second Dispose call does nothing.
			if (!disposed)
			{
				if (isDisposing)
				{
					// Each list is checked for null because Open may never have run or may have
					// thrown before creating it.
					if (listOfPayFrequencies != null)
					{
						listOfPayFrequencies.Dispose();
					}
					if (listOfPaymentSchemes != null)
					{
						listOfPaymentSchemes.Dispose();
					}

					if (listOfCurrencies != null)
					{
						listOfCurrencies.Dispose();
					}
				}

				// Base cleanup runs for both the explicit and the finalizer path, before the
				// object is marked disposed.
				base.Dispose(isDisposing);
				disposed = true;
			}
		}
		#endregion Dispose
		#endregion Cleanup

		#region Saving
		//
		// Bool Validate(ref StringList errorList)
		//	  Validates all of the entered data to ensure that everything required
		//	  for a working Contract object is available.
		//
		public override bool Validate(ref StringList errorList)
		{
			// The caller's list is emptied first, so it holds only this run's messages. Every
			// check then runs even after a failure, so the user sees all problems at once.
			errorList.Clear();
			bool isValid = true;

			// -1 is what GetFieldAsInt yields for an unselected lookup, so each ID check below
			// treats -1 as blank.
			if (GetFieldAsInt("AgencyID") == -1) 
			{
				errorList.Add(Setting.Global.AgencyNameSingular + ": Field cannot be blank.");
				isValid = false;
			}

			// The label uses the configured end-client term from Setting.Global, matching the
			// agency check above.
			if (GetFieldAsInt("ClientID") == -1) 
			{
				errorList.Add(Setting.Global.EndClientNameSingular + ": Field cannot be blank.");
				isValid = false;
			}

			if (GetFieldAsInt("PaySchemeID") == -1)
			{
				errorList.Add("Payment scheme: Field cannot be blank.");
				isValid = false;
			}
			// Helper.IsNullDate decides what counts as an unset date; a missing start date is
			// reported here and is also what the date comparisons below read.
			if (Helper.IsNullDate(GetFieldAsDateTime("StartDate"))) 
			{
				errorList.Add("Start Date: Field cannot be blank.");
				isValid = false;
			}
			// Compares the payroll window (StartDate to EndDate), which the message labels "Latest
			// Payroll Date". The separate contract term dates are checked next.
			if (GetFieldAsDateTime("EndDate") < GetFieldAsDateTime("StartDate"))
			{
				errorList.Add("Latest Payroll Date: " + ERROR_ENDAFTERSTART);
				isValid = false;
			}
			// Same rule for the contract term itself: ContractEndDate must not be earlier than
			// ContractStartDate, reported under "End Date".
			if (GetFieldAsDateTime("ContractEndDate") < GetFieldAsDateTime("ContractStartDate"))
			{
				errorList.Add("End Date: " + ERROR_ENDAFTERSTART);
				isValid = false;
			}
			if (Helper.IsNullDate(GetFieldAsDateTime("FirstPayDate"))) 
			{
				errorList.Add("First Pay Date: Field cannot be blank.");
				isValid = false;
			}
			// Role is compared without trimming, unlike Reference below, so a role made only of
			// spaces passes this check.
			if (GetFieldAsString("Role") == string.Empty) 
			{
				errorList.Add("Role: Field cannot be blank.");
				isValid = false;
			}
			// Reference is trimmed before the blank test. Save would fill a blank reference
			// automatically, but Validate still rejects it here.
			if (GetFieldAsString("Reference").Trim() == string.Empty) 
			{
				errorList.Add("Reference: Field cannot be blank.");
				isValid = false;
			}
			// IsReferenceValid returns true for a blank reference, so a blank value produces only
			// the "cannot be blank" message above, not a duplicate message as well.
			if (!IsReferenceValid())
			{
				errorList.Add("Reference: " + ERROR_DUPLICATEREFERENCE);
				isValid = false;
			}
            // Reached only for a loaded contract whose currency has been edited. A timesheet
            // already recorded for this contract then blocks the change.
            if (IsSameCurrency == false)
            {
                // The check runs on its own DataObject so its parameters and result row do not
                // disturb this contract's loaded row.
                using (DataObject ds = new DataObject())
                {
                    ds.AddParameter("@ContractID", ID);
                    ds.Open("Timesheet_DoesTimesheetForContractExist");

                    // The procedure is expected to return a row with a boolean Result column; true
                    // means at least one timesheet exists for this contract.
                    if (ds.GetFieldAsBool("Result") == true)
                    {
                        errorList.Add(ERROR_ALREADYHASTIMESHEET);
                        isValid = false;
                    }
                }

            }

            // A payment scheme marked multi-currency is allowed only when the selected agency has
            // MultiCurr set, which is read by loading the agency with Agency_GetByID.
            if (ContractorPaymentScheme.GetSchemeMultiCurrencyFromSchemeID(GetFieldAsInt("PaySchemeID")))
			{
				DataObject dsAgency = new DataObject();
				dsAgency.AddParameter("@ID", GetFieldAsInt("AgencyID"));
				dsAgency.Open("Agency_GetByID");
				if (dsAgency.GetFieldAsBool("MultiCurr").Equals(false))
				{
					// The message is filed under the "Reference: " prefix although the rule
					// concerns the payment scheme and agency.
					errorList.Add("Reference: " + ERROR_NOT_MULTI_CURRENCY);
					isValid = false;
				}


			}

			// A contract with no currency yet (-1) must not make Currency add a blank currency row.
			Currency c = new Currency(Math.Max(0, GetFieldAsInt("CurrencyID")));
			// Scheme types are compared by enum name. A MaltaSS scheme requires the currency's
			// ISOCode to be exactly "EUR", so a contract with no currency, which loads currency 0
			// as the comment above describes, also fails here.
			if (ContractorPaymentScheme.SchemeTypes.MaltaSS.ToString() == ContractorPaymentScheme.GetSchemeTypeFromSchemeID(GetFieldAsInt("PaySchemeID")).ToString() && c.GetFieldAsString("ISOCode") != "EUR")
			{
				errorList.Add("This scheme can only be used for EUR contracts.");
				isValid = false;
			}

			// Asks Contract_CheckDateOverlap-style logic (ContractorCalendar_CheckDateOverlap) for
			// calendar items of this contractor that overlap the contract start date.
			using (DataObject calendarEvents = new DataObject())
			{
				calendarEvents.AddParameter("ContractorID", GetFieldAsInt("ContractorID"));
				calendarEvents.AddParameter("Date", GetFieldAsDateTime("ContractStartDate"));
				calendarEvents.Open("ContractorCalendar_CheckDateOverlap");

				if (calendarEvents.Count > 0)
				{
					// A modal Yes/No box appears in the middle of validation. Choosing No marks
					// the contract invalid without adding any message, so the method can return
					// false with an empty error list.
					if (MessageBox.Show("The start date for this contract overlaps an item in the scheduler. Saving this contract will split this item to match this contract. Do you wish to continue?", "Scheduler conflict", MessageBoxButtons.YesNo) == DialogResult.No)
					{
						isValid = false;
					}
				}
			}

			// The result is recorded in the inherited isValidated flag as well as returned, so
			// other base-class code can see the outcome of the last run.
			isValidated = isValid;
			return isValid;
		}
		
		//
		// Bool Save()
		//	  Executes the 'Contract_UpdateByID' stored procedure and returns 
		//	  whether or not it succeeded.  Also synchronizes the agency if necessary.
		//
		public override bool Save(ref StringList errorList)
		{
			// Stays false unless Contract_UpdateByID succeeds, and after that it carries the
			// accounts synchronization outcome.
			bool success = false;

			using (DataObject ds = new DataObject())
			{
				// A blank reference is replaced before the parameters are built, so the generated
				// value is both written to the row and sent to the database. If generation fails,
				// an empty string is sent.
				if (GetFieldAsString("Reference").Trim() == String.Empty) 
				{
					SetFieldValue("Reference", GetNewReference());
				}
				
				// Every parameter reads the current field values; Save does not re-run Validate,
				// so unchecked data is written as it stands.
				ds.AddParameter("@ID", IDOfContract);
				ds.AddParameter("@Reference", GetFieldAsString("Reference"));
				ds.AddParameter("@StartDate", GetFieldAsDateTime("StartDate"));
				ds.AddParameter("@EndDate", GetFieldAsDateTime("EndDate"));
				ds.AddParameter("@FirstPayDate", GetFieldAsDateTime("FirstPayDate"));
				ds.AddParameter("@AgencyID", GetFieldAsInt("AgencyID"));
				ds.AddParameter("@AgencyContactID", GetFieldAsInt("AgencyContactID"));
				ds.AddParameter("@ClientID", GetFieldAsInt("ClientID"));
				ds.AddParameter("@PaySchemeID", GetFieldAsInt("PaySchemeID"));
				ds.AddParameter("@PayFrequencyID", GetFieldAsInt("PayFrequencyID"));
				ds.AddParameter("@Role", GetFieldAsString("Role"));
				ds.AddParameter("@ExemptFromVAT", GetFieldAsBool("ExemptFromVAT"));
				ds.AddParameter("@PayRateSchemeID", GetFieldAsInt("PayRateSchemeID"));
				// These three fields are passed as raw objects with an explicit Input direction,
				// so whatever value the row holds, null included, is sent without conversion.
				ds.AddParameter("@AdminFee", GetField("AdminFee"), ParameterDirection.Input);
				ds.AddParameter("@IsAdminFeeFixedValue", GetField("IsAdminFeeFixedValue"), ParameterDirection.Input);
				ds.AddParameter("@BillAgency", GetField("BillAgency"), ParameterDirection.Input);
				ds.AddParameter("@CurrencyID", GetFieldAsInt("CurrencyID"));
				ds.AddParameter("@CalculatedTax", GetFieldAsDecimal("CalculatedTax"));
				ds.AddParameter("@CalculatedNI", GetFieldAsDecimal("CalculatedNI"));
				ds.AddParameter("@CalculatedNIer", GetFieldAsDecimal("CalculatedNIer"));
				ds.AddParameter("@IsStudent", GetFieldAsBool("IsStudent"));
				ds.AddParameter("@PAYEAmount", GetFieldAsDecimal("PAYEAmount"));
				ds.AddParameter("@PAYEAmountFixedValue", GetFieldAsBool("PAYEAmountFixedValue"));
				ds.AddParameter("@NIAdmin", GetFieldAsDecimal("NIAdmin"));
				ds.AddParameter("@DigitalSignatureEnvelopeID", GetFieldAsString("DigitalSignatureEnvelopeID"));
                ds.AddParameter("@VoyageContract", GetFieldAsString("VoyageContract"));
				ds.AddParameter("@PortOfEmbarkation", GetFieldAsString("PortOfEmbarkation"));
				ds.AddParameter("@PortOfDisembarkation", GetFieldAsString("PortOfDisembarkation"));
				ds.AddParameter("@DisembarkationInstructions", GetFieldAsString("DisembarkationInstructions"));
				ds.AddParameter("@NoticePeroid", GetFieldAsString("NoticePeroid"));
				ds.AddParameter("@LeaveEntitlement", GetFieldAsString("LeaveEntitlement"));
				ds.AddParameter("@MedicalCover", GetFieldAsString("MedicalCover"));
				ds.AddParameter("@DocumentName", GetFieldAsString("DocumentName"));
				// The document bytes go as a binary parameter. An empty stream sends a zero-length
				// array.
				ds.AddParameter("@DocumentBlob", GetFieldAsMemoryStream("DocumentBlob").ToArray(), ParameterDirection.Input, DbType.Binary);
				ds.AddParameter("@Repatriation", GetFieldAsString("Repatriation"));
				ds.AddParameter("@Notes", GetFieldAsString("Notes"));
				ds.AddParameter("@Comments", GetFieldAsString("Comments"));
				// ContractTypeID is read as a string, not an int, and passed on as text for the
				// procedure to interpret.
				ds.AddParameter("@ContractTypeID", GetFieldAsString("ContractTypeID"));
				// Both contract term dates are passed as raw field values, so an unset date
				// reaches the procedure as whatever the row holds rather than as a converted
				// DateTime.
				ds.AddParameter("@ContractStartDate", GetField("ContractStartDate"));
				ds.AddParameter("@ContractEndDate", GetField("ContractEndDate"));
				// The user and custom field blocks below are copied one-to-one by name from the
				// row to same-named parameters. A new column needs a matching line here and a
				// matching parameter in the procedure.
				ds.AddParameter("@UserField4", GetField("UserField4"));
				ds.AddParameter("@UserField5", GetField("UserField5"));
				ds.AddParameter("@UserField6", GetField("UserField6"));
				ds.AddParameter("@UserField7", GetField("UserField7"));
				ds.AddParameter("@UserField8", GetField("UserField8"));
				ds.AddParameter("@UserField9", GetField("UserField9"));
				ds.AddParameter("@UserField10", GetField("UserField10"));
				ds.AddParameter("@UserDate01", GetField("UserDate01"));
				ds.AddParameter("@UserDate02", GetField("UserDate02"));
				ds.AddParameter("@UserDate03", GetField("UserDate03"));
				ds.AddParameter("@UserDate04", GetField("UserDate04"));
				ds.AddParameter("@UserDate05", GetField("UserDate05"));
				ds.AddParameter("@UserDate06", GetField("UserDate06"));
				ds.AddParameter("@UserDate07", GetField("UserDate07"));
				ds.AddParameter("@UserDate08", GetField("UserDate08"));
				ds.AddParameter("@UserDate09", GetField("UserDate09"));
				ds.AddParameter("@UserDate10", GetField("UserDate10"));
				ds.AddParameter("@UserValue01", GetField("UserValue01"));
				ds.AddParameter("@UserValue02", GetField("UserValue02"));
				ds.AddParameter("@UserValue03", GetField("UserValue03"));
				ds.AddParameter("@UserValue04", GetField("UserValue04"));
				ds.AddParameter("@UserValue05", GetField("UserValue05"));
				ds.AddParameter("@UserValue06", GetField("UserValue06"));
				ds.AddParameter("@UserValue07", GetField("UserValue07"));
				ds.AddParameter("@UserValue08", GetField("UserValue08"));
				ds.AddParameter("@UserValue09", GetField("UserValue09"));
				ds.AddParameter("@UserValue10", GetField("UserValue10"));
				ds.AddParameter("@UserFlag01", GetField("UserFlag01"));
				ds.AddParameter("@UserFlag02", GetField("UserFlag02"));
				ds.AddParameter("@UserFlag03", GetField("UserFlag03"));
				ds.AddParameter("@UserFlag04", GetField("UserFlag04"));
				ds.AddParameter("@UserFlag05", GetField("UserFlag05"));
				ds.AddParameter("@UserFlag06", GetField("UserFlag06"));
				ds.AddParameter("@UserFlag07", GetField("UserFlag07"));
				ds.AddParameter("@UserFlag08", GetField("UserFlag08"));
				ds.AddParameter("@UserFlag09", GetField("UserFlag09"));
				ds.AddParameter("@UserFlag10", GetField("UserFlag10"));
				ds.AddParameter("@UserCustFlag01", GetField("UserCustFlag01"));
				ds.AddParameter("@UserCustFlag02", GetField("UserCustFlag02"));
				ds.AddParameter("@UserCustFlag03", GetField("UserCustFlag03"));
				ds.AddParameter("@UserCustFlag04", GetField("UserCustFlag04"));
				ds.AddParameter("@UserCustFlag05", GetField("UserCustFlag05"));
				ds.AddParameter("@UserCustFlag06", GetField("UserCustFlag06"));
				ds.AddParameter("@UserCustFlag07", GetField("UserCustFlag07"));
				ds.AddParameter("@UserCustFlag08", GetField("UserCustFlag08"));
				ds.AddParameter("@UserCustFlag09", GetField("UserCustFlag09"));
				ds.AddParameter("@UserCustFlag10", GetField("UserCustFlag10"));
				ds.AddParameter("@UserCustFlag11", GetField("UserCustFlag11"));
				ds.AddParameter("@UserCustFlag12", GetField("UserCustFlag12"));
				ds.AddParameter("@UserCustFlag13", GetField("UserCustFlag13"));
				ds.AddParameter("@UserCustFlag14", GetField("UserCustFlag14"));
				ds.AddParameter("@UserCustFlag15", GetField("UserCustFlag15"));
				ds.AddParameter("@UserCustFlag16", GetField("UserCustFlag16"));
				ds.AddParameter("@UserCustFlag17", GetField("UserCustFlag17"));
				ds.AddParameter("@UserCustFlag18", GetField("UserCustFlag18"));
				ds.AddParameter("@UserCustFlag19", GetField("UserCustFlag19"));
				ds.AddParameter("@UserCustFlag20", GetField("UserCustFlag20"));
				ds.AddParameter("@UserCustFlag21", GetField("UserCustFlag21"));
				ds.AddParameter("@UserCustFlag22", GetField("UserCustFlag22"));
				ds.AddParameter("@UserCustFlag23", GetField("UserCustFlag23"));
				ds.AddParameter("@UserCustFlag24", GetField("UserCustFlag24"));
				ds.AddParameter("@UserCustFlag25", GetField("UserCustFlag25"));
				ds.AddParameter("@UserCustFlag26", GetField("UserCustFlag26"));
				ds.AddParameter("@UserCustFlag27", GetField("UserCustFlag27"));
				ds.AddParameter("@UserCustFlag28", GetField("UserCustFlag28"));
				ds.AddParameter("@UserCustFlag29", GetField("UserCustFlag29"));
				ds.AddParameter("@UserCustFlag30", GetField("UserCustFlag30"));
				ds.AddParameter("@UserCustField01", GetField("UserCustField01"));
				ds.AddParameter("@UserCustField02", GetField("UserCustField02"));
				ds.AddParameter("@UserCustField03", GetField("UserCustField03"));
				ds.AddParameter("@UserCustField04", GetField("UserCustField04"));
				ds.AddParameter("@UserCustField05", GetField("UserCustField05"));
				ds.AddParameter("@UserCustField06", GetField("UserCustField06"));
				ds.AddParameter("@UserCustField07", GetField("UserCustField07"));
				ds.AddParameter("@UserCustField08", GetField("UserCustField08"));
				ds.AddParameter("@UserCustField09", GetField("UserCustField09"));
				ds.AddParameter("@UserCustField10", GetField("UserCustField10"));
				ds.AddParameter("@UserCustField11", GetField("UserCustField11"));
				ds.AddParameter("@UserCustField12", GetField("UserCustField12"));
				ds.AddParameter("@UserCustField13", GetField("UserCustField13"));
				ds.AddParameter("@UserCustField14", GetField("UserCustField14"));
				ds.AddParameter("@UserCustField15", GetField("UserCustField15"));
				ds.AddParameter("@UserCustField16", GetField("UserCustField16"));
				ds.AddParameter("@UserCustField17", GetField("UserCustField17"));
				ds.AddParameter("@UserCustField18", GetField("UserCustField18"));
				ds.AddParameter("@UserCustField19", GetField("UserCustField19"));
				ds.AddParameter("@UserCustField20", GetField("UserCustField20"));
				ds.AddParameter("@UserCustField21", GetField("UserCustField21"));
				ds.AddParameter("@UserCustField22", GetField("UserCustField22"));
				ds.AddParameter("@UserCustField23", GetField("UserCustField23"));
				ds.AddParameter("@UserCustField24", GetField("UserCustField24"));
				ds.AddParameter("@UserCustField25", GetField("UserCustField25"));
				ds.AddParameter("@UserCustField26", GetField("UserCustField26"));
				ds.AddParameter("@UserCustField27", GetField("UserCustField27"));
				ds.AddParameter("@UserCustField28", GetField("UserCustField28"));
				ds.AddParameter("@UserCustField29", GetField("UserCustField29"));
				ds.AddParameter("@UserCustField30", GetField("UserCustField30"));
				ds.AddParameter("@UserCustDate01", GetField("UserCustDate01"));
				ds.AddParameter("@UserCustDate02", GetField("UserCustDate02"));
				ds.AddParameter("@UserCustDate03", GetField("UserCustDate03"));
				ds.AddParameter("@UserCustDate04", GetField("UserCustDate04"));
				ds.AddParameter("@UserCustDate05", GetField("UserCustDate05"));
				ds.AddParameter("@UserCustDate06", GetField("UserCustDate06"));
				ds.AddParameter("@UserCustDate07", GetField("UserCustDate07"));
				ds.AddParameter("@UserCustDate08", GetField("UserCustDate08"));
				ds.AddParameter("@UserCustDate09", GetField("UserCustDate09"));
				ds.AddParameter("@UserCustDate10", GetField("UserCustDate10"));
				ds.AddParameter("@UserCustDate11", GetField("UserCustDate11"));
				ds.AddParameter("@UserCustDate12", GetField("UserCustDate12"));
				ds.AddParameter("@UserCustDate13", GetField("UserCustDate13"));
				ds.AddParameter("@UserCustDate14", GetField("UserCustDate14"));
				ds.AddParameter("@UserCustDate15", GetField("UserCustDate15"));
				ds.AddParameter("@UserCustDate16", GetField("UserCustDate16"));
				ds.AddParameter("@UserCustDate17", GetField("UserCustDate17"));
				ds.AddParameter("@UserCustDate18", GetField("UserCustDate18"));
				ds.AddParameter("@UserCustDate19", GetField("UserCustDate19"));
				ds.AddParameter("@UserCustDate20", GetField("UserCustDate20"));
				ds.AddParameter("@UserCustDate21", GetField("UserCustDate21"));
				ds.AddParameter("@UserCustDate22", GetField("UserCustDate22"));
				ds.AddParameter("@UserCustDate23", GetField("UserCustDate23"));
				ds.AddParameter("@UserCustDate24", GetField("UserCustDate24"));
				ds.AddParameter("@UserCustDate25", GetField("UserCustDate25"));
				ds.AddParameter("@UserCustDate26", GetField("UserCustDate26"));
				ds.AddParameter("@UserCustDate27", GetField("UserCustDate27"));
				ds.AddParameter("@UserCustDate28", GetField("UserCustDate28"));
				ds.AddParameter("@UserCustDate29", GetField("UserCustDate29"));
				ds.AddParameter("@UserCustDate30", GetField("UserCustDate30"));
				ds.AddParameter("@UserCustValue01", GetField("UserCustValue01"));
				ds.AddParameter("@UserCustValue02", GetField("UserCustValue02"));
				ds.AddParameter("@UserCustValue03", GetField("UserCustValue03"));
				ds.AddParameter("@UserCustValue04", GetField("UserCustValue04"));
				ds.AddParameter("@UserCustValue05", GetField("UserCustValue05"));
				ds.AddParameter("@UserCustValue06", GetField("UserCustValue06"));
				ds.AddParameter("@UserCustValue07", GetField("UserCustValue07"));
				ds.AddParameter("@UserCustValue08", GetField("UserCustValue08"));
				ds.AddParameter("@UserCustValue09", GetField("UserCustValue09"));
				ds.AddParameter("@UserCustValue10", GetField("UserCustValue10"));
				ds.AddParameter("@UserCustValue11", GetField("UserCustValue11"));
				ds.AddParameter("@UserCustValue12", GetField("UserCustValue12"));
				ds.AddParameter("@UserCustValue13", GetField("UserCustValue13"));
				ds.AddParameter("@UserCustValue14", GetField("UserCustValue14"));
				ds.AddParameter("@UserCustValue15", GetField("UserCustValue15"));
				ds.AddParameter("@UserCustValue16", GetField("UserCustValue16"));
				ds.AddParameter("@UserCustValue17", GetField("UserCustValue17"));
				ds.AddParameter("@UserCustValue18", GetField("UserCustValue18"));
				ds.AddParameter("@UserCustValue19", GetField("UserCustValue19"));
				ds.AddParameter("@UserCustValue20", GetField("UserCustValue20"));
				ds.AddParameter("@UserCustValue21", GetField("UserCustValue21"));
				ds.AddParameter("@UserCustValue22", GetField("UserCustValue22"));
				ds.AddParameter("@UserCustValue23", GetField("UserCustValue23"));
				ds.AddParameter("@UserCustValue24", GetField("UserCustValue24"));
				ds.AddParameter("@UserCustValue25", GetField("UserCustValue25"));
				ds.AddParameter("@UserCustValue26", GetField("UserCustValue26"));
				ds.AddParameter("@UserCustValue27", GetField("UserCustValue27"));
				ds.AddParameter("@UserCustValue28", GetField("UserCustValue28"));
				ds.AddParameter("@UserCustValue29", GetField("UserCustValue29"));
				ds.AddParameter("@UserCustValue30", GetField("UserCustValue30"));
				// Payroll, holiday, shore leave, benefit and active flags are sent as raw row
				// values, like the user fields above.
				ds.AddParameter("@PayrollID", GetField("PayrollID"));
				ds.AddParameter("@HolidayDays", GetField("HolidayDays"));
				ds.AddParameter("@HolidayAccrual", GetField("HolidayAccrual"));
				ds.AddParameter("@HolidayFlightDays", GetField("HolidayFlightDays"));
				ds.AddParameter("@ShoreLeaveAccrual", GetField("ShoreLeaveAccrual"));	
				ds.AddParameter("@UseShoreLeave", GetField("UseShoreLeave"));
                ds.AddParameter("@Benefits", GetField("Benefits"));
                ds.AddParameter("@ActiveContract", GetField("ActiveContract"));
                // ExpectedGrossRevenue is converted to decimal, unlike the raw values just above
                // it.
                ds.AddParameter("@ExpectedGrossRevenue", GetFieldAsDecimal("ExpectedGrossRevenue"));

				//Determin if current contract - between start and end date, no end date or past end
				if ((Helper.IsPastDate(GetFieldAsDateTime("StartDate"))) &&
					(Helper.IsNullDate(GetFieldAsDateTime("EndDate")) || Helper.IsFutureDate(GetFieldAsDateTime("EndDate")))) {
					// Example: a StartDate a week ago with no EndDate, or with an EndDate next
					// month, sends true; a StartDate tomorrow, or an EndDate last week, sends
					// false.
					ds.AddParameter("@IsActive", true);
				}
				else
					ds.AddParameter("@IsActive", false);

				// Execute returns whether the update procedure ran, and that becomes the
				// provisional result of Save.
				success = ds.Execute("Contract_UpdateByID");

				if (success)
				{
					// The audit update runs only after a successful write, so a failed save leaves
					// no audit entry.
					UpdateAudit();
				}

			}

            // A failed row update stops here, before any accounts synchronization is attempted.
            if (!success)
            {
                return false;
            }

			// With no agency selected, the method returns the update result directly, skipping
			// synchronization.
			int agencyID = GetFieldAsInt("AgencyID");

			// From here on, success depends on the accounts synchronization as well as on the row
			// update.
			if (agencyID != -1) 
			{
				int contractorID = GetFieldAsInt("ContractorID");
				// A contract without a contractor returns false here without adding any message to
				// errorList.
				if (contractorID == -1)
				{
					return false;
				}

				// The accounts link ID is stored on the contractor, not on the contract, so the
				// contractor is loaded just to read it.
				Contractor c = new Contractor(contractorID);
				int dbLinkID = c.GetFieldAsInt("AccountsDatabaseLinkID");

				// If agency has an attached Accounts Class, and there is no associated ID, then return false
				if (AccountsDatabaseLinkFactory.HasAccountsLink && dbLinkID == -1)
				{
					// This message is added only when an accounts link is configured; without one,
					// a -1 link ID goes on to the factory below.
					errorList.Add("The details for the agent assoicated with this contract could not be synchronized with the accounts database.");
					return false;
				}

				// Declared outside the try so the finally block can dispose whatever the factory
				// returned.
				AccountsDatabaseLink link = null;
				try 
				{
					//
					// Agency will synchronize itself automatically without this code, but we
					// do it here to keep good association routines within our program to make
					// reading it easier for when we add modules.
					
					link = AccountsDatabaseLinkFactory.GetClass(dbLinkID);
	
					// Save returns false if the agency sync or any cost centre sync fails.
					success = link.SynchronizeAgency(agencyID, ref errorList);

					// The agency reference supplies the prefix of each cost centre code built
					// below.
					Agency ag = new Agency(agencyID);
					string agRef = ag.GetFieldAsString("Reference");

					// Cost centres are synchronized only when the global ResourceNominalLedger
					// setting is on; otherwise the agency result alone decides success.
					if (Setting.Global.ResourceNominalLedger)
                    {
                        // Cost centres are created here
						ContractPayRateList cl = new ContractPayRateList(contractorID, this.IDOfContract);
						// One cost centre is synchronized per pay rate of this contractor and
						// contract; with no pay rates the loop does nothing and the agency result
						// stands.
						for (int i = 0; i < cl.Count; i++)
						{
							// The pay rate ID is formatted through the SWIFT(9) string extension
							// before its first six characters are taken.
							string payRateID = cl.GetFieldAsInt(i, "ID").ToString().SWIFT(9);
							// Builds the cost centre code from up to the first four characters of
							// the agency reference and the first six of the padded pay rate ID.
							// Substring throws if the padded ID is shorter than six, and the
							// exception escapes Save after the finally block runs.
							string pccode = agRef.Substring(0, Math.Min(4, agRef.Length)) + payRateID.Substring(0, 6);
							// SynchronizeCostCentre is called before the && test, so every pay
							// rate is attempted even after an earlier failure, while success stays
							// false once any step fails. For example, with an agency reference
							// "AGENCY1" the prefix is "AGEN", and with "AB" it is "AB".
							success = link.SynchronizeCostCentre(IDOfContract, pccode, ref errorList) && success;

						}
					}
				}
				finally 
				{
					// The link is null if GetClass threw, so it is disposed only when it was
					// created.
					if (link != null) 
					{
						link.Dispose();
					}
					// The contractor loaded before the try is released here on both the normal and
					// the exception path through the try.
					c.Dispose();
				}
			}

			// True only when the row update, the agency sync and every cost centre sync all
			// succeeded, or when the sync was skipped for lack of an agency.
			return success;
		}
		#endregion Saving

		#region Methods
		//
		// int New()
		//	  Executes the 'Contract_Add' stored procedure,
		//	  and returns the identifier of the created object.
		//
		public int New(int contractorID, bool createAsExemptFromVAT)
		{
			// Inserts a new contract row for the contractor through Contract_Add and returns its
			// ID from the @ID output parameter, or -1 if the procedure fails.
			using (DataObject ds = new DataObject())
			{
				ds.AddParameter("@ContractorID", contractorID);
				// The -1 seed is the value an output that is never written would keep, the same
				// sentinel Open rejects.
				ds.AddParameter("@ID", -1, ParameterDirection.Output);

				// BillAgency defaults to true when Helper.AllowMarine() is on and to false
				// otherwise. These parameter names have no @ prefix, unlike the others.
				if (Helper.AllowMarine())
				{
					ds.AddParameter("BillAgency", true);
				}
				else
				{
					ds.AddParameter("BillAgency", false);
				}

				int result = -1;
				// This Open overload returns success and fills result from the output parameter.
				if (ds.Open("Contract_Add", ref result))
				{
					return result;
				}

				// -1 on failure makes the constructor's following Open throw rather than load
				// nothing.
				return -1;
			}
		}

		//
		// bool Remove()
		//	  Returns the outcome of the stored procedure 'Contract_RemoveByID'.
		//
		public bool Remove(ref StringList errorList)
		{
			// Refuses to delete when any timesheet references the contract. Otherwise it runs
			// Contract_RemoveByID and returns whether that succeeded.
			using (DataObject ds = new DataObject())
			{
				int count = -1;

				// The timesheet count comes back through the @Result output parameter into count.
				ds.AddParameter("@ContractID", IDOfContract, ParameterDirection.Input);
				ds.AddParameter("@Result", -1, ParameterDirection.Output);
				ds.Open("Timesheet_GetCountForContract", ref count);

				// Only a count above zero blocks the delete; it adds ERROR_CANTDELETECONTRACT and
				// returns false without touching the row.
				if (count > 0)
				{
					errorList.Add(Contract.ERROR_CANTDELETECONTRACT);
					return false;
				}

			}

			// The delete uses a second DataObject so it starts with no leftover parameters from
			// the count query.
			using (DataObject deleteContract = new DataObject())
			{
				deleteContract.AddParameter("@ID", IDOfContract, ParameterDirection.Input);
				return (deleteContract.Execute("Contract_RemoveByID"));
			}
		}

		/// <summary>
		/// Maps the selected pay frequency's Description text to the enum by exact, case-sensitive
		/// comparison. For example, "4-Weekly" gives FourWeekly, while "weekly" or a missing row
		/// gives None.
		/// </summary>
		public PayFrequency.PayFrequnecyTypes GetPayFrequencyType()
		{
			using (DataObject ds = new DataObject())
			{
				// OpenTable loads the PayFrequency row with the contract's PayFrequencyID, so the
				// description always reflects the stored frequency rather than the list built by
				// Open.
				ds.OpenTable("PayFrequency", GetFieldAsInt("PayFrequencyID"));
				if (ds.GetFieldAsString("Description") == "Weekly")
				{
					return PayFrequency.PayFrequnecyTypes.Weekly;
				}
				if (ds.GetFieldAsString("Description") == "Fortnightly")
				{
					return PayFrequency.PayFrequnecyTypes.Fortnightly;
				}
				if (ds.GetFieldAsString("Description") == "4-Weekly")
				{
					return PayFrequency.PayFrequnecyTypes.FourWeekly;
				}
				if (ds.GetFieldAsString("Description") == "Monthly")
				{
					return PayFrequency.PayFrequnecyTypes.Monthly;
				}
				if (ds.GetFieldAsString("Description") == "Quarterly")
				{
					return PayFrequency.PayFrequnecyTypes.Quarterly;
				}
				if (ds.GetFieldAsString("Description") == "Annually")
				{
					return PayFrequency.PayFrequnecyTypes.Annually;
				}

				// Any description other than the six listed, including an empty one, falls through
				// to None.
				return PayFrequency.PayFrequnecyTypes.None;
			}
		}

		/// <summary>
		/// Returns the number of timesheets linked to this contract, using the same procedure as
		/// Remove.
		/// </summary>
		public int GetCountOfTimehseetsForContract()
		{
			// Stays -1 when the procedure does not set the output, so callers can tell a failed
			// query from a count of zero.
			int count = -1;

			using (DataObject ds = new DataObject())
			{
				ds.AddParameter("@ContractID", IDOfContract, ParameterDirection.Input);
				ds.AddParameter("@Result", -1, ParameterDirection.Output);
				ds.Open("Timesheet_GetCountForContract", ref count);
			}

			return count;
		}

		/// <summary>
		/// Asks the database to copy template pay rates for the agency onto this contract, as of
		/// its start date. Missing prerequisites are reported through errorList, and database
		/// failures are only logged.
		/// </summary>
		public void FillPayRatesFromTemplate(ref StringList errorList)
		{
			// Only the first missing prerequisite is reported: the agency check returns before the
			// start date is checked.
			if (GetFieldAsInt("AgencyID") == -1)
			{
				errorList.Add(Setting.Global.AgencyNameSingular + " needs to be selected before pulling in the template");
				return;
			}
			else if (Helper.IsNullDate(GetFieldAsDateTime("StartDate")))
			{
				errorList.Add("Start Date needs to be selected before pulling in the template");
				return;
			}
		
			// Declared outside the try so the finally block can dispose it even when construction
			// or the call throws.
			DataObject ds=null;
			try
			{
				ds = new DataObject();
				ds.AddParameter("@AgencyID", GetFieldAsInt("AgencyID"));
				// The contract ID is read from the row's ID field here, not from IDOfContract as
				// elsewhere.
				ds.AddParameter("@ContractID", GetFieldAsInt("ID"));
				ds.AddParameter("@StartDate", GetFieldAsDateTime("StartDate"));

				// Execute's return value is discarded, so a procedure that reports failure leaves
				// the caller no sign of it.
				ds.Execute("Contract_FillPayRatesFromTemplate");
			}
			catch(Exception ex)
			{
				// Exceptions are logged and swallowed, and nothing is added to errorList, so the
				// caller sees the same outcome as success.
				Log.AddException(ex);
			}
			finally
			{
				if(ds!=null)
				{
					ds.Dispose();
				}
			}
		}
		#endregion Methods

		#region Private Methods
		/// <summary>
		/// Writes the stored document bytes to a new temporary file and opens it with the shell; an
		/// empty blob opens nothing.
		/// </summary>
		public void ViewDocument()
		{
			// A new GUID names each file, so repeated views never overwrite one another. The file
			// is always given a .pdf extension, whatever the bytes are.
			string randomFile = Helper.GetTempDocumentsFolder() + System.Guid.NewGuid().ToString() + ".pdf";
						
			using (MemoryStream ms = GetFieldAsMemoryStream("DocumentBlob"))
			{
				// No file is created when the blob is empty, so nothing is started either.
				if (ms.Length == 0)
				{
					return;
				}
				// FileMode.Create would replace an existing file; the GUID name makes that case
				// practically impossible.
				using (FileStream fs = new FileStream(randomFile, FileMode.Create))
				{
					// Convert.ToInt32 throws OverflowException for a stream longer than
					// int.MaxValue bytes.
					fs.Write(ms.ToArray(), 0, Convert.ToInt32(ms.Length));
				}
			}

			// Process.Start hands the path to the operating system, which opens it with the
			// program registered for .pdf files.
			System.Diagnostics.Process.Start(randomFile);			
		}	

		
		/// <summary>
		/// True when the reference is blank or not used by another contract. False when
		/// Contract_DoesReferenceExist finds a match or the query itself fails.
		/// </summary>
		private bool IsReferenceValid()
		{
			// Blank references count as valid here because Validate reports blanks separately and
			// Save generates one.
			if (GetFieldAsString("Reference").Trim() == String.Empty) 
			{
				return true;
			}
			DataObject reference = new DataObject();
			bool result = false;
			try
			{
				reference.AddParameter("@ID", GetFieldAsString("ID"));
				reference.AddParameter("@Reference", GetFieldAsString("Reference"));
				// The procedure receives this contract's ID alongside the reference and returns a
				// boolean through @Result, true when the reference is already taken.
				reference.AddParameter("@Result", false, ParameterDirection.Output);
				// The result is inverted: the procedure reports existence, while this method
				// reports validity.
				if (reference.Open("Contract_DoesReferenceExist", ref result))
				{
					return !result;
				}
				else
				{
					// A failed query is treated as invalid, so Validate reports a duplicate
					// reference when the check could not run.
					return false;
				}

			}
			finally
			{
				if (reference != null)
				{
					reference.Dispose();
				}
			}
		}

		/// <summary>
		/// Returns the existing reference unchanged when one is set. Otherwise it asks
		/// Contract_GetNextReference for the next one and returns an empty string if that fails.
		/// </summary>
		private string GetNewReference()
		{
			// Save calls this only for a blank reference, so this branch matters only for other
			// callers.
			if (GetFieldAsString("Reference").Trim() != String.Empty) 
			{
				return GetFieldAsString("Reference");
			}

			DataObject reference = new DataObject();
			string result = string.Empty;
			try
			{
				// The output is seeded with -1 but read back into a string through the Open
				// overload.
				reference.AddParameter("@Result", -1, ParameterDirection.Output);
				if (reference.Open("Contract_GetNextReference", ref result))
				{
					return result;
				}
				else
				{
					// An empty string on failure means Save writes a blank reference.
					return string.Empty;
				}
			}
			finally
			{
				if (reference != null)
				{
					reference.Dispose();
				}
			}

		}

        public int CopyContract(bool CloseContract)
        {
            using (DataObject copyContract = new DataObject())
            {

                // 0, not the -1 that New uses, signals failure here and in CopyWizard.
                int result = 0;
                copyContract.AddParameter("@ID", this.ID);
                copyContract.AddParameter("@CloseContract", CloseContract);
                copyContract.AddParameter("@NewID", -1, ParameterDirection.Output);

                // Only the stored row is copied; unsaved edits on this instance are not passed to
                // the procedure.
                if (copyContract.Open("Contract_CopyContract", ref result))
                {
                    return result;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Creates a follow-on contract from this one's current field values, including unsaved
        /// edits. It can end the existing contract with the given contract end and latest payroll
        /// dates, and returns the new ID or 0 on failure.
        /// </summary>
        public int CopyWizard(bool EndExistingContract, SqlDateTime ExistingContractEndDate, SqlDateTime ExistingLatestPayrollDate)
        {

            using (DataObject copyWizard = new DataObject())
            {

                int result = 0;
                // The ID and the flag for ending the existing contract come first, followed by the
                // two dates that the existing contract takes when it is ended.
                copyWizard.AddParameter("@ID", this.ID);
                copyWizard.AddParameter("@CloseContract", EndExistingContract);
                copyWizard.AddParameter("@ExistingContractEndDate", ExistingContractEndDate);
                copyWizard.AddParameter("@ExistingLatestPayrollDate", ExistingLatestPayrollDate);
                // The new contract's ID comes back through this output, seeded with -1 and read
                // into result by Open.
                copyWizard.AddParameter("@NewID", -1, ParameterDirection.Output);

                // From here the current in-memory field values are sent, so the copy reflects what
                // is on screen rather than what was last saved.
                copyWizard.AddParameter("@AgencyID", this.GetFieldAsInt("AgencyID"));
                copyWizard.AddParameter("@ClientID", this.GetFieldAsInt("ClientID"));
                copyWizard.AddParameter("@ContractStartDate", this.GetField("ContractStartDate"));
                copyWizard.AddParameter("@ContractEndDate", this.GetField("ContractEndDate"));
                copyWizard.AddParameter("@CurrencyID", this.GetFieldAsInt("CurrencyID"));
                copyWizard.AddParameter("@PaySchemeID", this.GetFieldAsInt("PaySchemeID"));
                copyWizard.AddParameter("@PayFrequencyID", this.GetFieldAsInt("PayFrequencyID"));
                copyWizard.AddParameter("@StartDate", this.GetFieldAsDateTime("StartDate"));
                copyWizard.AddParameter("@EndDate", this.GetFieldAsDateTime("EndDate"));
                copyWizard.AddParameter("@PayrollID", this.GetField("PayrollID"));
                copyWizard.AddParameter("@NIAdmin", this.GetFieldAsDecimal("NIAdmin"));
                copyWizard.AddParameter("@FirstPayDate", this.GetFieldAsDateTime("FirstPayDate"));
                copyWizard.AddParameter("@Role", this.GetFieldAsString("Role"));
                copyWizard.AddParameter("@ContractTypeID", this.GetFieldAsString("ContractTypeID"));
                copyWizard.AddParameter("@AdminFee", this.GetField("AdminFee"));
                copyWizard.AddParameter("@IsAdminFeeFixedValue", this.GetField("IsAdminFeeFixedValue"));
                copyWizard.AddParameter("@IsStudent", this.GetFieldAsBool("IsStudent"));
                copyWizard.AddParameter("@Benefits", this.GetField("Benefits"));
                copyWizard.AddParameter("@HolidayAccrual", this.GetField("HolidayAccrual"));
                copyWizard.AddParameter("@HolidayFlightDays", this.GetField("HolidayFlightDays"));
                copyWizard.AddParameter("@ShoreLeaveAccrual", this.GetField("ShoreLeaveAccrual"));
                copyWizard.AddParameter("@Repatriation", this.GetFieldAsString("Repatriation"));
                copyWizard.AddParameter("@Notes", this.GetFieldAsString("Notes"));
                copyWizard.AddParameter("@Comments", this.GetFieldAsString("Comments"));
                copyWizard.AddParameter("@UserField4", this.GetField("UserField4"));
                copyWizard.AddParameter("@UserField5", this.GetField("UserField5"));
                copyWizard.AddParameter("@UserField6", this.GetField("UserField6"));
                copyWizard.AddParameter("@UserField7", this.GetField("UserField7"));
                copyWizard.AddParameter("@UserField8", this.GetField("UserField8"));
                copyWizard.AddParameter("@UserField9", this.GetField("UserField9"));
                copyWizard.AddParameter("@UserField10", this.GetField("UserField10"));
                copyWizard.AddParameter("@UserDate01", this.GetField("UserDate01"));
                copyWizard.AddParameter("@UserDate02", this.GetField("UserDate02"));
                copyWizard.AddParameter("@UserDate03", this.GetField("UserDate03"));
                copyWizard.AddParameter("@UserDate04", this.GetField("UserDate04"));
                copyWizard.AddParameter("@UserDate05", this.GetField("UserDate05"));
                copyWizard.AddParameter("@UserDate06", this.GetField("UserDate06"));
                copyWizard.AddParameter("@UserDate07", this.GetField("UserDate07"));
                copyWizard.AddParameter("@UserDate08", this.GetField("UserDate08"));
                copyWizard.AddParameter("@UserDate09", this.GetField("UserDate09"));
                copyWizard.AddParameter("@UserDate10", this.GetField("UserDate10"));
                copyWizard.AddParameter("@UserValue01", this.GetField("UserValue01"));
                copyWizard.AddParameter("@UserValue02", this.GetField("UserValue02"));
                copyWizard.AddParameter("@UserValue03", this.GetField("UserValue03"));
                copyWizard.AddParameter("@UserValue04", this.GetField("UserValue04"));
                copyWizard.AddParameter("@UserValue05", this.GetField("UserValue05"));
                copyWizard.AddParameter("@UserValue06", this.GetField("UserValue06"));
                copyWizard.AddParameter("@UserValue07", this.GetField("UserValue07"));
                copyWizard.AddParameter("@UserValue08", this.GetField("UserValue08"));
                copyWizard.AddParameter("@UserValue09", this.GetField("UserValue09"));
                copyWizard.AddParameter("@UserValue10", this.GetField("UserValue10"));
                copyWizard.AddParameter("@UserFlag01", this.GetField("UserFlag01"));
                copyWizard.AddParameter("@UserFlag02", this.GetField("UserFlag02"));
                copyWizard.AddParameter("@UserFlag03", this.GetField("UserFlag03"));
                copyWizard.AddParameter("@UserFlag04", this.GetField("UserFlag04"));
                copyWizard.AddParameter("@UserFlag05", this.GetField("UserFlag05"));
                copyWizard.AddParameter("@UserFlag06", this.GetField("UserFlag06"));
                copyWizard.AddParameter("@UserFlag07", this.GetField("UserFlag07"));
                copyWizard.AddParameter("@UserFlag08", this.GetField("UserFlag08"));
                copyWizard.AddParameter("@UserFlag09", this.GetField("UserFlag09"));
                copyWizard.AddParameter("@UserFlag10", this.GetField("UserFlag10"));
                copyWizard.AddParameter("@UserCustFlag01", this.GetField("UserCustFlag01"));
                copyWizard.AddParameter("@UserCustFlag02", this.GetField("UserCustFlag02"));
                copyWizard.AddParameter("@UserCustFlag03", this.GetField("UserCustFlag03"));
                copyWizard.AddParameter("@UserCustFlag04", this.GetField("UserCustFlag04"));
                copyWizard.AddParameter("@UserCustFlag05", this.GetField("UserCustFlag05"));
                copyWizard.AddParameter("@UserCustFlag06", this.GetField("UserCustFlag06"));
                copyWizard.AddParameter("@UserCustFlag07", this.GetField("UserCustFlag07"));
                copyWizard.AddParameter("@UserCustFlag08", this.GetField("UserCustFlag08"));
                copyWizard.AddParameter("@UserCustFlag09", this.GetField("UserCustFlag09"));
                copyWizard.AddParameter("@UserCustFlag10", this.GetField("UserCustFlag10"));
                copyWizard.AddParameter("@UserCustFlag11", this.GetField("UserCustFlag11"));
                copyWizard.AddParameter("@UserCustFlag12", this.GetField("UserCustFlag12"));
                copyWizard.AddParameter("@UserCustFlag13", this.GetField("UserCustFlag13"));
                copyWizard.AddParameter("@UserCustFlag14", this.GetField("UserCustFlag14"));
                copyWizard.AddParameter("@UserCustFlag15", this.GetField("UserCustFlag15"));
                copyWizard.AddParameter("@UserCustFlag16", this.GetField("UserCustFlag16"));
                copyWizard.AddParameter("@UserCustFlag17", this.GetField("UserCustFlag17"));
                copyWizard.AddParameter("@UserCustFlag18", this.GetField("UserCustFlag18"));
                copyWizard.AddParameter("@UserCustFlag19", this.GetField("UserCustFlag19"));
                copyWizard.AddParameter("@UserCustFlag20", this.GetField("UserCustFlag20"));
                copyWizard.AddParameter("@UserCustFlag21", this.GetField("UserCustFlag21"));
                copyWizard.AddParameter("@UserCustFlag22", this.GetField("UserCustFlag22"));
                copyWizard.AddParameter("@UserCustFlag23", this.GetField("UserCustFlag23"));
                copyWizard.AddParameter("@UserCustFlag24", this.GetField("UserCustFlag24"));
                copyWizard.AddParameter("@UserCustFlag25", this.GetField("UserCustFlag25"));
                copyWizard.AddParameter("@UserCustFlag26", this.GetField("UserCustFlag26"));
                copyWizard.AddParameter("@UserCustFlag27", this.GetField("UserCustFlag27"));
                copyWizard.AddParameter("@UserCustFlag28", this.GetField("UserCustFlag28"));
                copyWizard.AddParameter("@UserCustFlag29", this.GetField("UserCustFlag29"));
                copyWizard.AddParameter("@UserCustFlag30", this.GetField("UserCustFlag30"));
                copyWizard.AddParameter("@UserCustField01", this.GetField("UserCustField01"));
                copyWizard.AddParameter("@UserCustField02", this.GetField("UserCustField02"));
                copyWizard.AddParameter("@UserCustField03", this.GetField("UserCustField03"));
                copyWizard.AddParameter("@UserCustField04", this.GetField("UserCustField04"));
                copyWizard.AddParameter("@UserCustField05", this.GetField("UserCustField05"));
                copyWizard.AddParameter("@UserCustField06", this.GetField("UserCustField06"));
                copyWizard.AddParameter("@UserCustField07", this.GetField("UserCustField07"));
                copyWizard.AddParameter("@UserCustField08", this.GetField("UserCustField08"));
                copyWizard.AddParameter("@UserCustField09", this.GetField("UserCustField09"));
                copyWizard.AddParameter("@UserCustField10", this.GetField("UserCustField10"));
                copyWizard.AddParameter("@UserCustField11", this.GetField("UserCustField11"));
                copyWizard.AddParameter("@UserCustField12", this.GetField("UserCustField12"));
                copyWizard.AddParameter("@UserCustField13", this.GetField("UserCustField13"));
                copyWizard.AddParameter("@UserCustField14", this.GetField("UserCustField14"));
                copyWizard.AddParameter("@UserCustField15", this.GetField("UserCustField15"));
                copyWizard.AddParameter("@UserCustField16", this.GetField("UserCustField16"));
                copyWizard.AddParameter("@UserCustField17", this.GetField("UserCustField17"));
                copyWizard.AddParameter("@UserCustField18", this.GetField("UserCustField18"));
                copyWizard.AddParameter("@UserCustField19", this.GetField("UserCustField19"));
                copyWizard.AddParameter("@UserCustField20", this.GetField("UserCustField20"));
                copyWizard.AddParameter("@UserCustField21", this.GetField("UserCustField21"));
                copyWizard.AddParameter("@UserCustField22", this.GetField("UserCustField22"));
                copyWizard.AddParameter("@UserCustField23", this.GetField("UserCustField23"));
                copyWizard.AddParameter("@UserCustField24", this.GetField("UserCustField24"));
                copyWizard.AddParameter("@UserCustField25", this.GetField("UserCustField25"));
                copyWizard.AddParameter("@UserCustField26", this.GetField("UserCustField26"));
                copyWizard.AddParameter("@UserCustField27", this.GetField("UserCustField27"));
                copyWizard.AddParameter("@UserCustField28", this.GetField("UserCustField28"));
                copyWizard.AddParameter("@UserCustField29", this.GetField("UserCustField29"));
                copyWizard.AddParameter("@UserCustField30", this.GetField("UserCustField30"));
                copyWizard.AddParameter("@UserCustDate01", this.GetField("UserCustDate01"));
                copyWizard.AddParameter("@UserCustDate02", this.GetField("UserCustDate02"));
                copyWizard.AddParameter("@UserCustDate03", this.GetField("UserCustDate03"));
                copyWizard.AddParameter("@UserCustDate04", this.GetField("UserCustDate04"));
                copyWizard.AddParameter("@UserCustDate05", this.GetField("UserCustDate05"));
                copyWizard.AddParameter("@UserCustDate06", this.GetField("UserCustDate06"));
                copyWizard.AddParameter("@UserCustDate07", this.GetField("UserCustDate07"));
                copyWizard.AddParameter("@UserCustDate08", this.GetField("UserCustDate08"));
                copyWizard.AddParameter("@UserCustDate09", this.GetField("UserCustDate09"));
                copyWizard.AddParameter("@UserCustDate10", this.GetField("UserCustDate10"));
                copyWizard.AddParameter("@UserCustDate11", this.GetField("UserCustDate11"));
                copyWizard.AddParameter("@UserCustDate12", this.GetField("UserCustDate12"));
                copyWizard.AddParameter("@UserCustDate13", this.GetField("UserCustDate13"));
                copyWizard.AddParameter("@UserCustDate14", this.GetField("UserCustDate14"));
                copyWizard.AddParameter("@UserCustDate15", this.GetField("UserCustDate15"));
                copyWizard.AddParameter("@UserCustDate16", this.GetField("UserCustDate16"));
                copyWizard.AddParameter("@UserCustDate17", this.GetField("UserCustDate17"));
                copyWizard.AddParameter("@UserCustDate18", this.GetField("UserCustDate18"));
                copyWizard.AddParameter("@UserCustDate19", this.GetField("UserCustDate19"));
                copyWizard.AddParameter("@UserCustDate20", this.GetField("UserCustDate20"));
                copyWizard.AddParameter("@UserCustDate21", this.GetField("UserCustDate21"));
                copyWizard.AddParameter("@UserCustDate22", this.GetField("UserCustDate22"));
                copyWizard.AddParameter("@UserCustDate23", this.GetField("UserCustDate23"));
                copyWizard.AddParameter("@UserCustDate24", this.GetField("UserCustDate24"));
                copyWizard.AddParameter("@UserCustDate25", this.GetField("UserCustDate25"));
                copyWizard.AddParameter("@UserCustDate26", this.GetField("UserCustDate26"));
                copyWizard.AddParameter("@UserCustDate27", this.GetField("UserCustDate27"));
                copyWizard.AddParameter("@UserCustDate28", this.GetField("UserCustDate28"));
                copyWizard.AddParameter("@UserCustDate29", this.GetField("UserCustDate29"));
                copyWizard.AddParameter("@UserCustDate30", this.GetField("UserCustDate30"));
                copyWizard.AddParameter("@UserCustValue01", this.GetField("UserCustValue01"));
                copyWizard.AddParameter("@UserCustValue02", this.GetField("UserCustValue02"));
                copyWizard.AddParameter("@UserCustValue03", this.GetField("UserCustValue03"));
                copyWizard.AddParameter("@UserCustValue04", this.GetField("UserCustValue04"));
                copyWizard.AddParameter("@UserCustValue05", this.GetField("UserCustValue05"));
                copyWizard.AddParameter("@UserCustValue06", this.GetField("UserCustValue06"));
                copyWizard.AddParameter("@UserCustValue07", this.GetField("UserCustValue07"));
                copyWizard.AddParameter("@UserCustValue08", this.GetField("UserCustValue08"));
                copyWizard.AddParameter("@UserCustValue09", this.GetField("UserCustValue09"));
                copyWizard.AddParameter("@UserCustValue10", this.GetField("UserCustValue10"));
                copyWizard.AddParameter("@UserCustValue11", this.GetField("UserCustValue11"));
                copyWizard.AddParameter("@UserCustValue12", this.GetField("UserCustValue12"));
                copyWizard.AddParameter("@UserCustValue13", this.GetField("UserCustValue13"));
                copyWizard.AddParameter("@UserCustValue14", this.GetField("UserCustValue14"));
                copyWizard.AddParameter("@UserCustValue15", this.GetField("UserCustValue15"));
                copyWizard.AddParameter("@UserCustValue16", this.GetField("UserCustValue16"));
                copyWizard.AddParameter("@UserCustValue17", this.GetField("UserCustValue17"));
                copyWizard.AddParameter("@UserCustValue18", this.GetField("UserCustValue18"));
                copyWizard.AddParameter("@UserCustValue19", this.GetField("UserCustValue19"));
                copyWizard.AddParameter("@UserCustValue20", this.GetField("UserCustValue20"));
                copyWizard.AddParameter("@UserCustValue21", this.GetField("UserCustValue21"));
                copyWizard.AddParameter("@UserCustValue22", this.GetField("UserCustValue22"));
                copyWizard.AddParameter("@UserCustValue23", this.GetField("UserCustValue23"));
                copyWizard.AddParameter("@UserCustValue24", this.GetField("UserCustValue24"));
                copyWizard.AddParameter("@UserCustValue25", this.GetField("UserCustValue25"));
                copyWizard.AddParameter("@UserCustValue26", this.GetField("UserCustValue26"));
                copyWizard.AddParameter("@UserCustValue27", this.GetField("UserCustValue27"));
                copyWizard.AddParameter("@UserCustValue28", this.GetField("UserCustValue28"));
                copyWizard.AddParameter("@UserCustValue29", this.GetField("UserCustValue29"));
                copyWizard.AddParameter("@UserCustValue30", this.GetField("UserCustValue30"));

                // The Open overload fills result from the @NewID output when the procedure
                // succeeds.
                if (copyWizard.Open("Contract_CopyWizard", ref result))
                {
                    return result;
                }
                else
                {
                    return 0;
                }
            }
        }


        #endregion

        /// <summary>
        /// Reports whether the given contract uses a MaltaSS payment scheme, comparing enum names
        /// the same way Validate does.
        /// </summary>
        public static bool IsContractMalta(int ContractID)
        {
			// A full Contract is loaded, with all its lookup lists, just to read PaySchemeID. The
			// using block disposes it afterwards, and an ID that loads nothing fails inside Open.
			using (Contract c = new Contract(ContractID))
			{
				return ContractorPaymentScheme.SchemeTypes.MaltaSS.ToString() == ContractorPaymentScheme.GetSchemeTypeFromSchemeID(c.GetFieldAsInt("PaySchemeID")).ToString();
			}
        }


    }
}
