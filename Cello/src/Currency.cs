using System;
using System.Data;
using System.Reflection;

namespace Cello
{	
	/// <summary>
	/// Encapsulates a Currency
	/// </summary>
	public class Currency : DataObject
	{
		#region Variables

		int IDOfCurrency;
		/// <summary>
		/// MinusOne marks "not yet loaded"; a rate that really is -1 would be fetched from the
		/// database on every read.
		/// </summary>
		decimal _DayRate = decimal.MinusOne;


		#endregion

		#region Constants

		private const string TEXT_NEWCURRENCY = "New currency...";
		public const string QUERY_REMOVECURRENCY = "Would you like to currency this bank?";
		public const string ERROR_CANTDELETECURRENCY = "This item cannot be removed because it is associated with entries in your database.";

		#endregion

		#region Read Only Properties

		/// <summary>
		/// Gets the ID of the Currency.
		/// </summary>
		public int ID
		{
			get
			{
				return IDOfCurrency;
			}
		}


		#endregion

		#region Properties

		/// <summary>
		/// Get a rate for this Currency object, uses a cached response if possible
		/// </summary>
		public decimal DayRate
		{
			get
			{
				// The first read caches the rate for the life of this object, so later rate
				// changes are not seen.
				if (_DayRate == decimal.MinusOne)
				{
					//Use Database
					using (DataObject _DataObject = new DataObject())
					{
						_DataObject.AddParameter("@ID", this.ID);
						// Get rate from database
						_DataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
						_DataObject.Open("Currency_GetByIDWithRate");

						_DayRate = _DataObject.GetFieldAsDecimal("CurrencyDayRateValue");
						// default used for previous currency links
						if (_DataObject.GetFieldAsBool("Default"))
							_DayRate = decimal.One;
					}
				}

				return _DayRate;
			}
		}

		#endregion

		#region Static Properties

		public static bool ExchangeRatesSetup
		{
			get
			{
				bool ret = false;
				using (DataObject _DataObject = new DataObject())
				{
					_DataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
					_DataObject.Open("Currency_AllDayRateSetup");
					// True only when the query counts no currency missing a day rate, zero or
					// fewer.
					ret = _DataObject.GetFieldAsInt("NoRateCount") <= 0;
				}
				return ret;
			}
		}
		#endregion

		#region Static Methods
		public static decimal GetRate(int CurrencyID)
		{
			return GetRate(CurrencyID, DateTime.Today);
		}


		/// <summary>
		/// Gets exchange rate for currency exchange
		/// Gets for actual transaction date
		/// If date is not given, returns today's exchange rate
		/// </summary>
		public static decimal GetRate(int CurrencyID, DateTime Date)
		{
			// On any failure the rate falls back to 1 and the error is logged, so callers cannot
			// tell a failed lookup from a real rate of 1.
			decimal ret = decimal.One;

			try
			{
				using (DataObject _DataObject = new DataObject())
				{
					_DataObject.AddParameter("@CurrencyID", CurrencyID);
					_DataObject.AddParameter("@RateDate", new System.Data.SqlTypes.SqlDateTime(Date));
					_DataObject.Open("Currency_GetRateForDay");
					ret = _DataObject.GetFieldAsDecimal("Rate");
				}
			}
			catch(Exception ex)
			{
				Log.AddException("Error Getting Exchange Rate for date " + ex.Message, ex, true);
			}

			return ret;
		}

		/// <summary>
		/// Sets exchange rate for currency on day
		/// </summary>
		public static int SetRate(int CurrencyID, decimal Rate, int CurrencyDayRateID = 0)
		{
		    // Stays 0 when the procedure returns no ID.
		    int retID = 0;

			using (DataObject _DataObject = new DataObject())
			{
				// A day rate ID of 0 is passed straight to the procedure when no existing day rate
				// is given.
				_DataObject.AddParameter("@DayRateID", CurrencyDayRateID);
		        _DataObject.AddParameter("@CurrencyID", CurrencyID);
		        _DataObject.AddParameter("@Value", Rate);
		        _DataObject.AddParameter("@ID", retID, ParameterDirection.Output);
		        // Cleared so that no sort is applied to the result of the update procedure.
		        _DataObject.SortField = "";
		        _DataObject.Open("Currency_UpdateDayRateByID", ref retID);
			}
			return retID;
		}
		#endregion

		#region Constructor

		/// <summary>
		/// Accepts a currency ID and retrieves from the database information on the given Currency.
		/// To create a new Currency, specify ID=-1.
		/// </summary>
		/// <param name="ID">The database ID of the Currency to work with or -1 to create a new Currency.</param>
		public Currency(int ID)
		{
			// -1 inserts a placeholder row first and then loads it, so a new Currency already
			// exists in the database before it is saved.
			if (ID == -1)
			{
				NewlyCreated = true;
				IDOfCurrency = this.New();
			}
			else
			{
				NewlyCreated = false;
				IDOfCurrency = ID;
			}

            this.Open();
		}

		#endregion

