/*
 * Loads the payment and the contractor's bank accounts, then builds four line controls. Every line
 * shares that account list and the payment's currency, and each gets its line number. Any change
 * on a line redraws the label that compares the payment's Net with the sum of the line totals.
 * Pressing Pay saves every line in turn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Splits an offshore contractor payment over up to four of the contractor's bank accounts
    /// (an amount left without an account is retained), then saves the lines for payment.
    /// </summary>
    public partial class ContractorPaymentSplitDetailForm : StandardControls.FormControl
    {
        const int LINES = 4;
        ContractorPayment payment;
        List<ContractorPaymentLineControl> lines = new List<ContractorPaymentLineControl>();

        /// <summary>
        /// These are the account IDs chosen on the lines. Lines whose ID is not positive are left
        /// out.
        /// </summary>
        public IEnumerable<int> SelectedIDs { get { return lines.Select(l => l.SelectedID).Where(id => id > 0); } }

        public ContractorPaymentSplitDetailForm(int contractorPaymentID)
        {
            InitializeComponent();
            payment = new ContractorPayment(contractorPaymentID);
            BankAccountList accounts = new BankAccountList(payment.GetFieldAsInt("ContractorID"));
            for (int i = 1; i <= LINES; i++)
            {
                ContractorPaymentLineControl line = new ContractorPaymentLineControl { CurrencyID = payment.GetFieldAsInt("CurrencyID") };
                LinesPanel.Controls.Add(line);
                // Line numbers run from 1 to LINES and are passed with the payment ID so each line
                // loads its own slot.
                line.LoadAccountList(accounts, contractorPaymentID, i);
                line.ValueChanged += (s, e) => ShowTotals();
                lines.Add(line);
            }
            ShowTotals();
        }

        decimal Total { get { return lines.Sum(l => l.Total); } }

        void ShowTotals()
        {
            // For example, Net 1,000 with lines of 600 and 300 shows Allocated 900.
            TotalsLabel.Text = string.Format("Net pay {0}   Allocated {1}", payment.GetFieldAsDecimal("Net").ToCurrency(), Total.ToCurrency());
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            foreach (ContractorPaymentLineControl line in lines)
                line.Save(true);
        }
    }
}
