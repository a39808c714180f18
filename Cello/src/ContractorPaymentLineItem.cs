namespace Cello
{
	/// <summary>
	/// A contractor payment line value with its line number and currency.
	/// </summary>
	public class ContractorPaymentLineItem
	{
		/// <summary>
		/// CurrencyID starts as the default currency, but the constructor always overwrites it with
		/// CurrencyIDIn.
		/// </summary>
		public decimal Value;
		public int LineNumber;
		public int CurrencyID = Helper.GetDefaultCurrencyID();

		//**********************************************************

		//! CONSTRUCTOR

		public ContractorPaymentLineItem(decimal ValueIn, int LineNumberIn, int CurrencyIDIn)
		{
			//! <LI CLASS="Code">Set variables.</LI>

			Value = ValueIn;
			LineNumber = LineNumberIn;
			// No check is made here; the caller must supply a valid currency ID.
			CurrencyID = CurrencyIDIn;
		}
	}
}
