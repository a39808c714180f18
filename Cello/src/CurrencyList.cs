namespace Cello
{
	/// <summary>
	/// Encapsulates a list of Currency Exchanges
	/// </summary>
	public class CurrencyList : DataObject
	{
		/// <summary>
		/// Defaults to false, so the parameterless constructor lists every currency.
		/// </summary>
		private bool _PaymentOnly;

		#region Constructor

		/// <summary>
		/// Populates the currency list.
		/// </summary>
		public CurrencyList()
		{
			this.Open();
		}

		/// <summary>
		/// Use this to weed out any currencies with 0 payment, which makes no sense for mark up, since we will use this in payment boxes
		/// </summary>
		public CurrencyList(bool PaymentOnly)
		{
			_PaymentOnly = PaymentOnly;
			this.Open();
		}

		#endregion

		#region Interface

		/// <summary>
		/// Populates the CurrencyList with a list of all Currencies in the database.
		/// </summary>

		public override bool Open()
		{
			// Always sent, so the procedure receives false unless payment-only was asked for.
			AddParameter("@PaymentOnly", _PaymentOnly);
			return Open("Currency_List", "Symbol");
		}
		/// <summary>
		/// Same as Open()
		/// </summary>
		public override bool Refresh()
		{
			return base.Refresh();

		}

		/// <summary>
		/// Removes the currency with the specified database ID.
		/// </summary>
		public bool Remove(int ID, ref StringList errorList)
		{
			using (Currency _Currency = new Currency(ID))
			{
				return _Currency.Remove(ref errorList);
			}
		}

		#endregion
	}
}
