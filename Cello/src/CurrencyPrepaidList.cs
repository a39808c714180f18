namespace Cello
{
	/// <summary>
	/// Encapsulates a list of Currency Exchanges that are prepaid
	/// </summary>
	public class CurrencyPrepaidList : DataObject
	{

		#region Constructor

		/// <summary>
		/// Populates the prepaid currency list.
		/// </summary>
		public CurrencyPrepaidList()
		{
			this.Open();
		}


		#endregion

		#region Interface

		/// <summary>
		/// Populates the list with all prepaid Currencies in the database.
		/// </summary>

		public override bool Open()
		{
			// No parameters are sent; the list is sorted by "Symbol".
			return Open("Currency_ListPrepaid", "Symbol");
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
			// Removal goes through Currency.Remove, so a currency with associated records is
			// refused and its message added to the list.
			using (Currency _Currency = new Currency(ID))
			{
				return _Currency.Remove(ref errorList);
			}
		}

		#endregion
	}
}
