namespace Cello
{
    /// <summary>
    /// Shows the pay rates of a client or contract.
    /// </summary>
    public partial class PayRateListForm : StandardControls.FormControl
    {
        public PayRateListForm(int clientID, int contractID, string currencySymbol)
        {
            InitializeComponent();
            PayRates.CurrencySymbol = currencySymbol;
            PayRates.Initialize(clientID, contractID, currencySymbol);
        }
    }
}
