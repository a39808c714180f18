/*
 * Shows exchange rates against the default currency, one row per currency in a scrolling panel.
 * Initialize loads the rate list, sets the header and rebuilds the rows. When
 * Security.CanRemoveContractorPayments is false, each row is a read-only label; otherwise it is a
 * six-decimal number field whose Validating handler saves the entered rate. Refresh rebuilds only
 * after Initialize has loaded the list.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Cello
{
    public partial class CurrencyRateControl : UserControl
    {
        /// <summary>
        /// Stays null until Initialize runs, which tells Refresh whether there is anything to
        /// rebuild.
        /// </summary>
        DataObject ListDA;


        public CurrencyRateControl()
        {
            InitializeComponent();

            
        }
        public void Initialize()
        {
            
            ListDA = Currency.GetRatesList();

            string CurrencyAbbr = Helper.GetCurrency(Helper.GetDefaultCurrencyID()).GetFieldAsString("ISOCode");

            TopLabel.Text = "1 " + CurrencyAbbr + " = ";
            // Clearing first keeps repeated calls, such as those from Refresh, from stacking
            // duplicate rows.
            RatePanel.Controls.Clear();

            if (!Security.CanRemoveContractorPayments)
            {
                foreach (dynamic DR in ListDA.Items)
                {
                    string CurrencyISOCode = DR.ISOCode.ToString();
                    string CurrencyRate = DR.CurrencyDayRateValue.ToString();
                    Label NumControl = new Label() { Text = CurrencyISOCode + " " + CurrencyRate, Size = new Size(TopLabel.Width, TopLabel.Height), TextAlign = ContentAlignment.MiddleRight };
                    RatePanel.Controls.Add(NumControl);
                }

            }
            else
            {
                foreach (dynamic DR in ListDA.Items)
                {
                  
                    string CurrencyISOCode = DR.ISOCode.ToString();
                    string CurrencyRate = DR.CurrencyDayRateValue.ToString();
                    // Tag holds the data row so Rate_Validating can read its currency and rate
                    // IDs.
                    StandardControls.NumberControl NumControl = new StandardControls.NumberControl() { Text = CurrencyRate, Label = CurrencyISOCode, Tag = DR, DecimalPlaces = 6, Size = new Size(TopLabel.Width,TopLabel.Height),  LabelWidth = 50, Inline = true };
                    NumControl.Validating += Rate_Validating;
                    RatePanel.Controls.Add(NumControl);
                }

            }
        }

        private void Rate_Validating(object sender,CancelEventArgs e)
        {
            StandardControls.NumberControl s = ((StandardControls.NumberControl)sender);
            decimal Value = s.Value;
            dynamic Rate = s.Tag;
            // A null rate ID is sent as 0.
            int RateID = (Rate.CurrencyDayRateID != null ? Rate.CurrencyDayRateID : 0);
            // Saves whenever the field validates, without checking whether the value changed.
            Currency.SetRate(Rate.CurrencyID, Value, RateID);
        }

        public override void Refresh()
        {
            if (ListDA!=null)
            {
                Initialize();
            }
            base.Refresh();
        }


    }
}
