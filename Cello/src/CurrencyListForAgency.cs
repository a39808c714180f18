namespace Cello
{
    /// <summary>
    /// Encapsulates a list of Currency Exchanges
    /// </summary>
    public class CurrencyListForAgency : DataObject
    {
        private int _AgencyID;

        #region Constructor

        /// <summary>
        /// Populates the currency list for the given agency.
        /// </summary>
        public CurrencyListForAgency(int AgencyID)
        {
            // The agency ID must be set before Open, because Open reads it as a parameter.
            _AgencyID = AgencyID;
            this.Open();
        }


        #endregion

        #region Interface

        /// <summary>
        /// Populates the list with the Currencies of the agency.
        /// </summary>

        public override bool Open()
        {
            // The list holds only the given agency's currencies, sorted by "Symbol".
            AddParameter("@AgencyID", _AgencyID);
            return Open("Currency_ListForAgency", "Symbol");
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
            // Same rule as Currency.Remove: a currency that is still in use is not deleted.
            using (Currency _Currency = new Currency(ID))
            {
                return _Currency.Remove(ref errorList);
            }
        }

        #endregion
    }
}
