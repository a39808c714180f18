/*
 * Shows an agency's invoices in a read-only grid and returns the chosen invoice and agency IDs to
 * the caller. Set AgencyInvoiceAmount before showing the form, because OnLoad reads it to
 * preselect a matching row. A double-click acts like the Select button.
 */
using System;
using System.Windows.Forms;

namespace Cello
{
    /// <summary>
    /// Picks the posted, unallocated agency invoice a bank payment pays; the first invoice for the
    /// payment's amount is selected.
    /// </summary>
    public partial class AgencyInvoiceListForm : StandardControls.FormControl
    {
        AgencyInvoiceList list;

        public decimal AgencyInvoiceAmount { get; set; }
        public int SelectedAgencyID { get { return Convert.ToInt32(UI.GetColumnValueForBoundList(InvoiceGrid, "AgencyID")); } }
        public int SelectedAgencyInvoiceID { get { return UI.GetIDColumnForBoundList(InvoiceGrid); } }

        public AgencyInvoiceListForm(int agencyID)
        {
            InitializeComponent();
            list = new AgencyInvoiceList(agencyID, -1);
            InvoiceGrid.SetDataBinding(list.DataSet, list.QueryName);
            InvoiceGrid.RetrieveStructure();
            InvoiceGrid.RowDoubleClick += (s, e) => OKButton_Click(s, e);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            for (int i = 0; i < list.Count; i++)
            {
                // An exact decimal compare, so 120.50 matches a Cost of 120.5 but not 120.49; the
                // first match wins, and with none this loop selects no row.
                if (list.GetFieldAsDecimal(i, "Cost") != AgencyInvoiceAmount) continue;
                UI.SelectGridRowIndexByID(InvoiceGrid, list.GetFieldAsInt(i, "ID"));
                break;
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // -1 means no row is selected; None keeps the dialog open.
            DialogResult = SelectedAgencyInvoiceID == -1 ? DialogResult.None : DialogResult.OK;
        }
    }
}