		#region Interface

		/// <summary>
		/// Populates the class with data from the database.
		/// </summary>
		public override bool Open()
		{
			// Open refuses -1, which is what New returns when the insert fails.
			if (IDOfCurrency == -1)
			{
				throw (Log.InvalidOperationException(this.GetType(), MethodInfo.GetCurrentMethod(), "IDOfCurrency", nameOfQuery));
			}

			return OpenTable("Currency", IDOfCurrency);
		}

		/// <summary>
		/// Creates a new Currency.
		/// </summary>
		public override int New()
		{
			DataObject _DataObject = new DataObject();

			try
			{
				_DataObject.AddParameter("@ID", -1, ParameterDirection.Output);
				// Placeholder values fill the new row; Validate rejects a symbol that is blank
				// after trimming, so this one must be replaced before Save succeeds.
				_DataObject.AddParameter("@Symbol", "   ");
				_DataObject.AddParameter("@Description", "");
				_DataObject.AddParameter("@IsDefault", false);
				_DataObject.AddParameter("@Code", "    ");


				if (_DataObject.Open("Currency_Add", ref IDOfCurrency))
				{
					return IDOfCurrency;
				}
				else
				{
					return -1;
				}
			}
			finally
			{
				_DataObject.Dispose();
			}
		}

		/// <summary>
		/// Return true or false on whether the currency is valid or not w/o saving
		/// </summary>
		public override bool Validate(ref StringList errorList)
		{
			// Any errors from earlier calls are cleared, so the list only holds this run's errors.
			errorList.Clear();

			bool ret = true;

		    if (GetFieldAsString("Symbol").Trim() == string.Empty)
		    {
		        errorList.Add("Symbol: Field cannot be blank.");
		        ret = false;
		    }

			isValidated = ret;
			return ret;
		}

		/// <summary>
		/// Saves any changes made to the currency to the database.  If there are any errors, no changes will be made.
		/// </summary>
		/// <returns>True if the save was successful, false if not.  If there are errors, they will be reported in the string list.</returns>
		public override bool Save(ref StringList errorList)
		{
			// Validation runs first so nothing reaches the database when the symbol is blank.
			if (!Validate(ref errorList))
				return false;

			AddParameter("@ID", IDOfCurrency);
			AddParameter("@Symbol", GetFieldAsString("Symbol"));
			AddParameter("[Default]", GetFieldAsBool("Default"));
			AddParameter("@Description", GetFieldAsString("Description"));
			AddParameter("@Code", GetFieldAsString("Code"));

			UpdateAudit();
			return Save();
		}

		/// <summary>
		/// Removes this currency.  Errors will be returned if this item cannot be removed.
		/// </summary>
		/// <param name="errorList">A list containing any errors which have occurred while trying to remove the item.</param>
		/// <returns>True if the item was removed successfully, false if not.</returns>
		public bool Remove(ref StringList errorList)
		{
			// Stays -1 if the count query returns nothing, which lets the delete go ahead.
			int CurrencyUsed = -1;
			using (DataObject _DataObject = new DataObject())
			{
				_DataObject.AddParameter("@CurrencyID", IDOfCurrency, ParameterDirection.Input);
				_DataObject.AddParameter("@Result", -1, ParameterDirection.Output);
				// Get count to determine if this primary key already has assocaited records
				_DataObject.Open("Currency_GetCountByCurrencyID", ref CurrencyUsed);
			}

			// Any associated record blocks removal and adds a message to the list instead.
			if (CurrencyUsed > 0)
			{
				errorList.Add(Currency.ERROR_CANTDELETECURRENCY);
				return false;
			}
			else
			{
				// Delete record, no associated records found
				using (DataObject _DataObject = new DataObject())
				{
					_DataObject.AddParameter("@ID", IDOfCurrency, ParameterDirection.Input);

					return _DataObject.Execute("Currency_RemoveByID");
				}

			}
		}

		#region Methods

		/// <summary>
		/// Updates the object's various fields by copying them from the passed in values
		/// </summary>
		public bool UpdateFromValues(string symbol, string description)
		{

			// An empty symbol throws; an empty description is simply skipped, leaving the stored
			// description unchanged.
			if (symbol == string.Empty)
				throw (Log.ArgumentNullException(this.GetType(), MethodInfo.GetCurrentMethod(), "Symbol"));

			if (symbol != string.Empty) this.SetFieldValue("Symbol", symbol);
			if (description != string.Empty) this.SetFieldValue("Description", description);

			return true;

		}
		#endregion

		#endregion

		#region Static Methods

		/// <summary>
		/// Get a data object for all the day rates available
		/// </summary>
		public static DataObject GetRatesList()
		{
			// The caller owns the returned object and must dispose it.
			DataObject _DataObject = new DataObject();
			_DataObject.AddParameter("@ByMonth", Setting.Global.ExtendExchangeTimeout);
			_DataObject.Open("Currency_ListDayRates");
			return _DataObject;
		}
		#endregion


	}

}
