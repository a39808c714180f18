using System.Data;

namespace Cello
{
	/// <summary>
	/// The payroll pay rate entries (rate, amount, units) of a contractor payment, used by the
	/// payroll export.
	/// </summary>
	public class PayrollPayRatePaymentEntryList : DataObject
	{
		private int IDOfContractorPayment;

		public PayrollPayRatePaymentEntryList(int contractorPaymentID)
		{
			IDOfContractorPayment = contractorPaymentID;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@ContractorPaymentID", IDOfContractorPayment);
			return Open("PayrollPayRatePaymentEntry_ListByContractorPayment");
		}

		public void Add(int contractorPaymentID, int payrollPayRateID, decimal amount, decimal units)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ContractorPaymentID", contractorPaymentID);
				data.AddParameter("@PayrollPayRateID", payrollPayRateID);
				data.AddParameter("@Amount", amount);
				data.AddParameter("@Units", units);
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				int id = -1;
				data.Open("PayrollPayRatePaymentEntry_Add", ref id);
			}
		}

		/// <summary>
		/// Removes all the entries of the payment.
		/// </summary>
		public override bool Remove()
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ContractorPaymentID", IDOfContractorPayment);
				return data.Execute("PayrollPayRatePaymentEntry_RemoveByContractorPayment");
			}
		}
	}
}
