/*
 * Manages one allocation of an agency payment against an agency invoice and the work that follows
 * it. That work is writing the amount, creating contractor payments for the invoice's timesheets,
 * posting to the accounts database and exporting an internal bank file. The allocation row is
 * inserted by the two-ID constructor or loaded by ID, and Open reads it from
 * AgencyPaymentAllocation_GetByID. The related invoice, payment and agency are opened lazily from
 * the row's fields and cached in private fields. Save runs Validate, SaveAllocation,
 * CreateContractorPayments, the accounts database call and CreateInternalBankFiles in that order,
 * and deletes the allocation row when its result is false. A payment ID of 0 marks an allocation
 * with no linked payment.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using System.Transactions;


namespace Cello
{
	public class AgencyPaymentAllocation : DataObject
	{
		#region Private Fields

		private int IDOfAgencyPaymentAllocation;
		private Agency _Agency;
		private AgencyInvoice _AgencyInvoice;
		private AgencyPayment _AgencyPayment;
		#endregion

		#region Public Properties

		public int ID
		{
			get
			{
				return IDOfAgencyPaymentAllocation;
			}
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// The agency ID comes from the invoice, so reading it opens the invoice if it is not
		/// already cached.
		/// </summary>
		private int IDofAgency
		{
			get
			{
				return agencyInvoice.GetFieldAsInt("AgencyID");
			}
		}
		/// <summary>
		/// Opened on first use and cached; later reads reuse the same instance.
		/// </summary>
		private Agency agency
		{
			get
			{
				if (_Agency == null)
				{
					_Agency = new Agency(IDofAgency);
				}
				return _Agency;
			}
		}

		private int agencyInvoiceID
		{
			get
			{
				return GetFieldAsInt("AgencyInvoiceID");
			}
		}
		private AgencyInvoice agencyInvoice
		{
			get
			{
				if (_AgencyInvoice == null)
				{
					_AgencyInvoice = new AgencyInvoice(agencyInvoiceID);
				}
				return _AgencyInvoice;
			}
		}
		private string AgencyInvoiceReference
		{
			get
			{
				return agencyInvoice.GetFieldAsString("Reference");
			}
		}
		private int agencyPaymentID
		{
			get
			{
				return GetFieldAsInt("AgencyPaymentID");
			}
		}
		private AgencyPayment agencyPayment
		{
			get
			{
				if (_AgencyPayment == null)
				{
					_AgencyPayment = new AgencyPayment(agencyPaymentID);
				}
				return _AgencyPayment;
			}
		}

		#endregion

		#region Destructor

		~AgencyPaymentAllocation()
		{
			Dispose(false);
		}

		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(true);
		}

		protected override void Dispose(bool isDisposing)
		{
			// Exit if already disposed
			if (disposed)
			{
				return;
			}

			base.Dispose(isDisposing);

			// Mark it as disposed
			disposed = true;
		}

		#endregion

		#region Messages

		public const string QUERY_REMOVEPAYMENTALLOCATION = "Would you like to remove this payment?";

		public const string ERROR_CANTDELETEPAYMENTALLOCATION = "This item cannot be removed because it has been allocated against an invoice.";
		public const string ERROR_PAYMENTEXCEEDSINVOICE = "Value cannot be greater than the remaining invoice balance.";
		public const string ERROR_PAYMENTEXCEEDSREMAININGAMT = "Value cannot exceed the remaining payment amount.";
		public const string ERROR_CANTSYNCHPAYMENT = "The details for the payment could not be synchronized with the accounts database.";
		/// <summary>
		/// Defaults to true; only the two-ID constructor clears it, when the payment ID is 0.
		/// </summary>
		private bool HasLinkedPayment = true;
		#endregion

		#region Constructor

		public AgencyPaymentAllocation(int agencyPaymentID, int agencyInvoiceID)
		{
			if (agencyInvoiceID == -1)
			{
				throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "agencyInvoiceID", nameOfQuery);
			}
			// if agency payment id is equal to zero then the agency invoice has been credited completely 
			// so no linked payment should be created
			if (agencyPaymentID == -1)
			{
				throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "agencyPaymentID", nameOfQuery);
			}
			if (agencyPaymentID == 0)
			{
				HasLinkedPayment = false;
			}
			NewlyCreated = true;
			// The row is inserted immediately; if the insert fails, New returns -1 and Open
			// throws.
			IDOfAgencyPaymentAllocation = New(agencyPaymentID, agencyInvoiceID);

			Open();
		}

		public AgencyPaymentAllocation(int ID)
		{
			if (ID == -1)
			{
				throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "ID", nameOfQuery);
			}

			NewlyCreated = false;
			IDOfAgencyPaymentAllocation = ID;

			Open();
		}
		#endregion

		#region Methods

		#region Overridden Methods

		public override bool Open()
		{
			if (IDOfAgencyPaymentAllocation == -1)
			{
				throw Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfAgencyPaymentAllocation", nameOfQuery);
			}

			AddParameter("@ID", IDOfAgencyPaymentAllocation);
			return Open("AgencyPaymentAllocation_GetByID");
		}

		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear();

			bool validated = true;

			#region if no amount entered

			if (!Helper.IsValidDecimal(
					GetFieldAsDecimal("Amount")) ||
					GetFieldAsDecimal("Amount") == 0)
			{
				errorList.Add("Amount: Field cannot be blank.");
				validated = false;
			}

			#endregion

			#region if negative amount entered

			if (GetFieldAsDecimal("Amount") < 0)
			{
				errorList.Add("Amount: Field cannot be a negative.");
				validated = false;
			}

			#endregion

			// Read into locals here; only the payment ID is used, to open the payment.
			int agencyPaymentID = GetFieldAsInt("AgencyPaymentID");
			int agencyInvoiceID = GetFieldAsInt("AgencyInvoiceID");

			AgencyPayment agencyPayment = null;

			try
			{
				// Without a linked payment only the invoice limit applies. For example, with 200
				// left on the payment and 150 unpaid on the invoice, an amount of 180 fails the
				// invoice check only.
				if (HasLinkedPayment)
				{


					agencyPayment = new AgencyPayment(agencyPaymentID);
					decimal paymentAmount = agencyPayment.CalculateRemainingAmount();
					if (GetFieldAsDecimal("Amount") > paymentAmount)
					{
						errorList.Add("Amount: " + ERROR_PAYMENTEXCEEDSREMAININGAMT);
						validated = false;
					}
				}
				decimal invoiceAmount = agencyInvoice.CalculateUnpaidAmount();
				if (GetFieldAsDecimal("Amount") > invoiceAmount)
				{
					errorList.Add("Amount: " + ERROR_PAYMENTEXCEEDSINVOICE);
					validated = false;
				}
			}
			finally
			{
				if (agencyPayment != null)
				{
					agencyPayment.Dispose();
				}
				if (agencyPayment != null)
				{
					agencyPayment.Dispose();
				}
			}
			isValidated = validated;
			return validated;
		}

		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
			{
				return false;
			}

			bool saved = false;
			// For an existing allocation, work only goes ahead when Amount differs from the
			// originally loaded version.
			if (!NewlyCreated)
			{

				// check that allocated amount has been changed
				DataColumn column = dataSet.Tables[0].Columns["Amount"];
				DataRow row = dataSet.Tables[0].Rows[0];
				string value1 = String.Empty;
				string value2 = String.Empty;
				// Values are compared as strings, for example "100.00" against "120.00". With no
				// original version the old value stays empty, so any non-empty amount counts as
				// changed.
				if (dataSet.Tables[0].Rows[0].HasVersion(DataRowVersion.Original))
				{
					value1 = row[column, DataRowVersion.Original].ToString();
				}
				value2 = GetFieldAsString("Amount");
				if (value1 != value2)
				{
					saved = true;
				}
			}
			// Despite its name, true here means the steps succeeded. False makes the finally block
			// add ERROR_CANTSYNCHPAYMENT and delete this allocation row through RemoveNew.
			bool error = false;
			try
			{
				// Save if newly create or if amount has changed
				if (NewlyCreated || saved)
				{
					int contractorID = -1;
					bool IsDirectBilling = false;
					contractorID = agencyInvoice.GetFieldAsInt("ContractorID");
					// A contractor ID of 0 marks a direct-billed invoice, whose accounts database
					// is taken from the agency instead of the contractor.
					if (contractorID == 0)
					{
						IsDirectBilling = true;
					}

					if (HasLinkedPayment)
					{
						error = SaveAllocation();
						// Contractor payments are attempted before the accounts database is
						// touched. If they fail, the result is false and the rollback in finally
						// runs.
						if (CreateContractorPayments(ref errorList))
						{
							// Add the payment to the accounts database if it is new,
							// otherwise replace it
							int accountsDatabaseLinkID;
							if (IsDirectBilling)
							{

								accountsDatabaseLinkID = Agency.GetIDOfLinkedACsDatabase(IDofAgency);
							}
							else
							{
								accountsDatabaseLinkID = Contractor.GetIDOfLinkedACsDatabase(contractorID);
							}


							using (AccountsDatabaseLink accountsDatabaseLink = AccountsDatabaseLinkFactory.GetClass(accountsDatabaseLinkID))
							{
								if (NewlyCreated)
								{
									error = accountsDatabaseLink.CreateAgencyPayment(this, ref errorList);
								}
								else
								{
									// remove link payment and create new one from scratch
									if (saved)
									{
										// An edited allocation is first removed from the accounts
										// database and only then posted again through
										// UpdateAgencyPayment.
										if (accountsDatabaseLink.RemoveAgencyPayment(this, ref errorList))
										{
											error = accountsDatabaseLink.UpdateAgencyPayment(this, ref errorList);
										}
									}
								}
								error = CreateInternalBankFiles(IsDirectBilling, accountsDatabaseLink, ref errorList);
							}
						}
						else
						{
							error = false;
						}
					}
					else
					{
						// With no linked payment nothing is posted, and the save counts as
						// successful.
						error = true;
					}
				}

			}
			catch (Exception exception)
			{
				// The exception is logged and thrown on; the finally block acts on whatever result
				// was last set.
				Log.AddException(exception);
				throw exception;
			}
			finally
			{
				if (!error)
				{
					errorList.Add(ERROR_CANTSYNCHPAYMENT);
					RemoveNew();
				}
			}

			return error;
		}

		private bool CreateInternalBankFiles(bool IsDirectBilling, AccountsDatabaseLink accountsDatabaseLink, ref StringList errorList)
		{
			try
			{
				int SchemeID = 0;

				// Direct-billed invoices skip the contract lookup and keep scheme ID 0.
				if (!IsDirectBilling)
				{
					using (DataObject Data = new DataObject())
					{
						Data.AddParameter("@AgencyInvoiceID", GetFieldAsInt("AgencyInvoiceID"));
						Data.Open("AgencyInvoice_GetContractByID");
						SchemeID = Data.GetFieldAsInt("PaySchemeID");
					}
				}

				// A file is written only for internal schemes when the global OutputInternal
				// setting is on; otherwise the method returns true having done nothing.
				if (ContractorPaymentScheme.GetSchemeTypeFromSchemeID(SchemeID) == ContractorPaymentScheme.SchemeTypes.Internal
					&& Setting.Global.OutputInternal == true)
				{
					string outputLoc = "";

					using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
					{
						if (Helper.DoesFolderExist(outputLoc))
						{
							folderBrowserDialog.SelectedPath = outputLoc;
						}

						// The folder is chosen interactively; if the dialog is not confirmed,
						// outputLoc stays empty.
						if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
						{
							outputLoc = folderBrowserDialog.SelectedPath;
						}
					}
					BankPaymentExportValues bankPaymentExportValues = new BankPaymentExportValues();
					// Gross and net are both the allocation amount; no deduction is applied for
					// this export.
					bankPaymentExportValues.Gross = GetFieldAsDecimal("Amount");
					bankPaymentExportValues.Nett = GetFieldAsDecimal("Amount");
					bankPaymentExportValues.CurrencyID = agencyPayment.GetFieldAsInt("CurrencyID");
					bankPaymentExportValues.PayDate = (DateTime)agencyPayment.GetFieldAsDateTime("ReceivedDate");
					bankPaymentExportValues.Reference = agencyInvoice.GetFieldAsString("Reference");
					bankPaymentExportValues.RemitterID = agency.GetFieldAsString("RemitterID");
					bankPaymentExportValues.AgencyName = agency.GetFieldAsString("Name");

					// Bank details come from the agency's default account for the payment's
					// currency and from that account's bank.
					using (BankAccount bankAccount = agency.GetDefaultBankAccount(bankPaymentExportValues.CurrencyID))
					{
						bankPaymentExportValues.AccountName = bankAccount.GetFieldAsString("Name");
						bankPaymentExportValues.AccountNumber = bankAccount.GetFieldAsString("Number");
						using (Bank bank = new Bank(bankAccount.GetFieldAsInt("BankID")))
						{
							bankPaymentExportValues.BankName = bank.GetFieldAsString("Name");
							bankPaymentExportValues.AccountSortCode = bank.GetFieldAsString("SortCode");
							bankPaymentExportValues.BankCountry = bank.GetFieldAsString("Country");
						}
					}

					BankPaymentExportValues[] bpev = new BankPaymentExportValues[1];
					bpev[0] = bankPaymentExportValues;
					EQInternalBankPaymentExport eqExport = new EQInternalBankPaymentExport();
					// A single-entry array is passed, and both date arguments are the current
					// time.
					eqExport.CreateFile(outputLoc, bpev, System.DateTime.Now, System.DateTime.Now, ref errorList);
				}
				return true;
			}
			catch (Exception exception)
			{
				// Any failure, including one from the dialog or the export, is logged and reported
				// as false.
				Log.AddException(exception);
				return false;
			}
		}

		private bool CreateContractorPayments(ref StringList errorList)
		{
			// The agency's flag decides whether a partial payment may trigger contractor payments.
			bool ForceFullyAllocatedInvoice = agency.GetFieldAsBool("ForceFullyAllocatedInvoice");
			if (HasLinkedPayment)
			{
				return CreateContractorPayments(agencyInvoice, agencyPayment, ForceFullyAllocatedInvoice, ref errorList);
			}
			else
			{
				return CreateContractorPayments(agencyInvoice, null, ForceFullyAllocatedInvoice, ref errorList);
			}
		}

		/// <summary>
		/// Updates the fully-allocated flags on the invoice and payment and, when due, builds one
		/// contractor payment per timesheet on the invoice. The finally block disposes both objects
		/// passed in, so callers must not use them afterwards.
		/// </summary>
		public static bool CreateContractorPayments(AgencyInvoice agencyInvoice, AgencyPayment agencyPayment, bool ForceFullyAllocatedInvoice, ref StringList errorList)
		{
			try
			{
				bool isFullyAllocated = agencyInvoice.IsFullyPaid();
				// Payments are created only once per invoice: on full payment, or on partial
				// payment when the agency does not force full allocation, and only while
				// IsPaymentsCreated is false.
				bool isAgencyInvoice = isFullyAllocated && !agencyInvoice.GetFieldAsBool("IsPaymentsCreated");
				// If the agency does not force fully allocated invoices then create the contractor payments
				// on a partial payment as well

				if (!isFullyAllocated && !ForceFullyAllocatedInvoice && agencyInvoice.GetFieldAsBool("IsPaymentsCreated") == false)
				{
					isAgencyInvoice = true;
				}
				
				// The invoice flag is written on every call, before any contractor payments are
				// created.
				agencyInvoice.SetAsFullyAllocated(isFullyAllocated);
				if (agencyPayment != null)
				{
					isFullyAllocated = agencyPayment.IsFullyAllocated();
					agencyPayment.SetAsFullyAllocated(isFullyAllocated);
				}
				else
				{
					// With no payment, the payment side is treated as fully allocated.
					isFullyAllocated = true;
				}
				if (isAgencyInvoice)
				{
					// generate contractor payments for each timesheet entered in the invoice
					DataObject listOfTimesheets = agencyInvoice.ListOfTimesheets;
					Agency agency = new Agency(agencyInvoice.GetFieldAsInt("AgencyID"));
					for (int i = 0; i < agencyInvoice.IDOfTimesheets.Length; i++)
					{
						Helper.DoEvents();// allow any visual updates to be made during this operator
						// decide whether to allow payment or not - decide whether timesheet currency 
						// is local or not
						bool isUsesMultiCurrency = Agency.UsesMultiCurrency(listOfTimesheets.GetFieldAsInt("ContractID"));
						// Offshore invoices get contractor payments only when the contract uses
						// multiple currencies; invoices under other schemes always get them.
						bool isOffshoreInvoice = agencyInvoice.PaymentScheme == ContractorPaymentScheme.SchemeTypes.OffShore || agencyInvoice.PaymentScheme == ContractorPaymentScheme.SchemeTypes.OffshoreNI;

						bool allowContractorPaymentCreation = false;
						if ((isOffshoreInvoice && isUsesMultiCurrency) || !isOffshoreInvoice)
						{
							allowContractorPaymentCreation = true;
						}
						if (allowContractorPaymentCreation)
						{
							ContractorPayment contractorPayment = new ContractorPayment(agencyInvoice, agency);

							using (DataObject timesheetItem = new DataObject())
							{
								timesheetItem.AddParameter("TimesheetID", agencyInvoice.IDOfTimesheets[i]);
								timesheetItem.OpenTable("TimesheetItem");
								// The currency is taken from the TimesheetItem data for this
								// timesheet.
								contractorPayment.SetFieldValue("CurrencyID", timesheetItem.GetFieldAsInt("CurrencyID"));
							}
							AgencyInvoiceItem agencyInvoiceItem = null;
							Timesheet timesheet = new Timesheet(agencyInvoice.IDOfTimesheets[i]);
							int ID = timesheet.GetFieldAsInt("AgencyInvoiceItemID");
							try
							{
								agencyInvoiceItem = new AgencyInvoiceItem(ID);
								// The invoice item is found through the timesheet's
								// AgencyInvoiceItemID and linked to the contractor payment's ID.
								agencyInvoiceItem.SetContractorPayment(contractorPayment.GetFieldAsInt("ID"));
								contractorPayment.SetFieldValue("ContractID", timesheet.GetFieldAsInt("ContractID"));
								contractorPayment.SetFieldValue("ContractorID", timesheet.GetFieldAsInt("ContractorID"));
							}
							finally
							{
								if (agencyInvoiceItem != null)
								{
									agencyInvoiceItem.Dispose();
								}
							}

							contractorPayment.CreateListOfPayrollPaymentEntries(ref errorList);
							contractorPayment.IsAgencyInvoiceFullyPaid();
							contractorPayment.ValidateGlobalSettings(ref errorList);
							contractorPayment.DeductSharePurchaseCost = false;
							contractorPayment.AllowableExpenses = 0.0M;
							contractorPayment.BankCharge = 0.0M;
							contractorPayment.DateOfPayment = DateTime.Now;

							// A period of zero or below is stored as 0.
							if (listOfTimesheets.GetFieldAsInt("Period") > 0)
							{
								contractorPayment.PeriodOfPayment = listOfTimesheets.GetFieldAsInt("Period");
							}
							else
							{
								contractorPayment.PeriodOfPayment = 0;
							}
							contractorPayment.TaxYearOfPayment = listOfTimesheets.GetFieldAsInt("TaxYear");
							contractorPayment.SetFieldValue("NoOfUnits", agencyInvoiceItem.CalculateSumOfUnits());
							// Gross excludes VAT and net also takes off the admin fee: a cost of
							// 1200 with 200 VAT gives gross 1000, and an admin fee of 50 then
							// gives net 950.
							decimal GrossWithoutVAT = agencyInvoiceItem.CalculateCost() - agencyInvoiceItem.CalculateVAT();
							contractorPayment.SetFieldValue("Gross", GrossWithoutVAT);
							decimal Net = GrossWithoutVAT - contractorPayment.GetFieldAsDecimal("AdminFee");
							contractorPayment.SetFieldValue("Net", Net);
							contractorPayment.SetFieldValue("InvoiceCost", agencyInvoiceItem.CalculateCost());
							contractorPayment.SetFieldValue("Expenses", 0.0M);
							contractorPayment.SetFieldValue("BankCharge", 0.0M);
							contractorPayment.SetFieldValue("TimesheetID", agencyInvoice.IDOfTimesheets[i]);
							contractorPayment.Calculate(ref errorList);
							contractorPayment.Save(ref errorList);
						}
					}// end of for
					// Called once after the loop, whether or not any timesheet produced a payment.
					agencyInvoice.SetAsPaymentsExported(true);
				}
				return true;
			}
			catch (Exception exception)
			{
				// Exceptions are logged and reported as false.
				Log.AddException(exception);
				return false;
			}
			finally
			{
				if (agencyInvoice != null)
				{
					agencyInvoice.Dispose();
				}
				if (agencyPayment != null)
				{
					agencyPayment.Dispose();
				}
			}
		}

		private bool SaveAllocation()
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", IDOfAgencyPaymentAllocation);
				// Only the amount is updated; the payment and invoice IDs were set when New
				// inserted the row.
				dataObject.AddParameter("@Amount", GetField("Amount"));
				if (dataObject.Execute("AgencyPaymentAllocation_UpdateByID"))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		public int New(int agencyPaymentID, int agencyInvoiceID)
		{
			DataObject dataObject = new DataObject();
			try
			{
				// The new ID comes back through the output parameter; -1 is returned if the insert
				// fails.
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);
				dataObject.AddParameter("@AgencyPaymentID", agencyPaymentID);
				dataObject.AddParameter("@AgencyInvoiceID", agencyInvoiceID);
				int value = -1;
				if (dataObject.Open("AgencyPaymentAllocation_Add", ref value))
				{
					return value;
				}
				else
				{
					return -1;
				}
			}
			finally
			{
				dataObject.Dispose();
			}
		}
		#endregion

		#region Special methods

		public override bool Remove()
		{
			int agencyInvoiceID = GetFieldAsInt("AgencyInvoiceID");

			// remove the corresponding accounts database payment
			int linkedAcs = AgencyInvoice.GetAccountsDatabaseLinkID(agencyInvoiceID);
			StringList messages = new StringList();
			bool success = false;
			using (AccountsDatabaseLink accountsDatabaseLink = AccountsDatabaseLinkFactory.GetClass(linkedAcs))
			{
				success = accountsDatabaseLink.RemoveAgencyPayment(this, ref messages);
			}
			if (!success)
			{
				return false;
			}

			// remove the allocation
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", IDOfAgencyPaymentAllocation, ParameterDirection.Input);
				if (dataObject.Execute("AgencyPaymentAllocation_RemoveByID"))
				{
					try
					{
						// update the fully allocated flags accordingly
						agencyInvoice.SetAsFullyAllocated(false);
						agencyPayment.SetAsFullyAllocated(false);
						return true;
					}
					finally
					{
						if (agencyInvoice != null)
						{
							agencyInvoice.Dispose();
						}
						if (agencyPayment != null)
						{
							agencyPayment.Dispose();
						}
					}
				}
				else
				{
					return false;
				}
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		/// <summary>
		/// Deletes only the row, without touching the accounts database or the allocation flags;
		/// Save uses it to roll back.
		/// </summary>
		public bool RemoveNew()
		{
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", IDOfAgencyPaymentAllocation, ParameterDirection.Input);
				return dataObject.Execute("AgencyPaymentAllocation_RemoveByID");
			}
			finally
			{
				dataObject.Dispose();
			}
		}
		/// <summary>
		/// Calculate the payment amount for an invoice: the remaining invoice amount if the payment
		/// covers it, otherwise the payment amount
		/// </summary>
		/// <param name="invoiceAmountRemaining"></param>
		/// <param name="paymentAmount"></param>
		/// <returns></returns>
		public decimal GetPaymentAmountForInvoice(decimal invoiceAmountRemaining, decimal paymentAmount)
		{
			#region if invoice is fully allocated

			// Returns the smaller of the two: 300 remaining with a payment of 500 gives 300, while
			// a payment of 120 gives 120.
			if (invoiceAmountRemaining == 0)
			{
				return 0.0M;
			}

			#endregion

			#region if payment amount more than the invoice amount

			if (paymentAmount >= invoiceAmountRemaining)
			{
				return invoiceAmountRemaining;
			}

			#endregion

			#region if invoice amount more than the payment amount

			if (paymentAmount < invoiceAmountRemaining)
			{
				return paymentAmount;
			}

			#endregion

			return 0.0M;
		}
		#endregion
		#endregion
	}
}
