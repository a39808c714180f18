using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Shows timesheets grouped by agency, batch and currency, and creates the agency invoices
    /// for the ticked ones (all of them when none is ticked). Opened for an existing invoice it
    /// only shows that invoice's timesheets.
    /// </summary>
    public partial class AgencyInvoiceDetailForm : StandardControls.FormControl
    {
        int[] IDsOfTimesheets;

        public AgencyInvoiceDetailForm(int[] timesheetIDs)
        {
            InitializeComponent();
            IDsOfTimesheets = timesheetIDs;
            FormatCombo.ManualBind(new List<string> { "Consolidate", "Batch", "Individual" });
            FormatCombo.SetText("Consolidate");
            InvoiceDate.Value = DateTime.Today;
            InvoiceDetail.Initialize(timesheetIDs, "Consolidate");
        }

        public AgencyInvoiceDetailForm(int agencyInvoiceID) : this(new AgencyInvoice(agencyInvoiceID).IDOfTimesheets)
        {
            OKButton.Visible = FormatCombo.Visible = InvoiceDate.Visible = DebtorDaysNumber.Visible = DetailedCheckBox.Visible = false;
        }

        /// <summary>
        /// Consolidate gives one invoice per agency and currency, Batch one per batch and
        /// Individual one per contractor.
        /// </summary>
        public bool CreateInvoices(int[] timesheetIDs, string format, DateTime invoiceDate, int debtorDays, bool detailed, ref StringList errors)
        {
            Agency.InvoiceType split = format == "Batch" ? Agency.InvoiceType.BatchInvoice
                : format == "Individual" ? Agency.InvoiceType.Individual : Agency.InvoiceType.CurrencyInvoice;
            bool created = true;
            foreach (AgencyInvoice invoice in AgencyInvoice.GetInvoiceListFromTimesheetList(timesheetIDs, split))
            {
                using (invoice)
                    created &= invoice.Create(invoice.GenerateReference(), invoiceDate, debtorDays, detailed, false, ref errors);
            }
            return created;
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            int[] selected = InvoiceDetail.SelectedIDs();
            StringList errors = new StringList();
            UI.ShowBusy(true);
            try
            {
                if (!CreateInvoices(selected.Length > 0 ? selected : IDsOfTimesheets, FormatCombo.Text, InvoiceDate.Value, (int)DebtorDaysNumber.Value, DetailedCheckBox.Checked, ref errors))
                    UI.ShowErrorDialog(AgencyInvoice.ERROR_CANNOTCREATEINVOICE + "\r\r" + errors.Text);
            }
            finally
            {
                UI.ShowBusy(false);
            }
        }
    }
}
