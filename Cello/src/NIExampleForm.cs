/*
 * Shows NI on the gross amount band by band for the chosen period. Each band's lower bound is read
 * from the settings under the period plus the band name, such as "MonthlyLEL", and its rate under
 * the band name plus "Percent". One line per band and a total are written to the result box.
 */
using System;

namespace Cello
{
    /// <summary>
    /// Works out the NI on a gross amount from the thresholds and percentages in the settings,
    /// band by band, as an example of the figures entered.
    /// </summary>
    public partial class NIExampleForm : StandardControls.FormControl
    {
        public NIExampleForm()
        {
            InitializeComponent();
            PeriodCombo.ManualBind(new System.Collections.Generic.List<string> { "Weekly", "Monthly", "Yearly" });
            PeriodCombo.SetText("Monthly");
        }

        private void CalculateButton_Click(object sender, EventArgs e)
        {
            string period = PeriodCombo.Text;
            string[] bands = { "LEL", "ET", "UAP", "UEL" };
            decimal gross = GrossNumber.Value, total = 0;
            string result = string.Empty;
            for (int i = 0; i < bands.Length; i++)
            {
                decimal from = Setting.Global.GetFieldAsDecimal(period + bands[i]);
                // The next band's start caps this band; the last band has no upper limit.
                decimal to = i + 1 < bands.Length ? Setting.Global.GetFieldAsDecimal(period + bands[i + 1]) : decimal.MaxValue;
                decimal percent = Setting.Global.GetFieldAsDecimal(bands[i] + "Percent");
                // Gross 3000 with from 500 and to 4000 gives 2500; a gross below from gives 0.
                decimal amount = Math.Max(0, Math.Min(gross, to) - from);
                decimal ni = Helper.Round(amount * percent / 100, 2);
                total += ni;
                result += string.Format("Over {0} ({1:0.00}): {2:0.00} at {3}% = {4:0.00}\r\n", bands[i], from, amount, percent, ni);
            }
            ResultTextBox.Text = result + string.Format("Total NI: {0:0.00}", total);
        }
    }
}
