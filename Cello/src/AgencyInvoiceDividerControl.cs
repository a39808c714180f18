using System;
using System.Drawing;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// The totals line under a division of an agency invoice: its crew count and value.
    /// </summary>
    public class AgencyInvoiceDividerControl : UserControl
    {
        public AgencyInvoiceDividerControl(int totalCrew, decimal totalValue, Color colour, bool lastDivision)
        {
            BackColor = colour;
            Label totalsLabel = new Label
            {
                Dock = DockStyle.Fill,
                Name = "totalsLabel",
                TextAlign = ContentAlignment.MiddleRight,
                Font = new Font("Segoe UI", 9F, lastDivision ? FontStyle.Bold : FontStyle.Regular),
                Text = "Crew: " + totalCrew + "    Total: " + totalValue.ToString("N2")
            };
            Controls.Add(totalsLabel);
        }
    }
}
