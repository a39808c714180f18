/*
 * Loads the contractor payments of one payment batch and turns each row marked to process into a
 * BankPaymentExportValues record for the bank exports. The constructor sets the batch ID and calls
 * Open, which reads the rows into a separate DataObject kept in listOfContractorPayments rather
 * than into this object. GetExportValues then walks those rows and, for each one, opens the
 * payment, its agency, the agency's bank account, the contractor and the contractor's default bank
 * account to fill in the payer and beneficiary fields. Rows must be loaded before GetExportValues
 * runs, and the constructor guarantees this.
 */
using System.Collections.Generic;

namespace Cello
{
	/// <summary>
	/// The contractor payments of a payment batch that the bank payment exports write out.
	/// </summary>
	public class PaymentBatchList : DataObject
	{
		private int IDOfPaymentBatch;
		/// <summary>
		/// Each Open call replaces this with a new DataObject, so ListOfContractorPayments always
		/// returns the rows from the latest Open.
		/// </summary>
		private DataObject listOfContractorPayments;

		/// <summary>
		/// Rows: ID, Amount, ShouldProcess, HasExportedBankPayment.
		/// </summary>
		public DataObject ListOfContractorPayments
		{
			get { return listOfContractorPayments; }
		}

		public PaymentBatchList(int paymentBatchID)
		{
			IDOfPaymentBatch = paymentBatchID;
			// The list is loaded here, so callers can use GetExportValues straight after
			// construction.
			Open();
		}

		public override bool Open()
		{
			listOfContractorPayments = new DataObject();
			listOfContractorPayments.AddParameter("@PaymentBatchID", IDOfPaymentBatch);
			// Returns the list's own Open result, so false means the rows could not be read.
			return listOfContractorPayments.Open("PaymentBatch_ListContractorPayments");
		}

		/// <summary>
		/// One export value per payment to process, paid to the contractor's default bank account.
		/// </summary>
		public BankPaymentExportValues[] GetExportValues()
		{
			List<BankPaymentExportValues> values = new List<BankPaymentExportValues>();
			// Rows with ShouldProcess false are skipped, so the array can be shorter than Count;
			// an empty batch gives an empty array.
			for (int i = 0; i < listOfContractorPayments.Count; i++)
			{
				if (!listOfContractorPayments.GetFieldAsBool(i, "ShouldProcess"))
					continue;
				BankPaymentExportValues value = new BankPaymentExportValues();
				value.Gross = listOfContractorPayments.GetFieldAsDecimal(i, "Amount");
				// No deductions are taken at this point: an Amount of 1500.00 sets Gross, Nett and
				// NettContract all to 1500.00.
				value.Nett = value.NettContract = value.Gross;
				value.ContractorPaymentID = listOfContractorPayments.GetFieldAsInt(i, "ID");
				using (ContractorPayment payment = new ContractorPayment(value.ContractorPaymentID))
				{
					value.CurrencyID = payment.GetFieldAsInt("CurrencyID");
					// Uses the payment's PayDate, or today's date when that field is null.
					value.PayDate = DateTimeOf(payment);
					// An AgencyID of zero or less means there is no agency, so the agency and
					// payer address fields keep their default values.
					if (payment.GetFieldAsInt("AgencyID") > 0)
					{
						using (Agency agency = new Agency(payment.GetFieldAsInt("AgencyID")))
						{
							value.AgencyName = agency.GetFieldAsString("Name");
							value.AgencyReference = agency.GetFieldAsString("Reference");
							value.AgencyYachtName = agency.GetFieldAsString("YachtName");
							value.AccoountNo = agency.GetFieldAsString("AccountNo");
							value.PayerAddress1 = agency.GetFieldAsString("Address");
							value.PayerAddress2 = agency.GetFieldAsString("Town");
							value.PayerCountry = agency.GetFieldAsString("Country");
						}
					}
					// Payer account details are filled only for a positive AgencyBankAccountID;
					// the payer sort code and SWIFT come from that account's bank and stay unset
					// when GetBank returns null.
					if (payment.GetFieldAsInt("AgencyBankAccountID") > 0)
					{
						using (BankAccount payer = new BankAccount(payment.GetFieldAsInt("AgencyBankAccountID")))
						{
							value.PayerAccountID = payer.GetFieldAsInt("ID");
							value.PayerAccountName = payer.GetFieldAsString("Name");
							value.PayerAccountNumber = payer.GetFieldAsString("Number");
							value.PayerIBAN = payer.GetFieldAsString("IBAN");
							Bank payerBank = payer.GetBank();
							if (payerBank != null)
							{
								value.PayerSortCode = payerBank.GetFieldAsString("SortCode");
								value.PayerSWIFT = payerBank.GetFieldAsString("SWIFT");
							}
						}
					}
					using (Contractor contractor = payment.GetContractor())
					{
						value.BeneficiaryForename = contractor.GetFieldAsString("Forenames");
						value.BeneficiarySurname = contractor.GetFieldAsString("Surname");
						// BeneficiaryName is built by Helper.GetFullName from the surname and
						// forenames read just above, so those two lines must run first.
						value.BeneficiaryName = Helper.GetFullName(value.BeneficiarySurname, value.BeneficiaryForename, false);
						value.BeneficiaryAddress1 = contractor.GetFieldAsString("Address");
						value.BeneficiaryAddress2 = contractor.GetFieldAsString("Town");
						value.BeneficiaryAddress3 = contractor.GetFieldAsString("County");
						value.BenificiaryPostCode = contractor.GetFieldAsString("Postcode");
						value.BeneficiaryCountry = contractor.GetFieldAsString("Country");
						// Beneficiary bank details come only from the contractor's default
						// account. If there is none, all account and bank fields keep their
						// defaults, but the value is still added to the result.
						BankAccount account = BankAccountList.GetDefaultBankAccountForContractor(contractor.GetFieldAsInt("ID"));
						if (account != null)
						{
							value.AccountID = account.GetFieldAsInt("ID");
							value.AccountCurrencyID = account.GetFieldAsInt("CurrencyID");
							value.IsForeign = account.IsForeign;
							value.AccountName = account.GetFieldAsString("Name");
							value.AccountNumber = account.GetFieldAsString("Number");
							value.AccountIBAN = account.GetFieldAsString("IBAN");
							value.Reference = account.GetFieldAsString("Reference");
							value.ChargePayer = account.GetFieldAsString("ChargePayer");
							Bank bank = account.GetBank();
							if (bank != null)
							{
								value.BankName = bank.GetFieldAsString("Name");
								value.AccountSortCode = bank.GetFieldAsString("SortCode");
								value.AccountSwiftBIC = bank.GetFieldAsString("SWIFT");
								value.BankCountry = bank.GetFieldAsString("Country");
								value.BankAddress1 = bank.GetFieldAsString("Address");
								value.BankAddress2 = bank.GetFieldAsString("City");
								value.AccountRouting = bank.GetFieldAsString("RoutingNo");
							}
						}
					}
				}
				// Each processed row adds exactly one value, even when its agency, payer account
				// or beneficiary account is missing.
				values.Add(value);
			}
			return values.ToArray();
		}

		/// <summary>
		/// Converts a nullable SQL date into a DateTime, using DateTime.Today (the local date at
		/// midnight) when the value is null.
		/// </summary>
		private static System.DateTime DateTimeOf(ContractorPayment payment)
		{
			System.Data.SqlTypes.SqlDateTime date = payment.GetFieldAsDateTime("PayDate");
			return date.IsNull ? System.DateTime.Today : date.Value;
		}
	}
}
