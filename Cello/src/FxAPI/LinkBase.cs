using System.Collections.Generic;

namespace Cello.FxAPI
{
	/// <summary>
	/// Base of the payment processing (FX) API links: the client credentials, the payments to trade
	/// and the beneficiary calls each provider implements.
	/// </summary>
	public abstract class LinkBase
	{
		protected string _Url = string.Empty;
		protected string _ClientCode = string.Empty;
		protected string _Username = string.Empty;
		protected string _Password = string.Empty;
		protected string _OverRidePassword = string.Empty;
		protected bool _Debug;
		protected List<BankPaymentExportValues> _ExportValues = new List<BankPaymentExportValues>();

		/// <summary>The payments that MakeTrade sends.</summary>
		public List<BankPaymentExportValues> ExportValues { get { return _ExportValues; } }

		public string SubClientID { get; set; }
		public string ClientKey { get; set; }

		public virtual bool MakeTrade()
		{
			return false;
		}

		public virtual bool AddBeneficiary(BankAccount ba, Bank b)
		{
			return false;
		}

		public virtual bool UpdateBeneficiary(BankAccount ba, Bank b, string BeneficiaryID)
		{
			return false;
		}

		public virtual object GetBeneficiaries()
		{
			return null;
		}

		public virtual bool UpdatePayer(Agency a)
		{
			return true;
		}

		/// <summary>
		/// Records what the provider did with one payment line: the amount, the rate it was traded
		/// at, the batch (multipayment) and payment references, and any error.
		/// </summary>
		public static void UpdatePaymentValues(int contractorPaymentID, int lineNumber, decimal amount, decimal exchangeRate, string multipaymentID, string paymentReference, string apiError)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ContractorPaymentID", contractorPaymentID);
				data.AddParameter("@LineNumber", lineNumber);
				data.AddParameter("@Amount", amount);
				data.AddParameter("@ExchangeRate", exchangeRate);
				data.AddParameter("@MultipaymentID", multipaymentID);
				data.AddParameter("@PaymentReference", paymentReference);
				data.AddParameter("@APIError", apiError);
				data.Execute("ContractorPaymentLine_UpdateAPIValues");
			}
		}
	}
}
