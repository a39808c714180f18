using System.Collections.Generic;

namespace Cello
{
	/// <summary>
	/// The contractor payments of a payment batch that the bank payment exports write out.
	/// </summary>
	public class PaymentBatchList : DataObject
	{
		private int IDOfPaymentBatch;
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
			Open();
		}

		public override bool Open()
		{
			listOfContractorPayments = new DataObject();
			listOfContractorPayments.AddParameter("@PaymentBatchID", IDOfPaymentBatch);
			return listOfContractorPayments.Open("PaymentBatch_ListContractorPayments");
		}

		/// <summary>
		/// One export value per payment to process, paid to the contractor's default bank account.
		/// </summary>
		public BankPaymentExportValues[] GetExportValues()
		{
			List<BankPaymentExportValues> values = new List<BankPaymentExportValues>();
			for (int i = 0; i < listOfContractorPayments.Count; i++)
			{
				if (!listOfContractorPayments.GetFieldAsBool(i, "ShouldProcess"))
					continue;
				BankPaymentExportValues value = new BankPaymentExportValues();
				value.Gross = listOfContractorPayments.GetFieldAsDecimal(i, "Amount");
				value.Nett = value.Gross;
				using (ContractorPayment payment = new ContractorPayment(listOfContractorPayments.GetFieldAsInt(i, "ID")))
				{
					value.CurrencyID = payment.GetFieldAsInt("CurrencyID");
					value.Reference = payment.GetFieldAsString("Reference");
					value.PayDate = DateTimeOf(payment);
					using (Contractor contractor = payment.GetContractor())
					{
						BankAccount account = BankAccountList.GetDefaultBankAccountForContractor(contractor.GetFieldAsInt("ID"));
						if (account != null)
						{
							value.AccountName = account.GetFieldAsString("Name");
							value.AccountNumber = account.GetFieldAsString("Number");
							Bank bank = account.GetBank();
							if (bank != null)
							{
								value.BankName = bank.GetFieldAsString("Name");
								value.AccountSortCode = bank.GetFieldAsString("SortCode");
							}
						}
					}
				}
				values.Add(value);
			}
			return values.ToArray();
		}

		private static System.DateTime DateTimeOf(ContractorPayment payment)
		{
			System.Data.SqlTypes.SqlDateTime date = payment.GetFieldAsDateTime("PayDate");
			return date.IsNull ? System.DateTime.Today : date.Value;
		}
	}
}
